using System;
using System.IO;
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;
using WelveLio.Common;
using WelveLio.Common.Helpers;

namespace WelveLio.Helpers
{
    /// <summary>
    /// Visual Studio's side of the jobs: where new solutions go, the paths and language of projects and their items,
    /// the assembly a project builds, and which kinds of project can be added to a solution.
    /// </summary>
    public static partial class VisualStudioHelper
    {
        #region Public Methods

        /// <summary>
        /// The folder Visual Studio creates new projects in (Options, Projects and Solutions, Locations), or the
        /// user's source\repos folder when Visual Studio does not tell.
        /// </summary>
        public static string GetDefaultProjectDirectory(DTE2 application)
        {
            try
            {
                string location = application.get_Properties("Environment", "ProjectsAndSolution").Item("ProjectsLocation").Value as string;
                if (!string.IsNullOrWhiteSpace(location))
                {
                    return location;
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Warning, "Visual Studio did not tell its projects location.");
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "source", "repos");
        }

        /// <summary>
        /// Full path of the item's file.
        /// </summary>
        public static string GetFilePath(ProjectItem projectItem)
        {
            return projectItem.get_FileNames(1);
        }

        public static eProgrammingLanguage GetProgrammingLanguage(Project project)
        {
            return new VsProject(project).ProgrammingLanguage;
        }

        /// <summary>
        /// Full path of the assembly the project builds in its active configuration.
        /// </summary>
        public static string GetAssemblyPath(Project project)
        {
            string outputPath = project.ConfigurationManager.ActiveConfiguration.Properties.Item("OutputPath").Value.ToString();
            string fileName = project.Properties.Item("OutputFileName").Value.ToString();
            return Common.Helpers.FileHelper.GetValidPath(Path.Combine(Path.GetDirectoryName(project.FullName), outputPath, fileName));
        }

        /// <summary>
        /// True when a plug-in (class library) project of the language can be added.
        /// </summary>
        public static bool IsClassLibraryProjectAvailable(eProgrammingLanguage language)
        {
            return XrmToolkitLogic.GetProjectTemplateDirectory(XrmToolkitLogic.PluginsProject, language) != null;
        }

        /// <summary>
        /// True when a CRM assets (web resources) project of the language can be added.
        /// </summary>
        public static bool IsWebProjectProjectAvailable(eProgrammingLanguage language)
        {
            return XrmToolkitLogic.GetProjectTemplateDirectory(XrmToolkitLogic.CrmAssetsProject, language) != null;
        }

        /// <summary>
        /// True when Visual Studio opens report projects: the Reporting Services projects extension is installed.
        /// </summary>
        public static bool IsReportProjectAvailable(DTE2 application)
        {
            string extensionDirectory = Path.Combine(Path.GetDirectoryName(application.FullName), "CommonExtensions", "Microsoft", "SSRS");
            return XrmToolkitLogic.GetProjectTemplateDirectory(XrmToolkitLogic.ReportsProject, eProgrammingLanguage.NotApplicable) != null
                   && Directory.Exists(extensionDirectory);
        }

        /// <summary>
        /// True when a Silverlight project of the language builds here: the Silverlight 5 SDK's build targets for the
        /// language are installed.
        /// </summary>
        /// <param name="solution">The solution the project would be added to; the check needs nothing of it.</param>
        public static bool IsSilverlightProjectAvailable(Solution2 solution, eProgrammingLanguage language)
        {
            string targets = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "MSBuild", "Microsoft", "Silverlight", "v5.0",
                language == eProgrammingLanguage.VisualBasic ? "Microsoft.Silverlight.VisualBasic.targets" : "Microsoft.Silverlight.CSharp.targets");
            return XrmToolkitLogic.GetProjectTemplateDirectory(XrmToolkitLogic.SilverlightProject, language) != null && File.Exists(targets);
        }

        #endregion
    }
}
