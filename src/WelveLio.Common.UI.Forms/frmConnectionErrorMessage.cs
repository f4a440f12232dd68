using System;
using DevExpress.XtraEditors;

namespace WelveLio.Common.UI.Forms
{
    /// <summary>
    /// Tells the user that logging on with a user name and password failed, and what to check.
    /// </summary>
    public partial class frmConnectionErrorMessage : XtraForm
    {
        #region Constructors

        public frmConnectionErrorMessage()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Events

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
