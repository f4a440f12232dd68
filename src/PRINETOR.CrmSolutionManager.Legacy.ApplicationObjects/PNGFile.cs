/*
 * Describes a PNG image entry in a file collection. It can be created empty or from a parent
 * collection and its XML element, and it reports the PNG resource type and base64 string storage
 * for the CRM content.
 */
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class PNGFile : ImageFile
    {
        // Constructors

        public PNGFile()
            : base()
        {
            return;
        }

        public PNGFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        {
            get { return eResourceType.PNG; }
        }

        public override eCRMFileStorageType CRMStorageType
        {
            get { return eCRMFileStorageType.Base64StringContent; }
        }
    }
}
