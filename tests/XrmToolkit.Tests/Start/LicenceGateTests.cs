using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using WelveLio.Controllers;
using Xunit;

namespace XrmToolkit.Tests.Start
{
    /// <summary>
    /// A command that needs a licence (Options) runs only with a valid one: without a licence the activation form
    /// shows, with a licence the licence server refuses the trial-expired form shows, and the command does not run.
    /// </summary>
    [Collection("WinForms")]
    public sealed class LicenceGateTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private static readonly CommandID OptionsCommand = new CommandID(new Guid("151fdfa3-a37c-4c73-ba97-1faec56c24c9"), 258);

        private readonly VisualStudioFixture _vs;

        public LicenceGateTests(VisualStudioFixture vs)
        {
            _vs = vs;
        }

        public void Dispose()
        {
            _vs.ClosePackage();
        }

        [Fact]
        public void LicensedCommand_WithoutALicence_ShowsActivation_AndDoesNotRun()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            Assert.Null(controller.LicensingController.License);

            List<string> shown = ExecClosingWindows(OptionsCommand);

            Assert.Contains("frmLicensing", shown);
            Assert.DoesNotContain("frmOptions", shown);
        }

        [Fact]
        public void LicensedCommand_WithARefusedLicence_ShowsTrialExpired_AndDoesNotRun()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            var license = new License { LicenseKey = "XRMT-0000-0000-0000", FileName = controller.LicensingController.LicenseFileName };
            license.Save();
            try
            {
                controller.LicensingController.LoadLicensing();
                Assert.False(controller.LicensingController.HasValidLicense);

                List<string> shown = ExecClosingWindows(OptionsCommand);

                Assert.Contains("frmTrialExpired", shown);
                Assert.DoesNotContain("frmLicensing", shown);
                Assert.DoesNotContain("frmOptions", shown);
            }
            finally
            {
                File.Delete(license.FileName);
            }
        }

        /// <summary>
        /// Runs the command while every window it shows is closed as soon as it shows; the names of their types.
        /// </summary>
        private List<string> ExecClosingWindows(CommandID command)
        {
            var shown = new List<string>();
            Timer closer = _vs.Host.Invoke(() =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        shown.Add(form.GetType().Name);
                        form.Close();
                    }
                };
                timer.Start();
                return timer;
            });
            _vs.Host.Exec(command);
            for (int i = 0; i < 10; i++)
            {
                _vs.Host.Invoke(() => Application.DoEvents());
                System.Threading.Thread.Sleep(100);
            }
            _vs.Host.Invoke(() => closer.Dispose());
            return shown;
        }
    }
}
