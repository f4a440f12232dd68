using System;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using EnvDTE80;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// The user's settings: how XrmToolkit behaves, and the preferences (folders, minification, proxy classes) that
    /// an organization starts with when a solution is linked to it. OK saves them to the user settings file.
    /// </summary>
    public partial class frmOptions : XtraForm
    {
        #region Member Variables

        private readonly UserSettings _userSettings;

        #endregion

        #region Constructors

        public frmOptions()
        {
            InitializeComponent();
        }

        /// <param name="application">Visual Studio; the settings shown are the program's own and need nothing of it.</param>
        /// <param name="userSettings">The settings shown, saved on OK.</param>
        public frmOptions(DTE2 application, UserSettings userSettings)
            : this()
        {
            _userSettings = userSettings;
            ShowSettings();
        }

        #endregion

        #region Event Handlers

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                ApplySettings();
                _userSettings.Save();
                AssemblyLogger.LogInfo("The user settings were saved.");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "The user settings could not be saved.");
                XtraMessageBox.Show("The settings could not be saved." + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Private Methods

        private void ShowSettings()
        {
            checkEditPromptToLogon.Checked = _userSettings.PromptToLogonToOrganizationWhenOpeningALinkedSolution;
            checkEditCheckOutXrmToolkitFile.Checked = _userSettings.CheckXrmFileForVersionControlSystemBeforeApplyingChanges;
            checkEditAutoFormatJavaScript.Checked = _userSettings.AutoFormatJavaScriptCodeOnDownload;
            checkEditCachePluginAssemblies.Checked = _userSettings.CachePluginAssembliesToDisk;
            checkEditAutoPublishFilesOnSave.Checked = _userSettings.AutoPublishFilesOnSave;

            CrmPreferences preferences = _userSettings.DefaultCrmPreferences ?? new CrmPreferences();
            textEditJavaScriptsPath.Text = preferences.JavaScriptsPath;
            textEditTypeScriptsPath.Text = preferences.TypeScriptsPath;
            textEditCSSPath.Text = preferences.CSSPath;
            textEditWebFilesPath.Text = preferences.WebFilesPath;
            textEditXmlPath.Text = preferences.XmlPath;
            textEditXslPath.Text = preferences.XslPath;
            textEditImagesPath.Text = preferences.ImagesPath;
            textEditSilverlightPath.Text = preferences.SilverlightPath;
            textEditChartsPath.Text = preferences.ChartsPath;
            textEditSitemapPath.Text = preferences.SitemapPath;
            textEditEmailTemplatesPath.Text = preferences.EmailTemplatesPath;
            textEditProcessesPath.Text = preferences.ProcessesPath;
            textEditProxyClassesPath.Text = preferences.ProxyClassesPath;
            textEditJavaScriptIntellisenseSubDirectoryPath.Text = preferences.JavaScriptIntellisenseSubDirectoryPath;
            textEditTypeScriptIntellisenseSubDirectoryPath.Text = preferences.TypeScriptIntellisenseSubDirectoryPath;

            imageComboBoxEditJavaScriptMinification.EditValue = preferences.JavaScriptMinification;
            imageComboBoxEditCSSMinification.EditValue = preferences.CSSMinification;

            imageComboBoxEditProxyClassNamingConvention.EditValue = preferences.ProxyClassNamingConvention;
            textEditProxyClassNamingPattern.Text = preferences.ProxyClassNamingPattern;
            textEditServiceContextName.Text = preferences.ServiceContextName;
            textEditEnumsFileName.Text = preferences.EnumsFileName;
            textEditProxyEnumClassesPath.Text = preferences.ProxyEnumClassesPath;
            textEditBaseProxyClassFileName.Text = preferences.BaseProxyClassFileName;
            textEditBaseProxyClassRelativePath.Text = preferences.BaseProxyClassRelativePath;
            checkEditGenerateProxyEnumsInSeparateClasses.Checked = preferences.GenerateProxyEnumsInSeparateClasses == true;
            checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Checked = preferences.UseStronglyTypeNameForProxyClassRelatedEntities;
            checkEditAutoRefreshProxyClasses.Checked = preferences.AutoRefreshProxyClassesOnMetadataChanges;
            checkEditAutoRefreshIntellisenseFiles.Checked = preferences.AutoRefreshIntellisenseFilesOnMetadataChanges;
        }

        private void ApplySettings()
        {
            _userSettings.PromptToLogonToOrganizationWhenOpeningALinkedSolution = checkEditPromptToLogon.Checked;
            _userSettings.CheckXrmFileForVersionControlSystemBeforeApplyingChanges = checkEditCheckOutXrmToolkitFile.Checked;
            _userSettings.AutoFormatJavaScriptCodeOnDownload = checkEditAutoFormatJavaScript.Checked;
            _userSettings.CachePluginAssembliesToDisk = checkEditCachePluginAssemblies.Checked;
            _userSettings.AutoPublishFilesOnSave = checkEditAutoPublishFilesOnSave.Checked;

            CrmPreferences preferences = _userSettings.DefaultCrmPreferences ?? (_userSettings.DefaultCrmPreferences = new CrmPreferences());
            preferences.JavaScriptsPath = textEditJavaScriptsPath.Text;
            preferences.TypeScriptsPath = textEditTypeScriptsPath.Text;
            preferences.CSSPath = textEditCSSPath.Text;
            preferences.WebFilesPath = textEditWebFilesPath.Text;
            preferences.XmlPath = textEditXmlPath.Text;
            preferences.XslPath = textEditXslPath.Text;
            preferences.ImagesPath = textEditImagesPath.Text;
            preferences.SilverlightPath = textEditSilverlightPath.Text;
            preferences.ChartsPath = textEditChartsPath.Text;
            preferences.SitemapPath = textEditSitemapPath.Text;
            preferences.EmailTemplatesPath = textEditEmailTemplatesPath.Text;
            preferences.ProcessesPath = textEditProcessesPath.Text;
            preferences.ProxyClassesPath = textEditProxyClassesPath.Text;
            preferences.JavaScriptIntellisenseSubDirectoryPath = textEditJavaScriptIntellisenseSubDirectoryPath.Text;
            preferences.TypeScriptIntellisenseSubDirectoryPath = textEditTypeScriptIntellisenseSubDirectoryPath.Text;

            preferences.JavaScriptMinification = (eMinifyMode)imageComboBoxEditJavaScriptMinification.EditValue;
            preferences.CSSMinification = (eMinifyMode)imageComboBoxEditCSSMinification.EditValue;

            preferences.ProxyClassNamingConvention = (eProxyClassNamingConvention)imageComboBoxEditProxyClassNamingConvention.EditValue;
            preferences.ProxyClassNamingPattern = textEditProxyClassNamingPattern.Text;
            preferences.ServiceContextName = textEditServiceContextName.Text;
            preferences.EnumsFileName = textEditEnumsFileName.Text;
            preferences.ProxyEnumClassesPath = textEditProxyEnumClassesPath.Text;
            preferences.BaseProxyClassFileName = textEditBaseProxyClassFileName.Text;
            preferences.BaseProxyClassRelativePath = textEditBaseProxyClassRelativePath.Text;
            // Not set, the choice is made from the proxy classes a project has already; it stays so unless the box is ticked.
            if (checkEditGenerateProxyEnumsInSeparateClasses.Checked || preferences.GenerateProxyEnumsInSeparateClasses.HasValue)
            {
                preferences.GenerateProxyEnumsInSeparateClasses = checkEditGenerateProxyEnumsInSeparateClasses.Checked;
            }
            preferences.UseStronglyTypeNameForProxyClassRelatedEntities = checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Checked;
            preferences.AutoRefreshProxyClassesOnMetadataChanges = checkEditAutoRefreshProxyClasses.Checked;
            preferences.AutoRefreshIntellisenseFilesOnMetadataChanges = checkEditAutoRefreshIntellisenseFiles.Checked;
        }

        #endregion
    }
}
