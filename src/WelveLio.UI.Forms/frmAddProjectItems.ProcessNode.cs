/*
 * Turns the nodes picked on this form into project files. ProcessNodeAsync works out a project
 * file record and its text for each node: entity metadata, a downloaded record, JavaScript or
 * TypeScript form intellisense, or plug-in registration JSON. WriteFile then chooses a path on
 * disk, settles any overwrite question, writes the file, adds it to the DTE project and can add
 * the component to the current solution. The overwrite answer is passed into each call and
 * returned from it, so a Yes-to-all or No-to-all answer carries on to later nodes. The proxy-class
 * option handlers keep the form's controls in step with the organization preferences.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using SS.Crm.Common.Helpers;
using SS.Utils.Forms;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace WelveLio.UI.Forms
{
    public partial class frmAddProjectItems : XtraForm
    {
        #region Private Methods

        #region ProcessNodeAsync

        /// <summary>
        /// Returns two flags, set when JavaScript or TypeScript intellisense was produced, and the
        /// latest overwrite answer. The method changes state outside itself: it adds files to
        /// _crmProject and may append to enumIntellisenseOptionSets, which the caller sees through
        /// the same list instance. When sdkMessageFilters is null, the filters are loaded here for
        /// this call only.
        /// </summary>
        private async Task<(bool javaScriptWasIncluded, bool typeScriptWasIncluded, eDialogResult writeMode)> ProcessNodeAsync(ResourceDataNode nodeBase, IOrganizationService service, int javaScriptIntellisenseVersion, int typeScriptIntellisenseVersion, List<SystemForm> forms, List<(OptionSetMetadata optionSet, EntityMetadata entityMetadata)> enumIntellisenseOptionSets, List<SdkMessageFilter> sdkMessageFilters, string projectDirectory, eDialogResult promptToOverwriteDialogResult)
        {
            // Both flags start false and the caller's overwrite answer is kept, so a node that
            // writes nothing passes that answer back unchanged.
            var returnDetails = (false, false, promptToOverwriteDialogResult);
            try
            {
                AssemblyLogger.LogDebug("node: " + nodeBase.Description);
                AssemblyLogger.LogDebug($"node type: {nodeBase.GetType()}");
                AssemblyLogger.LogDebug($"node resource type: {nodeBase.ResourceType}");

                string displayName = string.Empty;
                FileBase crmFile = null;
                string output = string.Empty;



                // The node's runtime type picks the branch. Only the two cases below set crmFile,
                // and any other node falls through with crmFile null, so nothing is written.
                switch (nodeBase)
                {
                    case EntityMetadataNode _:
                        EntityMetadataNode metadataNode = nodeBase as EntityMetadataNode;
                        // The cached metadata is used here rather than the node's own copy,
                        // matched on logical name.
                        EntityMetadata metadata = _cacheController.EntityMetadatas.FirstOrDefault(m => m.LogicalName == metadataNode.EntityMetadata.LogicalName);

                        // Falls back to the logical name when there is no user-localized label,
                        // e.g. "account" when the display label is missing.
                        displayName = metadata.DisplayName?.UserLocalizedLabel?.Label ?? metadata.LogicalName;

                        output = FileHelper.GetFileContent(metadata, _userSettings);

                        // An existing metadata file for the same entity is reused, so adding the
                        // entity again updates one project record instead of creating a duplicate.
                        crmFile = _crmProject.Files.FirstOrDefault(f => f is EntityMetadataFile && ((EntityMetadataFile)f).EntityLogicalName == metadata.LogicalName);

                        AssemblyLogger.LogDebug($"existing node found: {crmFile != null}");
                        if (crmFile == null)
                        {
                            AssemblyLogger.LogDebug("Creating a new crm file...");
                            crmFile = new EntityMetadataFile()
                            {
                                CrmId = metadata.MetadataId.GetValueOrDefault(),
                                EntityLogicalName = metadata.LogicalName
                            };
                            _crmProject.AddFile(crmFile);
                        }
                        else
                        {
                            // The reused record has its id refreshed from the current metadata.
                            // GetValueOrDefault yields Guid.Empty when the metadata has no id.
                            crmFile.CrmId = metadata.MetadataId.GetValueOrDefault();
                        }
                        break;

                    case RecordDataNode _:
                        RecordDataNode node = nodeBase as RecordDataNode;

                        BaseProxyClass fullEntity = null;

                        // Intellisense nodes take the form from the forms list the caller has
                        // already fetched, with no server call. Every other resource type
                        // downloads the full record.
                        if (node.ResourceType == eXrmToolkitFileType.JavaScriptIntellisense || node.ResourceType == eXrmToolkitFileType.TypeScriptIntellisense)
                        {
                            this.UpdateLoadingPanelCaption("Generating '" + node.Name + "'");
                            fullEntity = forms.FirstOrDefault(f => f.Id == node.CRMEntity.Id);

                        }
                        else
                        {
                            this.UpdateLoadingPanelCaption("Downloading '" + node.Name + "'");
                            fullEntity = await CrmHelper.DownloadEntityFromCRMAsync(service, node.CRMEntity.ToEntityReference());

                        }


                        // The lookup keys on both the record id and the resource type, so one form
                        // can back separate JavaScript and TypeScript intellisense files.
                        crmFile = _crmProject.FindFile(fullEntity.Id, node.ResourceType);
                        if (crmFile == null)
                        {
                            crmFile = FileBase.NewFile(node.ResourceType);
                            crmFile.CrmId = fullEntity.Id;
                            // Newly created minifiable resources take the minify mode set in the
                            // project preferences for this resource type. Reused files keep their
                            // own setting.
                            if (crmFile is MinifiableWebResourceBase)
                            {
                                ((MinifiableWebResourceBase)crmFile).MinifyMode = _projectPrefs.GetMinificationSettings(node.ResourceType);
                            }

                            _crmProject.AddFile(crmFile);
                        }

                        // Web resources are named by their "name" attribute. Other components get
                        // a display name built by FileHelper, which receives the cache controller
                        // and the service.
                        SolutionComponent.eComponentType? componentType = node.ResourceType.GetSolutionComponentType();
                        if (componentType == SolutionComponent.eComponentType.WebResource)
                        {
                            displayName = fullEntity.Attribute<string>("name");
                        }
                        else
                        {
                            displayName = FileHelper.GetDisplayName(_cacheController, fullEntity, service);
                        }

                        //Handle FORM-based outputs

                        output = FileHelper.GetFileContent(fullEntity, _userSettings);

                        // JavaScript intellisense replaces the generic content built above. The
                        // form's objecttypecode attribute picks the entity whose metadata drives
                        // the generated code.
                        if (nodeBase.ResourceType == eXrmToolkitFileType.JavaScriptIntellisense)
                        {
                            returnDetails.Item1 = true;
                            var entityMeta = _cacheController.EntityMetadatas.Where(meta => meta.LogicalName == fullEntity.Attribute<string>("objecttypecode")
                            ).FirstOrDefault();

                            // Cached metadata may be only partly loaded. When it is, the full
                            // metadata is fetched and replaces entityMeta before the code is
                            // generated.
                            if (!entityMeta.IsFullyLoaded())
                            {
                                this.UpdateLoadingPanelCaption("Downloading '" + entityMeta.GetControlDisplayName() + "' metadata...");
                                entityMeta = await _cacheController.LoadEntityMetadataAsync(entityMeta.LogicalName, service);
                            }

                            ((JavaScriptIntellisenseFile)crmFile).IntellisenseVersion = javaScriptIntellisenseVersion;
                            // Versions up to 5 use JavaScriptHelper, which also receives the
                            // service. Version 6 and above use TypeScriptFormHelper. For example,
                            // version 6 takes the else branch here and later also triggers the
                            // companion TypeScript file near the end of this method.
                            if (javaScriptIntellisenseVersion <= 5)
                            {
                                output = JavaScriptHelper.GetJavascriptIntellisenseCode(service, _crmOrganization.OrganizationVersion, fullEntity as SystemForm, entityMeta);

                                ((JavaScriptIntellisenseFile)crmFile).AutoRefreshOnChanges = _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges;
                                ((JavaScriptIntellisenseFile)crmFile).EntityLogicalName = fullEntity.ToProxy<SystemForm>().ObjectTypeCode2;
                            }
                            else
                            {
                                TypeScriptFormHelper typeScriptFormHelper = new TypeScriptFormHelper(_crmOrganization.OrganizationVersion, entityMeta);
                                output = typeScriptFormHelper.GetJavaScriptIntellisenseCode(fullEntity as SystemForm);

                                ((JavaScriptIntellisenseFile)crmFile).AutoRefreshOnChanges = _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges;
                                ((JavaScriptIntellisenseFile)crmFile).EntityLogicalName = fullEntity.ToProxy<SystemForm>().ObjectTypeCode2;
                            }

                        }

                        // A separate if rather than else. A node has only one resource type, so at
                        // most one of the two intellisense blocks runs.
                        if (nodeBase.ResourceType == eXrmToolkitFileType.TypeScriptIntellisense)
                        {
                            returnDetails.Item2 = true;
                            var entityMeta = _cacheController.EntityMetadatas.Where(meta => meta.LogicalName == fullEntity.Attribute<string>("objecttypecode")
                            ).FirstOrDefault();

                            if (!entityMeta.IsFullyLoaded())
                            {
                                this.UpdateLoadingPanelCaption("Downloading '" + entityMeta.GetControlDisplayName() + "' metadata...");
                                entityMeta = await _cacheController.LoadEntityMetadataAsync(entityMeta.LogicalName, service);
                            }

                            ((TypeScriptIntellisenseFile)crmFile).IntellisenseVersion = typeScriptIntellisenseVersion;
                            // Versions up to 5 use TypeScriptHelper. Higher versions use
                            // TypeScriptFormHelper and also collect option sets.
                            if (typeScriptIntellisenseVersion <= 5)
                            {
                                TypeScriptHelper typeScriptHelper = new TypeScriptHelper();
                                output = typeScriptHelper.GetTypeScriptIntellisenseCode(_crmOrganization.OrganizationVersion, fullEntity as SystemForm, entityMeta);
                                ((TypeScriptIntellisenseFile)crmFile).AutoRefreshOnChanges = _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges;
                                ((TypeScriptIntellisenseFile)crmFile).EntityLogicalName = fullEntity.ToProxy<SystemForm>().ObjectTypeCode2;
                            }
                            else
                            {
                                TypeScriptFormHelper typeScriptFormHelper = new TypeScriptFormHelper(_crmOrganization.OrganizationVersion, entityMeta);

                                output = typeScriptFormHelper.GetTypeScriptIntellisenseCode(fullEntity as SystemForm);
                                ((TypeScriptIntellisenseFile)crmFile).AutoRefreshOnChanges = _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges;
                                ((TypeScriptIntellisenseFile)crmFile).EntityLogicalName = fullEntity.ToProxy<SystemForm>().ObjectTypeCode2;

                                // Every enum attribute that has an option set is appended to the
                                // shared list together with its entity metadata. The list is then
                                // available to the caller after processing.
                                var entityOptionSets = entityMeta.Attributes.Where(a => a is EnumAttributeMetadata).Cast<EnumAttributeMetadata>().ToList();
                                enumIntellisenseOptionSets.AddRange(entityOptionSets.Where(a => a.OptionSet != null).Select(a => (a.OptionSet, entityMeta)));
                            }
                        }

                        // Plug-in registration output is the assembly serialized as indented JSON
                        // after its hierarchy is filled in. Types are fetched for this assembly
                        // and steps for those types. Images and secure configurations are fetched
                        // without a filter, and PopulateRegisteredPluginHierarchy receives them
                        // all.
                        if (nodeBase.ResourceType == eXrmToolkitFileType.PluginRegistration)
                        {
                            var pluginAssembly = fullEntity.ToProxy<Plug_inAssembly>();
                            var pluginTypes = await PluginHelper.GetPluginTypesAsync(service, new List<Guid> { pluginAssembly.Id });
                            var pluginTypeIds = pluginTypes.Select(p => p.Id).ToList();
                            var allPluginSteps = await PluginHelper.GetSdkMessageProcessingStepsAsync(service, pluginTypeIds);
                            var allPluginImages = await PluginHelper.GetSdkMessageProcessingStepImagesAsync(service);
                            var allSecureConfig = await PluginHelper.GetSdkMessageProcessingStepSecureConfigurationsAsync(service);

                            // Filters are loaded through the cache controller only when the caller
                            // supplied none.
                            if (sdkMessageFilters == null)
                            {
                                sdkMessageFilters = await _cacheController.LoadSdkMessageFiltersAsync(service, true);
                            }

                            PluginHelper.PopulateRegisteredPluginHierarchy(sdkMessageFilters, pluginTypes, allPluginSteps, allPluginImages, allSecureConfig, pluginAssembly);

                            // Serializes into a memory stream. Flush pushes the writer's buffered
                            // bytes into the stream, and resetting Position to 0 lets the reader
                            // start at the beginning. Without these steps the output would be
                            // empty or cut short.
                            JsonSerializer serializer = SerializationHelper.CreateNewJsonSerializer(Formatting.Indented, true);
                            using (MemoryStream memoryStream = new MemoryStream())
                            {
                                using (StreamWriter streamWriter = new StreamWriter(memoryStream))
                                {
                                    serializer.Serialize(streamWriter, pluginAssembly);
                                    streamWriter.Flush();
                                    memoryStream.Position = 0;

                                    output = await new StreamReader(memoryStream).ReadToEndAsync();
                                }
                            }
                        }
                        break;

                    default:
                        // Unexpected node types are only logged. crmFile stays null, so the write
                        // step below is skipped.
                        AssemblyLogger.LogDebug("Should not get to this logic.");
                        break;
                }

                // Writing happens only when one of the branches resolved a project file record.
                if (crmFile != null)
                {
                    // WriteFile returns the overwrite answer as it stands after any prompt, and
                    // the tuple keeps it for the caller.
                    eDialogResult writeMode = await WriteFile(service, nodeBase.ResourceType, crmFile, output, displayName, projectDirectory, promptToOverwriteDialogResult);

                    returnDetails.Item3 = writeMode;

                    // JavaScript intellisense at version 6 or above also produces a TypeScript
                    // intellisense file for the same form. A TypeScript node is built from the
                    // same record and processed recursively. The recursion stops after one level
                    // because the new node's type never matches this condition.
                    if (nodeBase.ResourceType == eXrmToolkitFileType.JavaScriptIntellisense
                       && javaScriptIntellisenseVersion >= 6)
                    {
                        var recordNode = nodeBase as RecordDataNode;
                        // The synthesized node carries the same name and record, with null passed
                        // as its third argument, so the recursive call finds the form in the forms
                        // list.
                        ResourceDataNode typeScriptNode = new RecordDataNode(nodeBase.Name, recordNode.CRMEntity, null, eXrmToolkitFileType.TypeScriptIntellisense);
                        // The current overwrite answer is passed in, so an earlier Yes-to-all or
                        // No-to-all also covers the TypeScript file.
                        var typeScriptResult = await ProcessNodeAsync(
                            typeScriptNode,
                            service,
                            javaScriptIntellisenseVersion,
                            typeScriptIntellisenseVersion,
                            forms,
                            enumIntellisenseOptionSets,
                            sdkMessageFilters,
                            projectDirectory,
                            returnDetails.Item3);

                        // Only the TypeScript flag and the overwrite answer are taken from the
                        // nested result.
                        returnDetails.Item2 = true;
                        returnDetails.Item3 = typeScriptResult.writeMode;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged as critical and rethrown with its stack intact, so the
                // caller still sees the exception.
                AssemblyLogger.LogException(ex, LogSeverity.Critical, null);
                throw;
            }

            return returnDetails;
        }

        #endregion

        #region WriteFile

        /// <summary>
        /// Builds the target path, avoids taking over a file that belongs to another record, stores
        /// the relative path on crmFile, and writes the file when allowed. The return value is the
        /// overwrite answer after any prompt, for the caller to pass to the next node.
        /// </summary>
        private async Task<eDialogResult> WriteFile(IOrganizationService service, eXrmToolkitFileType fileType, FileBase crmFile, string fileContent, string displayName, string projectDirectory, eDialogResult promptToOverwriteDialogResult)
        {
            // The path is projectDirectory, then the folder for this file type, then a backslash
            // and the file name. Only the separator before the file name is added here.
            string filePath = FileHelper.GetValidPath(projectDirectory + _projectPrefs.GetFolderPath(fileType) + "\\" + FileHelper.GetNameForFile(crmFile, displayName));
            if (System.IO.File.Exists(filePath))
            {
                string relativePath = FileHelper.GetRelativePath(projectDirectory, filePath);
                // A leading backslash is removed so the path matches the form in which relative
                // paths are stored in the project.
                if (relativePath.StartsWith("\\"))
                {
                    relativePath = relativePath.Substring(1);
                }
                // Looks up by path through FindFile first, then falls back to comparing
                // RelativeFilePath directly.
                var existingFileWithThisPath = _crmProject.FindFile(relativePath);
                if (existingFileWithThisPath == null)
                {
                    existingFileWithThisPath = _crmProject.Files.Where(file => file.RelativeFilePath == relativePath)
                                                                         .FirstOrDefault();
                }

                // A file on disk owned by a different record gets a new name. For example, a
                // second form also named "Main" in the same folder is sent to another path. The
                // same record, or a file the project doesn't track, keeps the path and goes to the
                // overwrite check below.
                if (existingFileWithThisPath != null && existingFileWithThisPath.CrmId != crmFile.CrmId)
                {
                    filePath = FileHelper.ValidateNewFileName(filePath);
                }
            }


            // The relative path is stored even when the file ends up not being written.
            crmFile.RelativeFilePath = FileHelper.GetRelativePath(projectDirectory, filePath);

            bool shouldWriteFile = false;
            // A missing file or Yes-to-all writes the file, and No-to-all skips it without asking.
            // Otherwise the user is prompted, and the answer replaces the incoming one. A plain
            // Yes or No applies to this file only, so the next existing file prompts again.
            if (!System.IO.File.Exists(filePath) || promptToOverwriteDialogResult == eDialogResult.YesToAll)
            {
                shouldWriteFile = true;
            }
            else if (promptToOverwriteDialogResult == eDialogResult.NoToAll)
            {
                shouldWriteFile = false;
            }
            else
            {
                promptToOverwriteDialogResult = frmYesNoToAll.ShowDialog("Overwrite Existing File?", "The file '" + filePath + "' already exists." + Environment.NewLine + "Would you like to overwrite it?");
                if (promptToOverwriteDialogResult == eDialogResult.Yes || promptToOverwriteDialogResult == eDialogResult.YesToAll)
                {
                    shouldWriteFile = true;
                }
            }

            // The file is added to the DTE project only when a write was attempted and reported
            // success.
            if (shouldWriteFile && await WelveLio.Helpers.FileHelper.WriteFileToDiskAsync(_dteProject.DTE, fileContent, filePath, fileType))
            {
                _dteProject.ProjectItems.AddFromFile(filePath);
            }


            // Add file to solution
            if (SelectedSolution != null && _currentSolution != null && SelectedSolution.Id != _currentSolution.Id && checkEditAddToCurrentSolution.Checked)
            {
                // The component is added only when the selected solution differs from the current
                // one and the checkbox is ticked. File types without a solution component type are
                // skipped.
                SolutionComponent.eComponentType? componentType = fileType.GetSolutionComponentType();
                if (componentType.HasValue)
                {
                    try
                    {
                        this.UpdateLoadingPanelCaption("Adding the file to the solution: '" + crmFile.Name + "'");
                        // A failure here is logged but not rethrown. The file stays written and
                        // the remaining nodes still get processed.
                        await ObjectHelper.AddToSolutionAsync(service, _currentSolution.Name, (int)componentType.Value, crmFile.CrmId);
                    }
                    catch (Exception ex)
                    {
                        AssemblyLogger.LogException(ex, LogSeverity.Critical, "Error adding the item to the solution");
                    }
                }
            }

            // Returns the possibly updated answer so later nodes honour Yes-to-all or No-to-all.
            return promptToOverwriteDialogResult;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Choosing organization defaults copies the organization's proxy-class preferences into
        /// the controls. The option group is enabled only for Custom, so defaults are shown but
        /// can't be edited. The separate-enum-classes checkbox keeps its state when that preference
        /// is null. SetDefaultProxyEnumGenerationMethod runs for every choice.
        /// </summary>
        private void enumLookupEditProxyClassGenerationOptions_EditValueChanged(object sender, EventArgs e)
        {
            eProxyClassGenerationOptions options = (eProxyClassGenerationOptions)enumLookupEditProxyClassGenerationOptions.EditValue;
            if (options == eProxyClassGenerationOptions.OrganizationDefaults)
            {
                enumLookupEditProxyClassGenerationMethod.EditValue =
                    _crmOrganization.OrganizationPreferences.ProxyClassGenerationMethod;

                enumLookupEditProxyClassNamingConvention.EditValue =
                    _crmOrganization.OrganizationPreferences.ProxyClassNamingConvention;

                textEditProxyClassNamingPattern.Text =
                    _crmOrganization.OrganizationPreferences.ProxyClassNamingPattern;

                TextEditProxyClassPath.Text = _crmOrganization.OrganizationPreferences.ProxyClassesPath;

                checkEditUseStronglyTypedNameForProxyClassGeneration.Checked =
                    _crmOrganization.OrganizationPreferences.UseStronglyTypeNameForProxyClassRelatedEntities;
                if (_crmOrganization.OrganizationPreferences.GenerateProxyEnumsInSeparateClasses != null)
                {
                    checkEditGenerateProxyEnumsInSeparateClasses.Checked = (bool)_crmOrganization.OrganizationPreferences.GenerateProxyEnumsInSeparateClasses;
                }
            }
            SetDefaultProxyEnumGenerationMethod();
            layoutControlGroupProxyClassGenerationOptions.Enabled = (options == eProxyClassGenerationOptions.Custom);
        }

        /// <summary>
        /// The separate-enum-classes option is shown only for the PLACode generation method and
        /// hidden for every other method.
        /// </summary>
        private void EnumLookupEditProxyClassGenerationMethod_EditValueChanged(object sender, EventArgs e)
        {
            eProxyClassGenerationMethod generationMethod = (eProxyClassGenerationMethod)enumLookupEditProxyClassGenerationMethod.EditValue;
            if (generationMethod == eProxyClassGenerationMethod.PLACode)
            {
                layoutControlItemGenerateProxyEnumsInSeparateClasses.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlItemGenerateProxyEnumsInSeparateClasses.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        #endregion

        #endregion

        #region protected methods
        /// <summary>
        /// Designer components are disposed only on an explicit Dispose call, not from a finalizer.
        /// The base form is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }

}
