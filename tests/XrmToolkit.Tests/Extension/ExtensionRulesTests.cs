using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EnvDTE;
using LicenseServer;
using Microsoft.Xrm.Sdk;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Controllers;
using XrmToolkit.Tests.Crm;
using Xunit;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace XrmToolkit.Tests.Extension
{
    /// <summary>
    /// The rules the jobs rest on, in the package loaded by the Visual Studio stand-in over a solution folder: the
    /// solution menu for an unlinked and a linked solution, which files are CRM files of a project, and pushing
    /// files to CRM updating their records or creating the missing ones.
    /// </summary>
    [Collection("WinForms")]
    public class ExtensionRulesTests
    {
        private const int LinkOrganizationCommand = 272;
        private const int RemoveLinkCommand = 290;

        private readonly CrmServerFixture _crm;

        public ExtensionRulesTests(CrmServerFixture crm)
        {
            _crm = crm;
        }

        [Fact]
        public void SolutionMenu_OffersTheLinkToAnUnlinkedSolution_AndItsRemovalToALinkedOne()
        {
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            using (var extension = new ExtensionHost(folder, server.Url))
            {
                string solution = NewSolution(folder);
                extension.OpenSolution(solution);
                Assert.True(extension.IsVisible(ExtensionHost.ContextCommands, LinkOrganizationCommand));
                Assert.False(extension.IsVisible(ExtensionHost.ContextCommands, RemoveLinkCommand));

                LinkSolution(solution, new JavaScriptWebResource { RelativeFilePath = @"scripts\a.js" });
                extension.OpenSolution(solution);
                Assert.False(extension.IsVisible(ExtensionHost.ContextCommands, LinkOrganizationCommand));
                Assert.True(extension.IsVisible(ExtensionHost.ContextCommands, RemoveLinkCommand));
            }
        }

        [Fact]
        public void ProjectItems_AreCrmFilesByTheirKind_AndOfAProjectOnlyInsideOne()
        {
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            using (var extension = new ExtensionHost(folder, server.Url))
            {
                string solution = NewSolution(folder);
                extension.OpenSolution(solution);
                ProjectItem script = extension.Host.Invoke(() => ((DTE)extension.Host.Dte.Proxy).Solution.FindProjectItem(folder.File(@"Web/scripts/a.js")));
                ProjectItem code = extension.Host.Invoke(() => ((DTE)extension.Host.Dte.Proxy).Solution.FindProjectItem(folder.File(@"Web/Startup.cs")));

                Assert.True(VisualStudioEventController.IsValidFileType(script));
                Assert.False(VisualStudioEventController.IsValidFileType(code));
                Assert.True(VisualStudioEventController.IsLinkedToAProject(script));
                Assert.False(VisualStudioEventController.IsLinkedToAProject(null));
            }
        }

        [Fact]
        public async Task PushToCrm_UpdatesTheRecordOfALinkedFile_AndCreatesTheMissingOne()
        {
            IOrganizationService service = await _crm.ConnectAsync();
            Guid existing = service.Create(new Entity("webresource")
            {
                ["name"] = "new_/scripts/a.js",
                ["displayname"] = "a.js",
                ["webresourcetype"] = new OptionSetValue(3),
                ["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("var old = 0;"))
            });
            using (var folder = new TempFolder())
            using (var server = LicenseServerHost.Start())
            using (var extension = new ExtensionHost(folder, server.Url))
            {
                string solution = NewSolution(folder);
                LinkSolution(solution,
                    new JavaScriptWebResource { CrmId = existing, RelativeFilePath = @"scripts\a.js" },
                    new JavaScriptWebResource { RelativeFilePath = @"scripts\b.js" });
                extension.OpenSolution(solution);
                var files = extension.Controller.FileController.XrmToolkitFile.Organizations.Single().Projects.Single().Files.ToList();

                var results = extension.Host.Invoke(() =>
                {
                    var push = extension.Controller.PushToCrm(files, false, null, service);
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
        }

        /// <summary>
        /// A solution with one web project holding two scripts and a code file.
        /// </summary>
        private static string NewSolution(TempFolder folder)
        {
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

        private static string Content(IOrganizationService service, Guid webResourceId)
        {
            Entity record = service.Retrieve("webresource", webResourceId, new Microsoft.Xrm.Sdk.Query.ColumnSet("content"));
            return Encoding.UTF8.GetString(Convert.FromBase64String(record.GetAttributeValue<string>("content")));
        }
    }
}
