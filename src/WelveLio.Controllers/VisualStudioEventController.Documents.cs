using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BitFactory.Logging;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using WelveLio.Common.ApplicationObjects;
using IVsProject = Microsoft.VisualStudio.Shell.Interop.IVsProject;

namespace WelveLio.Controllers
{
    /// <summary>
    /// Keeps the links of the XrmToolkit file in step with the project documents: a linked file renamed or moved
    /// keeps its link under its new path; a linked file (or folder of linked files) removed loses its link.
    /// </summary>
    public partial class VisualStudioEventController
    {
        #region IVsTrackProjectDocumentsEvents2 Members

        public int OnQueryAddFiles(IVsProject pProject, int cFiles, string[] rgpszMkDocuments, VSQUERYADDFILEFLAGS[] rgFlags,
            VSQUERYADDFILERESULTS[] pSummaryResult, VSQUERYADDFILERESULTS[] rgResults)
        {
            return VSConstants.S_OK;
        }

        public int OnAfterAddFilesEx(int cProjects, int cFiles, IVsProject[] rgpProjects, int[] rgFirstIndices, string[] rgpszMkDocuments,
            VSADDFILEFLAGS[] rgFlags)
        {
            return VSConstants.S_OK;
        }

        public int OnAfterAddDirectoriesEx(int cProjects, int cDirectories, IVsProject[] rgpProjects, int[] rgFirstIndices,
            string[] rgpszMkDocuments, VSADDDIRECTORYFLAGS[] rgFlags)
        {
            return VSConstants.S_OK;
        }

        public int OnQueryRenameFiles(IVsProject pProject, int cFiles, string[] rgszMkOldNames, string[] rgszMkNewNames,
            VSQUERYRENAMEFILEFLAGS[] rgFlags, VSQUERYRENAMEFILERESULTS[] pSummaryResult, VSQUERYRENAMEFILERESULTS[] rgResults)
        {
            return VSConstants.S_OK;
        }

        public int OnAfterRenameFiles(int cProjects, int cFiles, IVsProject[] rgpProjects, int[] rgFirstIndices, string[] rgszMkOldNames,
            string[] rgszMkNewNames, VSRENAMEFILEFLAGS[] rgFlags)
        {
            for (int i = 0; i < cFiles; i++)
            {
                ItemRenamed(rgszMkNewNames[i], rgszMkOldNames[i]);
            }
            return VSConstants.S_OK;
        }

        public int OnAfterRemoveFiles(int cProjects, int cFiles, IVsProject[] rgpProjects, int[] rgFirstIndices, string[] rgpszMkDocuments,
            VSREMOVEFILEFLAGS[] rgFlags)
        {
            RemoveLinks(path => rgpszMkDocuments.Take(cFiles).Any(removed => SamePath(removed, path)));
            return VSConstants.S_OK;
        }

        public int OnAfterRemoveDirectories(int cProjects, int cDirectories, IVsProject[] rgpProjects, int[] rgFirstIndices,
            string[] rgpszMkDocuments, VSREMOVEDIRECTORYFLAGS[] rgFlags)
        {
            List<string> directories = rgpszMkDocuments.Take(cDirectories)
                .Select(d => Path.GetFullPath(d).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).ToList();
            RemoveLinks(path => !string.IsNullOrEmpty(path) && directories.Any(d => Path.GetFullPath(path).StartsWith(d, StringComparison.OrdinalIgnoreCase)));
            return VSConstants.S_OK;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Moves the link of the file that was renamed (or moved) to its new path.
        /// </summary>
        private void ItemRenamed(string newName, string oldName)
        {
            if (CurrentOrganization == null)
            {
                return;
            }
            FileBase file = FindLinkedFile(oldName);
            if (file == null)
            {
                return;
            }
            string projectDirectory = _fileController.GetProjectDirectoryPath(file.Project);
            file.RelativeFilePath = Common.Helpers.FileHelper.GetRelativePath(projectDirectory, newName);
            AssemblyLogger.LogInfo($"The linked file '{oldName}' was renamed: its link is now '{file.RelativeFilePath}'.");
            _fileController.XrmToolkitFile.Save();
        }

        /// <summary>
        /// Removes the links of the files whose paths match.
        /// </summary>
        private void RemoveLinks(Func<string, bool> removed)
        {
            if (CurrentOrganization == null)
            {
                return;
            }
            List<FileBase> files = CurrentOrganization.AllFiles.Where(file => removed(LinkedFilePath(file) ?? string.Empty)).ToList();
            foreach (FileBase file in files)
            {
                AssemblyLogger.LogInfo($"The linked file '{file.RelativeFilePath}' was removed from its project: removing its link.");
                file.Project.RemoveFile(file);
            }
            if (files.Any())
            {
                _fileController.XrmToolkitFile.Save();
            }
        }

        /// <summary>
        /// The linked file at the path, or null.
        /// </summary>
        private FileBase FindLinkedFile(string path)
        {
            return CurrentOrganization?.AllFiles.FirstOrDefault(file => SamePath(LinkedFilePath(file), path));
        }

        /// <summary>
        /// Full path of the linked file; null when its project is not in the solution.
        /// </summary>
        private string LinkedFilePath(FileBase file)
        {
            try
            {
                return string.IsNullOrEmpty(file.RelativeFilePath) ? null : _fileController.GetFilePath(file);
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Debug, $"No path for the linked file '{file.RelativeFilePath}'.");
                return null;
            }
        }

        private static bool SamePath(string path, string otherPath)
        {
            return !string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(otherPath)
                   && string.Equals(Path.GetFullPath(path), Path.GetFullPath(otherPath), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
