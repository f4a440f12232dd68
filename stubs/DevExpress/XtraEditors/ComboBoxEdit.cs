// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the list editors over a WinForms
// ComboBox: ComboBoxEdit (items), ImageComboBoxEdit (items with images) and LookUpEdit (records of a data
// source, shown by their display member in the columns of the list).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A combo box of <see cref="RepositoryItemComboBox.Items"/>; its value is the chosen item (or the text typed).
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Combo.DrawMode = DrawMode.OwnerDrawFixed;
            Combo.DrawItem += (sender, e) =>
            {
                e.DrawBackground();
                if (e.Index >= 0)
                    DrawListItem(e.Graphics, e.Bounds, (ListItem)Combo.Items[e.Index], e.ForeColor, (e.State & DrawItemState.ComboBoxEdit) != 0);
            };
            Combo.SelectedIndexChanged += (sender, e) =>
            {
                if (Combo.SelectedItem is ListItem item)
                    SetValueFromEditor(item.Value);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            };
            Combo.DropDown += (sender, e) =>
            {
                var combo = base.Properties.Buttons.FirstOrDefault(b => b.Kind == ButtonPredefines.Combo);
                if (combo != null)
                    PerformClick(combo);
            };
        }

        /// <summary>
        /// The user or the code chose another item of the list.
        /// </summary>
        public event EventHandler SelectedValueChanged;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        internal ComboBox Combo => (ComboBox)Editor;

        internal override bool HasOwnDropDown => true;

        /// <summary>
        /// Whether the user may type a value that is not an item.
        /// </summary>
        internal virtual bool TakesTypedText => base.Properties.TextEditStyle == TextEditStyles.Standard;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        internal override Control CreateEditor() => new ComboBox();

        /// <summary>
        /// The items of the list, each a value and its text.
        /// </summary>
        internal virtual IEnumerable<ListItem> ListItems() => Properties.Items.Select(i => new ListItem(i, Convert.ToString(i)));

        internal virtual void DrawListItem(Graphics graphics, Rectangle bounds, ListItem item, Color color, bool editPart) =>
            TextRenderer.DrawText(graphics, item.Text, Font, bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

        internal override object ParseText(string text)
        {
            var item = Combo?.Items.Cast<ListItem>().FirstOrDefault(i => i.Text == text);
            return item != null ? item.Value : TakesTypedText ? text : EditValue;
        }

        internal override void ShowValue(object value)
        {
            var index = Combo.Items.Cast<ListItem>().ToList().FindIndex(i => Equals(i.Value, value));
            Combo.SelectedIndex = index;
            if (index < 0 && TakesTypedText)
                Combo.Text = base.Properties.GetDisplayText(value);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor == null)
                return;
            Combo.DropDownStyle = TakesTypedText ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !base.Properties.ReadOnly;
            Combo.BeginUpdate();
            Combo.Items.Clear();
            Combo.Items.AddRange(ListItems().ToArray<object>());
            Combo.EndUpdate();
        }

        /// <summary>
        /// An entry of the list: a value and the text it is shown by.
        /// </summary>
        internal class ListItem
        {
            public ListItem(object value, string text)
            {
                Value = value;
                Text = text ?? string.Empty;
            }

            public object Value { get; }

            public string Text { get; }

            public object Source { get; set; }

            public override string ToString() => Text;
        }
    }

    /// <summary>
    /// A combo box whose items show a description and an image; its value is the chosen item's value.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        internal override bool TakesTypedText => false;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();

        internal override IEnumerable<ListItem> ListItems() =>
            Properties.Items.OfType<ImageComboBoxItem>().Select(i => new ListItem(i.Value, i.Description) { Source = i });

        internal override void DrawListItem(Graphics graphics, Rectangle bounds, ListItem item, Color color, bool editPart) =>
            Properties.DrawCell(graphics, bounds, item.Value, Font, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }

    /// <summary>
    /// The base of the lookups.
    /// </summary>
    public class LookUpEditBase : ComboBoxEdit
    {
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)((BaseEdit)this).Properties;

        internal override bool TakesTypedText => false;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        internal override IEnumerable<ListItem> ListItems() =>
            Properties.Records().Select(r => new ListItem(Properties.ValueOf(r), Convert.ToString(GetFieldValue(r, Properties.DisplayMember))) { Source = r });

        /// <summary>
        /// A field of a record; one the record does not have is asked of GetNotInListValue.
        /// </summary>
        internal virtual object GetFieldValue(object record, string fieldName) => DataHelper.GetMember(record, fieldName);
    }

    /// <summary>
    /// A lookup: a list of the records of its data source, shown in its columns; its value is the chosen record's
    /// value member (the record itself when none is named).
    /// </summary>
    public class LookUpEdit : LookUpEditBase
    {
        public event GetNotInListValueEventHandler GetNotInListValue;

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        internal override object GetFieldValue(object record, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName) || DataHelper.HasMember(record, fieldName))
                return base.GetFieldValue(record, fieldName);
            var e = new GetNotInListValueEventArgs(fieldName, DataHelper.Records(Properties.DataSource).IndexOf(record));
            GetNotInListValue?.Invoke(this, e);
            return e.Value;
        }

        /// <summary>
        /// Draws the visible columns side by side in the list; the edit part shows the display text.
        /// </summary>
        internal override void DrawListItem(Graphics graphics, Rectangle bounds, ListItem item, Color color, bool editPart)
        {
            var columns = Properties.Columns.Where(c => c.Visible).ToList();
            if (editPart || columns.Count < 2)
            {
                base.DrawListItem(graphics, bounds, item, color, editPart);
                return;
            }
            int total = Math.Max(1, columns.Sum(c => c.Width));
            int x = bounds.X;
            foreach (var column in columns)
            {
                int width = bounds.Width * column.Width / total;
                var value = GetFieldValue(item.Source, column.FieldName);
                TextRenderer.DrawText(graphics, Convert.ToString(value), Font, new Rectangle(x, bounds.Y, width, bounds.Height), color,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += width;
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor != null)
                Combo.DropDownWidth = Math.Max(Width, Math.Max(Properties.PopupFormMinSize.Width, Properties.Columns.Where(c => c.Visible).Sum(c => c.Width) * 2));
        }
    }
}
