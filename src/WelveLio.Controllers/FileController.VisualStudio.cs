using System.Threading;
using BitFactory.Logging;
using EnvDTE80;
using Microsoft.VisualStudio.Threading;
using WelveLio.Common.UI.Forms;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The file controller of the package: made by the controller of the Visual Studio events, whose logon it runs
    /// when a command needs the organization.
    /// </summary>
    public partial class FileController
    {
        #region Member Variables

        private readonly VisualStudioEventController _visualStudioEventController;
        private readonly JoinableTaskFactory _joinableTaskFactory;

        #endregion

        #region Constructors

        /// <param name="synchronizationContext">The UI's; the logon form is shown on the main thread through
        /// <paramref name="joinableTaskFactory"/>.</param>
        public FileController(VisualStudioEventController visualStudioEventController, DTE2 dte, JoinableTaskFactory joinableTaskFactory, SynchronizationContext synchronizationContext)
            : this(dte)
        {
            _visualStudioEventController = visualStudioEventController;
            _joinableTaskFactory = joinableTaskFactory;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Logs on to an organization of the linked solution when not logged on yet (the logon form, shown
        /// modally); true when logged on.
        /// </summary>
        public bool LogonToOrganization()
        {
            if (IsLoggedOnToOrganization)
            {
                return true;
            }
            if (!SolutionIsLinkedToCRM)
            {
                return false;
            }
            _joinableTaskFactory.Run(async () =>
            {
                await _joinableTaskFactory.SwitchToMainThreadAsync();
                AssemblyLogger.LogDebug("Prompting to logon to the CRM organization...");
                using (frmConnectToOrganization form = new frmConnectToOrganization(this, _visualStudioEventController.OnLoggedOnToOrganization))
                {
                    form.ShowDialog();
                }
            });
            return IsLoggedOnToOrganization;
        }

        #endregion
    }
}
