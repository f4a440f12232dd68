/*
 * Web resource for XSL files: it reports the XSL resource type, and its content goes to CRM as a
 * Base64 string.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using System.Xml.Linq;

    public class XSLFile : WebResourceFile
    {
        public XSLFile()
        {
        }

        public XSLFile(FileCollection Parent, XElement Element) : base(Parent, Element)
        {
        }

        public override eResourceType FileType => eResourceType.XSL;
        /// <summary>
        /// Base64StringContent is chosen over StringContent, the only other storage option.
        /// </summary>
        public override eCRMFileStorageType CRMStorageType => eCRMFileStorageType.Base64StringContent;
    }
}
