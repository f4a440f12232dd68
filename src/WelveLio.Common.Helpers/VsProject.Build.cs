using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BitFactory.Logging;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// A Visual Studio project as the commands and the build see it: its kind, references, framework and solution.
    /// </summary>
    public partial interface IVsProject
    {
        /// <summary>
        /// The project file's name (with its extension), as the XrmToolkit file names its projects.
        /// </summary>
        string ProjectName { get; }

        eProjectType ProjectType { get; }

        List<VsProjectReference> References { get; }

        VsSolution Solution { get; }

        /// <summary>
        /// The .NET Framework (or Silverlight) version the project targets, or null.
        /// </summary>
        Version TargetFrameworkVersion { get; }
    }

    /// <summary>
    /// A project of the open Visual Studio solution: its kind is read from its project file.
    /// </summary>
    public partial class VsProject
    {
        #region Constants

        private const string WebApplicationProjectType = "349c5851-65df-11da-9384-00065b846f21";
        private const string SilverlightProjectType = "a1591282-1198-4647-a2b1-27e5ff5f6f3b";
        private const string WebSiteProjectKind = "{E24C65DC-7377-472B-9ABA-BC803B73C61A}";

        #endregion

        #region Properties

        public string ProjectName => Path.GetFileName(_project.FullName);

        /// <summary>
        /// The kind of project: a report project (.rptproj), a web site, a Silverlight application, a plug-in
        /// assembly (signed, as CRM registers only signed assemblies), a WCF service, a CRM assets project (a web
        /// application or a project of content only), else a plain project.
        /// </summary>
        public eProjectType ProjectType
        {
            get
            {
                if (string.Equals(Path.GetExtension(_project.FullName), ".rptproj", StringComparison.OrdinalIgnoreCase))
                {
                    return eProjectType.Reports;
                }
                if (string.Equals(_project.Kind, WebSiteProjectKind, StringComparison.OrdinalIgnoreCase))
                {
                    return eProjectType.WebSite;
                }
                XDocument document = LoadProjectFile();
                if (document == null)
                {
                    return eProjectType.ProjectOnly;
                }
                string projectTypes = Property(document, "ProjectTypeGuids") ?? string.Empty;
                if (projectTypes.IndexOf(SilverlightProjectType, StringComparison.OrdinalIgnoreCase) >= 0 || string.Equals(Property(document, "SilverlightApplication"), "true", StringComparison.OrdinalIgnoreCase))
                {
                    return eProjectType.Silverlight;
                }
                if (string.Equals(Property(document, "SignAssembly"), "true", StringComparison.OrdinalIgnoreCase))
                {
                    return eProjectType.Plugin;
                }
                if (Items(document, "Reference").Concat(Items(document, "PackageReference")).Any(r => r.StartsWith("System.ServiceModel", StringComparison.OrdinalIgnoreCase))
                    || Items(document, "WCFMetadata").Any())
                {
                    return eProjectType.Wcf;
                }
                if (projectTypes.IndexOf(WebApplicationProjectType, StringComparison.OrdinalIgnoreCase) >= 0
                    || string.Equals(Property(document, "EnableDefaultCompileItems"), "false", StringComparison.OrdinalIgnoreCase) && !Items(document, "Compile").Any())
                {
                    return eProjectType.WebResource;
                }
                return eProjectType.ProjectOnly;
            }
        }

        /// <summary>
        /// The assemblies the project references, and whether each is copied to its output.
        /// </summary>
        public List<VsProjectReference> References
        {
            get
            {
                XDocument document = LoadProjectFile();
                if (document == null)
                {
                    return new List<VsProjectReference>();
                }
                return document.Descendants().Where(e => e.Name.LocalName == "Reference" || e.Name.LocalName == "PackageReference")
                    .Select(e => new VsProjectReference
                    {
                        Name = ((string)e.Attribute("Include") ?? string.Empty).Split(',')[0].Trim(),
                        CopyLocal = e.Name.LocalName == "PackageReference"
                                    || e.Elements().Any(c => c.Name.LocalName == "HintPath") && !e.Elements().Any(c => c.Name.LocalName == "Private" && c.Value.Trim().Equals("false", StringComparison.OrdinalIgnoreCase))
                    })
                    .Where(r => r.Name.Length > 0).ToList();
            }
        }

        public VsSolution Solution => new VsSolution(Path.GetDirectoryName(_project.DTE?.Solution?.FullName ?? _project.FullName));

        public Version TargetFrameworkVersion
        {
            get
            {
                XDocument document = LoadProjectFile();
                string version = Property(document, "TargetFrameworkVersion") ?? Property(document, "SilverlightVersion");
                if (version != null)
                {
                    return Version.TryParse(version.TrimStart('v', 'V').Replace("$(TargetFrameworkVersion)", string.Empty), out Version parsed) ? parsed : null;
                }
                Match framework = Regex.Match(Property(document, "TargetFramework") ?? string.Empty, @"^net(\d)(\d)(\d?)$");
                return framework.Success
                    ? new Version(int.Parse(framework.Groups[1].Value), int.Parse(framework.Groups[2].Value), framework.Groups[3].Value.Length > 0 ? int.Parse(framework.Groups[3].Value) : 0)
                    : null;
            }
        }

        /// <summary>
        /// The active configuration's name (Debug when Visual Studio does not tell).
        /// </summary>
        public string ActiveConfigurationName
        {
            get
            {
                try
                {
                    return _project.ConfigurationManager?.ActiveConfiguration?.ConfigurationName ?? "Debug";
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Debug, $"No active configuration for the project '{_project.Name}'.");
                    return "Debug";
                }
            }
        }

        public ePlatform ActiveConfigurationPlatform
        {
            get
            {
                string platform;
                try
                {
                    platform = _project.ConfigurationManager?.ActiveConfiguration?.PlatformName;
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Debug, $"No active platform for the project '{_project.Name}'.");
                    platform = null;
                }
                switch ((platform ?? string.Empty).Replace(" ", string.Empty).ToLowerInvariant())
                {
                    case "x86":
                        return ePlatform.x86;
                    case "x64":
                        return ePlatform.x64;
                    default:
                        return ePlatform.AnyCPU;
                }
            }
        }

        /// <summary>
        /// The assembly the project builds in its active configuration: bin\&lt;configuration&gt;\ (with the target
        /// framework's folder for an SDK-style project), named after its assembly name.
        /// </summary>
        public string CurrentBuildFileName
        {
            get
            {
                XDocument document = LoadProjectFile();
                string assemblyName = Property(document, "AssemblyName") ?? Path.GetFileNameWithoutExtension(_project.FullName);
                string configuration = ActiveConfigurationName;
                var condition = new Regex("'" + Regex.Escape(configuration) + "[|']", RegexOptions.IgnoreCase);
                string outputPath = document?.Descendants().FirstOrDefault(e => e.Name.LocalName == "OutputPath" && e.Parent?.Name.LocalName == "PropertyGroup"
                        && condition.IsMatch((string)e.Parent.Attribute("Condition") ?? string.Empty))?.Value.Trim()
                    ?? Property(document, "OutputPath");
                if (string.IsNullOrEmpty(outputPath) || outputPath.Contains("$("))
                {
                    string framework = Property(document, "TargetFramework");
                    outputPath = Path.Combine("bin", configuration, framework ?? string.Empty);
                }
                return FileHelper.GetValidPath(Path.Combine(Path.GetDirectoryName(_project.FullName), outputPath, assemblyName + ".dll"));
            }
        }

        #endregion

        #region Private Methods

        private XDocument LoadProjectFile()
        {
            try
            {
                return File.Exists(_project.FullName) ? XDocument.Load(_project.FullName) : null;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Warning, "The project file could not be read: " + _project.FullName);
                return null;
            }
        }

        /// <summary>
        /// The first value of the project property (in any property group), or null.
        /// </summary>
        private static string Property(XDocument document, string name)
        {
            return document?.Descendants().FirstOrDefault(e => e.Name.LocalName == name && e.Parent?.Name.LocalName == "PropertyGroup")?.Value.Trim();
        }

        private static IEnumerable<string> Items(XDocument document, string itemType)
        {
            return document.Descendants().Where(e => e.Name.LocalName == itemType).Select(e => (string)e.Attribute("Include") ?? string.Empty);
        }

        #endregion
    }

    /// <summary>
    /// An assembly a project references.
    /// </summary>
    public class VsProjectReference
    {
        public string Name { get; set; }

        /// <summary>
        /// True when the build copies the assembly to the project's output (a CRM plug-in assembly may merge it).
        /// </summary>
        public bool CopyLocal { get; set; }
    }

    /// <summary>
    /// The solution of a project.
    /// </summary>
    public class VsSolution
    {
        public VsSolution(string directoryPath)
        {
            DirectoryPath = directoryPath;
        }

        public string DirectoryPath { get; }
    }

    /// <summary>
    /// The platform a project builds for.
    /// </summary>
    public enum ePlatform
    {
        AnyCPU,
        x86,
        x64
    }

    public static class TargetFrameworkExtensions
    {
        /// <summary>
        /// The folder of the reference assemblies of the .NET Framework version (v4.6.2 ...).
        /// </summary>
        public static string GetTargetFrameworkLocation(this Version version)
        {
            return version == null ? null : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Reference Assemblies", "Microsoft", "Framework", ".NETFramework", "v" + version.ToString(version.Build > 0 ? 3 : 2));
        }
    }
}
