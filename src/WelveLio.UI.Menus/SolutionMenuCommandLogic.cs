using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.LookAndFeel;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using Microsoft.Xrm.Sdk;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using WelveLio.Helpers;
using WelveLio.UI.Forms;

namespace WelveLio.UI.Menus
{
    /// <summary>
    /// The commands of the solution's CRM menu: linking the solution to an organization and removing the link,
    /// the organization's details, new CRM projects, the metadata cache, the sitemap, copying links from another
    /// organization and the entities' security.
    /// </summary>
    public class SolutionMenuCommandLogic
    {
        #region Member Variables

        private readonly DTE2 _application;
        private readonly VisualStudioEventController _visualStudioController;

        #endregion

        #region Events

        /// <summary>
        /// The open solution was linked to an organization (the controller loads it).
        /// </summary>
        public event EventHandler<LinkOrganizationEventArgs> NewOrganizationLinked;

        #endregion

        #region Constructors

        public SolutionMenuCommandLogic(DTE2 application, VisualStudioEventController visualStudioController)
        {
            _application = application;
            _visualStudioController = visualStudioController;
        }

        #endregion

        #region Properties

        private bool IsSolutionSaved => _application.Solution?.IsOpen == true && !string.IsNullOrEmpty(_application.Solution.FullName);

        private bool IsLinked => IsSolutionSaved && _visualStudioController.FileController.SolutionIsLinkedToCRM;

        private bool IsLoggedOn => IsLinked && _visualStudioController.FileController.IsLoggedOnToOrganization;

        #endregion

        #region Link and Remove the Link

        public void LinkCRMOrganization_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsSolutionSaved && !IsLinked;
        }

        public async Task LinkCRMOrganization_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            LinkOrganization();
        }

        /// <summary>
        /// Links the open solution to the organization chosen in the link wizard; the link's details, or null when
        /// the user cancelled.
        /// </summary>
        public LinkOrganizationEventArgs LinkOrganization()
        {
            string solutionDirectory = Path.GetDirectoryName(_application.Solution.FullName);
            using (frmNewSolutionWizard wizard = new frmNewSolutionWizard(_application, _visualStudioController, solutionDirectory, false))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                LinkOrganizationEventArgs linked = new LinkOrganizationEventArgs
                {
                    ConnectionInfo = new ConnectionInfo
                    {
                        OrganizationURL = wizard.OrganizationURL,
                        HomeRealmURL = wizard.HomeRealmUri,
                        UserName = wizard.UserName,
                        Password = wizard.Password,
                        MFAAppId = wizard.MFAAppId,
                        MFAReturnURL = wizard.MFAReturnUrl,
                        ConnectionProtocol = wizard.ConnectionProtocol,
                        RememberPassword = wizard.RememberPassword,
                        ConnectionType = wizard.ConnectionType,
                        ConnectionString = wizard.ConnectionString
                    },
                    CurrentSolution = new CrmSolution
                    {
                        Id = wizard.WorkingSolution.Id,
                        LogicalName = "solution",
                        Name = wizard.WorkingSolution.DisplayName,
                        UniqueName = wizard.WorkingSolution.Name
                    },
                    OrganizationName = wizard.OrganizationName,
                    OrganizationDisplayName = wizard.OrganizationDisplayName,
                    OrganizationFriendlyName = wizard.OrganizationFriendlyName,
                    OrganizationVersion = wizard.OrganizationVersion
                };
                AssemblyLogger.LogInfo("Linking the solution to the organization: " + linked.ConnectionInfo.OrganizationURL);
                NewOrganizationLinked?.Invoke(this, linked);
                return linked;
            }
        }

        public void RemoveLinkToCRMOrganization_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLinked;
        }

        public async Task RemoveLinkToCRMOrganization_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            string organization = _visualStudioController.CurrentOrganization?.UserFriendlyName;
            string message = organization == null
                ? "Are you sure that you want to remove the link between the solution and CRM?"
                : $"Are you sure that you want to remove the link between the solution and the organization '{organization}'?";
            if (XrmToolkit.ShowMessageBox(message, "Remove Link to CRM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _visualStudioController.UnlinkSolution();
            }
        }

        #endregion

        #region Organization Details

        public void EditOrganizationDetails_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLoggedOn;
        }

        public async Task EditOrganizationDetails_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            using (frmEditOrganizationDetails form = new frmEditOrganizationDetails(_visualStudioController.CurrentOrganization, _visualStudioController.CurrentConnectionInfo))
            {
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    _visualStudioController.OrganizationDetailsChanged();
                }
                else if (result == DialogResult.Abort)
                {
                    _visualStudioController.UnloadCurrentOrganization();
                }
            }
        }

        #endregion

        #region New Projects

        public void AddNewPluginProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLinked && VisualStudioHelper.IsClassLibraryProjectAvailable(GetSolutionLanguage());
        }

        public async Task AddNewPluginProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            AddProject(() => XrmToolkit.Instance.XrmToolkitLogic.AddPluginProjectToSolution(GetSolutionLanguage()));
        }

        public void AddNewReportProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLinked && VisualStudioHelper.IsReportProjectAvailable(_application);
        }

        public async Task AddNewReportProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            AddProject(() => XrmToolkit.Instance.XrmToolkitLogic.AddReportProjectToSolution());
        }

        public void AddNewCrmAssetsProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLinked && VisualStudioHelper.IsWebProjectProjectAvailable(GetSolutionLanguage());
        }

        public async Task AddNewCrmAssetsProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            AddProject(() => XrmToolkit.Instance.XrmToolkitLogic.AddCrmAssetsProjectToSolution(GetSolutionLanguage()));
        }

        public void AddNewSilverlightProject_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLinked && VisualStudioHelper.IsSilverlightProjectAvailable(_application.Solution as Solution2, GetSolutionLanguage());
        }

        public async Task AddNewSilverlightProject_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            AddProject(() => XrmToolkit.Instance.XrmToolkitLogic.AddSilverlightProjectToSolution(GetSolutionLanguage()));
        }

        #endregion

        #region Metadata Cache

        public void ClearCacheAndRefreshMetadataAsync_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLoggedOn;
        }

        /// <summary>
        /// Deletes the local cache file and downloads the organization's metadata again.
        /// </summary>
        public async Task ClearCacheAndRefreshMetadataAsync_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            string cacheFilePath = Common.Helpers.FileHelper.GetSuggestedMetadataCacheFileName(_application.Solution.FullName);
            AssemblyLogger.LogInfo("Clearing the local cache: " + cacheFilePath);
            _visualStudioController.CacheController.UnloadCurrent();
            if (File.Exists(cacheFilePath))
            {
                File.Delete(cacheFilePath);
            }
            _visualStudioController.CacheController.LoadCache(cacheFilePath);
            await RefreshMetadataAsync();
        }

        public void RefreshMetadataAsync_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLoggedOn;
        }

        public async Task RefreshMetadataAsync_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            await RefreshMetadataAsync();
        }

        #endregion

        #region Sitemap, Links and Security

        public void EditSitemap_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLoggedOn;
        }

        /// <summary>
        /// Opens the organization's sitemap in the sitemap editor.
        /// </summary>
        public async Task EditSitemap_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            XrmToolkit.ShowSplashScreen("Loading the sitemap from CRM...", string.Empty);
            try
            {
                IOrganizationService service = await _visualStudioController.CreateNewOrganizationServiceAsync();
                Common.ProxyClasses.SiteMap sitemap = await frmEditSitemap.RetrieveSitemapAsync(service);
                XrmToolkit.HideSplashScreen();
                if (sitemap == null)
                {
                    XrmToolkit.ShowErrorMessage("The organization has no sitemap.", "Edit Sitemap");
                    return;
                }
                frmEditSitemap form = new frmEditSitemap(_visualStudioController.CurrentConnectionInfo, _visualStudioController.CacheController.OrganizationCache,
                    UserLookAndFeel.Default.SkinName, service, sitemap);
                form.Show();
            }
            finally
            {
                XrmToolkit.HideSplashScreen();
            }
        }

        public void CopyLinksFromAnotherOrganization_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLoggedOn && _visualStudioController.FileController.Organizations.Count() > 1;
        }

        public async Task CopyLinksFromAnotherOrganization_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            using (frmCopyLinksFromAnotherOrganization form = new frmCopyLinksFromAnotherOrganization(_visualStudioController))
            {
                form.ShowDialog();
            }
        }

        public void EditEntitySecurity_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            menuCommand.Visible = IsLoggedOn;
        }

        public async Task EditEntitySecurity_Clicked(OleMenuCommand menuCommand, EventArgs e)
        {
            frmEditEntityPermissions form = new frmEditEntityPermissions(_visualStudioController.CurrentConnectionInfo, _visualStudioController.CurrentOrganization,
                _visualStudioController.CacheController.OrganizationCache);
            form.Show();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The language of the solution's code projects (the first C# or Visual Basic one), C# when it has none.
        /// </summary>
        private eProgrammingLanguage GetSolutionLanguage()
        {
            foreach (EnvDTE.Project project in _application.Solution.Projects.OfType<EnvDTE.Project>())
            {
                string extension = Path.GetExtension(project.FullName ?? string.Empty).ToLowerInvariant();
                if (extension == ".vbproj" || extension == ".csproj")
                {
                    return VisualStudioHelper.GetProgrammingLanguage(project);
                }
            }
            return eProgrammingLanguage.CSharp;
        }

        /// <summary>
        /// Adds a CRM project to the solution, telling the user when it cannot be.
        /// </summary>
        private void AddProject(Func<EnvDTE.Project> addProject)
        {
            try
            {
                EnvDTE.Project project = addProject();
                AssemblyLogger.LogInfo("Added the project: " + project?.FullName);
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error adding the project to the solution.", "Add Project", ex);
            }
        }

        /// <summary>
        /// Downloads the organization's metadata into the cache, with the progress in the status bar.
        /// </summary>
        private async Task RefreshMetadataAsync()
        {
            _application.StatusBar.Animate(true, vsStatusAnimation.vsStatusAnimationGeneral);
            _application.StatusBar.Progress(true, "Downloading metadata from CRM...", 1, 2);
            try
            {
                await _visualStudioController.CacheController.LoadCachedDataForOrganizationAsync(_visualStudioController.CurrentConnectionInfo);
            }
            finally
            {
                _application.StatusBar.Animate(false, null);
                _application.StatusBar.Progress(false, "", 0, 0);
                _application.StatusBar.Clear();
            }
        }

        #endregion
    }
}
