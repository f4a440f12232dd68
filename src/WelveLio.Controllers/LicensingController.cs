using System;
using System.IO;
using BitFactory.Logging;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The licence of this computer: loads it from the licence file beside the user settings and has the licence
    /// server confirm it. Without a confirmed, unexpired licence the licensed commands do not run.
    /// </summary>
    public class LicensingController
    {
        #region Member Variables

        private readonly UserSettings _userSettings;
        private readonly Version _xrmToolkitVersion;

        #endregion

        #region Constructors

        public LicensingController(UserSettings userSettings, Version xrmToolkitVersion)
        {
            _userSettings = userSettings;
            _xrmToolkitVersion = xrmToolkitVersion;
            LicenseHelper.LicenseServerUrl = userSettings.LicenseServerUrl;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The activated licence; null when none is activated on this computer.
        /// </summary>
        public License License { get; private set; }

        public bool HasValidLicense { get; private set; }

        /// <summary>
        /// True while no full licence is activated: the user may activate one.
        /// </summary>
        public bool IsTrialLicense => License == null || License.IsTrial;

        public string LicenseFileName => Path.Combine(Path.GetDirectoryName(_userSettings.FileName), "XrmToolkit.lic");

        #endregion

        #region Public Methods

        public void LoadLicensing()
        {
            AssemblyLogger.LogDebug($"Loading the licence of XrmToolkit {_xrmToolkitVersion}.");
            License = License.Load(LicenseFileName);
            HasValidLicense = License != null
                              && (License.ExpiresOn == null || License.ExpiresOn > DateTime.Now)
                              && LicenseHelper.ValidateLicense(License);
        }

        /// <summary>
        /// Activates the key with the licence server and loads the licence it gives.
        /// </summary>
        public ActivateLicenseResponse ActivateLicense(string licenseKey)
        {
            ActivateLicenseResponse response = LicenseHelper.ActivateLicense(licenseKey, LicenseFileName);
            LoadLicensing();
            return response;
        }

        #endregion
    }
}
