using System;
using System.IO;
using LicenseServer;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using WelveLio.Controllers;
using Xunit;

namespace XrmToolkit.Tests.Licensing
{
    // The licence server's address is the process's own (LicenseHelper.LicenseServerUrl): the licence tests run
    // one at a time, with the licensing form's.
    [Collection("WinForms")]
    public class LicensingTests
    {
        [Fact]
        public void RefusedActivation_AndAHandWrittenLicence_LeaveTheProductUnlicensed()
        {
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            {
                var settings = UserSettings.Load(folder.File("UserSettings.json"));
                settings.LicenseServerUrl = server.Url;
                var licensing = new LicensingController(settings, new Version(9, 0));
                licensing.LoadLicensing();
                Assert.Null(licensing.License);
                Assert.True(licensing.IsTrialLicense);

                var response = licensing.ActivateLicense("XRMT-0000-0000-0000");

                Assert.False(response.WasActivated);
                Assert.Contains("refused", response.ErrorReason);
                Assert.Null(licensing.License);
                Assert.False(licensing.HasValidLicense);
                Assert.False(File.Exists(licensing.LicenseFileName));

                new License { LicenseKey = "XRMT-0000-0000-0000", FileName = licensing.LicenseFileName }.Save();
                licensing.LoadLicensing();
                Assert.NotNull(licensing.License);
                Assert.False(licensing.HasValidLicense);
                Assert.Equal(2, server.Requests);
            }
        }
    }
}
