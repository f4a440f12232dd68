/*
 * Abstract base for chart files; it fixes their storage type to plain string content rather than
 * Base64.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
	public abstract class ChartFile : FileLinkBase
	{
		protected ChartFile()
			: base()
		{ }
		protected ChartFile(FileCollection Parent, System.Xml.Linq.XElement Element)
			: base(Parent, Element)
		{ }

		public override eCRMFileStorageType CRMStorageType
		{
			get { return eCRMFileStorageType.StringContent; }
		}
	}
}
