using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using EnvDTE80;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace WelveLio.Controllers
{
    /// <summary>
    /// Finds the files and projects of the XrmToolkit settings in the open Visual Studio solution.
    /// </summary>
    public class FileController
    {
        #region Member Variables

        private readonly DTE2 _dte;

        #endregion

        #region Constructors

        public FileController(DTE2 dte)
        {
            _dte = dte;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Full path of the linked file.
        /// </summary>
        public string GetFilePath(FileBase file)
        {
            return FileHelper.GetValidPath(Path.Combine(GetProjectDirectoryPath(file.Project), (file.RelativeFilePath ?? string.Empty).TrimStart('\\', '/')));
        }

        /// <summary>
        /// Folder of the Visual Studio project of the settings' project.
        /// </summary>
        public string GetProjectDirectoryPath(Project project)
        {
            return Path.GetDirectoryName(FindDteProject(project).FullName);
        }

        public IVsProject GetVsProject(Project project)
        {
            return new VsProject(FindDteProject(project));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The solution's project (in solution folders too) whose file name is the project's name.
        /// </summary>
        private EnvDTE.Project FindDteProject(Project project)
        {
            EnvDTE.Project dteProject = AllProjects(_dte?.Solution?.Projects?.Cast<EnvDTE.Project>())
                .FirstOrDefault(p => string.Equals(Path.GetFileName(p.FullName), project?.Name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(p.Name, project?.Name, StringComparison.OrdinalIgnoreCase));
            return dteProject ?? throw new InvalidOperationException($"The project '{project?.Name}' is not in the open solution.");
        }

        private static IEnumerable<EnvDTE.Project> AllProjects(IEnumerable<EnvDTE.Project> projects)
        {
            foreach (EnvDTE.Project project in projects ?? Enumerable.Empty<EnvDTE.Project>())
            {
                if (project.Kind == ProjectKinds.vsProjectKindSolutionFolder)
                {
                    IEnumerable<EnvDTE.Project> children = project.ProjectItems?.Cast<ProjectItem>().Select(i => i.SubProject).Where(p => p != null);
                    foreach (EnvDTE.Project child in AllProjects(children))
                    {
                        yield return child;
                    }
                }
                else
                {
                    yield return project;
                }
            }
        }

        #endregion
    }
}
