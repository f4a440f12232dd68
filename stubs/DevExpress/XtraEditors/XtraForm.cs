// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the form, user control and message
// box the project's forms and tool windows are built on, as plain WinForms ones.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form; the project's dialogs derive from it.
    /// </summary>
    public class XtraForm : Form
    {
    }

    /// <summary>
    /// A user control; the project's composite controls derive from it.
    /// </summary>
    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>
    /// Shows a message in a WinForms message box.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(owner, text, caption, buttons, icon);
    }
}
