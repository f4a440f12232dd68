using System;
using DevExpress.XtraEditors;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// Asks for a text to find and the text to replace it with (which may be empty); Replace is enabled once there
    /// is a text to find.
    /// </summary>
    public partial class frmFindAndReplace : XtraForm
    {
        #region Constructors

        public frmFindAndReplace()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string FindText => textEditFind.Text;

        public string ReplaceText => textEditReplace.Text;

        #endregion

        #region Event Handlers

        private void textEditFind_EditValueChanged(object sender, EventArgs e)
        {
            simpleButtonReplace.Enabled = FindText.Length > 0;
        }

        #endregion
    }
}
