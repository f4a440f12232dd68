/*
 * Edits one CRM plugin assembly and the plugin settings of its project, and registers or updates
 * the assembly in CRM when the user confirms. The three-argument constructor stores the
 * controller, project and organization, and takes a snapshot of the UseILMerge setting. Load then
 * opens an organization service and finds the matching CRM record, either by the stored assembly
 * id or by name and version. It fills the controls from PluginSettings and brings the saved
 * assembly references in line with the Visual Studio project's copy-local references. Update
 * copies the controls back into the settings and the assembly, rebuilds when ILMerge needs it,
 * creates or updates the CRM record, and then saves the project. The duplicate-type and
 * reference-directory lists are edited as separate lists and only replace the settings' lists on
 * Update.
 */
namespace WelveLio.UI.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Common;
    using Common.ApplicationObjects;
    using Common.Helpers;
    using Common.ProxyClasses;
    using Common.UI;
    using Common.UI.Helpers;
    using Controllers;
    using SS.Crm.Linq;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Helpers;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Query;
    using SS.Utils.Forms;
    using BuildHelper = WelveLio.Helpers.BuildHelper;
    using Process = System.Diagnostics.Process;

    internal partial class frmEditPluginAssembly : XtraForm
    {
        #region Private variables

        /// <summary>
        /// Lowercase name prefixes compared against lowercased reference names in Load. A
        /// copy-local reference that starts with one of them is kept out of the assembly list.
        /// Names beginning with "microsoft.xrm.client" are exempt from this check in the loop.
        /// </summary>
        private readonly List<string> _invalidReferences = new List<string>
        {
            "microsoft.xrm",
            "microsoft.crm"
        };

        /// <summary>
        /// These fields are set by the full constructor. Load reads them before any user action, so
        /// the form is meant to be opened through one of the overloads that fill them.
        /// </summary>
        private VisualStudioEventController _vsController;
        private Plug_inAssembly _pluginAssembly;
        private IVsProject _vsProject;
        private CrmOrganization _organization;
        private Project _crmProject;
        /// <summary>
        /// Created by Load's first await. Update and every query below use it, so it is null until
        /// that await has completed.
        /// </summary>
        private IOrganizationService _service;
        /// <summary>
        /// Value of UseILMerge when the form was constructed. Update compares it with the checkbox
        /// to decide whether the assembly must be rebuilt before upload.
        /// </summary>
        private bool _initialILMergeSetting;

        #endregion

        /// <summary>
        /// Only builds the designer controls. Both overloads below chain here first, so the
        /// controls exist before any field is assigned.
        /// </summary>
        public frmEditPluginAssembly()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the full constructor with no plugin assembly.
        /// </summary>
        public frmEditPluginAssembly(VisualStudioEventController vsController,
            IVsProject vsProject,
            CrmOrganization organization,
            Project crmProject)
            : this(vsController, null, vsProject, organization, crmProject)
        {
        }

        /// <summary>
        /// Stores the collaborators. It also records the starting ILMerge setting from the
        /// project's PluginSettings, so crmProject must not be null.
        /// </summary>
        public frmEditPluginAssembly(VisualStudioEventController vsController,
            Plug_inAssembly pluginAssembly,
            IVsProject vsProject,
            CrmOrganization organization,
            Project crmProject) : this()
        {
            _vsController = vsController;
            _pluginAssembly = pluginAssembly;
            _vsProject = vsProject;
            _organization = organization;
            _crmProject = crmProject;
            _initialILMergeSetting = _crmProject.GetProjectSettings<PluginSettings>().UseILMerge;
        }

        #region Event handlers

        #region Form events

        /// <summary>
        /// Runs asynchronously behind a loading panel. The CRM record is resolved first, because
        /// every control below is filled from whichever _pluginAssembly ends up chosen.
        /// </summary>
        private async void frmEditAssembly_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading...");
            // Always opens on the first ILMerge tab, whatever tab the designer left selected.
            TabbedControlGroupILMerge.SelectedTabPageIndex = 0;
            _service = await _vsController.CreateNewOrganizationServiceAsync();

            #region Load CRM assembly and set some settings

            // An empty stored id means the project is not yet linked to a CRM record, so a record
            // with the same name is searched for instead.
            if (_crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id == Guid.Empty)
            {
                var crmPluginAssemblies = (await (from a in CrmQueryFactory.Queryable<Plug_inAssembly>(_service, new ColumnSet("createdon", "modifiedon"), false)
                                           where a.Name == _pluginAssembly.Name
                                                 select new Plug_inAssembly()
                                                 {
                                                     // Only the listed properties are projected. The
                                                     // assembly content is not fetched, which is why it
                                                     // is copied across from the local assembly when a
                                                     // match is found.
                                                     Id = a.PluginAssemblyId,
                                                     Name = a.Name,
                                                     Description = a.Description,
                                                     Version = a.Version,
                                                     IsolationMode = a.IsolationMode,
                                                     SourceType = a.SourceType,
                                                     Path = a.Path
                                                 }).ToListAsync());

                // The Plug_inAssembly.Version property is a string and CompareTo does not sort the version correctly.
                crmPluginAssemblies = crmPluginAssemblies.OrderByDescending(asm => new Version(asm.Version)).ToList();

                if (crmPluginAssemblies.Any())
                {
                    var crmPluginAssembly = crmPluginAssemblies.FirstOrDefault(a => new Version(a.Version).ToString(2) == new Version(_pluginAssembly.Version).ToString(2));

                    if (crmPluginAssembly != null)
                    {
                        // Keeps the locally built bytes, since the projection did not read any
                        // content from CRM.
                        crmPluginAssembly.Content = _pluginAssembly.Content;
                        _pluginAssembly = crmPluginAssembly;
                        _pluginAssembly.IsRegistered = true;

                        // Links the project to the found record in memory. It is written to disk
                        // only when _crmProject.Save() runs later.
                        _crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id = _pluginAssembly.Id;

                        XrmToolkit.ShowInformationMessage(
                            @"There is already an assembly in CRM with the same name." + Environment.NewLine +
                            @"This assembly has been automatically linked.",
                            @"Matching assembly found");
                    }
                }
            }
            else
            {
                // The project is already linked, so the record is loaded by its stored id. If the
                // query finds nothing, the assembly passed to the constructor is kept unchanged.
                var crmPluginAssembly = await (from a in CrmQueryFactory.Queryable<Plug_inAssembly>(_service, new ColumnSet("createdon", "modifiedon"), false)
                                               where a.PluginAssemblyId == _crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id
                                               select new Plug_inAssembly()
                                               {
                                                   Id = a.PluginAssemblyId,
                                                   Name = a.Name,
                                                   Description = a.Description,
                                                   Version = a.Version,
                                                   IsolationMode = a.IsolationMode,
                                                   SourceType = a.SourceType,
                                                   Path = a.Path
                                               }).FirstOrDefaultAsync();

                if (crmPluginAssembly != null)
                {
                    _pluginAssembly = crmPluginAssembly;
                    _pluginAssembly.IsRegistered = true;
                }
            }

            // The window title and button caption tell the user whether Update will create a new
            // record or change an existing one.
            if (_pluginAssembly.IsRegistered)
            {
                Text = @"Update Assembly";
                SimpleButtonUpdate.Text = @"Update";
            }
            else
            {
                Text = @"Register New Assembly In CRM";
                SimpleButtonUpdate.Text = @"Register Assembly";
            }

            #endregion

            // The lookup shows DisplayName and stores Location, as set in the designer. EditValue
            // below must therefore be a location string.
            lookUpEditTargetFrameworkVersion.Properties.DataSource = FileHelper.GetInstalledTargetFrameworks();


            TextEditName.Text = _pluginAssembly.Name;
            // Missing values default to Sandbox and Database. They are cast to int because the
            // radio items carry boxed int values. Setting the location raises
            // RadioGroupAssemblyLocation_EditValueChanged, which shows or hides the disk and
            // ILMerge groups.
            RadioGroupIsolationMode.EditValue = (int)(_pluginAssembly.IsolationMode ?? Plug_inAssembly.eIsolationMode.Sandbox);
            RadioGroupAssemblyLocation.EditValue = (int)(_pluginAssembly.SourceType ?? Plug_inAssembly.eSourceType.Database);
            MemoEditDescription.Text = _pluginAssembly.Description;
            TextEditVersion.Text = _pluginAssembly.Version;
            TextEditAssemblyFileName.Text = _pluginAssembly.Path;

            // A record with no id has no stored path, so a file name is proposed from the assembly
            // name, e.g. "MyPlugins" becomes "MyPlugins.dll".
            if (_pluginAssembly.Id == Guid.Empty)
            {
                TextEditAssemblyFileName.Text = _pluginAssembly.Name + ".dll";
            }

            // This is set after the location radio group, so the value saved in the settings is
            // what the checkbox shows once Load finishes.
            CheckEditUseILMerge.Checked = _crmProject.GetProjectSettings<PluginSettings>().UseILMerge;
            CheckEditCopyAttributes.Checked = _crmProject.GetProjectSettings<PluginSettings>().CopyAttributes;
            CheckEditClosed.Checked = _crmProject.GetProjectSettings<PluginSettings>().Closed;
            CheckEditOutputLogFile.Checked = _crmProject.GetProjectSettings<PluginSettings>().Log;
            checkEditOverrideReferenceDirectory.Checked = _crmProject.GetProjectSettings<PluginSettings>().OverrideCRMReferenceDirectory;
            // The reference directory comes from the settings when overridden. Otherwise it is
            // chosen by the organization's major version: 7 or more gives the 2015 directory, 6
            // the 2013 one, and anything lower the 2011 one. For example, version 8.2 uses the
            // 2015 directory.
            var referenceDirectory = FileHelper.CrmReferenceDirectory;

            if (_crmProject.GetProjectSettings<PluginSettings>().OverrideCRMReferenceDirectory)
            {
                referenceDirectory = _crmProject.GetProjectSettings<PluginSettings>().CrmReferenceDirectory;
            }
            else
            {
                var version = _organization.OrganizationVersion;

                if (version.Major >= 7)
                {
                    referenceDirectory = FileHelper.GlobalCRM2015ReferenceDirectory;
                }
                else if (version.Major >= 6)
                {
                    referenceDirectory = FileHelper.GlobalCRM2013ReferenceDirectory;
                }
                else
                {
                    referenceDirectory = FileHelper.GlobalCRM2011ReferenceDirectory;
                }
            }

            checkEditDebugInfo.Checked = _crmProject.GetProjectSettings<PluginSettings>().ProduceDebugInfo;
            buttonEditReferenceDirectory.Text = referenceDirectory;
            checkEditAllowDuplicateTypes.Checked = _crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateTypes;
            CheckEditAllowDuplicateResources.Checked = _crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateResources;

            // The output name falls back to the project name plus ".dll" and is joined to the
            // stored directory with a backslash. With directory "bin\Merged" and no name for
            // project "Plugins", the box shows "bin\Merged\Plugins.dll".
            var outputFileName = _crmProject.GetProjectSettings<PluginSettings>().ILMergeOutputAssemblyName ?? (_crmProject.NameWithoutExtension + ".dll");
            buttonEditILMergeOutputDirectory.Text = _crmProject.GetProjectSettings<PluginSettings>().ILMergeOuputDirectory + "\\" + outputFileName;
            // Both list boxes get new lists. Add and Remove change only these lists, and Update
            // later copies them into the settings, so Cancel leaves the settings' lists untouched.
            listBoxControlDuplicateTypes.DataSource = new List<ILMergeDuplicateType>(_crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes);
            listBoxControlReferenceDirectories.DataSource = new List<ILMergeReferenceDirectory>(_crmProject.GetProjectSettings<PluginSettings>().ReferenceDirectories);

            // Syncs the saved reference list with the project's copy-local references. Allowed
            // references are added with IncludeInILMerge true, "microsoft.xrm.client" ones are
            // added unchecked, and saved entries that are now disallowed are removed, with the
            // project saved right away.
            foreach (var vsReference in _vsProject.References.Where(r => r.CopyLocal))
            {
                var allowReference = true;

                foreach (var invalidReference in _invalidReferences)
                {
                    if (vsReference.Name.ToLowerInvariant().StartsWith(invalidReference) &&
                        !vsReference.Name.ToLowerInvariant().StartsWith("microsoft.xrm.client"))
                    {
                        allowReference = false;
                    }
                }

                // These names pass the invalid-prefix filter above, but they are not merged by
                // default.
                var isCrmReference = vsReference.Name.ToLowerInvariant().StartsWith("microsoft.xrm.client");

                var existingReference = _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences?.FirstOrDefault(r => r.Name == vsReference.Name);
                if (existingReference == null && allowReference && !isCrmReference)
                {
                    _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences.Add(new AssemblyReference() { Name = vsReference.Name, IncludeInILMerge = true });
                }
                else if (existingReference == null && allowReference && isCrmReference)
                {
                    _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences.Add(new AssemblyReference() { Name = vsReference.Name, IncludeInILMerge = false });
                }
                else if (existingReference != null && !allowReference)
                {
                    _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences.Remove(existingReference);
                    _crmProject.Save();
                }
            }

            // Second pass: saved references that no longer match a copy-local project reference
            // are gathered first. Removing them during the enumeration would change the collection
            // being walked.
            var messagesToRemove = new List<AssemblyReference>();

            foreach (var existingRef in _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences)
            {
                if (_vsProject.References.Where(r => r.Name == existingRef.Name && r.CopyLocal).Any() == false)
                {
                    messagesToRemove.Add(existingRef);
                }
            }

            foreach (var message in messagesToRemove)
            {
                _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences.Remove(message);
            }

            // The grid is bound to the settings collection itself, not a copy. Ticking "include in
            // merged assembly" changes those AssemblyReference objects directly.
            GridControlReferences.DataSource = _crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences;

            // The lookup starts disabled in the designer. Setting this checkbox raises
            // checkEditOverrideTargetFramework_CheckedChanged, which enables the lookup only when
            // the location is overridden.
            checkEditOverrideTargetFramework.Checked = _crmProject.GetProjectSettings<PluginSettings>().OverrideTargetFrameworkLocation;

            if (!checkEditOverrideTargetFramework.Checked)
            {
                // Without an override, the lookup shows the location derived from the Visual
                // Studio project's target framework.
                lookUpEditTargetFrameworkVersion.EditValue = _vsProject.TargetFrameworkVersion.GetTargetFrameworkLocation();
            }
            else
            {
                lookUpEditTargetFrameworkVersion.EditValue = _crmProject.GetProjectSettings<PluginSettings>().TargetFrameworkLocation;
            }


            // Called directly because setting Checked to the value it already has raises no
            // CheckedChanged. This keeps the tab pages' enabled state in step with the checkbox.
            OnCheckEditUseILMergeChanged();

            // The date rows are hidden in the designer and appear only when CRM returned a value.
            // The value is shown in local time.
            if (_pluginAssembly.CreatedOn.HasValue)
            {
                layoutControlItemCreatedOn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                DateEditCreatedOn.EditValue = _pluginAssembly.CreatedOn.GetValueOrDefault().ToLocalTime();
            }

            if (_pluginAssembly.ModifiedOn.HasValue)
            {
                layoutControlItemModifiedOn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                DateEditModifiedOn.EditValue = _pluginAssembly.ModifiedOn.GetValueOrDefault().ToLocalTime();
            }

            // Reached only when every await above succeeded.
            this.HideLoadingPanel();
        }

        #endregion

        #region Form Controls' Events

        #region Button Update

        /// <summary>
        /// Order: copy the controls into the settings and the assembly, rebuild if needed, create
        /// or update in CRM, then save the project and close with OK. Each early return leaves the
        /// dialog open without saving, and finally always hides the panel and resets the cursor.
        /// </summary>
        private async void SimpleButtonUpdate_Click(object sender, EventArgs e)
        {
            this.ShowLoadingPanel();

            try
            {
                Cursor = Cursors.WaitCursor;

                if (!_pluginAssembly.IsRegistered)
                {
                    this.UpdateLoadingPanelCaption("Registering plugin...");
                }
                else
                {
                    this.UpdateLoadingPanelCaption("Updating plugin...");
                }

                // TextEditName is disabled in the designer, so this normally writes back the name
                // shown by Load.
                _pluginAssembly.Name = TextEditName.Text;
                _pluginAssembly.Description = MemoEditDescription.Text;
                _crmProject.GetProjectSettings<PluginSettings>().UseILMerge = CheckEditUseILMerge.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().CopyAttributes = CheckEditCopyAttributes.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().Closed = CheckEditClosed.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().Log = CheckEditOutputLogFile.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().OverrideCRMReferenceDirectory = checkEditOverrideReferenceDirectory.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().OverrideTargetFrameworkLocation = checkEditOverrideTargetFramework.Checked;
                // The lookup's EditValue is the Location value member, so it is a string or null.
                _crmProject.GetProjectSettings<PluginSettings>().TargetFrameworkLocation = (string)lookUpEditTargetFrameworkVersion.EditValue;
                _crmProject.GetProjectSettings<PluginSettings>().CrmReferenceDirectory = buttonEditReferenceDirectory.Text;
                _crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateTypes = checkEditAllowDuplicateTypes.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateResources = CheckEditAllowDuplicateResources.Checked;
                _crmProject.GetProjectSettings<PluginSettings>().ProduceDebugInfo = checkEditDebugInfo.Checked;
                // Splits the combined box text, so "bin\Merged\Plugins.dll" is stored as directory
                // "bin\Merged" and name "Plugins.dll". Load joins the two again.
                _crmProject.GetProjectSettings<PluginSettings>().ILMergeOuputDirectory = Path.GetDirectoryName(buttonEditILMergeOutputDirectory.Text);
                _crmProject.GetProjectSettings<PluginSettings>().ILMergeOutputAssemblyName = Path.GetFileName(buttonEditILMergeOutputDirectory.Text);
                // The settings' lists are replaced with the working lists edited in this dialog.
                _crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes.Clear();
                _crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes.AddRange(listBoxControlDuplicateTypes.DataSource as List<ILMergeDuplicateType>);
                _crmProject.GetProjectSettings<PluginSettings>().ReferenceDirectories.Clear();
                _crmProject.GetProjectSettings<PluginSettings>().ReferenceDirectories.AddRange(listBoxControlReferenceDirectories.DataSource as List<ILMergeReferenceDirectory>);

                // The boxed radio values are cast back to the enums. This relies on the item
                // values in the designer matching the enum values.
                _pluginAssembly.IsolationMode = (Plug_inAssembly.eIsolationMode)RadioGroupIsolationMode.EditValue;
                _pluginAssembly.SourceType = (Plug_inAssembly.eSourceType)RadioGroupAssemblyLocation.EditValue;

                // Only Disk assemblies keep a file path. Database and GAC clear it.
                switch (_pluginAssembly.SourceType)
                {
                    case Plug_inAssembly.eSourceType.Database:
                    case Plug_inAssembly.eSourceType.GAC:
                        _pluginAssembly.Path = null;
                        break;
                    case Plug_inAssembly.eSourceType.Disk:
                        _pluginAssembly.Path = TextEditAssemblyFileName.Text;
                        break;
                }

                // && binds tighter than ||. A build runs when the ILMerge setting changed since
                // construction, for example from false to true. It also runs for a new assembly
                // with no id when ILMerge is on. Otherwise the content already held by
                // _pluginAssembly is uploaded.
                if (_initialILMergeSetting != _crmProject.GetProjectSettings<PluginSettings>().UseILMerge ||
                   _pluginAssembly.Id == Guid.Empty && _crmProject.GetProjectSettings<PluginSettings>().UseILMerge)
                {
                    this.UpdateLoadingPanelCaption("Building assembly...");

                    var result = await BuildHelper.BuildProjectAsync(_vsController.Application,
                        _vsController,
                        _organization,
                        _crmProject,
                        _vsProject as VsProject,
                        new FormProgressHelper(this));

                    if (result.Successfull)
                    {
                        // The built output file replaces the assembly content that will be sent to
                        // CRM.
                        _pluginAssembly.Content = FileHelper.GetPluginAssemblyFileContent(result.OutputFilePath);
                    }
                    else
                    {
                        XrmToolkit.ShowErrorMessage(
                            $"There was an error building the assembly.{Environment.NewLine}{result.Error}",
                            "Build Error");

                        // For this specific build error, a download page is opened in the browser
                        // after the error message.
                        if (result.Error.Contains("ILMerge must first be installed"))
                        {
                            Process.Start(@"https://plugin-tools.example/Plugins/DownloadILMerge");
                        }

                        Cursor = Cursors.Default;

                        // Returns with the form still open and the settings not saved. The outer
                        // finally still hides the panel.
                        return;
                    }
                }

                // CRM errors are logged and shown to the user here, and the form stays open
                // without saving the project.
                try
                {
                    if (!_pluginAssembly.IsRegistered)
                    {
                        this.UpdateLoadingPanelCaption("Uploading the assembly to CRM...");
                        // The new id is also stored in the project settings, so later runs of Load
                        // find the record by id rather than by name.
                        _pluginAssembly.Id = await _service.CreateAsync(_pluginAssembly);
                        _crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id = _pluginAssembly.Id;

                        // Add newly created plugin assembly to the selected solution
                        await _service.AddToSolutionAsync(_organization.SelectedSolution.UniqueName, 91, _crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id);

                        // When disk caching is on, the record is re-read by id, given the uploaded
                        // content, and written to a cache folder next to the organization's
                        // toolkit file.
                        if (_vsController.UserSettings.CachePluginAssembliesToDisk)
                        {
                            var plugin = await (from p in CrmQueryFactory.Queryable<Plug_inAssembly>(_service, new ColumnSet("modifiedon"), false)
                                                where p.PluginAssemblyId == _pluginAssembly.Id
                                                select new Plug_inAssembly()
                                                {
                                                    PluginAssemblyId = p.PluginAssemblyId
                                                }).FirstOrDefaultAsync();

                            plugin.Content = _pluginAssembly.Content;

                            FileHelper.CachePluginAssemblyToDisk(
                                Path.GetDirectoryName(_organization.XrmToolkitFile.FileName) + @"\",
                                plugin);
                        }

                        this.UpdateLoadingPanelCaption("Adding the assembly to the currently selected solution...");
                    }
                    else if (_pluginAssembly.IsDirty)
                    {
                        this.UpdateLoadingPanelCaption("Updating the assembly CRM...");
                        // Sent only when the record reports pending changes. Otherwise nothing
                        // goes to CRM, but the project is still saved and the dialog still closes
                        // with OK.
                        await _service.UpdateAsync(_pluginAssembly);

                        await _service.AddToSolutionAsync(_organization.SelectedSolution.UniqueName, 91, _crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id);

                        if (_vsController.UserSettings.CachePluginAssembliesToDisk)
                        {
                            var plugin = await (from p in CrmQueryFactory.Queryable<Plug_inAssembly>(_service, new ColumnSet("modifiedon"), false)
                                                where p.PluginAssemblyId == _pluginAssembly.Id
                                                select new Plug_inAssembly()
                                                {
                                                    PluginAssemblyId = p.PluginAssemblyId
                                                }).FirstOrDefaultAsync();

                            // As in the create branch, the queried record gets the content that
                            // was just uploaded before it is cached.
                            plugin.Content = _pluginAssembly.Content;

                            FileHelper.CachePluginAssemblyToDisk(
                                Path.GetDirectoryName(_organization.XrmToolkitFile.FileName) + @"\",
                                plugin);
                        }

                    }
                }
                catch (Exception exception)
                {
                    BitFactory.Logging.AssemblyLogger.LogException(exception, BitFactory.Logging.LogSeverity.Error, null);

                    XrmToolkit.ShowErrorMessage("There was an error registering the plugin: ",
                        "Plugin Error",
                        exception);

                    Cursor = Cursors.Default;

                    return;
                }

                // Persists every settings change made above and in Load, including the assembly id
                // and the grid edits.
                _crmProject.Save();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                // Failures outside the CRM calls, such as building or settings errors, are only
                // logged. No message is shown and the dialog stays open.
                BitFactory.Logging.AssemblyLogger.LogException(exception, BitFactory.Logging.LogSeverity.Error, "There was an error trying to add the plugin assembly to CRM.");
            }
            finally
            {
                this.HideLoadingPanel();
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Button Cancel

        /// <summary>
        /// Closes without copying the controls back and without calling Save.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region CheckEditUseILMerge_CheckedChanged

        private void CheckEditUseILMerge_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckEditUseILMergeChanged();
        }

        /// <summary>
        /// Enables or disables every ILMerge tab page together, following the checkbox.
        /// </summary>
        private void OnCheckEditUseILMergeChanged()
        {
            foreach (DevExpress.XtraLayout.LayoutGroup tabPage in TabbedControlGroupILMerge.TabPages)
            {
                tabPage.Enabled = CheckEditUseILMerge.Checked;
            }
        }

        #endregion

        #region RadioGroupAssemblyLocation

        /// <summary>
        /// BeginUpdate and EndUpdate group the visibility changes into a single relayout. Disk and
        /// GAC hide the ILMerge group and uncheck ILMerge, which disables its tab pages through
        /// CheckEditUseILMerge_CheckedChanged.
        /// </summary>
        private void RadioGroupAssemblyLocation_EditValueChanged(object sender, EventArgs e)
        {
            layoutControl1.BeginUpdate();

            switch ((Plug_inAssembly.eSourceType)RadioGroupAssemblyLocation.EditValue)
            {
                case Plug_inAssembly.eSourceType.Database:
                    layoutControlGroupDiskLocation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupILMerge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    simpleLabelItemGAC.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                case Plug_inAssembly.eSourceType.Disk:
                    layoutControlGroupILMerge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupDiskLocation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    simpleLabelItemGAC.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    CheckEditUseILMerge.Checked = false;
                    break;
                case Plug_inAssembly.eSourceType.GAC:
                    simpleLabelItemGAC.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroupDiskLocation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupILMerge.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    CheckEditUseILMerge.Checked = false;
                    break;
            }

            layoutControl1.EndUpdate();
        }

        #endregion

        #region buttonEditReferenceDirectory_ButtonClick

        /// <summary>
        /// The chosen folder is stored relative to the project when it lies inside the solution.
        /// </summary>
        private void buttonEditReferenceDirectory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                buttonEditReferenceDirectory.Text = GetPathOrRelativePath(folderBrowserDialog.SelectedPath);
            }
        }

        #endregion

        #region checkEditOverrideReferenceDirectory_CheckedChanged

        /// <summary>
        /// The directory picker can be used only while the override is checked.
        /// </summary>
        private void checkEditOverrideReferenceDirectory_CheckedChanged(object sender, EventArgs e)
        {
            buttonEditReferenceDirectory.Enabled = checkEditOverrideReferenceDirectory.Checked;
        }

        #endregion

        #region barButtonItemAddDuplicateType_ItemClick

        /// <summary>
        /// Adds the entered type name to the dialog's working list. The settings change only when
        /// Update copies this list.
        /// </summary>
        private void barButtonItemAddDuplicateType_ItemClick(object sender, ItemClickEventArgs e)
        {
            var textInputForm = new TextInputForm("Duplicate Type", "Please enter the name of the duplicate type:");

            if (textInputForm.ShowDialog() == DialogResult.OK)
            {
                var dataSource = listBoxControlDuplicateTypes.DataSource as List<ILMergeDuplicateType>;
                dataSource.Add(new ILMergeDuplicateType() { TypeName = textInputForm.EditValue });
            }
        }

        #endregion

        #region barButtonItemRemoveDuplicateType_ItemClick

        /// <summary>
        /// Does nothing when no row is selected.
        /// </summary>
        private void barButtonItemRemoveDuplicateType_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (listBoxControlDuplicateTypes.SelectedItem != null)
            {
                var dataSource = listBoxControlDuplicateTypes.DataSource as List<ILMergeDuplicateType>;
                dataSource.Remove(listBoxControlDuplicateTypes.SelectedItem as ILMergeDuplicateType);
            }
        }

        #endregion

        #region barButtonItemAddReference_ItemClick

        /// <summary>
        /// Adds to the working list of reference directories, using the same relative-path rule as
        /// the reference directory picker.
        /// </summary>
        private void barButtonItemAddReference_ItemClick(object sender, ItemClickEventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                var path = GetPathOrRelativePath(folderBrowserDialog.SelectedPath);
                var dataSource = listBoxControlReferenceDirectories.DataSource as List<ILMergeReferenceDirectory>;
                dataSource.Add(new ILMergeReferenceDirectory() { FilePath = path });
            }
        }

        /// <summary>
        /// The solution-directory prefix test ignores case, but the relative path is built from the
        /// project file's folder. With solution C:\Src and project C:\Src\Plugins\Plugins.csproj,
        /// picking C:\Src\Lib gives a path relative to C:\Src\Plugins. A folder outside the
        /// solution is returned unchanged.
        /// </summary>
        private string GetPathOrRelativePath(string path)
        {
            var solutionDirectory = _vsProject.Solution.DirectoryPath;

            if (path.ToUpperInvariant().StartsWith(solutionDirectory.ToUpperInvariant()))
            {
                var projectFile = new FileInfo(_vsProject.FilePath);
                path = FileHelper.GetRelativePath(projectFile.DirectoryName, path);
            }

            return path;
        }

        #endregion

        #region barButtonItemRemoveReference_ItemClick

        /// <summary>
        /// Does nothing when no directory is selected.
        /// </summary>
        private void barButtonItemRemoveReference_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (listBoxControlReferenceDirectories.SelectedItem != null)
            {
                var dataSource = listBoxControlReferenceDirectories.DataSource as List<ILMergeReferenceDirectory>;
                dataSource.Remove(listBoxControlReferenceDirectories.SelectedItem as ILMergeReferenceDirectory);
            }
        }

        #endregion

        #region checkEditAllowDuplicateTypes_CheckedChanged

        /// <summary>
        /// The designer starts both buttons disabled. Load setting the checkbox to true raises this
        /// handler and enables them.
        /// </summary>
        private void checkEditAllowDuplicateTypes_CheckedChanged(object sender, EventArgs e)
        {
            barButtonItemAddDuplicateType.Enabled = checkEditAllowDuplicateTypes.Checked;
            barButtonItemRemoveDuplicateType.Enabled = checkEditAllowDuplicateTypes.Checked;
        }

        #endregion

        #region buttonEditILMergeOutputDirectory_ButtonClick

        /// <summary>
        /// The box text is resolved against the current build file before the dialog opens. A
        /// missing folder is created first, so the dialog can start in it, and this happens even if
        /// the user then cancels.
        /// </summary>
        private void buttonEditILMergeOutputDirectory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var currentFile = ((VsProject)_vsProject).CurrentBuildFileName;
            var outputPath = FileHelper.GetPathFromRelativePath(buttonEditILMergeOutputDirectory.Text, currentFile);

            var saveFileDialog = new SaveFileDialog()
            {
                CheckFileExists = false,
                AddExtension = true,
                FileName = outputPath,
                Filter = "*.dll|*.dll",
                InitialDirectory = Path.GetDirectoryName(outputPath),
                OverwritePrompt = false,
                CheckPathExists = false
            };

            if (!Directory.Exists(Path.GetDirectoryName(saveFileDialog.FileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(saveFileDialog.FileName));
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var result = saveFileDialog.FileName;

                if (result.ToLowerInvariant().StartsWith(currentFile.ToLowerInvariant()))
                {
                    // Strips the build path and one separator. With base "C:\Src\Plugins" and
                    // choice "C:\Src\Plugins\bin\Out.dll", the result is "bin\Out.dll". Paths
                    // outside that base stay absolute.
                    result = result.Substring(currentFile.Length + 1);
                }

                buttonEditILMergeOutputDirectory.Text = result;
            }
        }

        #endregion

        #region checkEditOverrideTargetFramework_CheckedChanged

        /// <summary>
        /// The target framework lookup can be edited only while the override is checked.
        /// </summary>
        private void checkEditOverrideTargetFramework_CheckedChanged(object sender, EventArgs e)
        {
            lookUpEditTargetFrameworkVersion.Enabled = checkEditOverrideTargetFramework.Checked;
        }

        #endregion

        #endregion

        #endregion
    }
}
