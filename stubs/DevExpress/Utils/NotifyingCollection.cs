// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): the base of the stand-in's item
// collections (buttons, columns, items of editors...), which tell their owner when they change.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    /// <summary>
    /// A collection that raises <see cref="Changed"/> after each change, and takes several items at once.
    /// </summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                base.InsertItem(Count, item);
            OnChanged();
        }

        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }
    }
}
