/*
 * XML-backed pointer to a record, made of an id, a display name and a logical name.
 */
using System;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class EntityReference : BaseXMLObject
	{
		public EntityReference()
			: this(null, new System.Xml.Linq.XElement("EntityReference"))
		{
		}
		public EntityReference(BaseXMLObject Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{
		}
		public Guid Id
		{
			// Returns Guid.Empty when no Id element is stored.
			get { return GetElementValue<Guid>("Id", default(Guid)); }
			set { SetElementValue<Guid>("Id", value); }
		}
		public string Name
		{
			get { return GetElementValue("Name"); }
			set { SetElementValue("Name", value); }
		}
		public string LogicalName
		{
			get { return GetElementValue("LogicalName"); }
			set { SetElementValue("LogicalName", value); }
		}
	}
}
