using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualStudio.Shell;
using WelveLio.UI.Controls;

namespace WelveLio.UI.ToolWindows
{
    /// <summary>
    /// The plug-in registration window (Edit Plugins and Steps).
    /// </summary>
    [Guid(UIGuidList.guidPluginsToolWindowPersistanceString)]
    public class PluginsToolWindow : ToolWindowPane
    {
        private PluginsControl _control;

        public PluginsToolWindow() : base(null)
        {
            Caption = "XrmToolkit Plugins";
            try
            {
                _control = new PluginsControl();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);
            }
        }

        public PluginsControl Control => _control;

        public override IWin32Window Window => _control;
    }
}
