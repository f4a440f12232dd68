using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using SS.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using FileHelper = WelveLio.Common.Helpers.FileHelper;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// The loading of the wizard that links a file (or a Silverlight project) to a new or an existing CRM item: the
    /// solutions and their publishers, the names suggested from the file's path and, for a report, the categories,
    /// areas, record types and reports it can be related to.
    /// </summary>
    public partial class frmAddCRMFile
    {
        #region Enums

        /// <summary>
        /// What linking to an existing item does with the file's and the item's contents.
        /// </summary>
        public enum eLinkAction
        {
            Nothing,
            PublishToCrm,
            DownloadContentsFromCrm
        }

        #endregion

        #region Event Handlers

        private async void frmAddCRMFile_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading the solutions from CRM...");
            try
            {
                IOrganizationService service = await _connectionInfo.CreateNewOrganizationServiceAsync();
                await LoadSolutionsAsync(service);
                SuggestNames();

                eXrmToolkitFileType fileType = _file != null ? FileHelper.GetXrmToolkitType(_file) : eXrmToolkitFileType.Unknown;
                layoutControlItemMinify.Visibility = _file is MinifiableWebResourceBase ? LayoutVisibility.Always : LayoutVisibility.Never;
                EnumLookupEditMinify.Properties.EnumType = typeof(eMinifyMode);
                EnumLookupEditMinify.EditValue = (_file as MinifiableWebResourceBase)?.MinifyMode ?? eMinifyMode.Default;
                layoutControlGroupScriptingProperties.Visibility = _file is IGulpable ? LayoutVisibility.Always : LayoutVisibility.Never;
                ShowGulpTasks();
                layoutControlGroupReportProperties.Visibility = fileType == eXrmToolkitFileType.Report ? LayoutVisibility.Always : LayoutVisibility.Never;
                if (fileType == eXrmToolkitFileType.Report)
                {
                    await LoadReportPropertiesAsync(service);
                }
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error loading the solutions from CRM.", "Link to CRM", ex, this);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The organization's solutions (the project's solution chosen) and their publishers.
        /// </summary>
        private async Task LoadSolutionsAsync(IOrganizationService service)
        {
            _publishers = await service.Queryable<Publisher>("friendlyname", "customizationprefix").ToListAsync();
            _solutionContainers = (await service.Queryable<Solution>("uniquename", "publisherid", "friendlyname", "isvisible", "version").ToListAsync())
                .Where(s => s.Name == "Default" || s.IsVisibleOutsidePlatform != false)
                .OrderBy(s => s.DisplayName)
                .ToList();
            _currentSolution = _solutionContainers.FirstOrDefault(s => s.Id == _organization.SelectedSolution?.Id)
                ?? _solutionContainers.FirstOrDefault(s => s.Name == "Default");

            LookUpEditSolution.Properties.DataSource = _solutionContainers;
            LookUpEditSolution.EditValue = _currentSolution;
        }

        /// <summary>
        /// The name, display name and publisher prefix suggested from the file's path in its project.
        /// </summary>
        private void SuggestNames()
        {
            eXrmToolkitFileType fileType = _file != null ? FileHelper.GetXrmToolkitType(_file) : eXrmToolkitFileType.Unknown;
            Publisher publisher = _publishers.FirstOrDefault(p => p.Id == _currentSolution?.Publisher?.Id);
            List<string> prefixes = new List<string> { publisher?.Prefix ?? "new" };

            string resourceName = FileHelper.GetSuggestedResourceName(prefixes, fileType, _organization.OrganizationPreferences, _fileNameForSuggestedNames);
            _suggestedPrefix = prefixes[0] + "_";
            _suggestedName = resourceName;
            _suggestedDisplayName = FileHelper.GetSuggestedDisplayName(fileType, _fileNameForSuggestedNames);
        }

        /// <summary>
        /// The gulp task of a script: picked from the tasks of the project's gulpfile.js when it has one, else typed.
        /// </summary>
        private void ShowGulpTasks()
        {
            if (!(_file is IGulpable gulpable))
            {
                return;
            }
            checkEditForceGulpTaskOnBulkUpdate.Checked = gulpable.ForceExecutionOfGulpTaskOnBulkUpdate;
            buttonEditGulpOutputFile.Text = gulpable.GulpOutputFile;
            string gulpFile = Path.Combine(_fileController.GetProjectDirectoryPath(_project), "gulpfile.js");
            List<string> tasks = File.Exists(gulpFile)
                ? Regex.Matches(File.ReadAllText(gulpFile), @"gulp\.task\(\s*['""]([^'""]+)['""]").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList()
                : new List<string>();
            layoutControlItemGulpTaskNameCombo.Visibility = tasks.Any() ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItemGulpTaskNameText.Visibility = tasks.Any() ? LayoutVisibility.Never : LayoutVisibility.Always;
            comboBoxEditGulpTaskName.Properties.Items.AddRange(tasks);
            comboBoxEditGulpTaskName.EditValue = gulpable.GulpTaskName;
            textEditGulpTaskName.Text = gulpable.GulpTaskName;
        }

        /// <summary>
        /// The categories, display areas and record types a report can be related to, and the organization's
        /// reports (to link to, or to be the new report's parent).
        /// </summary>
        private async Task LoadReportPropertiesAsync(IOrganizationService service)
        {
            _existingReports = (await service.Queryable<Report>("name", "description", "filename", "parentreportid", "modifiedon").ToListAsync())
                .OrderBy(r => r.Name)
                .ToList();

            foreach (ReportRelatedCategory.eCategory category in Enum.GetValues(typeof(ReportRelatedCategory.eCategory)))
            {
                checkedListBoxControlReportCategories.Items.Add((int?)category, category.ToString(), CheckState.Unchecked, true);
            }
            foreach (ReportVisibility.eVisibility area in Enum.GetValues(typeof(ReportVisibility.eVisibility)))
            {
                checkedListBoxControlReportAreas.Items.Add((int?)area, area.ToString(), CheckState.Unchecked, true);
            }
            foreach (EntityMetadata entity in _cacheController.EntityMetadatas.Where(m => m.DisplayName?.UserLocalizedLabel != null).OrderBy(m => m.DisplayName.UserLocalizedLabel.Label))
            {
                checkedListBoxControlReportRelatedRecordTypes.Items.Add(entity, entity.DisplayName.UserLocalizedLabel.Label, CheckState.Unchecked, true);
            }
            foreach (Report report in _existingReports)
            {
                radioListBoxControlParentReport.Items.Add(report, report.Name, CheckState.Unchecked, true);
            }
        }

        #endregion
    }
}
