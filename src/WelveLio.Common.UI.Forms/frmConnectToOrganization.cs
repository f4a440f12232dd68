/*
 * Lets the user pick a CRM organization, connect to it, and save the settings that worked. The
 * organization list comes from the file controller, and the per-user settings file fills in the
 * fields whenever the selection changes. Load sets up the enum editors and then loads the list, so
 * the form needs the constructor that supplies a FileController. A logon click connects
 * asynchronously, records the caller's user id, saves the organization and settings, and closes
 * with OK. FormClosed then calls the success delegate with this form, whose public properties the
 * caller reads, or calls the cancelled delegate for any other close.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json;
using PRINETOR.Controls;
using SS.Crm.Common.Helpers;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;


namespace WelveLio.Common.UI.Forms
{
    public partial class frmConnectToOrganization : XtraForm
    {
        /// <summary>
        /// Source of the organization list, the per-user settings file and the main file saved
        /// after logon. Only the full constructor sets it.
        /// </summary>
        private FileController _fileController;
        /// <summary>
        /// Awaited from FormClosed with this form as its argument, and only when DialogResult is
        /// OK.
        /// </summary>
        private ConnectToOrganizationDelegate _successfullLogonDelegate;
        private CancelledDelegate _cancelledDelegate;
        /// <summary>
        /// When set, the list shows only this organization, and a successful logon does not update
        /// the recent setting.
        /// </summary>
        private CrmOrganization _singleOrganizationToShow;
        /// <summary>
        /// Holds the WhoAmI user id after a successful connect. Until then it is Guid.Empty.
        /// </summary>
        private Guid _currentUserId;
                
        public frmConnectToOrganization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before the fields are assigned.
        /// </summary>
        public frmConnectToOrganization(FileController fileController,
            ConnectToOrganizationDelegate successfullLogonDelegate,
            CrmOrganization singleOrganizationToShow = null,
            CancelledDelegate cancelledDelegate = null) : this()
        {
            _fileController = fileController;
            _successfullLogonDelegate = successfullLogonDelegate;
            _singleOrganizationToShow = singleOrganizationToShow;
            _cancelledDelegate = cancelledDelegate;
        }

        #region Controller Methods

        private void frmConnectToOrganization_Load(object sender, EventArgs e)
        {
            // These run before LoadOrganizations because preselecting an organization there writes
            // enum values into these editors.
            EnumLookupEditConnectionProtocol.Properties.EnumType = typeof(SecurityProtocolType);
            EnumRadioGroupConnectionType.Properties.EnumType = typeof(ConnectionType);
            EnumRadioGroupConnectionType.BorderStyle = BorderStyles.NoBorder;


            LoadOrganizations();
        }

        private void LoadOrganizations()
        {
            // ToList makes a separate list, so the filter below leaves the controller's collection
            // as it is.
            var data = _fileController.Organizations.ToList();
            //If a fixed organization was provided, then the list should contain only that specific organization
            //Usually used when trying to connect to an organization from within XrmToolkit
            if (_singleOrganizationToShow != null)
            {
                // Keeps only the entries equal under == to the given organization. With no match
                // the list is empty and nothing is preselected.
                data = data.Where(o => o == _singleOrganizationToShow).ToList();
            }

            this.lookUpEditOrganization.Properties.DataSource = data;


            // A single entry is always preselected. With zero or several entries, the recent
            // setting is used, but only if it belongs to the current Windows user.
            if (data.Count == 1)
            {
                this.lookUpEditOrganization.EditValue = data[0];
            }
            else if (_fileController.UserSolutionSettingsFile?.RecentSetting?.WindowsLoginName == Environment.UserName)
            {
                // The URL match ignores case, so "ORG" matches "org". No match gives null, which
                // leaves the lookup showing its NullText prompt.
                this.lookUpEditOrganization.EditValue = data
                    .Where(o => o.OrganizationURL.ToLowerInvariant() == _fileController.UserSolutionSettingsFile.RecentSetting.OrganizationURL.ToLowerInvariant())
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Only the Ellipsis-kind button opens the organization editor, and only while an
        /// organization is selected.
        /// </summary>
        private void lookUpEditOrganization_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            #region Edit Organization

            if (e.Button.Kind == ButtonPredefines.Ellipsis && SelectedOrgization != null)
            {
                try
                {
                    // Disables the form while the modal editor is open. The finally block
                    // re-enables it on every exit path.
                    this.Enabled = false;

                    // Passes the values currently in the fields, not the saved ones, so unsaved
                    // edits carry into the editor.
                    var frmEditOrganization = new frmEditOrganizationDetails(SelectedOrgization, new ConnectionInfo()
                    {
                        OrganizationURL = SelectedOrgization.OrganizationURL,
                        MFAAppId = this.MFAAppId,
                        MFAReturnURL = this.MFAReturnUrl,
                        ConnectionProtocol = this.ConnectionProtocol,
                        HomeRealmURL = this.TextEditHomeRealmURL.Text,
                        UserName = this.Username,
                        Password = this.Password,
                        ConnectionType = this.ConnectionType,
                        ConnectionString = this.ConnectionString
                    });
                    frmEditOrganization.TopMost = true;

                    DialogResult result = frmEditOrganization.ShowDialog();

                    // On Abort or OK the list is rebuilt from the controller, because the editor
                    // may have changed it.
                    if (result == DialogResult.Abort || result == DialogResult.OK)
                        LoadOrganizations();

                    // Called directly so the fields refresh even when EditValue did not change and
                    // EditValueChanged does not fire.
                    OnSelectedOrganizationChanged();


                    return;
                }
                catch (Exception ex)
                {
                    return;
                }
                finally
                {
                    this.Enabled = true;
                }
            }

            #endregion
        }

        private void lookUpEditOrganization_EditValueChanged(object sender, EventArgs e)
        {
            OnSelectedOrganizationChanged();
        }

        /// <summary>
        /// Connection string, username, password and the remember flag come from the saved setting.
        /// Connection type, home realm, MFA values and protocol come from the organization object.
        /// Without a saved setting, or without a selection, only the credential fields and
        /// connection string are cleared. MFA fields, connection type and protocol keep their
        /// previous values.
        /// </summary>
        private void OnSelectedOrganizationChanged()
        {
            if (SelectedOrgization != null)
            {
                XrmToolkitUserSolutionSetting settings = _fileController.UserSolutionSettingsFile?.FindUserSolutionSetting(SelectedOrgization.OrganizationURL);
                if (settings != null)
                {
                    this.EnumRadioGroupConnectionType.EditValue = SelectedOrgization.ConnectionType;
                    this.MemoEditConnectionString.Text = settings.ConnectionString;
                    this.TextEditUserName.Text = settings.RecentUsername;
                    this.TextEditPassword.Text = settings.RecentPassword;
                    this.CheckEditRememberPassword.Checked = settings.StoreRecentPassword;
                    this.TextEditHomeRealmURL.Text = SelectedOrgization.HomeRealmUri;
                    this.textEditMFAAppId.Text = SelectedOrgization.MFAAppId;
                    this.textEditMFAReturnUrl.Text = SelectedOrgization.MFAReturnUrl;
                    this.EnumLookupEditConnectionProtocol.EditValue = SelectedOrgization.ConnectionProtocol;


                    return;
                }
                else
                {
                    this.TextEditUserName.Text = string.Empty;
                    this.TextEditPassword.Text = string.Empty;
                    this.TextEditHomeRealmURL.Text = string.Empty;
                    this.CheckEditRememberPassword.Checked = false;
                    this.MemoEditConnectionString.Text = string.Empty;
                }
            }
            else
            {
                this.TextEditUserName.Text = string.Empty;
                this.TextEditPassword.Text = string.Empty;
                this.TextEditHomeRealmURL.Text = string.Empty;
                this.CheckEditRememberPassword.Checked = false;
                this.MemoEditConnectionString.Text = string.Empty;
            }
        }

        #endregion

        #region Public Properties


        /// <summary>
        /// Casts EditValue, so it is null when nothing is selected or the value is not a
        /// CrmOrganization.
        /// </summary>
        public CrmOrganization SelectedOrgization
        {
            get
            {
                var org = lookUpEditOrganization.EditValue as CrmOrganization;
                return org;
            }
        }

        public string Username
        {
            get
            {
                return TextEditUserName.Text;
            }
        }
        public string Password
        {
            get
            {
                return TextEditPassword.Text;
            }
        }
        public bool RememberPassword
        {
            get
            {
                return CheckEditRememberPassword.Checked;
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
        /// A nullable cast, so an empty protocol editor yields null.
        /// </summary>
        public SecurityProtocolType? ConnectionProtocol
        {
            get
            {
                return (SecurityProtocolType?)this.EnumLookupEditConnectionProtocol.EditValue;
            }
        }

        /// <summary>
        /// Unboxes EditValue directly, so the radio group must hold a ConnectionType value when
        /// this is read.
        /// </summary>
        public ConnectionType ConnectionType
        {
            get
            {
                return (ConnectionType)this.EnumRadioGroupConnectionType.EditValue;
            }
        }

        public string ConnectionString
        {
            get
            {
                return this.MemoEditConnectionString.Text;
            }
        }

        public Guid CurrentUserId
        {
            get { return _currentUserId; }
        }

        #endregion

        #region Form Events

        /// <summary>
        /// The order is: validate, lock the UI, connect, run WhoAmI, restore the UI in finally,
        /// then persist and close. Each failure path in the catch returns, so the persistence block
        /// runs only after a successful connect.
        /// </summary>
        private async void simpleButtonLogon_Click(object sender, EventArgs e)
        {
            if (this.SelectedOrgization == null)
            {
                XtraMessageBox.Show("Please select an organization first", "Organization missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            this.simpleButtonCancel.Enabled = false;
            this.simpleButtonLogon.Enabled = false;
            this.ShowLoadingPanel("Connecting to CRM...");

            try
            {
                // Hides the form when an MFA return URL is given. The finally block makes it
                // visible again.
                if (!string.IsNullOrWhiteSpace(MFAReturnUrl))
                    this.Visible = false;

                IOrganizationService organizationService = null;

                // Credentials connects with the URL, user and MFA fields. Any other type connects
                // with the connection-string text alone.
                if (this.ConnectionType == ConnectionType.Credentials)
                    organizationService = await CrmServiceHelper.GetOrganizationServiceAsync(
                    this.SelectedOrgization.OrganizationURL,
                    this.Username,
                    this.Password,
                    this.MFAAppId,
                    this.MFAReturnUrl,
                    this.TextEditHomeRealmURL.Text,
                    ConnectionProtocol);
                else
                    organizationService = await CrmServiceHelper.GetOrganizationServiceAsync(this.ConnectionString, ConnectionProtocol);


                // WhoAmI confirms the service answers and supplies the id exposed through
                // CurrentUserId.
                WhoAmIResponse whoami = await ObjectHelper.GetCurrentUserAsync(organizationService);
                this._currentUserId = whoami.UserId;


            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);

                string errorMessage = string.Empty;

                //Catch the security token expiration issue
                if (ex.Message.Contains("The security timestamp is invalid") ||
                    ex.Message.Contains("The security timestamp is stale because its expiration time"))
                {
                    try
                    {
                        // Splitting on apostrophes puts the quoted parts at the odd indexes. Index
                        // 1 is read as server time, 3 as local time and 5 as the allowed skew. For
                        // example, a skew of "00:05:00" gives TotalMinutes 5.
                        List<string> split = ex.Message.Split('\'').ToList();
                        DateTime yourTime = DateTime.Parse(split[3]);
                        DateTime serverTime = DateTime.Parse(split[1]);
                        TimeSpan timeDifference = TimeSpan.Parse(split[5]);

                        // Math.Round returns a double, and the ToString and int.Parse pair turn it
                        // into whole-minute text, so 4.6 becomes "5". In the difference below,
                        // server 10:12 against local 10:00 gives 12, and a local clock ahead of
                        // the server gives a negative number.
                        errorMessage = $"Please make sure that the time difference between the server and your local machine is less than {int.Parse(Math.Round(timeDifference.TotalMinutes).ToString()).ToString()} minutes.";

                        errorMessage += $"{Environment.NewLine}Your Time: {yourTime.ToShortTimeString()}";
                        errorMessage += $", Server Time: {serverTime.ToShortTimeString()}";
                        errorMessage += $", Difference: {int.Parse(Math.Round(serverTime.Subtract(yourTime).TotalMinutes).ToString()).ToString()} minutes";
                    }
                    catch (Exception dateException)
                    {
                        // Used when the message has fewer than six pieces or any value fails to
                        // parse.
                        errorMessage = "Please make sure that the time difference between the server and your local machine is less than 5 minutes.";
                    }
                }

                //Catch only the Microsoft.IdentityModel DLLs missing issue
                else if (ex.Message.Contains("Microsoft.IdentityModel"))
                    errorMessage = "Please install 'Windows Identity Foundation' from Microsoft in order to connect to CRM.";

                //Catch the MFA Error
                else if (!string.IsNullOrWhiteSpace(MFAAppId) || !string.IsNullOrWhiteSpace(MFAReturnUrl))
                {
                    errorMessage += "There was an error with the MFA authentication:" + Environment.NewLine;
                    errorMessage += ex.Message;
                    
                }



                // A specific message is shown with a common prefix. Otherwise credential logons
                // get the dedicated error dialog, and connection-string logons see the raw
                // exception text.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    XtraMessageBox.Show("There was an error logging onto the system." + Environment.NewLine + errorMessage);
                    return;
                }
                else
                {
                    if(this.ConnectionType == ConnectionType.Credentials)
                    {
                        frmConnectionErrorMessage frm = new frmConnectionErrorMessage();
                        frm.ShowDialog();
                        return;
                    }
                    else
                    {
                        XtraMessageBox.Show("There was an error logging onto the system." + Environment.NewLine + ex.Message);
                        return;
                    }
                    
                }
            }
            finally
            {
                // Runs on success and on each return from the catch, so visibility, buttons and
                // cursor are always restored.
                this.Visible = true;
                this.HideLoadingPanel();
                this.simpleButtonCancel.Enabled = true;
                this.simpleButtonLogon.Enabled = true;
                this.Cursor = Cursors.Default;
            }

            try
            {
                // Finds or creates the per-organization setting. A new one is stamped with the
                // Windows user name, which LoadOrganizations later compares when preselecting.
                // With no settings file, the new setting is not kept anywhere, but the
                // organization changes are still saved.
                XrmToolkitUserSolutionSetting settings = _fileController.UserSolutionSettingsFile?.FindUserSolutionSetting(SelectedOrgization.OrganizationURL);
                if (settings == null)
                {
                    settings = new XrmToolkitUserSolutionSetting();
                    settings.WindowsLoginName = Environment.UserName;
                    _fileController.UserSolutionSettingsFile?.UserSolutionSettings.Add(settings);
                }

                settings.ConnectionString = this.MemoEditConnectionString.Text;
                settings.OrganizationURL = SelectedOrgization.OrganizationURL;
                settings.RecentUsername = this.Username;
                // The password is stored only when the box is checked. Otherwise null replaces any
                // previously stored value.
                settings.RecentPassword = (CheckEditRememberPassword.Checked) ? this.Password : null;
                settings.StoreRecentPassword = CheckEditRememberPassword.Checked;

                // These assignments change the selected object in the controller's list, which the
                // main file save below writes out.
                SelectedOrgization.ConnectionType = (ConnectionType)this.EnumRadioGroupConnectionType.EditValue;
                SelectedOrgization.HomeRealmUri = this.TextEditHomeRealmURL.Text;
                SelectedOrgization.MFAAppId = this.textEditMFAAppId.Text;
                SelectedOrgization.MFAReturnUrl = this.textEditMFAReturnUrl.Text;
                SelectedOrgization.ConnectionProtocol = this.ConnectionProtocol;

                // In single-organization mode the recent setting is left alone, so the next normal
                // open still preselects the previous choice.
                if (_fileController.UserSolutionSettingsFile != null && _singleOrganizationToShow == null)
                {
                    _fileController.UserSolutionSettingsFile.RecentSetting = settings;
                    _fileController.UserSolutionSettingsFile.Save();
                }

                _fileController.XrmToolkitFile.Save();

                // DialogResult must be OK before Close, because FormClosed picks the success
                // delegate from it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A save failure leaves the dialog open with its fields intact, so the user can
                // click Logon again. The button pressed in the message box is not used.
                AssemblyLogger.LogError(ex.Message);
                XtraMessageBox.Show(ex.Message, "There was an error", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
            }


        }

        private async void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Any close without OK, including the window's close box, leads FormClosed to the
            // cancelled delegate.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs at most one delegate, because the success branch returns early. Exceptions from
        /// either delegate are logged as fatal and not rethrown.
        /// </summary>
        private async void frmConnectToOrganization_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this.DialogResult == DialogResult.OK && _successfullLogonDelegate != null)
                {
                    await _successfullLogonDelegate.Invoke(this);
                    return;
                }

                if (this.DialogResult != DialogResult.OK && _cancelledDelegate != null)
                {
                    await _cancelledDelegate.Invoke();
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Fatal, "There was an error logging onto the organization and loading the xrm file");
            }
        }

        /// <summary>
        /// Credentials, and any unlisted value, show the General tab and the MFA and home realm
        /// items. ConnectionString hides those items and General, which leaves only the protocol on
        /// Advanced. The selected tab is switched so a hidden page is never left selected.
        /// </summary>
        private void enumRadioGroupConnectionType_EditValueChanged(object sender, EventArgs e)
        {
            switch ((ConnectionType)this.EnumRadioGroupConnectionType.EditValue)
            {
                case ConnectionType.Credentials:
                default:
                    this.layoutControlGroupConnectionString.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroupGeneral.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlItemMFAAppId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlItemMFAReturnUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.layoutControlItemHomeRealmURL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupGeneral;
                    break;
                case ConnectionType.ConnectionString:
                    this.layoutControlGroupGeneral.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlGroupConnectionString.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    this.layoutControlItemMFAAppId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItemMFAReturnUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItemHomeRealmURL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupConnectionString;
                    break;
            }
        }
                
        #endregion
    }
}
