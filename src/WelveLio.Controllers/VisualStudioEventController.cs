/*
 * Connects a Visual Studio solution to a CRM organization by listening to automation, menu and
 * project-document events. When a solution opens, the toolkit configuration file beside it is
 * loaded (or a legacy file is migrated), and a connect form may be shown whose callback builds the
 * connection. That callback then drops stale file links, refreshes organization details, loads the
 * metadata cache and removes links to records that no longer exist in CRM. LinkCurrentSolution
 * does the same setup for a newly linked solution and creates the files it needs. The connection,
 * user id and new-solution flag are shared state, and OnSolutionClosing clears them.
 */
using BitFactory.Logging;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using SS.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI.Forms;
using WelveLio.UI.Menus;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using SolutionsLegacy = PRINETOR.CrmSolutionManager.Legacy.Helpers;
using Microsoft.VisualStudio.Threading;
using ProxyFile = WelveLio.Common.ApplicationObjects.ProxyFile;
using Project = WelveLio.Common.ApplicationObjects.Project;
using Microsoft.Xrm.Sdk.Query;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using FileHelper = WelveLio.Common.Helpers.FileHelper;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.Controllers
{
    public partial class VisualStudioEventController : IDisposable, Microsoft.VisualStudio.Shell.Interop.IVsTrackProjectDocumentsEvents2
    {
        /// <summary>
        /// Root automation object. The constructor also casts it to the OLE service provider to
        /// reach the project-document tracking service.
        /// </summary>
        private DTE2 _application;
        /// <summary>
        /// The automation event objects are kept in fields because handlers on a COM event source
        /// only keep firing while a reference to that source is held.
        /// </summary>
        private SolutionEvents _solutionEvents;
        /// <summary>
        /// Stays null when the VB project-items event source cannot be obtained in the constructor.
        /// </summary>
        private ProjectItemsEvents _vbProjectItemsEvents;
        private ProjectItemsEvents _cSharpProjectItemsEvents;
        private DocumentEvents _documentEvents;
        private CommandEvents _commandEvents;
        private OleMenuCommandService _menuCommandService;
        private MenuCommandLogic _menuCommandLogic;
        private UserSettings _userSettings;
        private FileController _fileController;
        private CacheController _cacheController;
        private LicensingController _licensingController;
        /// <summary>
        /// Cookie returned when this object subscribes to the project-document tracker. It
        /// identifies this subscription with that service.
        /// </summary>
        private uint _dwCookie;
        /// <summary>
        /// True from the start of new-solution creation until it is cancelled or the solution and
        /// projects exist. While it is true, OnSolutionOpened returns at once, so a half-built
        /// solution is not mapped to an organization.
        /// </summary>
        private bool _isCreatingNewSolution;
        /// <summary>
        /// File types that OnLoggedOnToOrganization keeps even when no local file backs them. Every
        /// other type is removed from the organization when its path is empty or missing.
        /// </summary>
        private List<eXrmToolkitFileType> _filesNotToRemoveIfMissing = new List<eXrmToolkitFileType>()
        {
            eXrmToolkitFileType.BusinessRuleWorkflow,
            eXrmToolkitFileType.CrmEntityProperty,
            eXrmToolkitFileType.ActionCallWorkflow,
            eXrmToolkitFileType.PluginType,
            eXrmToolkitFileType.CrmEntity,
            eXrmToolkitFileType.OptionSet
        };
        /// <summary>
        /// Connection for the linked organization. It is set by LinkCurrentSolution or
        /// OnLoggedOnToOrganization and reset to null when the solution closes.
        /// </summary>
        private ConnectionInfo _currentConnectionInfo;
        /// <summary>
        /// Initial and maximum count are both 1, so at most one caller can hold it at a time.
        /// </summary>
        private SemaphoreSlim _publishToCrmLock = new SemaphoreSlim(1, 1);
        private IOrganizationService _publishingService;

        #region Visual Studio Events

        /// <summary>
        /// Raised by OnSolutionClosing before the file and cache controllers unload, so subscribers
        /// still see the loaded state.
        /// </summary>
        public event EventHandler SolutionClosing;

        public event EventHandler<LinkOrganizationEventArgs> NewOrganizationLinked;

        public VisualStudioEventController(DTE2 application, OleMenuCommandService menuCommandService, JoinableTaskFactory joinableTaskFactory)
        {
            // The order matters: settings are loaded first because the licensing controller and
            // the stored application version both depend on them.
            AssemblyLogger.LogDebug("VisualStudioEventController constructor called");
            _application = application;
            _userSettings = UserSettings.Load(FileHelper.ConfigurationFilePath);
            _licensingController = new LicensingController(_userSettings, XrmToolkit.XrmToolkitVersion);
            _licensingController.LoadLicensing();
            _menuCommandService = menuCommandService;
            _menuCommandLogic = new MenuCommandLogic(_application, _menuCommandService, this);
            // Both controllers receive the synchronization context current at construction, along
            // with this controller.
            _fileController = new FileController(this, _application, joinableTaskFactory, SynchronizationContext.Current);
            _cacheController = new CacheController(this, _application, SynchronizationContext.Current);
            // On first run only the major version is recorded, with minor set to 0; for example,
            // toolkit version 8.3 is stored as 8.0, then saved.
            if (_userSettings.ApplicationVersion == null)
            {
                _userSettings.ApplicationVersion = new Version(XrmToolkit.XrmToolkitVersion.Major, 0);
                _userSettings.Save();
            }
            // When Events is null, the solution, document and command event fields stay null.
            if (_application.Events != null)
            {
                _solutionEvents = _application.Events.SolutionEvents;
                _documentEvents = _application.Events.DocumentEvents;
                _commandEvents = _application.Events.CommandEvents;
            }
            // Each language's project-items source is fetched in its own try, so a failure for VB
            // still lets the C# source attach. Any failure is only logged.
            try
            {
                _vbProjectItemsEvents = (ProjectItemsEvents)_application.Events.GetObject("VBProjectItemsEvents");
            }
            catch (Exception)
            {
                AssemblyLogger.LogDebug("Unable to attach to the VB project events.");
            }
            try
            {
                _cSharpProjectItemsEvents = (ProjectItemsEvents)_application.Events.GetObject("CSharpProjectItemsEvents");
            }
            catch (Exception)
            {
                AssemblyLogger.LogDebug("Unable to attach to the C# project events.");
            }
            // Skin registration errors are logged as critical, but construction continues with the
            // default look.
            try
            {
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.Skins.SkinManager.EnableFormSkins();
                UserLookAndFeel.Default.SkinName = GetSkinName();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Critical, "There was an error registering the DevExpress skins.");
            }
            try
            {
                // QueryService returns an AddRef'd interface pointer. GetObjectForIUnknown wraps
                // it in a runtime-callable wrapper that holds its own reference, so the Release
                // below balances the reference from QueryService.
                Microsoft.VisualStudio.OLE.Interop.IServiceProvider serviceProvider = (Microsoft.VisualStudio.OLE.Interop.IServiceProvider)_application;
                Guid guid = typeof(SVsTrackProjectDocuments).GUID,
                    iid = typeof(IVsTrackProjectDocuments2).GUID;
                IntPtr intPtr;
                serviceProvider.QueryService(ref guid, ref iid, out intPtr);
                IVsTrackProjectDocuments2 docTracker = (IVsTrackProjectDocuments2)Marshal.GetObjectForIUnknown(intPtr);
                Marshal.Release(intPtr);
                // Subscribes this instance, which implements IVsTrackProjectDocumentsEvents2, to
                // project-document notifications. Any failure in this block is swallowed, so the
                // controller is still built, just without tracking.
                docTracker.AdviseTrackProjectDocumentsEvents(this, out _dwCookie);
            }
            catch (Exception)
            {
            }
        }

        public DTE2 Application
        {
            get
            {
                return _application;
            }
        }

        #region Menu Commands

        #region Global Menu Commands

        void GlobalMenuCommands_CreatingNewSolution(object sender, EventArgs e)
        {
            _isCreatingNewSolution = true;
        }

        void GlobalMenuCommands_CancelledCreatingNewSolution(object sender, EventArgs e)
        {
            _isCreatingNewSolution = false;
        }

        /// <summary>
        /// Being async void, the menu logic cannot await linking; an exception here surfaces on the
        /// synchronization context rather than to the caller.
        /// </summary>
        async void GlobalMenuCommands_CreatedNewSolution(object sender, LinkOrganizationEventArgs e)
        {
            await LinkCurrentSolution(e);
        }

        #endregion Global Menu Commands

        #region Solution Menu Commands

        async void SolutionMenuCommands_NewOrganizationLinked(object sender, LinkOrganizationEventArgs e)
        {
            await LinkCurrentSolution(e);
        }

        /// <summary>
        /// Does nothing unless a solution is open. Otherwise it creates or loads the configuration
        /// file, builds and saves the organization entry, records user connection settings, and
        /// fills the metadata cache.
        /// </summary>
        private async Task LinkCurrentSolution(LinkOrganizationEventArgs e)
        {
            if (_application.Solution != null && _application.Solution.IsOpen)
            {
                _currentConnectionInfo = e.ConnectionInfo;
                string xrmToolkitFileName = FileHelper.GetSuggestedXrmToolkitFileName(_application.Solution.FileName);
                // An empty configuration file is saved first, so the load below always finds a
                // file.
                if (!File.Exists(xrmToolkitFileName))
                {
                    XrmToolkitFile file = new XrmToolkitFile();
                    file.FileName = xrmToolkitFileName;
                    file.Save();
                }
                this.FileController.LoadXrmToolkitFile(xrmToolkitFileName);
                CrmOrganization crmOrganization = new CrmOrganization();
                crmOrganization.OrganizationURL = e.ConnectionInfo.OrganizationURL;
                crmOrganization.HomeRealmUri = e.ConnectionInfo.HomeRealmURL;
                crmOrganization.MFAAppId = e.ConnectionInfo.MFAAppId;
                crmOrganization.MFAReturnUrl = e.ConnectionInfo.MFAReturnURL;
                crmOrganization.ConnectionProtocol = e.ConnectionInfo.ConnectionProtocol;
                crmOrganization.SelectedSolution = e.CurrentSolution;
                crmOrganization.OrganizationName = e.OrganizationName;
                crmOrganization.OrganizationDisplayName = e.OrganizationDisplayName;
                crmOrganization.UserFriendlyName = e.OrganizationFriendlyName;
                crmOrganization.OrganizationVersion = e.OrganizationVersion;
                crmOrganization.ConnectionType = e.ConnectionInfo.ConnectionType;
                // Preferences start from a Clone of the user's default CRM preferences.
                crmOrganization.OrganizationPreferences = _userSettings.DefaultCrmPreferences.Clone();

                // The proxy generation option is forced to EarlyBoundXml whatever the defaults
                // specify.
                crmOrganization.OrganizationPreferences.ProxyClassGenerationOptions = WelveLio.Common.eProxyClassGenerationOptions.EarlyBoundXml;
                this.FileController.LoadOrganization(crmOrganization);
                this.FileController.XrmToolkitFile.Save();
                // The caption comes from the organization just loaded; a friendly name of "Sales
                // Test" gives "CRM (Sales Test)".
                UpdateCRMMenuCaptions("CRM (" + CurrentOrganization.UserFriendlyName + ")");
                string userSettingsFilePath = FileHelper.GetSuggestedXrmToolkitUserSolutionsFileName(_application.Solution.FileName);
                this.FileController.LoadUserSolutionSettingsFile(userSettingsFilePath);
                XrmToolkitUserSolutionSetting solution = new XrmToolkitUserSolutionSetting();
                solution.OrganizationURL = e.ConnectionInfo.OrganizationURL;
                solution.WindowsLoginName = Environment.UserName;
                solution.RecentUsername = e.ConnectionInfo.UserName;
                // The password is stored only when the user chose to remember it. Otherwise null
                // is written and StoreRecentPassword is false.
                solution.RecentPassword = e.ConnectionInfo.RememberPassword ? e.ConnectionInfo.Password : null;
                solution.StoreRecentPassword = e.ConnectionInfo.RememberPassword;
                solution.ConnectionString = e.ConnectionInfo.ConnectionString;
                this.FileController.UserSolutionSettingsFile.UserSolutionSettings.Add(solution);
                // The new entry is appended and also marked as the most recent setting before the
                // file is saved.
                this.FileController.UserSolutionSettingsFile.RecentSetting = solution;
                this.FileController.UserSolutionSettingsFile.Save();
                string cacheFilePath = FileHelper.GetSuggestedMetadataCacheFileName(_application.Solution.FileName);
                // The cache file must be loaded before the organization's data is fetched into it.
                _cacheController.LoadCache(cacheFilePath);
                await _cacheController.LoadCachedDataForOrganizationAsync(e.ConnectionInfo);
            }
        }

        #endregion

        #region Application Menu Commands

        void GlobalMenuCommands_CreatedNewSolutionAndProjects(object sender, EventArgs e)
        {
            _isCreatingNewSolution = false;
        }

        #endregion Application Menu Commands

        #endregion Menu Commands

        #region Solution Mapping
        /// <summary>
        /// Async void handler: all work after the guards sits in one try so that exceptions are
        /// logged instead of escaping to the synchronization context.
        /// </summary>
        async void OnSolutionOpened()
        {
            if (_isCreatingNewSolution)
            {
                return;
            }

            // Returns when no solution is open or it has no full path yet, because every file path
            // below is derived from that path.
            if (string.IsNullOrWhiteSpace(_application.Solution?.FullName))
            {
                return;
            }

            try
            {
                string solutionName = _application.Solution.FullName;
                AssemblyLogger.LogDebug("Solution opened: " + solutionName);
                AssemblyLogger.LogDebug("Calculating the expected xrm file paths...");
                string xrmToolkitConfigurationFilePath = FileHelper.GetSuggestedXrmToolkitFileName(solutionName);
                string crmSolutionManagerConfigurationFilePath = SolutionsLegacy.FileHelper.GetSuggestedCrmSolutionManagerFileName(solutionName);
                AssemblyLogger.LogInfo("Searching for xrm file: " + xrmToolkitConfigurationFilePath);
                // The toolkit file takes priority; the legacy file is only examined when no
                // toolkit file exists. With neither file present, nothing happens.
                if (File.Exists(xrmToolkitConfigurationFilePath))
                {
                    AssemblyLogger.LogInfo("Loading the xrm file: " + xrmToolkitConfigurationFilePath);
                    // When the load fails, no user settings are loaded and no connect form
                    // appears; only the error message is shown.
                    if (this.FileController.LoadXrmToolkitFile(xrmToolkitConfigurationFilePath))
                    {
                        string userSettingsFilePath = FileHelper.GetSuggestedXrmToolkitUserSolutionsFileName(solutionName);
                        this.FileController.LoadUserSolutionSettingsFile(userSettingsFilePath);
                        if (_userSettings.PromptToLogonToOrganizationWhenOpeningALinkedSolution)
                        {
                            AssemblyLogger.LogDebug("Prompting to logon to the CRM organization...");
                            frmConnectToOrganization frmConnectToOrganization = new frmConnectToOrganization(this.FileController,
                                new ConnectToOrganizationDelegate(OnLoggedOnToOrganization));
                            // The form is shown modelessly. Work continues in
                            // OnLoggedOnToOrganization when the form invokes the delegate, not
                            // when this method ends.
                            frmConnectToOrganization.Show();
                        }
                        else
                        {
                            AssemblyLogger.LogDebug("PromptToLogonToOrganizationWhenOpeningALinkedSolution = false. Not prompting to logon.");
                        }
                    }
                    else
                    {
                        XrmToolkit.ShowErrorMessage("There was an error loading the '" + Path.GetFileName(xrmToolkitConfigurationFilePath) + "'" + Environment.NewLine +
                                        "Please ensure that you have read and edit privileges for the file and that you have rights to check the file out of your source control system if applicable.", "Error");
                    }
                }
                else if (File.Exists(crmSolutionManagerConfigurationFilePath))
                {
                    // The migration runs on a thread-pool thread. The await resumes on the
                    // caller's synchronization context when one exists, before the form is
                    // created.
                    await Task.Run(() =>
                    {
                        SolutionsLegacy.FileManagementHelper.MigrateFileToXrmToolkit(this.FileController, solutionName, true);
                    });
                    // XrmToolkitFile being non-null is how success of the migration is detected
                    // here.
                    if (this.FileController.XrmToolkitFile != null && _userSettings.PromptToLogonToOrganizationWhenOpeningALinkedSolution)
                    {
                        frmConnectToOrganization frmConnectToOrganization = new frmConnectToOrganization(this.FileController,
                            new ConnectToOrganizationDelegate(OnLoggedOnToOrganization));
                        frmConnectToOrganization.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);
            }
        }

        #region Public Properties

        /// <summary>
        /// Set from the connect form at logon and reset to null when the solution closes.
        /// </summary>
        private Guid? _currentUserId;
        public Guid? CurrentUserId
        {
            get
            {
                return _currentUserId;
            }
        }

        #endregion

        /// <summary>
        /// Continuation of the connect form. It rebuilds the connection, prunes file links,
        /// refreshes organization details, reloads the cache and finally verifies CRM records.
        /// </summary>
        internal async Task OnLoggedOnToOrganization(frmConnectToOrganization connectionForm)
        {
            // Switches to the main thread first, because the menu captions, DTE solution and
            // status bar are used below.
            await Microsoft.VisualStudio.Shell.ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync(new System.Threading.CancellationToken());
            _currentConnectionInfo = new ConnectionInfo()
            {
                UserName = connectionForm.Username,
                Password = connectionForm.Password,
                OrganizationURL = connectionForm.SelectedOrgization.OrganizationURL,
                MFAAppId = connectionForm.SelectedOrgization.MFAAppId,
                MFAReturnURL = connectionForm.SelectedOrgization.MFAReturnUrl,
                ConnectionProtocol = connectionForm.SelectedOrgization.ConnectionProtocol,
                HomeRealmURL = connectionForm.SelectedOrgization.HomeRealmUri,
                RememberPassword = connectionForm.RememberPassword,
                ConnectionType = connectionForm.ConnectionType,
                ConnectionString = connectionForm.ConnectionString
            };
            _currentUserId = connectionForm.CurrentUserId;
            // The organization is loaded from the new connection before the caption and the file
            // scan read CurrentOrganization.
            this.FileController.LoadOrganization(_currentConnectionInfo);
            UpdateCRMMenuCaptions("CRM (" + CurrentOrganization.UserFriendlyName + ")");
            // Removals are collected and applied after the scan, so project file lists change only
            // once every file has been checked.
            List<FileBase> filesRemoved = new List<FileBase>();
            foreach (FileBase file in this.FileController.CurrentOrganization.AllFiles)
            {
                try
                {
                    eXrmToolkitFileType type = FileHelper.GetXrmToolkitType(file);
                    // For example, a CrmEntity file with no local file is kept. A file of any
                    // other type with an empty path, or a path that does not exist, is removed.
                    if (!_filesNotToRemoveIfMissing.Contains(type))
                    {
                        string filePath = this.FileController.GetFilePath(file);
                        if (String.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                        {
                            filesRemoved.Add(file);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // A file whose check throws is also treated as missing and removed.
                    AssemblyLogger.LogException(exception, LogSeverity.Critical,
                        "There was an error checking the file to see if it exists: " + file.Name);
                    filesRemoved.Add(file);
                }
            }
            foreach (FileBase file in filesRemoved)
            {
                file.Project.RemoveFile(file);
            }
            // Saved before any network call, so the pruned list persists even if the organization
            // refresh below fails.
            await this.FileController.XrmToolkitFile.SaveAsync();

            //Update the organization information
            IOrganizationService service = await _currentConnectionInfo.CreateNewOrganizationServiceAsync();
            try
            {
                try
                {
                    // The first attempt uses RetrieveCurrentOrganizationRequest. If it throws,
                    // including when the version string cannot be parsed, the fallback query below
                    // is used.
                    RetrieveCurrentOrganizationResponse orgDetails = await service.ExecuteAsync(new RetrieveCurrentOrganizationRequest()) as RetrieveCurrentOrganizationResponse;
                    CurrentOrganization.OrganizationDisplayName = orgDetails.Detail.FriendlyName;
                    CurrentOrganization.OrganizationName = orgDetails.Detail.UniqueName;
                    CurrentOrganization.OrganizationVersion = new System.Version(orgDetails.Detail.OrganizationVersion);
                }
                catch (Exception)
                {
                    Organization org = await CrmHelper.GetOrganizationDetailsAsync(service);
                    // The fallback source supplies one name, so the display name and the unique
                    // name both receive OrganizationName.
                    CurrentOrganization.OrganizationDisplayName = org.OrganizationName;
                    CurrentOrganization.OrganizationName = org.OrganizationName;
                    CurrentOrganization.OrganizationVersion = new System.Version(org.InitialVersion);
                }
                // A solution migrated from CRM Solution Manager is known by its id only.
                if (CurrentOrganization.SelectedSolution != null && string.IsNullOrEmpty(CurrentOrganization.SelectedSolution.UniqueName))
                {
                    // Only the uniquename column is requested, and it is copied onto the selected
                    // solution.
                    Entity solution = await service.RetrieveAsync(new Entity("solution", CurrentOrganization.SelectedSolution.Id), new ColumnSet("uniquename"));
                    CurrentOrganization.SelectedSolution.UniqueName = solution.GetAttributeValue<string>("uniquename");
                }
                // Reached only when the details and any solution lookup succeed; otherwise the
                // outer catch logs and the organization is not saved here.
                CurrentOrganization.Save();
            }
            catch (Exception exception)
            {
                AssemblyLogger.LogException(exception, LogSeverity.Exception, "Unable to retrieve the information for the current organization.");
            }
            finally
            {
                // The service is disposed in every case, but only when its concrete type
                // implements IDisposable.
                if (service is IDisposable)
                {
                    (service as IDisposable)?.Dispose();
                }
            }

            //Load the cache from file
            string cacheFilePath = FileHelper.GetSuggestedMetadataCacheFileName(_application.Solution.FullName);
            // A cache that fails to load is deleted and loaded once more from scratch. A second
            // failure is not caught here and faults the returned task.
            try
            {
                this.CacheController.LoadCache(cacheFilePath);
            }
            catch (Exception exception)
            {
                AssemblyLogger.LogException(exception, LogSeverity.Critical, "There was an error loading the local cache.");
                AssemblyLogger.LogInfo("Creating and loading the cache.");
                System.IO.File.Delete(cacheFilePath);
                this.CacheController.LoadCache(cacheFilePath);
            }
            _application.StatusBar.Animate(true, vsStatusAnimation.vsStatusAnimationGeneral);
            // Progress 1 of 2 shows a half-filled bar with the message while the metadata is
            // downloaded. The next lines stop the animation and clear the bar.
            _application.StatusBar.Progress(true, "Downloading metadata from CRM...", 1, 2);
            await this.CacheController.LoadCachedDataForOrganizationAsync(_currentConnectionInfo);
            _application.StatusBar.Animate(false, null);
            _application.StatusBar.Progress(false, "", 0, 0);
            _application.StatusBar.Clear();
            // Runs only after the cache is loaded, because the option-set check reads cached
            // entity metadata first.
            await EnsureExistsInCRM();
        }

        /// <summary>
        /// Removes file and project links whose CRM record no longer exists, then saves once at the
        /// end. A query that throws keeps the link, because a failed lookup is not proof that the
        /// record is gone.
        /// </summary>
        internal async Task EnsureExistsInCRM()
        {
            IOrganizationService service = await CurrentConnectionInfo.CreateNewOrganizationServiceAsync();
            List<FileBase> filesToCheck = CurrentOrganization.AllFiles;
            foreach (FileBase file in filesToCheck)
            {
                eXrmToolkitFileType type = FileHelper.GetXrmToolkitType(file);
                string entityLogicalName = string.Empty;
                // Types without a CRM entity throw here, leaving the name empty. The default
                // branch then skips them.
                try
                {
                    entityLogicalName = FileHelper.GetEntityTypeName(type);
                }
                catch (Exception ex)
                {
                    //Ignore any exceptions - it just means the type doesn't have a corresponding CRM entity
                }
                switch (type)
                {
                    case eXrmToolkitFileType.CrmEntity:
                    case eXrmToolkitFileType.CrmEntityProperty:
                    case eXrmToolkitFileType.PluginType:
                    case eXrmToolkitFileType.RegisteredPluginStep:
                    case eXrmToolkitFileType.PluginAssembly:
                        //Do nothing
                        break;

                    // An entity found in the cache needs no query and is kept. Only uncached
                    // entities are looked up, with RetrieveAsIfPublished so unpublished entities
                    // also count as existing.
                    case eXrmToolkitFileType.OptionSet:
                        {
                            string logicalName = ((ProxyFile)file).EntityLogicalName;
                            EntityMetadata entityMetadata = CacheController.EntityMetadatas.FirstOrDefault(m => m.LogicalName == logicalName);
                            if (entityMetadata == null)
                            {
                                try
                                {
                                    var request = new RetrieveEntityRequest { EntityFilters = EntityFilters.Entity, LogicalName = logicalName, RetrieveAsIfPublished = true };
                                    OrganizationResponse response = await service.ExecuteAsync(request);
                                    entityMetadata = ((RetrieveEntityResponse)response).EntityMetadata;
                                }
                                catch (FaultException<OrganizationServiceFault> ex) when (ex.Detail?.ErrorCode == DoesNotExistErrorCode)
                                {
                                    //It just means the entity doesn't exist in CRM
                                }
                                catch (Exception ex)
                                {
                                    //Keep the link when CRM could not be queried
                                    AssemblyLogger.LogException(ex, LogSeverity.Exception, "Unable to check CRM for file: " + file.Name);
                                    // Inside the switch, continue moves on to the next file of the
                                    // loop, skipping the removal check.
                                    continue;
                                }
                                if (entityMetadata == null)
                                {
                                    AssemblyLogger.LogInfo("Entity Metadata for file '" + file.Name + "' not found in CRM with logical name '" + logicalName + "'. Removing link to CRM.");
                                    file.Project.RemoveFile(file);
                                }
                            }
                            break;
                        }

                    default:
                        {
                            // Only downloadable types that map to an entity are checked; the
                            // record is looked up by the file's CrmId.
                            if (FileHelper.ValidFileTypesToDownload.Contains(type) && !String.IsNullOrWhiteSpace(entityLogicalName))
                            {
                                EntityReference entityRef = new EntityReference(entityLogicalName, file.CrmId);
                                Entity entity = null;
                                try
                                {
                                    entity = await CrmQueryFactory.Queryable(service, entityRef.LogicalName, null, false).Where(a => a.Id == entityRef.Id).FirstOrDefaultAsync();
                                }
                                catch (Exception ex)
                                {
                                    //Keep the link when CRM could not be queried
                                    AssemblyLogger.LogException(ex, LogSeverity.Exception, "Unable to check CRM for file: " + file.Name);
                                    continue;
                                }
                                // A successful query that returns no row means the record is gone,
                                // and the file link is removed.
                                if (entity == null)
                                {
                                    AssemblyLogger.LogInfo("'" + file.Name + "' not found in CRM with Id: " + file.CrmId.ToString() + ". Removing link to CRM.");
                                    file.Project.RemoveFile(file);
                                }
                                entity = null;
                            }
                            break;
                        }
                }
            }

            // ToList takes a snapshot, so removing projects during the loop does not change the
            // sequence being enumerated.
            List<Project> projectsToDelete = CurrentOrganization.Projects.ToList();
            foreach (Project project in projectsToDelete)
            {
                if (project.GetProjectSettings<SilverlightSettings>() != null)
                {
                    SilverlightSettings projectSettings = project.GetProjectSettings<SilverlightSettings>();
                    Entity entity = null;
                    try
                    {
                        // Reading CrmId.Value throws when the id is null. That happens inside the
                        // try, so such a project is logged and kept.
                        EntityReference entityRef = new EntityReference(FileHelper.GetEntityTypeName(eXrmToolkitFileType.SilverlightApplication), projectSettings.CrmId.Value);
                        entity = await CrmQueryFactory.Queryable(service, entityRef.LogicalName, null, false).Where(a => a.Id == entityRef.Id).FirstOrDefaultAsync();
                    }
                    catch (Exception ex)
                    {
                        //Keep the link when CRM could not be queried
                        AssemblyLogger.LogException(ex, LogSeverity.Exception, "Unable to check CRM for project: " + project.NameWithoutExtension);
                        continue;
                    }
                    if (entity == null)
                    {
                        AssemblyLogger.LogInfo("'" + project.NameWithoutExtension + "' not found in CRM with Id: " + projectSettings.CrmId.ToString() + ". Removing link to CRM.");
                        project.CrmOrganization.RemoveProject(project);
                    }
                    entity = null;
                }
                else if (project.GetProjectSettings<PluginSettings>() != null)
                {
                    PluginSettings projectSettings = project.GetProjectSettings<PluginSettings>();
                    // Plugin projects are only checked when they have a non-empty assembly id and
                    // are marked registered; all others are left untouched.
                    if (projectSettings.PluginAssembly.Id != Guid.Empty && projectSettings.PluginAssembly.IsRegistered)
                    {
                        Entity entity = null;
                        try
                        {
                            EntityReference entityRef = new EntityReference(FileHelper.GetEntityTypeName(eXrmToolkitFileType.PluginAssembly), projectSettings.PluginAssembly.Id);
                            entity = await CrmQueryFactory.Queryable(service, entityRef.LogicalName, null, false).Where(a => a.Id == entityRef.Id).FirstOrDefaultAsync();
                        }
                        catch (Exception ex)
                        {
                            //Keep the link when CRM could not be queried
                            AssemblyLogger.LogException(ex, LogSeverity.Exception, "Unable to check CRM for project: " + project.NameWithoutExtension);
                            continue;
                        }
                        if (entity == null)
                        {
                            AssemblyLogger.LogInfo("Plugin '" + project.NameWithoutExtension + "' not found in CRM with Id: " + projectSettings.PluginAssembly.Id.ToString() + ". Removing link to CRM.");
                            // The project is removed through its own organization reference once
                            // the assembly record is not found.
                            project.CrmOrganization.RemoveProject(project);
                        }
                        entity = null;
                    }
                }
            }
            // One save covers every file and project removal made above.
            await this.FileController.XrmToolkitFile.SaveAsync();
        }

        async void OnSolutionClosing()
        {
            // Subscribers are notified before anything is unloaded, so they can still read the
            // current file and cache.
            this.SolutionClosing?.Invoke(this, new EventArgs());
            this.FileController.UnloadCurrent();
            this.CacheController.UnloadCurrent();
            _currentConnectionInfo = null;
            _currentUserId = null;
            // Clearing the connection and user id, then resetting the caption to plain "CRM",
            // returns the controller to its unlinked state for the next solution.
            UpdateCRMMenuCaptions("CRM");
        }
        #endregion

        #endregion Visual Studio Events
    }
}
