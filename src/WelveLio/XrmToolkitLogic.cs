using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;
using WelveLio.Common;
using WelveLio.Common.Helpers;

namespace WelveLio
{
    /// <summary>
    /// Adds the kinds of project that are linked to CRM (CRM assets, plug-ins, reports, Silverlight) to the open,
    /// saved solution: each is written from its project template, shipped in Templates\Projects beside the program,
    /// into a folder of its own beside the solution, named after the solution and the kind of project.
    /// </summary>
    public class XrmToolkitLogic
    {
        #region Constants

        public const string CrmAssetsProject = "CrmAssets";
        public const string PluginsProject = "Plugins";
        public const string ReportsProject = "Reports";
        public const string SilverlightProject = "Silverlight";

        #endregion

        #region Member Variables

        private readonly DTE2 _application;

        #endregion

        #region Constructors

        public XrmToolkitLogic(DTE2 application)
        {
            _application = application;
        }

        #endregion

        #region Public Methods

        public Project AddCrmAssetsProjectToSolution(eProgrammingLanguage language)
        {
            return AddProjectToSolution(CrmAssetsProject, language);
        }

        /// <summary>
        /// Adds a plug-in project, signed with a key of its own (CRM registers only signed assemblies).
        /// </summary>
        public Project AddPluginProjectToSolution(eProgrammingLanguage language)
        {
            return AddProjectToSolution(PluginsProject, language);
        }

        public Project AddReportProjectToSolution()
        {
            return AddProjectToSolution(ReportsProject, eProgrammingLanguage.NotApplicable);
        }

        public Project AddSilverlightProjectToSolution(eProgrammingLanguage language)
        {
            return AddProjectToSolution(SilverlightProject, language);
        }

        /// <summary>
        /// Folder of the template of a kind of project in the language (reports have none), or null when there is
        /// no such template.
        /// </summary>
        public static string GetProjectTemplateDirectory(string projectKind, eProgrammingLanguage language)
        {
            string languageFolder = language == eProgrammingLanguage.CSharp ? "CSharp"
                : language == eProgrammingLanguage.VisualBasic ? "VisualBasic"
                : string.Empty;
            string directory = Path.Combine(FileHelper.FileTemplatesDirectory, "Projects", projectKind, languageFolder);
            return Directory.Exists(directory) && Directory.EnumerateFiles(directory, "*proj").Any() ? directory : null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the template's files into the new project's folder, with its tokens replaced in their names and
        /// contents: $projectname$ (the project's name), $safeprojectname$ (the name as a namespace), $guid1$ (a
        /// new id). Then adds the project file to the solution.
        /// </summary>
        private Project AddProjectToSolution(string projectKind, eProgrammingLanguage language)
        {
            string templateDirectory = GetProjectTemplateDirectory(projectKind, language)
                ?? throw new NotSupportedException($"There is no template of a {projectKind} project in {language}.");
            Solution solution = _application.Solution;
            if (string.IsNullOrEmpty(solution?.FullName))
            {
                throw new InvalidOperationException("The solution must be saved before a project is added to it.");
            }
            string solutionDirectory = Path.GetDirectoryName(solution.FullName);
            string projectName = Path.GetFileNameWithoutExtension(solution.FullName) + "." + projectKind;
            for (int number = 2; Directory.Exists(Path.Combine(solutionDirectory, projectName)); number++)
            {
                projectName = Path.GetFileNameWithoutExtension(solution.FullName) + "." + projectKind + number;
            }
            string projectDirectory = Path.Combine(solutionDirectory, projectName);
            AssemblyLogger.LogInfo($"Adding the {projectKind} project '{projectName}' to the solution.");

            string projectFile = null;
            string guid = Guid.NewGuid().ToString().ToUpperInvariant();
            Func<string, string> replaceTokens = text => text
                .Replace("$projectname$", projectName)
                .Replace("$safeprojectname$", NamingHelper.GetValidNameSpace(projectName))
                .Replace("$guid1$", guid);
            foreach (string templateFile in Directory.GetFiles(templateDirectory, "*", SearchOption.AllDirectories))
            {
                string file = Path.Combine(projectDirectory, replaceTokens(templateFile.Substring(templateDirectory.Length).TrimStart(Path.DirectorySeparatorChar)));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, replaceTokens(File.ReadAllText(templateFile)));
                if (file.EndsWith("proj", StringComparison.OrdinalIgnoreCase))
                {
                    projectFile = file;
                }
            }
            if (projectKind == PluginsProject)
            {
                using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048))
                {
                    File.WriteAllBytes(Path.Combine(projectDirectory, projectName + ".snk"), key.ExportCspBlob(true));
                }
            }
            return solution.AddFromFile(projectFile, false);
        }

        #endregion
    }
}
