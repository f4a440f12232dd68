/*
 * Gives each object a Guid kept in its 'Id' attribute. The constructor writes a new Guid when the
 * attribute is missing or unparsable, so loaded objects keep their ids and new objects receive
 * one.
 */
using System;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.XmlObjects
{
    public class BaseXMLObjectWithId : BaseXMLObject
    {
        public BaseXMLObjectWithId(BaseXMLObject Parent, XElement Element) : base(Parent, Element)
        {
            if (Id == Guid.Empty)
                Id = Guid.NewGuid();
        }

        public Guid Id
        {
            get
            {
                Guid Result = Guid.Empty;
                // A missing or malformed attribute reads as Guid.Empty, which is what the
                // constructor checks for.
                Guid.TryParse(GetAttributeValue( "Id"), out Result);
                return Result;
            }
            private set
            {
                SetAttributeValue("Id", value.ToString());
            }
        }
    }
}
