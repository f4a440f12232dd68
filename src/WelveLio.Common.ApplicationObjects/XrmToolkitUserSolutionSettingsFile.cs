using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PRINETOR.Utils;
using SolutionsLegacy = PRINETOR.CrmSolutionManager.Legacy.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// The users' own settings for one solution: how each Windows user last connected to each organization.
    /// </summary>
    public class XrmToolkitUserSolutionSettingsFile : JsonFileBase
    {
        #region Properties

        [JsonProperty(Order = 1)]
        public List<XrmToolkitUserSolutionSetting> UserSolutionSettings { get; set; } = new List<XrmToolkitUserSolutionSetting>();

        /// <summary>
        /// The setting used for the last connection.
        /// </summary>
        [JsonProperty(Order = 2)]
        public XrmToolkitUserSolutionSetting RecentSetting { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// The current Windows user's setting for the organization, or null.
        /// </summary>
        public XrmToolkitUserSolutionSetting FindUserSolutionSetting(string organizationUrl)
        {
            string url = SolutionsLegacy.FileHelper.FormatURL(organizationUrl);
            return UserSolutionSettings.FirstOrDefault(setting =>
                string.Equals(setting.WindowsLoginName, Environment.UserName, StringComparison.OrdinalIgnoreCase) &&
                SolutionsLegacy.FileHelper.FormatURL(setting.OrganizationURL) == url);
        }

        /// <summary>
        /// Loads the file. A missing file gives an empty one, and so does a damaged one, which is logged.
        /// </summary>
        public static XrmToolkitUserSolutionSettingsFile Load(string fileName)
        {
            return LoadOrCreate<XrmToolkitUserSolutionSettingsFile>(fileName);
        }

        #endregion
    }

    /// <summary>
    /// How one Windows user last connected to one organization. The password is kept encrypted, and only
    /// while <see cref="StoreRecentPassword"/> is set.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class XrmToolkitUserSolutionSetting
    {
        #region Member Variables

        [JsonProperty("RecentPassword")]
        private string _encryptedPassword;
        private bool _storeRecentPassword;

        #endregion

        #region Properties

        public string WindowsLoginName { get; set; }

        public string OrganizationURL { get; set; }

        public string RecentUsername { get; set; }

        public string ConnectionString { get; set; }

        [JsonIgnore]
        public string RecentPassword
        {
            get
            {
                try
                {
                    return string.IsNullOrEmpty(_encryptedPassword) ? null : new Encryption().Decrypt(_encryptedPassword);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                _encryptedPassword = string.IsNullOrEmpty(value) ? null : new Encryption().Encrypt(value);
            }
        }

        public bool StoreRecentPassword
        {
            get => _storeRecentPassword;
            set
            {
                _storeRecentPassword = value;
                if (!value)
                {
                    _encryptedPassword = null;
                }
            }
        }

        #endregion
    }
}
