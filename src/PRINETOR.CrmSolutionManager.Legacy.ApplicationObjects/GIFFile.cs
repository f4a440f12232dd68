/*
 * GIF image web resource, tagged with the GIF resource type. Its content is stored as Base64
 * string content.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class GIFFile : ImageFile
	{
		#region Constructors

		public GIFFile() { }
		public GIFFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}

		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.GIF; }
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
