using System.Collections.Generic;
using LicenseServer;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using Xunit;

namespace XrmToolkit.Tests.Extension
{
    /// <summary>
    /// A command that needs a licence runs only with a valid one: without a licence the activation form shows,
    /// with one the licence server refuses the trial-expired form shows; the command itself (the options form)
    /// does not run.
    /// </summary>
    [Collection("WinForms")]
    public class LicenceGateTests
    {
        private const int OptionsCommand = 258;

        [Fact]
        public void LicensedCommand_WithoutALicence_ShowsActivation_AndDoesNotRun()
        {
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            using (var extension = new ExtensionHost(folder, server.Url))
            {
                Assert.Null(extension.Controller.LicensingController.License);

                List<string> shown = extension.ExecClosingWindows(ExtensionHost.GlobalCommands, OptionsCommand);

                Assert.Contains("frmLicensing", shown);
                Assert.DoesNotContain("frmOptions", shown);
            }
        }

        [Fact]
        public void LicensedCommand_WithARefusedLicence_ShowsTrialExpired_AndDoesNotRun()
        {
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            using (var extension = new ExtensionHost(folder, server.Url, dataFolder =>
                new License { LicenseKey = "XRMT-0000-0000-0000", FileName = System.IO.Path.Combine(dataFolder, "XrmToolkit.lic") }.Save()))
            {
                Assert.NotNull(extension.Controller.LicensingController.License);
                Assert.False(extension.Controller.LicensingController.HasValidLicense);

                List<string> shown = extension.ExecClosingWindows(ExtensionHost.GlobalCommands, OptionsCommand);

                Assert.Contains("frmTrialExpired", shown);
                Assert.DoesNotContain("frmLicensing", shown);
                Assert.DoesNotContain("frmOptions", shown);
            }
        }
    }
}
