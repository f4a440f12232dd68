/*
 * Describes a report file entry in a file collection, with the Report resource type and plain
 * string storage for the CRM content. For this type OrganizationPreferences gives an empty folder
 * path and uses BackupReportFiles.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class ReportFile : FileLinkBase, IPublishOnSave
    {
        // Constructors

        public ReportFile()
            : base()
        {
            return;
        }

        public ReportFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override PRINETOR.CrmSolutionManager.Legacy.eResourceType FileType
        { get { return eResourceType.Report; } }

        public override PRINETOR.CrmSolutionManager.Legacy.eCRMFileStorageType CRMStorageType
        { get { return eCRMFileStorageType.StringContent; } }
    }
}
