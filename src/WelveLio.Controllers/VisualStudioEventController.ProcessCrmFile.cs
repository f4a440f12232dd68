/*
 * Refreshes a single file in a CRM-linked project by classifying it and dispatching on its kind.
 * Generated code (base class, service context, enums, proxy and enum proxy classes, plugin and
 * workflow base classes) is rebuilt through the helper objects. Intellisense files are rewritten,
 * and every other supported file is downloaded from CRM again and written to the file's path. The
 * method reads state held by the enclosing CrmFileOperation, such as metadata lists, option set
 * tuples, the organization service, helpers, the progress reporter and intellisense versions, so
 * these must be loaded before it runs. A SystemForm refreshed at JavaScript intellisense version 6
 * or above recurses into the matching TypeScript intellisense file.
 */
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Newtonsoft.Json;
using PRINETOR.Controls;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GeneratedProxyClassInformation = WelveLio.Common.CodeGeneration.GenerateProxyFileResult;

namespace WelveLio.Controllers
{
    public partial class VisualStudioEventController : IVsTrackProjectDocumentsEvents2, IDisposable
    {
        private sealed partial class CrmFileOperation
        {
        /// <summary>
        /// Returns normally even when a branch fails, because every exception is logged by the
        /// catch at the end rather than rethrown, so callers cannot detect a failed refresh.
        /// </summary>
        internal async Task ProccessCrmFileAsync(FileBase file)
        {
            try
            {
                // The file's kind decides everything below, and each branch handles exactly one
                // kind.
                eXrmToolkitFileType xrmToolkitFileType = FileHelper.GetXrmToolkitType(file);

                // File kinds outside ValidFileTypesToDownload fall through with no progress
                // message, no write and no log entry.
                if (FileHelper.ValidFileTypesToDownload.Contains(xrmToolkitFileType))
                {
                    // The path is resolved once and used by every branch that writes to disk; the
                    // code-generation branches (base class, service context, enums, proxy, enum
                    // proxy) do not pass it on.
                    string filePath = this.xrmToolkit.FileController.GetFilePath(file);

                    //Regenerate the base class
                    if (xrmToolkitFileType == eXrmToolkitFileType.JavaScriptBaseClass)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Refreshing '" + file.Name + "'..." });
                        // GenerateBaseClass takes no arguments, so the output comes from the
                        // helper's own state rather than from the file being refreshed.
                        this.codeGenerationHelper.GenerateBaseClass();
                    }
                    //Regenerate service context
                    else if (xrmToolkitFileType == eXrmToolkitFileType.ServiceContext)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Refreshing '" + file.Name + "'..." });
                        this.codeGenerationHelper.GenerateServiceContext();
                    }
                    //Regenerate enums class
                    else if (xrmToolkitFileType == eXrmToolkitFileType.Enums)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Regenerating '" + file.Name + "'..." });
                        this.codeGenerationHelper.GenerateEnumsClass();
                    }
                    //Regenerate proxy class
                    else if (xrmToolkitFileType == eXrmToolkitFileType.ProxyClass)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Regenerating '" + file.Name + "'..." });
                        // This hard cast relies on the classification agreeing with the runtime
                        // type; if it does not, the InvalidCastException ends up in the outer
                        // catch.
                        string logicalName = ((ProxyFile)file).EntityLogicalName;
                        // If no loaded metadata has this logical name, FirstOrDefault yields null
                        // and that null is passed straight to GenerateProxyFile.
                        EntityMetadata targetEntityMetadata = this.entityMetadatasForFiles.FirstOrDefault(m => m.LogicalName == logicalName);
                        GeneratedProxyClassInformation result = this.codeGenerationHelper.GenerateProxyFile(targetEntityMetadata);

                        // The generator can report several file names; empty or null entries are
                        // skipped, and each remaining one is added to the Visual Studio project
                        // through AddFromFile.
                        foreach (string fileName in result.FileNames)
                        {
                            if (!string.IsNullOrEmpty(fileName))
                            {
                                ProjectItem proxyFileProjectItem = this.dteProject.ProjectItems.AddFromFile(fileName);
                            }
                        }
                    }
                    //Regenerate enum proxy class
                    else if (xrmToolkitFileType == eXrmToolkitFileType.EnumProxyClass)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Regenerating '" + file.Name + "'..." });
                        // The option set is found by matching the file's OptionSetName against the
                        // first tuple item's Name, and only that metadata is handed to the
                        // generator, with null as the first argument.
                        string optionSetName = ((EnumProxyFile)file).OptionSetName;
                        (OptionSetMetadata optionSetMetadata, EntityMetadata entityMetadata) = this.optionSetInfos.FirstOrDefault(m => m.Item1.Name == optionSetName);
                        this.codeGenerationHelper.GenerateEnumProxyFile(null, optionSetMetadata);
                    }
                    //Rewrite javascript ms intellisense files
                    else if (xrmToolkitFileType == eXrmToolkitFileType.JavaScriptIntellisense)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Refreshing '" + file.Name + "'..." });
                        // The organization version comes from the file's own project here, whereas
                        // the enum and form branches use the toolkit's current organization.
                        await Helpers.FileHelper.WriteJavaScriptXRMFileAsync(this.xrmToolkit.Application as DTE, file.Project.CrmOrganization.OrganizationVersion, filePath);
                    }
                    //Rewrite typescript ms intellisense files
                    else if (xrmToolkitFileType == eXrmToolkitFileType.TypeScriptIntellisense)
                    {
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Refreshing '" + file.Name + "'..." });
                        // Unlike the JavaScript branch, this write also depends on the configured
                        // TypeScript intellisense version.
                        await Helpers.FileHelper.WriteTypeScriptXRMFileAsync(this.xrmToolkit.Application as DTE, file.Project.CrmOrganization.OrganizationVersion, filePath, this.typeScriptIntellisenseVersion);
                    }
                    //Regenerate the enum file
                    else if (xrmToolkitFileType == eXrmToolkitFileType.TypeScriptEnumIntellisense)
                    {
                        //Get the option set values
                        TypeScriptEnumIntellisenseFile typescriptEnumFile = file as TypeScriptEnumIntellisenseFile;
                        (OptionSetMetadata optionSetMetadata, EntityMetadata entityMetadata) = this.optionSetInfos.FirstOrDefault(m => m.Item1.Name == typescriptEnumFile.OptionSetName);

                        // The enum file is rewritten only when the lookup found something; with no
                        // match, nothing is written and no message is shown.
                        if (optionSetMetadata != null || entityMetadata != null)
                        {
                            TypeScriptEnumHelper helper = new TypeScriptEnumHelper(this.xrmToolkit.CurrentOrganization.OrganizationVersion);
                            // Only the option set metadata feeds the enum contents; the entity
                            // half of the tuple is used just in the check above.
                            string enumContents = helper.GetEnumFileContents(optionSetMetadata);

                            await Helpers.FileHelper.WriteFileToDiskAsync(this.xrmToolkit.Application as DTE, enumContents, filePath, xrmToolkitFileType);
                        }
                    }
                    //Regenerate the plugin file
                    else if (xrmToolkitFileType == eXrmToolkitFileType.Plugin)
                    {
                        // The cast gives access to PluginClassType, which selects between plugin
                        // and workflow generation below.
                        var pluginAssemblyFile = (BasePluginTypeFile)file;
                        var pluginClassType = pluginAssemblyFile.PluginClassType;

                        // The progress message is reported before the class type is checked, so a
                        // class type other than the two handled below reports progress but writes
                        // nothing.
                        this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Regenerating '" + file.Name + "'..." });

                        // The class and namespace names are read back from the current file at
                        // filePath, so the regenerated base class keeps the names the project
                        // already uses.
                        string className = FileHelper.GetClassNameFromFile(filePath);
                        string namespaceName = FileHelper.GetNamespaceFromFile(filePath);

                        if (pluginClassType == ePluginClassType.PluginAssemblyFile)
                        {
                            // Plugin base classes are built from all entity metadata and SDK
                            // messages, while the workflow variant below needs only the class and
                            // namespace names.
                            string basePluginFileContents = this.pluginHelper.GenerateBasePluginFileContents(className, namespaceName, this.allEntityMetadatas, this.sdkMessages);

                            await Helpers.FileHelper.WriteFileToDiskAsync(this.xrmToolkit.Application as DTE, basePluginFileContents, filePath, xrmToolkitFileType);
                        }
                        else if (pluginClassType == ePluginClassType.WorkflowAssemblyFile)
                        {
                            string workflowFileContents = this.pluginHelper.GenerateBaseWorkflowFileContents(className, namespaceName);

                            await Helpers.FileHelper.WriteFileToDiskAsync(this.xrmToolkit.Application as DTE, workflowFileContents, filePath, xrmToolkitFileType);
                        }
                    }
                    //Redownload plugin/workflow config file
                    else if (xrmToolkitFileType == eXrmToolkitFileType.PluginTypeConfig)
                    {
                        // The file's CrmId is treated as the id of a pluginassembly record; a null
                        // result leads to the information message in the else branch.
                        BaseProxyClass baseProxy = await CrmHelper.DownloadEntityFromCRMAsync(this.service, new EntityReference("pluginassembly", file.CrmId));

                        if (baseProxy != null)
                        {
                            Plug_inAssembly plugin_Assembly_proxy = baseProxy.ToProxy<Plug_inAssembly>();
                            //Download plugin types
                            List<Guid> plugin_AssemblyIds = new List<Guid> { plugin_Assembly_proxy.Id };
                            // Plugin types are fetched for this single assembly id, and their ids
                            // then restrict which processing steps are downloaded.
                            List<Plug_inType> types = await PluginHelper.GetPluginTypesAsync(this.service, plugin_AssemblyIds);
                            List<Guid> pluginTypeIds = types.Select(p => p.Id).ToList();
                            //Download step info based on the plugin types
                            List<SdkMessageProcessingStep> steps = await PluginHelper.GetSdkMessageProcessingStepsAsync(this.service, pluginTypeIds);
                            // Images and secure configurations are fetched without a filter;
                            // PopulateRegisteredPluginHierarchy below attaches them to the
                            // matching steps.
                            List<SdkMessageProcessingStepImage> images = await PluginHelper.GetSdkMessageProcessingStepImagesAsync(this.service);
                            List<SdkMessageProcessingStepSecureConfiguration> secureConfigs = await PluginHelper.GetSdkMessageProcessingStepSecureConfigurationsAsync(this.service);
                            List<SdkMessageFilter> sdkMessageFilters = await this.xrmToolkit.CacheController.LoadSdkMessageFiltersAsync(this.service, true);

                            // The hierarchy is assembled onto plugin_Assembly_proxy itself, so
                            // serializing that one object captures the assembly, its types, steps,
                            // images and configurations.
                            PluginHelper.PopulateRegisteredPluginHierarchy(sdkMessageFilters, types, steps, images, secureConfigs, plugin_Assembly_proxy);

                            JsonSerializer serializer = SerializationHelper.CreateNewJsonSerializer(Formatting.Indented, true);
                            using (MemoryStream ms = new MemoryStream())
                            {
                                using (StreamWriter writer = new StreamWriter(ms))
                                {
                                    serializer.Serialize(writer, plugin_Assembly_proxy);
                                    // StreamWriter buffers its output, so without this Flush the
                                    // memory stream could still be empty or partial when it is
                                    // read back.
                                    writer.Flush();
                                    // Rewinding is required because the writer left the position
                                    // at the end of the stream, and reading from there would
                                    // return an empty string.
                                    ms.Position = 0;

                                    StreamReader reader = new StreamReader(ms);
                                    // The indented JSON produced above becomes the full new
                                    // contents of the config file.
                                    string fileContents = await reader.ReadToEndAsync();

                                    await Helpers.FileHelper.WriteFileToDiskAsync(this.xrmToolkit.Application as DTE, fileContents, filePath, xrmToolkitFileType);
                                }
                            }
                        }
                        else
                        {
                            // This branch is reached when no plugin assembly with the file's CrmId
                            // could be downloaded; the file on disk is left as it was.
                            XrmToolkit.ShowInformationMessage("The plugin config was unable to download due to no plugin was found in CRM with the following id: " + file.CrmId, "Unable to download plugin config");
                        }
                    }
                    //Download the entity metadata file
                    else if (xrmToolkitFileType == eXrmToolkitFileType.MetadataFile)
                    {
                        EntityMetadataFile metadataFile = file as EntityMetadataFile;
                        // The metadata is loaded from CRM through the cache controller for the
                        // logical name stored on the file, then serialized using the user's
                        // settings.
                        EntityMetadata metadata = await this.xrmToolkit._cacheController.LoadEntityMetadataFromCrmAsync(metadataFile.EntityLogicalName, this.service);
                        string entityMetadataContents = FileHelper.GetFileContent(metadata, this.xrmToolkit._userSettings);

                        await Helpers.FileHelper.WriteFileToDiskAsync(this.xrmToolkit.Application as DTE, entityMetadataContents, filePath, xrmToolkitFileType);
                    }
                    //Download all other files
                    else
                    {
                        // The CRM entity name comes from the file kind, and the file's CrmId is
                        // used as the record id.
                        EntityReference entityReference = new EntityReference(FileHelper.GetEntityTypeName(xrmToolkitFileType), file.CrmId);
                        BaseProxyClass fullEntity = await CrmHelper.DownloadEntityFromCRMAsync(this.service, entityReference);

                        // The progress text is chosen after the download, so form and
                        // form-intellisense files report regeneration rather than downloading.
                        if (xrmToolkitFileType == eXrmToolkitFileType.SystemForm || xrmToolkitFileType == eXrmToolkitFileType.TypeScriptFormIntellisense)
                        {
                            this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Regenerating '" + file.Name + "' intellisense from CRM..." });
                        }
                        else
                        {
                            this.progress?.Report(new Common.Helpers.ProgressData { Descrption = "Downloading '" + file.Name + "' from CRM..." });
                        }

                        // By default the file receives the serialized entity; the two branches
                        // below replace this with generated intellisense code for forms.
                        string crmfileContents = FileHelper.GetFileContent(fullEntity, this.xrmToolkit.UserSettings);

                        //Create js intellisense file
                        if (xrmToolkitFileType == eXrmToolkitFileType.SystemForm)
                        {
                            // Metadata is matched by comparing LogicalName with the form's
                            // ObjectTypeCode; when nothing matches, null is passed to the
                            // generator.
                            EntityMetadata targetEntityMetadata = this.entityMetadatasForFiles.Where(m => m.LogicalName == (fullEntity as SystemForm).ObjectTypeCode).FirstOrDefault();

                            //Max version is 5
                            if (this.javaScriptIntellisenseVersion <= 5)
                            {
                                crmfileContents = JavaScriptHelper.GetJavascriptIntellisenseCode(this.service, this.xrmToolkit.CurrentOrganization.OrganizationVersion, fullEntity as SystemForm, targetEntityMetadata);
                            }
                            //Latest version generates ES6
                            else
                            {
                                TypeScriptFormHelper helper = new TypeScriptFormHelper(this.xrmToolkit.CurrentOrganization.OrganizationVersion, targetEntityMetadata);

                                crmfileContents = helper.GetJavaScriptIntellisenseCode(fullEntity as SystemForm);
                            }
                        }
                        //Create typescript file
                        if (xrmToolkitFileType == eXrmToolkitFileType.TypeScriptFormIntellisense)
                        {
                            EntityMetadata targetEntityMetadata = this.entityMetadatasForFiles.Where(m => m.LogicalName == (fullEntity as SystemForm).ObjectTypeCode).FirstOrDefault();
                            //Max version is 5
                            if (this.typeScriptIntellisenseVersion <= 5)
                            {
                                // As with JavaScript, versions up to 5 use the older
                                // TypeScriptHelper and higher versions use TypeScriptFormHelper.
                                crmfileContents = new TypeScriptHelper().GetTypeScriptIntellisenseCode(this.xrmToolkit.CurrentOrganization.OrganizationVersion, fullEntity as SystemForm, targetEntityMetadata);
                            }
                            //Latest version generates ES6
                            else
                            {
                                TypeScriptFormHelper helper = new TypeScriptFormHelper(this.xrmToolkit.CurrentOrganization.OrganizationVersion, targetEntityMetadata);

                                crmfileContents = helper.GetTypeScriptIntellisenseCode(fullEntity as SystemForm);
                            }
                        }

                        // Every file handled in this else-branch is written here, whether its
                        // contents are a serialized entity or generated intellisense code.
                        await Helpers.FileHelper.WriteFileToDiskAsync(this.xrmToolkit.Application as DTE, crmfileContents, filePath, xrmToolkitFileType);

                        //Update the typings file for the javascript
                        if (xrmToolkitFileType == eXrmToolkitFileType.SystemForm && this.javaScriptIntellisenseVersion >= 6)
                        {
                            JavaScriptIntellisenseFile javaScriptFile = file as JavaScriptIntellisenseFile;

                            //Find the typescript file
                            FileBase tsFile = this.crmProject.Files.FirstOrDefault(f => f is TypeScriptIntellisenseFile && ((TypeScriptIntellisenseFile)f).EntityLogicalName == javaScriptFile.EntityLogicalName);

                            if (tsFile != null)
                            {
                                // The recursive call runs the full dispatch for the TypeScript
                                // file, and its own catch logs any failure, so an error there does
                                // not undo the JavaScript write above.
                                await this.ProccessCrmFileAsync(tsFile);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry names the file, but the caller sees no error and only the log
                // shows that this refresh failed.
                AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error downloading the file '" + file.Name + "' from CRM.");
            }
        }
        }
    }
}
