/*
 * Runs the last step of a wizard that adds a file to a CRM organization and links it to a Visual
 * Studio project. When a file is set, it builds a CRM entity from the form fields for that file
 * kind (user or system chart, report, sitemap or web resource), creates or updates the record, and
 * can publish it or download its contents. When no file is set and the project has Silverlight
 * settings, it builds the project and uploads the XAP as a web resource. It can then add the
 * record to a solution, and for reports it brings the related categories, record types and areas
 * into line with the checked list items. The project and file are attached to the organization
 * before any CRM call and detached again if any step throws; the project is saved only when every
 * step succeeds.
 */
#region using

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;
using VSLangProj;

using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Microsoft.VisualStudio.Shell;

using PRINETOR.Utils;
using PRINETOR.Crm.Linq;
using PRINETOR.Controls;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Common.UI.Helpers;
using WelveLio.CodeGeneration;
using WelveLio.Controllers;
using WelveLio.Helpers;
using WelveLio.UI.Forms;
using WelveLio.Extensions;

using FileHelper = WelveLio.Common.Helpers.FileHelper;
using WelveLio.UI.Helpers;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;
using UserChart = WelveLio.Common.ApplicationObjects.UserChart;
using SystemChart = WelveLio.Common.ApplicationObjects.SystemChart;
using UserSettings = WelveLio.Common.ProxyClasses.UserSettings;

#endregion

namespace WelveLio.UI.Forms
{
    public partial class frmAddCRMFile : XtraForm
    {
        #region event handlers

        /// <summary>
        /// Handler for the wizard's Finish button; it is async void, so the wizard does not wait
        /// for it, and the form closes itself once the work succeeds.
        /// </summary>
        private async void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // Cancelling stops the wizard from closing the form while the awaited CRM work is
            // still running; on success the handler sets DialogResult and closes the form itself,
            // and on failure the form stays open so the user can change values and retry.
            e.Cancel = true;
            // The panel is hidden in the finally block, so it goes away on success, on failure and
            // after Close.
            this.ShowLoadingPanel("Processing...");

            try
            {
                // This single service instance carries every CRM request made below, including the
                // report-relationship requests.
                IOrganizationService service = await _connectionInfo.CreateNewOrganizationServiceAsync();

                // Both links are made before any CRM work, and the catch block removes both again
                // if a later step throws, so a failed finish leaves the organization and project
                // without them.
                _organization.AddProject(_project);
                _project.AddFile(_file);

                // Each branch that goes on to the CRM calls assigns this, either in the file path
                // or in the Silverlight path after a successful build.
                Entity entity;

                // A set _file takes the single-file path; with no file, the Silverlight project
                // branch below runs instead, and any other project setting skips straight to
                // saving.
                if (_file != null)
                {
                    // The minify mode is copied from the lookup editor onto the file before its
                    // content is populated further down.
                    if (_file is MinifiableWebResourceBase mwr)
                    {
                        mwr.MinifyMode = (eMinifyMode)this.EnumLookupEditMinify.EditValue;
                    }

                    AssemblyLogger.LogInfo("SolutionFile.Name: " + this.ItemName);
                    AssemblyLogger.LogInfo("SolutionFile.DisplayName: " + this.ItemDisplayName);
                    AssemblyLogger.LogInfo("SolutionFile.Description: " + this.ItemDescription);

                    // Only the report branch uses this path, to take its file name.
                    string filePath = _fileController.GetFilePath(_file);
                    // This type chooses the web resource type, the publish call, the solution
                    // component type and whether the report-relationship sync runs.
                    eXrmToolkitFileType xrmToolkitType = FileHelper.GetXrmToolkitType(_file);

                    // The entity starts without a logical name or Id; each file-kind branch below
                    // sets the logical name and the attributes it needs.
                    entity = new Entity();

                    if (_file is UserChart)
                    {
                        entity.LogicalName = "userqueryvisualization";
                    }
                    else if (_file is SystemChart)
                    {
                        entity.LogicalName = "savedqueryvisualization";
                    }
                    else if (_file is ReportFile)
                    {
                        entity.LogicalName = "report";
                        // Reports take name and description from the form, and the description is
                        // sent only when it is not empty.
                        entity.Attributes["name"] = this.ItemName;

                        if (!string.IsNullOrEmpty(this.ItemDescription))
                        {
                            entity.Attributes["description"] = this.ItemDescription;
                        }

                        // The entity was created just above with no Id, so at this point the block
                        // runs every time a report is saved.
                        if (entity.Id == Guid.Empty)
                        {
                            // WhoAmI returns the calling user's Id, and that Id is used to find
                            // the user's settings row so the report's language code matches the
                            // user's UI language.
                            WhoAmIRequest req = new WhoAmIRequest();
                            OrganizationResponse resp = await service.ExecuteAsync(req);

                            WhoAmIResponse response = resp as WhoAmIResponse;

                            // Only uilanguageid is requested; if no settings row matches,
                            // userSettings is null and the access below throws, which sends
                            // control to the rollback in the catch block.
                            UserSettings userSettings = await service.Queryable<UserSettings>(new string[] { "uilanguageid" })
                                .Where(u => u.SystemUserId == response.UserId)
                                .FirstOrDefaultAsync();
                            entity.Attributes["iscustomizable"] = new BooleanManagedProperty(this.ItemIsCustomizable);
                            entity.Attributes["ispersonal"] = this.ItemIsPersonal;
                            entity.Attributes["languagecode"] = userSettings.UILanguageId.Value;
                            // Reports added here are always given the RDL report type.
                            entity.Attributes["reporttypecode"] = new OptionSetValue((int)Report.eReportType.Rdl);
                            entity.Attributes["filename"] = Path.GetFileName(filePath);
                        }

                        // Only the first checked item of the radio list counts; with none checked,
                        // the null-conditional call below writes null to parentreportid.
                        Report selectedParentReport = this.radioListBoxControlParentReport.CheckedItemsCount > 0
                            ? (this.radioListBoxControlParentReport.CheckedItems.Cast<CheckedListBoxItem>().First().Value as Report)
                            : null;
                        entity.Attributes["parentreportid"] = selectedParentReport?.ToEntityReference();
                    }
                    else if (_file is SitemapFile)
                    {
                        entity.LogicalName = "sitemap";
                    }
                    else if (_file is WebResourceFileBase)
                    {
                        entity.LogicalName = "webresource";
                        entity.Attributes["displayname"] = this.ItemDisplayName;
                        entity.Attributes["description"] = this.ItemDescription;

                        // Name, type and the managed-property flags are sent only when the file
                        // has no CrmId, that is, when it is not yet linked to a CRM record;
                        // display name and description are sent in both cases.
                        if (_file.CrmId == Guid.Empty)
                        {
                            // The toolkit file type is mapped to the CRM web resource type that is
                            // stored as an option set value.
                            var t = FileHelper.GetWebResourceType(xrmToolkitType);
                            entity.Attributes["name"] = this.ItemName;
                            entity.Attributes["webresourcetype"] = new OptionSetValue((int)t);
                            entity.Attributes["canbedeleted"] = new BooleanManagedProperty(true);
                            entity.Attributes["iscustomizable"] = new BooleanManagedProperty(this.ItemIsCustomizable);
                            entity.Attributes["ishidden"] = new BooleanManagedProperty(false);
                        }
                    }
                    else
                    {
                        // A file class that none of the branches above handle stops the whole
                        // finish, and the catch block rolls back the project and file links.
                        throw new Exception($"Please update to handle the '{_file.GetType().ToString()}' type");
                    }

                    // Gulp settings are copied from the form onto the file; the task name comes
                    // from whichever of the two layout items is visible, the text box or the
                    // combo, and if neither is visible the existing task name is kept.
                    if (_file is IGulpable)
                    {
                        var gulpable = _file as IGulpable;
                        gulpable.GulpOutputFile = this.buttonEditGulpOutputFile.Text;
                        gulpable.ForceExecutionOfGulpTaskOnBulkUpdate = this.checkEditForceGulpTaskOnBulkUpdate.Checked;

                        if (this.layoutControlItemGulpTaskNameText.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                        {
                            gulpable.GulpTaskName = this.textEditGulpTaskName.Text;
                        }
                        else if (this.layoutControlItemGulpTaskNameCombo.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                        {
                            gulpable.GulpTaskName = this.comboBoxEditGulpTaskName.EditValue as string;
                        }
                    }

                    // This step fills the entity's content from the local file, after the logical
                    // name and metadata are set and before the record is created or updated, and
                    // reports its progress to this form.
                    await WelveLio.Helpers.FileHelper.PopulateFileContentAsync(_userSettings, _fileController, _file, entity, null, new FormProgressHelper(this));

                    if (this.IsNewItem)
                    {
                        this.UpdateLoadingPanelCaption("Creating the new file in CRM...");
                        // The Id returned for the new record is stored on the file, which links
                        // the local file to it.
                        _file.CrmId = await service.CreateAsync(entity);
                    }
                    else
                    {
                        // For an existing item the chosen link action decides the direction:
                        // PublishToCrm pushes local content up, DownloadContentsFromCrm pulls CRM
                        // content down, and any other value does neither.
                        frmAddCRMFile.eLinkAction linkAction = (frmAddCRMFile.eLinkAction)this.enumLookupEditLinkingAction.EditValue;

                        if (linkAction == frmAddCRMFile.eLinkAction.PublishToCrm)
                        {
                            this.UpdateLoadingPanelCaption("Linking and updating the existing file in CRM...");
                            await service.UpdateAsync(entity);

                            // Charts are published by republishing the entity named in
                            // primaryentitytypecode, while other types are published as web
                            // resources only when the helper accepts their type.
                            if (xrmToolkitType == eXrmToolkitFileType.ChartUser || xrmToolkitType == eXrmToolkitFileType.ChartSystem)
                            {
                                await CrmHelper.PublishEntityAsync(service, entity.GetAttributeValue<string>("primaryentitytypecode"));
                            }
                            else if (CrmHelper.IsValidComponentToPublish(xrmToolkitType))
                            {
                                await CrmHelper.PublishWebResourceAsync(service, entity.Id);
                            }
                        }
                        else if (linkAction == frmAddCRMFile.eLinkAction.DownloadContentsFromCrm)
                        {
                            // The download helper takes a list, so the single file is wrapped in a
                            // one-item list.
                            await _visualStudioController.DownloadItemsForProject(
                                new List<FileBase>() { _file },
                                new FormProgressHelper(this));
                        }
                    }

                    // A new item goes into the solution picked in the form; an existing item goes
                    // into the organization's current selected solution only when the checkbox is
                    // checked; a new item with no solution picked is not added to any solution.
                    if (this.IsNewItem && this.SelectedSolution != null)
                    {
                        var solutionComponentType = FileHelper.GetSolutionComponentType(xrmToolkitType);
                        // A CrmSolution is built from the form's selection so that the validity
                        // check and the add call have both its Id and its unique name.
                        var solutionEntity = new CrmSolution()
                        {
                            Id = this.SelectedSolution.Id,
                            LogicalName = "solution",
                            Name = this.SelectedSolution.DisplayName,
                            UniqueName = this.SelectedSolution.Name
                        };

                        // The component is added only when the helper accepts this solution and
                        // component type; otherwise this step is skipped without an error.
                        var validSolutionForUploadToCrm = await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, solutionComponentType, entity.Id, solutionEntity);

                        if (validSolutionForUploadToCrm)
                        {
                            this.UpdateLoadingPanelCaption($"Adding '{this.ItemName}' to the solution: {solutionEntity.Name}");
                            await CrmHelper.AddFileToSolutionAsync(service, entity.Id, solutionComponentType, solutionEntity.UniqueName);
                        }
                    }
                    else
                    {
                        if (!this.IsNewItem && this.CheckEditAddToDefaultSolution.Checked)
                        {
                            var solutionComponentType = FileHelper.GetSolutionComponentType(xrmToolkitType);
                            // The null-conditional chain can produce null when there is no toolkit
                            // instance, controller, organization or selection, and that value is
                            // passed on to the validity check.
                            var solutionEntity = XrmToolkit.Instance?.VisualStudioEventController?.CurrentOrganization?.SelectedSolution;

                            var validSolutionForUploadToCrm = await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, solutionComponentType, entity.Id, solutionEntity);

                            if (validSolutionForUploadToCrm)
                            {
                                this.UpdateLoadingPanelCaption($"Adding '{this.ItemName}' to the solution: {solutionEntity.Name}");
                                await CrmHelper.AddFileToSolutionAsync(service, entity.Id, solutionComponentType, solutionEntity.UniqueName);
                            }
                        }
                    }

                    // The report's related categories, record types and areas are synced against
                    // the lists loaded earlier: checked items with no record are created and
                    // records with no checked item are deleted.
                    if (xrmToolkitType == eXrmToolkitFileType.Report)
                    {
                        this.UpdateLoadingPanelCaption("Updating the report properties...");

                        // Each checked item's value is read as int?, so a value that is not an int
                        // becomes null.
                        List<int?> checkedCategories =
                            this.checkedListBoxControlReportCategories
                                .CheckedItems
                                .Cast<CheckedListBoxItem>()
                                .Select(i => i.Value as int?)
                                .ToList();
                        List<EntityMetadata> checkedRelatedEntities =
                            this.checkedListBoxControlReportRelatedRecordTypes
                                .CheckedItems
                                .Cast<CheckedListBoxItem>()
                                .Select(i => i.Value as EntityMetadata)
                                .ToList();
                        List<int?> checkedAreas =
                            this.checkedListBoxControlReportAreas
                                .CheckedItems
                                .Cast<CheckedListBoxItem>()
                                .Select(i => i.Value as int?)
                                .ToList();

                        // Categories are created only when no existing record has the same
                        // category; for example, with 1 and 3 checked and 1 and 2 existing, only 3
                        // is created.
                        foreach (var category in checkedCategories)
                        {
                            var existingCategory = _reportRelatedCategories.FirstOrDefault(
                                c => c.Category == (ReportRelatedCategory.eCategory)category);

                            if (existingCategory == null)
                            {
                                var newCategory = new ReportRelatedCategory()
                                {
                                    Category = (ReportRelatedCategory.eCategory)category,
                                    Report = entity.ToEntityReference()
                                };

                                await service.CreateAsync(newCategory);
                            }
                        }

                        // FirstOrDefault over a list of int? returns null when nothing matches, so
                        // a missing value marks an existing category that is no longer checked; in
                        // the example above, category 2 is deleted and 1 is kept.
                        foreach (var existingCategory in _reportRelatedCategories)
                        {
                            var existingCheckedCategory = checkedCategories.FirstOrDefault(
                                c => c == existingCategory.Category_OptionSetValue.Value);

                            if (!existingCheckedCategory.HasValue)
                            {
                                await service.DeleteAsync(existingCategory);
                            }
                        }

                        // Related record types are matched on entity logical name, and a new link
                        // record is created only for checked entities that have none yet.
                        foreach (var checkedEntity in checkedRelatedEntities)
                        {
                            var existingRelatedEntity = _reportRelatedEntities.FirstOrDefault(
                                c => c.ReportRelatedEntityAttribute == checkedEntity.LogicalName);

                            if (existingRelatedEntity == null)
                            {
                                var newRelatedEntity = new ReportRelatedEntity()
                                {
                                    ReportRelatedEntityAttribute = checkedEntity.LogicalName,
                                    Report = entity.ToEntityReference()
                                };

                                await service.CreateAsync(newRelatedEntity);
                            }
                        }

                        // Existing related-entity records whose logical name is no longer checked
                        // are deleted.
                        foreach (var existingRelatedEntity in _reportRelatedEntities)
                        {
                            var existingCheckedCategory = checkedRelatedEntities
                                .FirstOrDefault(c => c.LogicalName == existingRelatedEntity.ReportRelatedEntityAttribute);

                            if (existingCheckedCategory == null)
                            {
                                await service.DeleteAsync(existingRelatedEntity);
                            }
                        }

                        // Display areas follow the same create-missing pattern, matched on the
                        // visibility value.
                        foreach (var area in checkedAreas)
                        {
                            var existingArea = _reportRelatedAreas.FirstOrDefault(
                                a => a.Visibility == (ReportVisibility.eVisibility)area);

                            if (existingArea == null)
                            {
                                var newArea = new ReportVisibility()
                                {
                                    Visibility = (ReportVisibility.eVisibility)area,
                                    Report = entity.ToEntityReference()
                                };

                                await service.CreateAsync(newArea);
                            }
                        }

                        // As with categories, a null result from FirstOrDefault means the area was
                        // unchecked, so its record is deleted.
                        foreach (var existingArea in _reportRelatedAreas)
                        {
                            var existingCheckedArea = checkedAreas.FirstOrDefault(
                                c => c == existingArea.Visibility_OptionSetValue.Value);

                            if (!existingCheckedArea.HasValue)
                            {
                                await service.DeleteAsync(existingArea);
                            }
                        }
                    }
                }
                else if (_project.ProjectSettings is SilverlightSettings)
                {
                    DTE2 dte = XrmToolkit.Instance.Application;
                    VisualStudioEventController vsEventController = XrmToolkit.Instance.VisualStudioEventController;

                    IVsProject vsProject = _fileController.GetVsProject(_project);
                    EnvDTE.Project dteProject = _fileController.GetProject(_project);

                    this.UpdateLoadingPanelCaption($"Building the Silverlight project...");
                    // The build must succeed before any CRM call; on failure an exception carrying
                    // the build error goes to the catch block, which rolls back.
                    var buildResult = await BuildHelper.BuildProjectAsync(
                        dte,
                        vsEventController,
                        vsEventController.CurrentOrganization,
                        _project,
                        vsProject as VsProject,
                        new FormProgressHelper(this));

                    if (buildResult.Successfull)
                    {
                        // The XAP output of the built project is read and turned into the content
                        // string stored on the web resource.
                        string content = WelveLio.Helpers.FileHelper.GetSilverlightXAPContentForCRM(dteProject.GetXAPFilePath());

                        entity = new Entity("webresource");

                        entity.Attributes["displayname"] = this.ItemDisplayName;
                        entity.Attributes["description"] = this.ItemDescription;
                        entity.Attributes["content"] = content;

                        // A CrmId that is null or Guid.Empty means the project is not yet linked,
                        // so a new web resource is created; otherwise the existing one is updated.
                        if (_project.GetProjectSettings<SilverlightSettings>().CrmId == null || _project.GetProjectSettings<SilverlightSettings>().CrmId == Guid.Empty)
                        {
                            WebResource.eType t = WebResource.eType.SilverlightXap;

                            entity.Attributes["name"] = this.ItemName;
                            entity.Attributes["webresourcetype"] = new OptionSetValue((int)t);
                            entity.Attributes["canbedeleted"] = new BooleanManagedProperty(true);
                            entity.Attributes["iscustomizable"] = new BooleanManagedProperty(this.ItemIsCustomizable);
                            entity.Attributes["ishidden"] = new BooleanManagedProperty(false);

                            string silverlightVersion = "4.0";

                            if (vsProject != null)
                            {
                                var silverlightFrameworkVersion = vsProject.TargetFrameworkVersion;

                                if (silverlightFrameworkVersion != null)
                                {
                                    AssemblyLogger.LogInfo("Silverlight Version from framework: " + silverlightFrameworkVersion.ToString());
                                    silverlightVersion = silverlightFrameworkVersion.ToString(2);
                                }
                            }

                            AssemblyLogger.LogInfo("Silverlight version: " + silverlightVersion);
                            entity.Attributes["silverlightversion"] = silverlightVersion;

                            this.UpdateLoadingPanelCaption("Creating the new Silverlight web resource in CRM...");
                            var createdId = await service.CreateAsync(entity);
                            // The new Id is stored in the project's Silverlight settings, and it
                            // is saved together with the project after this step.
                            _project.GetProjectSettings<SilverlightSettings>().CrmId = createdId;
                        }
                        else
                        {
                            // For a linked project, the stored CrmId becomes the entity Id, so the
                            // update goes to the existing record, which is then always published.
                            entity.Id = _project.GetProjectSettings<SilverlightSettings>().CrmId.GetValueOrDefault();

                            this.UpdateLoadingPanelCaption("Linking and updating the existing file in CRM...");
                            await service.UpdateAsync(entity);

                            this.UpdateLoadingPanelCaption("Publishing the file...");
                            await CrmHelper.PublishWebResourceAsync(service, entity.Id);
                        }

                        // Unlike the file path, a checked checkbox adds the web resource to the
                        // current selected solution even for a new item, and only if it is
                        // unchecked does a new item go into the solution picked in the form.
                        if (this.CheckEditAddToDefaultSolution.Checked)
                        {
                            var solutionEntity = XrmToolkit.Instance?.VisualStudioEventController?.CurrentOrganization?.SelectedSolution;

                            // The component type is always WebResource here, because the XAP is
                            // always uploaded as a web resource.
                            var validSolutionForUploadToCrm = await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.WebResource, entity.Id, solutionEntity);

                            if (validSolutionForUploadToCrm)
                            {
                                this.UpdateLoadingPanelCaption($"Adding the '{this.ItemName}' to the solution: '{solutionEntity.Name}'");
                                await CrmHelper.AddFileToSolutionAsync(service, entity.Id, SolutionComponent.eComponentType.WebResource, solutionEntity.UniqueName);
                            }
                        }
                        else if (this.IsNewItem && this.SelectedSolution != null)
                        {
                            var solutionEntity = new CrmSolution()
                            {
                                Id = this.SelectedSolution.Id,
                                LogicalName = "solution",
                                Name = this.SelectedSolution.DisplayName,
                                UniqueName = this.SelectedSolution.Name
                            };

                            var validSolutionForUploadToCrm = await CrmHelper.IsValidSolutionAndComponentTypeForUploadToCRM(service, SolutionComponent.eComponentType.WebResource, entity.Id, solutionEntity);

                            if (validSolutionForUploadToCrm)
                            {
                                this.UpdateLoadingPanelCaption($"Adding '{this.ItemName}' to the solution: {solutionEntity.Name}");
                                await CrmHelper.AddFileToSolutionAsync(service, entity.Id, SolutionComponent.eComponentType.WebResource, solutionEntity.UniqueName);
                            }
                        }
                    }
                    else
                    {
                        // The build error text is added after a line break so that the error
                        // dialog shows it.
                        throw new Exception("There was an error building the project." + Environment.NewLine + buildResult.Error);
                    }
                }

                // The project is saved only after every CRM step has succeeded, which keeps the
                // links and CrmId values written above.
                _project.Save();

                AssemblyLogger.LogInfo("Closing the 'NewCRMFile' wizard.");
                // DialogResult is set by hand because the wizard's own close was cancelled at the
                // start.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Both links made at the start are undone, so a failed finish does not leave a
                // half-added file in the project.
                _organization.RemoveProject(_project);
                _project.RemoveFile(_file);

                // The error is shown with this form as its owner, and the form stays open.
                XrmToolkit.ShowErrorMessage("There was an error adding the file to CRM.", "Error Adding to CRM", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }
        #endregion
    }
}
