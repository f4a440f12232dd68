using System;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// The user's own settings of the program, for all solutions.
    /// </summary>
    public class UserSettings : JsonFileBase
    {
        #region Properties

        /// <summary>
        /// Version of the program that last wrote the settings; null on first use.
        /// </summary>
        public Version ApplicationVersion { get; set; }

        public bool PromptToLogonToOrganizationWhenOpeningALinkedSolution { get; set; } = true;

        public bool CheckXrmFileForVersionControlSystemBeforeApplyingChanges { get; set; } = true;

        public bool AutoFormatJavaScriptCodeOnDownload { get; set; } = true;

        public bool CachePluginAssembliesToDisk { get; set; }

        /// <summary>
        /// Publishes a linked web resource or report to CRM each time it is saved.
        /// </summary>
        public bool AutoPublishFilesOnSave { get; set; }

        /// <summary>
        /// Preferences that a newly linked organization starts with.
        /// </summary>
        public CrmPreferences DefaultCrmPreferences { get; set; } = new CrmPreferences();

        /// <summary>
        /// Address of the licence server that activates, checks and deactivates licences.
        /// </summary>
        public string LicenseServerUrl { get; set; } = "https://www.vendor.example/api/licensing";

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Loads the settings. A missing file (first use) gives the defaults, and so does a damaged one,
        /// which is logged and replaced on the next save.
        /// </summary>
        public static UserSettings Load(string fileName)
        {
            return LoadOrCreate<UserSettings>(fileName);
        }

        #endregion
    }
}
