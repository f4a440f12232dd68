/*
 * Builds a Visual Studio project through the DTE solution build and returns a BuildResult. The
 * simple overload only runs the Visual Studio build and reports the assembly path from
 * VisualStudioHelper. The extended overload first loads an MSBuild evaluation project with CRM
 * values as global properties via GetMSBuildProject. It then runs any XRMTK_ and CRMSM_ hook
 * targets before and after the Visual Studio build, and, when plugin settings enable ILMerge,
 * around ILMergeHelper.MergeAssemblies. Each stage runs only if the stages before it succeeded,
 * and the async overloads run the synchronous ones on the thread pool.
 */
using BitFactory.Logging;
using Microsoft.Build.Framework;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Loggers;
using WelveLio.Common.Helpers;
using WelveLio.Controllers;
using WelveLio.Extensions;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using MSB = Microsoft.Build;

namespace WelveLio.Helpers
{
    internal class BuildHelper
    {
        /// <summary>
        /// Builds the <see cref="EnvDTE.Project"/> object
        /// </summary>
        /// <param name="application">The integrated development environment.</param>
        /// <param name="vsProject">The <see cref="EnvDTE.Project"/> object</param>
        /// <returns><see cref="BuildResult"/></returns>
        public static async Task<BuildResult> BuildProjectAsync(EnvDTE80.DTE2 application, EnvDTE.Project vsProject)
        {
            // Task.Run moves the blocking build onto a thread-pool thread, so awaiting callers are
            // not held up while the build waits to finish.
            return await Task.Run(() =>
            {
                return BuildHelper.BuildProject(application, vsProject);
            });
        }
        /// <summary>
        /// Builds the <see cref="EnvDTE.Project"/> object
        /// </summary>
        /// <param name="application">The integrated development environment.</param>
        /// <param name="vsProject">The <see cref="EnvDTE.Project"/> object</param>
        /// <returns><see cref="BuildResult"/></returns>
        public static BuildResult BuildProject(EnvDTE80.DTE2 application, EnvDTE.Project vsProject)
        {
            EnvDTE.Solution solution = application.Solution;
            // The configuration comes from the solution's active build configuration, not from the
            // project itself.
            string activeConfigurationName = solution.SolutionBuild.ActiveConfiguration.Name;
            string projectFileName = vsProject.GetProjectFileName();

            //build the project
            AssemblyLogger.LogDebug("Building the project using SolutionBuild.BuildProject: " + projectFileName + ", configuration: " + activeConfigurationName);
            // Passing true waits for the build to finish, which is what makes reading
            // LastBuildInfo on the next line meaningful.
            solution.SolutionBuild.BuildProject(activeConfigurationName, projectFileName, true);
            // LastBuildInfo counts the projects that failed in the last build, so zero is the only
            // success value.
            bool success = solution.SolutionBuild.LastBuildInfo == 0;
            AssemblyLogger.LogInfo("Build successful: " + success.ToString());

            //return the result
            return new BuildResult(eBuildType.VisualStudioBuild, success, VisualStudioHelper.GetAssemblyPath(vsProject),
                success ? "" : "There was an error building the project. Please inspect the errors for more detail.");
        }
        /// <summary>
        /// builds the project
        /// </summary>
        /// <param name="application">The Visual Studio <see cref="EnvDTE80.DTE2"/> application object.</param>
        /// <param name="crmOrganization">The <see cref="CrmOrganization"/></param>
        /// <param name="crmProject">The <see cref="Project"/></param>
        /// <param name="vsProject">The Visual Stuio <see cref="VsProject"/>.</param>
        /// <param name="progress">The <see cref="System.IProgress{T}"/> used to report progress.</param>
        public static async System.Threading.Tasks.Task<BuildResult> BuildProjectAsync(EnvDTE80.DTE2 application, VisualStudioEventController visualStudioController, CrmOrganization crmOrganization, Common.ApplicationObjects.Project crmProject, VsProject vsProject, System.IProgress<ProgressData> progress)
        {
            // Same thread-pool offloading as the simple overload; progress reports are raised from
            // that pool thread.
            return await Task.Run(() =>
            {
                return BuildHelper.BuildProject(application, visualStudioController, crmOrganization, crmProject, vsProject, progress);
            });
        }
        /// <summary>
        /// builds the project
        /// </summary>
        /// <param name="application">The Visual Studio <see cref="EnvDTE80.DTE2"/> application object.</param>
        /// <param name="crmOrganization">The <see cref="CrmOrganization"/></param>
        /// <param name="crmProject">The <see cref="Project"/></param>
        /// <param name="vsProject">The Visual Stuio <see cref="VsProject"/>.</param>
        /// <param name="progress">The <see cref="System.IProgress{T}"/> used to report progress.</param>
        public static BuildResult BuildProject(EnvDTE80.DTE2 application, VisualStudioEventController visualStudioController, CrmOrganization crmOrganization, Common.ApplicationObjects.Project crmProject, VsProject vsProject, System.IProgress<ProgressData> progress)
        {
            AssemblyLogger.LogInfo("Building the project '" + vsProject.ProjectName + "'...");
            // success starts true so that the Visual Studio build still runs when no hook targets
            // exist; errorDescription is only filled by a failing MSBuild target, so a failed
            // Visual Studio build alone leaves it empty.
            bool success = true;
            string errorDescription = string.Empty;
            EnvDTE.Solution solution = application.Solution;
            // One logger list is shared by every hook target invoked below.
            List<ILogger> loggers = new List<ILogger>
            {
                new MSBuildLogger(application)
            };

            //create the project
            AssemblyLogger.LogDebug("Creating the MSBuild project");
            // This is null for ProjectOnly projects, and the null-conditional checks below then
            // skip every hook target.
            Microsoft.Build.Evaluation.Project msbuildProject = BuildHelper.GetMSBuildProject(crmOrganization, vsProject, visualStudioController.CurrentConnectionInfo);

            //call BeforeBuild
            if (msbuildProject?.Targets.ContainsKey("XRMTK_BeforeBuild") == true)
            {
                //execute the 'XRMTK_BeforeBuild' target
                AssemblyLogger.LogInfo("MSBuild: XRMTK_BeforeBuild called");
                // Build runs only the named target with the given loggers and returns false if it
                // fails.
                success = msbuildProject.Build("XRMTK_BeforeBuild", loggers);

                //build success?
                if (!success)
                {
                    errorDescription = "There was an error in the 'XRMTK_BeforeBuild' target. See output window for details.";
                }
            }
            // Both prefixes are supported with XRMTK_ first; the CRMSM_ target runs only if the
            // XRMTK_ target succeeded or does not exist.
            if (success && msbuildProject?.Targets.ContainsKey("CRMSM_BeforeBuild") == true)
            {
                AssemblyLogger.LogInfo("MSBuild: CRMSM_BeforeBuild called");
                success = msbuildProject.Build("CRMSM_BeforeBuild", loggers);

                //build success?
                if (!success)
                {
                    errorDescription = "There was an error in the 'CRMSM_BeforeBuild' target. See output window for details.";
                }
            }
            //only perform the build if before target was successfull
            if (success)
            {
                AssemblyLogger.LogDebug("Retrieving the ENVDTE project");
                // The DTE project is resolved again from crmProject through the file controller,
                // rather than taken from vsProject.
                EnvDTE.Project vsProject2 = visualStudioController.FileController.GetProject(crmProject);
                AssemblyLogger.LogDebug("Retrieving the active configuration name");
                string activeConfigurationName = solution.SolutionBuild.ActiveConfiguration.Name;
                AssemblyLogger.LogDebug("Retrieving the project file name");
                string projectFileName = vsProject2.GetProjectFileName();
                //build
                AssemblyLogger.LogDebug("Building the project using SolutionBuild.BuildProject: " + projectFileName + ", configuration: "  + activeConfigurationName);
                // Waits for the build to finish so LastBuildInfo on the next line reflects this
                // build.
                solution.SolutionBuild.BuildProject(activeConfigurationName, projectFileName, true);
                // A failed Visual Studio build sets success to false without setting
                // errorDescription, so the returned description is empty in that case.
                success = solution.SolutionBuild.LastBuildInfo == 0;
                AssemblyLogger.LogInfo("VS Build successful: " + success.ToString());
            }

            //call AfterBuild
            if (success)
            {
                // After-build targets run only if the before targets and the Visual Studio build
                // all succeeded, again XRMTK_ before CRMSM_.
                if (msbuildProject?.Targets.ContainsKey("XRMTK_AfterBuild") == true)
                {
                    AssemblyLogger.LogInfo("MSBuild: XRMTK_AfterBuild called");
                    success = msbuildProject.Build("XRMTK_AfterBuild", loggers);

                    //build success?
                    if (!success)
                    {
                        errorDescription = "There was an error in the 'XRMTK_AfterBuild' target. See output window for details.";
                    }
                }
                if (success && msbuildProject?.Targets.ContainsKey("CRMSM_AfterBuild") == true)
                {
                    AssemblyLogger.LogInfo("MSBuild: CRMSM_AfterBuild called");
                    success = msbuildProject.Build("CRMSM_AfterBuild", loggers);

                    //build success?
                    if (!success)
                    {
                        errorDescription = "There was an error in the 'CRMSM_AfterBuild' target. See output window for details.";
                    }
                }
            }

            //do I perform an ILMerge?
            if (success && crmProject.GetProjectSettings<PluginSettings>() != null && crmProject.GetProjectSettings<PluginSettings>().UseILMerge)
            {
                //report progress
                if (progress != null)
                {
                    // Progress is optional; a null reporter simply skips the report.
                    progress.Report(new ProgressData() { Descrption = "Merging the assemblies..." });
                }

                AssemblyLogger.LogInfo("Merging the assemblies using ILMerge...");

                //call BeforeILMerge method
                if (msbuildProject?.Targets.ContainsKey("XRMTK_BeforeILMerge") == true)
                {
                    AssemblyLogger.LogInfo("MSBuild: XRMTK_BeforeILMerge called");
                    // Before-ILMerge hooks follow the same rule: a failure records its message and
                    // stops the later hook.
                    success = msbuildProject.Build("XRMTK_BeforeILMerge", loggers);

                    //build success?
                    if (!success)
                    {
                        errorDescription = "There was an error in the 'XRMTK_BeforeILMerge' target. See output window for details.";
                    }
                }
                if (success && msbuildProject?.Targets.ContainsKey("CRMSM_BeforeILMerge") == true)
                {
                    AssemblyLogger.LogInfo("MSBuild: CRMSM_BeforeILMerge called");
                    success = msbuildProject.Build("CRMSM_BeforeILMerge", loggers);

                    //build success?
                    if (!success)
                    {
                        errorDescription = "There was an error in the 'CRMSM_BeforeILMerge' target. See output window for details.";
                    }
                }

                // A failed before-ILMerge target returns early with no assembly path, skipping the
                // merge and the after-ILMerge targets.
                if (!success)
                {
                    return new BuildResult(eBuildType.VisualStudioBuild, false, null, errorDescription);
                }

                // Settings are fetched again here; the condition above already guaranteed they are
                // non-null and UseILMerge is true.
                AssemblyLogger.LogInfo("ILMerge Output Directory: " + crmProject.GetProjectSettings<PluginSettings>().ILMergeOuputDirectory);

                //do the merge
                string activeConfigurationName = vsProject.ActiveConfigurationName;
                // Unlike the Visual Studio build, the merge uses the configuration name and
                // platform of the VsProject wrapper.
                ePlatform activeConfigurationPlatform = vsProject.ActiveConfigurationPlatform;
                // From here on, the merge result becomes the method's return value, including its
                // own success flag and output path.
                BuildResult result = ILMergeHelper.MergeAssemblies(visualStudioController.UserSettings, crmOrganization, crmProject, vsProject, activeConfigurationName, activeConfigurationPlatform);

                //call AfterILMerge method
                if (result.Successfull)
                {
                    // After-ILMerge targets run only when the merge itself succeeded; a failed
                    // merge result is returned unchanged.
                    if (msbuildProject?.Targets.ContainsKey("XRMTK_AfterILMerge") == true)
                    {
                        AssemblyLogger.LogInfo("MSBuild: XRMTK_AfterILMerge called");
                        success = msbuildProject.Build("XRMTK_AfterILMerge", loggers);

                        //build success?
                        if (!success)
                        {
                            // A failing hook replaces the merge result, so the merged assembly
                            // path is dropped and null is returned as the path.
                            result = new BuildResult(eBuildType.VisualStudioBuild, false, null, "There was an error in the 'XRMTK_AfterILMerge' target. See output window for details.");
                        }
                    }
                    // This checks result.Successfull rather than success, which is equivalent here
                    // because success and result only change together after the merge.
                    if (result.Successfull && msbuildProject?.Targets.ContainsKey("CRMSM_AfterILMerge") == true)
                    {
                        AssemblyLogger.LogInfo("MSBuild: CRMSM_AfterILMerge called");
                        success = msbuildProject.Build("CRMSM_AfterILMerge", loggers);

                        //build success?
                        if (!success)
                        {
                            result = new BuildResult(eBuildType.VisualStudioBuild, false, null, "There was an error in the 'CRMSM_AfterILMerge' target. See output window for details.");
                        }
                    }
                }

                //return result
                return result;
            }
            else
            {
                // This branch is reached whenever any earlier stage failed, plugin settings are
                // absent, or UseILMerge is false; the returned success reflects the earlier
                // stages.
                AssemblyLogger.LogInfo("Use ILMerge: false");

                // Create the build result object with the current build file name.
                return new BuildResult(eBuildType.VisualStudioBuild, success, vsProject.CurrentBuildFileName, errorDescription);
            }
        }
        /// <summary>
        /// Gets the MSBuild project instance for the current <paramref name="vsProject"/>.
        /// </summary>
        /// <param name="organization">The <see cref="CrmOrganization"/></param>
        /// <param name="vsProject">The <see cref="IVsProject"/> object.</param>
        public static Microsoft.Build.Evaluation.Project GetMSBuildProject(CrmOrganization organization, IVsProject vsProject, ConnectionInfo connectionInfo)
        {
            // Projects of type ProjectOnly never get an MSBuild project, so callers must handle a
            // null return.
            if (vsProject.ProjectType != eProjectType.ProjectOnly)
            {
                //build a dictionary of values
                AssemblyLogger.LogDebug("Creating the global properties");
                // Each entry becomes an MSBuild property that targets can read, such as
                // $(CrmSolution); for example, a null organization or no selected solution yields
                // empty strings rather than missing properties.
                var globalProperties = new Dictionary<string, string>
                {
                    { "CrmOrganizationURL", organization?.OrganizationURL ?? ""},
                    { "CrmOrganization", organization?.OrganizationName ?? ""},
                    { "CrmOrganizationFriendlyName", organization?.OrganizationDisplayName ?? ""},
                    { "CrmSolution", organization?.SelectedSolution?.Name ?? ""},
                    { "CrmSolutionId", organization?.SelectedSolution?.Id.ToString() ?? ""},
                    { "CrmUserName", connectionInfo.UserName ?? ""}
                };

                AssemblyLogger.LogDebug("Creating the 'Microsoft.Build.Evaluation.Project' from the 'GlobalProjectCollection.LoadProject' method");
                // Passing null as the tools version lets MSBuild use its default, and loading
                // through the global collection makes the project part of that shared collection.
                return MSB.Evaluation.ProjectCollection.GlobalProjectCollection.LoadProject(vsProject.FilePath, globalProperties, null);
            }

            // Returning null here is what makes every hook-target check in BuildProject evaluate
            // to false.
            return null;
        }
    }
}
