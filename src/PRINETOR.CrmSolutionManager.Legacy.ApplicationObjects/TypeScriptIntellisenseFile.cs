/*
 * Describes a generated TypeScript intellisense file kept as base64 string content, with an
 * auto-refresh flag that falls back to on. OrganizationPreferences places it in the TypeScript
 * folder plus the intellisense subfolder. GetBackupSettings has no case for this type, so it
 * returns false for these files.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class TypeScriptIntellisenseFile : FileLinkBase, IAutoUpdate
    {
        // Constructors

        public TypeScriptIntellisenseFile()
            : base()
        {
            return;
        }

        public TypeScriptIntellisenseFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.TypeScriptIntellisense; } }

        public override eCRMFileStorageType CRMStorageType
        { get { return eCRMFileStorageType.Base64StringContent; } }

        public bool AutoRefreshOnChanges
        { 
            get { return GetElementValue<bool>("AutoRefreshOnChanges", true); }
            set  { SetElementValue<bool>("AutoRefreshOnChanges", value); }
        }
    }
}
