/*
 * Icon image web resource, tagged with the ICO resource type. Its content is stored as Base64
 * string content.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class ICOFile : ImageFile
	{

		#region Constructors
		public ICOFile() { }
		public ICOFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}
		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.ICO; }
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
