/*
 * Provides a Visual Studio tool window that hosts a FetchXMLResultsControl, and a menu command
 * that opens it. FetchXMLResultsCommand.Initialize registers the command with the package's menu
 * command service. Invoking the command asks the package for the single pane instance, creating it
 * on first use, and shows its frame. The pane passes its File property and RefreshData call
 * through to the hosted control, which the pane's constructor builds and which stays null if that
 * construction failed.
 */
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelveLio.UI.ToolWindows.FetchXMLResults
{
    [Guid("62577529-d998-46d6-af29-5bd59a13238f")]
    public class FetchXMLResults : ToolWindowPane
    {
        private FetchXMLResultsControl _control;

        public FetchXMLResults(): base(null)
        {
            this.Caption = "Fetch XML Results";
            
            // A failing control constructor is only logged, which leaves _control null. File then
            // reads null and ignores writes, Window returns null, and RefreshData needs a control
            // that was built.
            try
            {
                this._control = new FetchXMLResultsControl();
            }
            catch(Exception ex)
            {
                BitFactory.Logging.AssemblyLogger.LogException(ex);
            }
        }

        public ProjectItem File
        {
            get => this._control?.File;
            set
            {
                if (this._control != null)
                {
                    this._control.File = value;
                }
            }
        }

        public FetchXMLResultsControl Control => _control;

        /// <summary>
        /// Visual Studio embeds whatever WinForms window this returns as the pane's content.
        /// </summary>
        public override IWin32Window Window
        {
            get
            {
                return this._control;
            }
        }

        public async System.Threading.Tasks.Task RefreshData() => await this._control.RefreshData();
    }

    internal sealed class FetchXMLResultsCommand
    {
        /// <summary>
        /// Same Guid as XrmToolkitToolWindowCommand.MenuGroup, so the two commands differ only by
        /// ID: 0x0101 here and 0x0100 there.
        /// </summary>
        public static readonly Guid CommandSet = new Guid("08497d6e-cbf0-4337-a028-57d0950e23a6");
        public const int CommandId = 0x0101;

        public static FetchXMLResultsCommand Instance
        {
            get;
            private set;
        }

        private readonly Package package;

        private FetchXMLResultsCommand(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("package");
            }

            this.package = package;

            // Without an OleMenuCommandService the command is not registered, and no error is
            // raised.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(System.ComponentModel.Design.IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                System.ComponentModel.Design.CommandID menuCommandID = new System.ComponentModel.Design.CommandID(CommandSet, CommandId);
                System.ComponentModel.Design.MenuCommand menuItem = new System.ComponentModel.Design.MenuCommand(ShowToolWindow, menuCommandID);
                commandService.AddCommand(menuItem);
            }
        }

        private System.IServiceProvider ServiceProvider { get { return this.package; } }

        /// <summary>
        /// Each call builds a new instance, registers another menu command and replaces Instance.
        /// </summary>
        public static void Initialize(Package package)
        {
            Instance = new FetchXMLResultsCommand(package);
        }

        private void ShowToolWindow(object sender, EventArgs e)
        {
            // Instance ID 0 with create set to true returns the existing pane or makes one, so
            // each package has one FetchXMLResults window.
            ToolWindowPane window = this.package.FindToolWindow(typeof(FetchXMLResults), 0, true);
            if ((null == window) || (null == window.Frame))
            {
                throw new NotSupportedException("Cannot create tool window");
            }

            // Show brings the frame forward, and a failing HRESULT is turned into an exception.
            Microsoft.VisualStudio.ErrorHandler.ThrowOnFailure(((Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame)window.Frame).Show());
        }
    }
}
