using BitFactory.Logging;
using DevExpress.Spreadsheet;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CodeAnalysis.VisualBasic.Syntax;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using WelveLio.Controllers;
using WelveLio.Common.Helpers;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.CodeGeneration.ProxyClass
{
    /// <summary>
    /// Keeps one organization's entity metadata, the output language and the options for a
    /// generation run. Each GetProxyClassContents call builds fresh per-class name dictionaries, so
    /// results from one class do not leak into the next except through the existingClassNames map
    /// the caller supplies.
    /// </summary>
    public class ProxyClassHelper
    {
        #region Private Members

        /// <summary>
        /// List of CRM Organization Entities and their metadata
        /// </summary>
        private List<EntityMetadata> _entityMetadatas;

        /// <summary>
        /// The programming language being used to generate the classes
        /// </summary>
        private eProgrammingLanguage _language;

        /// <summary>
        ///  List of keywords in the selected progamming language. This is used to determine if a custom file or method name is a restricted keyword.
        /// </summary>
        private List<string> _keywords;

        /// <summary>
        /// The Global preferences file from which the Proxy Class settings are obtained
        /// </summary>
        private IProxyClassGlobalOptions _preferences;

        /// <summary>
        /// The current Org version
        /// </summary>
        private Version _organizationVersion;

        /// <summary>
        /// The file controller used to determine if a project contains a specific item
        /// </summary>
        private FileController _fileController;

        /// <summary>
        /// C# method declarations for entity-specific requests (like GrantAccessRequest)
        /// </summary>
        private IList<MethodDeclarationSyntax> _cSharpEntityMethods;

        /// <summary>
        /// VB method definitions for entity-specific requests (like GrantAccessRequest)
        /// </summary>
        private IList<MethodStatementSyntax> _vbEntityMethods;

        /// <summary>
        /// Dictionary of entity-specific requests and the methods related to each request. The key is the entity logical name. The value is a dictionary. The dictionary key is the method name and the dictionary value is the request name.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _entityMethods;
        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileController"></param>
        /// <param name="entityMetadatas"></param>
        public ProxyClassHelper(FileController fileController, List<EntityMetadata> entityMetadatas, Version organizationVersion, eProgrammingLanguage language, IProxyClassGlobalOptions preferences)
        {
            // The metadata list is stored as given and searched by logical name whenever a
            // relationship points at another entity, so it should hold every entity the caller
            // wants related methods typed against.
            this._fileController = fileController;
            this._entityMetadatas = entityMetadatas;
            // The language decides which template files are read and which branch every writer
            // method takes; it cannot change after construction.
            this._language = language;
            this._preferences = preferences;
            // The version is compared with 6.0 and 5.0 below to choose a spreadsheet sheet, and
            // its Major part later decides whether the primary image constant is kept in the
            // template.
            this._organizationVersion = organizationVersion;

            //Initialize Keywords
            if (language == eProgrammingLanguage.CSharp)
            {
                // The keyword list is only used through ValidateNotKeyword, which hands it to
                // NamingHelper together with the language.
                this._keywords = NamingHelper.GetCSharpKeywords();

                // The template file is read and parsed on every construction, so a missing
                // EntityMethods.cs in the templates directory makes the constructor throw before
                // the spreadsheet is touched.
                CSharpSyntaxTree tree = CSharpSyntaxTree.ParseText(File.ReadAllText(FileHelper.FileTemplatesDirectory + "EntityMethods.cs")) as CSharpSyntaxTree;

                // DescendantNodes walks the whole tree, so method declarations nested inside any
                // class or namespace of the template are collected; GetEntitySpecificMethodsText
                // later picks one by matching its identifier text.
                this._cSharpEntityMethods = tree.GetRoot().DescendantNodes().OfType<MethodDeclarationSyntax>().ToList();
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                // The Visual Basic keyword list replaces the C# one; for any other language value
                // the keyword list and both template method lists stay null.
                this._keywords = NamingHelper.GetVBKeyWords();

                // Same parsing step as the C# branch, reading EntityMethods.vb from the templates
                // directory instead.
                VisualBasicSyntaxTree tree = VisualBasicSyntaxTree.ParseText(File.ReadAllText(FileHelper.FileTemplatesDirectory + "EntityMethods.vb")) as VisualBasicSyntaxTree;

                // In the Visual Basic syntax model a MethodStatementSyntax is the Sub or Function
                // header statement, so each collected node is that header rather than the
                // enclosing method block.
                this._vbEntityMethods = tree.GetRoot().DescendantNodes().OfType<MethodStatementSyntax>().ToList();
            }

            //Initialize Entity-Specific Methods
            Workbook entityMethodsWorkbook = new Workbook();
            // The workbook is loaded for both languages; a missing or unreadable
            // EntityMethods.xlsx makes the constructor throw.
            entityMethodsWorkbook.LoadDocument(FileHelper.FileTemplatesDirectory + "EntityMethods.xlsx");

            // The sheet stays null for organization versions below 5.0, and in that case no
            // entity-specific methods are generated for any entity.
            Worksheet entitySheet = null;

            if (this._organizationVersion >= new System.Version(6, 0, 0, 0))
            {
                entitySheet = entityMethodsWorkbook.Worksheets["CRM2013"];
            }
            else if (this._organizationVersion >= new System.Version(5, 0, 0, 0))
            {
                // Only versions from 5.0 up to but not including 6.0 reach this sheet, for example
                // 5.0.9690.
                entitySheet = entityMethodsWorkbook.Worksheets["CRM2011"];
            }

            // The dictionary is created even when no sheet was chosen, so later lookups can call
            // ContainsKey on it without first checking for null.
            this._entityMethods = new Dictionary<string, Dictionary<string, string>>();

            if (entitySheet != null)
            {
                // Rows are read from index 0 until the first row whose column 0 text is empty, so
                // column 0 acts as the end marker and a blank cell there ends the loop even if
                // rows follow; row 0 is read like any other row.
                for (int i = 0; !string.IsNullOrEmpty(entitySheet.Cells[i, 0].DisplayText); i++)
                {
                    // Column 1 holds the entity logical name that becomes the outer key; it is
                    // matched later against EntityMetadata.LogicalName by exact string comparison.
                    string logicalName = entitySheet.Cells[i, 1].DisplayText;
                    // The entity entry is created before column 3 is checked, so an entity can end
                    // up with an empty inner dictionary and then produce no methods.
                    if (!this._entityMethods.ContainsKey(logicalName))
                    {
                        this._entityMethods.Add(logicalName, new Dictionary<string, string>());
                    }

                    // Rows with an empty column 3 add nothing to the inner dictionary; they only
                    // make sure the entity key exists.
                    if (!string.IsNullOrEmpty(entitySheet.Cells[i, 3].DisplayText))
                    {
                        // Column 3 becomes the key that GetEntitySpecificMethodsText matches
                        // against template method identifiers, and column 2 the identifier the
                        // copied method is renamed to. Dictionary.Add throws ArgumentException
                        // when the same column 3 text appears twice for one entity, which aborts
                        // the constructor.
                        this._entityMethods[logicalName].Add(entitySheet.Cells[i, 3].DisplayText, entitySheet.Cells[i, 2].DisplayText);
                    }
                }
            }
        }

        /// <summary>
        /// Get the default directory for generated Proxy Class files.
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public string GetDefaultProxyClassDirectory(Project project = null)
        {
            // Delegates to NamingHelper with the helper's own file controller and the global
            // ProxyClassesPath; the project is optional and passed through by name.
            return NamingHelper.GetDefaultProxyClassDirectory(this._fileController, this._preferences.ProxyClassesPath, project: project);
        }

        /// <summary>
        /// Get the full namespace for a specific project and entity. The project will be used to determine the default customer namespace generally
        /// </summary>
        /// <param name="project">The project for which the proxy class will be generated (if it exists).</param>
        /// <param name="entityLogicalName">The entity logical name for which to generate the namespace.</param>
        /// <returns></returns>
        public string GetProxyClassNameSpace(Project project, string entityLogicalName)
        {
            // Uses the global ProxyClassesPath rather than any project-level option, together with
            // the project and the entity's logical name.
            return NamingHelper.GetProxyClassNameSpace(this._fileController, this._preferences.ProxyClassesPath, project, entityLogicalName);
        }

        /// <summary>
        /// Gets the directory to which to generate the proxy class base file
        /// </summary>
        /// <param name="project">The current project</param>
        /// <returns>Directory to generate proxy class base file</returns>
        public string GetBaseProxyClassDirectory(Project project = null)
        {
            // With no project the directory part stays empty, so the result is the base class path
            // alone, relative to the current working directory when it is not rooted.
            string projectDirectory = string.Empty;

            if (project != null)
                projectDirectory = this._fileController.GetProjectDirectoryPath(project);

            // Leading slashes are trimmed because Path.Combine returns its second argument
            // unchanged when that argument is rooted, which would drop the project directory.
            // Example: project directory C:\Src\App and base path \Proxies\Base give Proxies\Base
            // after trimming and C:\Src\App\Proxies\Base after combining.
            return FileHelper.GetValidPath(Path.Combine(projectDirectory, GetBaseProxyClassPath(this._preferences).TrimStart(new char[] { '\\', '/' })));
        }

        /// <summary>
        /// Get the proxy class base file name and path
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public string GetBaseProxyClassFileName(Project project = null)
        {
            // Project preferences are used only when they implement IProxyClassGlobalOptions;
            // otherwise, and when the project or its preferences are null, the helper's global
            // preferences supply the file name.
            IProxyClassGlobalOptions currOpts = ((project?.ProjectPreferences ?? null) as IProxyClassGlobalOptions) ?? this._preferences;
            // The extension comes from the language, so the same base file name yields a .cs or
            // .vb file; the directory part is computed from the global preferences in
            // GetBaseProxyClassDirectory.
            return FileHelper.GetValidPath(Path.Combine(GetBaseProxyClassDirectory(project), currOpts.BaseProxyClassFileName + this._language.GetFileExtension()));
        }

        /// <summary>
        /// Get the proxy class base namespace
        /// </summary>
        /// <param name="project">The current project</param>
        /// <returns>Proxy class base namespace</returns>
        public string GetBaseProxyClassNameSpace(Project project)
        {
            // get path and name of the base proxy class
            string fileNamePath = this.GetBaseProxyClassFileName(project);
            // Starts empty so the final TrimEnd always has a string, even when the project lookup
            // below fails.
            string baseProxyClassNameSpace = string.Empty;

            // if there is a namespace already, return it
            if (File.Exists(fileNamePath))
            {
                // get the namespace from the existing class
                baseProxyClassNameSpace = FileHelper.GetNamespaceFromFile(fileNamePath);
            }
            else
            {
                // generate namespace based on the base proxy class directory
                baseProxyClassNameSpace = this.GetBaseProxyClassDirectory().Replace("\\\\", "\\").Replace("/", "\\").Replace(" ", "").Replace("\\", ".");
                // The line above turns the project-less base directory into dotted form by
                // collapsing doubled backslashes, turning slashes into backslashes, dropping
                // spaces and turning backslashes into dots; for example Proxy Classes\Base becomes
                // ProxyClasses.Base before NamingHelper makes it a valid namespace. This branch
                // runs only when the base file does not exist yet, so an existing file's namespace
                // always wins on regeneration.
                baseProxyClassNameSpace = NamingHelper.GetValidNameSpace(baseProxyClassNameSpace);

                // if the project is not null, try to get the default namepsace for the project
                try
                {
                    // Any exception from the project lookup or from reading DefaultNamespace is
                    // caught below and logged, leaving the namespace derived from the directory
                    // without a project prefix.
                    IVsProject vsproject = this._fileController.GetVsProject(project);

                    // An empty derived namespace yields the project's default namespace alone;
                    // otherwise the two are joined with a dot, for example MyApp plus Proxies.Base
                    // gives MyApp.Proxies.Base.
                    if (string.IsNullOrWhiteSpace(baseProxyClassNameSpace))
                        baseProxyClassNameSpace = vsproject.DefaultNamespace;
                    else
                        baseProxyClassNameSpace = vsproject.DefaultNamespace + "." + baseProxyClassNameSpace;
                }
                catch (Exception ex)
                {
                    // Logging the exception and carrying on means generation still produces a
                    // namespace; the caller is not told that the project prefix is missing.
                    AssemblyLogger.LogException(ex);
                }
            }

            // Removes trailing dots, such as the one left when the base directory ends in a
            // separator: Proxies\ becomes Proxies. and is returned as Proxies.
            return baseProxyClassNameSpace.TrimEnd('.');
        }

        /// <summary>
        /// Get text representing a proxy class file for a specific entity metadata
        /// </summary>
        /// <param name="project"></param>
        /// <param name="logicalName"></param>
        /// <param name="existingClassNames"></param>
        /// <returns></returns>
        public string GetProxyClassContents(Project project, string logicalName, Dictionary<string, string> existingClassNames)
        {
            // The project must be non-null and its ProjectPreferences must implement
            // IProxyClassGenerationSettings, because the explicit cast throws InvalidCastException
            // otherwise. The metadata is the first entry in the loaded list whose logical name
            // matches exactly.
            return GetProxyClassContents(project, (IProxyClassGenerationSettings)project.ProjectPreferences, _entityMetadatas.FirstOrDefault(m => m.LogicalName == logicalName), existingClassNames);
        }

        /// <summary>
        /// Get text representing a proxy class file for a specific entity using specific proxy class generation settings (rather than those saved in the project)
        /// </summary>
        /// <param name="project"></param>
        /// <param name="proxyClassGenerationSettings"></param>
        /// <param name="logicalName"></param>
        /// <param name="existingClassNames"></param>
        /// <returns></returns>
        public string GetProxyClassContents(Project project, IProxyClassGenerationSettings proxyClassGenerationSettings, string logicalName, Dictionary<string, string> existingClassNames)
        {
            // Same lookup as the overload above, but the naming settings come from the caller
            // instead of the project preferences.
            return GetProxyClassContents(project, proxyClassGenerationSettings, _entityMetadatas.FirstOrDefault(m => m.LogicalName == logicalName), existingClassNames);
        }

        /// <summary>
        /// Get text representing a proxy class file for a specific entity using specific proxy class generation settings (rather than those saved in the project)
        /// </summary>
        /// <param name="project"></param>
        /// <param name="proxyClassGenerationSettings"></param>
        /// <param name="metadata"></param>
        /// <param name="existingClassNames"></param>
        /// <returns></returns>
        public string GetProxyClassContents(Project project, IProxyClassGenerationSettings proxyClassGenerationSettings, EntityMetadata metadata, Dictionary<string, string> existingClassNames)
        {
            // Recomputed on each call, so when the base file exists it is opened and read again
            // for every generated class.
            string baseProxyClassNameSpace = this.GetBaseProxyClassNameSpace(project);
            // The entity namespace comes from the global options and the project, independent of
            // the base namespace; GetProxyTemplateText compares the two to decide whether an extra
            // import is needed.
            string proxyClassNameSpace = this.GetProxyClassNameSpace(project, metadata.LogicalName);

            // Only the naming convention, the naming pattern and the related-entity typing flag
            // are taken from the settings; everything else comes from the helper's constructor
            // state.
            return this.WriteClass(metadata, existingClassNames, proxyClassNameSpace, baseProxyClassNameSpace, proxyClassGenerationSettings.ProxyClassNamingConvention, proxyClassGenerationSettings.ProxyClassNamingPattern, proxyClassGenerationSettings.UseStronglyTypeNameForProxyClassRelatedEntities);
        }

        /// <summary>
        /// Get the entire text for the base proxy class for the generated code file as well as any extensions (like files for N:N relationship classes).
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public string GetBaseClassAndExtensions(Project project)
        {
            //Create Output Template
            string baseProxyClassNameSpace = this.GetBaseProxyClassNameSpace(project);
            // Computed with the same project so the namespace and the file name reflect one set of
            // preferences.
            string baseProxyClassFileName = this.GetBaseProxyClassFileName(project);

            string templateDirectory = FileHelper.FileTemplatesDirectory;

            string templatePathTemp = string.Empty;

            // Only C# and Visual Basic choose a template; for any other language the path stays
            // empty and File.ReadAllText below throws.
            if (this._language == eProgrammingLanguage.CSharp)
            {
                templatePathTemp = templateDirectory + "BaseProxyClass.cs";
            }
            else if (this._language == eProgrammingLanguage.VisualBasic)
            {
                templatePathTemp = templateDirectory + "BaseProxyClass.vb";
            }

            // The whole template is returned after one replacement, so any other text in the base
            // class template reaches the output unchanged.
            string proxyClassTextTemp = File.ReadAllText(templatePathTemp);

            //Set Constants
            if (this._language == eProgrammingLanguage.CSharp)
            {
                // The replacement includes the namespace keyword, so only the namespace
                // declaration changes and other occurrences of ProxyClassNameSpace in the template
                // are left as they are.
                proxyClassTextTemp = proxyClassTextTemp.Replace("namespace ProxyClassNameSpace", "namespace " + baseProxyClassNameSpace);
            }
            else if (this._language == eProgrammingLanguage.VisualBasic)
            {
                // The Visual Basic template is matched on the capitalised Namespace keyword, since
                // Replace is case-sensitive.
                proxyClassTextTemp = proxyClassTextTemp.Replace("Namespace ProxyClassNameSpace", "Namespace " + baseProxyClassNameSpace);
            }

            return proxyClassTextTemp;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Output all the entity properties to a class file
        /// </summary>
        /// <param name="entityMeta"></param>
        private string WriteClass(EntityMetadata entityMeta, Dictionary<string, string> existingClassNames, string nameSpace, string baseProxyClassNameSpace, eProxyClassNamingConvention namingConvention, string proxyClassNamingPattern, bool stronglyTypeNameRelatedEntities)
        {
            // A null map is replaced with an empty one so the relationship writers can call
            // ContainsKey safely; with an empty map every related type falls back to Entity.
            if (existingClassNames == null)
                existingClassNames = new Dictionary<string, string>();

            // Filled by GetPropertiesText with one entry per enum type name, then read by
            // GetEnumsText; keys are the generated enum type names.
            Dictionary<string, EnumAttributeMetadata> enums = new Dictionary<string, EnumAttributeMetadata>();
            // These five names are reserved up front so no attribute property can take them; their
            // empty logical names make GetPropertyNamesText skip them when writing the constants
            // class.
            Dictionary<string, string> propertyNames = new Dictionary<string, string>() { { "Id", "" }, { "LogicalName", "" }, { "ObjectTypeCode", "" }, { "PrimaryIdAttribute", "" }, { "PrimaryNameAttribute", "" } };
            // Shared by the one-to-many and many-to-many writers; keys are generated method names
            // and values are relationship schema names.
            Dictionary<string, string> methodNames = new Dictionary<string, string>();
            // Maps option set names to enum type names, so two attributes that use the same option
            // set share one enum type.
            Dictionary<string, string> enumNames = new Dictionary<string, string>();

            //Entity Specific Variables
            string className = GetValidClassDisplayName(entityMeta, existingClassNames, namingConvention, proxyClassNamingPattern);

            // The namespace is normalised before it reaches the template, and GetProxyTemplateText
            // compares this normalised value with the base namespace.
            nameSpace = NamingHelper.GetValidNameSpace(nameSpace);

            // The template is read first; every later Replace works on this text.
            string proxyTemplateText = GetProxyTemplateText(entityMeta, nameSpace, baseProxyClassNameSpace, className);
            // Must run before GetEnumsText and GetPropertyNamesText, because it is the only step
            // that fills propertyNames, enums and enumNames, which those two read.
            string propertiesText = GetPropertiesText(namingConvention, className, entityMeta, propertyNames, enums, enumNames);
            // One-to-many methods are named before many-to-many ones, so when the two would
            // collide the one-to-many method keeps the plain name.
            string oneToManyRelationshipsText = GetOneToManyRelationshipsText(namingConvention, stronglyTypeNameRelatedEntities, entityMeta, methodNames, existingClassNames);
            // Receives the same methodNames dictionary, now holding the one-to-many names, and
            // adds its own Get, Relate and UnRelate names to it.
            string manyToManyRelationshipsText = GetManyToManyRelationshipsText(entityMeta, methodNames, existingClassNames, namingConvention);
            // Uses the spreadsheet map and template methods loaded by the constructor; entities
            // with no entry produce an empty string.
            string entitySpecificMethodsText = GetEntitySpecificMethodsText(className, entityMeta);
            // Also appends SetState methods when both a statecode and a statuscode enum were
            // collected.
            string enumsText = GetEnumsText(entityMeta, enums);
            // Writes a constants class holding only the attribute property names whose logical
            // name is non-empty.
            string propertyNamesText = GetPropertyNamesText(entityMeta, propertyNames);

            //Replace Tokens
            if (this._language == eProgrammingLanguage.CSharp)
            {
                // Each placeholder is a dummy member declaration in the template; if the template
                // lacks one, Replace leaves the text unchanged and that section is silently absent
                // from the output.
                proxyTemplateText = proxyTemplateText.Replace("public string Properties;", propertiesText);
                proxyTemplateText = proxyTemplateText.Replace("public string OneToManyMethods;", oneToManyRelationshipsText);
                proxyTemplateText = proxyTemplateText.Replace("public string ManyToManyMethods;", manyToManyRelationshipsText);
                // Replaced in the same pass as the other placeholders; the order of these Replace
                // calls does not matter because the inserted texts do not contain the placeholder
                // strings.
                proxyTemplateText = proxyTemplateText.Replace("public string EntitySpecificMethods;", entitySpecificMethodsText);
                proxyTemplateText = proxyTemplateText.Replace("public string Enums;", enumsText);
                proxyTemplateText = proxyTemplateText.Replace("public string PropertyNamesClass;", propertyNamesText);
            }
            else if (this._language == eProgrammingLanguage.VisualBasic)
            {
                // The Visual Basic placeholders are dummy field declarations in Visual Basic
                // syntax, matched exactly as written, including capitalisation.
                proxyTemplateText = proxyTemplateText.Replace("Public Properties As String", propertiesText);
                proxyTemplateText = proxyTemplateText.Replace("Public OneToManyMethods As String", oneToManyRelationshipsText);
                proxyTemplateText = proxyTemplateText.Replace("Public ManyToManyMethods As String", manyToManyRelationshipsText);
                proxyTemplateText = proxyTemplateText.Replace("Public EntitySpecificMethods As String", entitySpecificMethodsText);
                proxyTemplateText = proxyTemplateText.Replace("Public Enums As String", enumsText);
                proxyTemplateText = proxyTemplateText.Replace("Public PropertyNamesClass As String", propertyNamesText);
            }
            else
            {
                // Reached only for a language that is neither C# nor Visual Basic; the section
                // texts above were already built by then.
                throw new NotImplementedException("Please implement the new language in the 'WriteClass' method");
            }

            //Return Output
            return proxyTemplateText;
        }

        /// <summary>
        /// Get the proxy class template text and replace certain key properties
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="nameSpace"></param>
        /// <param name="baseProxyClassNameSpace"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        private string GetProxyTemplateText(EntityMetadata entityMeta, string nameSpace, string baseProxyClassNameSpace, string className)
        {
            // Chosen per language below; an unsupported language throws NotImplementedException
            // before any file is read.
            string templatePathTemp = string.Empty;

            if (this._language == eProgrammingLanguage.CSharp)
                templatePathTemp = FileHelper.FileTemplatesDirectory + "ProxyClassTemplate.cs";
            else if (this._language == eProgrammingLanguage.VisualBasic)
                templatePathTemp = FileHelper.FileTemplatesDirectory + "ProxyClassTemplate.vb";
            else
                throw new NotImplementedException("Please implement the additional language in the 'GetClassTemplates' method of the 'ProxyClassHelper'");

            //Read Proxy Class Text
            string proxyTemplateText = File.ReadAllText(templatePathTemp);

            //Set Constants
            if (nameSpace != baseProxyClassNameSpace)
            {
                // The extra import is added only when the class namespace differs from the base
                // namespace. It is inserted one character before the first using directive, so it
                // lands ahead of the line break that precedes that directive: for text starting
                // with a line break and then using System, the insert index is 0 and the result
                // starts with using Base; followed by the original line.
                if (this._language == eProgrammingLanguage.CSharp)
                    proxyTemplateText = proxyTemplateText.Insert(proxyTemplateText.IndexOf("using ") - 1, string.Format("using {0};", baseProxyClassNameSpace));
                else if (this._language == eProgrammingLanguage.VisualBasic)
                    proxyTemplateText = proxyTemplateText.Insert(proxyTemplateText.IndexOf("Imports ") - 1, string.Format("Imports {0}", baseProxyClassNameSpace));
            }

            // Replaces every occurrence of the token, so the namespace declaration and any other
            // use of the token in the template both get the entity namespace.
            proxyTemplateText = proxyTemplateText.Replace("ProxyClassNameSpace", nameSpace);
            // The class name replaces every occurrence of ProxyClassTemplateName, including
            // constructors and any type references to the class inside the template.
            proxyTemplateText = proxyTemplateText.Replace("ProxyClassTemplateName", className);

            //Replace Basic Namespace Properties
            proxyTemplateText = proxyTemplateText.Replace("LogicalNameString", entityMeta.LogicalName);
            // The template's numeric placeholder receives the entity's object type code, so the
            // metadata must carry a value; reading Value on an empty nullable throws.
            proxyTemplateText = proxyTemplateText.Replace("123456", entityMeta.ObjectTypeCode.Value.ToString());
            proxyTemplateText = proxyTemplateText.Replace("PrimaryIdAttributeString", entityMeta.PrimaryIdAttribute);
            // Primary id and primary name are always substituted; a null primary name makes
            // Replace remove the placeholder text.
            proxyTemplateText = proxyTemplateText.Replace("PrimaryNameAttributeString", entityMeta.PrimaryNameAttribute);

            // The primary image constant is kept only for major version 6 or higher and a
            // non-empty image attribute; otherwise the whole constant declaration is removed.
            if (this._organizationVersion.Major >= 6 && !string.IsNullOrEmpty(entityMeta.PrimaryImageAttribute))
                proxyTemplateText = proxyTemplateText.Replace("PrimaryImageAttributeString", entityMeta.PrimaryImageAttribute ?? "");
            else
            {
                // Both the C# and the Visual Basic declaration are removed regardless of language;
                // only the one matching the template's syntax can be present, so the other Replace
                // does nothing.
                proxyTemplateText = proxyTemplateText.Replace("public const string PrimaryImageAttribute = \"PrimaryImageAttributeString\";", "");
                proxyTemplateText = proxyTemplateText.Replace("Public Const PrimaryImageAttribute As String = \"PrimaryImageAttributeString\"", "");
            }

            // The returned text still contains the section placeholders that WriteClass replaces.
            return proxyTemplateText;
        }

        /// <summary>
        /// Generate the code for the proxy class properties representing the CRM Organization Entity Attributes. Also, specify enum text for any attributes that have a defined list of values.
        /// </summary>
        /// <param name="namingConvention"></param>
        /// <param name="className"></param>
        /// <param name="entityMeta"></param>
        /// <param name="propertyNames"></param>
        /// <param name="enums"></param>
        /// <param name="enumNames"></param>
        /// <returns></returns>
        private string GetPropertiesText(eProxyClassNamingConvention namingConvention, string className, EntityMetadata entityMeta, Dictionary<string, string> propertyNames, Dictionary<string, EnumAttributeMetadata> enums, Dictionary<string, string> enumNames)
        {
            // Sections are written into their own writer starting at indent level 0; the template
            // text around each placeholder supplies any outer indentation.
            IndentedCodeWriter textWriter = new IndentedCodeWriter(" ", 0);

            //Properties
            foreach (AttributeMetadata attributeMetaTemp in entityMeta.Attributes.OrderBy(AttributeTemp => AttributeTemp.DisplayName.ToUserLocalizedString()).ToList())
            {
                // Each call may add to propertyNames, enums and enumNames, which later attributes
                // and later sections then see.
                WritePropertyText(textWriter, entityMeta, namingConvention, className, propertyNames, enums, enumNames, attributeMetaTemp);
            }

            //Return
            return textWriter.ToString();
        }

        /// <summary>
        /// Generate the code for any enums (value lists) that exist in the entity attributes (also includes SetState methods to change the Status and State of a case)
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="enums"></param>
        /// <returns></returns>
        private string GetEnumsText(EntityMetadata entityMeta, Dictionary<string, EnumAttributeMetadata> enums)
        {
            IndentedCodeWriter textWriter = new IndentedCodeWriter(" ", 0);

            // Both names stay null unless an enum built from the statecode or statuscode attribute
            // was collected.
            string stateName = null;
            string statusName = null;

            // Enums are written in the order the dictionary enumerates its keys; each key is a
            // distinct enum type name, so no enum is written twice.
            foreach (string enumTypeName in enums.Keys)
            {
                EnumAttributeMetadata attributeMetadata = enums[enumTypeName];

                //Keep track of state and status codes so we can write the SetState method at the end
                if (attributeMetadata.LogicalName == "statecode")
                    stateName = enumTypeName;
                // The check is by logical name, so any entity with both a statecode and a
                // statuscode picklist gets the SetState methods, not only one particular entity.
                if (attributeMetadata.LogicalName == "statuscode")
                    statusName = enumTypeName;

                // The static WriteEnum overload that takes EnumAttributeMetadata is used here; the
                // entity metadata lets it find the statecode attribute when labelling status
                // options.
                WriteEnum(textWriter, enumTypeName, attributeMetadata, this._language, entityMeta);
            }

            //Write SetState Method (if a case entity)
            if (!string.IsNullOrEmpty(stateName) && !string.IsNullOrEmpty(statusName))
            {
                // The SetState methods are written after all enums, inside the same Enums section
                // of the template.
                WriteSetStateMethod(textWriter, stateName, statusName);
            }

            //Return Enums
            return textWriter.ToString();
        }

        /// <summary>
        /// Get the properties names generated
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="propertyNames"></param>
        /// <returns></returns>
        private string GetPropertyNamesText(EntityMetadata entityMeta, Dictionary<string, string> propertyNames)
        {
            IndentedCodeWriter textWriter = new IndentedCodeWriter(" ", 0);
            // Only C# and Visual Basic produce text; for any other language the method returns an
            // empty string.
            if (this._language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("public static class Properties");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // Iterates every name reserved or added while writing properties, including the
                // five seeded names, which the empty-value check skips.
                foreach (string propertyNameTemp in propertyNames.Keys)
                {
                    // Entries with an empty logical name are skipped, which removes the five
                    // seeded names and any property whose mapping was registered with an empty
                    // logical name.
                    if (!string.IsNullOrEmpty(propertyNames[propertyNameTemp]))
                    {
                        // The constant is still written when no matching attribute is found; only
                        // its documentation comment is left out.
                        AttributeMetadata metaTemp = entityMeta.Attributes.Find(propertyNames[propertyNameTemp]);

                        if (metaTemp != null)
                        {
                            // Newlines in the display name are replaced with spaces so the text
                            // stays on one documentation comment line.
                            textWriter.WriteLine("/// <summary><para>" + FormatXmlText(metaTemp.GetControlDisplayName()?.Replace("\n", " ")) + "</para>");
                            textWriter.WriteLine("/// <para>" + FormatXmlText(propertyNames[propertyNameTemp]) + "</para></summary>");
                        }

                        // Each constant maps the generated property name to its logical name, for
                        // example a property Name with logical name name becomes public const
                        // string Name = "name";.
                        textWriter.WriteLine("public const string " + propertyNameTemp + " = \"" + propertyNames[propertyNameTemp] + "\";");
                    }
                }
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (this._language == eProgrammingLanguage.VisualBasic)
            {
                // Visual Basic uses NotInheritable Class where C# uses a static class, and has no
                // braces, so indentation and End Class mark the block.
                textWriter.WriteLine("Public NotInheritable Class Properties");
                textWriter.Indent++;

                foreach (string propertyNameTemp in propertyNames.Keys)
                {
                    if (!string.IsNullOrEmpty(propertyNames[propertyNameTemp]))
                    {
                        AttributeMetadata metaTemp = entityMeta.Attributes.Find(propertyNames[propertyNameTemp]);

                        if (metaTemp != null)
                        {
                            textWriter.WriteLine("''' <summary><para>" + FormatXmlText(metaTemp.GetControlDisplayName()?.Replace("\n", " ")) + "</para>");
                            textWriter.WriteLine("''' <para>" + FormatXmlText(propertyNames[propertyNameTemp]) + "</para></summary>");
                        }

                        // Same mapping as the C# constant, written as a Visual Basic Const of type
                        // String.
                        textWriter.WriteLine("Public Const " + propertyNameTemp + " As String = \"" + propertyNames[propertyNameTemp] + "\"");
                    }
                }
                textWriter.Indent--;
                textWriter.WriteLine("End Class");
            }

            //Return PropertyNames

            return textWriter.ToString();
        }

        /// <summary>
        /// Create a SetState method that can be used to change the State and Status of a Case entity
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="stateEnumName"></param>
        /// <param name="statusEnumName"></param>
        private void WriteSetStateMethod(IndentedCodeWriter textWriter, string stateEnumName, string statusEnumName)
        {
            // The state and status enum type names come from GetEnumsText; the generated
            // parameters are typed with them so callers can only pass values of those enums.
            if (this._language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("public void SetState(IOrganizationService Service, " + stateEnumName + " State, " + statusEnumName + " Status)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                // The generated code casts both enum values to int before calling the SetState
                // extension on the service, so the enum values must equal the option values, which
                // WriteEnum guarantees by writing each option's numeric value.
                textWriter.WriteLine("Service.SetState(this, (int)State, (int)Status);");
                textWriter.Indent--;
                textWriter.WriteLine("}");

                // C# gets an asynchronous variant that awaits SetStateAsync; the Visual Basic
                // branch below writes only the synchronous method.
                textWriter.WriteLine("public async System.Threading.Tasks.Task SetStateAsync(IOrganizationService Service, " + stateEnumName + " State, " + statusEnumName + " Status)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine(" await Service.SetStateAsync(this, (int)State, (int)Status);");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (this._language == eProgrammingLanguage.VisualBasic)
            {
                // Visual Basic parameters are declared as name As type, and CInt performs the same
                // conversion as the C# casts.
                textWriter.WriteLine("Public Sub SetState(Service As IOrganizationService, State As " + stateEnumName + ", Status As " + statusEnumName + ")");
                textWriter.Indent++;
                textWriter.WriteLine("Service.SetState(Me, CInt(State), CInt(Status))");
                textWriter.Indent--;
                textWriter.WriteLine("End Sub");
            }
        }

        /// <summary>
        /// Generate the code for the one-to-many relationships on entities
        /// </summary>
        /// <param name="namingConvention"></param>
        /// <param name="entityMeta"></param>
        /// <param name="methodNames"></param>
        /// <param name="proxyClassNames"></param>
        private string GetOneToManyRelationshipsText(eProxyClassNamingConvention namingConvention, bool stronglyTypeNameRelatedEntities, EntityMetadata entityMeta, Dictionary<string, string> methodNames, Dictionary<string, string> proxyClassNames)
        {
            //One To Many Relationships
            IndentedCodeWriter textWriter = new IndentedCodeWriter(" ", 0);

            // Relationships are ordered by referencing entity and then schema name, so method
            // names are assigned in a stable order from one run to the next.
            foreach (OneToManyRelationshipMetadata relationshipMeta in entityMeta.OneToManyRelationships.OrderBy(MetaTemp => MetaTemp.ReferencingEntity).ThenBy(MetaTemp => MetaTemp.SchemaName).ToList())
            {
                // Relationships whose referencing entity is not in the loaded metadata are skipped
                // entirely, with no method and no reserved name.
                EntityMetadata referencingEntityMeta = _entityMetadatas.Where(m => m.LogicalName == relationshipMeta.ReferencingEntity).FirstOrDefault();

                if (referencingEntityMeta != null)
                {
                    // The list passed in is a snapshot of names used so far, including those added
                    // by earlier relationships in this loop.
                    string methodName = GetValidOneToManyMethodDisplayName(methodNames.Keys.ToList(), relationshipMeta, referencingEntityMeta, namingConvention);

                    // An exception while recording or writing one relationship is logged below and
                    // the loop moves on to the next relationship.
                    try
                    {
                        // An empty name from NamingHelper means no method is generated for this
                        // relationship.
                        if (!string.IsNullOrEmpty(methodName))
                        {
                            // The name is recorded without the Get prefix; a duplicate key throws
                            // here, the catch logs it, and nothing is written for that
                            // relationship.
                            methodNames.Add(methodName, relationshipMeta.SchemaName);

                            // The prefix is added only after the name is recorded, so later
                            // collision checks compare against the unprefixed name.
                            methodName = "Get" + methodName;

                            // Stays Entity unless the flag is set and the caller's map holds a
                            // class name for the referencing entity.
                            string relatedEntityType = "Entity";

                            // The map key is the referencing entity's logical name and its value
                            // the generated class name, for example contact mapping to Contact.
                            if (proxyClassNames.ContainsKey(relationshipMeta.ReferencingEntity) & stronglyTypeNameRelatedEntities)
                            {
                                relatedEntityType = proxyClassNames[relationshipMeta.ReferencingEntity];
                            }

                            // The column label names the lookup attribute on the related entity
                            // that points back at this one; it is null when that attribute or its
                            // display name is missing.
                            string column = referencingEntityMeta.Attributes.Find(relationshipMeta.ReferencingAttribute)?.DisplayName?.ToUserLocalizedString();

                            if (this._language == eProgrammingLanguage.CSharp)
                            {
                                textWriter.WriteLine("/// <summary>");
                                // The menu label paragraph is written only when a user-localized
                                // label exists, so null labels never reach FormatXmlText.
                                if(!string.IsNullOrEmpty(relationshipMeta.AssociatedMenuConfiguration?.Label?.UserLocalizedLabel?.Label))
                                    textWriter.WriteLine("/// <para>" + FormatXmlText(relationshipMeta.AssociatedMenuConfiguration.Label.ToUserLocalizedString()) + "</para>");
                                // The bold line shows the related type and the lookup column
                                // label, for example Contact (Company Name).
                                textWriter.WriteLine("/// <para><b>" + FormatXmlText(relatedEntityType) + " (" + FormatXmlText(column) + ")</b></para>");
                                textWriter.WriteLine("/// <para>Schema Name: " + FormatXmlText(relationshipMeta.SchemaName) + "</para>");
                                textWriter.WriteLine("/// </summary>");
                                // The generated method filters the referencing entity on its
                                // lookup attribute equal to this record's Id. With a typed related
                                // class the call is generic, such as
                                // GetRelatedOneToManyEntities<Contact>; with Entity, compared
                                // case-insensitively, the non-generic form is used.
                                textWriter.WriteLine("public List<" + relatedEntityType + "> " + methodName + " (IOrganizationService Service, params string[] Columns) { return BaseProxyClass.GetRelatedOneToManyEntities" + (relatedEntityType.ToLowerInvariant() == "entity" ? "" : "<" + relatedEntityType + ">") + "(Service, this.Id, \"" + relationshipMeta.ReferencingEntity + "\", \"" + relationshipMeta.ReferencingAttribute + "\", Columns); }");
                                textWriter.WriteLine("/// <summary>");
                                if (!string.IsNullOrEmpty(relationshipMeta.AssociatedMenuConfiguration?.Label?.UserLocalizedLabel?.Label))
                                    textWriter.WriteLine("/// <para>" + FormatXmlText(relationshipMeta.AssociatedMenuConfiguration.Label.ToUserLocalizedString()) + "</para>");
                                textWriter.WriteLine("/// <para><b>" + FormatXmlText(relatedEntityType) + " (" + FormatXmlText(column) + ")</b></para>");
                                textWriter.WriteLine("/// <para>Schema Name: " + FormatXmlText(relationshipMeta.SchemaName) + "</para>");
                                textWriter.WriteLine("/// </summary>");
                                // A second overload takes a ColumnSet instead of column names and
                                // is otherwise identical to the one above, including its
                                // documentation comment.
                                textWriter.WriteLine("public List<" + relatedEntityType + "> " + methodName + " (IOrganizationService Service, ColumnSet Columns) { return BaseProxyClass.GetRelatedOneToManyEntities" + (relatedEntityType.ToLowerInvariant() == "entity" ? "" : "<" + relatedEntityType + ">") + "(Service, this.Id, \"" + relationshipMeta.ReferencingEntity + "\", \"" + relationshipMeta.ReferencingAttribute + "\", Columns); }");
                            }
                            else if (this._language == eProgrammingLanguage.VisualBasic)
                            {
                                // Visual Basic methods always return List(Of Entity) and call the
                                // non-generic helper, so the strong typing flag has no effect for
                                // this language.
                                textWriter.WriteLine("Public Function " + methodName + "(Service As IOrganizationService, ParamArray Columns As String()) As List(Of Entity)");
                                textWriter.Indent++;
                                textWriter.WriteLine("Return BaseProxyClass.GetRelatedOneToManyEntities(Service, MyBase.Id, \"" + relationshipMeta.ReferencingEntity + "\", \"" + relationshipMeta.ReferencingAttribute + "\", Columns)");
                                textWriter.Indent--;
                                textWriter.WriteLine("End Function");
                                // The Visual Basic ColumnSet overload mirrors the C# one, using
                                // MyBase.Id for this record's id.
                                textWriter.WriteLine("Public Function " + methodName + "(Service As IOrganizationService, Columns As ColumnSet) As List(Of Entity)");
                                textWriter.Indent++;
                                textWriter.WriteLine("Return BaseProxyClass.GetRelatedOneToManyEntities(Service, MyBase.Id, \"" + relationshipMeta.ReferencingEntity + "\", \"" + relationshipMeta.ReferencingAttribute + "\", Columns)");
                                textWriter.Indent--;
                                textWriter.WriteLine("End Function");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The method name is logged with its Get prefix when the failure happened
                        // after the prefix was added, and without it otherwise.
                        AssemblyLogger.LogError("Error creating relationship: " + methodName);
                        AssemblyLogger.LogException(ex);
                    }
                }
            }

            //Return OneToManyRelationships
            return textWriter.ToString();
        }

        /// <summary>
        /// Generate the code for the many-to-many relationships on entities
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="methodNames"></param>
        /// <param name="proxyClassNames"></param>
        private string GetManyToManyRelationshipsText(EntityMetadata entityMeta, Dictionary<string, string> methodNames, Dictionary<string, string> proxyClassNames, eProxyClassNamingConvention namingConvention)
        {
            //Many To Many Relationships
            IndentedCodeWriter textWriter = new IndentedCodeWriter(" ", 0);

            // Relationships are ordered by their first entity's logical name so names are assigned
            // in a stable order; methodNames already holds the one-to-many names at this point.
            foreach (ManyToManyRelationshipMetadata relationshipMeta in entityMeta.ManyToManyRelationships.OrderBy(MetaTemp => MetaTemp.Entity1LogicalName).ToList())
            {
                // NamingHelper gets the full metadata list and the names used so far; an empty
                // result skips the relationship.
                string methodName = NamingHelper.GetValidManyToManyMethodBaseName(entityMeta, relationshipMeta, this._entityMetadatas, methodNames.Keys.ToList(), namingConvention);

                if (!string.IsNullOrEmpty(methodName))
                {
                    // Each of the three prefixed names is checked against the growing list and
                    // registered at once, so the Relate and UnRelate checks also see the name just
                    // added for Get.
                    string tempGetMethodName = ValidateMethodNameDoesNotExist(methodNames.Keys.ToList(), "Get" + methodName);
                    methodNames.Add(tempGetMethodName, relationshipMeta.SchemaName);

                    //Validate that the method does not already exist based on prior entities that were generated.
                    string tempRelateMethodName = ValidateMethodNameDoesNotExist(methodNames.Keys.ToList(), "Relate" + methodName);
                    methodNames.Add(tempRelateMethodName, relationshipMeta.SchemaName);

                    string tempUnRelateMethodName = ValidateMethodNameDoesNotExist(methodNames.Keys.ToList(), "UnRelate" + methodName);
                    methodNames.Add(tempUnRelateMethodName, relationshipMeta.SchemaName);

                    // The related entity is whichever side is not the current entity; for a
                    // relationship from an entity to itself both sides match and the result is
                    // that same entity.
                    string relatedEntityType = entityMeta.LogicalName == relationshipMeta.Entity1LogicalName ? relationshipMeta.Entity2LogicalName : relationshipMeta.Entity1LogicalName;
                    // The related entity is looked up in the loaded metadata by logical name; its
                    // primary id attribute is needed by the generated query below.
                    EntityMetadata relatedEntityMeta = _entityMetadatas.Where(Meta => Meta.LogicalName == relatedEntityType).FirstOrDefault();

                    //Create Method Text
                    string entityName = entityMeta.LogicalName;
                    string primaryIdAttribute = entityMeta.PrimaryIdAttribute;

                    string relatedEntityName = relatedEntityMeta.LogicalName;
                    string relatedEntityPrimaryAttribute = relatedEntityMeta.PrimaryIdAttribute;

                    // The intersect entity is the join table whose rows link the two records; the
                    // generated query passes its name to the base class.
                    string intersectEntityName = relationshipMeta.IntersectEntityName;
                    // When the current entity is Entity1 its intersect attribute is
                    // Entity1IntersectAttribute and the related one is Entity2IntersectAttribute;
                    // the roles swap when the current entity is Entity2.
                    string currentEntityIntersectAttribute = entityMeta.LogicalName == relationshipMeta.Entity1LogicalName ? relationshipMeta.Entity1IntersectAttribute : relationshipMeta.Entity2IntersectAttribute;
                    string relatedEntityIntersectAttribute = entityMeta.LogicalName == relationshipMeta.Entity1LogicalName ? relationshipMeta.Entity2IntersectAttribute : relationshipMeta.Entity1IntersectAttribute;

                    // The menu configuration is taken from the side opposite the current entity:
                    // Entity2's when the current entity is Entity1, and Entity1's otherwise.
                    AssociatedMenuConfiguration currentEntityAssociatedMenuConfiguration = entityMeta.LogicalName == relationshipMeta.Entity1LogicalName ? relationshipMeta.Entity2AssociatedMenuConfiguration : relationshipMeta.Entity1AssociatedMenuConfiguration;

                    // Unlike the one-to-many writer, the related class name is used here whenever
                    // the caller's map contains it, without checking the strong typing setting.
                    string proxyClassType = "Entity";
                    if (proxyClassNames.ContainsKey(relatedEntityType))
                    {
                        proxyClassType = proxyClassNames[relatedEntityType];
                    }

                    if (this._language == eProgrammingLanguage.CSharp)
                    {
                        textWriter.WriteLine("/// <summary>");
                        // The related entity line is written only when a user-localized display
                        // name exists, so null labels never reach FormatXmlText.
                        if(!string.IsNullOrEmpty(relatedEntityMeta?.DisplayName?.UserLocalizedLabel?.Label))
                            textWriter.WriteLine("/// <para>Related Entity: <b>" + FormatXmlText(relatedEntityMeta.DisplayName.UserLocalizedLabel.Label) + "</b></para>");
                        if(!string.IsNullOrEmpty(currentEntityAssociatedMenuConfiguration?.Label?.UserLocalizedLabel?.Label))
                            textWriter.WriteLine("/// <para>" + FormatXmlText(currentEntityAssociatedMenuConfiguration.Label.UserLocalizedLabel.Label)  + "</para>");
                        textWriter.WriteLine("/// <para>N:N Relationship</para>");
                        textWriter.WriteLine("/// <para>Schema Name: " + FormatXmlText(relationshipMeta.SchemaName) + "</para>");
                        textWriter.WriteLine("/// </summary>");
                        // Format slots 0 to 9 take the return type, method name, optional generic
                        // argument, current entity and its id attribute, related entity and its id
                        // attribute, intersect entity, and the two intersect attributes in that
                        // order. Doubled braces are literal braces in the generated method body.
                        textWriter.WriteLine("public List<{0}> {1} (IOrganizationService Service, params string[] Columns) {{ return BaseProxyClass.GetRelatedManyToManyEntities{2}(Service, this, \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", \"{8}\", \"{9}\", Columns); }}", proxyClassType, tempGetMethodName, proxyClassType.ToLowerInvariant() == "entity" ? "" : "<" + proxyClassType + ">", entityName, primaryIdAttribute, relatedEntityName, relatedEntityPrimaryAttribute, intersectEntityName, currentEntityIntersectAttribute, relatedEntityIntersectAttribute);
                        // Same generated query as the overload above with a ColumnSet parameter in
                        // place of column names; both overloads share the name registered for Get.
                        textWriter.WriteLine("public List<{0}> {1} (IOrganizationService Service, ColumnSet Columns) {{ return BaseProxyClass.GetRelatedManyToManyEntities{2}(Service, this, \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", \"{8}\", \"{9}\", Columns); }}", proxyClassType, tempGetMethodName, proxyClassType.ToLowerInvariant() == "entity" ? "" : "<" + proxyClassType + ">", entityName, primaryIdAttribute, relatedEntityName, relatedEntityPrimaryAttribute, intersectEntityName, currentEntityIntersectAttribute, relatedEntityIntersectAttribute);
                        // Relate and UnRelate each get an Entity and an EntityReference overload
                        // that pass the relationship schema name and the items to the service
                        // extension.
                        textWriter.WriteLine("public void " + tempRelateMethodName + " (IOrganizationService Service, params Entity[] Items) { Service.RelateEntities(this, \"" + relationshipMeta.SchemaName + "\", Items); }");
                        textWriter.WriteLine("public void " + tempRelateMethodName + " (IOrganizationService Service, params EntityReference[] Items) { Service.RelateEntities(this, \"" + relationshipMeta.SchemaName + "\", Items); }");
                        textWriter.WriteLine("public void " + tempUnRelateMethodName + " (IOrganizationService Service, params Entity[] Items) { Service.UnRelateEntities(this, \"" + relationshipMeta.SchemaName + "\", Items); }");
                        textWriter.WriteLine("public void " + tempUnRelateMethodName + " (IOrganizationService Service, params EntityReference[] Items) { Service.UnRelateEntities(this, \"" + relationshipMeta.SchemaName + "\", Items); }");
                    }
                    else if (this._language == eProgrammingLanguage.VisualBasic)
                    {
                        // Visual Basic uses the related class name in the return type as well, and
                        // Of syntax for the generic argument of the base class call.
                        textWriter.WriteLine("Public Function " + tempGetMethodName + "(Service As IOrganizationService, ParamArray Columns As String()) As List(Of " + proxyClassType + ")");
                        textWriter.Indent++;
                        // Format slot 0 here is the optional (Of Type) argument, so slots 1 to 7
                        // hold the same seven names as C# slots 3 to 9.
                        textWriter.WriteLine("Return BaseProxyClass.GetRelatedManyToManyEntities{0}(Service, Me, \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", Columns)", proxyClassType.ToLowerInvariant() == "entity" ? "" : "(Of " + proxyClassType + ")", entityName, primaryIdAttribute, relatedEntityName, relatedEntityPrimaryAttribute, intersectEntityName, currentEntityIntersectAttribute, relatedEntityIntersectAttribute);
                        textWriter.Indent--;
                        textWriter.WriteLine("End Function");
                        textWriter.WriteLine("Public Function " + tempGetMethodName + "(Service As IOrganizationService, Columns As ColumnSet) As List(Of " + proxyClassType + ")");
                        textWriter.Indent++;
                        textWriter.WriteLine("Return BaseProxyClass.GetRelatedManyToManyEntities{0}(Service, Me, \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", Columns)", proxyClassType.ToLowerInvariant() == "entity" ? "" : "(Of " + proxyClassType + ")", entityName, primaryIdAttribute, relatedEntityName, relatedEntityPrimaryAttribute, intersectEntityName, currentEntityIntersectAttribute, relatedEntityIntersectAttribute);
                        textWriter.Indent--;
                        textWriter.WriteLine("End Function");
                        // The four Relate and UnRelate subs mirror the C# overloads, using
                        // ParamArray for the item lists and Me for the current record.
                        textWriter.WriteLine("Public Sub " + tempRelateMethodName + "(Service As IOrganizationService, ParamArray Items As Entity())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.RelateEntities(Me, \"" + relationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                        textWriter.WriteLine("Public Sub " + tempRelateMethodName + "(Service As IOrganizationService, ParamArray Items As EntityReference())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.RelateEntities(Me, \"" + relationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                        textWriter.WriteLine("Public Sub " + tempUnRelateMethodName + "(Service As IOrganizationService, ParamArray Items As Entity())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.UnRelateEntities(Me, \"" + relationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                        textWriter.WriteLine("Public Sub " + tempUnRelateMethodName + "(Service As IOrganizationService, ParamArray Items As EntityReference())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.UnRelateEntities(Me, \"" + relationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                    }
                }
            }

            //Return ManyToManyRelationships
            return textWriter.ToString();
        }

        /// <summary>
        /// Returns the requested name or the first free numbered form, and does not add the result
        /// to the list; callers register it themselves.
        /// </summary>
        private string ValidateMethodNameDoesNotExist(List<string> methodNames, string methodName)
        {
            // Numbering starts at 2 because the increment happens before the first suffixed name
            // is built: with GetContacts and GetContacts2 taken, the loop tries GetContacts2 and
            // then returns GetContacts3.
            int inc = 1;
            string newName = methodName;
            while (methodNames.Contains(newName))
            {
                inc++;
                newName = methodName + inc.ToString();
            }
            methodName = newName;
            return methodName;
        }

        /// <summary>
        /// Output enumerated values for picklist attributes
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="enumTypeName"></param>
        /// <param name="attributeMetadata"></param>
        /// <param name="language"></param>
        private static void WriteEnum(IndentedCodeWriter textWriter, string enumTypeName, EnumAttributeMetadata attributeMetadata, eProgrammingLanguage language, EntityMetadata entityMeta)
        {
            // Options are written in the order the option set stores them, and each keeps its
            // numeric value in the generated enum.
            OptionMetadataCollection options = attributeMetadata.OptionSet.Options;
            EnumAttributeMetadata stateAttribute = null;

            // Status attributes look up the entity's statecode attribute so each status option can
            // be labelled with the state it belongs to; the as cast yields null if that attribute
            // is not an enum attribute.
            if (attributeMetadata is StatusAttributeMetadata)
            {
                stateAttribute = (from MetaTemp in entityMeta.Attributes where MetaTemp.LogicalName == "statecode" select MetaTemp as EnumAttributeMetadata).FirstOrDefault();
            }

            if (language == eProgrammingLanguage.CSharp)
            {
                // C# needs braces around enum members while Visual Basic closes the block with End
                // Enum, so the opening differs per language.
                textWriter.WriteLine("public enum " + enumTypeName);
                textWriter.WriteLine("{");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("Public Enum " + enumTypeName);
            }
            textWriter.Indent++;

            // The list is handed to NamingHelper with each option so names stay unique within this
            // one enum; it is not shared across enums.
            List<string> enumValueNames = new List<string>();
            // Tracks whether a C# member has been written yet, so a separating comma goes before
            // every member except the first.
            bool first = true;
            for (int i = 0; i < options.Count; i++)
            {
                OptionMetadata option = options[i];

                // The option label in the user's language is the source of the member name; an
                // empty result skips the option.
                string optionName = NamingHelper.GetValidEnumOptionName(option.Label.ToUserLocalizedString(), enumValueNames, language);

                if (!string.IsNullOrEmpty(optionName))
                {
                    // If there is a statuscode attribute and a matching statecode attribute present in the entity metadata, 
                    //  enum names are caused by joining the status label and state label because otherwise it's possible to get duplicates 
                    //  because status options have numbers higher than 2 
                    if (option is StatusOptionMetadata && stateAttribute != null)
                    {
                        // Applies only to status options when the statecode attribute was found;
                        // each status option names the state value it belongs to.
                        StatusOptionMetadata StatusMetadata = option as StatusOptionMetadata;
                        // The matching state option is the one whose value equals the status
                        // option's State; if none matches the plain label name is kept.
                        var stateOption = stateAttribute.OptionSet.Options.Where(StateOption => StateOption.Value == StatusMetadata.State).FirstOrDefault();

                        if (stateOption != null)
                        {
                            // The plain name is removed before asking again, so the combined name
                            // is checked only against other members' names.
                            enumValueNames.Remove(optionName);
                            // The combined text is the status label, an underscore and the state
                            // label, for example Pending_Active for a status labelled Pending
                            // under a state labelled Active, which NamingHelper then makes valid
                            // and unique.
                            optionName = NamingHelper.GetValidEnumOptionName(optionName + "_" + stateOption.Label.ToUserLocalizedString(), enumValueNames, language);
                        }
                    }

                    // Checked again because the combined name can itself come back empty; in that
                    // case the option is skipped and first stays unchanged.
                    if (!string.IsNullOrEmpty(optionName))
                    {
                        // The comma goes on its own line before the next member, after the
                        // previous member was written without a line end.
                        if (language == eProgrammingLanguage.CSharp && !first)
                        {
                            textWriter.WriteLine(", ");
                        }

                        first = false;

                        // Each member gets a documentation comment with label and value, plus a
                        // Description attribute holding the escaped label so the label text is
                        // available at runtime.
                        if (language == eProgrammingLanguage.CSharp)
                        {
                            textWriter.WriteLine("///<summary><para>" + FormatXmlText(option.Label.ToUserLocalizedString(), language) + "</para>");
                            textWriter.WriteLine("///<para>Value = " + FormatXmlText(option.Value.ToString(), language) + "</para></summary>");
                            textWriter.WriteLine("[Description(\"" + option.Label.ToUserLocalizedString().EscapeInvalidCharacters(language) + "\")]");
                        }
                        else if (language == eProgrammingLanguage.VisualBasic)
                        {
                            textWriter.WriteLine("'''<summary><para>" + FormatXmlText(option.Label.ToUserLocalizedString(), language) + "</para>");
                            textWriter.WriteLine("'''<para>Value = " + FormatXmlText(option.Value.ToString(), language) + "</para></summary>");
                            textWriter.WriteLine("<Description(\"" + option.Label.ToUserLocalizedString().EscapeInvalidCharacters(language) + "\")> _");
                        }

                        // option.Value is a nullable int, and Value reads the number; for example
                        // a label Active with value 0 becomes Active = 0.
                        string writeText = string.Format("{0} = {1}", optionName, option.Value.Value);
                        if (language == eProgrammingLanguage.CSharp)
                        {
                            // C# members are written without a line end so the comma written
                            // before the next member, or the line end written after the loop,
                            // completes the line.
                            textWriter.Write(writeText);
                        }
                        else if (language == eProgrammingLanguage.VisualBasic)
                        {
                            // Visual Basic members need no separators, so each one ends its own
                            // line.
                            textWriter.WriteLine(writeText);
                        }
                    }
                }
            }

            if (language == eProgrammingLanguage.CSharp)
            {
                // Ends the last member's line before the closing brace is written at the outer
                // indent.
                textWriter.WriteLine("");
                textWriter.Indent--;

                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                // Visual Basic needs no extra line end here because every member was written with
                // WriteLine.
                textWriter.Indent--;

                textWriter.WriteLine("End Enum");
            }
        }

        /// <summary>
        /// Output enumerated values in a picklist string
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="enumTypeName"></param>
        /// <param name="language"></param>
        /// <param name="enumValues"></param>
        private static void WriteEnum(IndentedTextWriter textWriter, string enumTypeName, eProgrammingLanguage language, List<EnumValue> enumValues)
        {
            //Create Enum
            if (language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("public enum " + enumTypeName);
                textWriter.WriteLine("{");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("Public Enum " + enumTypeName);
            }
            textWriter.Indent++;

            List<string> enumValueNames = new List<string>();
            // Same layout as the overload above but fed from a list of names, labels and values
            // instead of option metadata, and writing to an IndentedTextWriter.
            for (int i = 0; i < enumValues.Count; i++)
            {
                EnumValue enumValue = enumValues[i];

                // An empty valid name skips the value; names are kept unique within this enum
                // through enumValueNames.
                string valueName = NamingHelper.GetValidEnumOptionName(enumValue.Name, enumValueNames, language);

                if (!string.IsNullOrEmpty(valueName))
                {
                    // The comma is tied to the list index rather than to whether a member was
                    // already written.
                    if (language == eProgrammingLanguage.CSharp && i > 0)
                    {
                        textWriter.WriteLine(", ");
                    }

                    if (language == eProgrammingLanguage.CSharp)
                    {
                        textWriter.WriteLine("///<summary><para>" + FormatXmlText(enumValue.DisplayName, language) + "</para>");
                        textWriter.WriteLine("///<para>Value = " + FormatXmlText(enumValue.Value.ToString(), language) + "</para></summary>");
                        textWriter.WriteLine("[Description(\"" + enumValue.DisplayName.EscapeInvalidCharacters(language) + "\")]");
                    }
                    else if (language == eProgrammingLanguage.VisualBasic)
                    {
                        textWriter.WriteLine("'''<summary><para>" + FormatXmlText(enumValue.DisplayName, language) + "</para>");
                        textWriter.WriteLine("'''<para>Value = " + FormatXmlText(enumValue.Value.ToString(), language) + "</para></summary>");
                        textWriter.WriteLine("<Description(\"" + enumValue.DisplayName.EscapeInvalidCharacters(language) + "\")> _");
                    }

                    // The stored integer is written as the member value, so the enum matches the
                    // source list numerically.
                    string writeText = string.Format("{0} = {1}", valueName, enumValue.Value);
                    if (language == eProgrammingLanguage.CSharp)
                    {
                        textWriter.Write(writeText);
                    }
                    else if (language == eProgrammingLanguage.VisualBasic)
                    {
                        textWriter.WriteLine(writeText);
                    }
                }
            }

            if (language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("");
                textWriter.Indent--;

                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.Indent--;

                textWriter.WriteLine("End Enum");
            }
        }

        /// <summary>
        /// Holds one named value for the list-based WriteEnum overload: Name feeds the member name,
        /// DisplayName the comment and Description attribute, and Value the number.
        /// </summary>
        private class EnumValue
        {
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public string Description { get; set; }
            public int Value { get; set; }
        }

        /// <summary>
        /// Write the text for a specific property of an entityMetadata
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="className"></param>
        /// <param name="entityMeta"></param>
        /// <param name="namingConvention"></param>
        /// <param name="propertyNames"></param>
        /// <param name="enums"></param>
        /// <param name="enumNames"></param>
        /// <param name="attributeMetaTemp"></param>
        private void WritePropertyText(IndentedCodeWriter textWriter, EntityMetadata entityMeta, eProxyClassNamingConvention namingConvention, string className, Dictionary<string, string> propertyNames, Dictionary<string, EnumAttributeMetadata> enums, Dictionary<string, string> enumNames, AttributeMetadata attributeMetaTemp)
        {
            // The logical name is the key used for every generated getter and setter and for the
            // constants class entry.
            string logicalName = attributeMetaTemp.LogicalName;
            // The candidate property name is computed against names already used in this class; an
            // empty result skips the attribute without registering anything.
            string propertyName = GetValidPropertyDisplayName(entityMeta, propertyNames.Keys.ToList(), className, attributeMetaTemp, namingConvention);

            if (string.IsNullOrEmpty(propertyName))
                return;

            // Attribute kinds GetPropertyType does not map return null and are skipped at the
            // check below.
            string propertyType = GetPropertyType(attributeMetaTemp, this._language);

            string nullablePropertyType = GetNullablePropertyType(attributeMetaTemp, this._language);

            // An attribute is read-only when it is valid for neither create nor update; a null
            // flag counts as false, so IsValidForCreate null with IsValidForUpdate true still
            // yields a writable property.
            bool isReadOnly = !(attributeMetaTemp.IsValidForCreate.GetValueOrDefault() || attributeMetaTemp.IsValidForUpdate.GetValueOrDefault());

            // The type check comes after the name is computed but before the name is registered,
            // so unmapped attributes do not reserve a property name.
            if (string.IsNullOrEmpty(propertyType) || string.IsNullOrEmpty(nullablePropertyType))
                return;

            try
            {
                // A duplicate name throws ArgumentException, which is swallowed, so the first
                // logical name registered under that property name is kept in the constants class.
                propertyNames.Add(propertyName, logicalName);
            }
            catch (Exception)
            {
                //Ignore
            }

            //Length or Precision
            string lengthOrPrecision = string.Empty;

            //Min and Max Values
            string minValue = string.Empty;
            // All three strings stay empty unless the attribute kind below supplies them, and the
            // writers omit any comment line or setter check whose value is empty.
            string maxValue = string.Empty;

            // Numbers are formatted with the invariant culture so the generated source always uses
            // a dot as decimal separator; under a culture with comma separators 1.5 would
            // otherwise become 1,5 and break the generated code.
            if (attributeMetaTemp is StringAttributeMetadata) //String/Memo
            {
                // The maximum length of a text attribute is later used both in the documentation
                // and in the length-checked setter.
                lengthOrPrecision = ((StringAttributeMetadata)attributeMetaTemp).MaxLength.HasValue ? ((StringAttributeMetadata)attributeMetaTemp).MaxLength.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }
            else if (attributeMetaTemp is MemoAttributeMetadata)
            {
                lengthOrPrecision = ((MemoAttributeMetadata)attributeMetaTemp).MaxLength.HasValue ? ((MemoAttributeMetadata)attributeMetaTemp).MaxLength.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }
            else if (attributeMetaTemp is IntegerAttributeMetadata) //Integer
            {
                // Integer attributes supply only bounds, so their property gets a range-checked
                // setter when both bounds are present.
                minValue = ((IntegerAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((IntegerAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                maxValue = ((IntegerAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((IntegerAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }
            else if (attributeMetaTemp is DecimalAttributeMetadata) //Decimal
            {
                // Decimal attributes supply precision and both bounds; the precision appears only
                // in the documentation comment.
                lengthOrPrecision = ((DecimalAttributeMetadata)attributeMetaTemp).Precision.HasValue ? ((DecimalAttributeMetadata)attributeMetaTemp).Precision.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                minValue = ((DecimalAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((DecimalAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                maxValue = ((DecimalAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((DecimalAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }
            else if (attributeMetaTemp is MoneyAttributeMetadata) //Money
            {
                // Money attributes supply the same three values, which flow to both the decimal
                // wrapper property and the underlying Money property.
                lengthOrPrecision = ((MoneyAttributeMetadata)attributeMetaTemp).Precision.HasValue ? ((MoneyAttributeMetadata)attributeMetaTemp).Precision.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                minValue = ((MoneyAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((MoneyAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                maxValue = ((MoneyAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((MoneyAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }
            else if (attributeMetaTemp is DoubleAttributeMetadata) //Double
            {
                // Double attributes follow the same pattern as decimals, with precision documented
                // and bounds used for range checking.
                lengthOrPrecision = ((DoubleAttributeMetadata)attributeMetaTemp).Precision.HasValue ? ((DoubleAttributeMetadata)attributeMetaTemp).Precision.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                minValue = ((DoubleAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((DoubleAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                maxValue = ((DoubleAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((DoubleAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
            }

            //1.) Multi-Select Picklist
            if (attributeMetaTemp is MultiSelectPicklistAttributeMetadata &&
                !(attributeMetaTemp is EntityNameAttributeMetadata) &&
                ((EnumAttributeMetadata)attributeMetaTemp).OptionSet != null &&
                ((EnumAttributeMetadata)attributeMetaTemp).OptionSet.Options.Count > 0)
            {
                // The multi-select case is checked before the plain picklist case because a
                // multi-select attribute is also an EnumAttributeMetadata and would otherwise take
                // the single-value branch.
                OptionSetMetadata option = ((EnumAttributeMetadata)attributeMetaTemp).OptionSet;

                // Without an option set display name nothing at all is written for the attribute,
                // although its property name was already registered above.
                if (!string.IsNullOrEmpty(option?.DisplayName?.ToUserLocalizedString()))
                {
                    // The enum type name is shared by every attribute that uses the same option
                    // set, as keyed by option set name in enumNames.
                    string enumTypeName = GetEnumTypeName(enumNames, attributeMetaTemp as EnumAttributeMetadata);
                    // The identifier escape characters are stripped before adding the suffix,
                    // since C# uses a leading @ and Visual Basic square brackets for keyword
                    // names: @event becomes event_OptionSetValues.
                    string optionSetPropertyName = propertyName.Replace("[", "").Replace("]", "").Replace("@", "") + "_OptionSetValues";

                    // The enum-list property wraps the raw option set collection property written
                    // at the next step, converting in both directions.
                    WriteMultiSelectEnumPropertyText(textWriter, propertyName, logicalName, optionSetPropertyName, isReadOnly, enumTypeName, this._language);

                    //Add Enum to List so it can be output later
                    if (attributeMetaTemp is EnumAttributeMetadata)
                    {
                        // Each enum type is recorded once, so an option set shared by several
                        // attributes produces a single enum in the Enums section.
                        if (!enums.ContainsKey(enumTypeName))
                            enums.Add(enumTypeName, attributeMetaTemp as EnumAttributeMetadata);
                    }

                    // The raw OptionSetValueCollection property is written under the suffixed name
                    // and carries the same logical name as the enum-list property.
                    WritePropertyText(textWriter, attributeMetaTemp, optionSetPropertyName, logicalName, isReadOnly, propertyType, nullablePropertyType, lengthOrPrecision, minValue, maxValue, this._language);
                }
            }
            //2.) Picklist
            else if (attributeMetaTemp is EnumAttributeMetadata &&
                    !(attributeMetaTemp is EntityNameAttributeMetadata) &&
                    ((EnumAttributeMetadata)attributeMetaTemp).OptionSet != null &&
                    ((EnumAttributeMetadata)attributeMetaTemp).OptionSet.Options.Count > 0)
            {
                // Covers every enum attribute except entity names, including state and status
                // attributes; entity name attributes fall through to the plain string property.
                OptionSetMetadata option = ((EnumAttributeMetadata)attributeMetaTemp).OptionSet;

                if (!string.IsNullOrEmpty(option?.DisplayName?.ToUserLocalizedString()))
                {
                    string enumTypeName = GetEnumTypeName(enumNames, attributeMetaTemp as EnumAttributeMetadata);
                    // The single-value suffix differs from the multi-select one, so a raw property
                    // might be StatusCode_OptionSetValue.
                    string optionSetPropertyName = propertyName.Replace("[", "").Replace("]", "").Replace("@", "") + "_OptionSetValue";

                    // The nullable enum property wraps the raw OptionSetValue property written
                    // next, converting to and from the option value.
                    WriteEnumPropertyText(textWriter, propertyName, logicalName, optionSetPropertyName, isReadOnly, enumTypeName, this._language);

                    //Add Enum to List so it can be output later
                    if (attributeMetaTemp is EnumAttributeMetadata)
                    {
                        if (!enums.ContainsKey(enumTypeName))
                            enums.Add(enumTypeName, attributeMetaTemp as EnumAttributeMetadata);
                    }

                    // The raw property keeps the attribute's read-only setting, so a read-only
                    // picklist gets neither an enum setter nor a raw setter.
                    WritePropertyText(textWriter, attributeMetaTemp, optionSetPropertyName, logicalName, isReadOnly, propertyType, nullablePropertyType, lengthOrPrecision, minValue, maxValue, this._language);

                    // Only the @ escape is removed here, so square brackets from a Visual Basic
                    // escape stay in the custom name; the _Text suffix is appended to this name.
                    string customPropertyName = propertyName.Replace("@", "");

                    // The text lookup methods are written only for C#; the call still happens for
                    // Visual Basic but produces nothing.
                    WriteOptionSetMethod(textWriter, customPropertyName, optionSetPropertyName, attributeMetaTemp.LogicalName, this._language);
                }
            }
            else if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                //Handle Decimal as Money Instead
                WriteMoneyPropertyText(textWriter, propertyName, logicalName, propertyName + "Money", lengthOrPrecision, minValue, maxValue, isReadOnly, this._language);

                // Money attributes get two properties: a nullable decimal under the plain name and
                // the raw Money property under the same name plus Money, for example Revenue and
                // RevenueMoney.
                WritePropertyText(textWriter, attributeMetaTemp, propertyName + "Money", logicalName, isReadOnly, propertyType, nullablePropertyType, lengthOrPrecision, minValue, maxValue, this._language);
            }

            //3.) Primary Key
            else if (attributeMetaTemp.AttributeType == AttributeTypeCode.Uniqueidentifier && entityMeta.PrimaryIdAttribute == logicalName)
            {
                // A uniqueidentifier that is the entity's primary id becomes a Guid property tied
                // to the base record's Id; other uniqueidentifier attributes fall to the general
                // branch as Guid properties.
                WriteKeyPropertyText(textWriter, propertyName, logicalName, this._language);
            }
            //6.) Any Other Type
            else
            {
                // Strings, numbers, dates, booleans, lookups, party lists and entity names all end
                // here and get a typed property over the record's attribute collection.
                WritePropertyText(textWriter, attributeMetaTemp, propertyName, logicalName, isReadOnly, propertyType, nullablePropertyType, lengthOrPrecision, minValue, maxValue, this._language);
            }
        }

        /// <summary>
        /// Write the text for an attribute to the output file
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="attributeMetaTemp"></param>
        /// <param name="propertyName"></param>
        /// <param name="logicalName"></param>
        /// <param name="readOnly"></param>
        /// <param name="propertyType"></param>
        /// <param name="nullablePropertyType"></param>
        /// <param name="lengthOrPrecision"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="language"></param>
        private static void WritePropertyText(IndentedCodeWriter textWriter, AttributeMetadata attributeMetaTemp, string propertyName, string logicalName, bool readOnly, string propertyType, string nullablePropertyType, string lengthOrPrecision, string minValue, string maxValue, eProgrammingLanguage language)
        {
            // Both the C# and Visual Basic branches require a non-empty property type; otherwise
            // nothing is written.
            if (!string.IsNullOrEmpty(propertyType) && language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("///<summary>");
                textWriter.WriteLine("///<para>Logical Name: " + FormatXmlText(logicalName, language) + "</para>");
                if (!string.IsNullOrEmpty(minValue))
                {
                    textWriter.WriteLine("///<para>Minimum Value: " + minValue + "</para>");
                }
                if (!string.IsNullOrEmpty(maxValue))
                {
                    textWriter.WriteLine("///<para>Maximum Value: " + maxValue + "</para>");
                }
                if (!string.IsNullOrEmpty(lengthOrPrecision))
                {
                    // The comparison is lower-cased so the Visual Basic String type name is
                    // recognised as well, and only string properties describe the value as a
                    // character length.
                    if (propertyType.ToLowerInvariant() == "string")
                    {
                        textWriter.WriteLine("///<para>Max Length: " + lengthOrPrecision + " characters</para>");
                    }
                    else
                    {
                        textWriter.WriteLine("///<para>Precision: " + lengthOrPrecision + "</para>");
                    }
                }
                // Boolean attributes also document the labels of their true and false options; the
                // Visual Basic branch below leaves these lines out.
                if (attributeMetaTemp is BooleanAttributeMetadata)
                {
                    BooleanAttributeMetadata booleanTempAttribute = attributeMetaTemp as BooleanAttributeMetadata;
                    textWriter.WriteLine(string.Format("///<para>True = {0}</para>", booleanTempAttribute.OptionSet.TrueOption.Label.ToUserLocalizedString()));
                    textWriter.WriteLine(string.Format("///<para>False = {0}</para>", booleanTempAttribute.OptionSet.FalseOption.Label.ToUserLocalizedString()));
                }
                textWriter.WriteLine("///</summary>");

                // The logical name attribute ties the generated property to its attribute so the
                // record's column can be found from the property.
                textWriter.WriteLine("[AttributeLogicalNameAttribute(\"" + logicalName + "\")]");
                textWriter.WriteLine("public " + nullablePropertyType + " " + propertyName);
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // The getter reads the attribute through the base class's generic GetPropertyValue
                // using the nullable type, so a missing value comes back as null.
                textWriter.WriteLine("get { return this.GetPropertyValue<" + nullablePropertyType + ">(\"" + logicalName + "\"); }");

                // Read-only attributes get no setter, producing a get-only C# property.
                if (!readOnly)
                {
                    if (propertyType.ToLowerInvariant() == "string" && !string.IsNullOrEmpty(lengthOrPrecision))
                    {
                        // Strings with a known maximum length use the setter overload that also
                        // receives the length, for example set { this.SetPropertyValue("name",
                        // value, 100, "Name"); }.
                        textWriter.WriteLine("set { this.SetPropertyValue(\"" + logicalName + "\", value, " + lengthOrPrecision + ", \"" + propertyName + "\"); }");
                    }
                    else if (!string.IsNullOrEmpty(minValue) && !string.IsNullOrEmpty(maxValue) &&
                             (
                              propertyType.ToLowerInvariant() == "int" ||
                              propertyType.ToLowerInvariant() == "decimal" ||
                              propertyType.ToLowerInvariant() == "double"))
                    {
                        // Integer, decimal and double properties with both bounds use the
                        // range-checked overload, each bound cast to the non-nullable type, for
                        // example (int)0 and (int)100; long properties do not match these type
                        // names and use the generic setter.
                        textWriter.WriteLine("set { this.SetPropertyValue(\"" + logicalName + "\", (" + nullablePropertyType + ")value, (" + propertyType + ")" + minValue + ", (" + propertyType + ")" + maxValue + ", \"" + propertyName + "\"); }");
                    }
                    else if (propertyType.ToLowerInvariant() == "money")
                    {
                        // Money properties pass their bounds cast to decimal alongside the value
                        // cast to the nullable property type.
                        textWriter.WriteLine("set { this.SetPropertyValue(\"" + logicalName + "\", (" + nullablePropertyType + ")value, (decimal)" + minValue + ", (decimal)" + maxValue + ", \"" + propertyName + "\"); }");
                    }
                    else
                    {
                        // Every other writable property uses the generic setter that takes only
                        // the value and the property name.
                        textWriter.WriteLine("set { this.SetPropertyValue<" + nullablePropertyType + ">(\"" + logicalName + "\", value, \"" + propertyName + "\"); }");
                    }
                }

                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (!string.IsNullOrEmpty(propertyType) && language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("'''<summary>");
                textWriter.WriteLine("'''<para>Logical Name: " + FormatXmlText(logicalName, language) + "</para>");
                if (!string.IsNullOrEmpty(minValue))
                {
                    textWriter.WriteLine("'''<para>Minimum Value: " + minValue + "</para>");
                }
                if (!string.IsNullOrEmpty(maxValue))
                {
                    textWriter.WriteLine("'''<para>Maximum Value: " + maxValue + "</para>");
                }
                if (!string.IsNullOrEmpty(lengthOrPrecision))
                {
                    if (propertyType.ToLowerInvariant() == "string")
                    {
                        textWriter.WriteLine("'''<para>Max Length: " + lengthOrPrecision + " characters</para>");
                    }
                    else
                    {
                        textWriter.WriteLine("'''<para>Precision: " + lengthOrPrecision + "</para>");
                    }
                }
                textWriter.WriteLine("'''</summary>");

                // The trailing underscore continues the attribute onto the property line, which
                // Visual Basic requires for a separate attribute line.
                textWriter.WriteLine(string.Format("<AttributeLogicalNameAttribute(\"{0}\")> _", logicalName));
                // Visual Basic needs the ReadOnly keyword on a property without a setter, whereas
                // C# only omits the set accessor.
                if (readOnly)
                {
                    textWriter.WriteLine(string.Format("Public ReadOnly Property {0}() As {1}", propertyName, nullablePropertyType));
                }
                else
                {
                    textWriter.WriteLine(string.Format("Public Property {0}() As {1}", propertyName, nullablePropertyType));
                }
                textWriter.Indent++;

                textWriter.WriteLine("Get");
                textWriter.Indent++;

                // MyBase refers to the generated class's base type, the Visual Basic counterpart
                // of the C# getter.
                textWriter.WriteLine(string.Format("Return MyBase.GetPropertyValue(Of {0})(\"{1}\")", nullablePropertyType, logicalName));

                textWriter.Indent--;
                textWriter.WriteLine("End Get");

                if (!readOnly)
                {
                    textWriter.WriteLine("Set");
                    textWriter.Indent++;

                    // Visual Basic setters always use the generic overload, so length and range
                    // checks exist only in C# output.
                    textWriter.WriteLine("MyBase.SetPropertyValue(Of " + nullablePropertyType + ")(\"" + logicalName + "\", Value, \"" + propertyName + "\")");

                    textWriter.Indent--;
                    textWriter.WriteLine("End Set");
                }

                textWriter.Indent--;
                textWriter.WriteLine("End Property");

            }
        }

        /// <summary>
        /// Write the methods that return the text of an option set value
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="propertyName"></param>
        /// <param name="optionSetPropertyName"></param>
        /// <param name="attributeName"></param>
        /// <param name="language"></param>
        private static void WriteOptionSetMethod(IndentedCodeWriter textWriter, string propertyName, string optionSetPropertyName, string attributeName, eProgrammingLanguage language)
        {
            //Add Method to get OptionSet Text
            if (language == eProgrammingLanguage.CSharp)
            {
                // Two overloads are written: one asks the service for the option label, the other
                // reads it from attribute metadata the caller already retrieved, avoiding a
                // metadata request per call.
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("/// Retrieves the current value's text in the user's language.");
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("/// <param name=\"Service\">CRM Organization Service</param>");
                textWriter.WriteLine("/// <returns></returns>");
                textWriter.WriteLine("public string " + propertyName + "_Text(IOrganizationService Service)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                // The generated code calls GetOptionSetText on the raw option set property,
                // passing the record and logical name so the service overload can find the
                // attribute.
                textWriter.WriteLine("return this." + optionSetPropertyName + ".GetOptionSetText(Service, this, \"" + attributeName + "\");");
                textWriter.Indent--;
                textWriter.WriteLine("}");

                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("/// Retrieves the current value's text in the user's language.");
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("/// <param name=\"AttributeMetadata\">The attribute metadata previously retrieved using the 'GetAttributeMetadata' extension method on the IOrganizationService object.</param>");
                textWriter.WriteLine("/// <returns></returns>");
                textWriter.WriteLine("public string " + propertyName + "_Text(EnumAttributeMetadata AttributeMetadata)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                // The metadata overload passes the stored option value number to GetOptionSetText
                // on the supplied metadata.
                textWriter.WriteLine("return AttributeMetadata.GetOptionSetText(this." + optionSetPropertyName + ".Value);");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
        }

        /// <summary>
        /// Write a set of methods for a multi-select option set
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="propertyName"></param>
        /// <param name="optionSetPropertyName"></param>
        /// <param name="attributeName"></param>
        /// <param name="language"></param>
        private static void WriteMultiSelectOptionSetMethod(IndentedCodeWriter textWriter, string propertyName, string optionSetPropertyName, string attributeName, eProgrammingLanguage language)
        {
            //Add Method to get OptionSet Text
            if (language == eProgrammingLanguage.CSharp)
            {
                // Writes the same pair of C# _Text overloads as WriteOptionSetMethod, under the
                // same names and calls.
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("/// Retrieves the current value's text in the user's language.");
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("/// <param name=\"Service\">CRM Organization Service</param>");
                textWriter.WriteLine("/// <returns></returns>");
                textWriter.WriteLine("public string " + propertyName + "_Text(IOrganizationService Service)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("return this." + optionSetPropertyName + ".GetOptionSetText(Service, this, \"" + attributeName + "\");");
                textWriter.Indent--;
                textWriter.WriteLine("}");

                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("/// Retrieves the current value's text in the user's language.");
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("/// <param name=\"AttributeMetadata\">The attribute metadata previously retrieved using the 'GetAttributeMetadata' extension method on the IOrganizationService object.</param>");
                textWriter.WriteLine("/// <returns></returns>");
                textWriter.WriteLine("public string " + propertyName + "_Text(EnumAttributeMetadata AttributeMetadata)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("return AttributeMetadata.GetOptionSetText(this." + optionSetPropertyName + ".Value);");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
        }

        /// <summary>
        /// Write an enum property backed by an option set value.
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="propertyName"></param>
        /// <param name="logicalName"></param>
        /// <param name="optionSetPropertyName"></param>
        /// <param name="readOnly"></param>
        /// <param name="enumType"></param>
        /// <param name="language"></param>
        private static void WriteEnumPropertyText(IndentedCodeWriter textWriter, string propertyName, string logicalName, string optionSetPropertyName, bool readOnly, string enumType, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("///Logical Name: " + FormatXmlText(logicalName, language));
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("[AttributeLogicalNameAttribute(\"" + logicalName + "\")]");
                // The property type is the nullable enum, so a record with no option value reads
                // as null.
                textWriter.WriteLine(string.Format("public {0}? {1}", enumType, propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;

                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // The getter casts the stored option number to the enum, for example returning
                // (StatusCodeEnum)StatusCode_OptionSetValue.Value when the raw property is set.
                textWriter.WriteLine("if (" + optionSetPropertyName + " != null) { return (" + enumType + ")" + optionSetPropertyName + ".Value; }");
                textWriter.WriteLine("return null;");

                textWriter.Indent--;
                textWriter.WriteLine("}");

                if (!readOnly)
                {
                    textWriter.WriteLine("set");
                    textWriter.WriteLine("{");
                    textWriter.Indent++;

                    // The setter stores a new OptionSetValue from the enum's integer value, or
                    // null to clear the attribute.
                    textWriter.WriteLine("if (value != null) { this." + optionSetPropertyName + " = new OptionSetValue((int)value); }");
                    textWriter.WriteLine("else this." + optionSetPropertyName + " = null;");

                    textWriter.Indent--;
                    textWriter.WriteLine("}");
                }

                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("''' <summary>");
                textWriter.WriteLine("'''Logical Name: " + FormatXmlText(logicalName, language));
                textWriter.WriteLine("''' </summary>");
                textWriter.WriteLine("<AttributeLogicalNameAttribute(\"" + logicalName + "\")> _");
                if (readOnly)
                {
                    // The trailing question mark is Visual Basic's nullable shorthand, matching
                    // the C# enum? type.
                    textWriter.WriteLine("Public ReadOnly Property " + propertyName + "() As " + enumType + "?");
                }
                else
                {
                    textWriter.WriteLine("Public Property " + propertyName + "() As " + enumType + "?");
                }
                textWriter.Indent++;

                textWriter.WriteLine("Get");
                textWriter.Indent++;

                textWriter.WriteLine("If " + optionSetPropertyName + " IsNot Nothing Then");
                textWriter.Indent++;

                // DirectCast converts the stored option number to the enum type in the Visual
                // Basic getter.
                textWriter.WriteLine("Return DirectCast(" + optionSetPropertyName + ".Value, " + enumType + ")");

                textWriter.Indent--;
                textWriter.WriteLine("Else");
                textWriter.Indent++;

                textWriter.WriteLine("Return Nothing");

                textWriter.Indent--;
                textWriter.WriteLine("End If");
                textWriter.Indent--;

                textWriter.WriteLine("End Get");

                if (!readOnly)
                {
                    textWriter.WriteLine("Set");
                    textWriter.Indent++;

                    // The If operator picks a new OptionSetValue or Nothing in one assignment;
                    // Visual Basic identifiers are case-insensitive, so value refers to the
                    // setter's Value parameter.
                    textWriter.WriteLine(optionSetPropertyName + " = If(value.HasValue, New OptionSetValue(CInt(value)), Nothing)");

                    textWriter.Indent--;
                    textWriter.WriteLine("End Set");
                }

                textWriter.Indent--;
                textWriter.WriteLine("End Property");
            }
        }

        /// <summary>
        /// Write a list-of-enums property backed by a multi-select option set
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="propertyName"></param>
        /// <param name="logicalName"></param>
        /// <param name="optionSetPropertyName"></param>
        /// <param name="readOnly"></param>
        /// <param name="enumType"></param>
        /// <param name="language"></param>
        private static void WriteMultiSelectEnumPropertyText(IndentedCodeWriter textWriter, string propertyName, string logicalName, string optionSetPropertyName, bool readOnly, string enumType, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("///Logical Name: " + FormatXmlText(logicalName, language));
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("[AttributeLogicalNameAttribute(\"" + logicalName + "\")]");

                // The property exposes a list of enum values in place of the raw option set
                // collection.
                textWriter.WriteLine("public List<" + enumType + "> " + propertyName);
                textWriter.WriteLine("{");
                textWriter.Indent++;

                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // The getter projects every stored option into the enum type; an unset collection
                // reads as null rather than as an empty list.
                textWriter.WriteLine("if (" + optionSetPropertyName + " != null) { return " + optionSetPropertyName + ".Select(o => (" + enumType + ")o.Value).ToList(); }");
                textWriter.WriteLine("return null;");

                textWriter.Indent--;
                textWriter.WriteLine("}");

                if (!readOnly)
                {
                    textWriter.WriteLine("set");
                    textWriter.WriteLine("{");
                    textWriter.Indent++;

                    // The setter wraps each enum value in an OptionSetValue and stores the new
                    // collection, or null to clear the attribute.
                    textWriter.WriteLine("if (value != null) { this." + optionSetPropertyName + " = new OptionSetValueCollection(value.Select(o => new OptionSetValue((int)o)).ToList()); }");
                    textWriter.WriteLine("else this." + optionSetPropertyName + " = null;");

                    textWriter.Indent--;
                    textWriter.WriteLine("}");
                }

                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("''' <summary>");
                textWriter.WriteLine("'''Logical Name: " + FormatXmlText(logicalName, language));
                textWriter.WriteLine("''' </summary>");
                textWriter.WriteLine("<AttributeLogicalNameAttribute(\"" + logicalName + "\")> _");

                // The Visual Basic multi-select property is declared with Public Property in both
                // cases; only the Set block below depends on the read-only flag.
                textWriter.WriteLine("Public Property " + propertyName + "() As List(Of " + enumType + ")");
                textWriter.Indent++;

                textWriter.WriteLine("Get");
                textWriter.Indent++;

                textWriter.WriteLine("If " + optionSetPropertyName + " IsNot Nothing Then");
                textWriter.Indent++;

                // The Visual Basic getter uses Select with a lambda and ToList, mirroring the C#
                // projection.
                textWriter.WriteLine("Return " + optionSetPropertyName + ".Select(Of " + enumType + ")(Function(o) DirectCast(o.Value, " + enumType + ")).ToList()");

                textWriter.Indent--;
                textWriter.WriteLine("Else");
                textWriter.Indent++;

                textWriter.WriteLine("Return Nothing");

                textWriter.Indent--;
                textWriter.WriteLine("End If");
                textWriter.Indent--;

                textWriter.WriteLine("End Get");

                if (!readOnly)
                {
                    textWriter.WriteLine("Set");
                    textWriter.Indent++;

                    // The Visual Basic setter builds the collection with the same projection as
                    // C#, or stores Nothing when the list is Nothing.
                    textWriter.WriteLine(optionSetPropertyName + " = If(Value IsNot Nothing, New OptionSetValueCollection(Value.Select(Of OptionSetValue)(Function(o) New OptionSetValue(CInt(o))).ToList()), Nothing)");

                    textWriter.Indent--;
                    textWriter.WriteLine("End Set");
                }

                textWriter.Indent--;
                textWriter.WriteLine("End Property");
            }
        }

        /// <summary>
        /// Output money property text
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="propertyName"></param>
        /// <param name="logicalName"></param>
        /// <param name="moneyPropertyName"></param>
        /// <param name="precision"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="readOnly"></param>
        /// <param name="language"></param>
        private static void WriteMoneyPropertyText(IndentedCodeWriter textWriter, string propertyName, string logicalName, string moneyPropertyName, string precision, string minValue, string maxValue, bool readOnly, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("///<summary>");
                textWriter.WriteLine("///<para>Logical Name: " + FormatXmlText(logicalName, language) + "</para>");
                if (!string.IsNullOrEmpty(minValue))
                {
                    textWriter.WriteLine("///<para>Minimum Value: " + minValue + "</para>");
                }
                if (!string.IsNullOrEmpty(maxValue))
                {
                    textWriter.WriteLine("///<para>Maximum Value: " + maxValue + "</para>");
                }
                if (!string.IsNullOrEmpty(precision))
                {
                    textWriter.WriteLine("///<para>Precision: " + precision + "</para>");
                }
                textWriter.WriteLine("///</summary>");

                textWriter.WriteLine("[AttributeLogicalNameAttribute(\"" + logicalName + "\")]");
                // The wrapper exposes a nullable decimal so callers work with plain numbers; the
                // Money object lives in the companion property named by moneyPropertyName.
                textWriter.WriteLine("public decimal? " + propertyName);
                textWriter.WriteLine("{");
                textWriter.Indent++;

                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // The getter returns the Money object's Value, or null when the companion property
                // is unset.
                textWriter.WriteLine("if (" + moneyPropertyName + " != null) { return " + moneyPropertyName + ".Value; }");
                textWriter.WriteLine("return null;");

                textWriter.Indent--;
                textWriter.WriteLine("}");

                if (!readOnly)
                {
                    textWriter.WriteLine("set");
                    textWriter.WriteLine("{");
                    textWriter.Indent++;

                    // The setter wraps the decimal in a new Money, so range checks happen only in
                    // the companion property's setter when it has them.
                    textWriter.WriteLine("if (value != null) { this." + moneyPropertyName + " = new Money(value.Value); }");
                    textWriter.WriteLine("else this." + moneyPropertyName + " = null;");

                    textWriter.Indent--;
                    textWriter.WriteLine("}");
                }

                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("'''<summary>");
                textWriter.WriteLine("'''<para>Logical Name: " + FormatXmlText(logicalName, language) + "</para>");
                if (!string.IsNullOrEmpty(minValue))
                {
                    textWriter.WriteLine("'''<para>Minimum Value: " + minValue + "</para>");
                }
                if (!string.IsNullOrEmpty(maxValue))
                {
                    textWriter.WriteLine("'''<para>Maximum Value: " + maxValue + "</para>");
                }
                if (!string.IsNullOrEmpty(precision))
                {
                    textWriter.WriteLine("'''<para>Precision: " + precision + "</para>");
                }
                textWriter.WriteLine("'''</summary>");

                textWriter.WriteLine("<AttributeLogicalNameAttribute(\"" + logicalName + "\")> _");
                if (readOnly)
                {
                    // Visual Basic declares the nullable decimal with System.Nullable(Of Decimal),
                    // matching C#'s decimal?.
                    textWriter.WriteLine("Public ReadOnly Property " + propertyName + "() As System.Nullable(Of Decimal)");
                }
                else
                {
                    textWriter.WriteLine("Public Property " + propertyName + "() As System.Nullable(Of Decimal)");
                }
                textWriter.Indent++;

                textWriter.WriteLine("Get");
                textWriter.Indent++;

                textWriter.WriteLine("If " + moneyPropertyName + " IsNot Nothing Then");
                textWriter.Indent++;

                textWriter.WriteLine("Return " + moneyPropertyName + ".Value");

                textWriter.Indent--;
                textWriter.WriteLine("Else");
                textWriter.Indent++;

                textWriter.WriteLine("Return Nothing");

                textWriter.Indent--;
                textWriter.WriteLine("End If");
                textWriter.Indent--;

                textWriter.WriteLine("End Get");

                if (!readOnly)
                {
                    textWriter.WriteLine("Set");
                    textWriter.Indent++;

                    // The Visual Basic setter uses an If block where C# uses an if and else
                    // statement; the result is the same.
                    textWriter.WriteLine("If Value IsNot Nothing Then");
                    textWriter.Indent++;

                    textWriter.WriteLine(string.Format("Me.{0} = New Money(Value)", moneyPropertyName));

                    textWriter.Indent--;
                    textWriter.WriteLine("Else");
                    textWriter.Indent++;

                    textWriter.WriteLine(string.Format("Me.{0} = Nothing", moneyPropertyName));

                    textWriter.Indent--;
                    textWriter.WriteLine("End If");

                    textWriter.Indent--;
                    textWriter.WriteLine("End Set");
                }

                textWriter.Indent--;
                textWriter.WriteLine("End Property");
            }
        }

        /// <summary>
        /// Output key attribute text
        /// </summary>
        /// <param name="textWriter"></param>
        /// <param name="propertyName"></param>
        /// <param name="logicalName"></param>
        /// <param name="language"></param>
        private static void WriteKeyPropertyText(IndentedCodeWriter textWriter, string propertyName, string logicalName, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.CSharp)
            {
                textWriter.WriteLine("///<summary>");
                textWriter.WriteLine("///<para>Key Property (Uniqueidentifier)</para>");
                textWriter.WriteLine("///<para>Logical Name: " + FormatXmlText(logicalName, language) + "</para>");
                textWriter.WriteLine("///</summary>");

                textWriter.WriteLine("[AttributeLogicalNameAttribute(\"" + logicalName + "\")]");
                // The key property uses a plain Guid rather than a nullable one, because it reads
                // the base record's Id.
                textWriter.WriteLine("public Guid " + propertyName);
                textWriter.WriteLine("{");
                textWriter.Indent++;

                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // The getter returns the base Id, so the property and the record's Id always
                // agree.
                textWriter.WriteLine("return base.Id;");

                textWriter.Indent--;
                textWriter.WriteLine("}");

                // The key property always gets a setter, since this writer takes no read-only
                // flag.
                textWriter.WriteLine("set");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                // The setter updates the base Id first and then the attribute itself, keeping both
                // the Id and the primary id column in step.
                textWriter.WriteLine("base.Id = value;");

                textWriter.WriteLine("base.SetPropertyValue(\"" + logicalName + "\", value, \"" + propertyName + "\");");

                textWriter.Indent--;
                textWriter.WriteLine("}");

                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.VisualBasic)
            {
                textWriter.WriteLine("'''<summary>");
                textWriter.WriteLine("'''<para>Key Property (Uniqueidentifier)</para>");
                textWriter.WriteLine("'''<para>Logical Name: " + FormatXmlText(logicalName, language) + "</para>");
                textWriter.WriteLine("'''</summary>");

                textWriter.WriteLine("<AttributeLogicalNameAttribute(\"" + logicalName + "\")> _");
                // Visual Basic has no ReadOnly branch here either; the key property is always
                // writable.
                textWriter.WriteLine("Public Property " + propertyName + "() As Guid");
                textWriter.Indent++;

                textWriter.WriteLine("Get");
                textWriter.Indent++;

                textWriter.WriteLine("Return MyBase.Id");

                textWriter.Indent--;
                textWriter.WriteLine("End Get");

                textWriter.WriteLine("Set");
                textWriter.Indent++;

                textWriter.WriteLine("MyBase.Id = Value");

                // Matches the C# setter: the base Id is set first and then the primary id
                // attribute through SetPropertyValue.
                textWriter.WriteLine("MyBase.SetPropertyValue(\"" + logicalName + "\", value, \"" + propertyName + "\")");

                textWriter.Indent--;
                textWriter.WriteLine("End Set");

                textWriter.Indent--;
                textWriter.WriteLine("End Property");
            }
        }

        /// <summary>
        /// Get the proxy class property (attribute) type based on the attribute metadata
        /// </summary>
        /// <param name="attributeMetaTemp"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        private static string GetPropertyType(AttributeMetadata attributeMetaTemp, eProgrammingLanguage language)
        {
            //Define Property Type
            if (attributeMetaTemp.AttributeType == AttributeTypeCode.Uniqueidentifier)
            {
                // Checked first and by attribute type code rather than metadata class, so any
                // uniqueidentifier attribute becomes Guid before the class checks run.
                return "Guid";
            }
            // Checks run in order and the first match wins, so types that derive from one another
            // must be tested from most to least specific.
            if (attributeMetaTemp is BigIntAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "long";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "Long";
                }
            }
            // For a language other than C# or Visual Basic this block returns nothing and the
            // checks continue with the next type.
            if (attributeMetaTemp is IntegerAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "int";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "Integer";
                }
            }
            if (attributeMetaTemp is BooleanAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "bool";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "Boolean";
                }
            }
            // Managed property attributes map to the SDK's BooleanManagedProperty type in both
            // languages.
            if (attributeMetaTemp is ManagedPropertyAttributeMetadata)
            {
                return "BooleanManagedProperty";
            }
            if (attributeMetaTemp is DateTimeAttributeMetadata)
            {
                return "DateTime";
            }
            // Money keeps its SDK type name in both languages; WritePropertyText pairs it with a
            // decimal wrapper property.
            if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                return "Money";
            }
            if (attributeMetaTemp is DecimalAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "decimal";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "Decimal";
                }
            }
            if (attributeMetaTemp is DoubleAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "double";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "Double";
                }
            }
            // Entity name attributes are checked here, before the enum test below, because they
            // derive from EnumAttributeMetadata and would otherwise become OptionSetValue; they
            // become strings instead.
            if (attributeMetaTemp is MemoAttributeMetadata || attributeMetaTemp is StringAttributeMetadata || attributeMetaTemp is EntityNameAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "string";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "String";
                }
            }
            // Tested before the general enum case because multi-select picklists also derive from
            // EnumAttributeMetadata.
            if (attributeMetaTemp is MultiSelectPicklistAttributeMetadata)
            {
                return "OptionSetValueCollection";
            }
            // Picklist, state and status attributes all reach this point and map to
            // OptionSetValue.
            if (attributeMetaTemp is EnumAttributeMetadata)
            {
                return "OptionSetValue";
            }
            if (attributeMetaTemp is LookupAttributeMetadata)
            {
                // Party list lookups hold several references, so they map to EntityCollection;
                // every other lookup is a single EntityReference.
                if (attributeMetaTemp.AttributeType == AttributeTypeCode.PartyList)
                {
                    return "EntityCollection";
                }
                return "EntityReference";
            }

            // A null type makes WritePropertyText skip the attribute, so unmapped attribute kinds
            // produce no property.
            return null;
        }

        /// <summary>
        /// Get the entity type (lookup attributes) or option set name
        /// </summary>
        /// <param name="enumNames"></param>
        /// <param name="attribute"></param>
        /// <returns></returns>
        private string GetEnumTypeName(Dictionary<string, string> enumNames, EnumAttributeMetadata attribute)
        {
            // Enum types are keyed by option set name, so an attribute using an option set seen
            // earlier in this class reuses the existing enum type name.
            if (enumNames.ContainsKey(attribute.OptionSet.Name))
            {
                return enumNames[attribute.OptionSet.Name];
            }

            // The display name is read without a null check; both callers only reach here after
            // checking that the option set has a non-empty display name.
            string enumTypeName = attribute.OptionSet.DisplayName.ToUserLocalizedString();
            // The names already given to other enums in this class are passed in so NamingHelper
            // can avoid them.
            enumTypeName = NamingHelper.GetValidEnumDisplayName(enumTypeName, enumNames.Values.ToList(), eProxyClassGenerationMethod.WebResourcePicklist, this._language);
            if (string.IsNullOrEmpty(enumTypeName))
            {
                // An empty result is replaced with a fixed fallback so the enum still gets a
                // declarable name.
                enumTypeName = "__Unknown";
            }

            // Numbering starts at 2: if __Unknown is already taken the first candidate tried is
            // __Unknown2, then __Unknown3, and so on.
            int inc = 1;
            string enumTypeTemp = enumTypeName;
            while (enumNames.ContainsValue(enumTypeTemp))
            {
                inc++;
                enumTypeTemp = enumTypeName + inc.ToString();
            }

            // Recording the option set name here makes later attributes with the same option set
            // take the branch at the top of the method.
            enumNames.Add(attribute.OptionSet.Name, enumTypeTemp);

            return enumTypeTemp;
        }

        /// <summary>
        /// Ensure that the name provided is not a keyword.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string ValidateNotKeyword(string name)
        {
            // Uses the keyword list the constructor loaded for the chosen language.
            return NamingHelper.ValidateNotKeyword(name, this._language, this._keywords);
        }

        /// <summary>
        /// Get a valid file name by removing leading and trailing underscores as well as replacing dots with underscores
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetValidFileDisplayName(string name)
        {
            return NamingHelper.GetFormattedName(name, string.Empty, "_", false, new List<string>() { "_" });
        }

        /// <summary>
        /// Get a valid class display name based on a set list of rules
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="existingClassNames"></param>
        /// <param name="namingConvention"></param>
        /// <param name="proxyClassNamingPattern"></param>
        /// <returns></returns>
        public string GetValidClassDisplayName(EntityMetadata entityMeta, Dictionary<string, string> existingClassNames, eProxyClassNamingConvention namingConvention, string proxyClassNamingPattern)
        {
            return NamingHelper.GetValidClassDisplayName(null, entityMeta, namingConvention, proxyClassNamingPattern, this._language);
        }

        /// <summary>
        /// Get a valid class property display name based on a set list of rules
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="propertyNames"></param>
        /// <param name="className"></param>
        /// <param name="attributeMeta"></param>
        /// <param name="namingConvention"></param>
        /// <returns></returns>
        public string GetValidPropertyDisplayName(EntityMetadata entityMeta, List<string> propertyNames, string className, AttributeMetadata attributeMeta, eProxyClassNamingConvention namingConvention)
        {
            // The list is a snapshot of names used so far in this class, so the result only avoids
            // properties written before this attribute.
            return NamingHelper.GetValidPropertyDisplayName(entityMeta, propertyNames, className, attributeMeta, namingConvention, this._language);
        }

        /// <summary>
        /// Get a valid display name for a one to many method based on a set list of rules
        /// </summary>
        /// <param name="methodNames">The list of method names already defined for the entity</param>
        /// <param name="relationshipMetadata"></param>
        /// <param name="referencingEntityMeta"></param>
        /// <param name="namingConvention"></param>
        /// <returns></returns>
        public string GetValidOneToManyMethodDisplayName(List<string> methodNames, OneToManyRelationshipMetadata relationshipMetadata, EntityMetadata referencingEntityMeta, eProxyClassNamingConvention namingConvention)
        {
            // The full metadata list is passed along so naming can take the referencing entity and
            // other entities into account.
            return NamingHelper.GetValidOneToManyMethodDisplayName(methodNames, this._entityMetadatas, relationshipMetadata, referencingEntityMeta, namingConvention);
        }

        /// <summary>
        /// Gets the text of the entity-specific request methods for the entity
        /// </summary>
        /// <param name="className"></param>
        /// <param name="entityMeta"></param>
        /// <returns></returns>
        private string GetEntitySpecificMethodsText(string className, EntityMetadata entityMeta)
        {
            // The writer is created before the early return, so an entity without entries returns
            // an empty string either way.
            IndentedCodeWriter textWriter = new IndentedCodeWriter(" ", 0);

            // Entities missing from the spreadsheet map, or any entity when no sheet matched the
            // organization version, get no entity-specific methods.
            if (this._entityMethods == null || !this._entityMethods.ContainsKey(entityMeta.LogicalName))
                return string.Empty;

            Dictionary<string, string> methodsToGenerate = this._entityMethods[entityMeta.LogicalName];

            // Each key is the identifier of a template method to copy; its value is the name the
            // copy receives.
            foreach (string RequestName in methodsToGenerate.Keys)
            {
                if (this._language == eProgrammingLanguage.CSharp)
                {
                    // The first template method whose identifier equals the key is used; keys with
                    // no matching template method produce nothing.
                    MethodDeclarationSyntax method = this._cSharpEntityMethods.Where(Method => Method.Identifier.Text == RequestName).FirstOrDefault();

                    // WithIdentifier returns a new node and leaves the parsed template unchanged,
                    // so the cached template list can be reused for every class this helper
                    // generates.
                    if (method != null)
                    {
                        //Rename identifier to correct method type
                        method = method.WithIdentifier(Microsoft.CodeAnalysis.CSharp.SyntaxFactory.Identifier(methodsToGenerate[RequestName]));

                        // GetText returns the node's full text including surrounding trivia, so
                        // comments and line breaks attached to the template method are copied with
                        // it.
                        textWriter.Write(method.GetText());
                    }
                }
                else if (this._language == eProgrammingLanguage.VisualBasic)
                {
                    MethodStatementSyntax method = this._vbEntityMethods.Where(Method => Method.Identifier.Text == RequestName).FirstOrDefault();

                    if (method != null)
                    {
                        //Rename identifier to correct method type
                        method = method.WithIdentifier(Microsoft.CodeAnalysis.VisualBasic.SyntaxFactory.Identifier(methodsToGenerate[RequestName]));

                        // The Visual Basic node copied here is the method statement held in the
                        // list built by the constructor.
                        textWriter.Write(method.GetText());
                    }
                }
            }

            return textWriter.ToString();
        }

        /// <summary>
        /// Determine if interfaces should be added to the entity class (like IAccessControlledEntity)
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <returns></returns>
        private List<string> GetEntityInterfaces(EntityMetadata entityMeta)
        {
            // Returns an empty list for entities with no spreadsheet entry, matching the early
            // return in GetEntitySpecificMethodsText.
            if (this._entityMethods == null || !this._entityMethods.ContainsKey(entityMeta.LogicalName))
                return new List<string>();

            var methodsToGenerate = this._entityMethods[entityMeta.LogicalName];

            List<string> interfacesToGenerate = new List<string>();

            // Only one request name is checked; its presence adds the IAccessControlledEntity
            // interface name to the result.
            if (methodsToGenerate.Keys.Contains("GrantAccessRequest"))
            {
                interfacesToGenerate.Add("IAccessControlledEntity");
            }

            return interfacesToGenerate;
        }

        /// <summary>
        /// Get the nullable version 
        /// </summary>
        /// <param name="attributeMetaTemp"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        private static string GetNullablePropertyType(AttributeMetadata attributeMetaTemp, eProgrammingLanguage language)
        {
            // Guid stays non-nullable in both languages, matching the non-nullable key property.
            if (attributeMetaTemp.AttributeType == AttributeTypeCode.Uniqueidentifier)
            {
                return "Guid";
            }
            // Same order of checks as GetPropertyType; value types gain a nullable form here while
            // reference types are returned unchanged.
            if (attributeMetaTemp is BigIntAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "long?";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "System.Nullable(Of Long)";
                }
            }
            if (attributeMetaTemp is IntegerAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "int?";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "System.Nullable(Of Integer)";
                }
            }
            if (attributeMetaTemp is BooleanAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "bool?";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "System.Nullable(Of Boolean)";
                }
            }
            if (attributeMetaTemp is ManagedPropertyAttributeMetadata)
            {
                return "BooleanManagedProperty";
            }
            // Unlike GetPropertyType, dates get a per-language nullable form here, DateTime? or
            // System.Nullable(Of DateTime).
            if (attributeMetaTemp is DateTimeAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "DateTime?";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "System.Nullable(Of DateTime)";
                }
            }
            // Money, strings, option sets, references and collections are reference types, so the
            // nullable name matches the plain one.
            if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                return "Money";
            }
            if (attributeMetaTemp is DecimalAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "decimal?";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "System.Nullable(Of Decimal)";
                }
            }
            if (attributeMetaTemp is DoubleAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "double?";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "System.Nullable(Of Double)";
                }
            }
            // Entity name attributes are tested here before the enum test for the same reason as
            // in GetPropertyType.
            if (attributeMetaTemp is MemoAttributeMetadata || attributeMetaTemp is StringAttributeMetadata || attributeMetaTemp is EntityNameAttributeMetadata)
            {
                if (language == eProgrammingLanguage.CSharp)
                {
                    return "string";
                }
                if (language == eProgrammingLanguage.VisualBasic)
                {
                    return "String";
                }
            }
            if (attributeMetaTemp is MultiSelectPicklistAttributeMetadata)
            {
                return "OptionSetValueCollection";
            }
            if (attributeMetaTemp is EnumAttributeMetadata)
            {
                return "OptionSetValue";
            }
            if (attributeMetaTemp is LookupAttributeMetadata)
            {
                if (attributeMetaTemp.AttributeType == AttributeTypeCode.PartyList)
                {
                    return "EntityCollection";
                }
                return "EntityReference";
            }
            // Returning null here has the same effect as in GetPropertyType: WritePropertyText
            // skips the attribute.
            return null;
        }

        /// <summary>
        /// Escape certain characters in the Xml Summary tags
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string FormatXmlText(string text)
        {
            // Uses the helper's language, so instance callers need not pass it.
            return FormatXmlText(text, this._language);
        }

        /// <summary>
        /// Escape certain characters in the Xml Summary tags
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string FormatXmlText(string text, eProgrammingLanguage language)
        {
            // Null, empty and whitespace-only text is returned unchanged, so callers may pass
            // labels that are missing.
            if (string.IsNullOrWhiteSpace(text))
                return text;

            // C# text is returned unchanged; only the Visual Basic branch changes the text.
            if (language == eProgrammingLanguage.CSharp)
                return text;
            else if (language == eProgrammingLanguage.VisualBasic)
                return text.Replace("&", "&amp;");
            // Visual Basic output has ampersands escaped as entities, so R&D becomes R&amp;D; any
            // other language gets the text back unchanged.
            return text;
        }

        #endregion

        #region Public Static Methods
        /// <summary>
        /// Get the combined proxy class path from
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetBaseProxyClassPath(IProxyClassGlobalOptions options)
        {
            // A null or empty relative path skips the resolution and is returned as is, so the
            // base class goes directly in the project directory.
            string path = options.BaseProxyClassRelativePath;
            string baseDirPath = options.ProxyClassesPath;

            // A relative path without leading ..\ segments is appended under ProxyClassesPath:
            // Base with Proxies\Entities gives Proxies\Entities\Base.
            if (!string.IsNullOrEmpty(path))
            {
                // The base directory is trimmed one level for every leading ..\ segment removed
                // from the relative path.
                string remainingBaseDirPath = baseDirPath;
                // Only backslash-separated ..\ prefixes are consumed; a path starting with ../ is
                // appended as written.
                while (path.StartsWith(@"..\"))
                {
                    if (!string.IsNullOrEmpty(remainingBaseDirPath))
                    {
                        // Each step drops the last backslash segment: Proxies\Entities becomes
                        // Proxies, and a path with no backslash becomes empty.
                        if (remainingBaseDirPath.Contains(@"\"))
                            remainingBaseDirPath = remainingBaseDirPath.Substring(0, remainingBaseDirPath.LastIndexOf(@"\"));
                        else
                            remainingBaseDirPath = string.Empty;
                    }

                    // Removes one ..\ segment from the front of the relative path: ..\..\Base
                    // becomes ..\Base.
                    path = path.Substring(path.IndexOf(@"\") + 1);
                }

                while (path.StartsWith(@"..\"))
                {
                    path = path.Substring(path.IndexOf(@"\") + 1);
                }

                // Joined with a backslash even when the base directory is exhausted:
                // Proxies\Entities with ..\..\..\Base yields \Base, whose leading backslash
                // GetBaseProxyClassDirectory trims before combining with the project directory.
                path = remainingBaseDirPath + @"\" + path;
            }

            // Returned relative; GetBaseProxyClassDirectory makes it absolute against the project
            // directory.
            return path;
        }

        #endregion
    }
}
