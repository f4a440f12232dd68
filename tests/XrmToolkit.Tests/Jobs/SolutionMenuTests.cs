using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using PRINETOR.Controls;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Common.Caching;
using WelveLio.Common.Helpers;
using WelveLio.Common.UI.Forms;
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
    /// The jobs of the solution's CRM menu, run through their handlers in the package that the Visual Studio
    /// stand-in loads, against the CRM stand-in's organization.
    /// </summary>
    [Collection("WinForms")]
    public sealed class SolutionMenuTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly LinkedSolution _solution;
        private readonly VisualStudioEventController _controller;

        public SolutionMenuTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            CrmServer.MonoWinFormsFix.Apply();
            _solution = new LinkedSolution(crm, vs);
            _controller = _solution.LoadPackage();
        }

        public void Dispose() => _solution.Dispose();

        private SolutionMenuCommandLogic Commands => _controller.MenuCommandLogic.SolutionMenuCommands;

        private string XrmFile => _solution.Folder.File("Contoso.xrm");

        private CrmOrganization Saved => XrmToolkitFile.Load(XrmFile, new WelveLio.ApplicationObjects.XrmToolkitFile(null)).FindOrganization(_crm.Organization.Url);

        [Fact]
        public void LinkOrganization_LinksTheSolutionToTheOrganizationAndSolutionChosenInTheWizard()
        {
            _solution.Open();

            _solution.Run(() => Commands.LinkCRMOrganization_Clicked(null, EventArgs.Empty), form => form is frmNewSolutionWizard wizard && LogOnInWizard(wizard));
            LinkedSolution.WaitUntil(() => File.Exists(_solution.Folder.File("Contoso.xrm.cache")));

            Assert.Equal(_crm.Organization.Url, Saved.OrganizationURL);
            Assert.Equal("ContosoCore", Saved.SelectedSolution.UniqueName);
            Assert.Equal("Contoso", _controller.CurrentOrganization.OrganizationName);
            LinkedSolution.WaitUntil(() => _controller.CacheController.EntityMetadatas.Count > 0);
        }

        [Fact]
        public void RemoveLink_Declined_KeepsTheLink_Confirmed_RemovesTheOrganizationFromTheXrmToolkitFile()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.RemoveLinkToCRMOrganization_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "No"));
            Assert.True(File.Exists(XrmFile));
            _solution.Run(() => Commands.RemoveLinkToCRMOrganization_Clicked(null, EventArgs.Empty), form => LinkedSolution.Press(form, "Yes"));

            Assert.False(File.Exists(XrmFile));
            Assert.False(_controller.FileController.SolutionIsLinkedToCRM);
            Assert.Null(_controller.CurrentConnectionInfo);
        }

        [Fact]
        public void EditOrganizationDetails_SavesTheNewNameIntoTheXrmToolkitFile_AndRemovingTheOrganizationUnlinksTheSolution()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.EditOrganizationDetails_Clicked(null, EventArgs.Empty), form =>
            {
                if (!(form is frmEditOrganizationDetails))
                    return false;
                WinForms.Find<TextEdit>(form, "textEditUserFriendlyName").Text = "Contoso Test";
                return LinkedSolution.Press(form, "Save");
            });

            Assert.Equal("Contoso Test", Saved.UserFriendlyName);

            // Removing the only organization leaves the solution unlinked, as removing the solution's link does. Remove is
            // pressed after the answer, so that the run answers the confirmation it asks.
            _solution.Run(() => Commands.EditOrganizationDetails_Clicked(null, EventArgs.Empty),
                form => form is frmEditOrganizationDetails && form.BeginInvoke(new Action(() => LinkedSolution.Press(form, "Remove"))) != null,
                form => LinkedSolution.Press(form, "Yes"));
            Assert.False(File.Exists(XrmFile));
            Assert.False(_controller.FileController.SolutionIsLinkedToCRM);
        }

        [Fact]
        public void AddNewProjects_AddAPluginReportCrmAssetsAndSilverlightProjectToTheSolution()
        {
            _solution.Link();
            _solution.Open();

            _solution.Run(() => Commands.AddNewPluginProject_Clicked(null, EventArgs.Empty));
            _solution.Run(() => Commands.AddNewReportProject_Clicked(null, EventArgs.Empty));
            _solution.Run(() => Commands.AddNewCrmAssetsProject_Clicked(null, EventArgs.Empty));
            _solution.Run(() => Commands.AddNewSilverlightProject_Clicked(null, EventArgs.Empty));

            var kinds = _solution.Host.Invoke(() => _controller.Application.Solution.Projects.Cast<EnvDTE.Project>()
                .ToDictionary(p => Path.GetFileName(p.FullName), p => _controller.FileController.GetProject(p).ProjectType));
            Assert.Equal(eProjectType.Plugin, kinds["Contoso.Plugins.csproj"]);
            Assert.Equal(eProjectType.Reports, kinds["Contoso.Reports.rptproj"]);
            Assert.Equal(eProjectType.WebResource, kinds["Contoso.CrmAssets.csproj"]);
            Assert.Equal(eProjectType.Silverlight, kinds["Contoso.Silverlight.csproj"]);
            Assert.True(File.Exists(_solution.Folder.File("Contoso.Plugins/Contoso.Plugins.snk")));
        }

        [Fact]
        public void RefreshMetadata_RewritesTheCacheFile_ClearCache_RebuildsItForTheOrganizationAlone()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);
            _solution.Host.Invoke(() => _controller.CacheController.LocalCacheFile.GetOrganizationCache("http://127.0.0.1/Fabrikam"));
            File.Delete(_solution.Folder.File("Contoso.xrm.cache"));

            _solution.Run(() => Commands.RefreshMetadataAsync_Clicked(null, EventArgs.Empty));
            Assert.Equal(2, CachedOrganizations().Count);
            Assert.Equal(_crm.Organization.Data.Entities.Select(e => e.LogicalName).OrderBy(n => n), CachedEntities());

            _solution.Run(() => Commands.ClearCacheAndRefreshMetadataAsync_Clicked(null, EventArgs.Empty));
            Assert.Equal(_crm.Organization.Url, CachedOrganizations().Single().OrganizationURL);
            Assert.Equal(_crm.Organization.Data.Entities.Select(e => e.LogicalName).OrderBy(n => n), CachedEntities());
        }

        [Fact]
        public void EditSitemap_OpensTheOrganizationsSitemap_AndSavingUpdatesAndPublishesIt()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.EditSitemap_Clicked(null, EventArgs.Empty), form => form is frmEditSitemap);
            frmEditSitemap editor = _solution.Host.Invoke(() => Application.OpenForms.OfType<frmEditSitemap>().Single());
            LinkedSolution.WaitUntil(() => _solution.Host.Invoke(() => WinForms.Find<SimpleButton>(editor, "simpleButtonSave").Enabled));
            Guid sitemapId = _solution.Host.Invoke(() =>
            {
                TreeList tree = WinFormsDriver.Find<TreeList>(WinFormsDriver.Find<NavBarControl>(editor).Groups[0].ControlContainer);
                tree.FocusedNode = tree.Nodes[0].Nodes[0];
                WinForms.Find<TextEdit>(editor, "TextEditURL").EditValue = "/con/home.htm";
                LinkedSolution.Press(editor, "Save and Publish");
                return _crm.Organization.All("sitemap").Single().Id;
            });

            LinkedSolution.WaitUntil(() => _crm.Organization.FindPublished("sitemap", sitemapId)?.GetAttributeValue<string>("sitemapxml").Contains("/con/home.htm") == true);
            LinkedSolution.WaitUntil(() => !_solution.Host.Invoke(() => editor.Visible));
        }

        [Fact]
        public void EditEntitySecurity_ShowsTheRolesOfTheOrganizationLoggedOn_AndSavesTheirPrivileges()
        {
            _solution.Link();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.EditEntitySecurity_Clicked(null, EventArgs.Empty), form => form is frmEditEntityPermissions);
            frmEditEntityPermissions security = _solution.Host.Invoke(() => Application.OpenForms.OfType<frmEditEntityPermissions>().Single());
            var view = _solution.Host.Invoke(() => (GridView)WinFormsDriver.Find<GridControl>(security).MainView);
            LinkedSolution.WaitUntil(() => _solution.Host.Invoke(() => view.RowCount) == 3);
            _solution.Host.Invoke(() =>
            {
                var entity = WinFormsDriver.Find<LookUpEdit>(security);
                entity.EditValue = ((IEnumerable<EntityMetadata>)entity.Properties.DataSource).Single(e => e.LogicalName == "contact");
                int row = Enumerable.Range(0, view.RowCount).Single(i => ((RoleContainer)view.GetRow(i)).RoleName == "Customer Service Representative");
                var grid = WinFormsDriver.Find<DataGridView>(security);
                WinFormsDriver.ClickCell(grid, row, grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Delete").Index);
                WinFormsDriver.ClickButton(security, "Save");
            });

            Guid roleId = _crm.Organization.Data.Roles.Single(r => r.Name == "Customer Service Representative").Id;
            // The form's save goes on after CRM has the privilege: closing it before then asks to keep the changes.
            LinkedSolution.WaitUntil(() => _crm.Organization.All("roleprivileges").Any(r => r.GetAttributeValue<Guid>("roleid") == roleId
                && r.GetAttributeValue<Guid>("privilegeid") == CrmServer.Messages.PrivilegeId("prvDeletecontact")) && !_solution.Host.Busy);
        }

        [Fact]
        public void CopyLinks_LogsOnToTheOtherOrganization_AndCreatesItsLinkedRecordsMissingInTheCurrentOne()
        {
            CrmServer.Organization fabrikam = _crm.Host.FindOrganization("Fabrikam");
            var fabrikamScript = fabrikam.Data.WebResources.Single();
            var xrmFile = _solution.Link();
            var other = new CrmOrganization { OrganizationURL = fabrikam.Url, UserFriendlyName = "Fabrikam" };
            xrmFile.AddOrganization(other);
            other.AddProject(new Project { Name = "Web.csproj", ProjectSettings = new WebsiteSettings() });
            other.Projects[0].AddFile(new JavaScriptWebResource { CrmId = fabrikamScript.Id, RelativeFilePath = @"scripts\b.js" });
            xrmFile.Save();
            var recent = new XrmToolkitUserSolutionSetting { OrganizationURL = _crm.Organization.Url, WindowsLoginName = Environment.UserName };
            new XrmToolkitUserSolutionSettingsFile { FileName = FileHelper.GetSuggestedXrmToolkitUserSolutionsFileName(_solution.FileName), RecentSetting = recent }.Save();
            _solution.OpenAndLogOn(_controller);

            _solution.Run(() => Commands.CopyLinksFromAnotherOrganization_Clicked(null, EventArgs.Empty),
                form => form is frmConnectToOrganization logon && LogOn(logon, fabrikam.Data.Users[0]),
                form => form is frmCopyLinksFromAnotherOrganization copy && CopyFrom(copy, fabrikam.Url));

            Assert.Equal(fabrikamScript.Id, Saved.Projects.Single().Files.Single().CrmId);
            Entity created = _crm.ConnectAsync().GetAwaiter().GetResult().Retrieve("webresource", fabrikamScript.Id, new ColumnSet("name", "content"));
            Assert.Equal("fab_/scripts/b.js", created.GetAttributeValue<string>("name"));
            Assert.Equal("var b = 2;\n", Encoding.UTF8.GetString(Convert.FromBase64String(created.GetAttributeValue<string>("content"))));
        }

        [Fact]
        public void Mistakes_LinkCancelled_ProjectWithoutASolution_CommandsOfTheOrganizationBeforeTheLogon_CopyWithOneOrganization()
        {
            string message = null;
            _solution.Run(() => Commands.AddNewPluginProject_Clicked(null, EventArgs.Empty), form => (message = LinkedSolution.MessageText(form)) != null && LinkedSolution.Press(form, "OK"));
            Assert.StartsWith("There was an error adding the project to the solution.", message);

            _solution.Open();
            _solution.Run(() => Commands.LinkCRMOrganization_Clicked(null, EventArgs.Empty), form => form is frmNewSolutionWizard && LinkedSolution.Press(form, "Cancel"));
            Assert.False(File.Exists(XrmFile));

            _solution.Link();
            _solution.Open();
            Assert.All(new[] { 307, 323, 324, 310, 309, 327 }, id => Assert.False(_solution.IsVisible(id)));
            _solution.Host.Invoke(() => Application.OpenForms.OfType<frmConnectToOrganization>().Single().Close());
            _solution.OpenAndLogOn(_controller);
            Assert.All(new[] { 307, 323, 324, 310, 309 }, id => Assert.True(_solution.IsVisible(id)));
            Assert.False(_solution.IsVisible(327));
        }


        private List<OrganizationCache> CachedOrganizations() =>
            LocalCache.Load<LocalCache>(_solution.Folder.File("Contoso.xrm.cache")).OrganizationCaches;

        private IEnumerable<string> CachedEntities() =>
            CachedOrganizations().Single(c => c.OrganizationURL == _crm.Organization.Url).MetadataCache.EntityMetadatas.Select(e => e.LogicalName).OrderBy(n => n);

        /// <summary>
        /// Logs on in the logon form as the user, once it has listed the organizations.
        /// </summary>
        private static bool LogOn(frmConnectToOrganization form, CrmServer.UserData user)
        {
            if (WinForms.Find<LookUpEdit>(form, "lookUpEditOrganization").Properties.DataSource == null)
                return false;
            WinForms.Find<EnumRadioGroup>(form, "EnumRadioGroupConnectionType").Controls.OfType<RadioButton>().Single(b => b.Text == "Credentials").PerformClick();
            WinForms.Find<Control>(form, "TextEditUserName").Text = user.UserName;
            WinForms.Find<Control>(form, "TextEditPassword").Text = user.Password;
            return LinkedSolution.Press(form, "Logon");
        }

        /// <summary>
        /// Chooses the organization to copy from in the form, then, once the links to copy are listed, copies them.
        /// </summary>
        private static bool CopyFrom(frmCopyLinksFromAnotherOrganization form, string organizationUrl)
        {
            var organizations = WinForms.Find<LookUpEdit>(form, "lookUpEditOrganization");
            if (organizations.EditValue == null)
                organizations.EditValue = ((IEnumerable<CrmOrganization>)organizations.Properties.DataSource).Single(o => o.OrganizationURL == organizationUrl);
            return WinForms.Find<TreeList>(form, "treeListItemsToCopy").Nodes.Count > 0 && !WinForms.IsLoading(form) && LinkedSolution.Press(form, "Copy");
        }

        /// <summary>
        /// Fills in the wizard's logon page as the administrator and goes on, choosing the Contoso Core solution to
        /// work in, to the end.
        /// </summary>
        private bool LogOnInWizard(frmNewSolutionWizard wizard)
        {
            var control = WinForms.Find<WizardControl>(wizard, "wizardControlSolutionConnectionWizard");
            WinForms.Find<EnumRadioGroup>(wizard, "EnumRadioGroupConnectionType").Controls.OfType<RadioButton>().Single(b => b.Text == "Credentials").PerformClick();
            WinForms.Find<TextEdit>(wizard, "TextEditOrganizationUrl").Text = _crm.Organization.Url;
            WinForms.Find<TextEdit>(wizard, "TextEditUserName").Text = _crm.Admin.UserName;
            WinForms.Find<TextEdit>(wizard, "TextEditPassword").Text = _crm.Admin.Password;
            control.SelectedPageChanged += (sender, e) => wizard.BeginInvoke(new Action(() =>
            {
                if (e.Page.Name == "wizardPageWorkingSolution")
                {
                    var solutions = WinForms.Find<LookUpEdit>(wizard, "LookUpEditSolution");
                    solutions.EditValue = ((System.Collections.IEnumerable)solutions.Properties.DataSource).Cast<WelveLio.Common.ProxyClasses.Solution>().Single(s => s.Name == "ContosoCore");
                }
                LinkedSolution.Press(wizard, control.NextText);
            }));
            return LinkedSolution.Press(wizard, control.NextText);
        }
    }
}
