using System.Diagnostics;
using BitFactory.Logging;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace WelveLio.Common.UI.Forms
{
    /// <summary>
    /// Shown instead of a licensed command when the trial is over or the licence of this computer is not valid:
    /// the command does not run. Links to the page where a licence is purchased.
    /// </summary>
    public partial class frmTrialExpired : XtraForm
    {
        #region Constructors

        public frmTrialExpired()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void labelControlMessage_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            AssemblyLogger.LogInfo("Opening the purchase page: " + e.Link);
            Process.Start(e.Link);
        }

        #endregion
    }
}
