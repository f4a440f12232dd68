/*
 * Describes a generated proxy-class file for one CRM entity, with its logical name, programming
 * language, proxy kind and auto-refresh flag kept as child elements. MetadataId is another name
 * for the CRMId held by the base class, so the project's FindFile lookups by id match on the
 * metadata id. The file reports the ProxyClass resource type, which OrganizationPreferences maps
 * to ProxyClassesPath.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using PRINETOR.Utils;
using WelveLio.Common;
using System;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class ProxyFile : CodeFile, IAutoUpdate
    {
        // Constructors

        public ProxyFile()
            : base()
        {
            return;
        }

        public ProxyFile(FileCollection Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public override eResourceType FileType
        { get { return eResourceType.ProxyClass; } }

        public string EntityLogicalName
        { 
            get { return GetElementValue("EntityLogicalName"); }
            set { SetElementValue("EntityLogicalName", value); }
        }

        public eProgrammingLanguage ProgrammingLanguage
        { 
            // If nothing is stored, this returns the enum's default value, which is whichever
            // member has the numeric value zero.
            get { return GetElementValue<eProgrammingLanguage>("ProgrammingLanguage", default(eProgrammingLanguage)); }
            set { SetElementValue<eProgrammingLanguage>("ProgrammingLanguage", value); }
        }

        public Guid MetadataId
        {
            // Reads and writes the same value as CRMId, so changing one changes the other.
            get { return CRMId; }
            set { CRMId = value; }
        }

        public bool AutoRefreshOnChanges
        { 
            // Auto-refresh falls back to on when it is not stored.
            get { return GetElementValue<bool>("AutoRefreshOnChanges", true); }
            set { SetElementValue<bool>("AutoRefreshOnChanges", value); }
        }

        public eProxyType ProxyType
        { 
            // Proxy files are treated as the Primary kind unless another kind is stored.
            get { return GetElementValue<eProxyType>("ProxyType", eProxyType.Primary); }
            set { SetElementValue<eProxyType>("ProxyType", value); }
        }
    }
}
