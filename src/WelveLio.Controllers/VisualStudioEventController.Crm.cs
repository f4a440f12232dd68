using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Extensions;
using WelveLio.Helpers;
using WelveLio.UI.Forms;
using WelveLio.UI.Helpers;
using WelveLio.UI.ToolWindows;
using FileHelper = WelveLio.Common.Helpers.FileHelper;
using Project = WelveLio.Common.ApplicationObjects.Project;
using VsFileHelper = WelveLio.Helpers.FileHelper;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The controller's jobs against CRM: sending linked files to their records and publishing them, building and
    /// sending a project's plug-in assembly or Silverlight application, downloading linked files, registering a
    /// plug-in assembly and opening the plug-in registration window.
    /// </summary>
    public partial class VisualStudioEventController
    {
        #region Constants

        /// <summary>
        /// Error code of CRM's fault for a record that does not exist.
        /// </summary>
        private const int DoesNotExistErrorCode = -2147220969;

        #endregion

        #region Push To CRM

        /// <summary>
        /// Sends the content of each linked file that can be published to its CRM record: the record is updated
        /// when it exists and created (with the file's id, so that the link holds) when it does not. Then, when
        /// <paramref name="publish"/> is set, publishes what was sent. One push runs at a time.
        /// </summary>
        /// <param name="service">The service to use; a new one of the organization logged on to when null.</param>
        /// <returns>The result of each file sent (files that are not published are left out).</returns>
        public async Task<List<PushToCrmResult>> PushToCrm(List<FileBase> files, bool publish, IProgress<ProgressData> progress, IOrganizationService service = null)
        {
            List<PushToCrmResult> results = new List<PushToCrmResult>();
            await _publishToCrmLock.WaitAsync();
            try
            {
                service = service ?? await CreateNewOrganizationServiceAsync();
                List<(FileBase File, eXrmToolkitFileType Type, Entity Record)> sent = new List<(FileBase, eXrmToolkitFileType, Entity)>();
                bool created = false;
                foreach (FileBase file in files)
                {
                    eXrmToolkitFileType fileType = FileHelper.GetXrmToolkitType(file);
                    if (!FileHelper.ValidFileTypesForPublishing.Contains(fileType))
                    {
                        continue;
                    }
                    PushToCrmResult result = new PushToCrmResult { File = file, Project = file.Project };
                    results.Add(result);
                    try
                    {
                        progress?.Report(new ProgressData { Caption = "Updating items in CRM...", Descrption = $"Updating '{file.Name}'..." });
                        Entity record = new Entity(FileHelper.GetEntityTypeName(fileType));
                        if (file.CrmId != Guid.Empty)
                        {
                            record.Id = file.CrmId;
                        }
                        await VsFileHelper.PopulateFileContentAsync(_userSettings, _fileController, file, record, null, progress);
                        if (await ExistsInCrmAsync(service, record))
                        {
                            AssemblyLogger.LogInfo($"Updating the {record.LogicalName} of '{file.Name}' in CRM.");
                            await service.UpdateAsync(record);
                        }
                        else
                        {
                            AssemblyLogger.LogInfo($"The {record.LogicalName} of '{file.Name}' is not in CRM: creating it.");
                            SetAttributesToCreate(record, file, fileType);
                            file.CrmId = await service.CreateAsync(record);
                            record.Id = file.CrmId;
                            created = true;
                        }
                        sent.Add((file, fileType, record));
                    }
                    catch (Exception ex)
                    {
                        AssemblyLogger.LogException(ex, LogSeverity.Error, $"There was an error updating '{file.Name}' in CRM.");
                        result.PublishedSuccessfully = false;
                        result.ErrorMessage = ex.Message;
                    }
                }

                if (publish && sent.Any())
                {
                    progress?.Report(new ProgressData { Caption = "Publishing items in CRM...", Descrption = "Publishing..." });
                    try
                    {
                        await PublishAsync(service, sent);
                    }
                    catch (Exception ex)
                    {
                        AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error publishing the items in CRM.");
                        foreach (PushToCrmResult result in results.Where(r => r.PublishedSuccessfully && sent.Any(s => s.File == r.File)))
                        {
                            result.PublishedSuccessfully = false;
                            result.ErrorMessage = "Updated but not published: " + ex.Message;
                        }
                    }
                }

                if (created && _fileController.XrmToolkitFile != null)
                {
                    await _fileController.XrmToolkitFile.SaveAsync();
                }
            }
            finally
            {
                _publishToCrmLock.Release();
            }
            return results;
        }

        /// <summary>
        /// Builds the project and sends what it builds to CRM: a registered plug-in assembly's content, or a linked
        /// Silverlight application (published when <paramref name="publish"/> is set). Null for a project that
        /// builds neither.
        /// </summary>
        public async Task<PushToCrmResult> PublishProjectToCRM(EnvDTE.Project dteProject, bool publish, IProgress<ProgressData> progress, IOrganizationService service = null)
        {
            Project crmProject = _fileController.FindProject(dteProject);
            PluginSettings pluginSettings = crmProject?.GetProjectSettings<PluginSettings>();
            SilverlightSettings silverlightSettings = crmProject?.GetProjectSettings<SilverlightSettings>();
            bool isPluginAssembly = pluginSettings != null && pluginSettings.PluginAssembly.Id != Guid.Empty;
            bool isSilverlightApplication = silverlightSettings?.CrmId != null;
            if (!isPluginAssembly && !isSilverlightApplication)
            {
                return null;
            }

            PushToCrmResult result = new PushToCrmResult { Project = crmProject };
            try
            {
                progress?.Report(new ProgressData { Caption = $"Publishing '{crmProject.NameWithoutExtension}'...", Descrption = "Building the project..." });
                BuildResult build = await BuildHelper.BuildProjectAsync(_application, this, CurrentOrganization, crmProject, _fileController.GetProject(dteProject) as VsProject, progress);
                if (!build.Successfull)
                {
                    result.PublishedSuccessfully = false;
                    result.ErrorMessage = build.Error;
                    return result;
                }

                service = service ?? await CreateNewOrganizationServiceAsync();
                if (isPluginAssembly)
                {
                    progress?.Report(new ProgressData { Descrption = "Updating the plug-in assembly in CRM..." });
                    Entity assembly = new Entity("pluginassembly", pluginSettings.PluginAssembly.Id)
                    {
                        ["content"] = FileHelper.GetPluginAssemblyFileContent(build.OutputFilePath)
                    };
                    await service.UpdateAsync(assembly);
                }
                else
                {
                    progress?.Report(new ProgressData { Descrption = "Updating the Silverlight application in CRM..." });
                    Entity webResource = new Entity("webresource", silverlightSettings.CrmId.Value)
                    {
                        ["content"] = VsFileHelper.GetSilverlightXAPContentForCRM(dteProject.GetXAPFilePath())
                    };
                    await service.UpdateAsync(webResource);
                    if (publish)
                    {
                        await CrmHelper.PublishWebResourceAsync(service, silverlightSettings.CrmId.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, $"There was an error publishing the project '{crmProject.Name}'.");
                result.PublishedSuccessfully = false;
                result.ErrorMessage = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Publishes all the customizations of the organization.
        /// </summary>
        public async Task PublishAllAsync(IOrganizationService service)
        {
            AssemblyLogger.LogInfo("Publishing all customizations.");
            SplashScreenProgressHelper.ShowSplashScreen("Publishing all customizations...", "This can take a while.");
            try
            {
                await service.ExecuteAsync(new PublishAllXmlRequest());
            }
            finally
            {
                SplashScreenProgressHelper.HideSplashScreen();
            }
        }

        /// <summary>
        /// Tells the user the items that could not be sent or published, or that all were.
        /// </summary>
        /// <param name="published">False when the items were sent to CRM without publishing them.</param>
        public void ProcessPublishResults(List<PushToCrmResult> results, bool published = true)
        {
            List<PushToCrmResult> reported = results.Where(r => r != null).ToList();
            List<PushToCrmResult> failed = reported.Where(r => !r.PublishedSuccessfully).ToList();
            if (failed.Any())
            {
                StringBuilder message = new StringBuilder("The following items could not be published:");
                foreach (PushToCrmResult result in failed)
                {
                    message.AppendLine().Append(result.File?.Name ?? result.Project?.NameWithoutExtension).Append(": ").Append(result.ErrorMessage);
                }
                XrmToolkit.ShowErrorMessage(message.ToString(), "Publish Errors");
            }
            else if (reported.Any())
            {
                string done = published ? "published to" : "updated in";
                _application.StatusBar.Text = reported.Count == 1 ? $"1 item was {done} CRM." : $"{reported.Count} items were {done} CRM.";
            }
            else
            {
                _application.StatusBar.Text = "There was nothing to publish to CRM.";
            }
        }

        #endregion

        #region Download From CRM

        /// <summary>
        /// Refreshes the linked files from CRM, the files of each project together.
        /// </summary>
        public async Task DownloadItemsForProject(List<FileBase> files, IProgress<ProgressData> progress)
        {
            foreach (IGrouping<Project, FileBase> projectFiles in files.Where(f => f.Project != null).GroupBy(f => f.Project))
            {
                await DoCrmOperationWithProgressAsync(projectFiles.ToList(), progress);
            }
        }

        /// <summary>
        /// True for a TypeScript enum file that the project keeps when its entities are refreshed: the project
        /// refreshes its intellisense files on metadata changes and the file is one of those refreshed.
        /// </summary>
        private static bool IsTypeScriptEnumFileToKeepInProject(CrmPreferences preferences, TypeScriptEnumIntellisenseFile file)
        {
            return preferences.AutoRefreshIntellisenseFilesOnMetadataChanges && file.AutoRefreshOnChanges && !string.IsNullOrEmpty(file.OptionSetName);
        }

        #endregion

        #region Plug-ins

        /// <summary>
        /// Builds the plug-in project and registers the assembly it builds in CRM (the assembly form).
        /// </summary>
        public async Task RegisterPluginAssembly(VsProject vsProject, EnvDTE.Project dteProject)
        {
            Project crmProject = _fileController.GetProject(vsProject);
            if (crmProject == null)
            {
                crmProject = new Project
                {
                    Name = vsProject.ProjectName,
                    ProjectPreferences = CurrentOrganization.OrganizationPreferences.Clone(),
                    ProjectSettings = new PluginSettings()
                };
                crmProject.ProjectPreferences.ProxyClassGenerationOptions = eProxyClassGenerationOptions.SdkProxyClasses;
                CurrentOrganization.AddProject(crmProject);
            }

            BuildResult build;
            using (SplashScreenProgressHelper progress = new SplashScreenProgressHelper())
            {
                ((IProgress<ProgressData>)progress).Report(new ProgressData { Caption = "Registering the plug-in assembly...", Descrption = $"Building '{crmProject.NameWithoutExtension}'..." });
                build = await BuildHelper.BuildProjectAsync(_application, dteProject);
            }
            if (!build.Successfull || !File.Exists(build.OutputFilePath))
            {
                XrmToolkit.ShowErrorMessage("The project could not be built." + Environment.NewLine + build.Error, "Build Error");
                return;
            }

            AssemblyName assemblyName = AssemblyName.GetAssemblyName(build.OutputFilePath);
            Plug_inAssembly pluginAssembly = new Plug_inAssembly
            {
                Name = assemblyName.Name,
                Version = assemblyName.Version.ToString(),
                IsolationMode = Plug_inAssembly.eIsolationMode.Sandbox,
                SourceType = Plug_inAssembly.eSourceType.Database,
                Content = FileHelper.GetPluginAssemblyFileContent(build.OutputFilePath)
            };
            using (frmEditPluginAssembly form = new frmEditPluginAssembly(this, pluginAssembly, vsProject, CurrentOrganization, crmProject))
            {
                if (form.ShowDialog() == DialogResult.OK || crmProject.GetProjectSettings<PluginSettings>().PluginAssembly.Id != Guid.Empty)
                {
                    PluginSettings settings = crmProject.GetProjectSettings<PluginSettings>();
                    settings.PluginAssembly.Name = pluginAssembly.Name;
                    settings.PluginAssembly.Version = pluginAssembly.Version;
                    CurrentOrganization.Save();
                }
            }
        }

        /// <summary>
        /// Shows the plug-in registration window with the assembly of the project (every assembly of the
        /// organization when <paramref name="project"/> is null).
        /// </summary>
        public async Task EditPluginsAndSteps(Project project)
        {
            PluginsToolWindow window = global::XrmToolkit.Instance.FindToolWindow(typeof(PluginsToolWindow), 0, true) as PluginsToolWindow;
            if (window?.Frame == null)
            {
                throw new NotSupportedException("Cannot create the plug-in registration window.");
            }
            Microsoft.VisualStudio.ErrorHandler.ThrowOnFailure(((Microsoft.VisualStudio.Shell.Interop.IVsWindowFrame)window.Frame).Show());
            await window.Control.LoadAsync(this, project);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// True when the record (by its id) is in CRM.
        /// </summary>
        private static async Task<bool> ExistsInCrmAsync(IOrganizationService service, Entity record)
        {
            if (record.Id == Guid.Empty)
            {
                return false;
            }
            try
            {
                await Task.Run(() => service.Retrieve(record.LogicalName, record.Id, new ColumnSet(false)));
                return true;
            }
            catch (FaultException<OrganizationServiceFault> fault) when (fault.Detail?.ErrorCode == DoesNotExistErrorCode)
            {
                return false;
            }
        }

        /// <summary>
        /// The attributes a record needs when it is created rather than updated.
        /// </summary>
        private void SetAttributesToCreate(Entity record, FileBase file, eXrmToolkitFileType fileType)
        {
            string name = Path.GetFileNameWithoutExtension(file.Name);
            switch (record.LogicalName)
            {
                case "webresource":
                    record["name"] = "new_/" + file.RelativeFilePath.Replace('\\', '/').TrimStart('/');
                    record["displayname"] = file.Name;
                    record["webresourcetype"] = new OptionSetValue((int)FileHelper.GetWebResourceType(fileType == eXrmToolkitFileType.TypeScriptWebResource ? eXrmToolkitFileType.JavaScriptWebResource : fileType).Value);
                    break;
                case "report":
                    record["name"] = name;
                    record["filename"] = file.Name;
                    record["reporttypecode"] = new OptionSetValue((int)Report.eReportType.Rdl);
                    record["languagecode"] = 1033;
                    break;
                case "sitemap":
                    record["sitemapname"] = "SiteMap";
                    break;
                default:
                    if (!record.Contains("name"))
                    {
                        record["name"] = name;
                    }
                    break;
            }
        }

        /// <summary>
        /// Publishes the records sent: web resources, sitemaps and forms with one request, charts with their entity.
        /// </summary>
        private static async Task PublishAsync(IOrganizationService service, List<(FileBase File, eXrmToolkitFileType Type, Entity Record)> sent)
        {
            StringBuilder components = new StringBuilder();
            List<Entity> webResources = sent.Where(s => s.Record.LogicalName == "webresource").Select(s => s.Record).ToList();
            if (webResources.Any())
            {
                components.Append("<webresources>").Append(string.Concat(webResources.Select(w => $"<webresource>{w.Id:B}</webresource>"))).Append("</webresources>");
            }
            List<Entity> sitemaps = sent.Where(s => s.Record.LogicalName == "sitemap").Select(s => s.Record).ToList();
            if (sitemaps.Any())
            {
                components.Append("<sitemaps>").Append(string.Concat(sitemaps.Select(s => $"<sitemap>{s.Id:B}</sitemap>"))).Append("</sitemaps>");
            }
            List<string> entities = sent.Where(s => s.Record.LogicalName == "systemform" || s.Record.LogicalName.EndsWith("queryvisualization"))
                .Select(s => s.Record.GetAttributeValue<string>("objecttypecode") ?? s.Record.GetAttributeValue<string>("primaryentitytypecode"))
                .Where(e => !string.IsNullOrEmpty(e)).Distinct().ToList();
            if (entities.Any())
            {
                components.Append("<entities>").Append(string.Concat(entities.Select(e => $"<entity>{System.Security.SecurityElement.Escape(e)}</entity>"))).Append("</entities>");
            }
            if (components.Length > 0)
            {
                AssemblyLogger.LogInfo("Publishing " + components);
                await service.ExecuteAsync(new PublishXmlRequest { ParameterXml = $"<importexportxml>{components}</importexportxml>" });
            }
        }

        #endregion
    }
}
