using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PRINETOR.Controls;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// Logging on to an organization linked to the solution, as the user fills in and clicks the logon form.
    /// </summary>
    [Collection("WinForms")]
    public sealed class ConnectToOrganizationTests : IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly WinForms _ui = new WinForms();
        private readonly TempFolder _folder = new TempFolder();
        private readonly FileController _fileController = new FileController(null);
        private frmConnectToOrganization _form;
        private frmConnectToOrganization _loggedOn;

        public ConnectToOrganizationTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        public void Dispose()
        {
            _form?.Dispose();
            _folder.Dispose();
            _ui.Dispose();
        }

        /// <summary>
        /// The solution's XrmToolkit file, linked to the organizations at the URLs, and its users' settings file.
        /// </summary>
        private void LinkSolution(params string[] organizationUrls)
        {
            var file = new WelveLio.ApplicationObjects.XrmToolkitFile(null) { FileName = _folder.File("Contoso.xrm") };
            foreach (string url in organizationUrls)
            {
                file.AddOrganization(new CrmOrganization { OrganizationURL = url, UserFriendlyName = url });
            }
            file.Save();

            Assert.True(_fileController.LoadXrmToolkitFile(file.FileName));
            _fileController.LoadUserSolutionSettingsFile(_folder.File("Contoso.xrm.user"));
        }

        private frmConnectToOrganization ShowForm()
        {
            _form = new frmConnectToOrganization(_fileController, connection =>
            {
                _loggedOn = connection;
                return Task.CompletedTask;
            });
            _form.Show();
            _ui.WaitUntil(() => WinForms.Find<LookUpEdit>(_form, "lookUpEditOrganization").Properties.DataSource != null);
            return _form;
        }

        private static void Type(Control form, string name, string text) => WinForms.Find<Control>(form, name).Text = text;

        private static void ChooseConnectionType(Control form, string description) =>
            WinForms.Find<EnumRadioGroup>(form, "EnumRadioGroupConnectionType").Controls.OfType<RadioButton>().Single(b => b.Text == description).PerformClick();

        private static void Click(Control form, string name) => WinForms.Find<Button>(form, name).PerformClick();

        [Fact]
        public void LogonWithCredentials_SavesTheSettingsAndTheFile_AndRunsTheSuccessDelegate()
        {
            LinkSolution(_crm.Organization.Url);
            frmConnectToOrganization form = ShowForm();

            ChooseConnectionType(form, "Credentials");
            Type(form, "TextEditUserName", _crm.Admin.UserName);
            Type(form, "TextEditPassword", _crm.Admin.Password);
            WinForms.Find<CheckEdit>(form, "CheckEditRememberPassword").Checked = true;
            Click(form, "simpleButtonLogon");
            _ui.WaitUntil(() => _loggedOn != null);

            Assert.Same(form, _loggedOn);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(_crm.Admin.Id, form.CurrentUserId);

            XrmToolkitUserSolutionSetting setting = XrmToolkitUserSolutionSettingsFile.Load(_folder.File("Contoso.xrm.user")).RecentSetting;
            Assert.Equal(_crm.Organization.Url, setting.OrganizationURL);
            Assert.Equal(Environment.UserName, setting.WindowsLoginName);
            Assert.Equal(_crm.Admin.UserName, setting.RecentUsername);
            Assert.Equal(_crm.Admin.Password, setting.RecentPassword);

            var saved = WelveLio.Common.ApplicationObjects.XrmToolkitFile.Load(_folder.File("Contoso.xrm"), new WelveLio.Common.ApplicationObjects.XrmToolkitFile());
            Assert.Equal(ConnectionType.Credentials, saved.Organizations.Single().ConnectionType);
        }

        [Fact]
        public void LogonWithConnectionString_KeepsTheConnectionString_AndRunsTheSuccessDelegate()
        {
            LinkSolution(_crm.Organization.Url);
            frmConnectToOrganization form = ShowForm();
            string connectionString = $"AuthType=OAuth;Url={_crm.Organization.Url}/;Username={_crm.Admin.UserName};Password={_crm.Admin.Password};" +
                "AppId=51f81489-12ee-4a9e-aaae-a2591f45987d;RedirectUri=app://58145B91-0C36-4500-8554-080854F2AC97";

            ChooseConnectionType(form, "Connection String");
            Type(form, "MemoEditConnectionString", connectionString);
            Click(form, "simpleButtonLogon");
            _ui.WaitUntil(() => _loggedOn != null);

            Assert.Equal(ConnectionType.ConnectionString, _loggedOn.ConnectionType);
            Assert.Equal(_crm.Admin.Id, _loggedOn.CurrentUserId);
            Assert.Equal(connectionString, XrmToolkitUserSolutionSettingsFile.Load(_folder.File("Contoso.xrm.user")).RecentSetting.ConnectionString);
            Assert.Contains("\"ConnectionType\": \"ConnectionString\"", File.ReadAllText(_folder.File("Contoso.xrm")));
        }

        [Fact]
        public void LogonWithoutAnOrganization_AsksToSelectOneFirst_AndStaysOpen()
        {
            LinkSolution(_crm.Organization.Url, "https://other.example.com");
            frmConnectToOrganization form = ShowForm();
            string message = null;
            var closer = new Timer { Interval = 50 };
            closer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box != null)
                {
                    message = box.Text;
                    box.Close();
                }
            };
            closer.Start();

            Click(form, "simpleButtonLogon");
            closer.Stop();

            Assert.Equal("Organization missing", message);
            Assert.True(form.Visible);
            Assert.Null(_loggedOn);
        }
    }
}
