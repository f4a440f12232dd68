/*
 * Drives the page flow of the "add CRM file" wizard each time the user moves between pages. Going
 * forward from the type page, it sends new items to the properties page with suggested names, and
 * existing items to the existing-file page. On the existing-file page it loads a list of CRM
 * records of the selected kind, filtered by the selected solution. Leaving that page forward, it
 * copies the checked record into the properties page and the project's CRM id. Field-level
 * editability on the properties page comes from cached entity metadata. For reports, it also
 * restores related categories, record types, areas and the parent report.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraWizard;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using PRINETOR.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UserChart = WelveLio.Common.ProxyClasses.UserChart;
using SystemChart = WelveLio.Common.ProxyClasses.SystemChart;

namespace WelveLio.UI.Forms
{
    public partial class frmAddCRMFile : XtraForm
    {
        /// <summary>
        /// Runs on every page change before the new page is shown; assigning e.Page redirects the
        /// wizard, and setting e.Cancel keeps it on the current page.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // The wait cursor covers the CRM queries below and is reset at the end of the handler.
            Cursor = Cursors.WaitCursor;

            // With no file, the type is Unknown, which later selects the web resource branch when
            // loading existing items.
            var selectedType = _file == null ? eXrmToolkitFileType.Unknown : _file.GetXrmToolkitType();

            var selectedSolution = LookUpEditSolution.EditValue as Solution;

            // A new organization service is created on every page change, whether or not a branch
            // below uses it.
            var service = _connectionInfo.CreateNewOrganizationService();

            // Forward from the type page is the only branch that chooses between the new-item path
            // and the existing-item path.
            if (e.PrevPage == WizardPageType && e.Direction == Direction.Forward)
            {
                var publisher = _publishers.Where(pub => pub.Id == selectedSolution.Publisher.Id).FirstOrDefault();
                var prefixes = _publishers.Select(p => p.Prefix).Distinct().ToList();

                //suggest new prefix based on publisher prefix/customization prefix
                this.LayoutControlItemName.Text = _suggestedPrefix;

                // For a new item, the stored CRM id is reset to Guid.Empty on the file, or on
                // Silverlight project settings when there is no file, so the item no longer refers
                // to a previously picked record.
                if (IsNewItem)
                {
                    if (_file != null)
                        _file.CrmId = Guid.Empty;
                    else if (_project.ProjectSettings is SilverlightSettings)
                        ((SilverlightSettings)_project.ProjectSettings).CrmId = Guid.Empty;

                    // Skips the existing-file page and goes straight to the properties page.
                    e.Page = this.WizardPageFileProperties;

                    // The suggested name and display name are prefilled only on the new-item path.
                    this.TextEditName.Text = _suggestedName;
                    this.TextEditDisplayName.Text = _suggestedDisplayName;
                }
                else
                    e.Page = this.WizardPageExistingFile;
            }

            // This check runs after the block above may have set e.Page, so a forward move that
            // was just routed to the existing-file page is handled here in the same call.
            if (e.PrevPage == WizardPageType && e.Page == WizardPageExistingFile)
            {
                // Whether this file type can be a solution component decides if the "add to
                // solution" option can appear at all.
                bool isValidFileType = FileHelper.IsValidSolutionComponentType(selectedType);

                // The option is shown only when the solution picked in the lookup differs from the
                // project's current solution, e.g. the lookup on "Default" while the project uses
                // another solution.
                if (selectedSolution.Id != _currentSolution.Id && isValidFileType)
                {
                    layoutControlItemAddItemToDefaultSolution.Visibility = LayoutVisibility.Always;
                    CheckEditAddToDefaultSolution.Text = "Add the item to the selected CRM solution for this project:  '" + _currentSolution.Name + "'";
                }
                else
                    layoutControlItemAddItemToDefaultSolution.Visibility = LayoutVisibility.Never;

                // The list is loaded only while the field is null; nothing in this method clears
                // it, so later visits reuse the first result.
                if (_avaialableCRMFiles == null)
                {
                    //get all the available items
                    bool isDefaultSolution = selectedSolution.Name == "Default";

                    // Both chart types read only name, description and modified date.
                    if (selectedType == eXrmToolkitFileType.SavedQueryVisualizations)
                    {
                        var cols = new ColumnSet("name", "description", "modifiedon");

                        // For the Default solution every record is returned and sorted in memory
                        // after ToList; otherwise records are joined to solution components on
                        // their id and filtered by the selected solution id.
                        if (isDefaultSolution)
                            _avaialableCRMFiles = service.Queryable<UserChart>(cols).ToList().OrderBy(c => c.Name).Cast<BaseProxyClass>().ToList();
                        else
                            _avaialableCRMFiles = service.Queryable<UserChart>(cols).Join(service.Queryable<SolutionComponent>(), c => c.UserChartId, sc => sc.Regarding, (c, sc) => new { c = c, sc = sc }).Where(h => h.sc.Solution.Id == selectedSolution.Id).OrderBy(h => h.c.Name).Select(h => h.c).ToList().Cast<BaseProxyClass>().ToList();
                    }
                    else if (selectedType == eXrmToolkitFileType.SystemChart)
                    {
                        // System charts use the same columns as user charts.
                        var cols = new ColumnSet("name", "description", "modifiedon");

                        // Unlike user charts, system charts are joined to solution components on
                        // the generic Id.
                        if (isDefaultSolution)
                            _avaialableCRMFiles = service.Queryable<SystemChart>(cols).ToList().OrderBy(c => c.Name).Cast<BaseProxyClass>().ToList();
                        else
                            _avaialableCRMFiles = service.Queryable<SystemChart>(cols).Join(service.Queryable<SolutionComponent>(), c => c.Id, sc => sc.Regarding, (c, sc) => new { c = c, sc = sc }).Where(h => h.sc.Solution.Id == selectedSolution.Id).OrderBy(h => h.c.Name).Select(h => h.c).ToList().Cast<BaseProxyClass>().ToList();
                    }
                    else if (selectedType == eXrmToolkitFileType.Report)
                        _avaialableCRMFiles = _existingReports.Cast<BaseProxyClass>().ToList();
                    else if (selectedType == eXrmToolkitFileType.SiteMap)
                    {
                        //no description is available for sitemaps
                        var siteMaps = service.Queryable<SiteMap>(new ColumnSet("ismanaged", "organizationid", "sitemapidunique", "solutionid")).ToList();
                        // Site maps are neither filtered by solution nor sorted.
                        _avaialableCRMFiles = siteMaps.Cast<BaseProxyClass>().ToList();
                    }
                    else if (_file is WebResourceFileBase || selectedType == eXrmToolkitFileType.Unknown)
                    {
                        // The web resource type is derived from the file type and is used to
                        // filter records by their Type field.
                        var webResourceType = FileHelper.GetWebResourceType(selectedType);
                        // Web resources also read display name and the customizable flag, which
                        // the properties page uses later.
                        var cols = new ColumnSet("name", "displayname", "description", "iscustomizable", "modifiedon");

                        if (isDefaultSolution)
                        {
                            // In the Default solution the type filter is applied in the query, and
                            // sorting happens in memory after ToList.
                            _avaialableCRMFiles = service.Queryable<WebResource>(cols).Where(wr => wr.Type == webResourceType).ToList().OrderBy(wr => wr.Name).Cast<BaseProxyClass>().ToList();
                        }
                        else
                        {
                            // Filters on both the solution id and the web resource type before
                            // sorting by name.
                            _avaialableCRMFiles = service.Queryable<WebResource>(cols).Join(service.Queryable<SolutionComponent>(), w => w.WebResourceIdentifierId, sc => sc.Regarding, (w, sc) => new { w = w, sc = sc }).Where(h => h.sc.Solution.Id == selectedSolution.Id).Where(h => h.w.Type == webResourceType).OrderBy(h => h.w.Name).Select(h => h.w).ToList().Cast<BaseProxyClass>().ToList();
                        }
                    }
                    else
                        throw new Exception("Please update to handle the type " + selectedType.ToString());

                    // Runs only right after a fresh load in this branch.
                    UpdateExistingItems();
                }
            }
            else if (e.PrevPage == WizardPageFileProperties && e.Direction == Direction.Forward)
            {
                //validation
                e.Cancel = !ValidationProvider.Validate();
            }
            else if (e.PrevPage == WizardPageExistingFile && e.Direction == Direction.Forward)
            { 
                // The entity name for the file type selects which metadata is loaded through the
                // cache controller.
                string entityTypeName = FileHelper.GetEntityTypeName(selectedType);

                var metadata = _cacheController.LoadEntityMetadata(entityTypeName, service);

                // Each known attribute makes its field editable only when the metadata says it can
                // be updated, and a missing IsValidForUpdate counts as false, giving a read-only
                // field; a missing attribute hides the field.
                if (metadata.Attributes.Contains("name"))
                {
                    var attribute = metadata.Attributes.Find("name");
                    this.TextEditName.Properties.ReadOnly = !attribute.IsValidForUpdate.GetValueOrDefault();
                }
                else
                    this.LayoutControlItemName.Visibility = LayoutVisibility.Never;

                // Display name falls back to a "filename" attribute when the entity has no
                // "displayname".
                if (metadata.Attributes.Contains("displayname"))
                {
                    var attribute = metadata.Attributes.Find("displayname");
                    this.TextEditDisplayName.Properties.ReadOnly = !attribute.IsValidForUpdate.GetValueOrDefault();
                }
                else if (metadata.Attributes.Contains("filename"))
                {
                    var attribute = metadata.Attributes.Find("filename");
                    this.TextEditDisplayName.Properties.ReadOnly = !attribute.IsValidForUpdate.GetValueOrDefault();
                }
                else
                    this.LayoutControlItemDisplayName.Visibility = LayoutVisibility.Never;

                // Customizable and personal flags are enabled or disabled, not made read-only.
                if (metadata.Attributes.Contains("iscustomizable"))
                {
                    var attribute = metadata.Attributes.Find("iscustomizable");
                    this.CheckEditIsCustomizable.Enabled = attribute.IsValidForUpdate.GetValueOrDefault();
                }
                else
                    this.LayoutControlItemIsCustomizable.Visibility = LayoutVisibility.Never;

                if (metadata.Attributes.Contains("ispersonal"))
                {
                    var attribute = metadata.Attributes.Find("ispersonal");
                    this.CheckEditIsPersonal.Enabled = attribute.IsValidForUpdate.GetValueOrDefault();
                }
                else
                    this.LayoutControlItemIsPersonal.Visibility = LayoutVisibility.Never;

                
                // Only the first checked item of the radio list is used, and its value must be an
                // Entity.
                var entityItem = radioListBoxControlExistingItem.CheckedItems.Cast<CheckedListBoxItem>().FirstOrDefault()?.Value as Entity;

                // With no checked record the move is cancelled and the wizard stays on the
                // existing-file page.
                if (entityItem != null)
                {
                    e.Page = WizardPageFileProperties;

                    // An existing record's name is always read-only here, overriding the
                    // metadata-based setting above.
                    this.TextEditName.Properties.ReadOnly = true;
                    var prefix = entityItem.GetPrefix();

                    // The prefix is shown only if it matches a known publisher prefix, e.g. prefix
                    // "new" known gives label "new_" and the name without it; an unknown prefix
                    // gives a hidden "_" label and the full "name" value.
                    bool knownPublisher = _publishers.Where(PublisherTemp => PublisherTemp.Prefix == prefix).FirstOrDefault() != null;
                    prefix = knownPublisher ? prefix : "";

                    LayoutControlItemName.Text = prefix + "_";
                    LayoutControlItemName.TextVisible = !string.IsNullOrEmpty(prefix);
                    TextEditName.Text = knownPublisher ? entityItem.GetNameWithoutPrefix() : entityItem.GetAttributeValue<string>("name");
                    TextEditDisplayName.Text = FileHelper.GetDisplayName(_cacheController, entityItem, service);
                    MemoEditDescription.Text = FileHelper.GetDescription(entityItem);

                    // The customizable field's visibility is decided again from the chosen record,
                    // which can show it even when metadata hid it.
                    if (entityItem.Attributes.Contains("iscustomizable"))
                    {
                        LayoutControlItemIsCustomizable.Visibility = LayoutVisibility.Always;
                        CheckEditIsCustomizable.Checked = entityItem.GetAttributeValue<BooleanManagedProperty>("iscustomizable").Value;
                    }
                    else
                        LayoutControlItemIsCustomizable.Visibility = LayoutVisibility.Never;

                    // Only the checked state is updated for the personal flag; its visibility
                    // stays as the metadata set it.
                    if (entityItem.Attributes.Contains("ispersonal"))
                    {
                        CheckEditIsPersonal.Checked = entityItem.GetAttributeValue<bool>("ispersonal");
                    }

                    // The chosen record's id goes onto the file, or onto Silverlight project
                    // settings when there is no file.
                    if (_file != null)
                        _file.CrmId = entityItem.Id;
                    else if (_project.ProjectSettings is SilverlightSettings)
                        _project.GetProjectSettings<SilverlightSettings>().CrmId = entityItem.Id;
                }
                else
                    e.Cancel = true;

                // A null selection is not a Report, so this block runs only for a chosen report.
                if (entityItem is Report)
                {
                    //unselect any existing items, this page handles reports
                    checkedListBoxControlReportAreas.UnCheckAll();
                    // Selections are cleared first so that choices left from a previously chosen
                    // report do not remain checked.
                    checkedListBoxControlReportCategories.UnCheckAll();
                    checkedListBoxControlReportRelatedRecordTypes.UnCheckAll();
                    radioListBoxControlParentReport.UnCheckAll();

                    // Re-enables every parent option because an earlier report may have disabled
                    // its own entry.
                    radioListBoxControlParentReport.EnableAllItems();

                    //setup existing report
                    var report = entityItem as Report;

                    //get related categories
                    _reportRelatedCategories = service.Queryable<ReportRelatedCategory>("categorycode").Where(c => c.Report.Id == report.Id).ToList();
                    // Categories are matched by option set value; a category without a value gives
                    // null and matches only an item whose value is also null.
                    foreach (var existingCategoryType in _reportRelatedCategories)
                    {
                        // Item values are compared as nullable integers against the category code.
                        var item = checkedListBoxControlReportCategories.Items.FirstOrDefault(i => ((int?)i.Value) == existingCategoryType.Category_OptionSetValue?.Value);

                        if (item != null)
                            item.CheckState = CheckState.Checked;
                    }

                    //get related entities
                    _reportRelatedEntities = service.Queryable<ReportRelatedEntity>("objecttypecode").Where(r => r.Report.Id == report.Id).ToList();

                    // Related record types are matched by the entity logical name stored on each
                    // list item.
                    foreach (var existingRelatedEntityType in _reportRelatedEntities)
                    {
                        // Each item value is cast to EntityMetadata for this comparison.
                        var item = checkedListBoxControlReportRelatedRecordTypes.Items.FirstOrDefault(i => ((EntityMetadata)i.Value).LogicalName == existingRelatedEntityType.ReportRelatedEntityAttribute);

                        if (item != null)
                            item.CheckState = CheckState.Checked;
                    }

                    //get related areas
                    _reportRelatedAreas = service.Queryable<ReportVisibility>("visibilitycode").Where(a => a.Report.Id == report.Id).ToList();
                    // Display areas are matched by visibility code in the same way as categories.
                    foreach (var existingArea in _reportRelatedAreas)
                    {
                        // Item values are compared as nullable integers against the visibility
                        // code.
                        var item = checkedListBoxControlReportAreas.Items.FirstOrDefault(i => ((int?)i.Value) == existingArea.Visibility_OptionSetValue?.Value);

                        if (item != null)
                            item.CheckState = CheckState.Checked;
                    }

                    //make sure the existing report can't pick itself
                    var disableItem = radioListBoxControlParentReport.Items.FirstOrDefault(i => ((Report)i.Value) == report);
                    // Disables the report's own entry so it cannot be chosen as its own parent.
                    if (disableItem != null)
                        disableItem.Enabled = false;

                    // With no parent report the id is null, no Guid equals it, and nothing is
                    // checked.
                    var parentReportItem = _existingReports.FirstOrDefault(r => r.Id == report.ParentReport?.Id);

                    if (parentReportItem != null)
                    {
                        // The matching radio item is looked up from the report object found in the
                        // existing-reports list.
                        var parentReportRadioListItem = radioListBoxControlParentReport.Items.FirstOrDefault(i => ((Report)i.Value) == parentReportItem);
                        if (parentReportRadioListItem != null)
                            parentReportRadioListItem.CheckState = CheckState.Checked;
                    }
                }
            }
            // Restores the normal cursor after the page change has been handled.
            Cursor = Cursors.Default;
        }
    }
}
