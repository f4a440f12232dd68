using System;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// The product, its version and the licence of this computer: its key, whom it is registered to and when it
    /// expires, or that the product is not licensed.
    /// </summary>
    public partial class frmAbout : XtraForm
    {
        #region Constructors

        public frmAbout()
        {
            InitializeComponent();
        }

        public frmAbout(License license)
            : this()
        {
            labelControlVersion.Text = typeof(frmAbout).Assembly.GetName().Version.ToString();
            if (license == null)
            {
                labelControlLicense.Text = "Not licensed";
                layoutControlItemLicenseKey.Visibility = LayoutVisibility.Never;
                layoutControlItemRegisteredTo.Visibility = LayoutVisibility.Never;
                layoutControlItemExpiresOn.Visibility = LayoutVisibility.Never;
                return;
            }
            labelControlLicense.Text = license.IsTrial ? "Trial license" : "Licensed";
            labelControlLicenseKey.Text = license.LicenseKey;
            labelControlRegisteredTo.Text = license.RegisteredTo;
            labelControlExpiresOn.Text = license.ExpiresOn?.ToShortDateString() ?? "Never";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The form is shown modeless: the button closes it.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
