using System;
using System.IO;
using System.Linq;
using PRINETOR.CrmSolutionManager.Legacy;
using PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects;
using Xunit;

namespace XrmToolkit.Tests.SettingsModel
{
    public class LegacySettingsTests
    {
        private static readonly Guid ScriptId = Guid.NewGuid();
        private static readonly Guid ReportId = Guid.NewGuid();

        private static CRMSolutionFile NewSolutionFile()
        {
            var file = new CRMSolutionFile();
            var organization = new CRMOrganization { OrganizationURL = "HTTP://127.0.0.1:5555/Contoso/", OrganizationName = "Contoso" };
            file.Organizations.Add(organization);

            var assembly = new AssemblyProject { Name = "Contoso.Plugins" };
            var reports = new ReportProject { Name = "Contoso.Reports" };
            var website = new WebsiteProject { Name = "Contoso.Web" };
            organization.Projects.Add(assembly);
            organization.Projects.Add(reports);
            organization.Projects.Add(website);

            website.Files.Add(new JavascriptFile { CRMId = ScriptId, RelativeFilePath = @"Scripts\account.js" });
            website.Files.Add(new PNGFile { RelativeFilePath = @"Images\logo.png" });
            reports.Files.Add(new ReportFile { CRMId = ReportId, RelativeFilePath = @"Reports\sales.rdl" });
            assembly.Files.Add(new ProxyFile { EntityLogicalName = "account", RelativeFilePath = "Account.cs" });
            return file;
        }

        [Fact]
        public void LoadFile_ReadsOrganizationsProjectsAndFilesBackAsTheirClasses()
        {
            using (var folder = new TempFolder())
            {
                NewSolutionFile().SaveAs(folder.File("Contoso.crmsm"));

                var loaded = CRMSolutionFile.LoadFile(folder.File("Contoso.crmsm"));

                var organization = Assert.Single(loaded.Organizations);
                Assert.Equal("http://127.0.0.1:5555/contoso", organization.OrganizationURL);
                Assert.Equal(new[] { typeof(AssemblyProject), typeof(ReportProject), typeof(WebsiteProject) },
                    organization.Projects.Select(project => project.GetType()));
                Assert.IsType<JavascriptFile>(organization.FindFile(ScriptId, eResourceType.Javascript));
                Assert.Equal(@"Reports\sales.rdl", organization.FindFile<ReportFile>(ReportId).RelativeFilePath);
                Assert.Equal("Contoso.Reports", organization.FindFile<ReportFile>(ReportId).Project.Name);
                Assert.Equal(new[] { typeof(ProxyFile), typeof(JavascriptFile), typeof(PNGFile), typeof(ReportFile) }.OrderBy(t => t.Name),
                    organization.GetAllFiles().Select(file => file.GetType()).OrderBy(t => t.Name));
                Assert.Equal("account", organization.Projects[0].Files.OfType<ProxyFile>().Single().EntityLogicalName);
                Assert.False(loaded.IsDirty);
            }
        }

        [Fact]
        public void Save_WritesAChangedValueThatTheNextLoadReads()
        {
            using (var folder = new TempFolder())
            {
                NewSolutionFile().SaveAs(folder.File("Contoso.crmsm"));
                var loaded = CRMSolutionFile.LoadFile(folder.File("Contoso.crmsm"));

                loaded.Organizations[0].Projects[0].Name = "Contoso.Plugins.Renamed";
                Assert.True(loaded.IsDirty);
                loaded.Save();

                var reloaded = CRMSolutionFile.LoadFile(folder.File("Contoso.crmsm"));
                Assert.Equal("Contoso.Plugins.Renamed", reloaded.Organizations[0].Projects[0].Name);
            }
        }

        [Fact]
        public void SaveAs_Compressed_WritesAZipThatLoadsAgain()
        {
            using (var folder = new TempFolder())
            {
                NewSolutionFile().SaveAs(folder.File(@"sub/Contoso.crmsm"), true);

                Assert.False(File.ReadAllText(folder.File(@"sub/Contoso.crmsm")).StartsWith("<?xml"));
                var loaded = CRMSolutionFile.LoadFile(folder.File(@"sub/Contoso.crmsm"));
                Assert.True(loaded.IsCompressed);
                Assert.Equal(3, loaded.Organizations[0].Projects.Count);
            }
        }

        [Fact]
        public void UserPreferences_AreSavedEncryptedAndLoadedBack()
        {
            using (var folder = new TempFolder())
            {
                var preferences = new UserPreferences();
                var preference = preferences.GetCurrentUserPreference("http://127.0.0.1:5555/contoso");
                preference.RecentUsername = "admin";
                preference.StoreRecentPassword = true;
                preference.RecentPassword = "s3cret!";
                preferences.SaveAs(folder.File("user.crmsmu"));

                string stored = File.ReadAllText(folder.File("user.crmsmu"));
                Assert.DoesNotContain("admin", stored);
                Assert.DoesNotContain("CRMSolutionManagerUserConfigFile", stored);

                var loaded = UserPreferences.LoadEncryptedFile(folder.File("user.crmsmu"));
                var loadedPreference = loaded.GetCurrentUserPreference("http://127.0.0.1:5555/contoso");
                Assert.Equal("admin", loadedPreference.RecentUsername);
                Assert.Equal("s3cret!", loadedPreference.RecentPassword);
                Assert.Single(loaded.Preferences);
            }
        }

        [Fact]
        public void Rename_MovesTheSavedFile()
        {
            using (var folder = new TempFolder())
            {
                var file = NewSolutionFile();
                file.SaveAs(folder.File("Old.crmsm"));

                file.Rename(folder.File("New.crmsm"));

                Assert.False(File.Exists(folder.File("Old.crmsm")));
                Assert.Equal(folder.File("New.crmsm"), file.FileName);
                Assert.Single(CRMSolutionFile.LoadFile(folder.File("New.crmsm")).Organizations);
            }
        }

        [Fact]
        public void LoadFile_RefusesOtherFilesAndSkipsUnknownProjectsAndFiles()
        {
            using (var folder = new TempFolder())
            {
                File.WriteAllText(folder.File("other.xml"), "<?xml version=\"1.0\"?><SomethingElse />");
                Assert.IsType<InvalidOperationException>(Assert.ThrowsAny<Exception>(() => CRMSolutionFile.LoadFile(folder.File("other.xml"))).GetBaseException());
                File.WriteAllText(folder.File("notes.txt"), "not a settings document");
                Assert.ThrowsAny<Exception>(() => CRMSolutionFile.LoadFile(folder.File("notes.txt")));

                File.WriteAllText(folder.File("unknown.crmsm"),
                    "<?xml version=\"1.0\"?><CRMSolutionManagerConfigFile><Organizations><CRMOrganization><Projects>" +
                    "<Project type=\"Website\"><Files><File FileType=\"NoSuchType\" /><File FileType=\"CSS\" /></Files></Project>" +
                    "<Project type=\"NoSuchKind\" /></Projects></CRMOrganization></Organizations></CRMSolutionManagerConfigFile>");
                var project = Assert.Single(CRMSolutionFile.LoadFile(folder.File("unknown.crmsm")).Organizations[0].Projects);
                Assert.IsType<CSSFile>(Assert.Single(project.Files));
            }
        }
    }
}
