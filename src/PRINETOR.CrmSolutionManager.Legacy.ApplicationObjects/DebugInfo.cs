/*
 * Debug settings attached to a debuggable web resource: a target entity reference, a debug type,
 * and a custom URL. Each is stored in the object's XML element.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class DebugInfo : BaseXMLObject
	{
		public DebugInfo():this(null, new System.Xml.Linq.XElement("DebugInfo"))
		{
		}
		public DebugInfo(BaseXMLObject Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
		}

		public EntityReference Entity
		{
			// The entity reference is read and written as a child object under "Entity".
			get { return GetChildObject<EntityReference>("Entity"); }
			set { SetChildObject("Entity", value); }
		}

		public eDebugType DebugType
		{
			// Returns None when the element is missing.
			get { return GetElementValue<eDebugType>("DebugType", eDebugType.None); }
			set { SetElementValue<eDebugType>("DebugType", value); }
		}

		public string CustomDebugURL
		{
			get { return GetElementValue("CustomDebugURL"); }
			set { SetElementValue("CustomDebugURL", value); }
		}
	}
}
