/*
 * Source code file link, tagged with the CodeFile resource type. Its content is stored as Base64
 * string content.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public class CodeFile : FileLinkBase
	{
		#region Public Constructors

		public CodeFile() { }
		public CodeFile(FileCollection Parent, XElement Element)
			: base(Parent, Element)
		{
		}
		#endregion

		#region Public Properties

		public override eResourceType FileType
		{
			get { return eResourceType.CodeFile; }
		}

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.Base64StringContent; }
		}
		#endregion
	}
}
