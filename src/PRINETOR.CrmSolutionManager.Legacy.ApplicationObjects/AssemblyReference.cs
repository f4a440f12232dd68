/*
 * Describes one referenced assembly by name, with a flag for including it in the merge. Both
 * values are child elements of its XML element.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class AssemblyReference : BaseXMLObject
	{
		/// <summary>
		/// Creates a detached instance with its own "AssemblyReference" element and no parent.
		/// </summary>
		public AssemblyReference(): this(null, new System.Xml.Linq.XElement("AssemblyReference"))
		{
		}
		public AssemblyReference(BaseXMLObject Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
		}
		public string Name
		{
			get { return GetElementValue("Name"); }
			set { SetElementValue("Name", value); }
		}
		public bool IncludeInILMerge
		{
			// False when the element is missing, so a reference is left out of the merge unless
			// this is set.
			get { return GetElementValue<bool>("IncludeInILMerge", false); }
			set { SetElementValue<bool>("IncludeInILMerge", value); }
		}
	}
}
