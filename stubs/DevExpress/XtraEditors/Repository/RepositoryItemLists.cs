// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms, not served): the settings of the
// list editors: combo box, image combo box, lookup over a data source, checked combo box, radio group.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Watch(Items);
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        internal override BaseEdit CreateEditor() => new ComboBoxEdit().Attach(this);

        /// <summary>
        /// A combo box column of the items (for an image combo box, of their descriptions standing for their values).
        /// </summary>
        internal override DataGridViewColumn CreateGridColumn()
        {
            var column = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
            if (this is RepositoryItemImageComboBox images)
            {
                column.DataSource = images.Items.OfType<ImageComboBoxItem>().ToList();
                column.DisplayMember = nameof(ImageComboBoxItem.Description);
                column.ValueMember = nameof(ImageComboBoxItem.Value);
            }
            else
                column.Items.AddRange(Items.ToArray());
            return column;
        }
    }

    /// <summary>
    /// The settings of a combo box whose items show a description and an image of <see cref="SmallImages"/>.
    /// </summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox()
        {
            Watch(Items);
        }

        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        public object SmallImages { get; set; }

        public object LargeImages { get; set; }

        public HorzAlignment GlyphAlignment { get; set; }

        internal ImageComboBoxItem Find(object value) => Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value));

        internal override BaseEdit CreateEditor() => new ImageComboBoxEdit().Attach(this);

        internal override string GetDisplayText(object value) => Find(value)?.Description ?? base.GetDisplayText(value);

        /// <summary>
        /// Draws the item's image (centred when it has no description, as glyph alignment Center asks) and text.
        /// </summary>
        internal override void DrawCell(Graphics graphics, Rectangle bounds, object value, Font font, Color color, TextFormatFlags flags)
        {
            var item = Find(value);
            var list = ImageCollection.ListOf(SmallImages);
            if (item == null || list == null || item.ImageIndex < 0)
            {
                base.DrawCell(graphics, bounds, value, font, color, flags);
                return;
            }
            var size = list.ImageSize;
            int x = GlyphAlignment == HorzAlignment.Center && string.IsNullOrEmpty(item.Description)
                ? bounds.X + (bounds.Width - size.Width) / 2 : bounds.X + 2;
            ImageCollection.Draw(graphics, SmallImages, item.ImageIndex, new Point(x, bounds.Y + (bounds.Height - size.Height) / 2));
            var text = new Rectangle(x + size.Width + 2, bounds.Y, Math.Max(0, bounds.Right - x - size.Width - 2), bounds.Height);
            TextRenderer.DrawText(graphics, item.Description, font, text, color, flags);
        }
    }

    /// <summary>
    /// The settings of a lookup: its records come from <see cref="DataSource"/>; a record's value is its
    /// <see cref="ValueMember"/> (the record itself when none is named) and its text its <see cref="DisplayMember"/>.
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        /// <summary>
        /// The records; a binding list's changes (a filtered view's, say) show in the editor at once.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource is IBindingList oldList)
                    oldList.ListChanged -= DataSourceListChanged;
                _dataSource = value;
                if (_dataSource is IBindingList newList)
                    newList.ListChanged += DataSourceListChanged;
                OnChanged();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; OnChanged(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; OnChanged(); }
        }

        internal virtual List<object> Records() => DataHelper.Records(DataSource);

        private void DataSourceListChanged(object sender, ListChangedEventArgs e) => OnChanged();

        internal object ValueOf(object record) => DataHelper.GetMember(record, ValueMember);

        internal object RecordOf(object value) => Records().FirstOrDefault(r => Equals(ValueOf(r), value));

        /// <summary>
        /// A combo box column of the records, shown by their display member.
        /// </summary>
        internal override DataGridViewColumn CreateGridColumn() => new DataGridViewComboBoxColumn
        {
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing,
            DataSource = Records(),
            DisplayMember = DisplayMember,
            ValueMember = ValueMember,
        };

        internal override string GetDisplayText(object value)
        {
            var record = RecordOf(value);
            return record == null ? base.GetDisplayText(value) : Convert.ToString(DataHelper.GetMember(record, DisplayMember));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Watch(Columns);
        }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        /// <summary>
        /// The fields the popup's search looks in.
        /// </summary>
        public Collection<FilterColumn> PopupFilterColumns { get; } = new Collection<FilterColumn>();

        public PopupFilterMode PopupFilterMode { get; set; }

        public SearchMode SearchMode { get; set; }

        public bool ShowFooter { get; set; } = true;

        public bool ShowHeader { get; set; } = true;

        /// <summary>
        /// Sizes the columns of the list to their contents (done each time the list drops down).
        /// </summary>
        public void BestFit() => OnChanged();

        /// <summary>
        /// The records, in the order of the first column sorted ascending, if any.
        /// </summary>
        internal override List<object> Records()
        {
            var records = base.Records();
            var sorted = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sorted == null)
                return records;
            var comparer = Comparer<object>.Create(DataHelper.Compare);
            Func<object, object> key = r => DataHelper.GetMember(r, sorted.FieldName);
            return (sorted.SortOrder == ColumnSortOrder.Descending ? records.OrderByDescending(key, comparer) : records.OrderBy(key, comparer)).ToList();
        }

        internal override BaseEdit CreateEditor() => new LookUpEdit().Attach(this);
    }

    /// <summary>
    /// The settings of a combo box of check boxes; with <see cref="SetFlags"/> its items are a flags enum's values.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Watch(Items);
            Items.CheckStateChanged += (sender, e) => (OwnerEdit as CheckedComboBoxEdit)?.ItemsChecked();
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        /// <summary>
        /// What separates the checked items' values (and texts) in the value (and text) of the editor.
        /// </summary>
        internal const char Separator = ',';

        internal Type FlagsType { get; private set; }

        /// <summary>
        /// Makes the items the values of a flags enum, each shown by its name.
        /// </summary>
        public void SetFlags(Type enumType)
        {
            FlagsType = enumType;
            BeginUpdate();
            Items.Clear();
            foreach (var value in Enum.GetValues(enumType))
                Items.Add(value, value.ToString());
            EndUpdate();
        }

        internal override BaseEdit CreateEditor() => new CheckedComboBoxEdit().Attach(this);

        internal override string GetDisplayText(object value) =>
            string.Join(Separator + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Watch(Items);
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        public BorderStyles BorderStyle { get; set; }

        internal override BaseEdit CreateEditor() => new RadioGroup().Attach(this);

        internal override string GetDisplayText(object value) =>
            Items.FirstOrDefault(i => Equals(i.Value, value))?.Description ?? base.GetDisplayText(value);
    }
}
