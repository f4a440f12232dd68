/*
 * Stores per-user application preferences in an XML document whose root is named UserSettings.
 * Each property reads or writes either a child element or a root attribute through the base class
 * helpers, and the second argument of each getter is its default. The public constructors either
 * start an empty XDocument tied to a file name or wrap an existing document with no file name, and
 * both go through the protected constructor. After construction, a missing DefaultPreferences
 * child is created so that DefaultOrganizationPreferences is populated even for a new file.
 */
namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    using PRINETOR.CrmSolutionManager;
    using System;
    using System.Xml.Linq;

    public class UserSettings : ApplicationXMLDocumentBase<UserSettings>
    {
        public UserSettings(string FileName) : this(FileName, new XDocument())
        {
        }

        public UserSettings(XDocument Document) : this(null, Document)
        {
        }

        protected UserSettings(string FileName, XDocument Document) : base(FileName, Document, "UserSettings", false)
        {
        }

        /// <summary>
        /// Creates an empty DefaultPreferences element owned by this document only when none is
        /// present, so saved preferences are left untouched.
        /// </summary>
        protected override void AfterConstruction()
        {
            if (DefaultOrganizationPreferences == null)
            {
                DefaultOrganizationPreferences = new OrganizationPreferences(this, new XElement("DefaultPreferences"));
            }
        }

        /// <summary>
        /// Element-backed setting; a file without this element reads as true.
        /// </summary>
        public bool RememberUsernames
        {
            get => GetElementValue<bool>("RememberUsernames", true);
            set => SetElementValue<bool>("RememberUsernames", value);
        }
        public bool PromptToLogonToOrganizationWhenOpeningALinkedSolution
        {
            get => GetElementValue<bool>("PromptToLogonToOrganizationWhenOpeningALinkedSolution", true);
            set => SetElementValue<bool>("PromptToLogonToOrganizationWhenOpeningALinkedSolution", value);
        }
        /// <summary>
        /// Stored as the DefaultPreferences child element and wrapped in an OrganizationPreferences
        /// object.
        /// </summary>
        public OrganizationPreferences DefaultOrganizationPreferences
        {
            get => GetChildObject<OrganizationPreferences>("DefaultPreferences");
            set => SetChildObject("DefaultPreferences", value);
        }
        public bool HasShownUpgradeWarning
        {
            get => GetElementValue<bool>("HasShownUpgradeWarning", false);
            set => SetElementValue<bool>("HasShownUpgradeWarning", value);
        }
        /// <summary>
        /// Falls back to 1.0 when the attribute is absent, so older files with no version stamp
        /// read as 1.0.
        /// </summary>
        public Version FileVersion
        {
            get => GetAttributeValue<Version>("FileVersion", new Version(1, 0));
            set => SetAttributeValue<Version>("FileVersion", value);
        }
        public Version ApplicationVersion
        {
            // This getter has no default, so a file lacking the attribute yields null; callers
            // must allow for that.
            get => GetAttributeValue<Version>("ApplicationVersion", null);
            set => SetAttributeValue<Version>("ApplicationVersion", value);
        }
        /// <summary>
        /// Attribute-backed, unlike the element-backed settings above; switching a property between
        /// the attribute and element helpers moves where it is stored, and existing files would
        /// then fall back to the default.
        /// </summary>
        public bool MatchVisualStudioTheme
        {
            get => GetAttributeValue<bool>("MatchVisualStudioTheme", true);
            set => SetAttributeValue<bool>("MatchVisualStudioTheme", value);
        }
        public string ThemeName
        {
            get => GetAttributeValue<string>("ThemeName", "Metropolis");
            set => SetAttributeValue("ThemeName", value);
        }
        /// <summary>
        /// The default reference folders start with a backslash and are numbered by CRM version,
        /// 4.0 for CRM 4.0 through 7.0 for CRM 2015.
        /// </summary>
        public string CRM40ReferencesLocation
        {
            get => GetElementValue<string>("CRM40ReferencesLocation", @"\CRM References\4.0");
            set => SetElementValue("CRM40ReferencesLocation", value);
        }
        public string CRM2011ReferencesLocation
        {
            get => GetElementValue<string>("CRM2011ReferencesLocation", @"\CRM References\5.0");
            set => SetElementValue("CRM2011ReferencesLocation", value);
        }
        public string CRM2013ReferencesLocation
        {
            get => GetElementValue<string>("CRM2013ReferencesLocation", @"\CRM References\6.0");
            set => SetElementValue("CRM2013ReferencesLocation", value);
        }
        public string CRM2015ReferencesLocation
        {
            get => GetElementValue<string>("CRM2015ReferencesLocation", @"\CRM References\7.0");
            set => SetElementValue("CRM2015ReferencesLocation", value);
        }
        public bool AutoRefreshEntityMetadataAfterLoggingInToOrganization
        {
            get => GetAttributeValue<bool>("AutoRefreshEntityMetadataAfterLoggingInToOrganization", true);
            set => SetAttributeValue<bool>("AutoRefreshEntityMetadataAfterLoggingInToOrganization", value);
        }
        /// <summary>
        /// Defaults to an empty string rather than null, so callers can test it with a string
        /// check.
        /// </summary>
        public string ILMergeLocation
        {
            get => GetElementValue<string>("ILMergeLocation", string.Empty);
            set => SetElementValue("ILMergeLocation", value);
        }
        public bool AutoPublishFilesOnSave
        {
            get => GetElementValue<bool>("AutoPublishFilesOnSave", false);
            set => SetElementValue<bool>("AutoPublishFilesOnSave", value);
        }

        public bool ShowProgressOnMetadataRefresh
        {
            get => GetElementValue<bool>("ShowProgressOnMetadataRefresh", false);
            set => SetElementValue<bool>("ShowProgressOnMetadataRefresh", value);
        }
    }
}
