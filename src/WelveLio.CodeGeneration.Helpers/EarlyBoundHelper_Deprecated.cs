/*
 * Generates early-bound proxy class files from entity metadata and registers them in the project's
 * file list. The constructor picks the preferences in force (organization defaults or the
 * project's own), the output directory and the file extension. GenerateProxyFile takes or reserves
 * a class name in the logical-name-to-class-name dictionary, writes the file through one of two
 * generator helpers chosen by ProxyClassGenerationMethod and built on first use, then adds or
 * updates a ProxyFile entry and saves the project. GenerateAuxillaryFiles produces the shared
 * files: a base class for XrmToolkit, otherwise a service context and an option set enums file. A
 * dictionary passed in is stored by reference, so names added here are visible to the caller.
 */
using BitFactory.Logging;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using WelveLio.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace WelveLio.CodeGeneration.Helpers
{
    public partial class EarlyBoundHelper_Deprecated : IEarlyBoundHelper
    {
        /// <summary>
        /// Exposes the preferences chosen in the constructor, which every generation setting in
        /// this class is read from.
        /// </summary>
        public CrmPreferences Preferences
        {
            get
            {
                return _preferences;
            }
        }

        FileController _fileController;
        Project _project;
        CrmOrganization _organization;
        Version _organizationVersion;
        List<Microsoft.Xrm.Sdk.Metadata.EntityMetadata> _entityMetadatas;
        List<SdkMessage> _sdkMessages;
        eProgrammingLanguage _language;
        /// <summary>
        /// Maps entity logical name to its assigned proxy class name; its values are passed when
        /// naming new classes, and the whole map is handed to both generators.
        /// </summary>
        Dictionary<string, string> _existingProxyClasses;
        CrmPreferences _preferences;
        string _projectDirectoryPath;
        /// <summary>
        /// Output folder for proxy, service context and enums files; file names are appended by
        /// plain string concatenation, so the value needs to end with a separator.
        /// </summary>
        string _directoryPath;
        string _fileExtension;

        /// <summary>
        /// Xrm Toolkit Helper
        /// </summary>
        ProxyClass.ProxyClassHelper _xrmToolkitProxyClassHelper = null;

        /// <summary>
        /// CrmSvcUtil Helper
        /// </summary>
        CrmSvcUtil.CrmSvcUtilHelper _crmSvcProxyClassHelper = null;

        /// <summary>
        /// Stamped on the ProxyBaseClass entry whenever GenerateBaseClass writes the base class.
        /// </summary>
        private static System.Version _currentBaseProxyClassVersion = new System.Version(4, 0, 0, 0);

        public   EarlyBoundHelper_Deprecated(FileController fileController, 
            Project project, 
            CrmOrganization organization, 
            List<Microsoft.Xrm.Sdk.Metadata.EntityMetadata> entityMetadatas, 
            List<SdkMessage> sdkMessages,
            eProgrammingLanguage language, 
            Dictionary<string, string> existingProxyClasses)
        {
            _fileController = fileController;
            _project = project;
            this._organization = organization;
            this._organizationVersion = organization.OrganizationVersion;
            _entityMetadatas = entityMetadatas;
            _sdkMessages = sdkMessages;
            _language = language;
            // A null dictionary becomes a new empty one, so lookups never fail; names added then
            // stay local to this instance.
            _existingProxyClasses = existingProxyClasses == null ? new Dictionary<string, string>() : existingProxyClasses;
            // UseOrganizationDefaults selects the organization's preferences; any other option
            // uses the project's own.
            _preferences = project.ProjectPreferences.ProxyClassGenerationOptions == eProxyClassGenerationOptions.UseOrganizationDefaults ? organization.OrganizationPreferences : project.ProjectPreferences;
            _projectDirectoryPath = fileController.GetProjectDirectoryPath(project);
            // The directory depends on the preferences picked on the line above, so this
            // assignment must follow it.
            _directoryPath = NamingHelper.GetDefaultProxyClassDirectory(fileController, _preferences.ProxyClassesPath, project);
            _fileExtension = _language.GetFileExtension();
        }

        /// <summary>
        /// Returns the version number of the referenced DLL used in CrmSvcUtil generation.
        /// </summary>
        private static Version CrmSvcUtilVersion
        {
            get
            {
                // Reads the version from the assembly that defines the CrmSvcUtil SdkMessage type.
                return typeof(Microsoft.Crm.Services.Utility.SdkMessage).Assembly.GetName().Version;
            }
        }

        public string GetValidClassDisplayName(Microsoft.Xrm.Sdk.Metadata.EntityMetadata entityMetadata)
        {
            // The name comes from the entity metadata, the configured naming convention and
            // pattern, and the language, with a snapshot list of the class names assigned so far.
            return NamingHelper.GetValidClassDisplayName(_existingProxyClasses.Values.ToList(), entityMetadata, _preferences.ProxyClassNamingConvention, _preferences.ProxyClassNamingPattern, _language);
        }

        public void AddClassName(string logicalName, string name)
        {
            // The first name recorded for a logical name is kept; a repeat call is ignored, where
            // Dictionary.Add alone would throw on the duplicate key.
            if (!_existingProxyClasses.ContainsKey(logicalName))
            {
                _existingProxyClasses.Add(logicalName, name);
            }
        }

        public GenerateProxyFileResult GenerateProxyFile(Microsoft.Xrm.Sdk.Metadata.EntityMetadata entityMetadata)
        {
            var result = new GenerateProxyFileResult();

            string className = string.Empty;
            // Reusing the recorded name keeps an entity's file name stable across regenerations; a
            // new name is recorded at once so later entities and the generators see it.
            if (_existingProxyClasses.ContainsKey(entityMetadata.LogicalName))
            {
                className = _existingProxyClasses[entityMetadata.LogicalName];
            }
            else
            {
                className = GetValidClassDisplayName(entityMetadata);
                AddClassName(entityMetadata.LogicalName, className);
            }

            // Make sure the class name is in a valid format
            className = FileHelper.GetValidPath(className + _fileExtension);

            // Put together the full path to the proxy class file
            string fileName = _directoryPath + className;

            AssemblyLogger.LogDebug("Proxy class file name: " + fileName);

            // Make sure the directory exists
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
            {
                // Directory.CreateDirectory also creates any missing intermediate folders.
                string folder = Path.GetDirectoryName(fileName);
                AssemblyLogger.LogDebug("Creating the directory: " + folder);
                Directory.CreateDirectory(folder);
            }

            // Determine the namespace for the file
            string nameSpace = NamingHelper.GetProxyClassNameSpace(_fileController, _preferences.ProxyClassesPath, _project, entityMetadata.LogicalName);


            // Generate the class based on the type of proxy class generation setting chosen
            if (_preferences.ProxyClassGenerationMethod == eProxyClassGenerationMethod.XrmToolkit)
            {
                // Built on first use and reused for later entities and by GenerateBaseClass, with
                // the metadata and preferences held at that moment.
                if (_xrmToolkitProxyClassHelper == null)
                {
                    _xrmToolkitProxyClassHelper = new WelveLio.CodeGeneration.ProxyClass.ProxyClassHelper(_fileController, _entityMetadatas, _organizationVersion, _language, _preferences);
                }

                string proxyClassContents = _xrmToolkitProxyClassHelper.GetProxyClassContents(_project, _preferences, entityMetadata, _existingProxyClasses);

                // This generator returns the contents as a string; writing here overwrites any
                // earlier file at the same path.
                File.WriteAllText(fileName, proxyClassContents);
            }
            else if (_preferences.ProxyClassGenerationMethod == eProxyClassGenerationMethod.CrmSvcUtil)
            {
                // The namespace computed above is used only on this branch; this generator writes
                // the file itself from the given path.
                if (_crmSvcProxyClassHelper == null)
                {
                    _crmSvcProxyClassHelper = new CrmSvcUtil.CrmSvcUtilHelper(_entityMetadatas, _sdkMessages, _language, _preferences);
                }

                _crmSvcProxyClassHelper.GenerateClass(_preferences, _existingProxyClasses, entityMetadata.LogicalName, nameSpace, fileName);
            }

            // The project entry is created or updated only when a file exists at the path; the
            // path is still returned and the project still saved when none does.
            if (File.Exists(fileName))
            {
                // The existing entry is found by entity logical name rather than by path, so a
                // class whose name changed updates that entry's RelativeFilePath instead of adding
                // a second one.
                var proxyFile = _project.Files.Where(f => f is ProxyFile && ((ProxyFile)f).EntityLogicalName == entityMetadata.LogicalName).Select(f => f as ProxyFile).FirstOrDefault();
                if (proxyFile == null)
                {
                    // Add the file to the project if the file wasn't already added to the project
                    proxyFile = new ProxyFile()
                    {
                        Version = 5
                        ,
                        AutoRefreshOnChanges = _preferences.AutoRefreshProxyClassesOnMetadataChanges
                        ,
                        CrmId = entityMetadata.MetadataId.GetValueOrDefault()
                        ,
                        MetadataId = entityMetadata.MetadataId.GetValueOrDefault()
                        ,
                        EntityLogicalName = entityMetadata.LogicalName
                        ,
                        RelativeFilePath = FileHelper.GetRelativePath(_projectDirectoryPath, fileName)
                        ,
                        Project = _project
                        ,
                        ProxyClassGenerationOptions = eProxyClassGenerationOptions.CustomPerProject
                        ,
                        ProxyClassGenerationMethod = _preferences.ProxyClassGenerationMethod
                        ,
                        ProxyClassNamingConvention = _preferences.ProxyClassNamingConvention
                        ,
                        ProxyClassNamingPattern = _preferences.ProxyClassNamingPattern
                    };

                    _project.AddFile(proxyFile);
                }
                else
                {
                    // Update the existing file
                    proxyFile.Version = 5;
                    proxyFile.AutoRefreshOnChanges = _preferences.AutoRefreshProxyClassesOnMetadataChanges;
                    proxyFile.CrmId = entityMetadata.MetadataId.GetValueOrDefault();
                    proxyFile.MetadataId = entityMetadata.MetadataId.GetValueOrDefault();
                    proxyFile.EntityLogicalName = entityMetadata.LogicalName;
                    proxyFile.RelativeFilePath = FileHelper.GetRelativePath(_projectDirectoryPath, fileName);
                    proxyFile.Project = _project;
                    // Entries are always marked CustomPerProject with the effective method and
                    // naming settings, even when those came from organization defaults, so each
                    // file carries the settings it was built with.
                    proxyFile.ProxyClassGenerationOptions = eProxyClassGenerationOptions.CustomPerProject;
                    proxyFile.ProxyClassGenerationMethod = _preferences.ProxyClassGenerationMethod;
                    proxyFile.ProxyClassNamingConvention = _preferences.ProxyClassNamingConvention;
                    proxyFile.ProxyClassNamingPattern = _preferences.ProxyClassNamingPattern;
                }
            }

            // Saves on every call, whether or not an entry changed.
            _project.Save();

            // The result holds exactly one path per entity.
            result.FileNames.Add(fileName);

            return result;

        }

        public List<GenerateProxyFileResult> GenerateAuxillaryFiles()
        {
            var results = new List<GenerateProxyFileResult>();
            // XrmToolkit yields one result, the base class; any other method yields two, the
            // service context then the enums file.
            if (_preferences.ProxyClassGenerationMethod == eProxyClassGenerationMethod.XrmToolkit)
            {
                results.Add(GenerateBaseClass());
            }
            else
            {
                results.Add(GenerateServiceContext());
                results.Add(GenerateEnumsClass());
            }

            return results;
        }

        public static GenerateProxyFileResult GenerateProxyFile(FileController fileController, Project project, CrmOrganization organization, List<Microsoft.Xrm.Sdk.Metadata.EntityMetadata> entityMetadatas, List<SdkMessage> sdkMessages, Microsoft.Xrm.Sdk.Metadata.EntityMetadata entityMetadata, eProgrammingLanguage language, Dictionary<string, string> existingProxyClasses)
        {
            // Resolves settings with the same rule as the constructor.
            var proxyClassGenerationSettings = project.ProjectPreferences.ProxyClassGenerationOptions == eProxyClassGenerationOptions.UseOrganizationDefaults ? organization.OrganizationPreferences : project.ProjectPreferences;
            return GenerateProxyFile(fileController, proxyClassGenerationSettings, project, organization, entityMetadatas, sdkMessages, entityMetadata, language, existingProxyClasses);
        }

        public static GenerateProxyFileResult GenerateProxyFile(FileController fileController, IProxyClassGenerationSettings proxyClassGenerationSettings, Project project, CrmOrganization organization, List<Microsoft.Xrm.Sdk.Metadata.EntityMetadata> entityMetadatas, List<SdkMessage> sdkMessages, Microsoft.Xrm.Sdk.Metadata.EntityMetadata entityMetadata, eProgrammingLanguage language, Dictionary<string, string> existingProxyClasses)
        {
            // A new helper is built per call, so its generators are not reused across calls, while
            // a shared name dictionary still gathers names.
            var helper = new EarlyBoundHelper_Deprecated(fileController, project, organization, entityMetadatas, sdkMessages, language, existingProxyClasses);
            return helper.GenerateProxyFile(entityMetadata);
        }

        public GenerateProxyFileResult GenerateBaseClass()
        {
            var result = new GenerateProxyFileResult();

            // Check to see if the base class file has already been created
            var proxyBaseClassFile = _project.Files.Where(f => f is ProxyBaseClass).Select(f => f as ProxyBaseClass).FirstOrDefault();

            // Generate the class
            if (_xrmToolkitProxyClassHelper == null)
            {
                // The same lazily built helper as in GenerateProxyFile, so whichever runs first
                // creates it.
                _xrmToolkitProxyClassHelper = new WelveLio.CodeGeneration.ProxyClass.ProxyClassHelper(_fileController, _entityMetadatas, _organizationVersion, _language, _preferences);
            }


            // Get the contents of the base class
            var baseClassContents = _xrmToolkitProxyClassHelper.GetBaseClassAndExtensions(_project);


            // Get the filename for the base class
            string filename = _xrmToolkitProxyClassHelper.GetBaseProxyClassFileName(_project);


            // First run: writes to the helper's default path, creating its directory, and adds a
            // ProxyBaseClass entry.
            if (proxyBaseClassFile == null)
            {
                // Determine the directory the base proxy class will reside in
                string directory = _xrmToolkitProxyClassHelper.GetBaseProxyClassDirectory(_project);

                // Make sure the directory exists
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                File.WriteAllText(filename, baseClassContents);

                // Add the file to the project
                proxyBaseClassFile = new ProxyBaseClass()
                {
                    RelativeFilePath = FileHelper.GetRelativePath(_projectDirectoryPath, filename),
                    Version = _currentBaseProxyClassVersion,
                };

                _project.AddFile(proxyBaseClassFile);
            }
            else
            {
                // With an entry present, its stored path replaces the helper's default name, so a
                // moved base class file is rewritten where it is; the directory is not created on
                // this path.
                filename = _fileController.GetFilePath(proxyBaseClassFile);
                File.WriteAllText(filename, baseClassContents);

                // This method does not call _project.Save, so the new or updated entry is
                // persisted only when the project is saved later.
                proxyBaseClassFile.Version = _currentBaseProxyClassVersion;
            }


            result.FileNames.Add(filename);

            return result;
        }

        public GenerateProxyFileResult GenerateServiceContext()
        {
            var result = new GenerateProxyFileResult();

            // Determine the namespace for the file
            string nameSpace = NamingHelper.GetProxyClassNameSpace(_fileController, _preferences.ProxyClassesPath, _project, null);

            // Check to see if the service context is included in this project
            var serviceContextFile = _project.Files.Where(f => f is ServiceContextFile).Select(f => f as ServiceContextFile).FirstOrDefault();

            // For example, a ServiceContextName of ServiceContext with a .cs extension gives
            // ServiceContext.cs in the output folder.
            string fileName = _directoryPath + _preferences.ServiceContextName + _fileExtension;

            // Generate the service context
            if (_crmSvcProxyClassHelper == null)
            {
                _crmSvcProxyClassHelper = new CrmSvcUtil.CrmSvcUtilHelper(_entityMetadatas, _sdkMessages, _language, _preferences);
            }

            _crmSvcProxyClassHelper.GenerateServiceContext(_preferences, _existingProxyClasses, nameSpace, fileName);
            // The path is returned whether or not the generator produced a file.
            result.FileNames.Add(fileName);

            // Add the file to the project
            if (File.Exists(fileName) && serviceContextFile == null)
            {
                serviceContextFile = new ServiceContextFile()
                {
                    RelativeFilePath = FileHelper.GetRelativePath(_projectDirectoryPath, fileName)
                };

                _project.AddFile(serviceContextFile);
            }

            return result;

        }

        public GenerateProxyFileResult GenerateEnumsClass()
        {

            var result = new GenerateProxyFileResult();
            // Determine the namespace for the file
            string nameSpace = NamingHelper.GetProxyClassNameSpace(_fileController, _preferences.ProxyClassesPath, _project, null);

            // Check to see if the option set enums file is included in this project
            var optionSetEnumFile = _project.Files.Where(f => f is OptionSetEnumsFile).Select(f => f as OptionSetEnumsFile).FirstOrDefault();

            string fileName = _directoryPath + _preferences.EnumsFileName + _fileExtension;

            // Generate the enum
            if (_crmSvcProxyClassHelper == null)
            {
                _crmSvcProxyClassHelper = new CrmSvcUtil.CrmSvcUtilHelper(_entityMetadatas, _sdkMessages, _language, _preferences);
            }

            // The generator writes the file; the path goes into the result whether or not a file
            // was produced.
            _crmSvcProxyClassHelper.GenerateEnums(_preferences, _existingProxyClasses, nameSpace, fileName);
            result.FileNames.Add(fileName);

            // Add the file to the project
            if (File.Exists(fileName) && optionSetEnumFile == null)
            {
                // The entry is tagged CrmSvcUtil, the only method that reaches this code through
                // GenerateAuxillaryFiles.
                optionSetEnumFile = new OptionSetEnumsFile()
                {
                    RelativeFilePath = FileHelper.GetRelativePath(_projectDirectoryPath, fileName),
                    ProxyClassGenerationMethod = eProxyClassGenerationMethod.CrmSvcUtil
                };

                _project.AddFile(optionSetEnumFile);
            }

            return result;
        }

    }
}
