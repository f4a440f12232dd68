/*
 * Keeps a typed list of XML objects that mirrors the child elements of one collection element. The
 * constructor reuses or creates that element under the parent, then LoadObjects builds one item
 * per child element by reflection. Add and Insert set the item's Parent, which moves its element
 * under the collection element, and raise ItemAdded; Remove and Clear detach elements and raise
 * ItemRemoved. The non-generic IList members cast with 'as T' and forward to the typed members, so
 * a value of another type arrives there as null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    public class BaseXMLCollectionObject<T> : BaseXMLObject, IList, IList<T> where T : BaseXMLObject
    {
        private List<T> mItems;

        /// <summary>
        /// Event handler for when an item is either added or inserted into this collection.
        /// </summary>
        public event EventHandler<CollectionChangedEventArgs<T>> ItemAdded;

        /// <summary>
        /// Event handler for when an item is removed from this collection.
        /// </summary>
        public event EventHandler<CollectionChangedEventArgs<T>> ItemRemoved;

        /// <summary>
        /// Constructor for this collection. Provide parent and name of the parent element that hosts this collection.
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="CollectionName"></param>
        public BaseXMLCollectionObject(BaseXMLObject Parent, string CollectionName) : 
            base(Parent, (Parent.Element.Element(CollectionName) == null) ? new XElement(CollectionName) : Parent.Element.Element(CollectionName))
        {
            // The list must exist before LoadObjects fills it. LoadObjects is virtual and runs
            // inside the constructor, so an override runs before the derived class's own
            // constructor body.
            mItems = new List<T>();
            LoadObjects();
        }

        /// <summary>
        /// Virtual method to allow for base C# objects to be utilised.
        /// </summary>
        protected virtual void LoadObjects()
        {
            //Constructor of the type object that accepts (BaseXMLObject, XElement)
            ConstructorInfo cInfo = typeof(T).GetConstructor(new Type[] { typeof(BaseXMLObject), typeof(XElement) });
            ConstructorInfo cInfoSpec = null;
            
            // Each child element becomes one item, in document order, and the element's local name
            // chooses the concrete type.
            foreach (XElement aEle in Element.Elements())
            {
                string eleName = aEle.Name.LocalName;
                // For an element named after a subtype, Type.GetType is tried first, which only
                // finds fully qualified names. The fallback is a short-name search in T's
                // assembly, and T's own constructor is used when neither yields a (BaseXMLObject,
                // XElement) constructor.
                if (eleName != typeof(T).Name)
                {
                    // Reset for every element so that a constructor found for one element name
                    // does not carry over to the next.
                    cInfoSpec = null;
                    Type cInfoType = Type.GetType(eleName);
                    if (cInfoType == null)
                    {
                        cInfoType = Helpers.ObjectHelper.FindTypeFromAssembly(typeof(T).Assembly, eleName);
                    }
                    if (cInfoType != null)
                        cInfoSpec = cInfoType.GetConstructor(new Type[] { typeof(BaseXMLObject), typeof(XElement) });

                    if (cInfoSpec == null)
                        cInfoSpec = cInfo;
                    // The cast throws InvalidCastException if the resolved type does not derive
                    // from T. Passing this collection as the parent leaves aEle where it is,
                    // because BaseXMLObject only adds an element that is not already a direct
                    // child.
                    mItems.Add((T)cInfoSpec.Invoke(new object[] { this, aEle }));
                }
                else
                    mItems.Add((T)cInfo.Invoke(new object[] { this, aEle }));
            }
        }

        #region Raising event handlers

        /// <summary>
        /// Add item to collection
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item)
        {
            // Contains uses the default equality, so the same instance added twice is ignored and
            // raises no second event.
            if (!mItems.Contains(item))
            {
                mItems.Add(item);
                // Setting Parent removes the element from its old XML parent and appends it under
                // this collection's element, so the XML follows the list.
                item.Parent = this;
                OnItemAdded(item);
            }
        }

        /// <summary>
        /// Raise the item added event handler.
        /// </summary>
        /// <param name="Item"></param>
        private void OnItemAdded(T Item)
        {
            if (ItemAdded != null)
                ItemAdded(this, new CollectionChangedEventArgs<T>(Item));
        }

        /// <summary>
        /// Raise the item removed event handler.
        /// </summary>
        /// <param name="Item"></param>
        private void OnItemRemoved(T Item)
        {
            if (ItemRemoved != null)
                ItemRemoved(this, new CollectionChangedEventArgs<T>(Item));
        }

        #endregion

        public void Clear()
        {
            // Every element is detached and ItemRemoved is raised once per item before the list is
            // emptied. Each item's Parent property is left unchanged.
            foreach (T Item in mItems)
            {
                Item.Element.Remove();
                OnItemRemoved(Item);
            }

            mItems.Clear();
        }

        public bool Contains(T item)
        {
            return mItems.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T item in mItems)
            {
                array.SetValue(item, arrayIndex);
                arrayIndex++;
            }
        }

        public int Count => mItems.Count;

        public bool IsReadOnly => false;

        public bool Remove(T item)
        {
            if (mItems.Contains(item))
            {
                mItems.Remove(item);

                // ItemRemoved is raised only when the element was still attached. An item whose
                // element has no parent is still dropped from the list and still returns true.
                if (item.Element.Parent != null)
                {
                    item.Element.Remove();
                    OnItemRemoved(item);
                }

                return true;
            }

            return false;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return mItems.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            // The element is appended at the end of the collection element by the Parent setter,
            // so after an insert at a middle index the XML order can differ from the list order.
            mItems.Insert(index, item);
            item.Parent = this;
            OnItemAdded(item);
        }

        public void RemoveAt(int index)
        {
            // An index at or past Count is ignored rather than thrown, while a negative index
            // still throws from the list.
            if (index < mItems.Count)
                Remove(mItems[index]);
        }

        public T this[int index]
        {
            get
            {
                return mItems[index];
            }
            set
            {
                // Replaces only the list slot: the new item's Parent and element are not touched,
                // and no event is raised.
                mItems[index] = value;
            }
        }

        public int Add(object value)
        {
            Add(value as T);
            // Returns the position found after adding, so for an item already present this is its
            // existing index.
            return IndexOf(value);
        }

        public void AddRange(IList<T> Items)
        {
            foreach (T aItem in Items)
            {
                Add(aItem);
            }
        }

        public bool Contains(object value)
        {
            return Contains(value as T);
        }

        public int IndexOf(object value)
        {
            return IndexOf(value as T);
        }

        public void Insert(int index, object value)
        {
            Insert(index, value as T);
        }
        public bool IsFixedSize => false;

        public void Remove(object value)
        {
            Remove(value as T);
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = value as T;
            }
        }

        public void CopyTo(Array array, int index)
        {
            foreach (T item in mItems)
            {
                array.SetValue(item, index);
                index++;
            }
        }

        public bool IsSynchronized => false;

        /// <summary>
        /// Hands out the inner list's SyncRoot, though no member of this class locks on it.
        /// </summary>
        public object SyncRoot => ((ICollection)mItems).SyncRoot;
    }
}
