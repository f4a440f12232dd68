// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the list boxes: ListBoxControl over a
// data source, and CheckedListBoxControl of checked items, each over its WinForms list box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the list boxes, which show a WinForms list box (<see cref="List"/>).
    /// </summary>
    public class BaseListBoxControl : BaseStyleControl, ISupportInitialize
    {
        internal BaseListBoxControl(ListBox list)
        {
            List = list;
            List.Dock = DockStyle.Fill;
            List.IntegralHeight = false;
            Controls.Add(List);
        }

        internal ListBox List { get; }

        public object DataSource
        {
            get { return List.DataSource; }
            set { List.DataSource = value == null ? null : value as IList ?? DataHelper.Records(value); }
        }

        public string DisplayMember
        {
            get { return List.DisplayMember; }
            set { List.DisplayMember = value; }
        }

        public object SelectedItem => List.SelectedItem;

        public SelectionMode SelectionMode
        {
            get { return List.SelectionMode; }
            set { List.SelectionMode = value; }
        }

        public void BeginUpdate() => List.BeginUpdate();

        public void EndUpdate() => List.EndUpdate();

        /// <summary>
        /// Scrolls the list so that the item at the index is shown.
        /// </summary>
        public void MakeItemVisible(int index)
        {
            if (index >= 0 && index < List.Items.Count && (index < List.TopIndex || index >= List.TopIndex + List.ClientSize.Height / Math.Max(1, List.ItemHeight)))
                List.TopIndex = index;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A list box of the records of a data source, each shown by its display member.
    /// </summary>
    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxControl() : base(new ListBox())
        {
        }
    }

    /// <summary>
    /// The base of the checked list boxes: <see cref="Items"/> with check states, which the user checks with the
    /// WinForms list box's check boxes. Disabled items keep their state.
    /// </summary>
    public class BaseCheckedListBoxControl : BaseListBoxControl
    {
        private bool _showing;

        public BaseCheckedListBoxControl() : base(new CheckedListBox())
        {
            Items.Changed += (sender, e) => ShowItems();
            Items.CheckStateChanged += (sender, e) => ShowChecks();
            Checks.ItemCheck += (sender, e) =>
            {
                if (_showing)
                    return;
                var item = Items[e.Index];
                if (item.Enabled)
                {
                    item.CheckState = e.NewValue;
                    ItemCheck?.Invoke(this, e);
                }
                else
                    e.NewValue = e.CurrentValue;
            };
        }

        /// <summary>
        /// The user checked or unchecked an item.
        /// </summary>
        public event ItemCheckEventHandler ItemCheck;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        /// <summary>
        /// The checked items.
        /// </summary>
        public CheckedItemCollection CheckedItems => new CheckedItemCollection(Items.Where(i => i.CheckState == CheckState.Checked));

        public int CheckedItemsCount => Items.Count(i => i.CheckState == CheckState.Checked);

        public bool CheckOnClick
        {
            get { return Checks.CheckOnClick; }
            set { Checks.CheckOnClick = value; }
        }

        internal CheckedListBox Checks => (CheckedListBox)List;

        public void UnCheckAll()
        {
            foreach (var item in Items)
                item.CheckState = CheckState.Unchecked;
        }

        private void ShowItems()
        {
            _showing = true;
            Checks.BeginUpdate();
            Checks.Items.Clear();
            foreach (var item in Items)
                Checks.Items.Add(item, item.CheckState);
            Checks.EndUpdate();
            _showing = false;
        }

        private void ShowChecks()
        {
            _showing = true;
            for (int i = 0; i < Items.Count && i < Checks.Items.Count; i++)
                Checks.SetItemCheckState(i, Items[i].CheckState);
            _showing = false;
        }
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
    }

    /// <summary>
    /// The checked items of a checked list box.
    /// </summary>
    public class CheckedItemCollection : IEnumerable
    {
        private readonly List<object> _values;

        internal CheckedItemCollection(IEnumerable<object> values)
        {
            _values = values.ToList();
        }

        public int Count => _values.Count;

        public object this[int index] => _values[index];

        public IEnumerator GetEnumerator() => _values.GetEnumerator();
    }
}
