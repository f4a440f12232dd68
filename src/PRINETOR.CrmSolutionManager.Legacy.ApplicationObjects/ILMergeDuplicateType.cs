/*
 * One type name that the merge is told it may accept as a duplicate. The name is stored as a
 * "TypeName" child element.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class ILMergeDuplicateType : BaseXMLObject
	{
		public ILMergeDuplicateType(): this(null, new System.Xml.Linq.XElement("ILMergeDuplicateType"))
		{
		}
		public ILMergeDuplicateType(BaseXMLObject Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
		}
		public string TypeName
		{
			get { return GetElementValue("TypeName"); }
			set { SetElementValue("TypeName", value); }
		}
	}
}
