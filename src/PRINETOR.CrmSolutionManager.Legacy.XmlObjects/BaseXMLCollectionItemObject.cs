/*
 * Base for items held in a collection object. Remove detaches the item through its Parent when
 * that Parent is a non-generic IList, and does nothing otherwise.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    public abstract class BaseXMLCollectionItemObject<T> : BaseXMLObject where T : BaseXMLObject
    {
        protected BaseXMLCollectionItemObject(BaseXMLObject Parent, XElement Element) : base(Parent, Element)
        {

        }

        public System.Collections.IList ParentCollection => Parent as System.Collections.IList;

        public void Remove()
        {
            if (ParentCollection != null)
                ParentCollection.Remove(this);
        }
    }
}
