/*
 * Generates early-bound proxy source files for entities and registers each written file as an
 * entry in the project. The constructor picks the preference set, works out the target
 * directories, and builds a map from entity logical name to class name. It seeds that map from
 * proxy files already on disk, then from metadata for the entities still missing a name.
 * GenerateProxyFile and the auxiliary methods branch on the generation method: CrmSvcUtil output
 * comes from a ProxyGenerator built once on first use, and SvcUtil output from a CrmSvcUtilHelper.
 * Both generators read the shared class-name map, so names should be registered before generation
 * starts.
 */
namespace WelveLio.CodeGeneration.Helpers
{
    using BitFactory.Logging;
    using WelveLio.CodeGeneration.CrmSvcUtil;
    using WelveLio.CodeGeneration.ProxyClass;
    using WelveLio.Common;
    using WelveLio.Common.ApplicationObjects;
    using WelveLio.Common.CodeGeneration;
    using WelveLio.Controllers;
    using WelveLio.Common.Helpers;
    using WelveLio.Common.ProxyClasses;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public partial class EarlyBoundHelper : IEarlyBoundHelper
    {
        private FileController _fileController;
        private Project _project;
        private CrmOrganization _organization;
        private Version _organizationVersion;
        /// <summary>
        /// Full metadata list; per-entity generation and the SvcUtil helper look entities up in it
        /// by logical name.
        /// </summary>
        private List<Microsoft.Xrm.Sdk.Metadata.EntityMetadata> _entityMetadatas;
        private List<string> _entitiesToGenerate;
        private List<SdkMessage> _sdkMessages;
        private eProgrammingLanguage _language;
        /// <summary>
        /// Maps entity logical name to proxy class name. Names read from existing files are loaded
        /// first, so an entity keeps the class name its file already has.
        /// </summary>
        private Dictionary<string, string> _existingProxyClasseNames;
        /// <summary>
        /// Stamped on the base class project entry each time GenerateBaseClass writes the file.
        /// </summary>
        private static Version _currentBaseProxyClassVersion = new Version(4, 0, 0, 0);
        private CrmPreferences _preferences;
        private string _projectDirectoryPath;
        private string _directoryPath;
        private string _enumDirectoryPath;
        private string _fileExtension;
        /// <summary>
        /// The naming service and proxy generator are created together, once, by
        /// InitializeProxyGenerator; the SvcUtil helper is created on the first method that needs
        /// it.
        /// </summary>
        private ProxyNamingService _namingService;
        private ProxyGenerator _proxyClassGenerator;
        private CrmSvcUtilHelper _crmSvcProxyClassHelper;

        public EarlyBoundHelper(
            FileController fileController,
            Project project,
            CrmOrganization organization,
            List<Microsoft.Xrm.Sdk.Metadata.EntityMetadata> entityMetadatas,
            List<SdkMessage> sdkMessages,
            List<string> entitiesToGenerate,
            eProgrammingLanguage language)
        {
            this._fileController = fileController;
            this._project = project;
            this._organization = organization;
            this._organizationVersion = organization.OrganizationVersion;
            this._entityMetadatas = entityMetadatas;
            this._entitiesToGenerate = entitiesToGenerate;
            this._sdkMessages = sdkMessages;
            this._language = language;
            // When the project says UseOrganizationSettings, the organization's preferences drive
            // every path, name and generation choice below; otherwise the project's own
            // preferences do.
            this._preferences = project.ProjectPreferences.ProxyClassGenerationOptions == eProxyClassGenerationOptions.UseOrganizationSettings ?
                organization.OrganizationPreferences
                :
                project.ProjectPreferences;
            this._projectDirectoryPath = fileController.GetProjectDirectoryPath(project);
            this._directoryPath = NamingHelper.GetDefaultProxyClassDirectory(fileController, this._preferences.ProxyClassesPath, project);
            // The enum folder is the proxy classes path with the enum sub-path joined by a
            // backslash, so enum files sit beneath the proxy class folder.
            this._enumDirectoryPath = NamingHelper.GetDefaultProxyClassDirectory(fileController, this._preferences.ProxyClassesPath + "\\" + this._preferences.ProxyEnumClassesPath, project);
            this._fileExtension = _language.GetFileExtension();

            // Only proxy entries whose file exists on disk and yields a non-blank class name are
            // loaded. When two entries share a logical name, the first one wins and later ones are
            // ignored.
            this._existingProxyClasseNames = new Dictionary<string, string>();
            foreach (var file in project.Files.Where(f => f is ProxyFile).Cast<ProxyFile>().ToList())
            {
                string filepath = this._fileController.GetFilePath(file);
                if (File.Exists(filepath))
                {
                    string classname = FileHelper.GetClassNameFromFile(filepath);
                    if (!string.IsNullOrWhiteSpace(classname) && !this._existingProxyClasseNames.ContainsKey(file.EntityLogicalName))
                    {
                        this._existingProxyClasseNames.Add(file.EntityLogicalName, classname);
                    }
                }
            }

            // Entities with no usable name get one from their metadata. Each name is added before
            // the next is computed, so later names are chosen with earlier ones already in the
            // map. Entities missing from the metadata list are skipped here and get a name in
            // GenerateProxyFile.
            foreach (string entityLogicalName in entitiesToGenerate)
            {
                string existingClassName = null;
                if (!_existingProxyClasseNames.TryGetValue(entityLogicalName, out existingClassName) || string.IsNullOrWhiteSpace(existingClassName))
                {
                    var entityMetadata = _entityMetadatas.FirstOrDefault(x => x.LogicalName == entityLogicalName);
                    if (entityMetadata != null)
                    {
                        existingClassName = this.GetValidClassDisplayName(entityMetadata);
                        this.AddClassName(entityMetadata.LogicalName, existingClassName);
                    }
                }
            }

            return;
        }

        public CrmPreferences Preferences
        {
            get
            {
                return this._preferences;
            }
        }

        /// <summary>
        /// Passes a snapshot of every class name already in the map, together with the naming
        /// convention, pattern and language, to the naming helper.
        /// </summary>
        public string GetValidClassDisplayName(Microsoft.Xrm.Sdk.Metadata.EntityMetadata entityMetadata)
             => NamingHelper.GetValidClassDisplayName(_existingProxyClasseNames.Values.ToList(), entityMetadata, _preferences.ProxyClassNamingConvention, this._preferences.ProxyClassNamingPattern, this._language);

        /// <summary>
        /// Inserts or overwrites, so a logical name always ends up with the most recent name given.
        /// </summary>
        public void AddClassName(string logicalName, string name)
        {
            if (!this._existingProxyClasseNames.ContainsKey(logicalName))
            {
                this._existingProxyClasseNames.Add(logicalName, name);
            }
            else
            {
                this._existingProxyClasseNames[logicalName] = name;
            }
        }

        public GenerateProxyFileResult GenerateProxyFile(Microsoft.Xrm.Sdk.Metadata.EntityMetadata entity)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            long elapsed = sw.ElapsedMilliseconds;
            GenerateProxyFileResult toReturn = new GenerateProxyFileResult();
            string proxyClassName;
            // An entity that was not named in the constructor is named and registered now, so the
            // map holds an entry before any generator reads it.
            if (!_existingProxyClasseNames.TryGetValue(entity.LogicalName, out proxyClassName))
            {
                proxyClassName = this.GetValidClassDisplayName(entity);
                this.AddClassName(entity.LogicalName, proxyClassName);
            }
            elapsed = sw.ElapsedMilliseconds;
            // The file name is cleaned by GetValidPath and then joined to the directory by plain
            // concatenation. No separator is inserted between them.
            string filePath = FileHelper.GetValidPath(proxyClassName + this._fileExtension);
            filePath = this._directoryPath + filePath;
            elapsed = sw.ElapsedMilliseconds;

            AssemblyLogger.LogDebug("Proxy class file name: " + filePath);
            // Creates the proxy folder on first use so that the file writes below do not fail on a
            // missing directory.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                string directory = Path.GetDirectoryName(filePath);
                AssemblyLogger.LogDebug("Creating the directory: " + directory);
                Directory.CreateDirectory(directory);
            }
            elapsed = sw.ElapsedMilliseconds;
            // CrmSvcUtil branch: writes the entity class, then one enum file for each enum
            // attribute with an option set. An option set shared by several attributes is written
            // once per attribute to the same path.
            if (this._preferences.ProxyClassGenerationMethod == eProxyClassGenerationMethod.CrmSvcUtil)
            {
                this.InitializeProxyGenerator();
                elapsed = sw.ElapsedMilliseconds;
                string fileContent = this._proxyClassGenerator.GenerateProxyClassCodeFile(entity);

                File.WriteAllText(filePath, fileContent);
                elapsed = sw.ElapsedMilliseconds;
                toReturn.FileNames.Add(filePath);

                // Keeps only enum-typed attributes whose OptionSet is non-null, because
                // GenerateEnumProxyFile needs the option set metadata.
                var attributeMetadata = entity.Attributes.Where(a => a is Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata && ((Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata)a).OptionSet != null).Cast<Microsoft.Xrm.Sdk.Metadata.EnumAttributeMetadata>().ToList();
                elapsed = sw.ElapsedMilliseconds;
                foreach (var attribute in attributeMetadata.Select(a => a.OptionSet))
                {
                    var enumFileResult = this.GenerateEnumProxyFile(entity, attribute);
                    toReturn.FileNames.AddRange(enumFileResult.FileNames);
                    elapsed = sw.ElapsedMilliseconds;
                }
                elapsed = sw.ElapsedMilliseconds;
            }
            else if (_preferences.ProxyClassGenerationMethod == eProxyClassGenerationMethod.SvcUtil)
            {
                if (_crmSvcProxyClassHelper == null)
                {
                    this._crmSvcProxyClassHelper = new CrmSvcUtilHelper(_entityMetadatas, this._sdkMessages, _language, _preferences);
                }
                var metadataInfo = _entityMetadatas.FirstOrDefault(m => m.LogicalName == entity.LogicalName);

                // The namespace is resolved for this entity's logical name, whereas the service
                // context and enums file pass null.
                string proxyClassnamespace = NamingHelper.GetProxyClassNameSpace(this._fileController, this._preferences.ProxyClassesPath, this._project, entity.LogicalName);
                _crmSvcProxyClassHelper.GenerateClass(this._preferences, _existingProxyClasseNames, entity.LogicalName, proxyClassnamespace, filePath);
                toReturn.FileNames.Add(filePath);
            }
            elapsed = sw.ElapsedMilliseconds;
            // Update/create proxy items on project
            if (File.Exists(filePath))
            {
                // An existing entry is matched by entity logical name, not by path, so a renamed
                // class file updates the same entry.
                ProxyFile proxyFile = this._project.Files.Where(f => (f is ProxyFile) && ((ProxyFile)f).EntityLogicalName == entity.LogicalName).Select(f => (f is ProxyFile) ? (ProxyFile)f : null).FirstOrDefault();
                elapsed = sw.ElapsedMilliseconds;
                if (proxyFile == null)
                {
                    // CrmId and MetadataId both take the entity's MetadataId, which falls back to
                    // the default Guid when it is null. The generation options are stored as
                    // LeaveUnchanged.
                    proxyFile = new ProxyFile()
                    {
                        Version = 6,
                        AutoRefreshOnChanges = this._preferences.AutoRefreshProxyClassesOnMetadataChanges,
                        CrmId = entity.MetadataId.GetValueOrDefault(),
                        MetadataId = entity.MetadataId.GetValueOrDefault(),
                        EntityLogicalName = entity.LogicalName,
                        RelativeFilePath = FileHelper.GetRelativePath(this._projectDirectoryPath, filePath),
                        Project = this._project,
                        ProxyClassGenerationOptions = eProxyClassGenerationOptions.LeaveUnchanged,
                        ProxyClassGenerationMethod = this._preferences.ProxyClassGenerationMethod,
                        ProxyClassNamingConvention = this._preferences.ProxyClassNamingConvention,
                        ProxyClassNamingPattern = this._preferences.ProxyClassNamingPattern
                    };
                    this._project.AddFile(proxyFile);
                }
                else
                {
                    // Every field is overwritten from the current preferences, so the entry
                    // records how the file was last generated.
                    proxyFile.Version = 6;
                    proxyFile.AutoRefreshOnChanges = this._preferences.AutoRefreshProxyClassesOnMetadataChanges;
                    proxyFile.CrmId = entity.MetadataId.GetValueOrDefault();
                    proxyFile.MetadataId = entity.MetadataId.GetValueOrDefault();
                    proxyFile.EntityLogicalName = entity.LogicalName;
                    proxyFile.RelativeFilePath = FileHelper.GetRelativePath(this._projectDirectoryPath, filePath);
                    proxyFile.Project = this._project;
                    proxyFile.ProxyClassGenerationOptions = eProxyClassGenerationOptions.LeaveUnchanged;
                    proxyFile.ProxyClassGenerationMethod = this._preferences.ProxyClassGenerationMethod;
                    proxyFile.ProxyClassNamingConvention = this._preferences.ProxyClassNamingConvention;
                    proxyFile.ProxyClassNamingPattern = this._preferences.ProxyClassNamingPattern;
                }
            }
            elapsed = sw.ElapsedMilliseconds;
            // The project is saved after every entity, even when no file was written.
            this._project.Save();
            elapsed = sw.ElapsedMilliseconds;
            return toReturn;
        }

        /// <summary>
        /// CrmSvcUtil needs only the shared base class. Any other method produces the service
        /// context and the option-set enums file instead.
        /// </summary>
        public List<GenerateProxyFileResult> GenerateAuxillaryFiles()
        {
            List<GenerateProxyFileResult> toReturn = new List<GenerateProxyFileResult>();

            if (this._preferences.ProxyClassGenerationMethod == eProxyClassGenerationMethod.CrmSvcUtil)
            {
                toReturn.Add(this.GenerateBaseClass());
            }
            else
            {
                toReturn.Add(this.GenerateServiceContext());
                toReturn.Add(this.GenerateEnumsClass());
            }

            return toReturn;
        }

        /// <summary>
        /// The base class is written from the proxy generator. A new project entry uses the
        /// computed path, while an existing entry keeps its own stored path, and only its version
        /// is updated.
        /// </summary>
        public GenerateProxyFileResult GenerateBaseClass()
        {
            GenerateProxyFileResult toReturn = new GenerateProxyFileResult();

            var baseClass = this._project.Files.Where(f => f is ProxyBaseClass).Select(f => f as ProxyBaseClass).FirstOrDefault();
            this.InitializeProxyGenerator();

            string content = this._proxyClassGenerator.GenerateBaseClassCodeFile();
            string filePath = GetBaseProxyClassFileName(this._project);
            if (baseClass == null)
            {
                // The folder is created only in this branch. For an existing entry, the write
                // assumes the folder is still there.
                string directoryPath = GetBaseProxyClassDirectory(this._project);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                File.WriteAllText(filePath, content);
                baseClass = new ProxyBaseClass()
                {
                    RelativeFilePath = FileHelper.GetRelativePath(this._projectDirectoryPath, filePath),
                    Version = _currentBaseProxyClassVersion
                };
                this._project.AddFile(baseClass);
            }
            else
            {
                // The stored entry's path replaces the computed one, so a base class file kept
                // elsewhere is overwritten in place rather than duplicated.
                filePath = this._fileController.GetFilePath(baseClass);
                File.WriteAllText(filePath, content);

                baseClass.Version = _currentBaseProxyClassVersion;
            }

            toReturn.FileNames.Add(filePath);
            return toReturn;
        }

        /// <summary>
        /// The file name comes from the naming service, which is why the generator is initialized
        /// first. The file is always rewritten, but a project entry is added only when none exists
        /// for the option set's name. Existing entries are left untouched.
        /// </summary>
        public GenerateProxyFileResult GenerateEnumProxyFile(Microsoft.Xrm.Sdk.Metadata.EntityMetadata entity, Microsoft.Xrm.Sdk.Metadata.OptionSetMetadata optionSet)
        {
            this.InitializeProxyGenerator();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            string filePath = this._namingService.GetNameForOptionSet(optionSet);
            filePath = FileHelper.GetValidPath(filePath + this._fileExtension);
            filePath = this._enumDirectoryPath + filePath;

            string fileContent = this._proxyClassGenerator.GenerateEnumCodeFile(optionSet);
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                string directory = Path.GetDirectoryName(filePath);
                AssemblyLogger.LogDebug("Creating the directory: " + directory);
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(filePath, fileContent);
            var enumProxyFile = this._project.Files.Where(f => f is EnumProxyFile && ((EnumProxyFile)f).OptionSetName == optionSet.Name).FirstOrDefault();
            if (enumProxyFile == null)
            {
                enumProxyFile = new EnumProxyFile()
                {
                    OptionSetName = optionSet.Name,
                    IsGlobal = optionSet.IsGlobal.GetValueOrDefault(),
                    EntityLogicalName = optionSet.IsGlobal.GetValueOrDefault() ? null : entity?.LogicalName,
                    CrmId = optionSet.MetadataId.GetValueOrDefault(),
                    RelativeFilePath = FileHelper.GetRelativePath(this._projectDirectoryPath, filePath),
                    Project = this._project
                };

                this._project.AddFile(enumProxyFile);
            }

            return new GenerateProxyFileResult()
            {
                FileNames = new List<string> { filePath }
            };
        }

        /// <summary>
        /// The service context file is named from the ServiceContextName preference in the proxy
        /// folder. A project entry is added only if the file exists and no context entry is
        /// registered. An existing entry keeps its old relative path.
        /// </summary>
        public GenerateProxyFileResult GenerateServiceContext()
        {
            GenerateProxyFileResult toReturn = new GenerateProxyFileResult();
            string proxyClassnamespace = NamingHelper.GetProxyClassNameSpace(this._fileController, this._preferences.ProxyClassesPath, this._project, null);
            // Generate Service Context
            var serviceContext = this._project.Files.Where(f => f is ServiceContextFile).Select(f => f as ServiceContextFile).FirstOrDefault();


            string filePath = this._directoryPath + this._preferences.ServiceContextName + this._fileExtension;

            if (this._crmSvcProxyClassHelper == null)
            {
                this._crmSvcProxyClassHelper = new CrmSvcUtilHelper(_entityMetadatas, this._sdkMessages, _language, _preferences);
            }
            // The helper receives the full class-name map, so the context sees every entity
            // registered so far.
            this._crmSvcProxyClassHelper.GenerateServiceContext(this._preferences, this._existingProxyClasseNames, proxyClassnamespace, filePath);
            toReturn.FileNames.Add(filePath);

            if (File.Exists(filePath) && serviceContext == null)
            {
                serviceContext = new ServiceContextFile()
                {
                    RelativeFilePath = FileHelper.GetRelativePath(this._projectDirectoryPath, filePath)
                };
                this._project.AddFile(serviceContext);
            }

            return toReturn;
        }

        /// <summary>
        /// Mirrors GenerateServiceContext, using the EnumsFileName preference. The new entry is
        /// marked SvcUtil because only the non-CrmSvcUtil path calls this.
        /// </summary>
        public GenerateProxyFileResult GenerateEnumsClass()
        {
            GenerateProxyFileResult toReturn = new GenerateProxyFileResult();

            string proxyClassnamespace = NamingHelper.GetProxyClassNameSpace(this._fileController, this._preferences.ProxyClassesPath, this._project, null);
            // Generate Enums Class
            var enumClassFile = this._project.Files.Where(f => f is OptionSetEnumsFile).Select(f => f as OptionSetEnumsFile).FirstOrDefault();

            string filePath = this._directoryPath + this._preferences.EnumsFileName + this._fileExtension;

            if (this._crmSvcProxyClassHelper == null)
            {
                this._crmSvcProxyClassHelper = new CrmSvcUtilHelper(_entityMetadatas, this._sdkMessages, _language, _preferences);
            }
            this._crmSvcProxyClassHelper.GenerateEnums(this._preferences, this._existingProxyClasseNames, proxyClassnamespace, filePath);
            toReturn.FileNames.Add(filePath);

            if (File.Exists(filePath) && enumClassFile == null)
            {
                enumClassFile = new OptionSetEnumsFile()
                {
                    RelativeFilePath = FileHelper.GetRelativePath(this._projectDirectoryPath, filePath),
                    ProxyClassGenerationMethod = eProxyClassGenerationMethod.SvcUtil
                };
                this._project.AddFile(enumClassFile);
            }

            return toReturn;
        }

        public GenerateProxyFileResult GenerateCustomActions(List<SdkMessage> customActions)
        {
            GenerateProxyFileResult toReturn = new GenerateProxyFileResult();

            return toReturn;
        }

        /// <summary>
        /// Get and entire assembly version.
        /// </summary>
        private static Version CrmSvcUtilVersion
        {
            get
            {
                return typeof(Microsoft.Crm.Services.Utility.SdkMessage).Assembly.GetName().Version;
            }
        }

        /// <summary>
        /// Reads the namespace from the base class file when it exists. Otherwise it derives the
        /// namespace from the base class directory, which is taken without a project, so it is the
        /// relative path only.
        /// </summary>
        public string GetBaseProxyClassNameSpace(Project project)
        {
            string filepath = GetBaseProxyClassFileName(project);
            string namespacepath = string.Empty;
            if (File.Exists(filepath))
            {
                namespacepath = FileHelper.GetNamespaceFromFile(filepath);
            }
            else
            {
                // Example: "Proxy Classes\\Base\\" becomes "ProxyClasses\\Base\\" with spaces
                // dropped, then "ProxyClasses.Base." after backslashes turn into dots. The TrimEnd
                // at the end then removes the trailing dot.
                namespacepath = GetBaseProxyClassDirectory().Replace("\\\\", "\\")
                               .Replace("/", "\\").Replace(" ", "").Replace("\\", ".");
                namespacepath = NamingHelper.GetValidNameSpace(namespacepath);
                // A blank result falls back to the project's default namespace. VB.NET projects
                // get the default namespace prefixed. Failures are logged and swallowed, so the
                // path-derived value is still returned.
                try
                {
                    IVsProject vsProject = this._fileController.GetVsProject(project);
                    if (string.IsNullOrWhiteSpace(namespacepath))
                    {
                        namespacepath = vsProject.DefaultNamespace;
                    }
                    else if (vsProject.ProgrammingLanguage == eProgrammingLanguage.VBNET)
                    {
                        namespacepath = vsProject.DefaultNamespace + "." + namespacepath;
                    }
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Error, null);
                }
            }

            return namespacepath.TrimEnd(new char[] { '.' });
        }

        /// <summary>
        /// The file name comes from the given project's own preferences when a project is passed,
        /// but the directory part always comes from the active preferences.
        /// </summary>
        public string GetBaseProxyClassFileName(Project project = null)
        {
            CrmPreferences preferences = project?.ProjectPreferences ?? this._preferences;
            return FileHelper.GetValidPath(Path.Combine(
            this.GetBaseProxyClassDirectory(project),
            preferences.BaseProxyClassFileName + this._language.GetFileExtension()
            ));
        }

        /// <summary>
        /// Without a project the result is relative. Leading slashes are trimmed so Path.Combine
        /// does not treat the second part as rooted and drop the project folder.
        /// </summary>
        public string GetBaseProxyClassDirectory(Project project = null)
        {
            string projectPath = string.Empty;
            if (project != null)
            {
                projectPath = this._fileController.GetProjectDirectoryPath(project);
            }
            return FileHelper.GetValidPath(Path.Combine(
                projectPath,
                EarlyBoundHelper.GetBaseProxyClassPath(this._preferences).TrimStart(new char[] { '\\', '/' })
                ));
        }

        /// <summary>
        /// Resolves the base class path against ProxyClassesPath, where each leading "..\\" removes
        /// one trailing segment. Example: "Proxies\\Entities" with "..\\Base" gives
        /// "Proxies\\Base", and "Base" alone gives "Proxies\\Entities\\Base". An empty relative
        /// path is returned unchanged.
        /// </summary>
        public static string GetBaseProxyClassPath(IProxyClassGlobalOptions options)
        {
            string relativeBasePath = options.BaseProxyClassRelativePath;

            if (!string.IsNullOrEmpty(relativeBasePath))
            {
                string currentPath = options.ProxyClassesPath;
                // Only backslash forms are recognized; "../" is treated as an ordinary segment.
                // The loop stops once the proxy path is used up.
                while (relativeBasePath.StartsWith("..\\") && !string.IsNullOrEmpty(currentPath))
                {
                    if (currentPath.Contains("\\"))
                    {
                        currentPath = currentPath.Substring(0, currentPath.LastIndexOf("\\"));
                    }
                    else
                    {
                        currentPath = string.Empty;
                    }

                    relativeBasePath = relativeBasePath.Substring(relativeBasePath.IndexOf("\\") + 1);
                }

                // Any "..\\" left after the proxy path is exhausted is discarded. Example:
                // "Proxies" with "..\\..\\Base" yields "\\Base", whose leading backslash
                // GetBaseProxyClassDirectory trims.
                while (relativeBasePath.StartsWith("..\\"))
                {
                    relativeBasePath = relativeBasePath.Substring(relativeBasePath.IndexOf("\\") + 1);
                }

                relativeBasePath = currentPath + "\\" + relativeBasePath;
            }
            return relativeBasePath;
        }

        /// <summary>
        /// Builds the naming service and generator once. The naming service gets the entities to
        /// generate plus every name in the map at that moment, de-duplicated. Names added
        /// afterwards are not seen, and the generator itself receives only the entities to
        /// generate.
        /// </summary>
        private void InitializeProxyGenerator()
        {
            if (this._proxyClassGenerator == null)
            {
                string proxyClassnamespace = GetBaseProxyClassNameSpace(this._project);
                List<string> entityNamesToGenerateProxy = new List<string>(this._entitiesToGenerate);
                entityNamesToGenerateProxy.AddRange(_existingProxyClasseNames.Keys);

                entityNamesToGenerateProxy = entityNamesToGenerateProxy.Distinct().ToList();
                this._namingService = new ProxyNamingService(this._fileController, this._project, this._preferences.ProxyClassesPath, proxyClassnamespace, entityNamesToGenerateProxy);

                this._proxyClassGenerator = new ProxyGenerator(
                    this._entityMetadatas,
                    this._entitiesToGenerate,
                    this._namingService,
                    new ProxyGenerationOptions()
                    {
                        NamingConvention = _preferences.ProxyClassNamingConvention,
                        ProxyClassNamingPattern = _preferences.ProxyClassNamingPattern,
                        UseStronglyTypeNameForProxyClassRelatedEntities = _preferences.UseStronglyTypeNameForProxyClassRelatedEntities
                    },
                    this._language,
                    this._organizationVersion);
            }
        }
    }
}
