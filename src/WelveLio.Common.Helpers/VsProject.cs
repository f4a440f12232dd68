using System;
using System.IO;
using BitFactory.Logging;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// A Visual Studio project as the generators see it.
    /// </summary>
    public partial interface IVsProject
    {
        /// <summary>
        /// Namespace that new code files of the project start from.
        /// </summary>
        string DefaultNamespace { get; }

        eProgrammingLanguage ProgrammingLanguage { get; }

        /// <summary>
        /// Full path of the project file.
        /// </summary>
        string FilePath { get; }
    }

    /// <summary>
    /// A project of the open Visual Studio solution.
    /// </summary>
    public partial class VsProject : IVsProject
    {
        #region Member Variables

        private readonly EnvDTE.Project _project;

        #endregion

        #region Constructors

        public VsProject(EnvDTE.Project project)
        {
            _project = project ?? throw new ArgumentNullException(nameof(project));
        }

        #endregion

        #region Properties

        public string FilePath => _project.FullName;

        /// <summary>
        /// The project's "DefaultNamespace" property (RootNamespace in Visual Basic), or its name.
        /// </summary>
        public string DefaultNamespace
        {
            get
            {
                try
                {
                    string value = _project.Properties?.Item("DefaultNamespace")?.Value as string;
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return value;
                    }
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Warning, $"No default namespace for the project '{_project.Name}'.");
                }
                return NamingHelper.GetValidNameSpace(Path.GetFileNameWithoutExtension(_project.FullName ?? _project.Name));
            }
        }

        /// <summary>
        /// Visual Basic for a .vbproj, C# otherwise.
        /// </summary>
        public eProgrammingLanguage ProgrammingLanguage => string.Equals(Path.GetExtension(_project.FullName), ".vbproj", StringComparison.OrdinalIgnoreCase)
            ? eProgrammingLanguage.VisualBasic
            : eProgrammingLanguage.CSharp;

        #endregion
    }
}
