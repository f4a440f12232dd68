using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Common.Caching;
using Xunit;

namespace XrmToolkit.Tests.ApplicationObjects
{
    public class XrmToolkitFileTests
    {
        private static readonly Guid ScriptId = Guid.NewGuid();
        private static readonly Guid ReportId = Guid.NewGuid();

        private static XrmToolkitFile NewXrmToolkitFile(string fileName, out CrmOrganization organization, out Project web, out Project plugins)
        {
            var file = new XrmToolkitFile { FileName = fileName };
            organization = new CrmOrganization
            {
                OrganizationURL = "http://127.0.0.1:5555/Contoso",
                UserFriendlyName = "Contoso",
                OrganizationVersion = new Version(9, 1, 0, 0),
                ConnectionType = ConnectionType.Credentials,
                SelectedSolution = new CrmSolution { Id = Guid.NewGuid(), LogicalName = "solution", Name = "Contoso", UniqueName = "contoso" }
            };
            file.AddOrganization(organization);

            web = new Project { Name = "Contoso.Web.csproj", ProjectSettings = new WebsiteSettings() };
            organization.AddProject(web);
            web.AddFile(new JavaScriptWebResource { CrmId = ScriptId, RelativeFilePath = @"Javascript\account.js", MinifyMode = eMinifyMode.ForceMinified });
            web.AddFile(new ReportFile { CrmId = ReportId, RelativeFilePath = @"Reports\sales.rdl" });

            var settings = new PluginSettings { UseILMerge = true };
            settings.DuplicateTypes.Add(new ILMergeDuplicateType { TypeName = "Contoso.Shared" });
            plugins = new Project { Name = "Contoso.Plugins.csproj", ProjectSettings = settings };
            organization.AddProject(plugins);
            plugins.AddFile(new ProxyFile { CrmId = Guid.NewGuid(), EntityLogicalName = "account", RelativeFilePath = @"Proxy Classes\Account.cs", Version = 6 });
            return file;
        }

        [Fact]
        public void Save_ThenLoad_FindsLinkedFilesByPathAndByCrmId()
        {
            using (var folder = new TempFolder())
            {
                NewXrmToolkitFile(folder.File("Contoso.xrm"), out _, out _, out _).Save();

                var loaded = XrmToolkitFile.Load(folder.File("Contoso.xrm"), new XrmToolkitFile());

                var organization = Assert.Single(loaded.Organizations);
                Assert.Same(organization, loaded.FindOrganization("HTTP://127.0.0.1:5555/contoso/"));
                Assert.Equal(new Version(9, 1, 0, 0), organization.OrganizationVersion);
                Assert.Equal("contoso", organization.SelectedSolution.UniqueName);
                var web = organization.Projects.Single(project => project.Name == "Contoso.Web.csproj");
                var script = Assert.IsType<JavaScriptWebResource>(web.FindFile(@"Javascript\account.js"));
                Assert.Equal(ScriptId, script.CrmId);
                Assert.Equal(eMinifyMode.ForceMinified, script.MinifyMode);
                Assert.Same(web, script.Project);
                Assert.IsType<WebsiteSettings>(web.ProjectSettings);
                Assert.Same(script, organization.FindFile(ScriptId, eXrmToolkitFileType.JsFile));
                Assert.Equal("sales.rdl", organization.FindFile<ReportFile>(ReportId).Name);
                Assert.Same(organization, organization.FindFile(ReportId).Project.CrmOrganization);
                Assert.Same(loaded, organization.XrmToolkitFile);
                var plugins = organization.Projects.Single(project => project.Name == "Contoso.Plugins.csproj");
                Assert.Equal("Contoso.Shared", plugins.GetProjectSettings<PluginSettings>().DuplicateTypes.Single().TypeName);
                Assert.Equal("account", plugins.Files.OfType<ProxyFile>().Single().EntityLogicalName);
                Assert.Equal(3, organization.AllFiles.Count);
            }
        }

        [Fact]
        public void RemoveProject_RemovesTheLinksOfItsFiles()
        {
            using (var folder = new TempFolder())
            {
                var file = NewXrmToolkitFile(folder.File("Contoso.xrm"), out var organization, out var web, out _);

                organization.RemoveProject(web);
                web.Save();
                organization.Save();

                Assert.Null(organization.FindFile(ScriptId));
                var loaded = XrmToolkitFile.Load(folder.File("Contoso.xrm"), new XrmToolkitFile());
                Assert.Equal("Contoso.Plugins.csproj", loaded.Organizations[0].Projects.Single().Name);
                Assert.Null(loaded.Organizations[0].FindFile<ReportFile>(ReportId));
                Assert.Single(loaded.Organizations[0].AllFiles);
            }
        }

        [Fact]
        public void FindFile_ByRelativePath_IgnoresCaseSlashesAndALeadingSeparator()
        {
            NewXrmToolkitFile("unused.xrm", out _, out var web, out _);

            Assert.Equal(ScriptId, web.FindFile(@"\javascript\ACCOUNT.js").CrmId);
            Assert.Equal(ScriptId, web.FindFile("Javascript/account.js").CrmId);
            Assert.Null(web.FindFile(@"Javascript\contact.js"));
        }

        [Fact]
        public void MissingOrDamagedFiles_FailToLoadOrStartAgain_AsTheCallersExpect()
        {
            using (var folder = new TempFolder())
            {
                File.WriteAllText(folder.File("Damaged.xrm"), "{ \"Organizations\": [ { \"Projects\": [ { \"Files\": [ { \"$type\": \"NoSuchFile\" } ] } ] } ] }");
                File.WriteAllText(folder.File("Settings.json"), "not json");
                File.WriteAllText(folder.File("Contoso.cache"), "{ \"Entities\": [ ");

                Assert.Throws<FileNotFoundException>(() => XrmToolkitFile.Load(folder.File("Missing.xrm"), new XrmToolkitFile()));
                Assert.ThrowsAny<JsonException>(() => XrmToolkitFile.Load(folder.File("Damaged.xrm"), new XrmToolkitFile()));
                Assert.ThrowsAny<JsonException>(() => LocalCache.Load<LocalCache>(folder.File("Contoso.cache")));
                File.Delete(folder.File("Contoso.cache"));
                Assert.Equal(folder.File("Contoso.cache"), LocalCache.Load<LocalCache>(folder.File("Contoso.cache")).FileName);
                var settings = UserSettings.Load(folder.File("Settings.json"));
                Assert.True(settings.PromptToLogonToOrganizationWhenOpeningALinkedSolution);
                settings.Save();
                Assert.Null(UserSettings.Load(folder.File("Settings.json")).ApplicationVersion);
            }
        }
    }
}
