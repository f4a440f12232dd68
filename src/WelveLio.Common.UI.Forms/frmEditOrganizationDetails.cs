using System;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.UI.Forms
{
    /// <summary>
    /// Edits how an organization linked to the solution is named and reached, refreshes its details from CRM, or
    /// removes it from the XrmToolkit file. Closes with OK when saved and Abort when removed.
    /// </summary>
    public partial class frmEditOrganizationDetails : XtraForm
    {
        #region Member Variables

        private readonly CrmOrganization _organization;
        private readonly ConnectionInfo _connectionInfo;

        #endregion

        #region Constructors

        public frmEditOrganizationDetails()
        {
            InitializeComponent();
        }

        public frmEditOrganizationDetails(CrmOrganization organization, ConnectionInfo connectionInfo) : this()
        {
            _organization = organization;
            _connectionInfo = connectionInfo;
        }

        #endregion

        #region Form Events

        private void frmEditOrganizationDetails_Load(object sender, EventArgs e)
        {
            textEditUserFriendlyName.Text = _organization.UserFriendlyName;
            textEditOrganizationURL.Text = _organization.OrganizationURL;
            textEditOrganizationDisplayName.Text = _organization.OrganizationDisplayName;
            textEditOrganizationVersion.Text = _organization.OrganizationVersion?.ToString();
        }

        /// <summary>
        /// Reads the organization's name and version from CRM, connecting as the logon form was filled in.
        /// </summary>
        private async void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Connecting to CRM...");
            try
            {
                _connectionInfo.OrganizationURL = textEditOrganizationURL.Text;
                IOrganizationService service = await _connectionInfo.CreateNewOrganizationServiceAsync();
                var response = (RetrieveCurrentOrganizationResponse)await service.ExecuteAsync(new RetrieveCurrentOrganizationRequest());

                textEditOrganizationDisplayName.Text = response.Detail.FriendlyName;
                textEditOrganizationVersion.Text = response.Detail.OrganizationVersion;
                _organization.OrganizationName = response.Detail.UniqueName;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);
                XtraMessageBox.Show("There was an error reading the organization's details from CRM." + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            _organization.UserFriendlyName = textEditUserFriendlyName.Text;
            _organization.OrganizationURL = textEditOrganizationURL.Text;
            _organization.OrganizationDisplayName = textEditOrganizationDisplayName.Text;
            _organization.OrganizationVersion = Version.TryParse(textEditOrganizationVersion.Text, out Version version) ? version : _organization.OrganizationVersion;
            _organization.Save();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonRemove_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show($"Remove the organization '{_organization.UserFriendlyName}' and the links of its files from the solution?", "Remove Organization",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            XrmToolkitFile file = _organization.XrmToolkitFile;
            file?.RemoveOrganization(_organization);
            file?.SaveOrDelete();

            DialogResult = DialogResult.Abort;
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
