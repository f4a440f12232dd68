using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.UI.Forms;
using Xunit;

namespace XrmToolkit.Tests.UI
{
    [Collection("WinForms")]
    public class OptionsFormTests
    {
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void TheSettingsAreShown_AndAChangeIsSavedToTheUserSettingsFile()
        {
            using (var folder = new TempFolder())
            {
                var settings = UserSettings.Load(folder.File("UserSettings.json"));
                settings.CachePluginAssembliesToDisk = true;
                settings.DefaultCrmPreferences.JavaScriptMinification = eMinifyMode.ForceMinified;

                using (var form = new frmOptions(null, settings))
                {
                    form.Show();
                    Assert.True(Find<CheckEdit>(form, "checkEditCachePluginAssemblies").Checked);
                    Assert.True(Find<CheckEdit>(form, "checkEditPromptToLogon").Checked);
                    Assert.Equal(@"\Javascript", Find<TextEdit>(form, "textEditJavaScriptsPath").Text);
                    Assert.Equal(eMinifyMode.ForceMinified, Find<ImageComboBoxEdit>(form, "imageComboBoxEditJavaScriptMinification").EditValue);

                    Find<CheckEdit>(form, "checkEditPromptToLogon").Checked = false;
                    Find<TextEdit>(form, "textEditJavaScriptsPath").Text = "Scripts/Forms";
                    Find<SimpleButton>(form, "simpleButtonOK").PerformClick();

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                var saved = UserSettings.Load(folder.File("UserSettings.json"));
                Assert.False(saved.PromptToLogonToOrganizationWhenOpeningALinkedSolution);
                Assert.True(saved.CachePluginAssembliesToDisk);
                Assert.Equal(@"\Scripts\Forms", saved.DefaultCrmPreferences.JavaScriptsPath);
                Assert.Equal(eMinifyMode.ForceMinified, saved.DefaultCrmPreferences.JavaScriptMinification);
            }
        }
    }
}
