// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not served): the items that list
// editors show: combo box items (plain or with an image), radio group items and checked list items.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The items of a combo box: any objects, shown as their text.
    /// </summary>
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
    }

    /// <summary>
    /// An item of an image combo box: a value shown as its description and image.
    /// </summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(object value, int imageIndex) : this(value?.ToString(), value, imageIndex)
        {
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public int ImageIndex { get; set; }

        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
    }

    /// <summary>
    /// An item of a radio group: a value shown as its description.
    /// </summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
    }

    /// <summary>
    /// An item of a checked list: a value shown as its description (or as itself), with a check state.
    /// </summary>
    public class CheckedListBoxItem
    {
        private CheckState _checkState;

        public CheckedListBoxItem(object value) : this(value, null)
        {
        }

        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description, checkState, true)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            _checkState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public bool Enabled { get; set; }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                    return;
                _checkState = value;
                Owner?.ItemChanged();
            }
        }

        internal CheckedListBoxItemCollection Owner { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// The items of a checked list; a change of an item's check state is told by <see cref="CheckStateChanged"/>.
    /// </summary>
    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        internal event System.EventHandler CheckStateChanged;

        public CheckedListBoxItem Add(object value, string description) => Add(value, description, CheckState.Unchecked, true);

        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
        {
            var item = new CheckedListBoxItem(value, description, checkState, enabled);
            Add(item);
            return item;
        }

        internal void ItemChanged() => CheckStateChanged?.Invoke(this, System.EventArgs.Empty);

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }
    }
}
