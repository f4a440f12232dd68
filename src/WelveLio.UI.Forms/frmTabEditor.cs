/*
 * A modal WinForms dialog for editing the properties of a project file that is backed by a CRM
 * record, or of a project's Silverlight component. The constructors set the fields, and
 * InitializeForm then shows or hides layout rows for the file type. The OK handler writes the
 * results in a fixed order: first to the local file object, then to the proxy record, then it
 * saves and publishes that record when it changed. For reports it then adds and removes linked
 * category, record-type and display-area records, and finally saves the file. Row visibility and
 * read-only flags act as shared state between setup and save, because a proxy field is only
 * written when its row is shown or editable.
 */
#pragma warning disable VSTHRD200 // Use "Async" suffix for async methods
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using EnvDTE;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.Win32;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using PRINETOR.Controls;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Microsoft.VisualStudio.Threading.AsyncReaderWriterLock;

namespace WelveLio.UI.Forms
{
	public partial class frmEditCRMFile : XtraForm
	{
		private Common.ApplicationObjects.UserSettings _userSettings;
		/// <summary>
		/// Only the file constructor sets this, and only the project constructor sets _project, so
		/// code that uses either one allows for the other being null.
		/// </summary>
		private Common.ApplicationObjects.FileBase _file;
		private Common.ApplicationObjects.Project _project;
		/// <summary>
		/// The CRM record being edited. The OK handler copies edited fields into it and saves it
		/// only when IsDirty reports a change.
		/// </summary>
		private Common.ProxyClasses.BaseProxyClass _proxy;
		private Common.ApplicationObjects.ConnectionInfo _connectionInfo;
		/// <summary>
		/// These three lists hold the link records already loaded for the report. The OK handler
		/// compares the checked list items against them to decide which records to create and which
		/// to delete.
		/// </summary>
		private List<ReportRelatedCategory> _reportRelatedCategories = new List<ReportRelatedCategory>();
		private List<ReportRelatedEntity> _reportRelatedEntities = new List<ReportRelatedEntity>();
		private List<ReportVisibility> _reportRelatedAreas = new List<ReportVisibility>();
		private List<Report> _existingReports = new List<Report>();
		private Controllers.FileController _fileController;
		private Controllers.CacheController _cacheController;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraEditors.TextEdit TextEditName;
		private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemName;
		private DevExpress.XtraEditors.TextEdit TextEditDisplayName;
		private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemDisplayName;
		private DevExpress.XtraEditors.MemoEdit MemoEditDescription;
		private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemDescription;
		private DevExpress.XtraEditors.DateEdit DateEditPublished;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLastPublished;
		private DevExpress.XtraEditors.CheckEdit CheckEditIsCustomizable;
		private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemIsCustomizable;
		private DevExpress.XtraEditors.CheckEdit CheckEditIsPersonal;
		private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemIsPersonal;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDetails;
		private PRINETOR.Controls.EnumLookupEdit EnumLookupEditMinify;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinify;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupReportDetails;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlReportCategories;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlReportRelatedRecordTypes;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlReportAreas;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private PRINETOR.Controls.RadioListBoxControl radioListBoxControlParentReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.ButtonEdit buttonEditGulpOutputFile;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupScriptSettings;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.TextEdit textEditGulpTaskName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGulpTaskNameText;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGulpTaskName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGulpTaskNameCombo;
		private DevExpress.XtraEditors.CheckEdit checkEditForceGulpTaskOnBulkUpdate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		/// <summary>
		/// Builds the designer controls. The other constructors chain here with : this() so the
		/// controls exist before InitializeForm changes their visibility.
		/// </summary>
		public frmEditCRMFile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The file type comes from the file itself and decides which rows InitializeForm shows.
		/// </summary>
		public frmEditCRMFile(Common.ApplicationObjects.UserSettings userSettings, Controllers.FileController fileController, Controllers.CacheController cacheController, Common.ApplicationObjects.ConnectionInfo connectionInfo, Common.ApplicationObjects.FileBase file)
			: this()
		{
			this._userSettings = userSettings;
			this._fileController = fileController;
			this._cacheController = cacheController;
			this._connectionInfo = connectionInfo;

			this._file = file;
			Common.eXrmToolkitFileType fileType = FileHelper.GetXrmToolkitType(file);

			InitializeForm(fileType);
		}

		/// <summary>
		/// The project path has no file, so the type is fixed to Silverlight and _file stays null.
		/// InitializeForm therefore takes its last branch, and the minify row stays hidden.
		/// </summary>
		public frmEditCRMFile(Controllers.CacheController cacheController, Common.ApplicationObjects.ConnectionInfo connectionInfo, Common.ApplicationObjects.Project project)
			: this()
		{
			this._cacheController = cacheController;
			this._connectionInfo = connectionInfo;
			this._project = project;
			Common.eXrmToolkitFileType fileType = Common.eXrmToolkitFileType.Silverlight;

			InitializeForm(fileType);
		}

		/// <summary>
		/// The designer leaves the Name box read-only and hides the Is Personal, Minify and text
		/// task-name rows. This method only unlocks or hides rows from that starting state. Because
		/// the OK handler gates its writes on the same flags, these choices also decide which
		/// fields get saved.
		/// </summary>
		private void InitializeForm(Common.eXrmToolkitFileType fileType)
		{
			// Saved queries and visualizations hide the Name row. The Name box stays read-only, so
			// the OK handler never writes "name" for them.
			if (fileType == Common.eXrmToolkitFileType.SavedQueryVisualization || fileType == Common.eXrmToolkitFileType.SavedQuery)
			{
				LayoutControlItemName.Visibility = LayoutVisibility.Never;
			}

			// For processes only, the name becomes editable and the Is Personal row appears. Both
			// "name" and "ispersonal" are therefore written on save.
			if (fileType == Common.eXrmToolkitFileType.Processes)
			{
				TextEditName.Properties.ReadOnly = false;
				LayoutControlItemIsPersonal.Visibility = LayoutVisibility.Always;
			}
			else if (_file is Common.ApplicationObjects.IGulpable)
			{
				Common.ApplicationObjects.IGulpable gulpableFile = _file as Common.ApplicationObjects.IGulpable;
				buttonEditGulpOutputFile.Text = gulpableFile.GulpOutputFile;

				layoutControlGroupReportDetails.Visibility = LayoutVisibility.Never;
			}
			else
			{
				// Hiding the tab headers leaves the user on the Details page that the designer
				// selects, since no header is left to switch tabs with.
				tabbedControlGroup1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
				layoutControlGroupScriptSettings.Visibility = LayoutVisibility.Never;
			}

			// The allowed modes are set before EditValue so the file's current mode matches one of
			// the listed items.
			Common.ApplicationObjects.MinifiableWebResourceBase minifiableFile = _file as Common.ApplicationObjects.MinifiableWebResourceBase;
			if (minifiableFile != null)
			{
				EnumLookupEditMinify.Properties.SetEnumValues<Common.eMinifyMode>(new List<Common.eMinifyMode> { Common.eMinifyMode.Default, Common.eMinifyMode.ForceMinified, Common.eMinifyMode.ForceUnMinified });
				layoutControlItemMinify.Visibility = LayoutVisibility.Always;
				EnumLookupEditMinify.EditValue = minifiableFile.MinifyMode;
			}
		}

		/// <summary>
		/// Clears the sending lookup when its Delete button is pressed. Any other button leaves the
		/// value as it is.
		/// </summary>
		private void lookUpEditEntity_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Delete)
			{
				(sender as DevExpress.XtraEditors.LookUpEdit).EditValue = null;
			}
		}

		/// <summary>
		/// The whole save runs inside one try block. Any failure shows an error, skips _file.Save()
		/// and the OK result, and leaves the dialog open. The finally block hides the loading panel
		/// in every case.
		/// </summary>
		private async void simpleButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The file object is changed only in memory here. It is written to disk by
				// _file.Save() near the end, after every CRM step has succeeded.
				Common.ApplicationObjects.MinifiableWebResourceBase minifiableFile = _file as Common.ApplicationObjects.MinifiableWebResourceBase;
				if (minifiableFile != null)
				{
					minifiableFile.MinifyMode = (Common.eMinifyMode)EnumLookupEditMinify.EditValue;
				}

				// The file type is Undefined unless it comes from the file or from the project's
				// Silverlight settings. It later selects which publish call runs.
				Common.eXrmToolkitFileType fileType = Common.eXrmToolkitFileType.Undefined;
				Guid crmId = Guid.Empty;
				
				if (_file != null)
				{
					fileType = FileHelper.GetXrmToolkitType(_file);
					crmId = _file.CrmId;
				}
				else if (_project != null && _project.GetProjectSettings<Common.ApplicationObjects.SilverlightSettings>() != null)
				{
					fileType = Common.eXrmToolkitFileType.Silverlight;
					crmId = _project.GetProjectSettings<Common.ApplicationObjects.SilverlightSettings>().CrmId.GetValueOrDefault();
				}

				if (_file is Common.ApplicationObjects.IGulpable)
				{
					Common.ApplicationObjects.IGulpable gulpableFile = _file as Common.ApplicationObjects.IGulpable;
					gulpableFile.GulpOutputFile = buttonEditGulpOutputFile.Text;
					gulpableFile.ForceExecutionOfGulpTaskOnBulkUpdate = checkEditForceGulpTaskOnBulkUpdate.Checked;

					// Only one task-name row is expected to be visible. If neither is,
					// GulpTaskName keeps its previous value. A cleared combo gives null through
					// the as cast.
					if (layoutControlItemGulpTaskNameText.Visibility == LayoutVisibility.Always)
					{
						gulpableFile.GulpTaskName = textEditGulpTaskName.Text;
					}
					else if (layoutControlItemGulpTaskNameCombo.Visibility == LayoutVisibility.Always)
					{
						gulpableFile.GulpTaskName = comboBoxEditGulpTaskName.EditValue as string;
					}
				}

				#region Update Details
				// Each field is written only when its row is editable or visible, so fields hidden
				// for this file type are never sent to CRM.
				if (!TextEditName.Properties.ReadOnly)
				{
					_proxy.SetPropertyValue<string>("name", TextEditName.Text, null);
				}
				if (LayoutControlItemDisplayName.Visibility == LayoutVisibility.Always)
				{
					_proxy.SetPropertyValue<string>("displayname", TextEditDisplayName.Text, null);
				}
				if (LayoutControlItemDescription.Visibility == LayoutVisibility.Always)
				{
					_proxy.SetPropertyValue<string>("description", MemoEditDescription.Text, null);
				}
				if (LayoutControlItemIsCustomizable.Visibility == LayoutVisibility.Always)
				{
					_proxy.SetPropertyValue<BooleanManagedProperty>("iscustomizable", new BooleanManagedProperty(CheckEditIsCustomizable.Checked), null);
				}
				if (LayoutControlItemIsPersonal.Visibility == LayoutVisibility.Always)
				{
					_proxy.SetPropertyValue<bool>("ispersonal", CheckEditIsPersonal.Checked, null);
				}
				#endregion

				#region Update Parent Report
				// The first checked item in the radio list becomes the parent. With nothing
				// checked, parentReport is null and ?. sets ParentReport to null, which clears the
				// parent.
				if (_proxy is Common.ProxyClasses.Report)
				{
					Common.ProxyClasses.Report parentReport = radioListBoxControlParentReport.CheckedItemsCount > 0 ? radioListBoxControlParentReport.CheckedItems.Cast<CheckedListBoxItem>().First().Value as Common.ProxyClasses.Report : null;
					((Common.ProxyClasses.Report)_proxy).ParentReport = parentReport?.ToEntityReference();
				}
				#endregion

				IOrganizationService service = null;
				// The service is created only when there is something to save, and it is kept in
				// the variable so the report section can reuse it.
				if (_proxy.IsDirty)
				{
					this.ShowLoadingPanel("Updating the entity in CRM...");
					service = await _connectionInfo.CreateNewOrganizationServiceAsync();
					await _proxy.SaveAsync(service);

					// A chart is published by publishing its entity, named by the record's
					// primaryentitytypecode. Other types are published by record id, but only when
					// IsValidComponentToPublish accepts the type.
					if (fileType == Common.eXrmToolkitFileType.SavedQueryVisualization)
					{
						this.UpdateLoadingPanelCaption("Publishing the chart...");
						await CrmHelper.PublishEntityAsync(service, _proxy.GetAttributeValue<string>("primaryentitytypecode"));
					}
					else if (CrmHelper.IsValidComponentToPublish(fileType))
					{
						this.UpdateLoadingPanelCaption("Publishing the file...");
						await CrmHelper.PublishWebResourceAsync(service, _proxy.Id);
					}
				}

				#region Update Report Properties
				// Each set of links is reconciled in two passes against the loaded lists. Example:
				// loaded categories {A, B} and checked {B, C} create C, delete A and leave B
				// untouched.
				if (_proxy is Common.ProxyClasses.Report)
				{
					// The service is null here when the proxy was not dirty and nothing was saved,
					// so one is created just for the link updates.
					if (service == null)
					{
						service = await _connectionInfo.CreateNewOrganizationServiceAsync();
					}

					this.UpdateLoadingPanelCaption("Updating the report properties...");
					List<int?> checkedCategories = checkedListBoxControlReportCategories.CheckedItems.Cast<CheckedListBoxItem>().Select(i => i.Value as int?).ToList();
					List<EntityMetadata> checkedRelatedEntities = checkedListBoxControlReportRelatedRecordTypes.CheckedItems.Cast<CheckedListBoxItem>().Select(i => i.Value as EntityMetadata).ToList();
					List<int?> checkedAreas = checkedListBoxControlReportAreas.CheckedItems.Cast<CheckedListBoxItem>().Select(i => i.Value as int?).ToList();

					// A category is created only when no loaded record already has it, so
					// re-saving without changes creates nothing.
					foreach (int? category in checkedCategories)
					{
						if (_reportRelatedCategories.FirstOrDefault(c => c.Category == (ReportRelatedCategory.eCategory)category.Value) == null)
						{
							ReportRelatedCategory newCategory = new ReportRelatedCategory
							{
								Category = (ReportRelatedCategory.eCategory)category.Value,
								Report = _proxy.ToEntityReference()
							};
							await service.CreateAsync(newCategory);
						}
					}

					foreach (ReportRelatedCategory existingCategory in _reportRelatedCategories)
					{
						// FirstOrDefault over int? returns null when nothing matches. A null
						// result therefore means the loaded category is no longer checked, and its
						// record is deleted.
						if (checkedCategories.FirstOrDefault(c => c == existingCategory.Category_OptionSetValue.Value) == null)
						{
							await service.DeleteAsync(existingCategory);
						}
					}

					foreach (EntityMetadata checkedEntity in checkedRelatedEntities)
					{
						// Related record types are matched by entity logical name, not by metadata
						// object.
						if (_reportRelatedEntities.FirstOrDefault(c => c.ReportRelatedEntityAttribute == checkedEntity.LogicalName) == null)
						{
							ReportRelatedEntity newRelatedEntity = new ReportRelatedEntity
							{
								ReportRelatedEntityAttribute = checkedEntity.LogicalName,
								Report = _proxy.ToEntityReference()
							};
							await service.CreateAsync(newRelatedEntity);
						}
					}

					foreach (ReportRelatedEntity existingRelatedEntity in _reportRelatedEntities)
					{
						if (checkedRelatedEntities.FirstOrDefault(c => c.LogicalName == existingRelatedEntity.ReportRelatedEntityAttribute) == null)
						{
							await service.DeleteAsync(existingRelatedEntity);
						}
					}

					// Display areas follow the same create-then-delete pattern, matching on the
					// visibility option value.
					foreach (int? area in checkedAreas)
					{
						if (_reportRelatedAreas.FirstOrDefault(a => a.Visibility == (ReportVisibility.eVisibility)area.Value) == null)
						{
							ReportVisibility newArea = new ReportVisibility
							{
								Visibility = (ReportVisibility.eVisibility)area.Value,
								Report = _proxy.ToEntityReference()
							};
							await service.CreateAsync(newArea);
						}
					}

					foreach (ReportVisibility existingArea in _reportRelatedAreas)
					{
						if (checkedAreas.FirstOrDefault(c => c == existingArea.Visibility_OptionSetValue.Value) == null)
						{
							await service.DeleteAsync(existingArea);
						}
					}

				}
				#endregion

				// The project constructor leaves _file null, so only file edits are saved to disk
				// here.
				_file?.Save();

				// The dialog reports OK only after every CRM step and the file save have completed
				// without an exception.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				XrmToolkit.ShowErrorMessage("There was an error saving the file: ", "Error Saving", ex);
			}
			finally
			{
				this.HideLoadingPanel();
			}
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Handles the output-file box. The ellipsis button opens a save dialog, and the Close
		/// button clears the path.
		/// </summary>
		private void buttonEditJavaScriptOutputFile_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Ellipsis)
			{
				// The project directory plus the file's relative path gives the file's full path.
				// Its folder is used both as the dialog's start folder and as the base for the
				// stored relative path.
				string initialDirectory = Path.GetDirectoryName(_fileController.GetProjectDirectoryPath(this._project ?? this._file.Project) + _file.RelativeFilePath);
				Common.eXrmToolkitFileType fileType = FileHelper.GetXrmToolkitType(this._file);
				List<string> extensions = new List<string>();

				string primaryExtension = FileHelper.GetOutputTypeExtension(fileType, String.Empty);
				extensions.Add(primaryExtension);
				if (fileType == Common.eXrmToolkitFileType.Script)
				{
					extensions.Add(".htm");
				}

				// Each extension adds a description and pattern pair, with the pairs joined by a
				// bar. Example: ".htm" alone gives "*.htm|*.htm", and a second extension appends
				// "|*X|*X".
				string extensionFilter = string.Empty;
				foreach (string extensionVal in extensions)
				{
					if (!string.IsNullOrEmpty(extensionFilter))
					{
						extensionFilter += "|";
					}
					extensionFilter += "*" + extensionVal + "|*" + extensionVal;
				}

				// OverwritePrompt is off, so choosing an existing file raises no confirmation.
				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog
				{
					Filter = extensionFilter,
					InitialDirectory = initialDirectory,
					OverwritePrompt = false
				};

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string selectedFullFilePath = saveFileDialog.FileName;
					// The chosen path is stored relative to the edited file's folder, not as an
					// absolute path.
					string selectedRelativePath = FileHelper.GetRelativePath(initialDirectory, selectedFullFilePath);

					buttonEditGulpOutputFile.Text = selectedRelativePath;
				}
			}
			else if (e.Button.Kind == ButtonPredefines.Close)
			{
				buttonEditGulpOutputFile.Text = string.Empty;
			}
		}

		/// <summary>
		/// Wired to every button of the task-name combo. It sets EditValue to null, which the OK
		/// handler then saves as a null task name while the combo row is visible.
		/// </summary>
		private void comboBoxEditGulpTaskName_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			comboBoxEditGulpTaskName.EditValue = null;
		}

		/// <summary>
		/// Releases the designer component container before the base form disposes the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout code. The root tab group holds the Details, Gulp Settings and Report
		/// Settings pages, and Report Settings nests Categories, Related Record Types, Display In
		/// and Parent Report pages. InitializeForm and the OK handler rely on these defaults: the
		/// Name and text task-name boxes are read-only, and the Is Personal, Minify and text
		/// task-name rows are hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditCRMFile));
			this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEditForceGulpTaskOnBulkUpdate = new DevExpress.XtraEditors.CheckEdit();
			this.EnumLookupEditMinify = new PRINETOR.Controls.EnumLookupEdit();
			this.CheckEditIsPersonal = new DevExpress.XtraEditors.CheckEdit();
			this.CheckEditIsCustomizable = new DevExpress.XtraEditors.CheckEdit();
			this.DateEditPublished = new DevExpress.XtraEditors.DateEdit();
			this.MemoEditDescription = new DevExpress.XtraEditors.MemoEdit();
			this.TextEditDisplayName = new DevExpress.XtraEditors.TextEdit();
			this.TextEditName = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditGulpTaskName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditGulpTaskName = new DevExpress.XtraEditors.TextEdit();
			this.buttonEditGulpOutputFile = new DevExpress.XtraEditors.ButtonEdit();
			this.radioListBoxControlParentReport = new PRINETOR.Controls.RadioListBoxControl();
			this.checkedListBoxControlReportAreas = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.checkedListBoxControlReportRelatedRecordTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.checkedListBoxControlReportCategories = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.layoutControlGroupDetails = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemLastPublished = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutControlItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutControlItemIsPersonal = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutControlItemIsCustomizable = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutControlItemDisplayName = new DevExpress.XtraLayout.LayoutControlItem();
			this.LayoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemMinify = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupScriptSettings = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGulpTaskNameCombo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemGulpTaskNameText = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupReportDetails = new DevExpress.XtraLayout.LayoutControlGroup();
			this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
			this.layoutControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditForceGulpTaskOnBulkUpdate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditIsPersonal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditIsCustomizable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEditPublished.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEditPublished.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoEditDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditDisplayName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGulpTaskName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditGulpTaskName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditGulpOutputFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioListBoxControlParentReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlReportAreas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlReportRelatedRecordTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlReportCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastPublished)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemIsPersonal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemIsCustomizable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemDisplayName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinify)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupScriptSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGulpTaskNameCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGulpTaskNameText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupReportDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutControl2
			// 
			this.layoutControl2.Controls.Add(this.EnumLookupEditMinify);
			this.layoutControl2.Controls.Add(this.CheckEditIsPersonal);
			this.layoutControl2.Controls.Add(this.CheckEditIsCustomizable);
			this.layoutControl2.Controls.Add(this.DateEditPublished);
			this.layoutControl2.Controls.Add(this.MemoEditDescription);
			this.layoutControl2.Controls.Add(this.TextEditDisplayName);
			this.layoutControl2.Controls.Add(this.TextEditName);
			this.layoutControl2.Controls.Add(this.checkEditForceGulpTaskOnBulkUpdate);
			this.layoutControl2.Controls.Add(this.comboBoxEditGulpTaskName);
			this.layoutControl2.Controls.Add(this.textEditGulpTaskName);
			this.layoutControl2.Controls.Add(this.buttonEditGulpOutputFile);
			this.layoutControl2.Controls.Add(this.radioListBoxControlParentReport);
			this.layoutControl2.Controls.Add(this.checkedListBoxControlReportAreas);
			this.layoutControl2.Controls.Add(this.checkedListBoxControlReportRelatedRecordTypes);
			this.layoutControl2.Controls.Add(this.checkedListBoxControlReportCategories);
			this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl2.Location = new System.Drawing.Point(0, 0);
			this.layoutControl2.Name = "layoutControl2";
			this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(646, 164, 445, 442);
			this.layoutControl2.Root = this.layoutControlGroup2;
			this.layoutControl2.Size = new System.Drawing.Size(455, 378);
			this.layoutControl2.TabIndex = 0;
			this.layoutControl2.Text = "layoutControl2";
			// 
			// checkEditForceGulpTaskOnBulkUpdate
			// 
			this.checkEditForceGulpTaskOnBulkUpdate.Location = new System.Drawing.Point(24, 118);
			this.checkEditForceGulpTaskOnBulkUpdate.Name = "checkEditForceGulpTaskOnBulkUpdate";
			this.checkEditForceGulpTaskOnBulkUpdate.Properties.Caption = "Force Execution Of Gulp Task On Bulk Updates";
			this.checkEditForceGulpTaskOnBulkUpdate.Size = new System.Drawing.Size(407, 19);
			this.checkEditForceGulpTaskOnBulkUpdate.StyleController = this.layoutControl2;
			this.checkEditForceGulpTaskOnBulkUpdate.TabIndex = 29;
			// 
			// EnumLookupEditMinify
			// 
			this.EnumLookupEditMinify.Location = new System.Drawing.Point(106, 140);
			this.EnumLookupEditMinify.Name = "EnumLookupEditMinify";
			this.EnumLookupEditMinify.Size = new System.Drawing.Size(325, 20);
			this.EnumLookupEditMinify.StyleController = this.layoutControl2;
			this.EnumLookupEditMinify.TabIndex = 25;
			// 
			// CheckEditIsPersonal
			// 
			this.CheckEditIsPersonal.Location = new System.Drawing.Point(106, 117);
			this.CheckEditIsPersonal.Name = "CheckEditIsPersonal";
			this.CheckEditIsPersonal.Properties.Caption = "";
			this.CheckEditIsPersonal.Size = new System.Drawing.Size(325, 19);
			this.CheckEditIsPersonal.StyleController = this.layoutControl2;
			this.CheckEditIsPersonal.TabIndex = 15;
			// 
			// CheckEditIsCustomizable
			// 
			this.CheckEditIsCustomizable.Location = new System.Drawing.Point(106, 94);
			this.CheckEditIsCustomizable.Name = "CheckEditIsCustomizable";
			this.CheckEditIsCustomizable.Properties.Caption = "";
			this.CheckEditIsCustomizable.Size = new System.Drawing.Size(325, 19);
			this.CheckEditIsCustomizable.StyleController = this.layoutControl2;
			this.CheckEditIsCustomizable.TabIndex = 14;
			// 
			// DateEditPublished
			// 
			this.DateEditPublished.EditValue = null;
			this.DateEditPublished.Location = new System.Drawing.Point(106, 334);
			this.DateEditPublished.Name = "DateEditPublished";
			this.DateEditPublished.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DateEditPublished.Properties.Mask.EditMask = "M/d/yyyy h:mm tt";
			this.DateEditPublished.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.DateEditPublished.Properties.ReadOnly = true;
			this.DateEditPublished.Size = new System.Drawing.Size(325, 20);
			this.DateEditPublished.StyleController = this.layoutControl2;
			this.DateEditPublished.TabIndex = 13;
			// 
			// MemoEditDescription
			// 
			this.MemoEditDescription.Location = new System.Drawing.Point(106, 164);
			this.MemoEditDescription.Name = "MemoEditDescription";
			this.MemoEditDescription.Size = new System.Drawing.Size(325, 166);
			this.MemoEditDescription.StyleController = this.layoutControl2;
			this.MemoEditDescription.TabIndex = 12;
			// 
			// TextEditDisplayName
			// 
			this.TextEditDisplayName.Location = new System.Drawing.Point(106, 70);
			this.TextEditDisplayName.Name = "TextEditDisplayName";
			this.TextEditDisplayName.Size = new System.Drawing.Size(325, 20);
			this.TextEditDisplayName.StyleController = this.layoutControl2;
			this.TextEditDisplayName.TabIndex = 5;
			// 
			// TextEditName
			// 
			this.TextEditName.Location = new System.Drawing.Point(106, 46);
			this.TextEditName.Name = "TextEditName";
			this.TextEditName.Properties.ReadOnly = true;
			this.TextEditName.Size = new System.Drawing.Size(325, 20);
			this.TextEditName.StyleController = this.layoutControl2;
			this.TextEditName.TabIndex = 4;
			// 
			// comboBoxEditGulpTaskName
			// 
			this.comboBoxEditGulpTaskName.Location = new System.Drawing.Point(106, 70);
			this.comboBoxEditGulpTaskName.Name = "comboBoxEditGulpTaskName";
			this.comboBoxEditGulpTaskName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
			this.comboBoxEditGulpTaskName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditGulpTaskName.Size = new System.Drawing.Size(325, 20);
			this.comboBoxEditGulpTaskName.StyleController = this.layoutControl2;
			this.comboBoxEditGulpTaskName.TabIndex = 28;
			this.comboBoxEditGulpTaskName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditGulpTaskName_ButtonClick);
			// 
			// textEditGulpTaskName
			// 
			this.textEditGulpTaskName.Location = new System.Drawing.Point(106, 94);
			this.textEditGulpTaskName.Name = "textEditGulpTaskName";
			this.textEditGulpTaskName.Properties.ReadOnly = true;
			this.textEditGulpTaskName.Size = new System.Drawing.Size(325, 20);
			this.textEditGulpTaskName.StyleController = this.layoutControl2;
			this.textEditGulpTaskName.TabIndex = 27;
			// 
			// buttonEditGulpOutputFile
			// 
			this.buttonEditGulpOutputFile.Location = new System.Drawing.Point(106, 46);
			this.buttonEditGulpOutputFile.Name = "buttonEditGulpOutputFile";
			this.buttonEditGulpOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
			this.buttonEditGulpOutputFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.buttonEditGulpOutputFile.Size = new System.Drawing.Size(325, 20);
			this.buttonEditGulpOutputFile.StyleController = this.layoutControl2;
			this.buttonEditGulpOutputFile.TabIndex = 26;
			this.buttonEditGulpOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditJavaScriptOutputFile_ButtonClick);
			// 
			// radioListBoxControlParentReport
			// 
			this.radioListBoxControlParentReport.CheckOnClick = true;
			this.radioListBoxControlParentReport.Location = new System.Drawing.Point(36, 80);
			this.radioListBoxControlParentReport.Name = "radioListBoxControlParentReport";
			this.radioListBoxControlParentReport.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.radioListBoxControlParentReport.Size = new System.Drawing.Size(383, 262);
			this.radioListBoxControlParentReport.StyleController = this.layoutControl2;
			this.radioListBoxControlParentReport.TabIndex = 21;
			// 
			// checkedListBoxControlReportAreas
			// 
			this.checkedListBoxControlReportAreas.CheckOnClick = true;
			this.checkedListBoxControlReportAreas.Location = new System.Drawing.Point(36, 80);
			this.checkedListBoxControlReportAreas.Name = "checkedListBoxControlReportAreas";
			this.checkedListBoxControlReportAreas.Size = new System.Drawing.Size(383, 262);
			this.checkedListBoxControlReportAreas.StyleController = this.layoutControl2;
			this.checkedListBoxControlReportAreas.TabIndex = 20;
			// 
			// checkedListBoxControlReportRelatedRecordTypes
			// 
			this.checkedListBoxControlReportRelatedRecordTypes.CheckOnClick = true;
			this.checkedListBoxControlReportRelatedRecordTypes.Location = new System.Drawing.Point(36, 80);
			this.checkedListBoxControlReportRelatedRecordTypes.Name = "checkedListBoxControlReportRelatedRecordTypes";
			this.checkedListBoxControlReportRelatedRecordTypes.Size = new System.Drawing.Size(383, 262);
			this.checkedListBoxControlReportRelatedRecordTypes.StyleController = this.layoutControl2;
			this.checkedListBoxControlReportRelatedRecordTypes.TabIndex = 19;
			// 
			// checkedListBoxControlReportCategories
			// 
			this.checkedListBoxControlReportCategories.CheckOnClick = true;
			this.checkedListBoxControlReportCategories.Location = new System.Drawing.Point(36, 80);
			this.checkedListBoxControlReportCategories.Name = "checkedListBoxControlReportCategories";
			this.checkedListBoxControlReportCategories.Size = new System.Drawing.Size(383, 262);
			this.checkedListBoxControlReportCategories.StyleController = this.layoutControl2;
			this.checkedListBoxControlReportCategories.TabIndex = 18;
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
			this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup2.GroupBordersVisible = false;
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.tabbedControlGroup1});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup2.Name = "Root";
			this.layoutControlGroup2.Size = new System.Drawing.Size(455, 378);
			this.layoutControlGroup2.TextVisible = false;
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupDetails;
			this.tabbedControlGroup1.SelectedTabPageIndex = 0;
			this.tabbedControlGroup1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this.tabbedControlGroup1.Size = new System.Drawing.Size(435, 358);
			this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroupDetails,
			this.layoutControlGroupScriptSettings,
			this.layoutControlGroupReportDetails});
			// 
			// layoutControlGroupDetails
			// 
			this.layoutControlGroupDetails.CustomizationFormText = "Details";
			this.layoutControlGroupDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemLastPublished,
			this.LayoutControlItemDescription,
			this.LayoutControlItemIsPersonal,
			this.LayoutControlItemIsCustomizable,
			this.LayoutControlItemDisplayName,
			this.LayoutControlItemName,
			this.layoutControlItemMinify});
			this.layoutControlGroupDetails.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupDetails.Name = "layoutControlGroupDetails";
			this.layoutControlGroupDetails.Size = new System.Drawing.Size(411, 312);
			this.layoutControlGroupDetails.Text = "Details";
			// 
			// layoutControlItemLastPublished
			// 
			this.layoutControlItemLastPublished.Control = this.DateEditPublished;
			this.layoutControlItemLastPublished.CustomizationFormText = "Published";
			this.layoutControlItemLastPublished.Location = new System.Drawing.Point(0, 288);
			this.layoutControlItemLastPublished.Name = "layoutControlItemLastPublished";
			this.layoutControlItemLastPublished.Size = new System.Drawing.Size(411, 24);
			this.layoutControlItemLastPublished.Text = "Last Published";
			this.layoutControlItemLastPublished.TextSize = new System.Drawing.Size(79, 13);
			// 
			// LayoutControlItemDescription
			// 
			this.LayoutControlItemDescription.Control = this.MemoEditDescription;
			this.LayoutControlItemDescription.CustomizationFormText = "Description";
			this.LayoutControlItemDescription.Location = new System.Drawing.Point(0, 118);
			this.LayoutControlItemDescription.Name = "LayoutControlItemDescription";
			this.LayoutControlItemDescription.Size = new System.Drawing.Size(411, 170);
			this.LayoutControlItemDescription.Text = "Description";
			this.LayoutControlItemDescription.TextSize = new System.Drawing.Size(79, 13);
			// 
			// LayoutControlItemIsPersonal
			// 
			this.LayoutControlItemIsPersonal.Control = this.CheckEditIsPersonal;
			this.LayoutControlItemIsPersonal.CustomizationFormText = "Is Personal";
			this.LayoutControlItemIsPersonal.Location = new System.Drawing.Point(0, 71);
			this.LayoutControlItemIsPersonal.Name = "LayoutControlItemIsPersonal";
			this.LayoutControlItemIsPersonal.Size = new System.Drawing.Size(411, 23);
			this.LayoutControlItemIsPersonal.Text = "Is Personal";
			this.LayoutControlItemIsPersonal.TextSize = new System.Drawing.Size(79, 13);
			this.LayoutControlItemIsPersonal.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// LayoutControlItemIsCustomizable
			// 
			this.LayoutControlItemIsCustomizable.Control = this.CheckEditIsCustomizable;
			this.LayoutControlItemIsCustomizable.CustomizationFormText = "Customizable";
			this.LayoutControlItemIsCustomizable.Location = new System.Drawing.Point(0, 48);
			this.LayoutControlItemIsCustomizable.Name = "LayoutControlItemIsCustomizable";
			this.LayoutControlItemIsCustomizable.Size = new System.Drawing.Size(411, 23);
			this.LayoutControlItemIsCustomizable.Text = "Customizable";
			this.LayoutControlItemIsCustomizable.TextSize = new System.Drawing.Size(79, 13);
			// 
			// LayoutControlItemDisplayName
			// 
			this.LayoutControlItemDisplayName.Control = this.TextEditDisplayName;
			this.LayoutControlItemDisplayName.CustomizationFormText = "Display Name";
			this.LayoutControlItemDisplayName.Location = new System.Drawing.Point(0, 24);
			this.LayoutControlItemDisplayName.Name = "LayoutControlItemDisplayName";
			this.LayoutControlItemDisplayName.Size = new System.Drawing.Size(411, 24);
			this.LayoutControlItemDisplayName.Text = "Display Name";
			this.LayoutControlItemDisplayName.TextSize = new System.Drawing.Size(79, 13);
			// 
			// LayoutControlItemName
			// 
			this.LayoutControlItemName.Control = this.TextEditName;
			this.LayoutControlItemName.CustomizationFormText = "Name";
			this.LayoutControlItemName.Location = new System.Drawing.Point(0, 0);
			this.LayoutControlItemName.Name = "LayoutControlItemName";
			this.LayoutControlItemName.Size = new System.Drawing.Size(411, 24);
			this.LayoutControlItemName.Text = "Name";
			this.LayoutControlItemName.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItemMinify
			// 
			this.layoutControlItemMinify.Control = this.EnumLookupEditMinify;
			this.layoutControlItemMinify.CustomizationFormText = "Minify on Publish";
			this.layoutControlItemMinify.Location = new System.Drawing.Point(0, 94);
			this.layoutControlItemMinify.Name = "layoutControlItemMinify";
			this.layoutControlItemMinify.Size = new System.Drawing.Size(411, 24);
			this.layoutControlItemMinify.Text = "Minify on Publish";
			this.layoutControlItemMinify.TextSize = new System.Drawing.Size(79, 13);
			this.layoutControlItemMinify.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlGroupScriptSettings
			// 
			this.layoutControlGroupScriptSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItemGulpTaskNameCombo,
			this.layoutControlItemGulpTaskNameText,
			this.layoutControlItem6});
			this.layoutControlGroupScriptSettings.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupScriptSettings.Name = "layoutControlGroupScriptSettings";
			this.layoutControlGroupScriptSettings.Size = new System.Drawing.Size(411, 312);
			this.layoutControlGroupScriptSettings.Text = "Gulp Settings";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.buttonEditGulpOutputFile;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(411, 24);
			this.layoutControlItem1.Text = "Gulp Output File";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItemGulpTaskNameCombo
			// 
			this.layoutControlItemGulpTaskNameCombo.Control = this.comboBoxEditGulpTaskName;
			this.layoutControlItemGulpTaskNameCombo.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemGulpTaskNameCombo.Name = "layoutControlItemGulpTaskNameCombo";
			this.layoutControlItemGulpTaskNameCombo.Size = new System.Drawing.Size(411, 24);
			this.layoutControlItemGulpTaskNameCombo.Text = "Gulp Task Name";
			this.layoutControlItemGulpTaskNameCombo.TextSize = new System.Drawing.Size(79, 13);
			// 
			// layoutControlItemGulpTaskNameText
			// 
			this.layoutControlItemGulpTaskNameText.Control = this.textEditGulpTaskName;
			this.layoutControlItemGulpTaskNameText.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemGulpTaskNameText.Name = "layoutControlItemGulpTaskNameText";
			this.layoutControlItemGulpTaskNameText.Size = new System.Drawing.Size(411, 24);
			this.layoutControlItemGulpTaskNameText.Text = "Gulp Task Name";
			this.layoutControlItemGulpTaskNameText.TextSize = new System.Drawing.Size(79, 13);
			this.layoutControlItemGulpTaskNameText.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.checkEditForceGulpTaskOnBulkUpdate;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(411, 240);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlGroupReportDetails
			// 
			this.layoutControlGroupReportDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.tabbedControlGroup2});
			this.layoutControlGroupReportDetails.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupReportDetails.Name = "layoutControlGroupReportDetails";
			this.layoutControlGroupReportDetails.Size = new System.Drawing.Size(411, 312);
			this.layoutControlGroupReportDetails.Text = "Report Settings";
			// 
			// tabbedControlGroup2
			// 
			this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.tabbedControlGroup2.Name = "tabbedControlGroup2";
			this.tabbedControlGroup2.SelectedTabPage = this.layoutControlGroup1;
			this.tabbedControlGroup2.SelectedTabPageIndex = 0;
			this.tabbedControlGroup2.Size = new System.Drawing.Size(411, 312);
			this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup1,
			this.layoutControlGroup3,
			this.layoutControlGroup4,
			this.layoutControlGroup5});
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(387, 266);
			this.layoutControlGroup1.Text = "Categories";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.checkedListBoxControlReportCategories;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(387, 266);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3});
			this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Size = new System.Drawing.Size(387, 266);
			this.layoutControlGroup3.Text = "Related Record Types";
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.checkedListBoxControlReportRelatedRecordTypes;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(387, 266);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem4});
			this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup4.Name = "layoutControlGroup4";
			this.layoutControlGroup4.Size = new System.Drawing.Size(387, 266);
			this.layoutControlGroup4.Text = "Display In";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.checkedListBoxControlReportAreas;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(387, 266);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlGroup5
			// 
			this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem5});
			this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup5.Name = "layoutControlGroup5";
			this.layoutControlGroup5.Size = new System.Drawing.Size(387, 266);
			this.layoutControlGroup5.Text = "Parent Report";
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.radioListBoxControlParentReport;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(387, 266);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.simpleButtonOK, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.simpleButtonCancel, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 378);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(455, 30);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.AllowDrop = true;
			this.simpleButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.simpleButtonOK.Appearance.Options.UseFont = true;
			this.simpleButtonOK.Location = new System.Drawing.Point(230, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 24);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonCancel.Location = new System.Drawing.Point(149, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 24);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// frmEditCRMFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 408);
			this.Controls.Add(this.layoutControl2);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEditCRMFile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit File Properties";
			this.Load += new System.EventHandler(this.frmCRMFile_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
			this.layoutControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditForceGulpTaskOnBulkUpdate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditIsPersonal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckEditIsCustomizable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEditPublished.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEditPublished.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoEditDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditDisplayName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGulpTaskName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditGulpTaskName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditGulpOutputFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioListBoxControlParentReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlReportAreas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlReportRelatedRecordTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlReportCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLastPublished)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemIsPersonal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemIsCustomizable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemDisplayName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinify)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupScriptSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGulpTaskNameCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGulpTaskNameText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupReportDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
