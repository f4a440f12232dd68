/*
 * Stylesheet web resource, tagged with the CSS resource type and stored as Base64 content. It also
 * carries a minify mode that is persisted as an XML element.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class CSSFile : WebResourceFile, IMinifiable
	{
		#region Constructors

		public CSSFile() { }
		public CSSFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}
		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.CSS; }
		}
		
		public eMinifyMode MinifyMode
		{
			get
			{
				// Never is returned when no MinifyMode element exists.
				return GetElementValue<eMinifyMode>("MinifyMode", eMinifyMode.Never);
			}
			set
			{
				SetElementValue<eMinifyMode>("MinifyMode", value);
			}
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
