using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using BitFactory.Logging;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;

namespace WelveLio.Helpers
{
    /// <summary>
    /// Merges a built plug-in assembly with the referenced assemblies its project includes (ILMerge), signed with
    /// the project's key, into the output its settings name.
    /// </summary>
    internal static class ILMergeHelper
    {
        #region Public Methods

        public static BuildResult MergeAssemblies(UserSettings userSettings, CrmOrganization organization, Project crmProject, VsProject vsProject, string configurationName, ePlatform platform)
        {
            string ilMerge = FindILMerge();
            if (ilMerge == null)
            {
                return new BuildResult(eBuildType.VisualStudioBuild, false, null, "ILMerge must first be installed (ILMerge.exe in " + string.Join(" or ", ILMergeLocations) + ").");
            }

            PluginSettings settings = crmProject.GetProjectSettings<PluginSettings>();
            string builtAssembly = vsProject.CurrentBuildFileName;
            string buildDirectory = Path.GetDirectoryName(builtAssembly);
            string outputDirectory = string.IsNullOrEmpty(settings.ILMergeOuputDirectory)
                ? Path.Combine(buildDirectory, "Merged")
                : Common.Helpers.FileHelper.GetPathFromRelativePath(settings.ILMergeOuputDirectory, vsProject.FilePath);
            string outputFile = Path.Combine(outputDirectory, string.IsNullOrEmpty(settings.ILMergeOutputAssemblyName) ? Path.GetFileName(builtAssembly) : settings.ILMergeOutputAssemblyName);
            Directory.CreateDirectory(outputDirectory);

            List<string> arguments = new List<string> { Quote("/out:" + outputFile) };
            string keyFile = XDocument.Load(vsProject.FilePath).Descendants().FirstOrDefault(e => e.Name.LocalName == "AssemblyOriginatorKeyFile")?.Value.Trim();
            if (!string.IsNullOrEmpty(keyFile))
            {
                arguments.Add(Quote("/keyfile:" + Common.Helpers.FileHelper.GetPathFromRelativePath(keyFile, vsProject.FilePath)));
            }
            string frameworkLocation = settings.OverrideTargetFrameworkLocation ? settings.TargetFrameworkLocation : vsProject.TargetFrameworkVersion.GetTargetFrameworkLocation();
            if (!string.IsNullOrEmpty(frameworkLocation))
            {
                arguments.Add(Quote("/targetplatform:v4," + frameworkLocation));
            }
            if (platform != ePlatform.AnyCPU)
            {
                arguments.Add("/platform:" + platform);
            }
            foreach (string directory in settings.ReferenceDirectories.Select(r => r.FilePath)
                         .Concat(new[] { settings.OverrideCRMReferenceDirectory ? settings.CrmReferenceDirectory : ReferenceDirectory(organization) })
                         .Where(d => !string.IsNullOrEmpty(d)))
            {
                arguments.Add(Quote("/lib:" + Common.Helpers.FileHelper.GetPathFromRelativePath(directory, vsProject.FilePath)));
            }
            if (settings.CopyAttributes)
            {
                arguments.Add("/copyattrs");
            }
            if (settings.Closed)
            {
                arguments.Add("/closed");
            }
            if (settings.Log)
            {
                arguments.Add(Quote("/log:" + Path.ChangeExtension(outputFile, ".ilmerge.log")));
            }
            if (!settings.ProduceDebugInfo)
            {
                arguments.Add("/ndebug");
            }
            if (settings.AllowDuplicateResources)
            {
                arguments.Add("/allowDuplicateResources");
            }
            if (settings.AllowDuplicateTypes)
            {
                arguments.AddRange(settings.DuplicateTypes.Any() ? settings.DuplicateTypes.Select(t => "/allowDup:" + t.TypeName) : new[] { "/allowDup" });
            }
            arguments.Add(Quote(builtAssembly));
            arguments.AddRange(settings.AssemblyReferences.Where(r => r.IncludeInILMerge).Select(r => Quote(Path.Combine(buildDirectory, r.Name + ".dll"))));

            AssemblyLogger.LogInfo($"Merging the assemblies of '{vsProject.ProjectName}' ({configurationName}): {ilMerge} {string.Join(" ", arguments)}");
            ProcessStartInfo start = new ProcessStartInfo(ilMerge, string.Join(" ", arguments))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                Task<string> errors = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd() + errors.Result;
                process.WaitForExit();
                bool merged = process.ExitCode == 0 && File.Exists(outputFile);
                if (!merged)
                {
                    AssemblyLogger.LogError("ILMerge failed: " + output);
                }
                return new BuildResult(eBuildType.VisualStudioBuild, merged, merged ? outputFile : null, merged ? string.Empty : "ILMerge failed: " + output);
            }
        }

        #endregion

        #region Private Methods

        private static IEnumerable<string> ILMergeLocations => new[]
        {
            Path.Combine(Common.Helpers.FileHelper.XrmToolkitDataDirectory, "ILMerge"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Microsoft", "ILMerge")
        };

        private static string FindILMerge()
        {
            return ILMergeLocations.Select(d => Path.Combine(d, "ILMerge.exe")).FirstOrDefault(File.Exists);
        }

        /// <summary>
        /// The folder of the CRM SDK assemblies of the organization's version.
        /// </summary>
        internal static string ReferenceDirectory(CrmOrganization organization)
        {
            Version version = organization?.OrganizationVersion ?? new Version(9, 0);
            return version.Major >= 7 ? Common.Helpers.FileHelper.GlobalCRM2015ReferenceDirectory
                : version.Major >= 6 ? Common.Helpers.FileHelper.GlobalCRM2013ReferenceDirectory
                : Common.Helpers.FileHelper.GlobalCRM2011ReferenceDirectory;
        }

        private static string Quote(string argument)
        {
            return "\"" + argument + "\"";
        }

        #endregion
    }
}
