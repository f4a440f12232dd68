/*
 * Web resource for XML files: it reports the XML resource type, and its content goes to CRM as a
 * Base64 string.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using System.Xml.Linq;

    public class XMLFile : WebResourceFile
    {
        public XMLFile()
        {
        }

        public XMLFile(FileCollection Parent, XElement Element) : base(Parent, Element)
        {
        }

        public override eResourceType FileType => eResourceType.XML;
        /// <summary>
        /// Base64StringContent is chosen over StringContent, the only other storage option.
        /// </summary>
        public override eCRMFileStorageType CRMStorageType => eCRMFileStorageType.Base64StringContent;
    }
}
