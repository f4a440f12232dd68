using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Xrm.Sdk;
using Microsoft.VisualStudio.OLE.Interop;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Controllers;
using XrmToolkit.Tests.Crm;
using Xunit;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace XrmToolkit.Tests.Start
{
    /// <summary>
    /// The rules the jobs rest on, in the package loaded by the Visual Studio stand-in over a solution folder: the
    /// solution menu for an unlinked and a linked solution, which files are CRM files of a project, and pushing
    /// files to CRM updating their records or creating the missing ones.
    /// </summary>
    [Collection("WinForms")]
    public sealed class ExtensionRulesTests : IClassFixture<VisualStudioFixture>, IDisposable
    {
        private const int LinkOrganizationCommand = 272;
        private const int RemoveLinkCommand = 290;

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly LinkedSolution _solution;

        public ExtensionRulesTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
            _solution = new LinkedSolution(crm, vs);
        }

        public void Dispose() => _solution.Dispose();

        [Fact]
        public void SolutionMenu_OffersTheLinkToAnUnlinkedSolution_AndItsRemovalToALinkedOne()
        {
            _vs.LoadPackage();
            _solution.Open();
            Assert.True(_solution.IsVisible(LinkOrganizationCommand));
            Assert.False(_solution.IsVisible(RemoveLinkCommand));

            _solution.Link(new JavaScriptWebResource { RelativeFilePath = @"scripts\a.js" });
            _solution.Open();
            Assert.False(_solution.IsVisible(LinkOrganizationCommand));
            Assert.True(_solution.IsVisible(RemoveLinkCommand));
        }

        [Fact]
        public void ProjectItems_AreCrmFilesByTheirKind_AndOfAProjectOnlyInsideOne()
        {
            _vs.LoadPackage();
            _solution.Open();
            ProjectItem script = _vs.Host.Invoke(() => ((DTE)_vs.Host.Dte.Proxy).Solution.FindProjectItem(_solution.Folder.File(@"Web/scripts/a.js")));
            ProjectItem code = _vs.Host.Invoke(() => ((DTE)_vs.Host.Dte.Proxy).Solution.FindProjectItem(_solution.Folder.File(@"Web/Startup.cs")));

            Assert.True(VisualStudioEventController.IsValidFileType(script));
            Assert.False(VisualStudioEventController.IsValidFileType(code));
            Assert.True(VisualStudioEventController.IsLinkedToAProject(script));
            Assert.False(VisualStudioEventController.IsLinkedToAProject(null));
        }

        [Fact]
        public void PushToCrm_UpdatesTheRecordOfALinkedFile_AndCreatesTheMissingOne()
        {
            // Synchronous, as the other WinForms tests: they go on on the thread whose WinForms posts they pump.
            IOrganizationService service = _crm.ConnectAsync().GetAwaiter().GetResult();
            Guid existing = service.Create(new Entity("webresource")
            {
                ["name"] = "new_/scripts/a.js",
                ["displayname"] = "a.js",
                ["webresourcetype"] = new OptionSetValue(3),
                ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("var old = 0;"))
            });
            VisualStudioEventController controller = _vs.LoadPackage();
            _solution.Link(
                new JavaScriptWebResource { CrmId = existing, RelativeFilePath = @"scripts\a.js" },
                new JavaScriptWebResource { RelativeFilePath = @"scripts\b.js" });
            _solution.Open();
            var files = controller.FileController.XrmToolkitFile.Organizations.Single().Projects.Single().Files.ToList();

            var results = _vs.Host.Invoke(() =>
            {
                var push = controller.PushToCrm(files, false, null, service);
                VisualStudio.Host.Wait(push);
                return push.Result;
            });

            Assert.Equal(2, results.Count);
            Assert.All(results, r => Assert.True(r.PublishedSuccessfully, r.ErrorMessage));
            Assert.Equal(existing, files[0].CrmId);
            Assert.Contains("a = 1", Content(service, existing));
            Assert.NotEqual(Guid.Empty, files[1].CrmId);
            Assert.NotEqual(existing, files[1].CrmId);
            Assert.Contains("b = 2", Content(service, files[1].CrmId));
        }


        private static string Content(IOrganizationService service, Guid webResourceId) =>
            LinkedSolution.Content(service.Retrieve("webresource", webResourceId, new Microsoft.Xrm.Sdk.Query.ColumnSet("content")));
    }
}
