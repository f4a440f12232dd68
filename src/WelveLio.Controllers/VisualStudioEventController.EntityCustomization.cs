/*
 * Refreshes generated artifacts in the open Visual Studio solution after an entity customization
 * run. EntityCustomizationCompleteAsync looks at the file types in the given list and runs only
 * the matching refreshes. Proxy classes are regenerated in memory from current metadata and pushed
 * into open editor buffers. Plugin registrations are re-queried and written to a cache, solution
 * files are always regenerated, and TypeScript enum files are rebuilt from option set metadata,
 * which is looked up among global option sets first and then entity-local ones. Metadata reads go
 * through qualifiedEntitiesLock.
 */
namespace WelveLio.Controllers
{
    using Common.Settings;

    using EnvDTE;

    using Microsoft.VisualStudio.Shell.Interop;

    using PRINETOR.Logger.Interfaces;
    using WelveLio.Common;
    using WelveLio.Common.ApplicationObjects;
    using WelveLio.Common.Helpers;
    using WelveLio.Common.Interfaces;
    using WelveLio.Common.ProxyClasses;
    using WelveLio.Common.ProxyFactories;
    using WelveLio.Common.VisualStudio;
    using Crm.CodeGeneration.Builders;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Build.Evaluation;
    using Microsoft.VisualStudio;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.Shell.Interop;

    using EnvDTE;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Metadata;
    using Microsoft.Xrm.Sdk.Query;

    using WelveLio.Commands;

    public partial class VisualStudioEventController : IDisposable, IVsTrackProjectDocumentsEvents2
    {
        #region Public methods

        /// <summary>
        /// Steps run in a fixed order: proxy classes, plugin registrations, solution files,
        /// TypeScript enums. progress must be non-null because it is reported to directly. An empty
        /// files list skips every conditional step but still regenerates solution files as C#.
        /// </summary>
        public async Task EntityCustomizationCompleteAsync(IProgress<WelveLio.Common.Helpers.ProgressData> progress, List<FileBase> files)
        {
            // The scope covers 0 to 10, and each step below advances it once with a step name.
            using (var scope = new ProgressHelper(progress, "Executing End Customization tasks", 0, 10))
            {
                // This is created outside the try so the finally block can fill in and send the
                // completion report.
                var progressData = new ProgressData();
                try
                {
                    // Only the first file decides the language used for the active project and the
                    // solution regeneration; with no files it falls back to C#.
                    var programmingLanguage = files.FirstOrDefault()?.ProgrammingLanguage ?? eProgrammingLanguage.Csharp;
                    var vsProject = VisualStudioHelper.GetActiveProject(programmingLanguage);

                    if (files.Any(f => f.FileType == eFileType.ProxyClass))
                    {
                        scope.Increment("Refresh Proxy Classes");
                        progress.Report(new ProgressData("Refreshing Proxy Classes", 2));

                        // Awaited before the plugin step, so the two refreshes never overlap.
                        await this.RefreshProxyClassAsync(vsProject);
                    }

                    // One matching file of any of these three types triggers a single refresh of
                    // all plugin registrations, not one per file.
                    if (files.Any(f => f.FileType == eFileType.SdkMessageProcessingStep
                                       || f.FileType == eFileType.SdkMessageProcessingStepImage
                                       || f.FileType == eFileType.Plugin))
                    {
                        scope.Increment("Plugin Registrations");
                        progress.Report(new ProgressData("Refreshing Plugin Registrations", 2));

                        var service = await this.GetOrganizationServiceAsync();

                        var refreshPluginsTask = this.RefreshRegisteredPluginsAsync(service);
                        var registeredPlugins = await refreshPluginsTask;

                        var cacheService = new Services.CacheService();
                        // The cache is updated for the current session and then saved, so the new
                        // registration list is persisted.
                        cacheService.Update(this.cacheSession, registeredPlugins);
                        cacheService.Save();
                    }

                    progress.Report(new ProgressData("Updating Solution Files", 2));
                    scope.Increment("Regenerated Solution Files");
                    // This runs whatever the file types are.
                    GenerationHelper.RegenerateSolutionFiles(programmingLanguage);

                    if (files.Any(f => f.FileType == eFileType.OptionsetIntelliSense))
                    {
                        progress.Report(new ProgressData("Updating TypeScript", 2));
                        scope.Increment("Refresh TypeScript Enum Files");
                        // This step is synchronous and blocks on metadata retrieval inside the
                        // loop.
                        this.RefreshTypeScriptEnumFiles(progress, files);
                    }
                }
                finally
                {
                    // The finally runs on success and on failure, so a 100% report is always sent;
                    // an exception still propagates afterwards.
                    var service = scope.PopAll();
                    progressData.Set(service, "Customization Refresh Complete", 100);
                    progress.Report(progressData);
                }
            }            
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Only reference files that are open in the editor are reloaded, and closed ones are left
        /// alone.
        /// </summary>
        private void RefreshTypeScriptConstantFiles(IProgress<ProgressData> progress, List<FileBase> files)
        {
            // Since the definitions are in the same API namespace, we can request one and we should get them all.
            var referenceFiles = VisualStudioHelper.FindReferenceFiles("XrmDef/Api/Entity.d.ts");
            foreach (var referenceFile in referenceFiles.Where(f => VisualStudioHelper.IsFileLoaded(f)))
            {
                VisualStudioHelper.RefreshDocument(referenceFile);
            }
        }

        /// <summary>
        /// For each option set IntelliSense file, this fetches the matching metadata, builds new
        /// content, and either replaces the open editor buffer or rewrites the file on disk.
        /// </summary>
        private void RefreshTypeScriptEnumFiles(IProgress<WelveLio.Common.Helpers.ProgressData> progress, List<FileBase> files)
        {
            progress.Report(new ProgressData("Refreshing TypeScript Enum files", 2));
            var service = CrmSchemaHelper.GetOrganizationService();

            // Cast requires every OptionsetIntelliSense entry to be a
            // TypeScriptEnumIntellisenseFile, or enumeration throws InvalidCastException.
            var typescriptEnumFiles = files.Where(f => f.FileType == eFileType.OptionsetIntelliSense).Cast<TypeScriptEnumIntellisenseFile>();
            foreach (var typescriptEnumFile in typescriptEnumFiles)
            {
                var task = this.GetOptionSetMetadataAsync(typescriptEnumFile.OptionSetName, service);
                // .Result blocks until the lookup finishes. When nothing matches, FirstOrDefault
                // yields a default tuple whose Item1 is null, which the next check skips.
                var optionSetMetadata = task.Result.FirstOrDefault(m => ((OptionSetMetadataBase)m.Item1).Name == typescriptEnumFile.OptionSetName);
                if (optionSetMetadata.Item1 == null)
                {
                    continue;
                }

                // Get the new file contents.
                var newTypescriptEnumFile = new TypeScriptEnumIntellisenseFile(optionSetMetadata.Item1, typescriptEnumFile.ProgrammingLanguage, optionSetMetadata.Item2);

                if (VisualStudioHelper.IsFileLoaded(typescriptEnumFile.FilePath))
                {
                    var buffer = (Microsoft.VisualStudio.Text.ITextBuffer)VisualStudioHelper.GetTextBufferFromOpenFile(typescriptEnumFile.FilePath);
                    // A span from 0 to the snapshot length covers the whole document; for a
                    // 120-character snapshot that is Span(0, 120). The editor then holds the new
                    // text unsaved.
                    buffer.Replace(new Microsoft.VisualStudio.Text.Span(0, buffer.CurrentSnapshot.Length), newTypescriptEnumFile.FileText);
                }
                else
                {
                    // Load the file, add the code, then save it.
                    var existingTypescriptEnumFile = new TypeScriptEnumIntellisenseFile(new System.IO.FileInfo(typescriptEnumFile.FilePath), typescriptEnumFile.ProgrammingLanguage);

                    // Depending on how the existing file was structured, inside or outside the namespace block,
                    // will determine how we re-generate it since there is no empty namespace block in the generated code.
                    var newFileContents = string.Empty;
                    // A non-empty option set name means the parser found the enum inside the
                    // namespace block; string.Replace swaps every occurrence of the old option set
                    // text.
                    if (!existingTypescriptEnumFile.OptionSetName.Equals(""))
                    {
                        // If it's inside the namespace block, then just replace the content inside the namespace.
                        newFileContents = existingTypescriptEnumFile.FileText.Replace(existingTypescriptEnumFile.OptionsetText, newTypescriptEnumFile.OptionsetText);
                    }
                    else
                    {
                        // If it's outside the namespace block, then append it at the end of the file.
                        newFileContents = existingTypescriptEnumFile.FileText + Environment.NewLine + newTypescriptEnumFile.FileText;
                    }

                    // The file is written to disk first, and RefreshDocument then makes Visual
                    // Studio reload it.
                    System.IO.File.WriteAllText(newTypescriptEnumFile.FilePath, newFileContents);

                    VisualStudioHelper.RefreshDocument(newTypescriptEnumFile.FilePath);
                }
            }
        }

        /// <summary>
        /// Proxy files are regenerated entity by entity with SaveFile false, and the results are
        /// pushed only into files that are open in the editor; closed proxy files stay unchanged.
        /// </summary>
        private async Task RefreshProxyClassAsync(Common.Helpers.IVsProject vsProject)
        {
            var proxyClasses = new List<ProxyFile>();
            var service = CrmSchemaHelper.GetOrganizationService();

            // EnvDTE ProjectItem.FileNames is 1-based, so index 1 is the item's first file path.
            foreach (var projectItem in VisualStudioHelper.GetProjectItems(vsProject, eFileType.ProxyClass))
            {
                // Get the list of entities to refresh to get updated values.
                var proxyClass = new ProxyFile(projectItem.FileNames[1], vsProject.ProgrammingLanguage);
                proxyClasses.Add(proxyClass);
            }

            // This is a lazy projection, and duplicate entity names are regenerated once per
            // occurrence.
            var entityNames = proxyClasses.Select(f => f.EntityLogicalName);
            foreach (var entityName in entityNames)
            {
                var files = new List<FileBase>();
                var service2 = CrmSchemaHelper.GetOrganizationService();
                // Metadata is requested so that First().Metadata is populated. An entity that
                // returns nothing is skipped.
                var fullEntities = service2.GetEntities(entityName, requestEntityMetadata: true);
                if (!fullEntities.Any())
                {
                    continue;
                }

                // With OutputFolder null and SaveFile false, generation stays in memory. Only the
                // first returned entity supplies the metadata, and option set metadata is fetched
                // again on every loop pass.
                var manager = new GenerationManager()
                {
                    AttributeMetadata = CrmSchemaHelper.GetAttributeMetadataDictionary(fullEntities.First().Metadata),
                    Controller = new ClassController(),
                    EntityMetadata = fullEntities.First().Metadata,
                    EntityMetadataDictionary = CrmSchemaHelper.GetEntityMetadataDictionary(),
                    OptionSetMetadata = this.GetOptionSetMetadata(service, true),
                    OutputFolder = null,
                    ProxyEntities = fullEntities,
                    ProxyTypesWrapper = new CrmSchemaHelper.EarlyBoundTypeWrapper(GenerationHelper.GetSolutionFileNames()),
                    RequestParameters = GenerationHelper.GetRequestMetadataCollection(),
                    SdkMessages = service.GetList<SdkMessage>(),
                    ServiceProvider = new ServiceProvider(DteHelper.Instance as Microsoft.VisualStudio.OLE.Interop.IServiceProvider),
                    UseGeneratedFileName = false,
                    ProgrammingLanguage = vsProject.ProgrammingLanguage,
                    ProxyClassManager = ClassManager.GetClassManager("Proxy Entities", "WelveLio.CodeGeneration.Managers.ProxyClassManager, WelveLio.CodeGeneration", GenerationHelper.GetLanguageName(vsProject.ProgrammingLanguage)),
                    SaveFile = false,
                };

                files.AddRange(manager.Generate());

                // The generated proxy class is matched back to its project file by entity logical
                // name to find the path to update.
                var file = files.FirstOrDefault(f => f.FileType == eFileType.ProxyClass);
                var openFile = proxyClasses.FirstOrDefault(p => p.EntityLogicalName == file.EntityLogicalName)?.FilePath;

                if (VisualStudioHelper.IsFileLoaded(openFile))
                {
                    var buffer = VisualStudioHelper.GetTextBufferFromOpenFile(openFile) as Microsoft.VisualStudio.Text.ITextBuffer;
                    buffer.Replace(new Microsoft.VisualStudio.Text.Span(0, buffer.CurrentSnapshot.Length), file.FileText);
                }
            }
        }

        #endregion

        #region Async methods

        /// <summary>
        /// With no await inside, this runs synchronously and returns an already completed task.
        /// </summary>
        private async Task<IOrganizationService> GetOrganizationServiceAsync()
        {
            return CrmSchemaHelper.GetOrganizationService();
        }

        private async Task<List<EntityMetadata>> GetEntityMetadataDictionaryAsync()
        {
            // The lock serializes metadata reads with other users of qualifiedEntitiesLock; no
            // await occurs inside it.
            lock (qualifiedEntitiesLock)
            {
                return CrmSchemaHelper.GetEntityMetadataDictionary();
            }
        }

        private async Task<List<OptionSetMetadata>> GetOptionSetMetadataAsync(IOrganizationService service, bool retrieve)
        {
            lock (qualifiedEntitiesLock)
            {
                return this.GetOptionSetMetadata(service, retrieve);
            }
        }

        private async Task<List<SdkMessage>> RefreshRegisteredPluginsAsync(IOrganizationService service)
        {
            // This returns the SDK messages selected by the plugin registration query.
            return service.GetListResult<SdkMessage>(SdkMessage.GetPluginRegistrationQuery());
        }

        /// <summary>
        /// Get the option set metadata with the given name, global or entity based.
        /// </summary>
        /// <param name="optionSetName">The name of the option set to look for.</param>
        /// <param name="service">An IOrganizationService object used to interact with the environment.</param>
        /// <returns>List of matching option set metadata, each with its entity metadata (null for global option sets).</returns>
        private async Task<List<(OptionSetMetadata, EntityMetadata)>> GetOptionSetMetadataAsync(string optionSetName, IOrganizationService service)
        {
            var entityMetadataTask = this.GetEntityMetadataDictionaryAsync();
            // .Result does not wait here because the called method completes synchronously.
            var entityMetadata = entityMetadataTask.Result;

            // Get a list of global option set metadata.
            var globalOptionSetMetadata = new List<(OptionSetMetadata, EntityMetadata)>();
            var globalOptionSets = (service.Execute(new RetrieveAllOptionSetsRequest()) as RetrieveAllOptionSetsResponse)?.OptionSetMetadata;
            // OfType keeps only OptionSetMetadata, dropping boolean option sets. Global entries
            // carry a null entity.
            globalOptionSetMetadata.AddRange(globalOptionSets.OfType<OptionSetMetadata>().Select(a => (a, (EntityMetadata)null)));

            globalOptionSetMetadata = globalOptionSetMetadata.Where(o => ((OptionSetMetadataBase)o.Item1).Name == optionSetName).ToList();
            // A global match wins and the entity scan is skipped. A name that is both global and
            // local returns only the global entries.
            if (globalOptionSetMetadata.Any())
            {
                return globalOptionSetMetadata;
            }

            // Get a list of entity based option set metadata.
            var localOptionSetMetadataList = new List<(OptionSetMetadata, EntityMetadata)>();
            foreach (var entity in entityMetadata)
            {
                // IsGlobal null makes the negation null, which coalesces to false, so only option
                // sets explicitly marked non-global are kept.
                var metaLocalOptionSetMetadata = entity.Attributes
                    .Where(a => a.AttributeType == AttributeTypeCode.State
                                || a.AttributeType == AttributeTypeCode.Status
                                || a.AttributeType == AttributeTypeCode.Picklist
                                || a.AttributeType == AttributeTypeCode.Virtual)
                    .OfType<EnumAttributeMetadata>()
                    .Select(a => a.OptionSet)
                    .Where(o => !o.IsGlobal ?? false)
                    .Select(a => (a, entity))
                    .ToList();

                // The same local name on several entities yields one entry per entity, and callers
                // take the first.
                localOptionSetMetadataList.AddRange(metaLocalOptionSetMetadata.Where(o => ((OptionSetMetadataBase)o.Item1).Name == optionSetName).ToList());
            }

            // The list is empty when neither a global nor a local option set matches.
            return localOptionSetMetadataList;
        }

        #endregion

        #region Event members

        private void RaiseErrorOccuredEvent(string error)
        {
            // The null-conditional call makes raising the event a no-op when there are no
            // subscribers.
            this.ErrorOccured?.Invoke(this, new StringEventArgs(error));
        }

        #endregion
    }
}
