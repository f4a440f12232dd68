using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using Project = WelveLio.Common.ApplicationObjects.Project;
using XrmToolkitFile = WelveLio.ApplicationObjects.XrmToolkitFile;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The XrmToolkit settings of the open Visual Studio solution: its XrmToolkit file, the users' solution settings
    /// file and the organization logged on to; finds the files and projects of the settings in the solution.
    /// </summary>
    public partial class FileController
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

        #region Properties

        /// <summary>
        /// The XrmToolkit file of the open solution, once loaded.
        /// </summary>
        public XrmToolkitFile XrmToolkitFile { get; private set; }

        /// <summary>
        /// How the users of the open solution last connected to its organizations, once loaded.
        /// </summary>
        public XrmToolkitUserSolutionSettingsFile UserSolutionSettingsFile { get; private set; }

        /// <summary>
        /// The organizations the solution is linked to.
        /// </summary>
        public IEnumerable<CrmOrganization> Organizations => XrmToolkitFile?.Organizations ?? Enumerable.Empty<CrmOrganization>();

        /// <summary>
        /// The organization logged on to.
        /// </summary>
        public CrmOrganization CurrentOrganization { get; private set; }

        public bool SolutionIsLinkedToCRM => XrmToolkitFile != null;

        public bool IsLoggedOnToOrganization => CurrentOrganization != null;

        #endregion

        #region Loading

        /// <summary>
        /// Loads the XrmToolkit file of the solution; false (the error logged) when it cannot be read.
        /// </summary>
        public bool LoadXrmToolkitFile(string fileName)
        {
            try
            {
                XrmToolkitFile = Common.ApplicationObjects.XrmToolkitFile.Load(fileName, new XrmToolkitFile(_dte));
                CurrentOrganization = null;
                return true;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error loading the XrmToolkit file: " + fileName);
                return false;
            }
        }

        public void LoadUserSolutionSettingsFile(string fileName)
        {
            UserSolutionSettingsFile = XrmToolkitUserSolutionSettingsFile.Load(fileName);
        }

        /// <summary>
        /// Logs on to a newly linked organization: it is added to the XrmToolkit file.
        /// </summary>
        public void LoadOrganization(CrmOrganization organization)
        {
            XrmToolkitFile.AddOrganization(organization);
            CurrentOrganization = organization;
        }

        /// <summary>
        /// Logs on to the organization of the XrmToolkit file that the connection is for.
        /// </summary>
        public void LoadOrganization(ConnectionInfo connectionInfo)
        {
            CurrentOrganization = XrmToolkitFile?.FindOrganization(connectionInfo.OrganizationURL)
                ?? throw new InvalidOperationException($"The organization '{connectionInfo.OrganizationURL}' is not linked to the solution.");
        }

        /// <summary>
        /// Forgets the settings of the solution being closed.
        /// </summary>
        public void UnloadCurrent()
        {
            XrmToolkitFile = null;
            UserSolutionSettingsFile = null;
            CurrentOrganization = null;
        }

        #endregion

        #region Projects and Files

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

        public IVsProject GetProject(EnvDTE.Project project)
        {
            return new VsProject(project);
        }

        /// <summary>
        /// The Visual Studio project of the settings' project.
        /// </summary>
        public EnvDTE.Project GetProject(Project project)
        {
            return FindDteProject(project);
        }

        /// <summary>
        /// The settings' project of the Visual Studio project in the organization logged on to, or null.
        /// </summary>
        public Project GetProject(IVsProject project)
        {
            string name = Path.GetFileName(project?.FilePath);
            return CurrentOrganization?.Projects.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public Project FindProject(EnvDTE.Project project)
        {
            return GetProject(GetProject(project));
        }

        public bool IsProjectLinkedToCRM(EnvDTE.Project project)
        {
            return FindProject(project) != null;
        }

        /// <summary>
        /// The linked file of the project item, or null.
        /// </summary>
        public FileBase FindFile(ProjectItem projectItem)
        {
            Project project = FindProject(projectItem.ContainingProject);
            if (project == null)
            {
                return null;
            }
            string projectDirectory = Path.GetDirectoryName(projectItem.ContainingProject.FullName);
            string filePath = projectItem.FileNames[1];
            return project.FindFile(filePath.Substring(Math.Min(filePath.Length, projectDirectory.Length)));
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
