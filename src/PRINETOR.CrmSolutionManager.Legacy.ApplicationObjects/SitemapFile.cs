/*
 * Describes a sitemap file entry stored as plain string content. Its resource type maps to
 * SitemapPath and BackupSitemapFiles in OrganizationPreferences.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class SitemapFile : FileLinkBase
    {
        // Constructors

        public SitemapFile()
            : base()
        {
            return;
        }

        public SitemapFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.Sitemap; } }

        public override eCRMFileStorageType CRMStorageType
        { get { return eCRMFileStorageType.StringContent; } }
    }
}
