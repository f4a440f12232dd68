/*
 * Drives a multi-page wizard that connects to a CRM organization, lets the user pick a working
 * solution, and either links the current Visual Studio solution or creates a new one. Forward page
 * moves go through wizardControlSolutionConnectionWizard_SelectedPageChanging: it cancels the
 * control's own move, does the async work for the page being left, then sets the next page itself.
 * The first page builds a ConnectionInfo and an organization service, and loads the publisher and
 * solution lists that the working-solution lookup later reads. _isNewSolution picks the route: an
 * existing solution jumps straight to the link page and closes with OK, while a new one goes on
 * through language, project types and the location page. The location page's validation creates
 * and saves the .sln file. After the dialog, callers read the public properties.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EnvDTE80;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Organization;
using SS.Crm.Common.Helpers;
using SS.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using WelveLio.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Solution = WelveLio.Common.ProxyClasses.Solution;

namespace WelveLio.UI.Forms
{
    public partial class frmNewSolutionWizard : XtraForm
    {
        #region Local Variables

        /// <summary>
        /// Stored from the constructor and not read anywhere else in this class.
        /// </summary>
        private VisualStudioEventController _visualStudioController;
        /// <summary>
        /// Built from the connection page fields when the user presses Next on that page.
        /// </summary>
        private ConnectionInfo _connectionInfo;
        /// <summary>
        /// Stays null if both ways of fetching the organization fail; OrganizationName and
        /// OrganizationVersion handle that case.
        /// </summary>
        private OrganizationDetail _currentOrgInfo;
        /// <summary>
        /// Created when leaving the connection page and then used for every later query.
        /// </summary>
        private IOrganizationService _organizationService;
        /// <summary>
        /// Loaded with the solutions so that LookUpEditSolution_GetNotInListValue can fill the
        /// publisher columns by publisher id.
        /// </summary>
        private List<Publisher> _publishers;
        /// <summary>
        /// Also the lookup's DataSource, so a record index from the lookup is an index into this
        /// list.
        /// </summary>
        private List<Solution> _solutions;
        private DTE2 _application;
        private string _directoryPath;
        /// <summary>
        /// True routes the wizard through language, project types and location; false jumps to the
        /// link page and closes with OK.
        /// </summary>
        private bool _isNewSolution;
        /// <summary>
        /// Captured before any page change so the Next button caption can be restored after it is
        /// swapped for the Finish caption.
        /// </summary>
        private string _nextText;
        private string _finishText;
        /// <summary>
        /// Re-entrancy guard. While the handler sets SelectedPage itself, the nested
        /// SelectedPageChanging call sees this flag and returns at once.
        /// </summary>
        private bool _isMovingToNextPage;
        /// <summary>
        /// Ensures the availability notes are appended to the check box captions only once, even if
        /// the user goes back and forward again.
        /// </summary>
        private bool _hasCheckedForAvailableProjects;

        #endregion Local Variables

        #region Constructor

        public frmNewSolutionWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects the DTE application and a default directory. The parameterless constructor
        /// leaves _application and _directoryPath null, so the solution-creation code would not
        /// work with it.
        /// </summary>
        public frmNewSolutionWizard(DTE2 application, VisualStudioEventController visualStudioController, string defaultSolutionDirectory, bool isNewSolution)
            : this()
        {
            _application = application;
            _visualStudioController = visualStudioController;
            _directoryPath = defaultSolutionDirectory;
            _isNewSolution = isNewSolution;
            // Read after InitializeComponent so the designer's captions are the ones saved for
            // restoring later.
            _nextText = wizardControlSolutionConnectionWizard.NextText;
            _finishText = wizardControlSolutionConnectionWizard.FinishText;

            ButtonEditLocation.Text = defaultSolutionDirectory;
            // Shows the full target .sln path built from the directory and the designer's default
            // solution name.
            UpdateLocationText();

            enumLookupEditConnectionProtocol.Properties.EnumType = typeof(SecurityProtocolType);
            // SystemDefault is what ConnectionInfo.ConnectionProtocol receives unless the user
            // picks another protocol.
            enumLookupEditConnectionProtocol.EditValue = SecurityProtocolType.SystemDefault;

            EnumRadioGroupConnectionType.Properties.EnumType = typeof(ConnectionType);
            // Online makes UpdateWizardPageDiscoveryConnectionInfo_AllowNext require the
            // organization URL instead of a connection string.
            EnumRadioGroupConnectionType.EditValue = ConnectionType.Online;
            EnumRadioGroupConnectionType.BorderStyle = BorderStyles.NoBorder;

            StringBuilder message = new StringBuilder();
            message.AppendLine("To complete the process and link your Visual Studio solution to CRM press the 'Finish' button.");
        }

        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// This is async void, so the control regains control at the first await. The forward
        /// branch therefore sets e.Cancel before awaiting anything, then navigates manually in the
        /// finally block.
        /// </summary>
        private async void wizardControlSolutionConnectionWizard_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            // Reached when the finally block below assigns SelectedPage. Returning without
            // cancelling lets that assignment go through.
            if (_isMovingToNextPage)
            {
                return;
            }

            // Stays false if an exception is thrown, which leaves the wizard on the current page
            // after ShowError.
            bool movingToNextPage = false;

            try
            {
                if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
                {
                    // The built-in move is always cancelled. The finally block performs the real
                    // move only when the work succeeded.
                    e.Cancel = true;
                    this.Cursor = Cursors.WaitCursor;
                    wizardControlSolutionConnectionWizard.BeginPageTransitionAnimation();
                    // Turns off Next while the async work runs so a second click cannot start a
                    // second transition. The finally block turns it back on.
                    e.PrevPage.AllowNext = false;

                    if (e.PrevPage == wizardPageOrganizationConnectionInfo)
                    {
                        //Create the connection info
                        AssemblyLogger.LogDebug("Creating the connection info.");
                        _connectionInfo = new ConnectionInfo()
                                              {
                                                  OrganizationURL = TextEditOrganizationUrl.Text,
                                                  HomeRealmURL = textEditHomeRealmURL.Text,
                                                  MFAAppId = textEditMFAAppId.Text,
                                                  MFAReturnURL = textEditMFAReturnUrl.Text,
                                                  ConnectionProtocol = (SecurityProtocolType?)enumLookupEditConnectionProtocol.EditValue,
                                                  UserName = TextEditUserName.Text,
                                                  Password = TextEditPassword.Text,
                                                  ConnectionType = (ConnectionType)EnumRadioGroupConnectionType.EditValue,
                                                  ConnectionString = MemoEditConnectionString.Text
                                              };

                        //Create organization service object
                        AssemblyLogger.LogDebug("Attempting to connect to CRM...");
                        // Any connection failure here jumps to ShowError, and the wizard stays on
                        // the connection page.
                        _organizationService = await _connectionInfo.CreateNewOrganizationServiceAsync();

                        //Query info
                        AssemblyLogger.LogDebug("Retrieving the current user info...");
                        await ObjectHelper.GetCurrentUserAsync(_organizationService);

                        // The first attempt uses RetrieveCurrentOrganizationRequest. If that
                        // throws, a reduced detail is built from CrmHelper instead.
                        try
                        {
                            AssemblyLogger.LogDebug("Retrieving the current organization information...");
                            var response = await _organizationService.ExecuteAsync(new RetrieveCurrentOrganizationRequest()) as RetrieveCurrentOrganizationResponse;
                            _currentOrgInfo = response.Detail;
                        }
                        catch (Exception)
                        {
                            try
                            {
                                var org = await CrmHelper.GetOrganizationDetailsAsync(_organizationService);

                                // The one OrganizationName fills both FriendlyName and UniqueName,
                                // and InitialVersion is used as the version string.
                                _currentOrgInfo = new OrganizationDetail()
                                {
                                    FriendlyName = org.OrganizationName,
                                    UniqueName = org.OrganizationName,
                                    OrganizationVersion = org.InitialVersion
                                };
                            }
                            catch (Exception ex)
                            {
                                // Logged without rethrowing, so the wizard still moves on when
                                // organization details cannot be read.
                                AssemblyLogger.LogException(ex, LogSeverity.Error, "Unable to retrieve the information for the current organization.");
                            }
                        }

                        //Query for lookup info
                        _publishers = await _organizationService.Queryable<Publisher>("uniquename", "friendlyname", "customizationprefix").ToListAsync();
                        // Only these columns are requested, so other Solution properties are not
                        // filled.
                        _solutions = await _organizationService.Queryable<Solution>("uniquename", "publisherid", "friendlyname", "isvisible", "version").ToListAsync();
                        // Keeps only solutions whose visibility flag is true, treating null as
                        // false, then sorts by name and then by version.
                        _solutions = _solutions.Where(s => s.IsVisibleOutsidePlatform.GetValueOrDefault()).OrderBy(s => s.Name).ThenBy(s => s.Version).ToList();

                        LookUpEditSolution.Properties.DataSource = _solutions;
                        // Preselects the first solution whose name starts with "Default". If none
                        // does, the lookup starts empty and WorkingSolution is null.
                        LookUpEditSolution.EditValue = _solutions.Where(SolutionTemp => SolutionTemp.Name.StartsWith("Default")).FirstOrDefault();

                        movingToNextPage = true;
                    }
                    else if (e.PrevPage == wizardPageProgrammingLanguage)
                    {
                        // Each availability check appends a note to a caption. Without this flag,
                        // returning to this page would append the note again.
                        if (!_hasCheckedForAvailableProjects)
                        {
                            _hasCheckedForAvailableProjects = true;

                            // The checks use the language currently chosen on this page, so notes
                            // are not updated if the language changes later.
                            if (!VisualStudioHelper.IsWebProjectProjectAvailable(ProgrammingLanguage))
                            {
                                CheckEditCrmAssets.Text += " (Must have Visual Studio Web Extensions)";
                            }

                            if (!VisualStudioHelper.IsReportProjectAvailable(_application))
                            {
                                CheckEditReports.Text += " (Unavailable - Please install BIDS)";
                            }

                            if (!VisualStudioHelper.IsClassLibraryProjectAvailable(ProgrammingLanguage))
                            {
                                CheckEditCustomAssemblyProject.Text += " (Must have VB or C# installed)";
                            }

                            if (!VisualStudioHelper.IsSilverlightProjectAvailable(_application.Solution as Solution2, ProgrammingLanguage))
                            {
                                CheckEditSilverlight.Text += " (Please install Silverlight 4.0 or greater)";
                            }
                        }
                    }
                    else if (e.PrevPage == wizardPageWorkingSolution)
                    {
                        if (!_isNewSolution)
                        {
                            // For an existing solution, the language and project type pages are
                            // skipped. The Next button shows the finish caption because the next
                            // forward press closes the dialog.
                            e.Page = wizardPageLinkSolutionToCRM;
                            wizardControlSolutionConnectionWizard.NextText = _finishText;
                        }
                    }
                    else if (e.PrevPage == wizardPageProjectTypes)
                    {
                        if (_isNewSolution)
                        {
                            // For a new solution, the link page is skipped and the wizard goes
                            // from project types to the location page.
                            e.Page = wizardPageSolutionLocation;
                        }
                    }

                    movingToNextPage = true;
                }
                else
                {
                    if (e.PrevPage == wizardPageLinkSolutionToCRM)
                    {
                        // Going back from the link page undoes the caption swap made when entering
                        // it.
                        wizardControlSolutionConnectionWizard.NextText = _nextText;
                    }
                    movingToNextPage = true;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                // A forward press on the link page for an existing solution ends the wizard with
                // OK instead of changing page.
                if (e.PrevPage == wizardPageLinkSolutionToCRM && !_isNewSolution && e.Direction == DevExpress.XtraWizard.Direction.Forward)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (movingToNextPage && e.Direction == DevExpress.XtraWizard.Direction.Forward)
                {
                    // The flag is set around the assignment so the nested SelectedPageChanging
                    // call returns early instead of cancelling it again.
                    _isMovingToNextPage = true;
                    wizardControlSolutionConnectionWizard.SelectedPage = e.Page;
                    _isMovingToNextPage = false;
                }

                // Runs on success, failure and close alike, so the page left never stays with Next
                // disabled.
                e.PrevPage.AllowNext = true;
                await Task.Delay(150);
                // Ending the animation and resetting the cursor also run in every outcome, after
                // the short delay.
                wizardControlSolutionConnectionWizard.EndPageTransitionAnimation();
                this.Cursor = Cursors.Default;
            }

        }

        #endregion Event Handlers

        #region Public Properties

        public string UserName
        {
            get
            {
                return this.TextEditUserName.Text;
            }
        }

        public string Password
        {
            get
            {
                return this.TextEditPassword.Text;
            }
        }

        public string MFAAppId
        {
            get
            {
                return this.textEditMFAAppId.Text;
            }
        }

        public string MFAReturnUrl
        {
            get
            {
                return this.textEditMFAReturnUrl.Text;
            }
        }

        /// <summary>
        /// Null if the lookup has no value. ConnectionInfo receives the same cast.
        /// </summary>
        public SecurityProtocolType? ConnectionProtocol
        {
            get
            {
                return (SecurityProtocolType?)enumLookupEditConnectionProtocol.EditValue;
            }
        }

        public string HomeRealmUri
        {
            get
            {
                return textEditHomeRealmURL.Text;
            }
        }

        public bool RememberPassword
        {
            get
            {
                return CheckEditRememberPassword.Checked;
            }
        }

        public ConnectionType ConnectionType
        {
            get
            {
                // Falls back to Online when the radio group has no value.
                // UpdateWizardPageDiscoveryConnectionInfo_AllowNext and ShowError both use this
                // property.
                return (ConnectionType?)EnumRadioGroupConnectionType.EditValue ?? ConnectionType.Online;
            }
        }

        public string ConnectionString
        {
            get
            {
                return MemoEditConnectionString.Text;
            }
        }

        public string OrganizationURL
        {
            get
            {
                return this.TextEditOrganizationUrl.Text;
            }
        }

        public string OrganizationName
        {
            get
            {
                return _currentOrgInfo?.UniqueName;
            }
        }

        public Version OrganizationVersion
        {
            get
            {
                return new Version(_currentOrgInfo?.OrganizationVersion ?? "1.0.0.0");
            }
        }

        public string OrganizationDisplayName
        {
            get
            {
                return _currentOrgInfo?.FriendlyName;
            }
        }

        /// <summary>
        /// Returns the organization URL when the friendly name is empty or only white space.
        /// </summary>
        public string OrganizationFriendlyName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(textEditUserFriendlyName.Text))
                {
                    return TextEditOrganizationUrl.Text;
                }

                return textEditUserFriendlyName.Text;
            }
        }

        /// <summary>
        /// Maps the radio group's string values "C#" and "VB". Any other value, including null,
        /// gives NotApplicable.
        /// </summary>
        public eProgrammingLanguage ProgrammingLanguage
        {
            get
            {
                if (RadioGroupProgrammingLanguage.EditValue as string == "C#")
                {
                    return eProgrammingLanguage.CSharp;
                }
                else if (RadioGroupProgrammingLanguage.EditValue as string == "VB")
                {
                    return eProgrammingLanguage.VB;
                }
                else
                {
                    return eProgrammingLanguage.NotApplicable;
                }
            }
        }

        /// <summary>
        /// Holds the last folder chosen in the dialog, or the default directory passed to the
        /// constructor.
        /// </summary>
        public string DirectoryPath
        {
            get
            {
                return _directoryPath;
            }
        }

        public string VisualStudioSolutionName
        {
            get
            {
                return TextEditSolutionName.Text;
            }
        }

        public string VisualStudioSolutionPath
        {
            get
            {
                // Example: directory "C:\Src", name "App", create-directory checked gives
                // "C:\Src\App\App.sln".
                return VisualStudioSolutionDirectoryPath + this.VisualStudioSolutionName + ".sln";
            }
        }

        /// <summary>
        /// Always ends with a backslash. Example: "C:\Src" with name "App" gives "C:\Src\App\" when
        /// CreateDirectoryForSolution is checked, and "C:\Src\" when it is not.
        /// </summary>
        public string VisualStudioSolutionDirectoryPath
        {
            get
            {
                string path = DirectoryPath;

                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }

                if (CreateDirectoryForSolution)
                {
                    path += VisualStudioSolutionName + "\\";
                }

                return path;
            }
        }

        /// <summary>
        /// Null when nothing is selected in the lookup or the value is not a Solution.
        /// </summary>
        public Solution WorkingSolution
        {
            get
            {
                return this.LookUpEditSolution.EditValue as Solution;
            }
        }

        public bool CreateDirectoryForSolution
        {
            get
            {
                return this.CheckEditCreateSolutionDirectory.Checked;
            }
        }

        #endregion Public Properties

        #region Private Event Handlers

        /// <summary>
        /// Despite its name, this handler is attached to the organization URL box.
        /// </summary>
        private void TextEditDiscoveryURL_TextChanged(object sender, EventArgs e)
        {
            UpdateWizardPageDiscoveryConnectionInfo_AllowNext();
        }

        private void TextEditUserName_TextChanged(object sender, EventArgs e)
        {
            UpdateWizardPageDiscoveryConnectionInfo_AllowNext();
        }

        private void TextEditPassword_TextChanged(object sender, EventArgs e)
        {
            UpdateWizardPageDiscoveryConnectionInfo_AllowNext();
        }

        private void MemoEditConnectionString_EditValueChanged(object sender, EventArgs e)
        {
            UpdateWizardPageDiscoveryConnectionInfo_AllowNext();
        }

        /// <summary>
        /// Called on changes to the URL, user name, password and connection string. Only the URL
        /// (Online) or the connection string (other types) decides the result; user name and
        /// password are not checked.
        /// </summary>
        private void UpdateWizardPageDiscoveryConnectionInfo_AllowNext()
        {
            // Enable the 'Next' button if the required info is filled out.

            if (ConnectionType == ConnectionType.Online)
                wizardPageOrganizationConnectionInfo.AllowNext = !string.IsNullOrEmpty(TextEditOrganizationUrl.Text);
            else
                wizardPageOrganizationConnectionInfo.AllowNext = !string.IsNullOrEmpty(MemoEditConnectionString.Text);
        }

        /// <summary>
        /// Fills the lookup's PublisherName and PublisherPrefix columns, which the Solution objects
        /// do not provide, by matching the solution's publisher id against _publishers.
        /// </summary>
        private void LookUpEditSolution_GetNotInListValue(object sender, GetNotInListValueEventArgs e)
        {
            // Depends on _solutions still being the lookup's DataSource, so that e.RecordIndex
            // points at the same row.
            var Solution = _solutions[e.RecordIndex];
            var Publisher = _publishers.Where(PublisherTemp => Solution.Publisher.Id == PublisherTemp.Id).FirstOrDefault();

            if (e.FieldName == "PublisherName")
            {
                e.Value = Publisher.DisplayName;
            }
            else if (e.FieldName == "PublisherPrefix")
            {
                e.Value = Publisher.Prefix;
            }
        }

        private class LookupEditItem<T> : IEqualityComparer<LookupEditItem<T>>
        {
            public T Value { get; set; }
            public string Name { get; set; }

            public bool Equals(LookupEditItem<T> x, LookupEditItem<T> y)
            {
                return Equals(x.Value, y.Value);
            }

            public int GetHashCode(LookupEditItem<T> obj)
            {
                return obj.Value.GetHashCode();
            }
        }

        /// <summary>
        /// Shared by all four project type check boxes. Next is allowed only while at least one box
        /// is checked.
        /// </summary>
        private void CheckEditProjectType_CheckedChanged(object sender, EventArgs e)
        {
            wizardPageProjectTypes.AllowNext = CheckEditCrmAssets.Checked
                    || CheckEditSilverlight.Checked
                    || CheckEditReports.Checked
                    || CheckEditCustomAssemblyProject.Checked;
        }

        /// <summary>
        /// The location editor hides its text box, so this dialog is the only way to change the
        /// directory. Cancelling keeps the previous path.
        /// </summary>
        private void ButtonEditLocation_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = this.DirectoryPath;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                _directoryPath = folderDialog.SelectedPath;
                UpdateLocationText();
            }
        }

        /// <summary>
        /// Shows the full .sln path in the location box. Example: "C:\Src", "App", checked gives
        /// "C:\Src\App\App.sln"; unchecked gives "C:\Src\App.sln".
        /// </summary>
        private void UpdateLocationText()
        {
            string location = _directoryPath;

            if (CheckEditCreateSolutionDirectory.Checked)
            {
                location += "\\" + TextEditSolutionName.Text;
            }

            ButtonEditLocation.Text = location + "\\" + TextEditSolutionName.Text + ".sln";
        }

        /// <summary>
        /// Blocks the page if the .sln already exists, or if create-directory is checked and that
        /// folder already exists. Otherwise it creates the Visual Studio solution.
        /// </summary>
        private void wizardPageSolutionLocation_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (File.Exists(this.VisualStudioSolutionPath))
            {
                e.ErrorText = "There is already a solution that exists with the specified name.";
                e.Valid = false;
            }
            else if (Directory.Exists(this.VisualStudioSolutionDirectoryPath) && CheckEditCreateSolutionDirectory.Checked)
            {
                e.ErrorText = "The selected directory already exists.  Please select another location or name.";
                e.Valid = false;
            }

            if (e.Valid)
            {
                string directoryPath = VisualStudioSolutionDirectoryPath;
                string solutionPath = VisualStudioSolutionPath;

                //Create the solution
                AssemblyLogger.LogInfo("Creating a new visual studio solution: " + solutionPath);
                // Solution.Create is called before the folder check below, and SaveAs then writes
                // the .sln to the computed path.
                _application.Solution.Create(directoryPath, this.VisualStudioSolutionName);

                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                AssemblyLogger.LogInfo("Saving the solution");
                _application.Solution.SaveAs(solutionPath);
            }
        }

        private void TextEditSolutionName_EditValueChanged(object sender, EventArgs e)
        {
            UpdateLocationText();
        }

        private void CheckEditCreateSolutionDirectory_EditValueChanged(object sender, EventArgs e)
        {
            UpdateLocationText();
        }

        /// <summary>
        /// Logs the exception, then picks a message. The time-difference, missing-library and MFA
        /// cases get a short text in a message box. Other errors show frmConnectionErrorMessage for
        /// Online, or the raw exception text otherwise.
        /// </summary>
        private void ShowError(Exception ex)
        {
            AssemblyLogger.LogException(ex, LogSeverity.Info, null);
            string message = string.Empty;

            if (ex.Message.Contains("The security timestamp is invalid") || ex.Message.Contains("The security timestamp is stale because its expiration time"))
            {
                try
                {
                    // Splitting on single quotes puts each quoted value at an odd index. parts[1],
                    // parts[3] and parts[5] are read as server time, local time and allowed
                    // difference.
                    var parts = ex.Message.Split('\'').ToList();
                    var localTime = DateTime.Parse(parts[3]);
                    var serverTime = DateTime.Parse(parts[1]);
                    var allowedDiff = TimeSpan.Parse(parts[5]);

                    // Minutes are rounded to whole numbers. Example: local 10:00 and server 10:07
                    // give "Difference: 7 minutes"; the difference is negative when the local
                    // clock is ahead.
                    message = "Please make sure that the time difference between the server and your local machine is less than " + int.Parse(Math.Round(allowedDiff.TotalMinutes).ToString()) + " minutes.";
                    message += Environment.NewLine + "Your Time: " + localTime.ToShortTimeString();
                    message += ", Server Time: " + serverTime.ToShortTimeString();
                    message += ", Difference: " + int.Parse(Math.Round(serverTime.Subtract(localTime).TotalMinutes).ToString()) + " minutes";
                }
                catch (Exception)
                {
                    // Used when the message does not split or parse as expected.
                    message = "Please make sure that the time difference between the server and your local machine is less than 5 minutes.";
                }
            }
            else if (ex.Message.Contains("Microsoft.IdentityModel"))
            {
                message = "Please install 'Windows Identity Foundation' from Microsoft in order to connect to CRM.";
            }
            else if (!string.IsNullOrWhiteSpace(MFAAppId) || !string.IsNullOrWhiteSpace(MFAReturnUrl))
            {
                message += "There was an error with the MFA authentication:" + Environment.NewLine;
                message += ex.Message;
            }

            if (!string.IsNullOrEmpty(message))
            {
                XtraMessageBox.Show("There was an error logging onto the system." + Environment.NewLine + message);
                return;
            }

            if (ConnectionType == ConnectionType.Online)
            {
                frmConnectionErrorMessage errorMessage = new frmConnectionErrorMessage();
                errorMessage.ShowDialog();
            }
            else
            {
                XtraMessageBox.Show("There was an error logging onto the system." + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Prefills an empty friendly name with the organization URL and selects it all, so typing
        /// replaces it and leaving keeps it.
        /// </summary>
        private void textEditUserFriendlyName_Enter(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textEditUserFriendlyName.Text))
            {
                this.textEditUserFriendlyName.Text = this.TextEditOrganizationUrl.Text;
                this.textEditUserFriendlyName.SelectAll();
            }
        }

        #endregion Private Event Handlers

        /// <summary>
        /// Switches between the General tab for Online and the Connection String tab, and hides the
        /// Advanced fields when a connection string is used. Any other enum value is treated as
        /// Online. The cast assumes EditValue is never null.
        /// </summary>
        private void EnumRadioGroupConnectionType_EditValueChanged(object sender, EventArgs e)
        {
            switch ((ConnectionType)this.EnumRadioGroupConnectionType.EditValue)
            {
                case ConnectionType.Online:
                default:
                    layoutControlGroupConnectionString.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupGeneral.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemMFAAppId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemMFAReturnUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemHomeRealmURL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // Selects the tab that is still visible, so the control never shows a hidden
                    // tab as current.
                    tabbedControlGroup1.SelectedTabPage = layoutControlGroupGeneral;
                    break;
                case ConnectionType.ConnectionString:
                    layoutControlGroupGeneral.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupConnectionString.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemMFAAppId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemMFAReturnUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemHomeRealmURL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    tabbedControlGroup1.SelectedTabPage = layoutControlGroupConnectionString;
                    break;
            }
        }
    }
}
