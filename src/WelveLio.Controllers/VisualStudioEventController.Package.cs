using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BitFactory.Logging;
using EnvDTE;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Xrm.Sdk;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.UI;
using WelveLio.UI.Menus;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The controller as the package and the commands reach it: the controllers and settings it owns, the
    /// organization logged on to, the wiring of the Visual Studio and menu events to its handlers, the caption of the
    /// CRM menus and the skin of the forms.
    /// </summary>
    public partial class VisualStudioEventController
    {
        #region Constants

        /// <summary>
        /// The CRM sub-menus of the solution, project and item context menus, whose caption names the organization.
        /// </summary>
        private static readonly uint[] _crmSubMenus =
        {
            UICmdIDList.cmdidCRMSolutionManagerSolutionContextSubMenu,
            UICmdIDList.cmdidCRMSolutionManagerProjectContextSubMenu,
            UICmdIDList.cmdidCRMSolutionManagerItemContextSubMenu
        };

        #endregion

        #region Properties

        /// <summary>
        /// The menu commands; the package registers them (Initialize) once the controller is made.
        /// </summary>
        public MenuCommandLogic MenuCommandLogic => _menuCommandLogic;

        public FileController FileController => _fileController;

        public CacheController CacheController => _cacheController;

        public LicensingController LicensingController => _licensingController;

        public UserSettings UserSettings => _userSettings;

        /// <summary>
        /// The organization logged on to, or null.
        /// </summary>
        public CrmOrganization CurrentOrganization => _fileController?.CurrentOrganization;

        /// <summary>
        /// How the user logged on to the current organization, or null.
        /// </summary>
        public ConnectionInfo CurrentConnectionInfo => _currentConnectionInfo;

        #endregion

        #region Events Wiring

        /// <summary>
        /// Subscribes the handlers to the events of Visual Studio (solution opened, closing and renamed, documents
        /// saved, items renamed) and of the menu commands (new solution created, organization linked).
        /// </summary>
        public void AdviseEvents()
        {
            if (_solutionEvents != null)
            {
                _solutionEvents.Opened += OnSolutionOpened;
                _solutionEvents.BeforeClosing += OnSolutionClosing;
                _solutionEvents.Renamed += Solution_Renamed;
            }
            if (_documentEvents != null)
            {
                _documentEvents.DocumentSaved += DocumentEvents_DocumentSaved;
            }
            if (_cSharpProjectItemsEvents != null)
            {
                _cSharpProjectItemsEvents.ItemRenamed += ProjectItem_Renamed;
            }
            if (_vbProjectItemsEvents != null)
            {
                _vbProjectItemsEvents.ItemRenamed += ProjectItem_Renamed;
            }
            _menuCommandLogic.GlobalMenuCommands.CreatingNewSolution += GlobalMenuCommands_CreatingNewSolution;
            _menuCommandLogic.GlobalMenuCommands.CancelledCreatingNewSolution += GlobalMenuCommands_CancelledCreatingNewSolution;
            _menuCommandLogic.GlobalMenuCommands.CreatedNewSolution += GlobalMenuCommands_CreatedNewSolution;
            _menuCommandLogic.GlobalMenuCommands.CreatedNewSolutionAndProjects += GlobalMenuCommands_CreatedNewSolutionAndProjects;
            _menuCommandLogic.SolutionMenuCommands.NewOrganizationLinked += SolutionMenuCommands_NewOrganizationLinked;
        }

        /// <summary>
        /// Loads the settings of the solution that was open before the package loaded, as its opening would have.
        /// </summary>
        public void OpenLinkedSolution()
        {
            if (_application.Solution?.IsOpen == true)
            {
                OnSolutionOpened();
            }
        }

        public void Dispose()
        {
            if (_solutionEvents != null)
            {
                _solutionEvents.Opened -= OnSolutionOpened;
                _solutionEvents.BeforeClosing -= OnSolutionClosing;
                _solutionEvents.Renamed -= Solution_Renamed;
            }
            if (_documentEvents != null)
            {
                _documentEvents.DocumentSaved -= DocumentEvents_DocumentSaved;
            }
            if (_cSharpProjectItemsEvents != null)
            {
                _cSharpProjectItemsEvents.ItemRenamed -= ProjectItem_Renamed;
            }
            if (_vbProjectItemsEvents != null)
            {
                _vbProjectItemsEvents.ItemRenamed -= ProjectItem_Renamed;
            }
            if (_dwCookie != 0)
            {
                try
                {
                    (Package.GetGlobalService(typeof(SVsTrackProjectDocuments)) as IVsTrackProjectDocuments2)?.UnadviseTrackProjectDocumentsEvents(_dwCookie);
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Warning, "Unable to stop tracking the project documents.");
                }
                _dwCookie = 0;
            }
            _publishToCrmLock.Dispose();
        }

        #endregion

        #region Organization

        /// <summary>
        /// A new service of the organization logged on to.
        /// </summary>
        public Task<IOrganizationService> CreateNewOrganizationServiceAsync()
        {
            if (_currentConnectionInfo == null)
            {
                throw new InvalidOperationException("Not logged on to a CRM organization.");
            }
            return _currentConnectionInfo.CreateNewOrganizationServiceAsync();
        }

        /// <summary>
        /// Links the open solution to an organization (the link wizard); the organization linked, or null when the
        /// user cancelled.
        /// </summary>
        public CrmOrganization LinkOrganization()
        {
            return _menuCommandLogic.SolutionMenuCommands.LinkOrganization() != null ? CurrentOrganization : null;
        }

        /// <summary>
        /// Removes the link of the solution to the organization logged on to (the XrmToolkit file is deleted when no
        /// organization is left in it) and forgets the solution's settings.
        /// </summary>
        public void UnlinkSolution()
        {
            XrmToolkitFile xrmToolkitFile = _fileController.XrmToolkitFile;
            if (xrmToolkitFile != null)
            {
                CrmOrganization organization = CurrentOrganization ?? (xrmToolkitFile.Organizations.Count == 1 ? xrmToolkitFile.Organizations[0] : null);
                if (organization != null)
                {
                    xrmToolkitFile.RemoveOrganization(organization);
                }
                xrmToolkitFile.SaveOrDelete();
            }
            UnloadCurrentOrganization();
        }

        /// <summary>
        /// The details of the organization logged on to changed: its name shows in the CRM menus.
        /// </summary>
        public void OrganizationDetailsChanged()
        {
            UpdateCRMMenuCaptions("CRM (" + CurrentOrganization?.UserFriendlyName + ")");
        }

        /// <summary>
        /// Forgets the settings and cache of the solution and the organization logged on to.
        /// </summary>
        public void UnloadCurrentOrganization()
        {
            _fileController.UnloadCurrent();
            _cacheController.UnloadCurrent();
            _currentConnectionInfo = null;
            _currentUserId = null;
            UpdateCRMMenuCaptions("CRM");
        }

        #endregion

        #region Projects and Files

        /// <summary>
        /// True for a file of a kind that can be linked to a CRM item (by its extension).
        /// </summary>
        public static bool IsValidFileType(ProjectItem projectItem)
        {
            return projectItem?.Name != null && Common.Helpers.FileHelper.GetObjectType(projectItem.Name) != null;
        }

        /// <summary>
        /// True for an item of a project (not of the solution's items or of a solution folder).
        /// </summary>
        public static bool IsLinkedToAProject(ProjectItem projectItem)
        {
            EnvDTE.Project project = projectItem?.ContainingProject;
            return project != null
                   && project.Kind != EnvDTE80.ProjectKinds.vsProjectKindSolutionFolder
                   && !string.IsNullOrEmpty(project.FullName)
                   && File.Exists(project.FullName);
        }

        /// <summary>
        /// True for a project whose files can be linked to CRM items: a CRM assets, report or web site project.
        /// </summary>
        public bool IsValidProjectType(EnvDTE.Project project)
        {
            if (project == null || string.IsNullOrEmpty(project.FullName))
            {
                return false;
            }
            eProjectType projectType = _fileController.GetProject(project).ProjectType;
            return projectType == eProjectType.WebResource || projectType == eProjectType.Reports || projectType == eProjectType.WebSite;
        }

        public bool IsValidProjectType(ProjectItem projectItem)
        {
            return IsValidProjectType(projectItem?.ContainingProject);
        }

        #endregion

        #region Appearance

        /// <summary>
        /// Sets the caption of the CRM sub-menus ("CRM (organization)" while logged on).
        /// </summary>
        private void UpdateCRMMenuCaptions(string caption)
        {
            if (_menuCommandService == null)
            {
                return;
            }
            foreach (uint subMenu in _crmSubMenus)
            {
                CommandID commandId = new CommandID(UIGuidList.guidCRM_Solution_ManagerContextMenuCmdSet, (int)subMenu);
                OleMenuCommand menu = _menuCommandService.FindCommand(commandId) as OleMenuCommand;
                if (menu == null)
                {
                    menu = new OleMenuCommand(null, commandId);
                    _menuCommandService.AddCommand(menu);
                }
                menu.Text = caption;
            }
        }

        /// <summary>
        /// The skin of the forms that matches Visual Studio's theme: dark or light by its tool windows' background.
        /// </summary>
        private string GetSkinName()
        {
            try
            {
                if (Package.GetGlobalService(typeof(SVsUIShell)) is IVsUIShell2 shell
                    && shell.GetVSSysColorEx((int)__VSSYSCOLOREX.VSCOLOR_TOOLWINDOW_BACKGROUND, out uint rgb) == 0)
                {
                    Color background = ColorTranslator.FromWin32((int)rgb);
                    return background.GetBrightness() < 0.5 ? "Visual Studio 2013 Dark" : "Visual Studio 2013 Light";
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Debug, "Visual Studio did not tell its theme's colors.");
            }
            return "Office 2013";
        }

        #endregion
    }
}
