/*
 * Handles the OK click of the form that adds server items to a Visual Studio project. It first
 * saves the form's path, minification and proxy-class settings into the project preferences. It
 * then gathers the checked tree nodes, downloads the forms and entity metadata they need into the
 * cache, and hands each node to ProcessNodeAsync. After that it writes the shared JavaScript or
 * TypeScript intellisense files, the TypeScript enum files and the early-bound proxy classes.
 * Finally it saves the organization file and the Visual Studio project and closes the dialog with
 * OK; any error is logged and shown, and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using EnvDTE;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using SS.Utils.Forms;
using WelveLio.CodeGeneration.Helpers;
using WelveLio.CodeGeneration.ProxyClass;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Extensions;
using WelveLio.Helpers;
using ICodeGenerationHelper = WelveLio.Common.CodeGeneration.IEarlyBoundHelper;

namespace WelveLio.UI.Forms
{
    public partial class frmAddProjectItems : XtraForm
    {
        private async System.Threading.Tasks.Task OkButton_Click()
        {
            // The loading panel is hidden in the finally block at the end, so it is removed on
            // success and on failure, and later steps only change its caption.
            this.ShowLoadingPanel("Downloading files...");

            try
            {
                // A new organization service is created for each click and passed to every
                // download, metadata load and file write that follows.
                IOrganizationService orgService = await _connectionInfo.CreateNewOrganizationServiceAsync();

                //Record preferences
                _projectPrefs.ChartsPath = textEditChartsPath.Text;
                _projectPrefs.CSSPath = textEditCSSPath.Text;
                _projectPrefs.ImagesPath = textEditImagesPath.Text;
                _projectPrefs.JavaScriptsPath = textEditJavaScriptPath.Text;
                _projectPrefs.TypeScriptsPath = TextEditTypeScriptPath.Text;
                _projectPrefs.SitemapPath = textEditSitemapPath.Text;
                _projectPrefs.WebFilesPath = textEditWebFilesPath.Text;
                _projectPrefs.XmlPath = textEditXmlPath.Text;
                _projectPrefs.XslPath = textEditXslPath.Text;
                _projectPrefs.SilverlightPath = textEditSilverlightPath.Text;
                _projectPrefs.EmailTemplatesPath = textEditEmailTemplatesPath.Text;
                _projectPrefs.ProcessesPath = textEditWorkflowsPath.Text;
                _projectPrefs.JavaScriptIntellisenseSubDirectoryPath = textEditJavaScriptIntellisensePath.Text;
                _projectPrefs.TypeScriptIntellisenseSubDirectoryPath = textEditTypeScriptIntellisensePath.Text;
                _projectPrefs.JavaScriptMinification = (eMinifyMode)EnumLookupEditMinifyJavaScript.EditValue;
                _projectPrefs.CSSMinification = (eMinifyMode)EnumLookupEditMinifyCSS.EditValue;
                _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges = CheckEditAutoRefreshIntellisenseFiles.Checked;
                _projectPrefs.AutoRefreshProxyClassesOnMetadataChanges = CheckEditAutoRefreshProxyClasses.Checked;
                _projectPrefs.ProxyClassGenerationOptions = (eProxyClassGenerationOptions)enumLookupEditProxyClassGenerationOptions.EditValue;
                _projectPrefs.UseStronglyTypeNameForProxyClassRelatedEntities = checkEditUseStronglyTypedNameForProxyClassGeneration.Checked;

                // Only the Custom and OrganizationDefault options overwrite the five proxy-class
                // settings; any other option leaves the values already stored in _projectPrefs
                // unchanged.
                if ((eProxyClassGenerationOptions)enumLookupEditProxyClassGenerationOptions.EditValue == eProxyClassGenerationOptions.Custom)
                {
                    _projectPrefs.ProxyClassGenerationMethod = (eProxyClassGenerationMethod)enumLookupEditProxyClassGenerationMethod.EditValue;
                    _projectPrefs.ProxyClassNamingConvention = (eProxyClassNamingConvention)enumLookupEditProxyClassNamingConvention.EditValue;
                    _projectPrefs.ProxyClassNamingPattern = textEditProxyClassNamingPattern.Text;
                    _projectPrefs.ProxyClassesPath = TextEditProxyClassPath.Text;
                    _projectPrefs.GenerateProxyEnumsInSeparateClasses = checkEditGenerateProxyEnumsInSeparateClasses.Checked;
                }
                else if ((eProxyClassGenerationOptions)enumLookupEditProxyClassGenerationOptions.EditValue == eProxyClassGenerationOptions.OrganizationDefault)
                {
                    // For OrganizationDefault the organization's proxy settings are copied into
                    // the project preferences, so the project keeps a snapshot of them.
                    _projectPrefs.ProxyClassGenerationMethod = _crmOrganization.OrganizationPreferences.ProxyClassGenerationMethod;
                    _projectPrefs.ProxyClassNamingConvention = _crmOrganization.OrganizationPreferences.ProxyClassNamingConvention;
                    _projectPrefs.ProxyClassNamingPattern = _crmOrganization.OrganizationPreferences.ProxyClassNamingPattern;
                    _projectPrefs.ProxyClassesPath = _crmOrganization.OrganizationPreferences.ProxyClassesPath;
                    _projectPrefs.GenerateProxyEnumsInSeparateClasses = _crmOrganization.OrganizationPreferences.GenerateProxyEnumsInSeparateClasses;
                }

                AssemblyLogger.LogInfo("Add the selected items to XrmToolkit.");
                // ProcessTreeListNode is given each top-level node and adds the nodes it selects
                // to this shared list.
                var currentNodes = new List<DataNodeBase>();

                foreach (TreeListNode objParentNode in TreeListResources.Nodes)
                {
                    ProcessTreeListNode(objParentNode, currentNodes);
                }

                // Only ResourceDataNode items are kept, ordered by Name; this order is the order
                // in which ProcessNodeAsync handles them in the loop below.
                List<ResourceDataNode> resourceNodes = currentNodes.Where(i => i is ResourceDataNode).OrderBy(i => i.Name).Select(i => i as ResourceDataNode).ToList();

                AssemblyLogger.LogInfo("Retrieving user settings.");
                var projectDirectoryPath = _dteProject.GetProjectDirectory();

                AssemblyLogger.LogInfo("Project directory path: " + projectDirectoryPath);
                AssemblyLogger.LogInfo("Creating all the default folders to store any files");
                AssemblyLogger.LogInfo("Iterate through each file to import");

                //Create reuseable dialog result to check if the user selected to Yes To All or No To All
                eDialogResult overwriteDialogResult = eDialogResult.Yes;
                // The project's language is later passed to the proxy-class helpers, so the
                // generated classes match the project.
                var programmingLanguage = _dteProject.GetProgrammingLanguage();
                // These two flags start false and are OR-ed with each node's results, so a single
                // JavaScript or TypeScript item is enough to trigger the shared intellisense file
                // below.
                var typeScriptObjectsWereProcessed = false;
                var javaScriptObjectsWereProcessed = false;
                List<SdkMessageFilter> sdkMessageFilters = null;
                var entityLogicalNames = new List<string>();

                List<EntityMetadataNode> entityMetadataNodes = resourceNodes.Where(node => node is EntityMetadataNode).Select(node => node as EntityMetadataNode).ToList();
                List<ProxyClassNode> proxyClasses = resourceNodes.Where(node => node is ProxyClassNode).Select(node => node as ProxyClassNode).ToList();

                // entityLogicalNames collects every entity whose metadata must be in the cache:
                // the entity nodes first, then proxy entities and form entities, with duplicates
                // removed before loading.
                entityLogicalNames = entityMetadataNodes.Select(n => n.EntityMetadata.LogicalName).ToList();

                if (proxyClasses.Any())
                {
                    AssemblyLogger.LogInfo("Downloading the entity metadata for the proxy classes");
                    AssemblyLogger.LogInfo($"Organization Version: {_crmOrganization.OrganizationVersion}");

                    // Only distinct, non-blank logical names are requested, so proxy nodes without
                    // entity metadata do not add empty names to the query.
                    List<EntityMetadata> proxyEntities = await ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(orgService, _crmOrganization.OrganizationVersion, true, proxyClasses.Where(n => !string.IsNullOrWhiteSpace(n.EntityMetadata?.LogicalName)).Select(e => e.EntityMetadata.LogicalName).Distinct().ToArray());
                    entityLogicalNames.AddRange(proxyEntities.Select(e => e.LogicalName).Distinct());
                }

                // The ids of the selected system form and dialog form records are gathered so that
                // all of them are fetched in one query instead of one per node.
                List<Guid> formsToDownload = resourceNodes.Where(n => n is RecordDataNode && (n.ResourceType == eXrmToolkitFileType.SystemForm || n.ResourceType == eXrmToolkitFileType.SystemFormDialog)).Select(n => ((RecordDataNode)n).CRMEntity.Id).ToList();
                var systemForms = new List<SystemForm>();
                if (formsToDownload.Any())
                {
                    this.UpdateLoadingPanelCaption("Downloading the views...");
                    systemForms = await orgService.Queryable<SystemForm>()
                                                        .Where(f => formsToDownload.Contains(f.FormId))
                                                        .ToListAsync();

                    // Each downloaded form adds its ObjectTypeCode2 value, so the metadata of the
                    // form's entity is loaded along with the rest.
                    entityLogicalNames.AddRange(systemForms.Select(v => v.ObjectTypeCode2));
                }

                entityLogicalNames = entityLogicalNames.Distinct().ToList();

                if (entityLogicalNames.Any())
                {
                    this.UpdateLoadingPanelCaption("Downloading the metadata for the selected items...");
                    // One call loads all collected entities into _cacheController; later steps
                    // read EntityMetadatas from the cache rather than from the server.
                    await _cacheController.LoadEntityMetadatasFromCrmAsync(entityLogicalNames.ToArray(), orgService);
                }

                // This list is filled by ProcessNodeAsync and read afterwards to write the
                // TypeScript enum files.
                var optionSetsAndRelatedEntities = new List<(OptionSetMetadata optionSet, EntityMetadata relatedEntity)>();

                // The version comes from the first JavaScriptIntellisenseFile already in the
                // project; when there is none, FirstOrDefault gives null, the type pattern fails
                // and 6 is used. Example: an existing file at version 5 gives 5, and an empty
                // project gives 6.
                int javaScriptIntellisenseVersion = (_crmProject.Files.Where(f => f is JavaScriptIntellisenseFile)).FirstOrDefault() is JavaScriptIntellisenseFile javaScriptIntellisenseFile ? javaScriptIntellisenseFile.IntellisenseVersion : 6;
                int typeScriptIntellisenseVersion = (_crmProject.Files.Where(f => f is TypeScriptIntellisenseFile)).FirstOrDefault() is TypeScriptIntellisenseFile typeScriptIntellisenseFile ? typeScriptIntellisenseFile.IntellisenseVersion : 6;

                AssemblyLogger.LogInfo("Searching for JavaScript/TypeScript files to determine correct intellisense version.");

                foreach (ResourceDataNode resourceDataNode in resourceNodes)
                {
                    // overwriteDialogResult is passed in and then replaced by the value returned,
                    // so a Yes To All or No To All choice made on one node carries over to the
                    // following nodes.
                    var processResults = await ProcessNodeAsync(resourceDataNode, orgService, javaScriptIntellisenseVersion, typeScriptIntellisenseVersion, systemForms, optionSetsAndRelatedEntities, sdkMessageFilters, projectDirectoryPath, overwriteDialogResult);
                    javaScriptObjectsWereProcessed = javaScriptObjectsWereProcessed || processResults.Item1;
                    typeScriptObjectsWereProcessed = typeScriptObjectsWereProcessed || processResults.Item2;
                    overwriteDialogResult = processResults.Item3;
                }

                string filePath;
                // The legacy xrm.js file is only needed when JavaScript items were added, the
                // JavaScript version is below 6 and no project item already has that file name
                // (compared case-insensitively). Example: version 5 and no xrm.js means the block
                // runs, while version 6 goes to the TypeScript block instead.
                if (javaScriptObjectsWereProcessed && javaScriptIntellisenseVersion < 6 && !_dteProject.GetAllProjectItems().Any(i => !string.IsNullOrEmpty(i.GetFileName()) && Path.GetFileName(i.GetFileName()).ToLowerInvariant() == "xrm.js"))
                {
                    var intellisenseFile = _crmProject.FindFile<JavaScriptIntellisenseCommonFile>(Guid.Empty);
                    // The folder path is built by plain concatenation of the project directory,
                    // the JavaScripts path and the intellisense sub-directory, so the separators
                    // must come from those preference values.
                    var javaScriptIntellisenseFolderPath = projectDirectoryPath + _projectPrefs.JavaScriptsPath + _projectPrefs.JavaScriptIntellisenseSubDirectoryPath;
                    filePath = WelveLio.Helpers.FileHelper.GetJavaScriptIntellisenseCommonFilePath(javaScriptIntellisenseFolderPath);

                    //Generate common intellisense file
                    if (!File.Exists(filePath) || intellisenseFile == null)
                    {
                        await WelveLio.Helpers.FileHelper.WriteJavaScriptXRMFileAsync(_dteProject.DTE, _crmOrganization.OrganizationVersion, filePath);

                        intellisenseFile = new JavaScriptIntellisenseCommonFile() { RelativeFilePath = WelveLio.Common.Helpers.FileHelper.GetRelativePath(projectDirectoryPath, filePath) };
                        _crmProject.AddFile(intellisenseFile);
                        _dteProject.ProjectItems.AddFromFile(filePath);
                    }
                }

                // Version 6 and above uses xrm.d.ts for both languages, so JavaScript items at
                // version 6 or higher also lead here.
                if (typeScriptObjectsWereProcessed || (javaScriptObjectsWereProcessed && javaScriptIntellisenseVersion >= 6))
                {
                    // The TypeScript version wins when TypeScript items were processed; otherwise
                    // the JavaScript version is used.
                    var versionToUse = typeScriptObjectsWereProcessed ? typeScriptIntellisenseVersion : javaScriptIntellisenseVersion;

                    // Creation is skipped as soon as any project item is named xrm.d.ts, whatever
                    // folder it is in.
                    var typeScriptNeedsToBeCreated = !_dteProject.GetAllProjectItems().Any(i => !string.IsNullOrEmpty(i.GetFileName()) && Path.GetFileName(i.GetFileName()).ToLowerInvariant() == "xrm.d.ts");
                    if (typeScriptNeedsToBeCreated)
                    {
                        var intellisenseFile = _crmProject.FindFile<TypeScriptIntellisenseCommonFile>(Guid.Empty);
                        var typeScriptIntellisenseFolderPath = projectDirectoryPath + _projectPrefs.TypeScriptsPath + _projectPrefs.TypeScriptIntellisenseSubDirectoryPath;
                        filePath = WelveLio.Helpers.FileHelper.GetTypeScriptIntellisenseCommonFilePath(typeScriptIntellisenseFolderPath);

                        //Generate common intellisense file
                        if (intellisenseFile == null)
                        {
                            intellisenseFile = new TypeScriptIntellisenseCommonFile()
                            {
                                RelativeFilePath = WelveLio.Common.Helpers.FileHelper.GetRelativePath(projectDirectoryPath, filePath),
                                IntellisenseVersion = versionToUse
                            };
                        }

                        // The write and both registrations happen only when the file is absent on
                        // disk; a file that already exists is left alone.
                        if (!File.Exists(filePath))
                        {
                            await WelveLio.Helpers.FileHelper.WriteTypeScriptXRMFileAsync(_dteProject.DTE, _crmOrganization.OrganizationVersion, filePath, versionToUse);

                            _crmProject.AddFile(intellisenseFile);
                            _dteProject.ProjectItems.AddFromFile(filePath);
                        }
                    }
                }

                // Enum files are only written when at least one intellisense version is 6 or
                // higher, because the older intellisense format has no separate enum files.
                if (optionSetsAndRelatedEntities.Any() && (typeScriptIntellisenseVersion >= 6 || javaScriptIntellisenseVersion >= 6))
                {
                    // Sorting by name and then keeping the first entry of each MetadataId group
                    // removes duplicates while keeping the name order. Example: a global option
                    // set reached from two entities produces only one file.
                    optionSetsAndRelatedEntities = optionSetsAndRelatedEntities.OrderBy(m => m.optionSet.Name)
                        .GroupBy(m => m.optionSet.MetadataId).Select(m => m.First()).ToList();
                    foreach (var optionSetAndRelatedEntity in optionSetsAndRelatedEntities)
                    {
                        this.UpdateLoadingPanelCaption($"Updating TypeScript enum '{optionSetAndRelatedEntity.optionSet.Name}'...");

                        // The option set's MetadataId serves as the project file's id, so an
                        // option set that is already tracked reuses its existing record.
                        TypeScriptEnumIntellisenseFile enumIntellisenseFile = _crmProject.FindFile<TypeScriptEnumIntellisenseFile>(optionSetAndRelatedEntity.optionSet.MetadataId.Value);
                        if (enumIntellisenseFile == null)
                        {
                            enumIntellisenseFile = new TypeScriptEnumIntellisenseFile()
                            {
                                CrmId = optionSetAndRelatedEntity.optionSet.MetadataId.Value,
                                AutoRefreshOnChanges = _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges,
                                OptionSetName = optionSetAndRelatedEntity.optionSet.Name,
                                IsGlobal = optionSetAndRelatedEntity.optionSet.IsGlobal ?? false,
                                EntityLogicalName = (optionSetAndRelatedEntity.optionSet.IsGlobal ?? false) ? null : optionSetAndRelatedEntity.relatedEntity.LogicalName, //If the optionSet is Global, relatedEntity should be null and skip assigning entity logical name
                                IntellisenseVersion = typeScriptIntellisenseVersion
                            };

                            _crmProject.AddFile(enumIntellisenseFile);
                        }

                        string TypeScriptFileContents = new TypeScriptEnumHelper(_crmOrganization.OrganizationVersion).GetEnumFileContents(optionSetAndRelatedEntity.optionSet);

                        // YesToAll is passed here instead of overwriteDialogResult, so enum files
                        // are written whatever the user chose for the items above.
                        await WriteFile(orgService, eXrmToolkitFileType.TypeScriptEnumIntellisenseFile, enumIntellisenseFile, TypeScriptFileContents, optionSetAndRelatedEntity.optionSet.Name, projectDirectoryPath, eDialogResult.YesToAll);
                    }
                }

                if (proxyClasses.Any())
                {
                    AssemblyLogger.LogInfo("Generating the proxy classes...");
                    // selectedEntities holds one metadata object per checked proxy node and is the
                    // list that is generated below.
                    var selectedEntities = proxyClasses.Select(n => n.EntityMetadata).ToList();

                    AssemblyLogger.LogInfo("Determining the related entities to retrieve...");
                    var relatedEntityNames = new List<String>();
                    // At this point entityLogicalNames still holds the entity, proxy and form
                    // entities loaded earlier; the parent and sibling relationship types of each
                    // of them are collected from the cache.
                    foreach (var entityLogicalName in entityLogicalNames)
                    {
                        var entity = _cacheController.EntityMetadatas.FirstOrDefault(m => m.LogicalName == entityLogicalName);
                        relatedEntityNames.AddRange(entity.GetParentAndSiblingRelationshipTypes());
                    }

                    var existingProxyFileEntityLogicalNames = selectedEntities.Select(entity => entity.LogicalName).ToList();
                    // Related entities that are already being generated are dropped, and
                    // entityLogicalNames is reused to hold only the extra metadata still to be
                    // loaded.
                    var relatedEntitiesToRefreshEntityLogicalNames = relatedEntityNames.Where(f => !existingProxyFileEntityLogicalNames.Contains(f)).ToList();
                    entityLogicalNames = relatedEntitiesToRefreshEntityLogicalNames.Distinct().ToList();
                    // Cached activity entities (IsActivity, or an ActivityTypeMask above zero)
                    // that are not being generated are added, so their metadata is loaded along
                    // with the related entities.
                    entityLogicalNames.AddRange(_cacheController.EntityMetadatas.Where(m => !existingProxyFileEntityLogicalNames.Contains(m.LogicalName) && ((m.IsActivity ?? false) || (m.ActivityTypeMask != null && m.ActivityTypeMask.Value > 0))).Select(m => m.LogicalName));
                    entityLogicalNames = entityLogicalNames.Distinct().ToList();

                    if (entityLogicalNames.Any())
                    {
                        AssemblyLogger.LogInfo("Loading any additional necessary proxy metadata...");
                        await _cacheController.LoadEntityMetadatasFromCrmAsync(entityLogicalNames.ToArray(), orgService);
                    }

                    var entityMetaDatas = _cacheController.EntityMetadatas;

                    // The preferences used for naming follow the generation option chosen in the
                    // form: organization preferences for OrganizationDefault and project
                    // preferences otherwise.
                    CrmPreferences proxyCrmPrefs = (eProxyClassGenerationOptions)enumLookupEditProxyClassGenerationOptions.EditValue == eProxyClassGenerationOptions.OrganizationDefault ? _crmOrganization.OrganizationPreferences : _crmProject.ProjectPreferences;

                    var projectFiles = _crmProject.Files.Where(file => file is ProxyFile).Select(file => file as ProxyFile).ToList();
                    // These are the existing proxy files whose entity is among the selected ones;
                    // they are generated again in the refresh loop after the main generation loop.
                    var currentProxyClasses = projectFiles.Where(file => existingProxyFileEntityLogicalNames.Contains(file.EntityLogicalName)).ToList();
                    this.UpdateLoadingPanelCaption("Downloading the SdkMessages...");
                    var sdkMessages = await _cacheController.LoadSdkMessagesAsync(orgService, true);

                    this.UpdateLoadingPanelCaption("Generating the Proxy Classes...");
                    //Order the entities by the display name
                    selectedEntities = selectedEntities.OrderBy(m => m.DisplayName?.UserLocalizedLabel?.Label).ToList();
                    // The combined list of selected entities and entities that already have proxy
                    // files is what the v6 helper receives, so it knows every entity that has a
                    // proxy class.
                    var proxyEntityLogicalNames = selectedEntities.Select(p => p.LogicalName).ToList();
                    proxyEntityLogicalNames.AddRange(projectFiles.Cast<ProxyFile>().Select(f => f.EntityLogicalName));
                    proxyEntityLogicalNames = proxyEntityLogicalNames.Distinct().ToList();

                    ICodeGenerationHelper codeGenerationHelper;

                    // The v5 or v6 path is chosen from the checkbox itself, not from
                    // proxyCrmPrefs.
                    if (!checkEditGenerateProxyEnumsInSeparateClasses.Checked)
                    {
                        //Generate proxy classes using v5 Logic
                        AssemblyLogger.LogInfo("Generating the proxy classes using v5 logic...");
                        // Maps each entity logical name to its class name. Dictionary.Add throws
                        // on a duplicate name, and such an exception is handled by the outer
                        // catch, which stops the whole operation.
                        Dictionary<string, string> entityLogicalName_LogicalClassName = new Dictionary<string, string>();

                        foreach (var file in projectFiles)
                        {
                            // Files named only ".cs" or ".vb" have no base name and are skipped;
                            // for the others, the class name is read from the file on disk if it
                            // exists.
                            if (!String.IsNullOrEmpty(file.EntityLogicalName) && file.Name != ".cs" && file.Name != ".vb")
                            {
                                string path = _fileController.GetFilePath(file);
                                if (File.Exists(path))
                                    entityLogicalName_LogicalClassName.Add(file.EntityLogicalName, path.GetClassNameFromFile());
                            }
                        }

                        var helper2 = new ProxyClassHelper(_fileController, entityMetaDatas, _crmOrganization.OrganizationVersion, programmingLanguage, proxyCrmPrefs);
                        foreach (var node in proxyClasses)
                        {
                            string entityLogicalName = node.EntityMetadata.LogicalName;
                            // Entities that already have a class name keep it; the others get a
                            // name from GetValidClassDisplayName, which receives the current map
                            // and the naming convention and pattern.
                            if (!entityLogicalName_LogicalClassName.ContainsKey(entityLogicalName))
                            {
                                EntityMetadata relatedEntity = await _cacheController.LoadEntityMetadataAsync(entityLogicalName, orgService);
                                string displayName = helper2.GetValidClassDisplayName(relatedEntity, entityLogicalName_LogicalClassName, proxyCrmPrefs.ProxyClassNamingConvention, proxyCrmPrefs.ProxyClassNamingPattern);

                                entityLogicalName_LogicalClassName.Add(node.EntityMetadata.LogicalName, displayName);
                            }
                        }

                        codeGenerationHelper = new EarlyBoundHelper_Deprecated(_fileController, _crmProject, _crmOrganization, entityMetaDatas, sdkMessages, programmingLanguage, entityLogicalName_LogicalClassName);
                    }
                    else
                    {
                        //Generate Proxy Classes using v6 Logic
                        AssemblyLogger.LogInfo("Generating the proxy classes using v6 logic...");

                        codeGenerationHelper = new EarlyBoundHelper(_fileController, _crmProject, _crmOrganization, entityMetaDatas, sdkMessages, proxyEntityLogicalNames, programmingLanguage);
                    }

                    foreach (EntityMetadata entityMeta in selectedEntities)
                    {
                        try
                        {
                            this.UpdateLoadingPanelCaption("Generating the Proxy Class: " + entityMeta.DisplayName?.UserLocalizedLabel?.Label);
                            // Each class is generated on a thread-pool thread; a failure is logged
                            // with the entity's logical name and the loop moves on to the next
                            // entity.
                            await System.Threading.Tasks.Task.Run(async () => await codeGenerationHelper.GenerateProxyClass(orgService, entityMeta, projectDirectoryPath));
                        }
                        catch (Exception ex)
                        {
                            AssemblyLogger.LogException(ex, LogSeverity.Error, $"Error creating proxy class for '{entityMeta.LogicalName}'");
                        }
                    }

                    var orderedProxyFiles = currentProxyClasses.OrderBy(m => m.Name).ToList();

                    foreach (ProxyFile proxyFile in orderedProxyFiles)
                    {
                        // The refresh loop looks up metadata from the cache by the file's logical
                        // name and has no try block of its own, so an error here ends the whole
                        // operation through the outer catch.
                        var entityMeta = entityMetaDatas.Where(m => m.LogicalName == proxyFile.EntityLogicalName).FirstOrDefault();

                        this.UpdateLoadingPanelCaption("Refreshing the Proxy Class: " + entityMeta.DisplayName?.UserLocalizedLabel?.Label);
                        await System.Threading.Tasks.Task.Run(async () => await codeGenerationHelper.GenerateProxyClass(orgService, entityMeta, projectDirectoryPath));
                    }

                    if (selectedEntities.Any())
                    {
                        this.UpdateLoadingPanelCaption("Refreshing auxiliary files for early bound/proxy classes...");
                        // Each auxiliary result can list several file names; empty paths are
                        // skipped and the rest are added to the Visual Studio project.
                        foreach (var result in codeGenerationHelper.GenerateAuxillaryFiles())
                        {
                            foreach (var path in result.FileNames)
                            {
                                if (!String.IsNullOrEmpty(path))
                                {
                                    _dteProject.ProjectItems.AddFromFile(path);
                                }
                            }
                        }

                        // The solution object is read before Task.Run and then used on the worker
                        // thread for the message request file and the solution file update.
                        var solution = XrmToolkit.Instance.Application.Solution;
                        await System.Threading.Tasks.Task.Run(async () =>
                        {
                            await codeGenerationHelper.GenerateMessageRequestFile(orgService, projectDirectoryPath);
                            XrmToolkit.UpdateSolutionFile(solution);
                        });
                    }
                }

                // A project not yet attached to an organization is added to it before saving, so
                // the saved organization file includes it.
                if (_crmProject.CrmOrganization == null)
                    _crmOrganization.AddProject(_crmProject);

                try
                {
                    _crmOrganization.Save();
                }
                catch (Exception ex)
                {
                    // A failed save is rethrown with only the message text, and the outer catch
                    // then shows it while the dialog stays open.
                    throw new Exception("There was an error saving the XrmToolkit file: " + ex.Message);
                }

                try
                {
                    try
                    {
                        AssemblyLogger.LogInfo("Saving the Visual Studio project.");
                        // A failed project save is only logged as a warning, so the dialog still
                        // closes with OK.
                        _dteProject.Save("");
                    }
                    catch (Exception ex)
                    {
                        AssemblyLogger.LogException(ex, LogSeverity.Warning, "Unable to save the Visual Studio Project.");
                    }
                }
                catch (Exception ex)
                {
                    var errorMessage = "There was an error trying to save the selected items" + Environment.NewLine + ex.Message;
                    AssemblyLogger.LogError(errorMessage);
                    XtraMessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // DialogResult is set to OK and the form is closed only after every step above has
                // finished; any exception skips these lines and goes to the outer catch.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the metadata downloads and the rethrown save
                // error, are logged and shown in an error message owned by this form.
                AssemblyLogger.LogException(ex);
                XrmToolkit.ShowErrorMessage("Error adding items to project", "Error", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }
    }
}
