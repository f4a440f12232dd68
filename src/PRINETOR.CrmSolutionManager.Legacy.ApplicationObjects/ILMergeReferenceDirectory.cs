/*
 * One directory the merge searches for referenced assemblies. The path is stored as a "FilePath"
 * child element.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class ILMergeReferenceDirectory : BaseXMLObject
	{
		public ILMergeReferenceDirectory():this(null, new System.Xml.Linq.XElement("ILMergeReferenceDirectory"))
		{
		}
		public ILMergeReferenceDirectory(BaseXMLObject Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
		}
		public string FilePath
		{
			get { return GetElementValue("FilePath"); }
			set { SetElementValue("FilePath", value); }
		}
	}
}
