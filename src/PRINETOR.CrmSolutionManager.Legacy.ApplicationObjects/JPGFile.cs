/*
 * JPEG image web resource, tagged with the JPG resource type. Its content is stored as Base64
 * string content.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class JPGFile : ImageFile
	{
		#region Constructors

		public JPGFile() { }
		public JPGFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}

		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.JPG; }
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
