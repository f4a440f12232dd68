/*
 * Handles Visual Studio rename notifications for the solution and its project items, and keeps the
 * solution's companion files in step with them. The class is registered for project-document
 * tracking events, but its directory, remove-query and source-control status callbacks do nothing
 * beyond returning success. A solution rename recomputes three file paths from the new solution
 * name and renames the XrmToolkit file, the user settings file and the metadata cache to match. A
 * project item rename rebuilds the item's old full path and passes both paths to the shared
 * ItemRenamed handler. A separate helper checks out the XrmToolkit file from source control before
 * changes are applied.
 */
using BitFactory.Logging;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using WelveLio.Common.Helpers;
using WelveLio.Extensions;
using System;
using System.IO;
using EnvDTE;
using IVsProject = Microsoft.VisualStudio.Shell.Interop.IVsProject;

// ReSharper disable once CheckNamespace
namespace WelveLio.Controllers
{
    public partial class VisualStudioEventController : IVsTrackProjectDocumentsEvents2, IDisposable
    {
        public static readonly Guid DeleteGuid = new Guid("{99999999-9999-9999-9999-999999999999}");

        #region IVsTrackProjectDocumentsEvents2 Members

        #region Not Implemented

        /// <summary>
        /// Each member in this region only returns S_OK. It ignores its arguments and leaves the
        /// result arrays untouched.
        /// </summary>
        public int OnQueryRenameDirectories(IVsProject pProject, int cDirs, string[] rgszMkOldNames,
            string[] rgszMkNewNames, VSQUERYRENAMEDIRECTORYFLAGS[] rgFlags, VSQUERYRENAMEDIRECTORYRESULTS[] pSummaryResult,
            VSQUERYRENAMEDIRECTORYRESULTS[] rgResults)
        {
            // Not Implemented
            return VSConstants.S_OK;
        }

        public int OnAfterRenameDirectories(int cProjects, int cDirs, IVsProject[] rgpProjects, int[] rgFirstIndices,
            string[] rgszMkOldNames, string[] rgszMkNewNames, VSRENAMEDIRECTORYFLAGS[] rgFlags)
        {
            // Not Implemented
            return VSConstants.S_OK;
        }

        public int OnQueryAddDirectories(IVsProject pProject, int cDirectories, string[] rgpszMkDocuments,
            VSQUERYADDDIRECTORYFLAGS[] rgFlags, VSQUERYADDDIRECTORYRESULTS[] pSummaryResult, VSQUERYADDDIRECTORYRESULTS[] rgResults)
        {
            // Not Implemented
            return VSConstants.S_OK;
        }

        public int OnQueryRemoveFiles(IVsProject pProject, int cFiles, string[] rgpszMkDocuments,
            VSQUERYREMOVEFILEFLAGS[] rgFlags, VSQUERYREMOVEFILERESULTS[] pSummaryResult, VSQUERYREMOVEFILERESULTS[] rgResults)
        {
            // Not Implemented
            return VSConstants.S_OK;
        }

        public int OnQueryRemoveDirectories(IVsProject pProject, int cDirectories, string[] rgpszMkDocuments,
            VSQUERYREMOVEDIRECTORYFLAGS[] rgFlags, VSQUERYREMOVEDIRECTORYRESULTS[] pSummaryResult, VSQUERYREMOVEDIRECTORYRESULTS[] rgResults)
        {
            // Not Implemented
            return VSConstants.S_OK;
        }

        public int OnAfterSccStatusChanged(int cProjects, int cFiles, IVsProject[] rgpProjects, int[] rgFirstIndices,
            string[] rgpszMkDocuments, uint[] rgdwSccStatus)
        {
            // Not Implemented
            return VSConstants.S_OK;
        }

        #endregion

        #endregion

        #region Commands UI Events

        public void EnsureXrmFileCheckedOutFromSourceControlIfNecessary()
        {
            var xrmToolkitFilename = CurrentOrganization?.XrmToolkitFile?.FileName;
            // Every condition must hold before a checkout is attempted: a non-blank path, a file
            // on disk, and an item under source control that is not already checked out. If
            // SourceControl is null, the comparison with true is false, so the whole block is
            // skipped.
            if (!string.IsNullOrWhiteSpace(xrmToolkitFilename) && File.Exists(xrmToolkitFilename) && Application.SourceControl?.IsItemUnderSCC(xrmToolkitFilename) == true && !_application.SourceControl.IsItemCheckedOut(xrmToolkitFilename))
            {
                // The user setting alone decides whether a checkout is tried. When it is off, the
                // locked file is left as it is and no message is shown.
                if (UserSettings.CheckXrmFileForVersionControlSystemBeforeApplyingChanges)
                {
                    try
                    {
                        Application.SourceControl.CheckOutItem(xrmToolkitFilename);
                    }
                    catch (Exception)
                    {
                        // A failed checkout does not stop the caller. The user only gets an
                        // informational prompt to check the file out by hand.
                        XrmToolkit.ShowInformationMessage($"This operation potentially requires changes to the '{Path.GetFileName(xrmToolkitFilename)}' file which is currently locked in Source Control.{Environment.NewLine}An attempt to automatically checkout the file failed. If you do need to make changes please checkout the file prior to updating the item.", "Potential Issue");
                    }
                }
            }
        }

        #endregion

        async private void Solution_Renamed(string oldName)
        {
            AssemblyLogger.LogDebug("Solution renamed from '" + oldName + "' to '" + _application.Solution.FullName + "'");

            try
            {
                // Only solutions linked to CRM have companion files, so an unlinked solution
                // rename does nothing beyond the debug log.
                if (FileController.SolutionIsLinkedToCRM)
                {
                    // The solution already carries its new name at this point, so each suggested
                    // path is derived from the post-rename FullName.
                    var solutionName = _application.Solution.FullName;
                    var crmSolutionManagerConfigurationFilePath = FileHelper.GetSuggestedXrmToolkitFileName(solutionName);
                    AssemblyLogger.LogInfo($"Updating the XrmToolkit file name to '{crmSolutionManagerConfigurationFilePath}'");
                    FileController.XrmToolkitFile.Rename(crmSolutionManagerConfigurationFilePath);

                    var xrmToolkitConfigurationFilePath = FileHelper.GetSuggestedXrmToolkitUserSolutionsFileName(solutionName);
                    AssemblyLogger.LogInfo($"Updating the XrmToolkit user preferences name to '{xrmToolkitConfigurationFilePath}'");
                    FileController.UserSolutionSettingsFile.Rename(xrmToolkitConfigurationFilePath);

                    var cacheFilePath = FileHelper.GetSuggestedMetadataCacheFileName(solutionName);
                    AssemblyLogger.LogInfo($"Updating the XrmToolkit local cache name to '{cacheFilePath}'");
                    CacheController.LocalCacheFile.Rename(cacheFilePath);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged here instead of propagating back to the event source. A
                // failure partway through leaves the earlier renames in place.
                AssemblyLogger.LogException(e);
            }
        }

        async private void ProjectItem_Renamed(ProjectItem projectItem, string oldFileName)
        {
            try
            {
                var newName = projectItem.GetFileName();
                // The old path reuses the new file's directory, which assumes the item stayed in
                // the same folder. For example, new "C:\src\Proj\B.cs" with old name "A.cs" gives
                // "C:\src\Proj\A.cs".
                var oldName = Path.GetDirectoryName(newName) + @"\" + oldFileName;

                // The new path is passed as the first argument and the old path as the second.
                ItemRenamed(newName, oldName);
            }
            catch (Exception e)
            {
                AssemblyLogger.LogException(e);
            }
        }
    }
}
