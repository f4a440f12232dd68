using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraLayout.Utils;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using SS.Crm.Linq;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// The loading of the edit form: the linked file's CRM record (or the Silverlight project's web resource) and,
    /// for a report, its categories, related record types, display areas and the reports it can belong to.
    /// </summary>
    public partial class frmEditCRMFile
    {
        #region Event Handlers

        private async void frmCRMFile_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading the item from CRM...");
            try
            {
                IOrganizationService service = await _connectionInfo.CreateNewOrganizationServiceAsync();
                EntityReference record = _file != null
                    ? new EntityReference(FileHelper.GetEntityTypeName(FileHelper.GetXrmToolkitType(_file)), _file.CrmId)
                    : new EntityReference("webresource", _project.GetProjectSettings<Common.ApplicationObjects.SilverlightSettings>().CrmId.GetValueOrDefault());
                _proxy = await CrmHelper.DownloadEntityFromCRMAsync(service, record);
                if (_proxy == null)
                {
                    XrmToolkit.ShowErrorMessage($"The item is no longer in CRM ({record.LogicalName} {record.Id}).", "Edit Item");
                    Close();
                    return;
                }
                Text = "Edit " + (_proxy.GetAttributeValue<string>("displayname") ?? _proxy.GetAttributeValue<string>("name"));
                ShowDetails();
                ShowGulpTasks();
                if (_proxy is Report report)
                {
                    await LoadReportPropertiesAsync(service, report);
                }
                else
                {
                    layoutControlGroupReportDetails.Visibility = LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error loading the item from CRM.", "Edit Item", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The record's name, display name, description, customizable and personal flags and last change; the
        /// details a record does not have are hidden.
        /// </summary>
        private void ShowDetails()
        {
            TextEditName.Text = _proxy.GetAttributeValue<string>("name");
            SetDetail(LayoutControlItemDisplayName, "displayname", () => TextEditDisplayName.Text = _proxy.GetAttributeValue<string>("displayname"));
            SetDetail(LayoutControlItemDescription, "description", () => MemoEditDescription.Text = _proxy.GetAttributeValue<string>("description"));
            SetDetail(LayoutControlItemIsCustomizable, "iscustomizable", () => CheckEditIsCustomizable.Checked = _proxy.GetAttributeValue<BooleanManagedProperty>("iscustomizable")?.Value ?? false);
            if (_proxy.Contains("ispersonal"))
            {
                CheckEditIsPersonal.Checked = _proxy.GetAttributeValue<bool>("ispersonal");
            }
            DateEditPublished.EditValue = _proxy.GetAttributeValue<DateTime?>("modifiedon");
        }

        private void SetDetail(DevExpress.XtraLayout.LayoutControlItem item, string attribute, Action show)
        {
            bool hasDetail = _proxy.Contains(attribute) || _proxy.LogicalName == "webresource";
            item.Visibility = hasDetail ? LayoutVisibility.Always : LayoutVisibility.Never;
            if (hasDetail)
            {
                show();
            }
        }

        /// <summary>
        /// The gulp task of a script: picked from the tasks of the project's gulpfile.js when it has one, else typed.
        /// </summary>
        private void ShowGulpTasks()
        {
            if (!(_file is Common.ApplicationObjects.IGulpable gulpable))
            {
                return;
            }
            checkEditForceGulpTaskOnBulkUpdate.Checked = gulpable.ForceExecutionOfGulpTaskOnBulkUpdate;
            string gulpFile = Path.Combine(_fileController.GetProjectDirectoryPath(_file.Project), "gulpfile.js");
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
        /// The report's categories, related record types and display areas checked, and the other reports offered
        /// as its parent.
        /// </summary>
        private async Task LoadReportPropertiesAsync(IOrganizationService service, Report report)
        {
            Guid reportId = report.Id;
            _reportRelatedCategories = await service.Queryable<ReportRelatedCategory>().Where(c => c.Report.Id == reportId).ToListAsync();
            _reportRelatedEntities = await service.Queryable<ReportRelatedEntity>().Where(c => c.Report.Id == reportId).ToListAsync();
            _reportRelatedAreas = await service.Queryable<ReportVisibility>().Where(c => c.Report.Id == reportId).ToListAsync();
            _existingReports = (await service.Queryable<Report>("name").ToListAsync()).Where(r => r.Id != reportId).OrderBy(r => r.Name).ToList();

            foreach (ReportRelatedCategory.eCategory category in Enum.GetValues(typeof(ReportRelatedCategory.eCategory)))
            {
                checkedListBoxControlReportCategories.Items.Add((int?)category, category.ToString(),
                    _reportRelatedCategories.Any(c => c.Category == category) ? CheckState.Checked : CheckState.Unchecked, true);
            }
            foreach (ReportVisibility.eVisibility area in Enum.GetValues(typeof(ReportVisibility.eVisibility)))
            {
                checkedListBoxControlReportAreas.Items.Add((int?)area, area.ToString(),
                    _reportRelatedAreas.Any(a => a.Visibility == area) ? CheckState.Checked : CheckState.Unchecked, true);
            }
            foreach (EntityMetadata entity in _cacheController.EntityMetadatas.Where(m => m.DisplayName?.UserLocalizedLabel != null).OrderBy(m => m.DisplayName.UserLocalizedLabel.Label))
            {
                checkedListBoxControlReportRelatedRecordTypes.Items.Add(entity, entity.DisplayName.UserLocalizedLabel.Label,
                    _reportRelatedEntities.Any(r => r.ReportRelatedEntityAttribute == entity.LogicalName) ? CheckState.Checked : CheckState.Unchecked, true);
            }
            foreach (Report other in _existingReports)
            {
                radioListBoxControlParentReport.Items.Add(other, other.Name, other.Id == report.ParentReport?.Id ? CheckState.Checked : CheckState.Unchecked, true);
            }
            AssemblyLogger.LogDebug($"The report '{report.Name}' is in {_reportRelatedCategories.Count} categories.");
        }

        #endregion
    }
}
