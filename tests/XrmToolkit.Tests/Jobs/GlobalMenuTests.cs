using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Microsoft.VisualStudio.OLE.Interop;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using WelveLio.Controllers;
using WelveLio.UI.Forms;
using WelveLio.UI.Menus;
using XrmToolkit.Tests.CommonUI;
using XrmToolkit.Tests.Crm;
using XrmToolkit.Tests.Start;
using Xunit;

namespace XrmToolkit.Tests.Jobs
{
    /// <summary>
    /// The CRM top menu's jobs run through their handlers in the package loaded by the Visual Studio stand-in: a new
    /// solution linked to the CRM stand-in's organization, the user's options, the vendor's pages in the browser's
    /// stand-in, the licence (refused by the licence server's stand-in) and About, the loading placeholder.
    /// </summary>
    [Collection("WinForms")]
    public sealed class GlobalMenuTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private static readonly Guid GlobalCommands = new Guid("151fdfa3-a37c-4c73-ba97-1faec56c24c9");

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;

        public GlobalMenuTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
        }

        public void Dispose() => _solution.Dispose();

        [Fact]
        public void NewSolution_IsCreatedInTheChosenFolder_LinkedToTheOrganization_WithTheTickedProjects()
        {
            VisualStudioEventController controller = _solution.LoadPackage();
            _vs.Host.Dte.ProjectsLocation = _solution.Folder.Path;
            var solutions = new List<string>();

            _solution.Run(() => controller.MenuCommandLogic.GlobalMenuCommands.CreateNewSolutionButton_Clicked(null, EventArgs.Empty),
                NewSolutionWizard("Fabrikam", solutions, "CheckEditCrmAssets", "CheckEditCustomAssemblyProject"));
            string sln = _solution.Folder.File("Fabrikam/Fabrikam.sln");
            LinkedSolution.WaitUntil(() => File.Exists(sln.Replace(".sln", ".xrm.cache")));

            Assert.Contains("ContosoCore", solutions);
            Assert.True(File.Exists(sln));
            Assert.Equal(new[] { "Fabrikam.CrmAssets", "Fabrikam.Plugins" }, _vs.Host.Invoke(() => _vs.Host.Dte.Solution.AllProjects.Select(p => p.Name).ToList()));
            Assert.True(File.Exists(_solution.Folder.File("Fabrikam/Fabrikam.Plugins/Fabrikam.Plugins.snk")));
            CrmOrganization organization = WelveLio.Common.ApplicationObjects.XrmToolkitFile.Load(sln.Replace(".sln", ".xrm"), new WelveLio.ApplicationObjects.XrmToolkitFile(null)).Organizations.Single();
            Assert.Equal(_crm.Organization.Url, organization.OrganizationURL);
            Assert.Equal("Default", organization.SelectedSolution.UniqueName);
            Assert.Equal(_crm.Admin.UserName, XrmToolkitUserSolutionSettingsFile.Load(sln.Replace(".sln", ".xrm.user")).RecentSetting.RecentUsername);
            Assert.NotEmpty(controller.CacheController.EntityMetadatas);
        }

        [Fact]
        public void NewSolution_InAFolderThatExists_ShowsWhy_AndCreatesNothing()
        {
            VisualStudioEventController controller = _solution.LoadPackage();
            _vs.Host.Dte.ProjectsLocation = _solution.Folder.Path;
            Directory.CreateDirectory(_solution.Folder.File("Fabrikam"));
            var messages = new List<string>();

            _solution.Run(() => controller.MenuCommandLogic.GlobalMenuCommands.CreateNewSolutionButton_Clicked(null, EventArgs.Empty),
                form => form is frmNewSolutionWizard && messages.Any() && LinkedSolution.Press(form, "Cancel"),
                form => Record(form, messages),
                NewSolutionWizard("Fabrikam", new List<string>(), "CheckEditCrmAssets"));

            Assert.Contains(messages, m => m.Contains("The selected directory already exists."));
            Assert.Empty(Directory.GetFileSystemEntries(_solution.Folder.File("Fabrikam")));
            Assert.Null(controller.FileController.XrmToolkitFile);
        }

        [Fact]
        public void Options_ShowTheUsersSettings_AndSaveThem()
        {
            VisualStudioEventController controller = _solution.LoadPackage();
            bool cached = controller.UserSettings.CachePluginAssembliesToDisk;

            _solution.Run(() => controller.MenuCommandLogic.GlobalMenuCommands.UserSettings_Clicked(null, EventArgs.Empty), form =>
            {
                if (!(form is frmOptions))
                {
                    return false;
                }
                WinForms.Find<CheckEdit>(form, "checkEditCachePluginAssemblies").Checked = !cached;
                return LinkedSolution.Press(form, "OK");
            });

            Assert.Contains("frmOptions", _solution.Shown);
            Assert.Equal(!cached, UserSettings.Load(controller.UserSettings.FileName).CachePluginAssembliesToDisk);
        }

        [Fact]
        public void PurchaseAndHelp_HandTheirPagesToTheBrowser()
        {
            VisualStudioEventController controller = _solution.LoadPackage();
            GlobalMenuCommandLogic menu = controller.MenuCommandLogic.GlobalMenuCommands;
            string path = Environment.GetEnvironmentVariable("PATH");
            string browserStandIn = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Browser"));
            string opened = _solution.Folder.File("opened.txt");
            Environment.SetEnvironmentVariable("PATH", browserStandIn + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("XRMTOOLKIT_BROWSER_LOG", opened);
            try
            {
                Assert.True(_solution.IsVisible(259, GlobalCommands));
                _solution.Run(() => menu.PurchaseButton_Clicked(null, EventArgs.Empty));
                _solution.Run(() => menu.Help_Clicked(null, EventArgs.Empty));
                LinkedSolution.WaitUntil(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2, 10);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XRMTOOLKIT_BROWSER_LOG", null);
            }

            Assert.Equal(new[] { "https://www.vendor.example/Documentation", "https://www.vendor.example/Home/Purchase" },
                File.ReadAllLines(opened).OrderBy(l => l));
        }

        [Fact]
        public void Activation_IsRefused_AndShown_TheProductStaysUnlicensed_AboutSaysSo_AndTheLoadingPlaceholderStaysHidden()
        {
            VisualStudioEventController controller = _solution.LoadPackage();
            GlobalMenuCommandLogic menu = controller.MenuCommandLogic.GlobalMenuCommands;
            Assert.True(_solution.IsVisible(260, GlobalCommands));
            Assert.False(_solution.IsVisible(261, GlobalCommands));
            Assert.False(_solution.IsVisible(338, GlobalCommands));
            string refusal = null;

            _solution.Run(() => menu.ActivateLicense_Clicked(null, EventArgs.Empty), form =>
            {
                if (!(form is frmLicensing))
                {
                    return false;
                }
                WinForms.Find<Control>(form, "textEditLicenseKey").Text = "XRMT-0000-0000-0000";
                LinkedSolution.Press(form, "Activate");
                refusal = WinForms.Find<Control>(form, "labelControlError").Text;
                form.Close();
                return true;
            });
            _solution.Run(() => menu.About_Clicked(null, EventArgs.Empty));

            Assert.Contains("refused", refusal);
            Assert.Null(controller.LicensingController.License);
            Assert.False(File.Exists(controller.LicensingController.LicenseFileName));
            Assert.Equal("Not licensed", _vs.Host.Invoke(() => WinForms.Find<Control>(Application.OpenForms.OfType<frmAbout>().Single(), "labelControlLicense").Text));
        }

        [Fact]
        public void Deactivation_OfALicenceTheServerRefuses_ShowsTheRefusal()
        {
            VisualStudioEventController controller = _solution.LoadPackage();
            new License { LicenseKey = "XRMT-0000-0000-0000", FileName = controller.LicensingController.LicenseFileName }.Save();
            var messages = new List<string>();
            try
            {
                controller.LicensingController.LoadLicensing();
                Assert.False(_solution.IsVisible(261, GlobalCommands));

                _solution.Run(() => controller.MenuCommandLogic.GlobalMenuCommands.DeactivateLicense_Clicked(null, EventArgs.Empty),
                    form => LinkedSolution.MessageText(form)?.Contains("deactivate your license") == true && LinkedSolution.Press(form, "Yes"),
                    form => Record(form, messages));
            }
            finally
            {
                File.Delete(controller.LicensingController.LicenseFileName);
            }

            Assert.Contains(messages, m => m.StartsWith("There was an error deactivating the license.") && m.Contains("refused"));
        }

        /// <summary>
        /// Answers the new solution wizard as a user: the CRM stand-in's organization and its administrator, the
        /// solutions it lists (into <paramref name="solutions"/>), C#, the ticked kinds of project, the solution's
        /// name; then Finish.
        /// </summary>
        private Func<Form, bool> NewSolutionWizard(string name, List<string> solutions, params string[] projectKinds)
        {
            var done = new HashSet<string>();
            return form =>
            {
                string page = (form as frmNewSolutionWizard)?.Controls.OfType<WizardControl>().Single().SelectedPage.Name;
                if (page == null || !done.Add(page))
                {
                    return false;
                }
                var wizard = (frmNewSolutionWizard)form;
                switch (page)
                {
                    case "wizardPageOrganizationConnectionInfo":
                        WinForms.Find<Control>(wizard, "TextEditOrganizationUrl").Text = _crm.Organization.Url;
                        WinForms.Find<Control>(wizard, "TextEditUserName").Text = _crm.Admin.UserName;
                        WinForms.Find<Control>(wizard, "TextEditPassword").Text = _crm.Admin.Password;
                        WinForms.Find<Control>(wizard, "textEditUserFriendlyName").Text = "Contoso";
                        break;
                    case "wizardPageWorkingSolution":
                        solutions.AddRange(((IEnumerable<WelveLio.Common.ProxyClasses.Solution>)WinForms.Find<LookUpEdit>(wizard, "LookUpEditSolution").Properties.DataSource).Select(s => s.Name));
                        break;
                    case "wizardPageProjectTypes":
                        projectKinds.ToList().ForEach(kind => WinForms.Find<CheckEdit>(wizard, kind).Checked = true);
                        break;
                    case "wizardPageSolutionLocation":
                        WinForms.Find<Control>(wizard, "TextEditSolutionName").Text = name;
                        break;
                }
                // Later, as a click: the message box that checking a page may show must not stop the answers.
                wizard.BeginInvoke((Action)(() => LinkedSolution.Press(wizard, page == "wizardPageSolutionLocation" ? "Finish" : "Next >")));
                return false;
            };
        }

        /// <summary>
        /// Takes down the text of a message box (which is then closed).
        /// </summary>
        private static bool Record(Form form, List<string> messages)
        {
            if (LinkedSolution.MessageText(form) is string text && !messages.Contains(text))
            {
                messages.Add(text);
            }
            return false;
        }

    }
}
