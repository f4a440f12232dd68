using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace WelveLio.Common.Collections
{
    /// <summary>
    /// A list that editors bind to, showing only the items that its <see cref="FilterItem"/> handlers do not filter
    /// out. <see cref="FilterItems"/> asks them again; <see cref="ClearFilter"/> shows every item.
    /// </summary>
    public class BindingListView<T> : BindingList<T>
    {
        #region Nested Types

        /// <summary>
        /// One item being asked about; a handler sets <see cref="ShouldFilter"/> to hide it.
        /// </summary>
        public class FilterItemEventArgs<TItem> : EventArgs
        {
            public FilterItemEventArgs(TItem item)
            {
                Item = item;
            }

            public TItem Item { get; }

            public bool ShouldFilter { get; set; }
        }

        #endregion

        #region Member Variables

        private readonly List<T> _allItems = new List<T>();

        #endregion

        #region Events

        public event EventHandler<FilterItemEventArgs<T>> FilterItem;

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the items, shown as the current filter allows.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            _allItems.AddRange(items);
            FilterItems();
        }

        /// <summary>
        /// Shows again only the items that no handler filters out.
        /// </summary>
        public void FilterItems()
        {
            Show(_allItems.Where(item => !IsFiltered(item)));
        }

        /// <summary>
        /// Shows every item.
        /// </summary>
        public void ClearFilter()
        {
            Show(_allItems);
        }

        #endregion

        #region Private Methods

        private bool IsFiltered(T item)
        {
            var args = new FilterItemEventArgs<T>(item);
            FilterItem?.Invoke(this, args);
            return args.ShouldFilter;
        }

        private void Show(IEnumerable<T> items)
        {
            List<T> shown = items.ToList();
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                foreach (T item in shown)
                {
                    Add(item);
                }
            }
            finally
            {
                RaiseListChangedEvents = true;
                ResetBindings();
            }
        }

        #endregion
    }
}
