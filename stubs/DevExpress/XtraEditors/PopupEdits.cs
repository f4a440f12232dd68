// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the other editors that drop
// something down or step a value: CheckedComboBoxEdit (check boxes in a drop-down), DateEdit (a date picker)
// and SpinEdit (a number with up / down buttons).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the editors that drop a container of other controls down.
    /// </summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
    }

    /// <summary>
    /// A drop-down of check boxes for <see cref="RepositoryItemCheckedComboBoxEdit.Items"/>. Its value is the checked
    /// items' values: their flags combined after SetFlags, else their text joined by the separator.
    /// </summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        private bool _syncing;

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        internal override bool ParsesText => false;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        /// <summary>
        /// Sets the value, checking the items it names.
        /// </summary>
        public void SetEditValue(object value) => EditValue = value;

        /// <summary>
        /// Takes the value of the items the user (or the code) checked.
        /// </summary>
        internal void ItemsChecked()
        {
            if (_syncing)
                return;
            var items = Properties.Items.Where(i => i.CheckState == CheckState.Checked).ToList();
            if (Properties.FlagsType != null)
                EditValue = Enum.ToObject(Properties.FlagsType, items.Aggregate(0L, (sum, i) => sum | Convert.ToInt64(i.Value)));
            else
                EditValue = string.Join(RepositoryItemCheckedComboBoxEdit.Separator + " ", items.Select(i => Convert.ToString(i.Value)));
            ShowEditValue();
        }

        internal override void ShowValue(object value)
        {
            _syncing = true;
            try
            {
                var names = value is string text ? new HashSet<string>(text.Split(RepositoryItemCheckedComboBoxEdit.Separator).Select(s => s.Trim())) : null;
                long flags = value is Enum || (value != null && names == null) ? Convert.ToInt64(value) : 0;
                foreach (var item in Properties.Items)
                {
                    bool check = names != null ? names.Contains(Convert.ToString(item.Value))
                        : value != null && (Convert.ToInt64(item.Value) & flags) == Convert.ToInt64(item.Value) && (Convert.ToInt64(item.Value) != 0 || flags == 0);
                    item.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            finally
            {
                _syncing = false;
            }
            base.ShowValue(value);
        }

        /// <summary>
        /// Drops a list of the items' check boxes down under the editor.
        /// </summary>
        internal override void ShowPopup()
        {
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, Width = Width };
            foreach (var item in Properties.Items)
                list.Items.Add(item, item.CheckState == CheckState.Checked);
            list.Height = Math.Min(200, list.ItemHeight * Math.Max(1, list.Items.Count) + 4);
            list.ItemCheck += (sender, e) => ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
            var popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, AutoSize = false, Size = list.Size });
            popup.Closed += (sender, e) => popup.Dispose();
            popup.Show(this, 0, Height);
        }
    }

    /// <summary>
    /// A date editor over a WinForms date picker; its value is a DateTime, or null when the picker's box is cleared.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            Picker.ValueChanged += (sender, e) => SetValueFromEditor(Picker.Checked ? (object)Picker.Value : null);
        }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        internal DateTimePicker Picker => (DateTimePicker)Editor;

        internal override bool ParsesText => false;

        internal override bool HasOwnDropDown => true;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        internal override Control CreateEditor() => new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };

        internal override void ShowValue(object value)
        {
            Picker.Checked = value is DateTime;
            if (value is DateTime date)
                Picker.Value = date;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor == null)
                return;
            Picker.Enabled = !Properties.ReadOnly;
            Picker.Format = string.IsNullOrEmpty(Properties.Mask.EditMask) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
            Picker.CustomFormat = Properties.Mask.EditMask;
        }
    }

    /// <summary>
    /// A number editor over a WinForms up-down control; its value is a decimal.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            UpDown.ValueChanged += (sender, e) => SetValueFromEditor(UpDown.Value);
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        internal NumericUpDown UpDown => (NumericUpDown)Editor;

        internal override bool ParsesText => false;

        /// <summary>
        /// The up-down control has the spin buttons the settings' button stands for.
        /// </summary>
        internal override bool ShowsButton(EditorButton button) => false;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        internal override Control CreateEditor() => new NumericUpDown();

        internal override void ShowValue(object value) =>
            UpDown.Value = Math.Max(UpDown.Minimum, Math.Min(UpDown.Maximum, Convert.ToDecimal(value ?? 0m)));

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Editor == null)
                return;
            UpDown.Minimum = Properties.MinValue;
            UpDown.Maximum = Math.Max(Properties.MinValue, Properties.MaxValue);
            UpDown.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            UpDown.ReadOnly = Properties.ReadOnly;
        }
    }
}
