using System;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using WelveLio.Common;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using WelveLio.Controllers;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// Activates a licence key on this computer through the licensing controller. A refusal of the licence server
    /// is shown in the form with its reason, and the product stays unlicensed; an activation closes the form.
    /// </summary>
    public partial class frmLicensing : XtraForm
    {
        #region Member Variables

        private readonly LicensingController _licensingController;

        #endregion

        #region Constructors

        public frmLicensing()
        {
            InitializeComponent();
        }

        public frmLicensing(eLicenseAction licenseAction, LicensingController licensingController)
            : this()
        {
            _licensingController = licensingController;
            Text = $"XrmToolkit - {licenseAction} License";
            simpleButtonActivate.Text = licenseAction.ToString();
        }

        #endregion

        #region Event Handlers

        private void textEditLicenseKey_EditValueChanged(object sender, EventArgs e)
        {
            simpleButtonActivate.Enabled = textEditLicenseKey.Text.Trim().Length > 0;
        }

        private void simpleButtonActivate_Click(object sender, EventArgs e)
        {
            labelControlError.Text = string.Empty;
            Cursor = Cursors.WaitCursor;
            try
            {
                AssemblyLogger.LogInfo("Activating the license key on this computer.");
                ActivateLicenseResponse response = _licensingController.ActivateLicense(textEditLicenseKey.Text.Trim());
                if (response.WasActivated)
                {
                    AssemblyLogger.LogInfo("The license was activated.");
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    labelControlError.Text = "The license could not be activated." + Environment.NewLine + response.ErrorReason;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
