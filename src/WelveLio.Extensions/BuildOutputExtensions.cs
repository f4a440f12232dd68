using System.IO;
using System.Linq;
using System.Xml.Linq;
using EnvDTE;
using WelveLio.Common;
using WelveLio.Common.Helpers;

namespace WelveLio.Extensions
{
    /// <summary>
    /// What a Visual Studio project builds: its language and a Silverlight application's .xap file.
    /// </summary>
    internal static class BuildOutputExtensions
    {
        public static eProgrammingLanguage GetProgrammingLanguage(this Project project)
        {
            return new VsProject(project).ProgrammingLanguage;
        }

        /// <summary>
        /// The .xap file the Silverlight project builds, beside its assembly (its XapFilename, else its assembly's
        /// name).
        /// </summary>
        public static string GetXAPFilePath(this Project project)
        {
            VsProject vsProject = new VsProject(project);
            string xapFileName = XDocument.Load(project.FullName).Descendants().FirstOrDefault(e => e.Name.LocalName == "XapFilename")?.Value.Trim();
            string outputDirectory = Path.GetDirectoryName(vsProject.CurrentBuildFileName);
            return Path.Combine(outputDirectory, string.IsNullOrEmpty(xapFileName) ? Path.GetFileNameWithoutExtension(vsProject.CurrentBuildFileName) + ".xap" : xapFileName);
        }
    }
}
