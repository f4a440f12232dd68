using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class AssemblyFile : FileLinkBase
    {
        public AssemblyFile()
        {
        }

        public AssemblyFile(FileCollection Parent, XElement Element) : base(Parent, Element)
        {
        }

        /// <summary>
        /// Always CustomAssembly, which ObjectHelper.GetFileCategory does not list, so assembly
        /// files fall into the Other category.
        /// </summary>
        public override eResourceType FileType => eResourceType.CustomAssembly;

        /// <summary>
        /// If the parent project is an assembly project then this will return those values.
        /// </summary>
        public AssemblyProject AssemblyProject => Project as AssemblyProject;

        /// <summary>
        /// Assembly content is stored in CRM as Base64 text rather than as raw bytes.
        /// </summary>
        public override eCRMFileStorageType CRMStorageType => eCRMFileStorageType.Base64StringContent;
    }
}
