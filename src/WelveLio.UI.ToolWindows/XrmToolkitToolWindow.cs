/*
 * Provides the main XrmToolkit tool window pane, which hosts an XrmToolkitToolWindowControl, and
 * the menu command that opens it. Initialize registers the command through the package's menu
 * command service. The handler finds or creates the single pane instance and shows its frame. The
 * pane never calls the control's Initialize; it only exposes the control through Control.
 */
using BitFactory.Logging;
using Microsoft.VisualStudio.Shell;
using WelveLio.Controllers;
using WelveLio.UI;
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;

namespace WelveLio.UI.ToolWindows
{
    [Guid("9c5666ad-49df-4d93-a0f0-378a939865f5")]
    public class XrmToolkitToolWindow : ToolWindowPane
    {
        private XrmToolkitToolWindowControl _control;

        public XrmToolkitToolWindow() : base(null)
        {
            this.Caption = "XrmToolkit";
            
            this.BitmapResourceID = 301;
            this.BitmapIndex = 1;

            // A construction failure is only logged, so _control, and with it Control and Window,
            // can be null.
            try
            {
                _control = new XrmToolkitToolWindowControl();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex);
            }
        }

        public XrmToolkitToolWindowControl Control => _control;

        public override System.Windows.Forms.IWin32Window Window
        {
            get
            {
                return _control;
            }
        }
    }

    internal sealed class XrmToolkitToolWindowCommand
    {
        /// <summary>
        /// Shares its Guid with FetchXMLResultsCommand.CommandSet, and ID 0x0100 tells the two
        /// commands apart.
        /// </summary>
        public static readonly Guid MenuGroup = new Guid("08497d6e-cbf0-4337-a028-57d0950e23a6");
        public const int CommandId = 0x0100;

        public static XrmToolkitToolWindowCommand Instance
        {
            get;
            private set;
        }

        private readonly Package package;

        private XrmToolkitToolWindowCommand(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("package");
            }

            this.package = package;

            // The package serves as the service provider. If no OleMenuCommandService is returned,
            // the command is skipped without an error.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                CommandID menuCommandID = new CommandID(MenuGroup, CommandId);
                MenuCommand menuItem = new MenuCommand(ShowToolWindow, menuCommandID);
                commandService.AddCommand(menuItem);
            }
        }

        private IServiceProvider ServiceProvider
        {
            get
            {
                return this.package;
            }
        }

        /// <summary>
        /// Calling this again replaces Instance and registers the command a second time.
        /// </summary>
        public static void Initialize(Package package)
        {
            Instance = new XrmToolkitToolWindowCommand(package);
        }

        private void ShowToolWindow(object sender, EventArgs e)
        {
            // Window ID 0 with create true makes this a single-instance tool window. A null pane
            // or frame means it could not be created.
            ToolWindowPane window = this.package.FindToolWindow(typeof(XrmToolkitToolWindow), 0, true);
            if ((null == window) || (null == window.Frame))
            {
                throw new NotSupportedException("Cannot create tool window");
            }

            // A failing HRESULT from Show becomes an exception.
            Microsoft.VisualStudio.ErrorHandler.ThrowOnFailure(((Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame)window.Frame).Show());
        }
    }
}
