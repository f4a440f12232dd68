/*
 * Drives a set of Visual Studio menu commands for linking a solution to a CRM organization and
 * moving files between the two. Each command has a BeforeQueryStatus handler and a Clicked
 * handler. The BeforeQueryStatus handler sets the command's visibility, and sometimes its enabled
 * state and text, from the Solution Explorer selection and the FileController's link and logon
 * state. The Clicked handler acts on the selection, and most Clicked handlers read it again
 * instead of relying on what the query step saw. All handlers share the DTE2 application and the
 * VisualStudioEventController given to the constructor. Push and publish handlers gather
 * PushToCrmResult items into one list and report it only after the splash progress helper is
 * disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Shell;
using EnvDTE;
using WelveLio.Extensions;
using WelveLio.Controllers;
using WelveLio.UI.Helpers;
using System.Windows.Forms;
using WelveLio.Common.UI.Forms;
using EnvDTE80;

namespace WelveLio.UI.Menus
{
    using Common;
    using Common.ApplicationObjects;
    using Common.Helpers;

    /// <summary>
    /// Keeps no state of its own beyond the two references set in the constructor, so handlers can
    /// run in any order and any number of times.
    /// </summary>
    public class CommonMenuCommandLogic
    {  
        /// <summary>
        /// Source of the current selection (solution node, projects, project items) and of the
        /// solution's project list.
        /// </summary>
        DTE2 _application;
        /// <summary>
        /// Supplies the FileController used for every link and logon check, the current
        /// organization's projects, and the CRM download, push and publish operations.
        /// </summary>
        VisualStudioEventController _visualStudioController;

        public CommonMenuCommandLogic (DTE2 application, VisualStudioEventController visualStudioController)
        {
            _application = application;
            _visualStudioController = visualStudioController;
        }

        /// <summary>
        /// Starts from disabled with the default text, then enables the command in two cases: a
        /// single linked project that qualifies under the version rules below, or the solution node
        /// while the solution is linked and logged on.
        /// </summary>
        public void EditPluginsAndSteps_BeforeQueryStatus(OleMenuCommand menuCommand, System.EventArgs e)
        {
            // Both values are reset on every query so a label or enabled state from an earlier
            // selection never carries over.
            menuCommand.Enabled = false;
            menuCommand.Text = "Edit Plugins and Steps";

            var selectedProjects = _application.GetSelectedProjects();

            // With two or more projects selected this branch is skipped and control falls to the
            // solution-node check, which normally leaves the command disabled.
            if(selectedProjects.Count == 1)
            {
                if(_visualStudioController.FileController.IsProjectLinkedToCRM(selectedProjects.First()))
                {
                    var vsProject = _visualStudioController.FileController.GetProject(selectedProjects.First());

                    // The cast to the concrete FileController lets the toolkit project be looked
                    // up from the IVsProject; it throws InvalidCastException if the controller
                    // holds some other implementation.
                    var selectedXrmProject = ((FileController)_visualStudioController.FileController).GetProject(vsProject);
                    // Null when no toolkit project is found or the project has no PluginSettings;
                    // the checks below treat both cases the same.
                    var pluginSettings = selectedXrmProject?.GetProjectSettings<PluginSettings>();

                    // On major version 14 and later a website project is enabled even without
                    // plugin settings. A project whose settings have an empty assembly Id is
                    // enabled too, but under the configs label: settings present with Id
                    // Guid.Empty gives enabled with the text "Edit Plugin and Step Configs".
                    if (XrmToolkit.VisualStudioVersion.Major >= 14)
                    {
                        menuCommand.Enabled = pluginSettings != null || vsProject.ProjectType == eProjectType.WebSite;

                        // The null test is needed here because a website project can be enabled
                        // with pluginSettings still null, and reading PluginAssembly would then
                        // throw.
                        if(menuCommand.Enabled && pluginSettings != null && pluginSettings.PluginAssembly.Id == System.Guid.Empty)
                        {
                            menuCommand.Text = "Edit Plugin and Step Configs";
                        }
                    }
                    else
                    {
                        // Below version 14 there is no website exception: only settings with a
                        // non-empty assembly Id enable the command.
                        menuCommand.Enabled = pluginSettings != null && pluginSettings.PluginAssembly.Id != System.Guid.Empty;
                    }
                }//end if project is linked to CRM
            }
            else if (_application.IsSolutionNodeSelected())
            {
                if(_visualStudioController.FileController.SolutionIsLinkedToCRM && _visualStudioController.FileController.IsLoggedOnToOrganization)
                {
                    menuCommand.Enabled = true;
                }
            }//end if selectedProjects.Count = 1

            // A disabled command is also hidden rather than greyed out.
            menuCommand.Visible = menuCommand.Enabled;
        }
        /// <summary>
        /// Passes null to EditPluginsAndSteps unless exactly one project is selected, so a
        /// solution-node click reaches the controller with no project.
        /// </summary>
        public async Task EditPluginsAndSteps_Clicked(OleMenuCommand menuCommand, System.EventArgs e)
        {

            var projectsSelected = _application.GetSelectedProjects();
            Common.ApplicationObjects.Project project = null;

            if (projectsSelected.Count == 1)
            {
                //Click on project node
                IVsProject vsProject = _visualStudioController.FileController.GetProject(projectsSelected.First());
                project = ((FileController)_visualStudioController.FileController).GetProject(vsProject);
            }

            await _visualStudioController.EditPluginsAndSteps(project);
        }

        /// <summary>
        /// Only a linked solution shows this command; the label then switches between connecting
        /// and switching depending on whether an organization logon exists.
        /// </summary>
        public void ChangeOrganization_BeforeQueryStatus(OleMenuCommand menuCommand, System.EventArgs e)
        {
            menuCommand.Enabled = false;

            if (_visualStudioController.FileController.SolutionIsLinkedToCRM)
            {
                menuCommand.Enabled = true;

                if (!_visualStudioController.FileController.IsLoggedOnToOrganization)
                {
                    menuCommand.Text = "Connect to a CRM Organization";
                }
                else
                {
                    menuCommand.Text = "Switch to a different CRM Organization";
                }
            }

            menuCommand.Visible = menuCommand.Enabled;
        }
        /// <summary>
        /// Opens the connection form non-modally and returns at once. The controller's
        /// OnLoggedOnToOrganization is handed to the form, which leaves the callback to the form.
        /// There is no await, so the returned task is already complete.
        /// </summary>
        public async Task ChangeOrganization_Clicked(OleMenuCommand menuCommand, System.EventArgs e)
        {
            var form = new frmConnectToOrganization((FileController)_visualStudioController.FileController,
                                                    _visualStudioController.OnLoggedOnToOrganization);

            form.Show();
        }

        /// <summary>
        /// Controls visibility, not the enabled state. Three checks run in order and the first
        /// match returns: solution node with link and logon, one linked project, then a set of
        /// downloadable files from one project. A match on either of the first two keeps the
        /// default text.
        /// </summary>
        public void DownloadFromCRM_BeforeQueryStatus(OleMenuCommand menuCommand, System.EventArgs e)
        {
            menuCommand.Visible = false;
            menuCommand.Text = "Download files from CRM";

            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();
            var selectedProjectItems = _application.GetSelectedProjectItems();

            //if the user selected the solution node and is connected to Org, they can download all
            if (isSolutionNodeSelected
                && _visualStudioController.FileController.SolutionIsLinkedToCRM
                && _visualStudioController.FileController.IsLoggedOnToOrganization)
            {
                menuCommand.Visible = true;
                return;
            }

            //if a single project is selected, user can choose to download all files for the project
            if (projectsSelected.Count > 0
                && _visualStudioController.FileController.SolutionIsLinkedToCRM
                && projectsSelected.Count == 1
                && _visualStudioController.FileController.IsProjectLinkedToCRM(projectsSelected.First()))
            {
                menuCommand.Visible = true;
                return;
            }

            // Items with no matching FileBase are dropped, then only types in
            // ValidFileTypesToDownload are kept. The command shows only if something is left and
            // every remaining file has the same project name. For example, two web resources in
            // project A plus one in project B give two distinct names, and the command stays
            // hidden.
            if (selectedProjectItems.Count > 0)
            {
                //gets all the selected project items' associated FileBase objects (if any)
                var selectedFileBases = selectedProjectItems.Select(item =>
                {
                    return _visualStudioController.FileController.FindFile(item);
                }).Where(i => i != null).ToList();

                //filter the list of FileBase objects to only types that can be downloaded
                selectedFileBases = selectedFileBases.Where(f => FileHelper.ValidFileTypesToDownload.Contains(FileHelper.GetXrmToolkitType(f))).ToList();

                //find all distinct project names
                var distinctProjectNames = selectedFileBases.Select(f => f.Project.Name).Distinct();

                //find all distinct file types
                var distinctFileTypes = selectedFileBases.Select(f => FileHelper.GetXrmToolkitType(f)).Distinct().ToList();

                //Determine if the user selected downloadable files that belong to a single Project.
                if (selectedFileBases.Any() && distinctProjectNames.Count() == 1)
                {
                    menuCommand.Visible = true;

                    //When a user selects a single file, change the text to only include the file
                    //being downloaded. Check for both singular File selection and multiple.
                    if (selectedProjectItems.Count == 1)
                    {
                        switch(FileHelper.GetXrmToolkitType(selectedFileBases.First()))
                        {
                            case eXrmToolkitFileType.EarlyBoundProxyClass:
                                menuCommand.Text = $"Regenerate '{selectedProjectItems.First().Name}' proxy class from CRM";
                                break;


                            case eXrmToolkitFileType.OptionSetEnumFile:
                                menuCommand.Text = $"Regenerate '{selectedProjectItems.First().Name}' enum from CRM";
                                break;


                            case eXrmToolkitFileType.BaseClassFile:
                            case eXrmToolkitFileType.ServiceContextFile:
                            case eXrmToolkitFileType.OptionSetEnumFile_LegacyTyping:
                            case eXrmToolkitFileType.OptionSetNamespaceFile_LegacyTyping:
                                menuCommand.Text = $"Regenerate '{selectedProjectItems.First().Name}'";
                                break;

                            case eXrmToolkitFileType.IntellisenseFile:
                            case eXrmToolkitFileType.EnumIntellisenseFile:
                            case eXrmToolkitFileType.EarlyBoundProxyClass_LegacyTyping:
                                menuCommand.Text = $"Regenerate '{selectedProjectItems.First().Name}' intellisense file from CRM";
                                break;

                            case eXrmToolkitFileType.WebResourceFile:
                            case eXrmToolkitFileType.WebResourceDependencyFile:
                                menuCommand.Text = $"Refresh '{selectedProjectItems.First().Name}'";
                                break;

                            case eXrmToolkitFileType.PluginConfigFile:
                                menuCommand.Text = $"Regenerate '{selectedProjectItems.First().Name}' from CRM";
                                break;

                            default:
                                menuCommand.Text = $"Download '{selectedProjectItems.First().Name}' from CRM";
                                break;
                        }
                    }
                    else if (distinctFileTypes.Count == 1)
                    {
                        switch (distinctFileTypes.First())
                        {
                            case eXrmToolkitFileType.EarlyBoundProxyClass:
                                menuCommand.Text = $"Regenerate proxy classes from CRM";
                                break;


                            case eXrmToolkitFileType.OptionSetEnumFile:
                                menuCommand.Text = $"Regenerate enum files from CRM";
                                break;


                            case eXrmToolkitFileType.OptionSetNamespaceFile_LegacyTyping:
                            case eXrmToolkitFileType.BaseClassFile:
                                menuCommand.Text = $"Regenerate base class files";
                                break;


                            case eXrmToolkitFileType.ServiceContextFile:
                                menuCommand.Text = $"Regenerate service context files";
                                break;


                            case eXrmToolkitFileType.OptionSetEnumFile_LegacyTyping:
                                menuCommand.Text = $"Regenerate option set enum files";
                                break;


                            case eXrmToolkitFileType.IntellisenseFile:
                            case eXrmToolkitFileType.EnumIntellisenseFile:
                            case eXrmToolkitFileType.EarlyBoundProxyClass_LegacyTyping:
                                menuCommand.Text = $"Regenerate intellisense files from CRM";
                                break;

                            case eXrmToolkitFileType.WebResourceFile:
                            case eXrmToolkitFileType.WebResourceDependencyFile:
                                menuCommand.Text = $"Refresh files from CRM";
                                break;

                            case eXrmToolkitFileType.PluginConfigFile:
                                menuCommand.Text = $"Regenerate plugin config files from CRM";
                                break;

                            default:
                                menuCommand.Text = $"Download files from CRM";
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when the solution node or a project is selected; a file-only
        /// selection downloads without asking. Any answer but Yes, including Cancel or closing the
        /// box, returns before the splash screen is created.
        /// </summary>
        public async Task DownloadFromCRM_Clicked(OleMenuCommand menuCommand, System.EventArgs e)
        {
            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();
            var selectedProjectItems = _application.GetSelectedProjectItems();

            if (isSolutionNodeSelected || projectsSelected.Count > 0)
            {
                var msgResult = XrmToolkit.ShowMessageBox("Downloading from CRM will overwrite the contents of each linked file. Are you sure you would like to continue?",
                                                          "Download From CRM",
                                                          MessageBoxButtons.YesNoCancel,
                                                          MessageBoxIcon.Question);

                if (msgResult != DialogResult.Yes)
                    return;
            }

            // Filled only in the project-item branch; the other branches pass the project's file
            // lists straight to the download call.
            var selectedFiles = new List<FileBase>();

            // One progress helper is shared by all downloads and disposed after the last one. Each
            // DownloadItemsForProject call is awaited before the next starts, so projects download
            // one at a time.
            using (var progressHelper = new SplashScreenProgressHelper())
            {
                if (isSolutionNodeSelected)
                {
                    // Walks the projects the current organization knows about, not the Visual
                    // Studio solution's project list.
                    foreach (var xrmProject in _visualStudioController.CurrentOrganization.Projects)
                    {
                        await _visualStudioController.DownloadItemsForProject(xrmProject.Files.ToList(), progressHelper);
                    }
                }
                else if (projectsSelected.Count == 1)
                {
                    //Click on project node
                    var xrmProject = _visualStudioController.FileController.FindProject(projectsSelected.First());

                    // Downloads every file the toolkit project tracks, whatever its type.
                    await _visualStudioController.DownloadItemsForProject(xrmProject.Files.ToList(), progressHelper);
                }
                else if (selectedProjectItems.Count > 0)
                {
                    //Click on single or multiple files from the project
                    selectedFiles = selectedProjectItems.Select(item =>
                    {
                        return _visualStudioController.FileController.FindFile(item);
                    }).Where(i => i != null).ToList();

                    // Sends every FileBase found for the selected items, in selection order, with
                    // no filtering by downloadable type.
                    await _visualStudioController.DownloadItemsForProject(selectedFiles, progressHelper);
                }
            }//using
        }




        /// <summary>
        /// Visible for the solution node when the solution is linked and logged on, or for exactly
        /// one linked project in a linked solution; any other selection leaves it hidden.
        /// </summary>
        public void UpdateAllLinkedItems_BeforeQueryStatus(OleMenuCommand menuCommand, System.EventArgs e)
        {
            menuCommand.Visible = false;

            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();

            if (isSolutionNodeSelected
                && _visualStudioController.FileController.SolutionIsLinkedToCRM
                && _visualStudioController.FileController.IsLoggedOnToOrganization)
            {
                menuCommand.Visible = true;
                return;
            }

            if (projectsSelected.Count > 0
                && _visualStudioController.FileController.SolutionIsLinkedToCRM
                && projectsSelected.Count == 1
                && _visualStudioController.FileController.IsProjectLinkedToCRM(projectsSelected.First()))
            {
                menuCommand.Visible = true;
                return;
            }

            menuCommand.Visible = false;
        }

        /// <summary>
        /// Pushes linked files and then publishes each affected project, sharing one organization
        /// service per click. The boolean argument to PushToCrm and PublishProjectToCRM is false on
        /// the solution path and true on the single-project path. Results are reported with a flag
        /// that is true only when the solution node was not selected.
        /// </summary>
        public async Task UpdateAllLinkedItems_Clicked(OleMenuCommand menuCommand, System.EventArgs e)
        {
            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();
            var selectedProjectItems = _application.GetSelectedProjectItems();
            var publishResults = new List<PushToCrmResult>();

            using (var progressHelper = new SplashScreenProgressHelper())
            {
                //When Solution Node is right-clicked, update all linked items for all projects and publish each project
                if (isSolutionNodeSelected)
                {
                    // One service is created and reused for every push and publish in this branch
                    // instead of opening one per project.
                    var orgService = await _visualStudioController.CreateNewOrganizationServiceAsync();

                    foreach (var xrmProject in _visualStudioController.CurrentOrganization.Projects)
                    {
                        // Every organization project is pushed before any project is published,
                        // because the publish loop below runs only after this loop finishes.
                        publishResults.AddRange(await _visualStudioController.PushToCrm(xrmProject.Files.ToList(), false, progressHelper, orgService));
                    }

                    //Must loop through all projects to publish
                    foreach (EnvDTE.Project vsProject in _application.Solution.Projects.OfType<EnvDTE.Project>())
                    {
                        // OfType keeps only entries of the solution's Projects collection that are
                        // EnvDTE.Project, and each of those is published whether or not it was
                        // pushed above.
                        publishResults.Add(await _visualStudioController.PublishProjectToCRM(vsProject, false, progressHelper, orgService));
                    }
                }
                else if (projectsSelected.Count == 1) //Project is selected
                {
                    var orgService = await _visualStudioController.CreateNewOrganizationServiceAsync();
                    var xrmProject = _visualStudioController.FileController.FindProject(projectsSelected.First());
                    publishResults.AddRange(await _visualStudioController.PushToCrm(xrmProject.Files.ToList(), true, progressHelper, orgService));
                    publishResults.Add(await _visualStudioController.PublishProjectToCRM(projectsSelected.First(), true, progressHelper, orgService));
                }
            }
            
            //Report Results
            _visualStudioController.ProcessPublishResults(publishResults, !isSolutionNodeSelected);
        }

        /// <summary>
        /// Shows for the same selections as UpdateAllLinkedItems: a linked, logged-on solution
        /// node, or one linked project in a linked solution.
        /// </summary>
        public void UpdateAllLinkedItemsAndPublishAll_BeforeQueryStatus(OleMenuCommand menuCommand, System.EventArgs e)
        {
            menuCommand.Visible = false;

            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();

            if (isSolutionNodeSelected
                && _visualStudioController.FileController.SolutionIsLinkedToCRM
                && _visualStudioController.FileController.IsLoggedOnToOrganization)
            {
                menuCommand.Visible = true;
                return;
            }

            if (projectsSelected.Count == 1
                && _visualStudioController.FileController.SolutionIsLinkedToCRM
                && _visualStudioController.FileController.IsProjectLinkedToCRM(projectsSelected.First()))
            {
                menuCommand.Visible = true;
                return;
            }

            menuCommand.Visible = false;
        }

        /// <summary>
        /// Follows the same push-then-publish sequence as UpdateAllLinkedItems_Clicked, but passes
        /// false on both paths and ends each path with PublishAllAsync on the shared service.
        /// Results are reported with the single-argument overload.
        /// </summary>
        public async Task UpdateAllLinkedItemsAndPublishAll_Clicked(OleMenuCommand menuCommand, System.EventArgs e)
        {
            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();
            var selectedProjectItems = _application.GetSelectedProjectItems();
            var publishResults = new List<PushToCrmResult>();

            using (var progressHelper = new SplashScreenProgressHelper())
            {
                //When Solution Node is right-clicked, update all linked items for all projects and publish all
                if (isSolutionNodeSelected)
                {
                    var orgService = await _visualStudioController.CreateNewOrganizationServiceAsync();

                    foreach (var xrmProject in _visualStudioController.CurrentOrganization.Projects)
                    {
                        publishResults.AddRange(await _visualStudioController.PushToCrm(xrmProject.Files.ToList(), false, progressHelper, orgService));
                    }

                    //Must loop through all projects to publish
                    foreach (EnvDTE.Project vsProject in _application.Solution.Projects.OfType<EnvDTE.Project>())
                    {
                        publishResults.Add(await _visualStudioController.PublishProjectToCRM(vsProject, false, progressHelper, orgService));
                    }
                    // Runs once after every project publish has finished; its outcome is not added
                    // to publishResults.
                    await _visualStudioController.PublishAllAsync(orgService);
                }
                else if (projectsSelected.Count == 1) //Project is selected
                {
                    // The toolkit project is resolved before the service is created, and its full
                    // file list is pushed, then the selected Visual Studio project is published.
                    var xrmProject = _visualStudioController.FileController.FindProject(projectsSelected.First());
                    var orgService = await _visualStudioController.CreateNewOrganizationServiceAsync();

                    publishResults.AddRange(await _visualStudioController.PushToCrm(xrmProject.Files.ToList(), false, progressHelper, orgService));
                    publishResults.Add(await _visualStudioController.PublishProjectToCRM(projectsSelected.First(), false, progressHelper, orgService));
                    await _visualStudioController.PublishAllAsync(orgService);
                }
            }

            //Report Results
            _visualStudioController.ProcessPublishResults(publishResults);
        }


        /// <summary>
        /// Needs a logon and at least one selected project that passes IsValidProjectType; unlike
        /// the other commands it does not require the solution to be linked already.
        /// </summary>
        public void LinkItemsToCrm_BeforeQueryStatus(OleMenuCommand menuCommand, System.EventArgs e)
        {
            menuCommand.Visible = false;

            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();
            
            if (projectsSelected.Count > 0 && _visualStudioController.FileController.IsLoggedOnToOrganization)
            {
                projectsSelected = projectsSelected.Where(p => _visualStudioController.IsValidProjectType(p)).ToList();
                menuCommand.Visible = projectsSelected.Any();
                return;
            }

            menuCommand.Visible = false;
        }

        /// <summary>
        /// Filters the selection with the same IsValidProjectType test as the query step but does
        /// not check the logon again. If no project passes, the form still opens with an empty
        /// list.
        /// </summary>
        public async Task LinkItemsToCrm_Clicked(OleMenuCommand menuCommand, System.EventArgs e)
        {
            var isSolutionNodeSelected = _application.IsSolutionNodeSelected();
            var projectsSelected = _application.GetSelectedProjects();
            
            if (projectsSelected.Count > 0)
            {
                projectsSelected = projectsSelected.Where(p => _visualStudioController.IsValidProjectType(p)).ToList();
                // The form receives the controller and the filtered projects and is shown
                // non-modally, so this handler returns while the form stays open.
                var frm = new UI.Forms.frmLinkItemsToCrm(_visualStudioController, projectsSelected);
                frm.Show();
            }
        }
    }
}
