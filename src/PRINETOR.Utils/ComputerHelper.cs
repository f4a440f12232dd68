using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PRINETOR.Utils
{
    /// <summary>
    /// Facts about the computer the program runs on.
    /// </summary>
    public static class ComputerHelper
    {
        /// <summary>
        /// True when the operating system is a Windows Server edition.
        /// </summary>
        public static bool IsServerOS
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                    return (key?.GetValue("InstallationType") as string) == "Server";
            }
        }

        /// <summary>
        /// The dots per inch of the screen the control is shown on (96 at 100 % scaling).
        /// </summary>
        public static int GetDPI(Control control)
        {
            using (Graphics graphics = control.CreateGraphics())
                return (int)graphics.DpiX;
        }
    }
}
