/*
 * Drives the project context-menu commands that connect a Visual Studio project to a CRM
 * organization. Each command has two handlers. The BeforeQueryStatus handler decides whether the
 * menu item is enabled and visible, and sometimes sets its caption. The Clicked handler performs
 * the action, and most Clicked handlers re-check the selection first. Both kinds read the Solution
 * Explorer selection through the DTE2 object and use the controller's FileController to map a DTE
 * project to an IVsProject and then to a stored ApplicationObjects.Project. Clicked handlers that
 * change link data save the XrmToolkitFile or the organization afterwards, and several link the
 * solution to an organization first when it is not yet linked.
 */
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Controllers;
using WelveLio.Extensions;
using WelveLio.Helpers;
using WelveLio.UI.Forms;
using WelveLio.UI.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Project = EnvDTE.Project;
using FileHelper = WelveLio.Common.Helpers.FileHelper;

namespace WelveLio.UI.Menus
{
    using ApplicationObjects = WelveLio.Common.ApplicationObjects;

    /// <summary>
    /// Keeps no per-command state between calls: every handler reads the current selection again
    /// instead of reusing what the status query saw.
    /// </summary>
    public class ProjectMenuCommandLogic
    {
        #region Fields

        /// <summary>
        /// Used only to read the current Solution Explorer selection, through the
        /// GetSelectedProjects and GetSelectedFolders extensions.
        /// </summary>
        private DTE2 _application;
        /// <summary>
        /// Source of the FileController, the current organization, the user settings, the cache and
        /// the link, logon and publish operations that the handlers call.
        /// </summary>
        private VisualStudioEventController _visualStudioController;
        /// <summary>
        /// Project types offered the add-items command. Silverlight is not listed, so Silverlight
        /// projects never see that command and use the Add and Edit commands instead.
        /// </summary>
        private List<eProjectType> _validProjectTypesToAddItemsTo = new List<eProjectType>() {
                                            eProjectType.Wcf,
                                            eProjectType.Plugin,
                                            eProjectType.WebResource,
                                            eProjectType.Reports,
                                            eProjectType.PortalExtensions
                                        };

        #endregion

        #region Constructors

        /// <summary>
        /// Neither argument is checked for null, and the handlers dereference both.
        /// </summary>
        public ProjectMenuCommandLogic(DTE2 application, VisualStudioEventController visualStudioController)
        {
            _application = application;
            _visualStudioController = visualStudioController;
        }

        #endregion

        #region AddItemsToProjectCommand

        public void AddItemsToProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            // Starts false, so the item stays disabled and hidden unless every check below passes.
            bool enable = false;
            List<Project> selectedProjects = _application.GetSelectedProjects();
            // Zero selected projects, or more than one, leaves the item hidden.
            if (selectedProjects.Count == 1)
            {
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                bool projectIsLinked = _visualStudioController.FileController.SolutionIsLinkedToCRM;
                // Because && binds tighter than ||, the test below reads as (linked and connected
                // and valid type) or (unlinked and valid type). A linked solution needs an active
                // logon, while an unlinked one does not. For example, a Plugin project in a linked
                // solution with no logon stays hidden, and the same project in an unlinked
                // solution is shown.
                bool connectedToCrm = _visualStudioController.FileController.IsLoggedOnToOrganization;

                //We can create all project types even if the project is not linked
                if (projectIsLinked && connectedToCrm && _validProjectTypesToAddItemsTo.Contains(selectedProject.ProjectType) || (!projectIsLinked && _validProjectTypesToAddItemsTo.Contains(selectedProject.ProjectType)))
                {
                    enable = true;

                    // Only the caption changes per type. PortalExtensions has no branch here, so
                    // for that type the item keeps whatever text it already had.
                    if (selectedProject.ProjectType == eProjectType.Wcf || selectedProject.ProjectType == eProjectType.Plugin)
                    {
                        menuCommand.Text = "Add Proxy Classes To Project";
                    }
                    else if (selectedProject.ProjectType == eProjectType.WebResource)
                    {
                        menuCommand.Text = "Add Items To Project";
                    }
                    else if (selectedProject.ProjectType == eProjectType.Reports)
                    {
                        menuCommand.Text = "Add Reports To Project";
                    }
                }
            }
            menuCommand.Enabled = enable;
            menuCommand.Visible = enable;
        }

        /// <summary>
        /// Runs the same single-project check as the status handler. If the solution is unlinked,
        /// it first asks the controller to link an organization, and only a non-null result lets
        /// the command continue.
        /// </summary>
        public async System.Threading.Tasks.Task AddItemsToProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1)
            {
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                bool projectIsLinked = _visualStudioController.FileController.SolutionIsLinkedToCRM;
                bool connectedToCrm = _visualStudioController.FileController.IsLoggedOnToOrganization;


                // When LinkOrganization returns null, projectIsLinked stays false and the click
                // does nothing further.
                if (projectIsLinked == false)
                    projectIsLinked = _visualStudioController.LinkOrganization() != null;

                if (projectIsLinked)
                {
                    // The cached project is looked up by the IVsProject. When none exists, a new
                    // one is built from the project and the current organization. That new project
                    // is not added to the organization here, unlike the path in
                    // AddNewPluginOrWorkflow_Clicked.
                    ApplicationObjects.Project project = _visualStudioController.FileController.GetProject(selectedProject);
                    //It was not found in the cache, so we create it.
                    if (project == null)
                        project = ApplicationObjects.Project.CreateFromVSProject(selectedProject, _visualStudioController.CurrentOrganization);

                    // The dialog is modal and also receives the DTE project. Its result is
                    // ignored, and nothing is saved by this handler.
                    frmAddProjectItems frmAddProjectItems = new frmAddProjectItems(_visualStudioController.UserSettings, _visualStudioController.CurrentConnectionInfo, _visualStudioController.CacheController, _visualStudioController.FileController, _visualStudioController.CurrentOrganization, project, selectedProjects.FirstOrDefault());
                    frmAddProjectItems.ShowDialog();
                }
            }
        }
        #endregion

        #region AddPluginAssemblyToCrm

        /// <summary>
        /// Offers registration only for Plugin projects whose assembly is not yet registered. That
        /// means either no stored project exists, or the stored plugin settings carry an empty
        /// PluginAssembly Id. If a stored project exists but
        /// GetProjectSettings&lt;PluginSettings&gt; yields null, the item stays hidden.
        /// </summary>
        public void AddPluginAssemblyToCRM_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            bool enable = false;
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1)
            {
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                ApplicationObjects.Project project = _visualStudioController.FileController.GetProject(selectedProject);
                PluginSettings projectSettings = project?.GetProjectSettings<PluginSettings>();

                if (project == null || (projectSettings != null && projectSettings.PluginAssembly.Id == Guid.Empty))
                {
                    enable = selectedProject.ProjectType == eProjectType.Plugin;
                }
            }
            menuCommand.Enabled = enable;
            menuCommand.Visible = enable;
        }

        /// <summary>
        /// Links the solution if needed and then requires LogonToOrganization to succeed. The
        /// selection count is not checked again here; the first selected project is used.
        /// </summary>
        public async System.Threading.Tasks.Task AddPluginAssemblyToCRM_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            bool projectIsLinked = _visualStudioController.FileController.SolutionIsLinkedToCRM;
            //If the project/solution is unlinked, we need to link it first.
            if (projectIsLinked == false)
                projectIsLinked = _visualStudioController.LinkOrganization() != null;

            if (projectIsLinked == true && _visualStudioController.FileController.LogonToOrganization())
            {
                Project selectedProject = _application.GetSelectedProjects().FirstOrDefault();
                VsProject vsProject = _visualStudioController.FileController.GetProject(selectedProject) as VsProject;

                // The actual registration is delegated to the controller and awaited, so the
                // handler completes only after it finishes.
                await _visualStudioController.RegisterPluginAssembly(vsProject, selectedProject);
            }
        }

        #endregion

        #region RemoveProjectLinkCommand

        /// <summary>
        /// Enabled only for a single selected project that the FileController reports as linked.
        /// Visibility follows the enabled state.
        /// </summary>
        public void RemoveProjectLink_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Enabled = false;
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1)
            {
                menuCommand.Enabled = _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First());
            }
            menuCommand.Visible = menuCommand.Enabled;
        }

        public async System.Threading.Tasks.Task RemoveProjectLink_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1)
            {
                // Looks up the stored project. When nothing is stored for this project, the click
                // does nothing.
                VsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.FirstOrDefault()) as VsProject;
                ApplicationObjects.Project project = _visualStudioController.FileController.GetProject(selectedProject);
                if (project != null)
                {
                    // Only Yes proceeds; both No and Cancel leave the link in place.
                    if (XrmToolkit.ShowMessageBox("Are you sure you want to remove the project link?", "Remove Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The project is removed through the organization that owns it, and the
                        // file is saved afterwards. Reversing the two steps would persist the link
                        // that was meant to be removed.
                        project.CrmOrganization.RemoveProject(project);

                        _visualStudioController.FileController.XrmToolkitFile.Save();
                    }
                }
            }
        }

        #endregion

        #region LinkProject

        /// <summary>
        /// Only visibility is controlled: the item shows for a single unlinked Silverlight project,
        /// and Enabled is never changed. The caption is set whenever one project is selected, even
        /// when the item ends up hidden. For example, a ProjectName of "Foo.csproj" gives "Add
        /// 'Foo.xap' as Silverlight Webresource to CRM".
        /// </summary>
        public void AddProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = false;

            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1)
            {
                bool linked = _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First());
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                menuCommand.Visible = !linked && selectedProject.ProjectType == eProjectType.Silverlight;
                menuCommand.Text = "Add '" + Path.GetFileNameWithoutExtension(selectedProject.ProjectName) + ".xap' as Silverlight Webresource to CRM";
            }
        }

        /// <summary>
        /// Repeats the unlinked-Silverlight check, then builds a fresh project that is not yet
        /// attached to any organization.
        /// </summary>
        public async System.Threading.Tasks.Task AddProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1)
            {
                bool linked = _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First());
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                if (!linked && selectedProject.ProjectType == eProjectType.Silverlight)
                {
                    ApplicationObjects.Project newProject = new ApplicationObjects.Project();
                    newProject.Name = selectedProject.ProjectName;
                    // Preferences come from Clone of the current organization's preferences. The
                    // proxy option is then forced to SdkProxyClasses for this project.
                    newProject.ProjectPreferences = _visualStudioController.CurrentOrganization.OrganizationPreferences.Clone();
                    newProject.ProjectPreferences.ProxyClassGenerationOptions = eProxyClassGenerationOptions.SdkProxyClasses;
                    newProject.ProjectSettings = new SilverlightSettings();

                    string xapName = Path.GetFileNameWithoutExtension(selectedProject.ProjectName);

                    // Only an OK result adds the new project to the FileController's current
                    // organization and saves the file. Any other result discards newProject.
                    frmAddCRMFile frmAddXapFile = new frmAddCRMFile(_visualStudioController, newProject, null);
                    if (frmAddXapFile.ShowDialog() == DialogResult.OK)
                    {
                        _visualStudioController.FileController.CurrentOrganization.AddProject(newProject);
                        _visualStudioController.FileController.XrmToolkitFile.Save();
                    }
                }
            }
        }

        #endregion

        #region EditProject

        /// <summary>
        /// Requires a linked single project plus a registered CRM record. For Plugin projects that
        /// means a non-empty assembly Id; missing settings fall back to Guid.Empty through ??,
        /// which keeps the item hidden. For Silverlight projects it means CrmId has a value;
        /// missing settings make the comparison with true fail.
        /// </summary>
        public void EditProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Enabled = false;
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1 && _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First()))
            {
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                ApplicationObjects.Project project = _visualStudioController.FileController.GetProject(selectedProject);

                if ((selectedProject.ProjectType == eProjectType.Plugin && (project.GetProjectSettings<PluginSettings>()?.PluginAssembly.Id ?? Guid.Empty) != Guid.Empty)
                    || (selectedProject.ProjectType == eProjectType.Silverlight && project.GetProjectSettings<SilverlightSettings>()?.CrmId.HasValue == true))
                {
                    menuCommand.Enabled = true;
                }
            }
            menuCommand.Visible = menuCommand.Enabled;
        }

        /// <summary>
        /// Re-checks only the link, not the registration state, before choosing the dialog by
        /// project type.
        /// </summary>
        public async System.Threading.Tasks.Task EditProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1 && _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First()))
            {
                Project selectedProject = _application.GetSelectedProjects().FirstOrDefault();
                VsProject project = _visualStudioController.FileController.GetProject(selectedProject) as VsProject;
                ApplicationObjects.Project projectObject = _visualStudioController.FileController.GetProject(project);

                // The plugin editor is modal, and the current organization is saved only when it
                // returns OK.
                if (project.ProjectType == eProjectType.Plugin)
                {
                    frmEditPluginAssembly frmEditPluginAssembly = new frmEditPluginAssembly(_visualStudioController, project, _visualStudioController.CurrentOrganization, projectObject);
                    if (frmEditPluginAssembly.ShowDialog() == DialogResult.OK)
                    {
                        _visualStudioController.CurrentOrganization.Save();
                    }
                }
                else if (project.ProjectType == eProjectType.Silverlight)
                {
                    // The Silverlight editor is opened modelessly with Show, so this handler
                    // returns at once and saves nothing itself.
                    frmEditCRMFile frmEditXapFile = new frmEditCRMFile(_visualStudioController.CacheController, _visualStudioController.CurrentConnectionInfo, projectObject);
                    frmEditXapFile.Show();
                }
            }
        }

        #endregion

        #region BuildAndPublish

        /// <summary>
        /// Unlike Edit, any Silverlight settings enable this item whether or not CrmId has a value.
        /// Plugin settings still need a non-empty assembly Id.
        /// </summary>
        public void BuildAndPublish_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Enabled = false;
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1 && _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First()))
            {
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                ApplicationObjects.Project project = _visualStudioController.FileController.GetProject(selectedProject);
                PluginSettings pluginSettings = project?.GetProjectSettings<PluginSettings>();
                SilverlightSettings silverlightSettings = project?.GetProjectSettings<SilverlightSettings>();

                //If it is linked in CRM(plugin or silverlight), enable the menu item.
                if (pluginSettings != null && pluginSettings.PluginAssembly.Id != Guid.Empty)
                    menuCommand.Enabled = true;
                else if (silverlightSettings != null)
                    menuCommand.Enabled = true;
            }
            menuCommand.Visible = menuCommand.Enabled;
        }

        /// <summary>
        /// Publishes the single linked project while a splash screen shows progress. The using
        /// block disposes the helper even if publishing throws.
        /// </summary>
        public async System.Threading.Tasks.Task BuildAndPublish_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<Project> selectedProjects = _application.GetSelectedProjects();
            if (selectedProjects.Count == 1 && _visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First()))
            {
                using (SplashScreenProgressHelper progressHelper = new SplashScreenProgressHelper())
                {
                    // The list holds exactly one result, because ProcessPublishResults takes a
                    // collection.
                    List<PushToCrmResult> pushToCrmResults = new List<PushToCrmResult>();
                    pushToCrmResults.Add(await _visualStudioController.PublishProjectToCRM(selectedProjects.First(), true, progressHelper));
                    // The splash screen is closed explicitly before the results are processed,
                    // ahead of its disposal at the end of the using block.
                    progressHelper.CloseSplashScreen();
                    _visualStudioController.ProcessPublishResults(pushToCrmResults);
                }

            }
        }

        #endregion

        #region AddNewPluginOrWorkflow

        /// <summary>
        /// A single selected project takes priority over a selected folder. When no single project
        /// is selected but exactly one folder is, that folder's containing project decides. In both
        /// cases only Plugin projects enable the item.
        /// </summary>
        public void AddNewPluginOrWorkflow_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Enabled = false;
            List<Project> selectedProjects = _application.GetSelectedProjects();
            List<ProjectItem> selectedFolders = _application.GetSelectedFolders();
            if (selectedProjects.Count == 1)
            {
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());
                menuCommand.Enabled = selectedProject.ProjectType == eProjectType.Plugin;
            }
            else if (selectedFolders.Count == 1)
            {
                Project containingProject = selectedFolders.FirstOrDefault().ContainingProject;
                IVsProject selectedProject = _visualStudioController.FileController.GetProject(containingProject);
                menuCommand.Enabled = selectedProject.ProjectType == eProjectType.Plugin;
            }
            menuCommand.Visible = menuCommand.Enabled;
        }

        /// <summary>
        /// A folder-only selection is turned into a project selection by adding the folder's
        /// containing project. After that, the same single-project path runs for both cases.
        /// </summary>
        public async System.Threading.Tasks.Task AddNewPluginOrWorkflow_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            List<Project> selectedProjects = _application.GetSelectedProjects();
            List<ProjectItem> selectedFolders = _application.GetSelectedFolders();
            //Support for context menu on solution Folder. Get the project containing the folder.
            if (selectedProjects.Count == 0 && selectedFolders.Count == 1)
            {
                selectedProjects.Add(selectedFolders.FirstOrDefault().ContainingProject);
            }

            if (selectedProjects.Count == 1)
            {
                // Linking happens first if needed, and the wizard opens only when
                // LogonToOrganization also succeeds.
                bool projectIsLinked = _visualStudioController.FileController.SolutionIsLinkedToCRM;
                //If the project/solution is unlinked, we need to link it first.
                if (projectIsLinked == false)
                    projectIsLinked = _visualStudioController.LinkOrganization() != null;

                if (projectIsLinked == true && _visualStudioController.FileController.LogonToOrganization())
                {
                    IVsProject selectedProject = _visualStudioController.FileController.GetProject(selectedProjects.First());

                    // When nothing is stored yet, a plugin project is created, added to the
                    // current organization and saved before the wizard opens. The wizard therefore
                    // always receives a stored project.
                    ApplicationObjects.Project project = _visualStudioController.FileController.GetProject(selectedProject);
                    //It was not found in the cache, so we create it. This is usefull when we want to add a plugin from the server, before anything has been saved.
                    if (project == null)
                    {
                        project = new ApplicationObjects.Project();
                        project.Name = selectedProject.ProjectName;
                        project.ProjectPreferences = _visualStudioController.CurrentOrganization.OrganizationPreferences.Clone();
                        project.ProjectPreferences.ProxyClassGenerationOptions = eProxyClassGenerationOptions.SdkProxyClasses;
                        project.ProjectSettings = new PluginSettings();

                        _visualStudioController.CurrentOrganization.AddProject(project);
                        project.Save();
                    }

                    //Used when we right click on a folder
                    string relativePath = String.Empty;
                    // With exactly one folder selected, the folder's path relative to the project
                    // directory is passed on. When the command is invoked on the project itself,
                    // an empty path is passed instead.
                    if (selectedFolders.Count == 1)
                    {
                        relativePath = FileHelper.GetRelativePath(selectedProjects.FirstOrDefault().GetProjectDirectory(), selectedFolders.FirstOrDefault().GetFileName());
                    }

                    // The wizard is modeless, so the handler returns right after showing it and
                    // does not wait for the wizard to finish.
                    frmNewPluginAssemblyWizard frmNewPlugin = new frmNewPluginAssemblyWizard(_visualStudioController.UserSettings, _visualStudioController.CurrentOrganization, _visualStudioController, project, selectedProjects.First(), relativePath);
                    frmNewPlugin.Show();
                }
            }
        }

        #endregion


    }
}
