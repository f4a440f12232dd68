/*
 * Overlays a prompt-or-progress panel on a navigation frame that holds Metadata and Tools pages.
 * On load the overlay fills the control and shows the connect prompt while the navigation bar is
 * hidden. The three Show methods switch between prompt, spinner and explorer by toggling
 * visibility. On resize the label and progress bar are re-centred.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace WelveLio.Common.UI.Controls
{
    public partial class XrmToolkitExplorer : XtraUserControl
    {
        public XrmToolkitExplorer()
        {
            InitializeComponent();
        }

        private void XrmToolkitExplorer_Load(object sender, System.EventArgs e)
        {
            // Controls added earlier sit in front in WinForms z-order, so without this the overlay
            // would stay behind the navigation frame.
            panelControlLoading.BringToFront();
            panelControlLoading.Dock = DockStyle.Fill;
            ShowConnectToCRMPanel();
        }

        private void ShowConnectToCRMPanel()
        {
            officeNavigationBar.Visible = false;

            labelControlConnectToCRM.Visible = true;
            marqueeProgressBarControl1.Visible = false;
            panelControlLoading.Visible = true;
        }

        private void ShowLoadingPanel()
        {
            officeNavigationBar.Visible = false;

            labelControlConnectToCRM.Visible = false;
            marqueeProgressBarControl1.Visible = true;
            panelControlLoading.Visible = true;
        }

        private void ShowXrmToolkitExplorer()
        {
            // Turn off LOADING panel
            panelControlLoading.Visible = false;

            officeNavigationBar.Visible = true;
        }

        private void XrmToolkitExplorer_Resize(object sender, System.EventArgs e)
        {
            UpdateLabelAndProgressBarLocation();
        }

        private void UpdateLabelAndProgressBarLocation()
        {
            // Centres on the whole control's size with integer division: width 943 and label width
            // 236 give x = 353; height 698 and label height 14 give y = 342.
            labelControlConnectToCRM.Location = new Point((Width - labelControlConnectToCRM.Width) / 2, (Height - labelControlConnectToCRM.Height) / 2);

            marqueeProgressBarControl1.Location = new Point((Width - marqueeProgressBarControl1.Width) / 2, (Height - marqueeProgressBarControl1.Height) / 2);
        }
    }
}
