using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LicenseServer;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using WelveLio.UI.Forms;
using Xunit;

namespace XrmToolkit.Tests.Licensing
{
    [Collection("WinForms")]
    public class LicensingFormTests
    {
        [Fact]
        public void ActivatingAKey_ShowsTheServersRefusal_AndTheProductStaysUnlicensed()
        {
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            {
                var settings = UserSettings.Load(folder.File("UserSettings.json"));
                settings.LicenseServerUrl = server.Url;
                var licensing = new LicensingController(settings, new Version(9, 0));
                licensing.LoadLicensing();

                using (var form = new frmLicensing(eLicenseAction.Activate, licensing))
                {
                    form.Show();
                    var activate = (SimpleButton)form.Controls.Find("simpleButtonActivate", true).Single();
                    Assert.False(activate.Enabled);

                    form.Controls.Find("textEditLicenseKey", true).Single().Text = "XRMT-0000-0000-0000";
                    activate.PerformClick();

                    Assert.Contains("refused", form.Controls.Find("labelControlError", true).Single().Text);
                    Assert.True(form.Visible);
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
                Assert.Equal(1, server.Requests);
                Assert.Null(licensing.License);
                Assert.False(licensing.HasValidLicense);
                Assert.False(File.Exists(licensing.LicenseFileName));
            }
        }
    }
}
