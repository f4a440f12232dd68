/*
 * Root of the configuration document, whose root element is named "CRMSolutionManagerConfigFile".
 * It holds the organizations collection and a FileVersion attribute. Both are set up in
 * AfterConstruction, which writes the version as 1.0 each time it runs.
 */
using System;
using System.Xml.Linq;
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class CRMSolutionFile : ApplicationXMLDocumentBase<CRMSolutionFile>
	{
		#region Member Variables

		private BaseXMLCollectionObject<CRMOrganization> mOrganizations;

		#endregion

		#region Constructors

		public CRMSolutionFile() : this(null, new XDocument())
		{

		}
		public CRMSolutionFile(string FileName) : this(FileName, new XDocument())
		{

		}
		public CRMSolutionFile(XDocument Document) : this(null, Document)
		{ }
		/// <summary>
		/// The public constructors all funnel here; a null file name is passed when only a
		/// document, or nothing, is given.
		/// </summary>
		protected CRMSolutionFile(string FileName, XDocument Document) :
			base(FileName, Document, "CRMSolutionManagerConfigFile", false)
		{

		}

		protected override void AfterConstruction()
		{
			mOrganizations = new BaseXMLCollectionObject<CRMOrganization>(this, "Organizations");
			// Writes 1.0 whenever this hook runs, so any other FileVersion value already on the
			// element is replaced.
			FileVersion = new Version(1, 0);
		}
		#endregion

		#region Public Methods
		public BaseXMLCollectionObject<CRMOrganization> Organizations
		{
			get { return mOrganizations; }
		}

		public Version FileVersion
		{
			get
			{
				return GetAttributeValue<Version>("FileVersion", new Version(1, 0));
			}
			private set
			{
				SetAttributeValue<Version>("FileVersion", value);
			}
		}
		#endregion
	}
}
