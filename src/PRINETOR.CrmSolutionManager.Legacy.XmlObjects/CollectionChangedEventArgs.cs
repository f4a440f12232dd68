using System;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    /// <summary>
    /// Event args for when something changes on a BaseXMLCollectionObject.
    /// </summary>
    public class CollectionChangedEventArgs<T> : EventArgs
    {
        private T mItem;

        /// <summary>
        /// Constructor for the generated event arguments.
        /// </summary>
        /// <param name="Item"></param>
        public CollectionChangedEventArgs(T Item)
        {
            // The item is fixed at construction. Item has no setter, so handlers cannot replace
            // the impacted object.
            mItem = Item;
        }

        /// <summary>
        /// Item that has been impacted.
        /// </summary>
        public T Item
        {
            get { return mItem; }
        }
    }
}
