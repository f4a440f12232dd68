/*
 * Routes Visual Studio menu commands to handler methods held by five logic objects. The
 * constructor builds those objects, and Initialize registers each command ID with the
 * OleMenuCommandService, storing its status and click handlers in dictionaries keyed by that ID.
 * Every registered command shares one BeforeQueryStatus dispatcher and one of two click
 * dispatchers, and each dispatcher looks up the sender's command ID to find the stored handler.
 * The license-gated dispatcher shows an activation or trial-expired dialog instead of running the
 * handler when no usable license exists. Both click dispatchers check out the XRM file first for
 * flagged IDs, and they log and display any exception the click raises.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using Microsoft.VisualStudio.Shell;
using WelveLio.Common;
using WelveLio.Controllers;
using WelveLio.UI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelveLio.UI.Menus
{
    /// <summary>
    /// Holds the command registrations for the life of the instance. Initialize must run exactly
    /// once after construction, because a second call would add the same IDs to the dictionaries
    /// again and Dictionary.Add throws on a duplicate key.
    /// </summary>
    public class MenuCommandLogic
    {
        /// <summary>
        /// This and the four properties below return the same instances whose methods Initialize
        /// registers, so outside callers and the menu commands share one set of logic objects.
        /// </summary>
        public CommonMenuCommandLogic CommonMenuCommands
        {
            get
            {
                return _commonMenuCommandLogic;
            }
        }
			
        public GlobalMenuCommandLogic GlobalMenuCommands
        {
            get
            {
                return _globalMenuCommandLogic;
            }
        }
			
        public SolutionMenuCommandLogic SolutionMenuCommands
        {
            get
            {
                return _solutionMenuCommandLogic;
            }
        }
			
        public ProjectMenuCommandLogic ProjectMenuCommands
        {
            get
            {
                return _projectMenuCommandLogic;
            }
        }
			
        public ItemMenuCommandLogic ItemMenuCommands
        {
            get
            {
                return _itemMenuCommandLogic;
            }
        }
			
        /// <summary>
        /// When null, RegisterButtonCallback neither adds commands to the service nor records click
        /// handlers, although status handlers are still recorded.
        /// </summary>
        private OleMenuCommandService _menuCommandService;
        private CommonMenuCommandLogic _commonMenuCommandLogic;
        private GlobalMenuCommandLogic _globalMenuCommandLogic;
        private SolutionMenuCommandLogic _solutionMenuCommandLogic;
        private ProjectMenuCommandLogic _projectMenuCommandLogic;
        private ItemMenuCommandLogic _itemMenuCommandLogic;
        /// <summary>
        /// Supplies the license state checked before gated clicks and performs the XRM file
        /// checkout for flagged commands.
        /// </summary>
        private VisualStudioEventController _visualStudioController;
        /// <summary>
        /// IDs whose click must check out the XRM file before the click handler runs; it is filled
        /// only during registration.
        /// </summary>
        private List<int> _requiresXrmFileCheckout = new List<int>();
        /// <summary>
        /// Keyed by CommandID.ID alone, not by the command-set GUID, so an ID must be unique across
        /// both the main and context-menu sets or Add throws.
        /// </summary>
        private Dictionary<int, MenuEventHandler> _queryEventHandlers = new Dictionary<int, MenuEventHandler>();
        /// <summary>
        /// Click handlers return a Task so the dispatchers can await them, which lets their
        /// try/catch receive any exception from the handler's asynchronous work.
        /// </summary>
        private Dictionary<int, AsyncMenuEventHandler> _clickEventHandlers = new Dictionary<int, AsyncMenuEventHandler>();
		
        /// <summary>
        /// Each logic object gets the same application and controller, so they all work against one
        /// shared license and Visual Studio state.
        /// </summary>
        public MenuCommandLogic(EnvDTE80.DTE2 application, OleMenuCommandService menuCommandService, VisualStudioEventController visualStudioController)
        {
            _menuCommandService = menuCommandService;
            _visualStudioController = visualStudioController;
            _commonMenuCommandLogic = new CommonMenuCommandLogic(application, visualStudioController);
            _globalMenuCommandLogic = new GlobalMenuCommandLogic(application, visualStudioController);
            _solutionMenuCommandLogic = new SolutionMenuCommandLogic(application, visualStudioController);
            _projectMenuCommandLogic = new ProjectMenuCommandLogic(application, visualStudioController);
            _itemMenuCommandLogic = new ItemMenuCommandLogic(application, visualStudioController);
        }

        /// <summary>
        /// The three flags after the handlers are, in order, requiresLicenseCheck,
        /// isContextMenuButton and requiresXrmFileCheckout. Each call wires one command ID, so the
        /// set of commands that exist and how they are gated is decided entirely by this list.
        /// </summary>
        public void Initialize()
        {
            //Global Menu Buttons     
            this.RegisterButtonCallback(338, new MenuEventHandler(_globalMenuCommandLogic.XrmToolkitLoadingAsyncButton_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.XrmToolkitLoadingAsyncButton_Clicked), false, false, false);
            // 293 is gated by the license check but uses the main command set and skips the
            // checkout, so a click goes straight from the license check to the handler.
            this.RegisterButtonCallback(293, new MenuEventHandler(_globalMenuCommandLogic.CreateNewSolutionButton_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.CreateNewSolutionButton_Clicked), true, false, false);
            this.RegisterButtonCallback(259, new MenuEventHandler(_globalMenuCommandLogic.PurchaseButton_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.PurchaseButton_Clicked), false, false, false);
            this.RegisterButtonCallback(258, new MenuEventHandler(_globalMenuCommandLogic.UserSettings_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.UserSettings_Clicked), true, false, false);
            this.RegisterButtonCallback(260, new MenuEventHandler(_globalMenuCommandLogic.ActivateLicense_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.ActivateLicense_Clicked), false, false, false);
            this.RegisterButtonCallback(261, new MenuEventHandler(_globalMenuCommandLogic.DeactivateLicense_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.DeactivateLicense_Clicked), false, false, false);
            this.RegisterButtonCallback(262, new MenuEventHandler(_globalMenuCommandLogic.About_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.About_Clicked), false, false, false);
            this.RegisterButtonCallback(294, new MenuEventHandler(_globalMenuCommandLogic.Help_BeforeQueryStatus), new AsyncMenuEventHandler(_globalMenuCommandLogic.Help_Clicked), false, false, false);

            //Common Menu Buttons
            this.RegisterButtonCallback(279, new MenuEventHandler(_commonMenuCommandLogic.DownloadFromCRM_BeforeQueryStatus), new AsyncMenuEventHandler(_commonMenuCommandLogic.DownloadFromCRM_Clicked), true, true, false);
            this.RegisterButtonCallback(296, new MenuEventHandler(_commonMenuCommandLogic.EditPluginsAndSteps_BeforeQueryStatus), new AsyncMenuEventHandler(_commonMenuCommandLogic.EditPluginsAndSteps_Clicked), true, true, true);
            this.RegisterButtonCallback(295, new MenuEventHandler(_commonMenuCommandLogic.ChangeOrganization_BeforeQueryStatus), new AsyncMenuEventHandler(_commonMenuCommandLogic.ChangeOrganization_Clicked), true, true, false);
            this.RegisterButtonCallback(313, new MenuEventHandler(_commonMenuCommandLogic.UpdateAllLinkedItems_BeforeQueryStatus), new AsyncMenuEventHandler(_commonMenuCommandLogic.UpdateAllLinkedItems_Clicked), true, true, false);
            this.RegisterButtonCallback(320, new MenuEventHandler(_commonMenuCommandLogic.UpdateAllLinkedItemsAndPublishAll_BeforeQueryStatus), new AsyncMenuEventHandler(_commonMenuCommandLogic.UpdateAllLinkedItemsAndPublishAll_Clicked), true, true, false);
            this.RegisterButtonCallback(328, new MenuEventHandler(_commonMenuCommandLogic.LinkItemsToCrm_BeforeQueryStatus), new AsyncMenuEventHandler(_commonMenuCommandLogic.LinkItemsToCrm_Clicked), true, true, true);

            //Solution Menu Buttons
            this.RegisterButtonCallback(272, new MenuEventHandler(_solutionMenuCommandLogic.LinkCRMOrganization_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.LinkCRMOrganization_Clicked), true, true, true);
            // This removal command, like 291 and 292 below, passes false for the license check, so
            // it works without a valid license but still checks out the XRM file.
            this.RegisterButtonCallback(290, new MenuEventHandler(_solutionMenuCommandLogic.RemoveLinkToCRMOrganization_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.RemoveLinkToCRMOrganization_Clicked), false, true, true);
            this.RegisterButtonCallback(307, new MenuEventHandler(_solutionMenuCommandLogic.EditOrganizationDetails_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.EditOrganizationDetails_Clicked), true, true, true);
            this.RegisterButtonCallback(305, new MenuEventHandler(_solutionMenuCommandLogic.AddNewPluginProject_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.AddNewPluginProject_Clicked), true, true, true);
            this.RegisterButtonCallback(304, new MenuEventHandler(_solutionMenuCommandLogic.AddNewReportProject_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.AddNewReportProject_Clicked), true, true, true);
            this.RegisterButtonCallback(297, new MenuEventHandler(_solutionMenuCommandLogic.AddNewCrmAssetsProject_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.AddNewCrmAssetsProject_Clicked), true, true, true);
            this.RegisterButtonCallback(306, new MenuEventHandler(_solutionMenuCommandLogic.AddNewSilverlightProject_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.AddNewSilverlightProject_Clicked), true, true, true);
            this.RegisterButtonCallback(324, new MenuEventHandler(_solutionMenuCommandLogic.ClearCacheAndRefreshMetadataAsync_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.ClearCacheAndRefreshMetadataAsync_Clicked), true, true, false);
            this.RegisterButtonCallback(323, new MenuEventHandler(_solutionMenuCommandLogic.RefreshMetadataAsync_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.RefreshMetadataAsync_Clicked), true, true, false);
            this.RegisterButtonCallback(310, new MenuEventHandler(_solutionMenuCommandLogic.EditSitemap_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.EditSitemap_Clicked), true, true, false);
            this.RegisterButtonCallback(327, new MenuEventHandler(_solutionMenuCommandLogic.CopyLinksFromAnotherOrganization_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.CopyLinksFromAnotherOrganization_Clicked), true, true, true);
            this.RegisterButtonCallback(309, new MenuEventHandler(_solutionMenuCommandLogic.EditEntitySecurity_BeforeQueryStatus), new AsyncMenuEventHandler(_solutionMenuCommandLogic.EditEntitySecurity_Clicked), true, true, false);

            //Project Menu Buttons
            this.RegisterButtonCallback(321, new MenuEventHandler(_projectMenuCommandLogic.AddItemsToProject_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.AddItemsToProject_Clicked), true, true, true);
            this.RegisterButtonCallback(322, new MenuEventHandler(_projectMenuCommandLogic.AddPluginAssemblyToCRM_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.AddPluginAssemblyToCRM_Clicked), true, true, true);
            this.RegisterButtonCallback(291, new MenuEventHandler(_projectMenuCommandLogic.RemoveProjectLink_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.RemoveProjectLink_Clicked), false, true, true);
            this.RegisterButtonCallback(273, new MenuEventHandler(_projectMenuCommandLogic.AddProject_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.AddProject_Clicked), true, true, true);
            this.RegisterButtonCallback(274, new MenuEventHandler(_projectMenuCommandLogic.EditProject_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.EditProject_Clicked), true, true, true);
            this.RegisterButtonCallback(280, new MenuEventHandler(_projectMenuCommandLogic.BuildAndPublish_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.BuildAndPublish_Clicked), true, true, false);
            this.RegisterButtonCallback(326, new MenuEventHandler(_projectMenuCommandLogic.AddNewPluginOrWorkflow_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.AddNewPluginOrWorkflow_Clicked), true, true, true);
            // 336 reuses the handler pair registered for 326 under a different key, so both
            // register without collision. The handlers receive the OleMenuCommand, whose CommandID
            // identifies which one fired.
            this.RegisterButtonCallback(336, new MenuEventHandler(_projectMenuCommandLogic.AddNewPluginOrWorkflow_BeforeQueryStatus), new AsyncMenuEventHandler(_projectMenuCommandLogic.AddNewPluginOrWorkflow_Clicked), true, true, true);

            //Item Menu Buttons
            this.RegisterButtonCallback(275, new MenuEventHandler(_itemMenuCommandLogic.AddFileToCRM_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.AddFileToCRM_Clicked), true, true, true);
            this.RegisterButtonCallback(292, new MenuEventHandler(_itemMenuCommandLogic.RemoveLinkToCRM_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.RemoveLinkToCRM_Clicked), false, true, true);
            this.RegisterButtonCallback(276, new MenuEventHandler(_itemMenuCommandLogic.PublishToCRM_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.PublishToCRM_Clicked), true, true, false);
            this.RegisterButtonCallback(289, new MenuEventHandler(_itemMenuCommandLogic.LoadDefaultSitemap_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.LoadDefaultSitemap_Clicked), true, true, false);
            this.RegisterButtonCallback(277, new MenuEventHandler(_itemMenuCommandLogic.EditItem_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.EditItem_Clicked), true, true, true);
            this.RegisterButtonCallback(325, new MenuEventHandler(_itemMenuCommandLogic.EditStepsAndImagesItem_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.EditStepsAndImagesItem_Clicked), true, true, true);
            this.RegisterButtonCallback(329, new MenuEventHandler(_itemMenuCommandLogic.CompareToCrm_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.CompareToCRM_Clicked), true, true, false);
            this.RegisterButtonCallback(337, new MenuEventHandler(_itemMenuCommandLogic.ExecuteFetchXmlStatement_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.ExecuteFetchXmlStatement_Clicked), true, true, false);
            // 20993 and 20994 reuse the publish and compare handlers registered for 276 and 329,
            // under separate context-menu IDs.
            this.RegisterButtonCallback(20993, new MenuEventHandler(_itemMenuCommandLogic.PublishToCRM_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.PublishToCRM_Clicked), true, true, false);
            this.RegisterButtonCallback(20994, new MenuEventHandler(_itemMenuCommandLogic.CompareToCrm_BeforeQueryStatus), new AsyncMenuEventHandler(_itemMenuCommandLogic.CompareToCRM_Clicked), true, true, false);
        }

        /// <summary>
        /// Builds an OleMenuCommand whose click callback is one of the two shared dispatchers, adds
        /// it to the service, and records the per-ID handlers and checkout flag that those
        /// dispatchers read when the command fires.
        /// </summary>
        private void RegisterButtonCallback(uint menuCmdId, MenuEventHandler queryStatusEventHandler, AsyncMenuEventHandler buttonClickedEventHandler, bool requiresLicenseCheck, bool isContextMenuButton, bool requiresXrmFileCheckout)
        {
            // Create the command for the menu item.
            CommandID menuCommandID = new CommandID((isContextMenuButton ? UIGuidList.guidCRM_Solution_ManagerContextMenuCmdSet : UIGuidList.guidCRM_Solution_ManagerCmdSet), (int)menuCmdId);
            OleMenuCommand menuItem = null;
            // The license requirement is fixed here by choosing the dispatcher. It is not stored
            // elsewhere, so changing it later means re-registering the command.
            if (requiresLicenseCheck)
            {
                menuItem = new OleMenuCommand(new EventHandler(ButtonClicked_LicenseRequired), menuCommandID);
            }
            else
            {
                menuItem = new OleMenuCommand(new EventHandler(ButtonClicked_LicenseNotRequired), menuCommandID);
            }

            if (this._menuCommandService != null && menuItem != null)
            {
                this._menuCommandService.AddCommand(menuItem);
            }

            // Every command subscribes the same dispatcher, which finds this specific handler by
            // ID when Visual Studio asks for the command's state.
            if (queryStatusEventHandler != null)
            {
                menuItem.BeforeQueryStatus += BeforeQueryStatus;
                _queryEventHandlers.Add((int)menuCmdId, queryStatusEventHandler);
            }

            // Without a menu service no click handler is stored, so a dispatcher invoked for this
            // ID would find nothing to await.
            if (this._menuCommandService != null && buttonClickedEventHandler != null)
            {
                _clickEventHandlers.Add((int)menuCmdId, buttonClickedEventHandler);
            }

            // Recorded independently of the license flag, so both dispatchers honour it.
            if (requiresXrmFileCheckout == true)
            {
                _requiresXrmFileCheckout.Add((int)menuCmdId);
            }
        }

        /// <summary>
        /// Runs whenever Visual Studio queries a command's visibility or enabled state. It forwards
        /// to the handler registered for the sender's ID; if no handler is registered, the
        /// command's state is left as it is.
        /// </summary>
        private void BeforeQueryStatus(object sender, EventArgs e)
        {
            MenuEventHandler eventHandler = null;

            OleMenuCommand referencingMenuCommand = sender as OleMenuCommand;
            if (_queryEventHandlers.TryGetValue(referencingMenuCommand.CommandID.ID, out eventHandler))
            {
                eventHandler(referencingMenuCommand, e);
            }
        }

        /// <summary>
        /// The async void signature is what the EventHandler callback requires. Nothing awaits this
        /// method, so the catch block below is the only place its failures are handled.
        /// </summary>
        private async void ButtonClicked_LicenseRequired(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: a missing license opens the activation form, a license
                // that is present but not valid opens the trial-expired form, and only a valid
                // license reaches the click handler.
                if (_visualStudioController.LicensingController.License == null)
                {
                    frmLicensing frmActivate = new frmLicensing(Common.eLicenseAction.Activate, _visualStudioController.LicensingController);
                    frmActivate.ShowDialog();
                }
                else if (_visualStudioController.LicensingController?.HasValidLicense != true)
                {
                    // A license object exists here but HasValidLicense is not true; the dialog is
                    // shown and the click handler is skipped.
                    var frmTrialExpired = new Common.UI.Forms.frmTrialExpired();
                    frmTrialExpired.ShowDialog();
                }
                else
                {
                    // The sender is the OleMenuCommand created in RegisterButtonCallback, and its
                    // CommandID.ID is the key into both lookups below.
                    OleMenuCommand referencingMenuCommand = sender as OleMenuCommand;

                    // The checkout runs before the handler so that the handler starts with the
                    // file already checked out.
                    if (_requiresXrmFileCheckout.Contains(referencingMenuCommand.CommandID.ID) == true)//If the button requires the XRM checkout, check the file out.
                    {
                        _visualStudioController.EnsureXrmFileCheckedOutFromSourceControlIfNecessary();
                    }

                    AsyncMenuEventHandler eventHandler = null;
                    // An ID without a stored click handler does nothing here and raises no error.
                    if (_clickEventHandlers.TryGetValue(referencingMenuCommand.CommandID.ID, out eventHandler))
                    {
                        // Awaiting here, rather than discarding the Task, means an exception from
                        // the handler's asynchronous part surfaces in this try block.
                        await eventHandler(referencingMenuCommand, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged as critical, any splash screen left open by the
                // interrupted operation is hidden, and the error is then shown to the user.
                AssemblyLogger.LogException(ex, LogSeverity.Critical);
                XrmToolkit.HideSplashScreen();
                XrmToolkit.ShowErrorMessage("Error", "Error", ex);
            }

        }

        /// <summary>
        /// Same dispatch as ButtonClicked_LicenseRequired but with no license gate, used for
        /// commands registered with requiresLicenseCheck false.
        /// </summary>
        private async void ButtonClicked_LicenseNotRequired(object sender, EventArgs e)
        {
            try
            {
                OleMenuCommand referencingMenuCommand = sender as OleMenuCommand;

                // The checkout flag applies here too, so ungated commands such as the removal
                // buttons still check out the XRM file before their handler.
                if (_requiresXrmFileCheckout.Contains(referencingMenuCommand.CommandID.ID) == true)//If the button requires the XRM checkout, check the file out.
                {
                    _visualStudioController.EnsureXrmFileCheckedOutFromSourceControlIfNecessary();
                }

                AsyncMenuEventHandler eventHandler = null;
                // As in the gated path, a missing handler is silently ignored.
                if (_clickEventHandlers.TryGetValue(referencingMenuCommand.CommandID.ID, out eventHandler))
                {
                    await eventHandler(referencingMenuCommand, e);
                }
            }
            catch (Exception ex)
            {
                // Same reporting as the gated path: log, hide the splash screen, then show the
                // error.
                AssemblyLogger.LogException(ex, LogSeverity.Critical);
                XrmToolkit.HideSplashScreen();
                XrmToolkit.ShowErrorMessage("Error", "Error", ex);
            }

        }

        /// <summary>
        /// Status handlers are synchronous because BeforeQueryStatus must set the command's state
        /// before the menu is drawn; click handlers return a Task so their completion and failures
        /// reach the dispatcher.
        /// </summary>
        internal delegate void MenuEventHandler(OleMenuCommand sender, EventArgs e);
        internal delegate Task AsyncMenuEventHandler(OleMenuCommand sender, EventArgs e);
    }
}
