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
        private static readonly Guid ContextCommands = new Guid("e1141f95-0537-435b-b3c3-722992c95977");
        private const int LinkOrganizationCommand = 272;
        private const int RemoveLinkCommand = 290;

        private readonly CrmServerFixture _crm;
        private readonly VisualStudioFixture _vs;
        private readonly TempFolder _folder = new TempFolder();

        public ExtensionRulesTests(CrmServerFixture crm, VisualStudioFixture vs)
        {
            _crm = crm;
            _vs = vs;
        }

        public void Dispose()
        {
            _vs.Host.Invoke(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
            });
            _vs.ClosePackage();
            _folder.Dispose();
        }

        [Fact]
        public void SolutionMenu_OffersTheLinkToAnUnlinkedSolution_AndItsRemovalToALinkedOne()
        {
            _vs.LoadPackage();
            string solution = NewSolution();
            OpenSolution(solution);
            Assert.True(IsVisible(LinkOrganizationCommand));
            Assert.False(IsVisible(RemoveLinkCommand));

            LinkSolution(solution, new JavaScriptWebResource { RelativeFilePath = @"scripts\a.js" });
            OpenSolution(solution);
            Assert.False(IsVisible(LinkOrganizationCommand));
            Assert.True(IsVisible(RemoveLinkCommand));
        }

        [Fact]
        public void ProjectItems_AreCrmFilesByTheirKind_AndOfAProjectOnlyInsideOne()
        {
            _vs.LoadPackage();
            OpenSolution(NewSolution());
            ProjectItem script = _vs.Host.Invoke(() => ((DTE)_vs.Host.Dte.Proxy).Solution.FindProjectItem(_folder.File(@"Web/scripts/a.js")));
            ProjectItem code = _vs.Host.Invoke(() => ((DTE)_vs.Host.Dte.Proxy).Solution.FindProjectItem(_folder.File(@"Web/Startup.cs")));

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
            string solution = NewSolution();
            LinkSolution(solution,
                new JavaScriptWebResource { CrmId = existing, RelativeFilePath = @"scripts\a.js" },
                new JavaScriptWebResource { RelativeFilePath = @"scripts\b.js" });
            OpenSolution(solution);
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








        /// <summary>
        /// A solution with one web project holding two scripts and a code file.
        /// </summary>
        private string NewSolution()
        {
            TempFolder folder = _folder;
            Directory.CreateDirectory(folder.File("Web/scripts"));
            File.WriteAllText(folder.File("Web/Web.csproj"), "<Project Sdk=\"Microsoft.NET.Sdk\">\n</Project>\n");
            File.WriteAllText(folder.File("Web/scripts/a.js"), "var a = 1;\n");
            File.WriteAllText(folder.File("Web/scripts/b.js"), "var b = 2;\n");
            File.WriteAllText(folder.File("Web/Startup.cs"), "class Startup { }\n");
            string solution = folder.File("Contoso.sln");
            File.WriteAllText(solution, "Microsoft Visual Studio Solution File, Format Version 12.00\n"
                + "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Web\", \"Web\\Web.csproj\", \"{6F1D0A43-0000-0000-0000-000000000001}\"\nEndProject\n"
                + "Global\nEndGlobal\n");
            return solution;
        }

        /// <summary>
        /// The solution's XrmToolkit file, linking the web project's files to the CRM stand-in's organization.
        /// </summary>
        private void LinkSolution(string solution, params FileBase[] files)
        {
            var xrmFile = new WelveLio.ApplicationObjects.XrmToolkitFile(null) { FileName = WelveLio.Common.Helpers.FileHelper.GetSuggestedXrmToolkitFileName(solution) };
            var organization = new CrmOrganization { OrganizationURL = _crm.Organization.Url, UserFriendlyName = "Contoso" };
            xrmFile.AddOrganization(organization);
            var project = new Project { Name = "Web.csproj", ProjectSettings = new WebsiteSettings() };
            organization.AddProject(project);
            foreach (FileBase file in files)
            {
                project.AddFile(file);
            }
            xrmFile.Save();
        }

        private void OpenSolution(string solution) => _vs.Host.Invoke(() => _vs.Host.Dte.Solution.Open(solution));

        private bool IsVisible(int command) => (_vs.Host.Query(new CommandID(ContextCommands, command)) & OLECMDF.OLECMDF_INVISIBLE) == 0;

        private static string Content(IOrganizationService service, Guid webResourceId)
        {
            Entity record = service.Retrieve("webresource", webResourceId, new Microsoft.Xrm.Sdk.Query.ColumnSet("content"));
            return Encoding.UTF8.GetString(Convert.FromBase64String(record.GetAttributeValue<string>("content")));
        }
    }
}
