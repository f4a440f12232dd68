/*
 * Describes a Silverlight web-resource file stored as base64 string content. For this type
 * OrganizationPreferences gives an empty folder path, and its backup flag falls back to false.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class SilverlightFile : WebResourceFile
    {
        // Constructors

        public SilverlightFile()
            : base()
        {
            return;
        }

        public SilverlightFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.Silverlight; } }

        public override eCRMFileStorageType CRMStorageType
        { get { return eCRMFileStorageType.Base64StringContent; } }
    }
}
