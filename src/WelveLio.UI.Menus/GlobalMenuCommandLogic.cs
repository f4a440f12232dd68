/*
 * Connects global Visual Studio menu commands to their actions: query-status handlers decide
 * whether each menu item is visible, and click handlers open dialogs, run license deactivation or
 * open web pages. The largest flow creates a new solution: it closes any open solution, runs a
 * wizard, and turns the wizard's answers into a LinkOrganizationEventArgs that is handed to
 * subscribers before optional projects are added. Progress through that flow is reported only
 * through the four public events. The license handlers all read one LicensingController, reached
 * through the VisualStudioEventController passed to the constructor.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using WelveLio.Controllers;
using WelveLio.Helpers;
using WelveLio.UI.Forms;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelveLio.UI.Menus
{
    /// <summary>
    /// Holds the automation object and controller given at construction and uses them in every
    /// handler that needs them; all other state lives in the dialogs each handler creates.
    /// </summary>
    public class GlobalMenuCommandLogic
    {
        /// <summary>
        /// Raised after any open solution is closed and before the wizard is shown; when the user
        /// declines to close the open solution, no event of this class is raised.
        /// </summary>
        public event EventHandler CreatingNewSolution;

        public event EventHandler CancelledCreatingNewSolution;

        /// <summary>
        /// Raised before any optional project is added, so subscribers receive the connection and
        /// solution data while the new solution holds no projects from this flow yet.
        /// </summary>
        public event EventHandler<LinkOrganizationEventArgs> CreatedNewSolution;

        /// <summary>
        /// Raised only after every project the wizard asked for has been added without an
        /// exception.
        /// </summary>
        public event EventHandler CreatedNewSolutionAndProjects;

        private DTE2 _application;
        private VisualStudioEventController _visualStudioController;

        public GlobalMenuCommandLogic(DTE2 application, VisualStudioEventController visualStudioController)
        {
            _application = application;
            _visualStudioController = visualStudioController;
        }

        #region XrmToolkit Loading Async

        /// <summary>
        /// This function is called when before query status for the menu item occurs.
        /// </summary>
        public void XrmToolkitLoadingAsyncButton_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            // The loading item is hidden on every status query, whatever the state.
            menuCommand.Visible = false;
        }

        public async Task XrmToolkitLoadingAsyncButton_Clicked(object sender, EventArgs e)
        {
        }

        #endregion XrmToolkit Loading Async

        #region Create New Solution

        /// <summary>
        /// This function is called when before query status for the new solution command
        /// </summary>
        public void CreateNewSolutionButton_BeforeQueryStatus(object sender, EventArgs e)
        {
        }

        public async Task CreateNewSolutionButton_Clicked(object sender, EventArgs e)
        {
            // The DTE automation objects and the WinForms dialogs below are used from the UI
            // thread, so the rest of the method runs on it.
            await ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync();

            try
            {
                if (_application.Solution != null && _application.Solution.IsOpen)
                {
                    // Yes, No and Cancel are offered, but only Yes goes on; No and Cancel both
                    // fall into the else branch and end the method.
                    var result = XtraMessageBox.Show("The current solution will be saved and closed first" + Environment.NewLine + "Would you like to continue?", "Save and Close Solution", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        AssemblyLogger.LogInfo("Closing the current solution");
                        // Passing true saves the solution before closing it, which matches what
                        // the message above tells the user.
                        _application.Solution.Close(true);
                    }
                    else
                    {
                        AssemblyLogger.LogInfo("Canceled...");
                        return;
                    }
                }
                OnCreatingNewSolution();
                // The default project folder is read from the Visual Studio settings and handed to
                // the wizard as its starting location.
                string projectDirectory = VisualStudioHelper.GetDefaultProjectDirectory(_application);

                var frmNewSolutionWizard = new frmNewSolutionWizard(this._application, this._visualStudioController, projectDirectory, true);
                // Any result other than OK, including closing the window, counts as a cancel and
                // raises CancelledCreatingNewSolution.
                if (frmNewSolutionWizard.ShowDialog() == DialogResult.OK)
                {
                    // Copies every connection setting the wizard gathered into one ConnectionInfo
                    // so subscribers get them as a single object.
                    var connInfo = new ConnectionInfo { 
                        OrganizationURL = frmNewSolutionWizard.OrganizationURL, 
                        HomeRealmURL = frmNewSolutionWizard.HomeRealmUri,
                        Password = frmNewSolutionWizard.Password, 
                        UserName = frmNewSolutionWizard.UserName,
                        MFAAppId = frmNewSolutionWizard.MFAAppId,
                        MFAReturnURL = frmNewSolutionWizard.MFAReturnUrl,
                        ConnectionProtocol = frmNewSolutionWizard.ConnectionProtocol,
                        RememberPassword = frmNewSolutionWizard.RememberPassword,
                        ConnectionType = frmNewSolutionWizard.ConnectionType,
                        ConnectionString = frmNewSolutionWizard.ConnectionString
                    };

                    var eventArgs = new LinkOrganizationEventArgs
                    {
                        ConnectionInfo = connInfo,
                        CurrentSolution = new CrmSolution()
                        {
                            Name = frmNewSolutionWizard.WorkingSolution.DisplayName,
                            Id = frmNewSolutionWizard.WorkingSolution.Id,
                            LogicalName = "solution",
                            UniqueName = frmNewSolutionWizard.WorkingSolution.Name,
                        },
                        OrganizationDisplayName = frmNewSolutionWizard.OrganizationDisplayName,
                        OrganizationName = frmNewSolutionWizard.OrganizationName,
                        OrganizationVersion = frmNewSolutionWizard.OrganizationVersion,
                        OrganizationFriendlyName = frmNewSolutionWizard.OrganizationFriendlyName
                    };

                    OnCreatedNewSolution(eventArgs);

                    // Each checkbox is tested on its own, so any mix of the four projects can be
                    // added; they are added in this order, and three of them use the language
                    // chosen in the wizard.
                    if (frmNewSolutionWizard.CheckEditCrmAssets.Checked)
                    {
                        XrmToolkit.Instance.XrmToolkitLogic.AddCrmAssetsProjectToSolution(frmNewSolutionWizard.ProgrammingLanguage);
                    }

                    if (frmNewSolutionWizard.CheckEditReports.Checked)
                    {
                        XrmToolkit.Instance.XrmToolkitLogic.AddReportProjectToSolution();
                    }

                    if (frmNewSolutionWizard.CheckEditCustomAssemblyProject.Checked)
                    {
                        XrmToolkit.Instance.XrmToolkitLogic.AddPluginProjectToSolution(frmNewSolutionWizard.ProgrammingLanguage);
                    }

                    if (frmNewSolutionWizard.CheckEditSilverlight.Checked)
                    {
                        XrmToolkit.Instance.XrmToolkitLogic.AddSilverlightProjectToSolution(frmNewSolutionWizard.ProgrammingLanguage);
                    }

                    OnCreatedNewSolutionAndProjects();
                }
                else
                {
                    OnCancelledCreatingNewSolution();
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the flow is logged and not rethrown; events raised
                // before it stay raised, and neither the completion nor the cancel event follows.
                AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error creating the new CRM project");
            }
        }

        #endregion Create New Solution

        #region Purchase

        /// <summary>
        /// This function is called when before query status for the purchase command
        /// </summary>
        public void PurchaseButton_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            // The purchase item is shown on every status query.
            menuCommand.Visible = true;
        }

        public async Task PurchaseButton_Clicked(object sender, EventArgs e)
        {
            // Starting a URL through the shell opens it in the user's default browser.
            System.Diagnostics.Process.Start("https://www.vendor.example/Home/Purchase");
        }

        #endregion Purchase

        #region Event Handlers

        private void OnCreatingNewSolution()
        {
            // With no subscribers the delegate is null, and the null-conditional call does nothing
            // instead of throwing.
            CreatingNewSolution?.Invoke(this, new EventArgs());
        }

        private void OnCancelledCreatingNewSolution()
        {
            CancelledCreatingNewSolution?.Invoke(this, new EventArgs());
        }

        private void OnCreatedNewSolution(LinkOrganizationEventArgs e)
        {
            CreatedNewSolution?.Invoke(this, e);
        }

        private void OnCreatedNewSolutionAndProjects()
        {
            CreatedNewSolutionAndProjects?.Invoke(this, new EventArgs());
        }

        #endregion Event Handlers

        #region Settings

        /// <summary>
        /// This function is called when before query status for the settings command.
        /// </summary>
        public void UserSettings_BeforeQueryStatus(object sender, EventArgs e)
        {
        }

        public async Task UserSettings_Clicked(object sender, EventArgs e)
        {

            // The dialog is given the controller's UserSettings object, so the options form works
            // on that shared instance.
            var frmOptions = new frmOptions(this._application, this._visualStudioController.UserSettings);
            frmOptions.ShowDialog();
            return;
        }

        #endregion Settings

        #region License

        /// <summary>
        /// This function is called when before query status for the activate license command
        /// </summary>
        public void ActivateLicense_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            // Hidden first and shown only while the license is a trial, so the item's visibility
            // follows the controller's state on every query.
            menuCommand.Visible = false;
            if (_visualStudioController.LicensingController.IsTrialLicense)
            {
                menuCommand.Visible = true;
            }
        }

        public async Task ActivateLicense_Clicked(object sender, EventArgs e)
        {
            var frmLicensing = new frmLicensing(Common.eLicenseAction.Activate, _visualStudioController.LicensingController);
            frmLicensing.ShowDialog();
        }

        /// <summary>
        /// This function is called when before query status for the deactivate license command
        /// </summary>
        public void DeactivateLicense_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
            // Shown only when the controller reports a valid license; otherwise the item stays
            // hidden.
            menuCommand.Visible = false;
            if (_visualStudioController.LicensingController.HasValidLicense)
            {
                menuCommand.Visible = true;
            }
        }

        public async Task DeactivateLicense_Clicked(object sender, EventArgs e)
        {
            // Without a loaded license there is nothing to deactivate, and the click does nothing.
            if (_visualStudioController.LicensingController.License != null)
            {
                var result = XrmToolkit.ShowMessageBox("Please make sure to write down your license key before deactivating your license." + Environment.NewLine +
                    "Are you sure that you would like to deactivate your license of XrmToolkit on this computer?", "Deactivate License?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // As in the new-solution flow, only Yes goes on; No and Cancel leave the license
                // untouched.
                if (result == DialogResult.Yes)
                {
                    // The wait cursor stays on while the deactivation call runs and is set back to
                    // the default after either outcome is reported.
                    Cursor.Current = Cursors.WaitCursor;
                    var deactivateLicenseResponse = LicenseHelper.DeactivateLicense(_visualStudioController.LicensingController.License);
                    if (deactivateLicenseResponse.WasDeactivated)
                    {
                        AssemblyLogger.LogInfo("License was deactivated successfully");
                        // Licensing is reloaded after a successful deactivation; the activate and
                        // deactivate visibility checks above read this same controller.
                        _visualStudioController.LicensingController.LoadLicensing();
                        XrmToolkit.ShowInformationMessage("License was deactivated successfully.", "Success!");
                    }
                    else
                    {
                        // The failure message appends the reason given in the response, and the
                        // same text is both logged and shown to the user.
                        string message = "There was an error deactivating the license." + Environment.NewLine + deactivateLicenseResponse.ErrorReason;
                        AssemblyLogger.LogError(message);
                        XrmToolkit.ShowErrorMessage(message, "Error");
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion License

        #region About & Help

        /// <summary>
        /// This function is called when before query status for the about command
        /// </summary>
        public void About_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
        }

        public async Task About_Clicked(object sender, EventArgs e)
        {
            // Show opens the About form without blocking, unlike the modal ShowDialog used by the
            // other dialogs here; it receives the current license object.
            var frmAbout = new frmAbout(_visualStudioController.LicensingController.License);
            frmAbout.Show();
        }

        /// <summary>
        /// This function is called when before query status for the help command
        /// </summary>
        public void Help_BeforeQueryStatus(OleMenuCommand menuCommand, EventArgs e)
        {
        }

        public async Task Help_Clicked(object sender, EventArgs e)
        {
            // Opens the documentation page in the default browser, in the same way as the purchase
            // command.
            System.Diagnostics.Process.Start("https://www.vendor.example/Documentation");
        }

        #endregion About & Help
    }

    /// <summary>
    /// Carries the result of the new-solution wizard to CreatedNewSolution subscribers: the
    /// connection settings, the organization's names and version, and the solution that was picked.
    /// </summary>
    public class LinkOrganizationEventArgs
    {
        public ConnectionInfo ConnectionInfo { get; set; }
        public String OrganizationName { get; set; }
        public String OrganizationDisplayName { get; set; }
        public String OrganizationFriendlyName { get; set; }
        /// <summary>
        /// Version of the organization as reported by the wizard.
        /// </summary>
        public Version OrganizationVersion { get; set; }

        public CrmSolution CurrentSolution { get; set; }
    }
}
