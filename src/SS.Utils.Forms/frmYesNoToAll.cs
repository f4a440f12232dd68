using System;
using DevExpress.XtraEditors;
using WelveLio.Common;

namespace SS.Utils.Forms
{
    /// <summary>
    /// Asks a yes / no question about one of several items (overwrite this file?); the "to all" answers stand
    /// for the items still to come. Closing the window answers No.
    /// </summary>
    public partial class frmYesNoToAll : XtraForm
    {
        #region Constructors

        public frmYesNoToAll()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public eDialogResult Result { get; private set; } = eDialogResult.No;

        #endregion

        #region Public Methods

        /// <summary>
        /// Asks the question and returns the answer.
        /// </summary>
        public static eDialogResult ShowDialog(string title, string message)
        {
            using (var form = new frmYesNoToAll())
            {
                form.Text = title;
                form.labelControlMessage.Text = message;
                form.ShowDialog();
                return form.Result;
            }
        }

        #endregion

        #region Event Handlers

        private void simpleButtonYes_Click(object sender, EventArgs e) => Answer(eDialogResult.Yes);

        private void simpleButtonYesToAll_Click(object sender, EventArgs e) => Answer(eDialogResult.YesToAll);

        private void simpleButtonNo_Click(object sender, EventArgs e) => Answer(eDialogResult.No);

        private void simpleButtonNoToAll_Click(object sender, EventArgs e) => Answer(eDialogResult.NoToAll);

        #endregion

        #region Private Methods

        private void Answer(eDialogResult result)
        {
            Result = result;
            Close();
        }

        #endregion
    }
}
