using System;
using System.IO;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using Xunit;

namespace XrmToolkit.Tests.ApplicationObjects
{
    public class UserSettingsTests
    {
        [Fact]
        public void ChangedUserSettings_AreReadBackOnLoad()
        {
            using (var folder = new TempFolder())
            {
                var settings = UserSettings.Load(folder.File(Path.Combine("XrmToolkit", "UserSettings.json")));
                Assert.Null(settings.ApplicationVersion);
                settings.ApplicationVersion = new Version(10, 0);
                settings.PromptToLogonToOrganizationWhenOpeningALinkedSolution = false;
                settings.DefaultCrmPreferences.JavaScriptsPath = "Scripts/";
                settings.DefaultCrmPreferences.ProxyClassGenerationMethod = eProxyClassGenerationMethod.XrmToolkit;
                settings.Save();

                var solutionSettings = XrmToolkitUserSolutionSettingsFile.Load(folder.File("Contoso.xrm.user"));
                var recent = new XrmToolkitUserSolutionSetting
                {
                    WindowsLoginName = Environment.UserName,
                    OrganizationURL = "http://127.0.0.1:5555/Contoso",
                    RecentUsername = "admin",
                    RecentPassword = "secret",
                    StoreRecentPassword = true
                };
                solutionSettings.UserSolutionSettings.Add(recent);
                solutionSettings.UserSolutionSettings.Add(new XrmToolkitUserSolutionSetting { WindowsLoginName = "someone else", OrganizationURL = "http://127.0.0.1:5555/Contoso" });
                solutionSettings.RecentSetting = recent;
                solutionSettings.Save();

                var loaded = UserSettings.Load(folder.File(Path.Combine("XrmToolkit", "UserSettings.json")));
                Assert.Equal(new Version(10, 0), loaded.ApplicationVersion);
                Assert.False(loaded.PromptToLogonToOrganizationWhenOpeningALinkedSolution);
                var preferences = loaded.DefaultCrmPreferences.Clone();
                Assert.Equal(@"\Scripts", preferences.JavaScriptsPath);
                Assert.Equal(@"\Scripts\Intellisense Files", preferences.GetFolderPath(eXrmToolkitFileType.SystemForm));
                Assert.Equal(eProxyClassGenerationMethod.XrmToolkit, preferences.ProxyClassGenerationMethod);

                var loadedSolutionSettings = XrmToolkitUserSolutionSettingsFile.Load(folder.File("Contoso.xrm.user"));
                var found = loadedSolutionSettings.FindUserSolutionSetting("HTTP://127.0.0.1:5555/contoso/");
                Assert.Same(loadedSolutionSettings.RecentSetting, found);
                Assert.Equal("admin", found.RecentUsername);
                Assert.Equal("secret", found.RecentPassword);
                Assert.DoesNotContain("secret", File.ReadAllText(folder.File("Contoso.xrm.user")));
            }
        }
    }
}
