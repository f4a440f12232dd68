using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using Microsoft.Xrm.Sdk;
using PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Controllers;
using WelveLio.UI.ToolWindows.FetchXMLResults;
using XrmToolkit.Tests.Crm;
using XrmToolkit.Tests.Start;
using Xunit;

namespace XrmToolkit.Tests.Jobs
{
    /// <summary>
    /// The package's reactions to Visual Studio's events, raised by the Visual Studio stand-in as the user's
    /// actions do, over a solution linked to the CRM stand-in's organization; and the FetchXML results window's
    /// command.
    /// </summary>
    [Collection("WinForms")]
    public sealed class VisualStudioEventsTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private static readonly Guid ToolWindowCommands = new Guid("08497d6e-cbf0-4337-a028-57d0950e23a6");
        private static readonly Guid ContextCommands = new Guid("e1141f95-0537-435b-b3c3-722992c95977");

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;

        public VisualStudioEventsTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
        }

        public void Dispose() => _solution.Dispose();

        [Fact]
        public void FetchXmlResultsCommand_ShowsTheResultsWindowOfNoFile()
        {
            _vs.LoadPackage();
            _solution.Open();

            _vs.Host.Exec(new CommandID(ToolWindowCommands, 0x101));

            var window = _vs.Host.Invoke(() => (FetchXMLResults)_vs.Host.Package.FindToolWindow(typeof(FetchXMLResults), 0, false));
            Assert.True(_vs.Host.Invoke(() => ((Control)window.Window).Visible));
            Assert.Null(window.Control.File);
        }

        [Fact]
        public void OpeningASolutionWithACrmSolutionManagerFile_MigratesItToAnXrmToolkitFile_ThatTheLogonUsesAndCompletes()
        {
            Guid scriptId = CreateWebResource(_crm.ConnectAsync().GetAwaiter().GetResult(), "var a = 1;");
            var legacy = new CRMSolutionFile();
            var organization = new CRMOrganization { OrganizationURL = _crm.Organization.Url, OrganizationName = "Contoso" };
            var website = new WebsiteProject { Name = "Web.csproj" };
            website.Files.Add(new JavascriptFile { CRMId = scriptId, RelativeFilePath = @"scripts\a.js" });
            organization.Projects.Add(website);
            organization.CurrentSolution.Id = new Guid("992511bc-d3a8-4ae5-af36-8ee602d2fb29");
            organization.CurrentSolution.Name = "Contoso Core";
            legacy.Organizations.Add(organization);
            legacy.SaveAs(_solution.Folder.File("Contoso.crmsm"));
            VisualStudioEventController controller = _vs.LoadPackage();

            _solution.OpenAndLogOn(controller);

            Assert.Equal(_solution.Folder.File("Contoso.xrm"), controller.FileController.XrmToolkitFile.FileName);
            Assert.Equal("Contoso", controller.CurrentOrganization.UserFriendlyName);
            FileBase file = Assert.Single(controller.CurrentOrganization.AllFiles);
            Assert.IsType<JavaScriptWebResource>(file);
            Assert.Equal(scriptId, file.CrmId);
            Assert.True(File.Exists(_solution.Folder.File("Contoso.crmsm.bak")));
            // The legacy file knows the solution by its id: its unique name is read from CRM; the logon is remembered.
            Assert.Equal("ContosoCore", controller.CurrentOrganization.SelectedSolution.UniqueName);
            Assert.Contains("\"ContosoCore\"", File.ReadAllText(_solution.Folder.File("Contoso.xrm")));
            Assert.True(File.Exists(WelveLio.Common.Helpers.FileHelper.GetSuggestedXrmToolkitUserSolutionsFileName(_solution.FileName)));
        }

        [Fact]
        public void ClosingTheSolution_UnloadsItsSettingsAndOrganization_AndTheMenusSayCrm()
        {
            VisualStudioEventController controller = _solution.Start();

            _vs.Host.Invoke(() => _vs.Host.Dte.Solution.Close(false));

            Assert.Null(controller.FileController.XrmToolkitFile);
            Assert.Null(controller.FileController.UserSolutionSettingsFile);
            Assert.Null(controller.CurrentOrganization);
            Assert.Null(controller.CurrentConnectionInfo);
            Assert.Null(controller.CacheController.LocalCacheFile);
            Assert.All(new[] { 0x1700, 0x1500, 0x1100 }, id => Assert.Equal("CRM", _vs.Host.Invoke(() =>
                ((OleMenuCommand)((IMenuCommandService)((IServiceProvider)_vs.Host.Package).GetService(typeof(IMenuCommandService)))
                    .FindCommand(new CommandID(ContextCommands, id))).Text)));
        }

        [Fact]
        public void SavingTheSolutionUnderANewName_RenamesItsXrmToolkitUserSettingsAndCacheFiles()
        {
            VisualStudioEventController controller = _solution.Start();
            LinkedSolution.WaitUntil(() => File.Exists(_solution.Folder.File("Contoso.xrm.cache")));

            _vs.Host.Invoke(() => _vs.Host.Dte.Solution.SaveAs(_solution.Folder.File("Fabrikam.sln")));

            Assert.All(new[] { ".xrm", ".xrm.user", ".xrm.cache" }, extension =>
            {
                Assert.True(File.Exists(_solution.Folder.File("Fabrikam" + extension)), "Fabrikam" + extension);
                Assert.False(File.Exists(_solution.Folder.File("Contoso" + extension)), "Contoso" + extension);
            });
            Assert.Equal(_solution.Folder.File("Fabrikam.xrm"), controller.FileController.XrmToolkitFile.FileName);
        }

        [Fact]
        public void RenamingOrRemovingALinkedItem_MovesOrRemovesItsLink()
        {
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            VisualStudioEventController controller = _vs.LoadPackage();
            Guid a = CreateWebResource(service, "var a = 1;"), b = CreateWebResource(service, "var b = 2;");
            _solution.Link(new JavaScriptWebResource { CrmId = a, RelativeFilePath = @"scripts\a.js" },
                new JavaScriptWebResource { CrmId = b, RelativeFilePath = @"scripts\b.js" });
            _solution.OpenAndLogOn(controller);

            _vs.Host.Invoke(() => ((VisualStudio.ItemObject)_vs.Host.Dte.Solution.FindProjectItem(_solution.Folder.File("Web/scripts/a.js"))).Name = "c.js");
            _vs.Host.Invoke(() => ((VisualStudio.ItemObject)_vs.Host.Dte.Solution.FindProjectItem(_solution.Folder.File("Web/scripts/b.js"))).Remove());

            FileBase file = Assert.Single(controller.CurrentOrganization.AllFiles);
            Assert.Equal(a, file.CrmId);
            Assert.Equal(@"scripts\c.js", file.RelativeFilePath);
        }

        [Fact]
        public void SavingALinkedWebResource_PublishesIt_OnlyWhenTheSettingsAskForIt()
        {
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            VisualStudioEventController controller = _vs.LoadPackage();
            Guid id = CreateWebResource(service, "var a = 0;");
            _solution.Link(new JavaScriptWebResource { CrmId = id, RelativeFilePath = @"scripts\a.js" });
            _solution.OpenAndLogOn(controller);
            string path = _solution.Folder.File("Web/scripts/a.js");

            _solution.Run(() => controller.PublishOnSaveAsync(path));
            Assert.Null(_crm.Organization.FindPublished("webresource", id));

            controller.UserSettings.AutoPublishFilesOnSave = true;
            _solution.Run(() => controller.PublishOnSaveAsync(path));
            Entity published = _crm.Organization.FindPublished("webresource", id);
            Assert.Contains("a = 1", Encoding.UTF8.GetString(Convert.FromBase64String(published.GetAttributeValue<string>("content"))));
        }

        [Fact]
        public void SavingTheXrmToolkitFileOrTheCache_ChecksThemOutOfSourceControl()
        {
            VisualStudioEventController controller = _vs.LoadPackage();
            _solution.Link();
            string[] files = { _solution.Folder.File("Contoso.xrm"), _solution.Folder.File("Contoso.xrm.cache") };
            VisualStudio.SourceControlObject sourceControl = _vs.Host.Dte.SourceControl;
            sourceControl.UnderSourceControl.AddRange(files);
            try
            {
                _solution.OpenAndLogOn(controller);

                LinkedSolution.WaitUntil(() => _vs.Host.Invoke(() => sourceControl.CheckedOut.Distinct().Count()) == 2, 10);
                Assert.Equal(files, _vs.Host.Invoke(() => sourceControl.CheckedOut.Distinct().OrderBy(f => f, StringComparer.Ordinal).ToList()));
            }
            finally
            {
                sourceControl.UnderSourceControl.Clear();
                sourceControl.CheckedOut.Clear();
            }
        }

        private static Guid CreateWebResource(IOrganizationService service, string content) => service.Create(new Entity("webresource")
        {
            ["name"] = "new_/events/" + Guid.NewGuid() + ".js",
            ["displayname"] = "events.js",
            ["webresourcetype"] = new OptionSetValue(3),
            ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(content))
        });
    }
}
