/*
 * Turns CRM entity metadata into proxy class source code in C# or Visual Basic. The constructor
 * fixes the target language, loads that language's keyword list, parses a template of request
 * methods with Roslyn, and reads a spreadsheet that maps each entity to the request methods it
 * should get. GetProxyClass parses a class template, renames its namespace and class, parses the
 * result again and returns the text. GetBaseClassAndExtensions patches the namespace of the base
 * class template by plain string replacement. The private Write* methods emit class members line
 * by line into an IndentedTextWriter and share per-class dictionaries of property, enum and method
 * names, so a name that is already taken can be detected and given a numeric suffix.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.CodeGeneration.Helpers;
using Project = WelveLio.Common.ApplicationObjects.Project;

#region Roslyn

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.MSBuild;
using Microsoft.CodeAnalysis.Formatting;
using BitFactory.Logging;
using CS = Microsoft.CodeAnalysis.CSharp;
using VB = Microsoft.CodeAnalysis.VisualBasic;
using CSSyntax = Microsoft.CodeAnalysis.CSharp.Syntax;
using VBSyntax = Microsoft.CodeAnalysis.VisualBasic.Syntax;
using CSSyntaxFactory = Microsoft.CodeAnalysis.CSharp.SyntaxFactory;
using VBSyntaxFactory = Microsoft.CodeAnalysis.VisualBasic.SyntaxFactory;
using CSSyntaxKind = Microsoft.CodeAnalysis.CSharp.SyntaxKind;
using VBSyntaxKind = Microsoft.CodeAnalysis.VisualBasic.SyntaxKind;
#endregion


namespace WelveLio.CodeGeneration.ProxyClass
{
    /// <summary>
    /// One instance serves one target language and one organization version. Both are fixed in the
    /// constructor, and almost every Get* and Write* method branches on _language, so generating
    /// for the other language needs a new instance. Only Cs and Vb produce output; other values
    /// fall through most branches silently.
    /// </summary>
    public class ProxyClassHelper_Roslyn {

        /// <summary>
        /// All entity metadata of the generation run. The relationship writers search it by logical
        /// name to find the other side of a relationship. They skip the relationship or fall back
        /// to plain labels when that entity is not in the list.
        /// </summary>
        private IList<EntityMetadata> _entityMetadatas;
        /// <summary>
        /// Set once in the constructor. Cs and Vb are the only values with output, and
        /// GetBaseProxyClassFileName throws for any other value.
        /// </summary>
        private eProgrammingLanguage _language;
        /// <summary>
        /// Copied from preferences.ProxyClassNamingConvention at construction. It decides whether
        /// many-to-many method names come from schema names or from relationship labels, and it is
        /// passed on to every NamingHelper naming call.
        /// </summary>
        private eProxyClassNamingConvention _namingMethod;
        /// <summary>
        /// Reserved words of the target language, filled in the constructor and handed to
        /// NamingHelper.ValidateNotKeyword. It stays null when the language is neither Cs nor Vb.
        /// </summary>
        private List<string> _keywords;
        private CrmPreferences _preferences;
        /// <summary>
        /// Chooses which worksheet of EntityMethods.xlsx is read. Versions below 5.0 get no
        /// entity-specific methods at all.
        /// </summary>
        private Version _organizationVersion;
        private FileController _fileController;
        /// <summary>
        /// Method declarations parsed from the EntityMethods.cs template, filled only for C#.
        /// WriteEntitySpecificMethods looks a method up here by its identifier, renames it and
        /// writes its text.
        /// </summary>
        private IList<CSSyntax.MethodDeclarationSyntax> cSharpEntityMethods;
        /// <summary>
        /// VB counterpart of cSharpEntityMethods, filled only for Vb. It holds only the
        /// Sub/Function header statements; the bodies are reached through each statement's Parent
        /// block.
        /// </summary>
        private IList<VBSyntax.MethodStatementSyntax> _vbEntityMethods;
        /// <summary>
        /// Maps an entity logical name to a dictionary that maps a template method identifier
        /// (spreadsheet column 3) to the name the method gets in the output (column 2). It is never
        /// null after construction, though it may be empty.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _entityMethods;
        /// <summary>
        /// Used only as the context Formatter.Format needs for its formatting options in
        /// GetProxyClass; no projects are loaded into it here.
        /// </summary>
        private MSBuildWorkspace _workspace;

        /// <summary>
        /// Reads all three EntityMethods templates synchronously from
        /// FileHelper.FileTemplatesDirectory. A missing language template or a missing
        /// EntityMethods.xlsx makes construction throw. The spreadsheet is read for every language,
        /// including one with no matching code template.
        /// </summary>
        public ProxyClassHelper_Roslyn(FileController fileController, IList<EntityMetadata> entityMetadatas, Version organizationVersion, eProgrammingLanguage language, CrmPreferences preferences) {
            _fileController = fileController;
            _entityMetadatas = entityMetadatas;
            _language = language;
            _preferences = preferences;
            // Only the naming convention value is copied. Other preference values, such as the
            // naming pattern and base class file name, are read from _preferences when each method
            // runs.
            _namingMethod = preferences.ProxyClassNamingConvention;
            _organizationVersion = organizationVersion;
            // Created even when no project is opened, because GetProxyClass only needs a workspace
            // to supply formatting options.
            _workspace = MSBuildWorkspace.Create();

            // Any language other than Cs or Vb leaves _keywords and both template method lists
            // null.
            if (language == eProgrammingLanguage.Cs)
            {
                //Get the keywords list
                _keywords = NamingHelper.GetCSharpKeywords();

                // ParseText does not throw on syntax errors. A template with a broken method still
                // yields a tree, and its well-formed declarations are still collected.
                CS.CSharpSyntaxTree proxyClassTree = CS.CSharpSyntaxTree.ParseText(System.IO.File.ReadAllText(FileHelper.FileTemplatesDirectory + "EntityMethods.cs")) as CS.CSharpSyntaxTree;
                // Method declarations from anywhere in the template, including nested classes, are
                // flattened into one list. If two template methods share an identifier, only the
                // first is ever found by the FirstOrDefault lookup later.
                cSharpEntityMethods = proxyClassTree.GetRoot().DescendantNodes().OfType<CSSyntax.MethodDeclarationSyntax>().ToList();
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                //Get the keywords list
                _keywords = NamingHelper.GetVBKeyWords();

                // The VB template is parsed the same way. Collecting MethodStatementSyntax gives
                // header lines only, which is why WriteEntitySpecificMethods climbs to the parent
                // MethodBlockSyntax to emit full bodies.
                VB.VisualBasicSyntaxTree proxyClassTree = VB.VisualBasicSyntaxTree.ParseText(System.IO.File.ReadAllText(FileHelper.FileTemplatesDirectory + "EntityMethods.vb")) as VB.VisualBasicSyntaxTree;
                _vbEntityMethods = proxyClassTree.GetRoot().DescendantNodes().OfType<VBSyntax.MethodStatementSyntax>().ToList();
            }

            // The workbook is loaded before the version check, so the file must exist even for
            // organization versions that match no worksheet.
            DevExpress.Spreadsheet.Workbook wb = new DevExpress.Spreadsheet.Workbook();
            wb.LoadDocument(FileHelper.FileTemplatesDirectory + "EntityMethods.xlsx");
            DevExpress.Spreadsheet.Worksheet sheet = null;
            if (_organizationVersion >= new Version(6, 0, 0, 0))
            {
                sheet = wb.Worksheets["CRM2013"];
            }
            else if (_organizationVersion >= new Version(5, 0, 0, 0))
            {
                sheet = wb.Worksheets["CRM2011"];
            }
            // Created whatever the version, so later readers only need ContainsKey and never a
            // null test on the outer dictionary.
            _entityMethods = new Dictionary<string, Dictionary<string, string>>();
            if (sheet != null)
            {
                // Rows are read from the top until the first row whose column 0 cell displays
                // nothing. A blank row in the middle of the sheet therefore ends the table, and
                // the rows below it are ignored.
                for (int iRow = 0; !string.IsNullOrEmpty(sheet.Cells[iRow, 0].DisplayText); iRow++)
                {
                    // Column 1 holds the entity logical name, which becomes the outer key matched
                    // against EntityMetadata.LogicalName later.
                    string entityName = sheet.Cells[iRow, 1].DisplayText;
                    // The first row for an entity creates its inner dictionary. A row with an
                    // empty column 3 still registers the entity, just with no methods.
                    if (!_entityMethods.ContainsKey(entityName))
                    {
                        _entityMethods.Add(entityName, new Dictionary<string, string>());
                    }
                    // Column 3 becomes the key, the identifier looked up in the template, and
                    // column 2 the value, the name written to the output. For example, a row of
                    // account, a method name, then GrantAccessRequest maps GrantAccessRequest to
                    // that method name under account. A second row with the same column 3 text for
                    // the same entity makes Add throw and aborts construction.
                    if (!string.IsNullOrEmpty(sheet.Cells[iRow, 3].DisplayText))
                    {
                        _entityMethods[entityName].Add(sheet.Cells[iRow, 3].DisplayText, sheet.Cells[iRow, 2].DisplayText);
                    }
                }
            }
        }

        #region Default output locations

        /// <summary>
        /// Resolution is delegated to NamingHelper with this instance's file controller and
        /// preferences; a null project is passed on unchanged.
        /// </summary>
        public string GetDefaultProxyClassDirectory(Project project = null)
        {
            return NamingHelper.GetDefaultProxyClassDirectory(_fileController, _preferences, project);
        }

        /// <summary>
        /// The per-entity namespace also comes from NamingHelper. GetProxyClass calls it for every
        /// entity it generates.
        /// </summary>
        public string GetProxyClassNameSpace(Project project, string entityLogicalName)
        {
            return NamingHelper.GetProxyClassNameSpace(_fileController, _preferences, project, entityLogicalName);
        }

        /// <summary>
        /// Without a project, projectDir stays empty, and Path.Combine with an empty first argument
        /// returns the second. The result is then the base path from preferences as a relative
        /// path.
        /// </summary>
        public string GetBaseProxyClassDirectory(Project project = null)
        {
            var projectDir = string.Empty;
            if (project != null)
            {
                projectDir = _fileController.GetProjectDirectoryPath(project);
            }
            // Leading slashes are trimmed because Path.Combine returns its second argument
            // unchanged when that argument is rooted, which would drop the project directory. For
            // example, a base path of \Base becomes Base and combines to projectDir\Base.
            return FileHelper.GetValidPath(Path.Combine(projectDir, WelveLio.Common.CodeGeneration.ProxyClassHelper.GetBaseProxyClassPath(_preferences).TrimStart('\\', '/')));
        }

        public string GetBaseProxyClassFileName(Project project = null)
        {
            // Project preferences are used when both the project and its ProjectPreferences are
            // non-null; otherwise the instance preferences supply the file name. The directory
            // part still comes from GetBaseProxyClassDirectory, which reads _preferences.
            var preferences = project?.ProjectPreferences ?? _preferences;

            if (_language == eProgrammingLanguage.Cs)
            {
                // The extension follows the target language, so C# and VB runs look for different
                // base class files in the same directory.
                return FileHelper.GetValidPath(Path.Combine(GetBaseProxyClassDirectory(project), preferences.BaseProxyClassFileName + ".cs"));
            }

            if (_language == eProgrammingLanguage.Vb)
            {
                return FileHelper.GetValidPath(Path.Combine(GetBaseProxyClassDirectory(project), preferences.BaseProxyClassFileName + ".vb"));
            }

            // Reached only for a language other than Cs or Vb.
            throw new Exception("Please update the 'GetBaseProxyClassFileName' method with the new programming language.");
        }

        /// <summary>
        /// Finds the namespace that generated proxy classes must import for the base class. It
        /// prefers the namespace written in an existing base file and otherwise builds one from the
        /// base directory.
        /// </summary>
        public string GetBaseProxyClassNameSpace(Project project)
        {
            string filePath = GetBaseProxyClassFileName(project);
            var nameSpace = string.Empty;

            // An existing base file wins. A namespace edited by hand inside that file is therefore
            // what later generations use.
            if (File.Exists(filePath))
            {
                nameSpace = FileHelper.GetNamespaceFromFile(filePath);
            }
            else
            {
                // Turns the directory path into a dotted name. The first Replace collapses a
                // doubled backslash into one, then forward slashes become backslashes, spaces are
                // removed and backslashes become dots. For example, Proxy Classes/Base becomes
                // Proxy Classes\Base, then ProxyClasses\Base, then ProxyClasses.Base.
                // GetBaseProxyClassDirectory is called without the project here, so the relative
                // path is used.
                nameSpace = GetBaseProxyClassDirectory()
                    .Replace("\\\\", "\\")
                    .Replace("/", "\\")
                    .Replace(" ", "")
                    .Replace("\\", ".");

                // NamingHelper normalizes the dotted name before the project prefix is added.
                nameSpace = NamingHelper.GetValidNameSpace(nameSpace);

                // Adding the Visual Studio project's default namespace is best effort. Any
                // exception is logged, and the namespace is returned without the prefix.
                try
                {
                    nameSpace = _fileController.GetVsProject(project).DefaultNamespace + "." + nameSpace;
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex);
                }
            }

            return nameSpace;
        }

        #endregion

        #region GetClasses

        /// <summary>
        /// Produces the source text of one entity's proxy class from ProxyClassTemplate. The
        /// template is changed as a syntax tree rather than written as text: through
        /// CSharpProxyClassRewriter for C#, and through WriteClassHeader for VB.
        /// </summary>
        public string GetProxyClass(Project project, EntityMetadata metadata, Dictionary<string, string> existingClassNames)
        {
            //Get the base proxy class
            SyntaxTree proxyClassTree = null;

            if (_language == eProgrammingLanguage.Cs)
            {

                // The template is read and parsed on every call. Nothing is cached between
                // entities, so edits to the template file take effect on the next class.
                proxyClassTree = CS.CSharpSyntaxTree.ParseText(System.IO.File.ReadAllText(FileHelper.FileTemplatesDirectory + "ProxyClassTemplate.cs"));
            }
            else
            {
                // Every language other than Cs reads the VB template here. The later branches
                // still handle only Cs and Vb.
                proxyClassTree = VB.VisualBasicSyntaxTree.ParseText(System.IO.File.ReadAllText(FileHelper.FileTemplatesDirectory + "ProxyClassTemplate.vb"));
            }

            // Define path to BaseProxyClass 
            string baseProxyClassNameSpace = GetBaseProxyClassNameSpace(project);

            //Update the namespace in the proxy class file
            var nameSpace = GetProxyClassNameSpace(project, metadata.LogicalName);
            // The class name depends on the entity metadata, the naming convention, the naming
            // pattern from preferences and the language.
            var className = GetValidClassDisplayName(metadata, existingClassNames);

            // Write proxy class for each entity using the below attributes
            string cSharpProxyClassTree = null;

            if (_language == eProgrammingLanguage.Cs)
            {
                // The rewriter receives the class name and namespace and visits the template root.
                // ToFullString keeps all trivia, so the template's comments and whitespace survive
                // into the text.
                CSharpProxyClassRewriter CSRewriter = new CSharpProxyClassRewriter(className, nameSpace);
                cSharpProxyClassTree = CSRewriter.Visit(proxyClassTree.GetRoot()).ToFullString();
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                // On the VB path the namespace and class are renamed by WriteClassHeader, and the
                // new tree's root is turned into text with its trivia.
                cSharpProxyClassTree = WriteClassHeader(proxyClassTree, metadata, nameSpace, baseProxyClassNameSpace, className).GetRoot().ToFullString();
            }

            SyntaxTree updatedProxyClassTree = null;

            if (_language == eProgrammingLanguage.Cs)
            {
                // The rewritten text is parsed again, giving a new tree built only from the final
                // text.
                updatedProxyClassTree = CS.CSharpSyntaxTree.ParseText(cSharpProxyClassTree) as CS.CSharpSyntaxTree;
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                updatedProxyClassTree = VB.VisualBasicSyntaxTree.ParseText(cSharpProxyClassTree) as VB.VisualBasicSyntaxTree;
            }
            if (updatedProxyClassTree != null)
            {
                // Formatter.Format takes its formatting options from the workspace. Because Roslyn
                // trees are immutable, it returns a new root and leaves updatedProxyClassTree as
                // it was.
                var formattedRoot = Formatter.Format(updatedProxyClassTree.GetRoot(), _workspace);

                // The text comes from updatedProxyClassTree's root, that is, the reparsed rewriter
                // or header output.
                var formattedText = updatedProxyClassTree.GetRoot().GetText();

                return formattedText.ToString();
            }

            // Reached only when the language is neither Cs nor Vb, in which case the value is
            // still null.
            return cSharpProxyClassTree;
        }

        /// <summary>
        /// Returns the base proxy class template with its namespace replaced. The caller decides
        /// where to write it; nothing is saved to disk here.
        /// </summary>
        public string GetBaseClassAndExtensions(Project project, IList<EntityMetadata> entityMetadatas)
        {
            string baseProxyClassNameSpace = GetBaseProxyClassNameSpace(project);
            string fileName = GetBaseProxyClassFileName(project);
            var templateDir = FileHelper.FileTemplatesDirectory;
            string templatePath = string.Empty;

            // Define path to BaseProxyClass 
            if (_language == eProgrammingLanguage.Cs)
            {
                // Template names mirror those of GetBaseProxyClassFileName, with a .cs or .vb
                // extension by language.
                templatePath = templateDir + "BaseProxyClass.cs";
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                templatePath = templateDir + "BaseProxyClass.vb";
            }

            // For a language other than Cs or Vb, templatePath stays empty and File.ReadAllText
            // throws ArgumentException.
            var text = File.ReadAllText(templatePath);
            // Write proxy class for each entity using the below attributes

            if (_language == eProgrammingLanguage.Cs)
            {
                //Update the namespace in the proxy class file
                text = text.Replace("namespace ProxyClasses", "namespace " + baseProxyClassNameSpace);
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                //Update the namespace in the proxy class file
                text = text.Replace("Namespace ProxyClasses", "Namespace " + baseProxyClassNameSpace);
            }

            // The namespace swap is a plain string replace of every occurrence of the exact text
            // namespace ProxyClasses, or Namespace ProxyClasses for VB. A template whose namespace
            // line differs in spacing or case is returned unchanged. A line reading namespace
            // ProxyClassesX would become the new namespace followed by X.
            return text;
        }
        #endregion

        #region Write Class Definition

        /// <summary>
        /// Prepares the per-class name dictionaries, normalizes the namespace, and rewrites the
        /// template header for one entity. The returned tree is the header-rewritten one.
        /// </summary>
        private SyntaxTree WriteClass(SyntaxTree proxyClassTree, EntityMetadata entityMeta, Dictionary<string, string> existingClassNames, string nameSpace, string baseProxyClassNameSpace)
        {
            var enums = new Dictionary<string, EnumAttributeMetadata>();
            var propertyNames = new Dictionary<string, string>();
            // Id starts out as a taken property name with an empty logical name.
            // WritePropertyNames skips entries with empty values, so it never becomes a Properties
            // constant.
            propertyNames.Add("Id", "");
            var enumNames = new Dictionary<string, string>();
            var methodNames = new Dictionary<string, string>();


            // This uses the same class-name rule as GetProxyClass, so a header written here
            // matches the name chosen there for the same entity.
            var className = GetValidClassDisplayName(entityMeta, existingClassNames);

            // The namespace is normalized before it goes into the header. WriteClassHeader inserts
            // whatever string it receives.
            nameSpace = NamingHelper.GetValidNameSpace(nameSpace);

            // First - Write the namespace
            // Second - Write opening class attributes.
            proxyClassTree = WriteClassHeader(proxyClassTree, entityMeta, nameSpace, baseProxyClassNameSpace, className);

            return proxyClassTree;
        }
        
        /// <summary>
        /// Renames the first namespace and the first class found in document order. Nested or later
        /// namespaces and classes are left as they are. When either node is missing, that step is
        /// skipped and the tree is returned with the other change only.
        /// </summary>
        private SyntaxTree WriteClassHeader(SyntaxTree proxyClassTree, EntityMetadata entityMeta, string nameSpace, string baseProxyClassNameSpace, string className)
        {

            // Write namespace and program class in proxyClassTree:
            if (_language == eProgrammingLanguage.Cs)
            {
                // DescendantNodes walks in document order, so for a template with several
                // namespaces only the outermost first one is renamed.
                CSSyntax.NamespaceDeclarationSyntax nameSpaceNode = proxyClassTree.GetRoot().DescendantNodes().OfType<CSSyntax.NamespaceDeclarationSyntax>().FirstOrDefault();
                if (nameSpaceNode != null)
                {
                    // IdentifierName builds a single identifier token from the whole string. A
                    // dotted namespace such as A.B is therefore printed as-is rather than built as
                    // a qualified name.
                    var updatedNameSpaceNode = nameSpaceNode.WithName(CSSyntaxFactory.IdentifierName(nameSpace));
                    // A new tree is created from the replaced root. The earlier nodes belong to
                    // the old tree from this point on.
                    proxyClassTree = CS.CSharpSyntaxTree.Create(proxyClassTree.GetRoot().ReplaceNode((SyntaxNode)nameSpaceNode, (SyntaxNode)updatedNameSpaceNode) as CS.CSharpSyntaxNode);
                }

                // The class is searched for again in the new tree, because ReplaceNode only
                // accepts nodes that belong to the root it is called on.
                CSSyntax.ClassDeclarationSyntax classNode = proxyClassTree.GetRoot().DescendantNodes().OfType<CSSyntax.ClassDeclarationSyntax>().FirstOrDefault();

                if (classNode != null)
                {
                    // WithIdentifier changes only the name token. Modifiers, the base list and all
                    // members of the template class are kept.
                    var updatedClassNode = classNode.WithIdentifier(CSSyntaxFactory.Identifier(className));
                    proxyClassTree = CS.CSharpSyntaxTree.Create(proxyClassTree.GetRoot().ReplaceNode((SyntaxNode)classNode, (SyntaxNode)updatedClassNode) as CS.CSharpSyntaxNode);
                }
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                // In VB the namespace is a block whose first line is a NamespaceStatement, so that
                // line is replaced instead of a name node.
                VBSyntax.NamespaceBlockSyntax nameSpaceNode = proxyClassTree.GetRoot().DescendantNodes().OfType<VBSyntax.NamespaceBlockSyntax>().FirstOrDefault();
                if (nameSpaceNode != null)
                {
                    // NamespaceStatement builds a fresh Namespace line. ParseName turns a dotted
                    // string into a qualified name, so A.B becomes A qualified by B.
                    var updatedNameSpaceNode = nameSpaceNode.WithNamespaceStatement(
                            VBSyntaxFactory.NamespaceStatement(
                            VBSyntaxFactory.ParseName(nameSpace)));
                    proxyClassTree = VB.VisualBasicSyntaxTree.Create(proxyClassTree.GetRoot().ReplaceNode(nameSpaceNode, updatedNameSpaceNode) as VB.VisualBasicSyntaxNode);
                }

                VBSyntax.ClassBlockSyntax classNode = proxyClassTree.GetRoot().DescendantNodes().OfType<VBSyntax.ClassBlockSyntax>().FirstOrDefault();

                if (classNode != null)
                {
                    // ClassStatement(className) builds a new Class line holding only the name.
                    // Modifiers or attributes on the template's Class line are not carried over,
                    // while Inherits statements and members stay because they belong to the block.
                    var updatedClassNode = classNode.WithClassStatement(VBSyntaxFactory.ClassStatement(className));
                    proxyClassTree = VB.VisualBasicSyntaxTree.Create(proxyClassTree.GetRoot().ReplaceNode(classNode, updatedClassNode) as VB.VisualBasicSyntaxNode);
                }
            }

            // The tree may be unchanged when the template holds no namespace or class of the
            // target language's syntax kinds.
            return proxyClassTree;
        }

        /// <summary>
        /// Closes what a text-written header opened: one level for the class and, only when
        /// nameSpace is non-empty, one more for the namespace. The nameSpace passed here must be
        /// empty or non-empty just as it was when the header was written, or the closing braces and
        /// End statements will not balance.
        /// </summary>
        private void WriteClassFooter(IndentedTextWriter textWriter, string nameSpace)
        {
            if (_language == eProgrammingLanguage.Cs)
            {
                // The indent is lowered before the closing line is written, so the closer lines up
                // with the line that opened the block.
                textWriter.Indent--;
                textWriter.WriteLine("}");

                if (!string.IsNullOrEmpty(nameSpace))
                {
                    textWriter.Indent--;
                    textWriter.WriteLine("}");
                }
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                textWriter.Indent--;
                textWriter.WriteLine("End Class");

                if (!string.IsNullOrEmpty(nameSpace))
                {
                    textWriter.Indent--;
                    textWriter.WriteLine("End Namespace");
                }
            }
        }

        /// <summary>
        /// Writes every collected enum and notes which enum type names belong to statecode and
        /// statuscode. SetState is emitted only when both were found, because the generated
        /// method's signature needs both enum types.
        /// </summary>
        private void WriteEnums(IndentedTextWriter textWriter, EntityMetadata entityMeta, Dictionary<string, EnumAttributeMetadata> enums)
        {
            var statecodePropertyName = (string)null;
            var statuscodePropertyName = (string)null;
            foreach (var enumName in enums.Keys)
            {
                // Keys are enum type names and values the attribute metadata they were built from.
                // One option set shared by several attributes therefore appears only once.
                var attribute = enums[enumName];

                // Look for state and status options
                if (attribute.LogicalName == "statecode")
                {
                    statecodePropertyName = enumName;
                }
                if (attribute.LogicalName == "statuscode")
                {
                    statuscodePropertyName = enumName;
                }

                // Write Enum
                WriteEnum(textWriter, enumName, attribute, _language, entityMeta);
            }

            // Write SetState method
            if (!string.IsNullOrEmpty(statecodePropertyName) && !string.IsNullOrEmpty(statuscodePropertyName))
            {
                // An entity with a statecode but no statuscode option set, or the other way round,
                // gets no SetState method.
                WriteSetStateMethod(textWriter, statecodePropertyName, statuscodePropertyName);
            }
        }

        /// <summary>
        /// Writes a nested class of string constants, one per generated property, each holding the
        /// attribute's logical name. Generated code can then refer to attribute names without
        /// string literals.
        /// </summary>
        private void WritePropertyNames(IndentedTextWriter textWriter, EntityMetadata entityMeta, Dictionary<string, string> propertyNames)
        {
            if (_language == eProgrammingLanguage.Cs)
            {
                // A static nested class, so the constants are reached as ClassName.Properties.Name
                // and the class cannot be instantiated.
                textWriter.WriteLine("public static class Properties");
                textWriter.WriteLine("{");
                textWriter.Indent++;

                foreach (var name in propertyNames.Keys)
                {
                    // Entries with an empty logical name, such as the Id seed, are left out.
                    if (!string.IsNullOrEmpty(propertyNames[name]))
                    {
                        // The doc comment is written only when the attribute is found in the
                        // entity metadata; otherwise the bare constant is emitted.
                        var attribute = entityMeta.Attributes.Find(propertyNames[name]);
                        if (attribute != null)
                        {
                            // Newlines in the display name are replaced with spaces so a
                            // multi-line label stays on one /// line. The VB branch writes the
                            // label unchanged.
                            textWriter.WriteLine(string.Format("/// <summary><para>{0}</para>", attribute.GetControlDisplayName()?.Replace(Environment.NewLine, " ")));
                            textWriter.WriteLine(string.Format("/// <para>{0}</para></summary>", propertyNames[name]));
                        }
                        // For a key AccountName with value name, this writes: public const string
                        // AccountName = "name";
                        textWriter.WriteLine("public const string " + name + " = \"" + propertyNames[name] + "\";");
                    }
                }

                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                // NotInheritable Class is VB's way of making a class that cannot be inherited; its
                // Public Const members give the same access as the C# static class.
                textWriter.WriteLine("Public NotInheritable Class Properties");
                textWriter.Indent++;

                foreach (var name in propertyNames.Keys)
                {
                    if (!string.IsNullOrEmpty(propertyNames[name]))
                    {
                        var attribute = entityMeta.Attributes.Find(propertyNames[name]);
                        if (attribute != null)
                        {
                            textWriter.WriteLine(string.Format("''' <summary><para>{0}</para>", attribute.GetControlDisplayName()));
                            textWriter.WriteLine(string.Format("''' <para>{0}</para></summary>", propertyNames[name]));
                        }
                        // For the same entry VB gets: Public Const AccountName As String = "name"
                        textWriter.WriteLine("Public Const " + name + " As String = \"" + propertyNames[name] + "\"");
                    }
                }

                textWriter.Indent--;
                textWriter.WriteLine("End Class");
            }
        }

        /// <summary>
        /// Emits a SetState method that takes the two generated enum types. The enum values are
        /// converted to their integer option values before Service.SetState is called with the
        /// entity itself.
        /// </summary>
        private void WriteSetStateMethod(IndentedTextWriter textWriter, string stateEnumName, string statusEnumName)
        {
            if (_language == eProgrammingLanguage.Cs)
            {
                // Parameter types are the enum type names found by WriteEnums, so callers cannot
                // pass a status from another option set without a cast.
                textWriter.WriteLine("public void SetState(IOrganizationService Service, " + stateEnumName + " State, " + statusEnumName + " Status)");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("Service.SetState(this, (int)State, (int)Status);");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (_language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("Public Sub SetState(Service As IOrganizationService, State As " + stateEnumName + ", Status As " + statusEnumName + ")");
                textWriter.Indent++;
                textWriter.WriteLine("Service.SetState(Me, CInt(State), CInt(Status))");
                textWriter.Indent--;
                textWriter.WriteLine("End Sub");
            }
        }

        /// <summary>
        /// Writes two retrieval methods per one-to-many relationship, one taking column names and
        /// one taking a ColumnSet, and registers each method name in methodNames.
        /// </summary>
        private void WriteOneToManyRelationships(IndentedTextWriter textWriter, EntityMetadata entityMeta, Dictionary<string, string> methodNames, Dictionary<string, string> proxyClassNames)
        {
            var relationships = entityMeta.OneToManyRelationships;
            // Relationships are sorted by referencing entity and then schema name. This keeps the
            // output order, and any numeric suffixes the name helper may add, the same from run to
            // run.
            foreach (var RelationshipMeta in relationships.OrderBy(MetaTemp => MetaTemp.ReferencingEntity).ThenBy(MetaTemp => MetaTemp.SchemaName).ToList())
            {
                // A relationship whose referencing entity is not in _entityMetadatas is skipped
                // entirely: no name is registered and nothing is written.
                var referencingEntityMeta = _entityMetadatas.Where(Meta => Meta.LogicalName == RelationshipMeta.ReferencingEntity).FirstOrDefault();
                if (referencingEntityMeta != null)
                {
                    // The name helper gets methodNames, so it can see names used by earlier
                    // relationships of this class.
                    var methodDisplayName = GetValidOneToManyMethodDisplayName(methodNames, RelationshipMeta, referencingEntityMeta);

                    // A failure for one relationship is logged and that relationship is skipped,
                    // and the loop goes on. This includes Add rejecting a name already in
                    // methodNames.
                    try
                    {
                        // An empty name means no method for this relationship; nothing is
                        // registered.
                        if (string.IsNullOrEmpty(methodDisplayName))
                            continue;

                        // The name is registered before any text is written, so later
                        // relationships in this class see it as taken.
                        methodNames.Add(methodDisplayName, RelationshipMeta.SchemaName);

                        // When the referencing entity has no proxy class in proxyClassNames, the
                        // methods return plain Entity objects.
                        var proxyClassDisplayName = "Entity";
                        if (proxyClassNames.ContainsKey(RelationshipMeta.ReferencingEntity))
                        {
                            proxyClassDisplayName = proxyClassNames[RelationshipMeta.ReferencingEntity];
                        }

                        var attribute = referencingEntityMeta.Attributes.Find(RelationshipMeta.ReferencingAttribute);

                        // The null-conditional chain yields null when the attribute, its display
                        // name or its label is missing. string.Format prints that as empty text,
                        // so the doc line shows empty parentheses.
                        var selectedAttributeName = attribute?.DisplayName?.UserLocalizedLabel?.Label;

                        if (_language == eProgrammingLanguage.Cs)
                        {
                            textWriter.WriteLine("/// <summary>");
                            // The associated menu label is added only when it is non-empty.
                            if (RelationshipMeta.AssociatedMenuConfiguration != null && RelationshipMeta.AssociatedMenuConfiguration.Label != null && RelationshipMeta.AssociatedMenuConfiguration.Label.UserLocalizedLabel != null && !string.IsNullOrEmpty(RelationshipMeta.AssociatedMenuConfiguration.Label.UserLocalizedLabel.Label))
                            {
                                textWriter.WriteLine(string.Format("/// <para>{0}</para>", RelationshipMeta.AssociatedMenuConfiguration.Label.UserLocalizedLabel.Label));
                            }
                            textWriter.WriteLine(string.Format("/// <para><b>{0} ({1})</b></para>", proxyClassDisplayName, selectedAttributeName));
                            textWriter.WriteLine(string.Format("/// <para>Schema Name: {0}</para>", RelationshipMeta.SchemaName));
                            textWriter.WriteLine("/// </summary>");
                            // When a proxy class name exists, the call is generic. For class
                            // Contact the method returns List<Contact> and calls
                            // GetRelatedOneToManyEntities<Contact>(Service, this.Id, referencing
                            // entity, referencing attribute, Columns). For Entity the non-generic
                            // call is used. The check ignores case, so a class called entity also
                            // counts.
                            textWriter.WriteLine(string.Format("public List<{0}> {1} (IOrganizationService Service, params string[] Columns) {{ return BaseProxyClass.GetRelatedOneToManyEntities{2}(Service, this.Id, \"{3}\", \"{4}\", Columns); }}",
                                proxyClassDisplayName, methodDisplayName, proxyClassDisplayName.ToLowerInvariant() == "entity" ? "" : "<" + proxyClassDisplayName + ">", RelationshipMeta.ReferencingEntity, RelationshipMeta.ReferencingAttribute));
                            // The second overload has the same doc block but takes a ColumnSet.
                            // Both overloads share one name, so only one entry is registered in
                            // methodNames.
                            textWriter.WriteLine("/// <summary>");
                            if (RelationshipMeta.AssociatedMenuConfiguration != null && RelationshipMeta.AssociatedMenuConfiguration.Label != null && RelationshipMeta.AssociatedMenuConfiguration.Label.UserLocalizedLabel != null && !string.IsNullOrEmpty(RelationshipMeta.AssociatedMenuConfiguration.Label.UserLocalizedLabel.Label))
                            {
                                textWriter.WriteLine(string.Format("/// <para>{0}</para>", RelationshipMeta.AssociatedMenuConfiguration.Label.ToUserLocalizedString()));
                            }
                            textWriter.WriteLine(string.Format("/// <para><b>{0} ({1})</b></para>", proxyClassDisplayName, selectedAttributeName));
                            textWriter.WriteLine(string.Format("/// <para>Schema Name: {0}</para>", RelationshipMeta.SchemaName));
                            textWriter.WriteLine("/// </summary>");
                            textWriter.WriteLine(string.Format("public List<{0}> {1} (IOrganizationService Service, ColumnSet Columns) {{ return BaseProxyClass.GetRelatedOneToManyEntities{2}(Service, this.Id, \"{3}\", \"{4}\", Columns); }}",
                                proxyClassDisplayName, methodDisplayName, proxyClassDisplayName.ToLowerInvariant() == "entity" ? "" : "<" + proxyClassDisplayName + ">", RelationshipMeta.ReferencingEntity, RelationshipMeta.ReferencingAttribute));
                        }
                        else if (_language == eProgrammingLanguage.Vb)
                        {
                            // VB methods always return List(Of Entity) through the non-generic
                            // call, carry no doc comments and read the id through MyBase.Id.
                            textWriter.WriteLine("Public Function " + methodDisplayName + "(Service As IOrganizationService, ParamArray Columns As String()) As List(Of Entity)");
                            textWriter.Indent++;
                            textWriter.WriteLine("Return BaseProxyClass.GetRelatedOneToManyEntities(Service, MyBase.Id, \"" + RelationshipMeta.ReferencingEntity + "\", \"" + RelationshipMeta.ReferencingAttribute + "\", Columns)");
                            textWriter.Indent--;
                            textWriter.WriteLine("End Function");

                            // The ColumnSet overload in VB mirrors the ParamArray one, differing
                            // only in the parameter type.
                            textWriter.WriteLine("Public Function " + methodDisplayName + "(Service As IOrganizationService, Columns As ColumnSet) As List(Of Entity)");
                            textWriter.Indent++;
                            textWriter.WriteLine("Return BaseProxyClass.GetRelatedOneToManyEntities(Service, MyBase.Id, \"" + RelationshipMeta.ReferencingEntity + "\", \"" + RelationshipMeta.ReferencingAttribute + "\", Columns)");
                            textWriter.Indent--;
                            textWriter.WriteLine("End Function");
                        }
                    }
                    catch (Exception ex)
                    {
                        //Skip this name to avoid a compiler error. Log the error
                        AssemblyLogger.LogError("Error creating relationship: " + methodDisplayName);
                        AssemblyLogger.LogException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Writes Get, Relate and UnRelate methods for every many-to-many relationship whose base
        /// name is not empty. Each method comes in two overloads.
        /// </summary>
        private void WriteManyToManyRelationships(IndentedTextWriter textWriter, EntityMetadata entityMeta, Dictionary<string, string> methodNames, Dictionary<string, string> proxyClassNames)
        {
            // Sorting by Entity1LogicalName keeps the output order stable. Relationships with the
            // same first entity keep the order the metadata lists them in, since OrderBy is
            // stable.
            foreach (var RelationshipMeta in entityMeta.ManyToManyRelationships.OrderBy(MetaTemp => MetaTemp.Entity1LogicalName).ToList())
            {
                // An empty base name, which label naming can produce, means the relationship is
                // skipped without registering any name.
                var validFunctionName = GetValidManyToManyMethodBaseName(entityMeta, RelationshipMeta);

                if (!string.IsNullOrEmpty(validFunctionName))
                {
                    // Each of the three names is made unique and registered at once, so the next
                    // check already sees it. If GetAccounts is taken, this one becomes
                    // GetAccounts2.
                    var validGetMethodName = ValidateMethodNameDoesNotExist(methodNames, "Get" + validFunctionName);
                    methodNames.Add(validGetMethodName, RelationshipMeta.SchemaName);
                    var validRelateMethodName = ValidateMethodNameDoesNotExist(methodNames, "Relate" + validFunctionName);
                    methodNames.Add(validRelateMethodName, RelationshipMeta.SchemaName);
                    var validUnRelateMethodName = ValidateMethodNameDoesNotExist(methodNames, "UnRelate" + validFunctionName);
                    methodNames.Add(validUnRelateMethodName, RelationshipMeta.SchemaName);

                    // The four values are chosen by which side this entity is on. When the entity
                    // is Entity1, ChildEntityType is Entity2LogicalName,
                    // ChildEntityIntersectAttribute is Entity1IntersectAttribute,
                    // ParentEntityIntersectAttribute is Entity2IntersectAttribute and Label is
                    // Entity2AssociatedMenuConfiguration. Otherwise all four swap. A
                    // self-referencing relationship always takes the Entity1 branch.
                    var ChildEntityType = (entityMeta.LogicalName == RelationshipMeta.Entity1LogicalName) ? RelationshipMeta.Entity2LogicalName : RelationshipMeta.Entity1LogicalName;
                    var ChildEntityIntersectAttribute = (entityMeta.LogicalName == RelationshipMeta.Entity1LogicalName) ? RelationshipMeta.Entity1IntersectAttribute : RelationshipMeta.Entity2IntersectAttribute;
                    var ParentEntityIntersectAttribute = (entityMeta.LogicalName == RelationshipMeta.Entity1LogicalName) ? RelationshipMeta.Entity2IntersectAttribute : RelationshipMeta.Entity1IntersectAttribute;
                    var Label = (entityMeta.LogicalName == RelationshipMeta.Entity1LogicalName) ? RelationshipMeta.Entity2AssociatedMenuConfiguration : RelationshipMeta.Entity1AssociatedMenuConfiguration;
                    // Metadata of the other entity, used only for the Related Entity doc line. It
                    // may be null, and that line is then left out.
                    var RelatedEntityMeta = _entityMetadatas.Where(Meta => Meta.LogicalName == ChildEntityType).FirstOrDefault();

                    // As in the one-to-many writer, Entity is the fallback when the other entity
                    // has no proxy class name.
                    var proxyClassDisplayName = "Entity";
                    if (proxyClassNames.ContainsKey(ChildEntityType))
                    {
                        proxyClassDisplayName = proxyClassNames[ChildEntityType];
                    }

                    if (_language == eProgrammingLanguage.Cs)
                    {
                        textWriter.WriteLine("/// <summary>");
                        if (RelatedEntityMeta != null && RelatedEntityMeta.DisplayName != null && RelatedEntityMeta.DisplayName.UserLocalizedLabel != null && !string.IsNullOrEmpty(RelatedEntityMeta.DisplayName.UserLocalizedLabel.Label))
                        {
                            textWriter.WriteLine(string.Format("/// <para>Related Entity: <b>{0}</b></para>", RelatedEntityMeta.DisplayName.UserLocalizedLabel.Label));
                        }
                        if (Label != null && Label.Label != null && Label.Label.UserLocalizedLabel != null && !string.IsNullOrEmpty(Label.Label.UserLocalizedLabel.Label))
                        {
                            textWriter.WriteLine(string.Format("/// <para>{0}</para>", Label.Label.UserLocalizedLabel.Label));
                        }
                        textWriter.WriteLine("/// <para>N:N Relationship</para>");
                        textWriter.WriteLine(string.Format("/// <para>Schema Name: {0}</para>", RelationshipMeta.SchemaName));
                        textWriter.WriteLine("/// </summary>");
                        // Format slots: 0 is the return element type, 1 the method name, 2
                        // ChildEntityIntersectAttribute, 3 ChildEntityType, 4
                        // ParentEntityIntersectAttribute, 5 the intersect entity name and 6 the
                        // generic argument. Slot 6 is empty when the element type is Entity.
                        textWriter.WriteLine(string.Format("public List<{0}> {1} (IOrganizationService Service, params string[] Columns) {{ return BaseProxyClass.GetRelatedManyToManyEntities{6}(Service, this, \"{2}\", \"{3}\", \"{4}\", \"{5}\", Columns); }}",
                            proxyClassDisplayName, validGetMethodName, ChildEntityIntersectAttribute, ChildEntityType, ParentEntityIntersectAttribute, RelationshipMeta.IntersectEntityName, proxyClassDisplayName.ToLowerInvariant() == "entity" ? "" : "<" + proxyClassDisplayName + ">"));
                        textWriter.WriteLine(string.Format("public List<{0}> {1} (IOrganizationService Service, ColumnSet Columns) {{ return BaseProxyClass.GetRelatedManyToManyEntities{6}(Service, this, \"{2}\", \"{3}\", \"{4}\", \"{5}\", Columns); }}",
                            proxyClassDisplayName, validGetMethodName, ChildEntityIntersectAttribute, ChildEntityType, ParentEntityIntersectAttribute, RelationshipMeta.IntersectEntityName, proxyClassDisplayName.ToLowerInvariant() == "entity" ? "" : "<" + proxyClassDisplayName + ">"));

                        // The Relate and UnRelate overloads accept either full entities or
                        // references and pass the relationship schema name to the service.
                        textWriter.WriteLine("public void " + validRelateMethodName + " (IOrganizationService Service, params Entity[] Items) { Service.RelateEntities(this, \"" + RelationshipMeta.SchemaName + "\", Items); }");
                        textWriter.WriteLine("public void " + validRelateMethodName + " (IOrganizationService Service, params EntityReference[] Items) { Service.RelateEntities(this, \"" + RelationshipMeta.SchemaName + "\", Items); }");
                        textWriter.WriteLine("public void " + validUnRelateMethodName + " (IOrganizationService Service, params Entity[] Items) { Service.UnRelateEntities(this, \"" + RelationshipMeta.SchemaName + "\", Items); }");
                        textWriter.WriteLine("public void " + validUnRelateMethodName + " (IOrganizationService Service, params EntityReference[] Items) { Service.UnRelateEntities(this, \"" + RelationshipMeta.SchemaName + "\", Items); }");
                    }
                    else if (_language == eProgrammingLanguage.Vb)
                    {
                        // VB again returns List(Of Entity) with the non-generic call, and passes
                        // Me as the entity.
                        textWriter.WriteLine("Public Function " + validGetMethodName + "(Service As IOrganizationService, ParamArray Columns As String()) As List(Of Entity)");
                        textWriter.Indent++;
                        textWriter.WriteLine("Return BaseProxyClass.GetRelatedManyToManyEntities(Service, Me, \"" + ChildEntityIntersectAttribute + "\", \"" + ChildEntityType + "\", \"" + ParentEntityIntersectAttribute + "\", \"" + RelationshipMeta.IntersectEntityName + "\", Columns)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Function");
                        textWriter.WriteLine("Public Function " + validGetMethodName + "(Service As IOrganizationService, Columns As ColumnSet) As List(Of Entity)");
                        textWriter.Indent++;
                        textWriter.WriteLine("Return BaseProxyClass.GetRelatedManyToManyEntities(Service, Me, \"" + ChildEntityIntersectAttribute + "\", \"" + ChildEntityType + "\", \"" + ParentEntityIntersectAttribute + "\", \"" + RelationshipMeta.IntersectEntityName + "\", Columns)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Function");

                        textWriter.WriteLine("Public Sub " + validRelateMethodName + "(Service As IOrganizationService, ParamArray Items As Entity())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.RelateEntities(Me, \"" + RelationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                        textWriter.WriteLine("Public Sub " + validRelateMethodName + "(Service As IOrganizationService, ParamArray Items As EntityReference())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.RelateEntities(Me, \"" + RelationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                        textWriter.WriteLine("Public Sub " + validUnRelateMethodName + "(Service As IOrganizationService, ParamArray Items As Entity())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.UnRelateEntities(Me, \"" + RelationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                        textWriter.WriteLine("Public Sub " + validUnRelateMethodName + "(Service As IOrganizationService, ParamArray Items As EntityReference())");
                        textWriter.Indent++;
                        textWriter.WriteLine("Service.UnRelateEntities(Me, \"" + RelationshipMeta.SchemaName + "\", Items)");
                        textWriter.Indent--;
                        textWriter.WriteLine("End Sub");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the base part of the many-to-many method names. With any convention other than
        /// RelationshipLabels it is the relationship schema name, unchanged.
        /// </summary>
        private string GetValidManyToManyMethodBaseName(EntityMetadata entityMeta, ManyToManyRelationshipMetadata metadata)
        {
            string retValue = metadata.SchemaName;
            if (_namingMethod == eProxyClassNamingConvention.RelationshipLabels)
            {
                // The defaults assume this entity is Entity1; the branch below switches to the
                // Entity2 side otherwise.
                var entityAssociatedMenu = metadata.Entity1AssociatedMenuConfiguration;
                string relatedLogicalName = metadata.Entity2LogicalName;
                // For a self-referencing relationship both names match, so the Entity1
                // configuration is used.
                if (metadata.Entity1LogicalName != entityMeta.LogicalName)
                {
                    entityAssociatedMenu = metadata.Entity2AssociatedMenuConfiguration;
                    relatedLogicalName = metadata.Entity1LogicalName;
                }
                // && binds tighter than ||. UseLabel alone selects the label, even an empty one,
                // while DoNotDisplay selects it only when it is non-empty. Every other behaviour
                // falls back to the related entity's collection name.
                if (entityAssociatedMenu.Behavior == AssociatedMenuBehavior.UseLabel ||
                    entityAssociatedMenu.Behavior == AssociatedMenuBehavior.DoNotDisplay
                    && !string.IsNullOrEmpty(entityAssociatedMenu.Label.ToUserLocalizedString()))
                {
                    retValue = entityAssociatedMenu.Label.ToUserLocalizedString();
                }
                else
                {
                    // If the related entity is not in _entityMetadatas, retValue keeps the schema
                    // name set at the start.
                    var relatedEntityMeta = _entityMetadatas.Where(EntityMetaTemp => EntityMetaTemp.LogicalName == relatedLogicalName).FirstOrDefault();
                    if (relatedEntityMeta != null)
                    {
                        retValue = relatedEntityMeta.DisplayCollectionName.ToUserLocalizedString();
                    }
                }

                // An empty label is returned as is, without formatting. Both callers treat an
                // empty string as the signal to skip the relationship.
                if (string.IsNullOrEmpty(retValue))
                {
                    return retValue;
                }
                // GetFormattedName turns the label into an identifier using an underscore as
                // separator, in the same way as file names.
                retValue = NamingHelper.GetFormattedName(retValue, "", "_", false, new List<string>() { "_" });
            }
            return retValue;
        }

        /// <summary>
        /// Finds the first free variant of methodName by adding a number, starting at 2. If GetX
        /// and GetX2 are both taken, GetX3 is returned. The name is not added to methodNames here;
        /// the caller must add it.
        /// </summary>
        private string ValidateMethodNameDoesNotExist(Dictionary<string, string> methodNames, string methodName)
        {
            int count = 1;
            var newName = methodName;
            while (methodNames.ContainsKey(newName))
            {
                count += 1;
                newName = methodName + count.ToString();
            }
            methodName = newName;
            return methodName;
        }

        /// <summary>
        /// Writes one enum for an option-set attribute, taking member names from localized option
        /// labels and values from the option values.
        /// </summary>
        private static void WriteEnum(IndentedTextWriter textWriter, string enumTypeName, EnumAttributeMetadata attributeMetadata, eProgrammingLanguage language, EntityMetadata entityMeta)
        {
            var options = attributeMetadata.OptionSet.Options;

            EnumAttributeMetadata correspondingState = null;
            // For a status attribute, the entity's statecode attribute is looked up so duplicate
            // status labels can be told apart by their state. The as cast yields null if statecode
            // is not an enum attribute.
            if (attributeMetadata is StatusAttributeMetadata)
            {
                correspondingState = entityMeta.Attributes.Where(MetaTemp => MetaTemp.LogicalName == "statecode").Select(MetaTemp => MetaTemp as EnumAttributeMetadata).FirstOrDefault();

                AssemblyLogger.LogDebug("Attribute is of type StatusAttributeMetadata. Found matching statecode metadata: " + (correspondingState != null));
            }

            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("public enum " + enumTypeName);
                textWriter.WriteLine("{");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("Public Enum " + enumTypeName);
            }
            textWriter.Indent++;

            // Collects option names already used in this enum, for GetValidEnumOptionName to check
            // against.
            var olist = new List<string>();
            // Tracks whether any member has been written yet, so options skipped for an empty name
            // never cause a leading comma.
            bool first = true;

            for (int iOption = 0; iOption < options.Count; iOption++)
            {
                var option = options[iOption];
                // Labels are turned into member names by GetValidEnumOptionName, which also
                // receives olist and the language.
                var name = option.Label.ToUserLocalizedString().GetValidEnumOptionName(olist, language);

                //Prevent dual naming enum conflicts, suffix the conflict with the state label
                if (!string.IsNullOrEmpty(name) && option is StatusOptionMetadata && correspondingState != null)
                {
                    var StatusMetadata = option as StatusOptionMetadata;
                    var correspondingStateOption = correspondingState.OptionSet.Options.Where(StateOption => StateOption.Value == StatusMetadata.State).FirstOrDefault();
                    if (correspondingStateOption != null)
                    {
                        // The plain name is removed from olist before the suffixed name is
                        // validated, so only the suffixed form is left reserved.
                        olist.Remove(name);
                        name = (name + "_" + correspondingStateOption.Label.ToUserLocalizedString()).GetValidEnumOptionName(olist, language);
                    }
                }

                // An option whose name comes out empty is left out of the enum entirely.
                if (!string.IsNullOrEmpty(name))
                {
                    if (language == eProgrammingLanguage.Cs && !first)
                    {
                        // The separator is written when the next member begins. Members are
                        // written without a line break, so the output reads Name = 1, and a
                        // newline follows, with no comma after the last member.
                        textWriter.WriteLine(", ");
                    }
                    first = false;

                    if (language == eProgrammingLanguage.Cs)
                    {
                        textWriter.WriteLine("///<summary><para>" + option.Label + "</para>");
                        textWriter.WriteLine("///<para>Value = " + option.Value.ToString() + "</para></summary>");
                    }
                    else if (language == eProgrammingLanguage.Vb)
                    {
                        textWriter.WriteLine("'''<summary><para>" + option.Label + "</para>");
                        textWriter.WriteLine("'''<para>Value = " + option.Value.ToString() + "</para></summary>");
                    }
                    // option.Value is a nullable int. Reading .Value throws
                    // InvalidOperationException for an option without a value.
                    var currentOption = string.Format("{0} = {1}", name, option.Value.Value);
                    if (language == eProgrammingLanguage.Cs)
                    {
                        // C# uses Write so the comma of the next member, or the final empty
                        // WriteLine, ends this line. VB members need no separator and go on their
                        // own lines.
                        textWriter.Write(currentOption);
                    }
                    else if (language == eProgrammingLanguage.Vb)
                    {
                        textWriter.WriteLine(currentOption);
                    }
                }
            }

            if (language == eProgrammingLanguage.Cs)
            {
                // The empty WriteLine ends the last member's line before the closing brace.
                textWriter.WriteLine("");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.Indent--;
                textWriter.WriteLine("End Enum");
            }
        }

        /// <summary>
        /// Writes an enum from a prepared EnumValue list instead of metadata. It has the same
        /// layout and comment format, but no state-label suffixing.
        /// </summary>
        private static void WriteEnum(IndentedTextWriter textWriter, string enumTypeName, eProgrammingLanguage language, List<EnumValue> enumValues)
        {
            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("public enum " + enumTypeName);
                textWriter.WriteLine("{");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("Public Enum " + enumTypeName);
            }
            textWriter.Indent++;

            // A fresh olist per enum means member names only have to be unique inside this enum.
            var olist = new List<string>();

            for (int iOption = 0; iOption < enumValues.Count; iOption++)
            {
                var option = enumValues[iOption];
                var name = option.Name.GetValidEnumOptionName(olist, language);
                if (!string.IsNullOrEmpty(name))
                {
                    // The comma is decided by the member's index, so a separator is written before
                    // every member whose index is above zero.
                    if (language == eProgrammingLanguage.Cs && iOption > 0)
                    {
                        textWriter.WriteLine(", ");
                    }
                    if (language == eProgrammingLanguage.Cs)
                    {
                        textWriter.WriteLine("///<summary><para>" + option.DisplayName + "</para>");
                        textWriter.WriteLine("///<para>Value = " + option.Value.ToString() + "</para></summary>");
                    }
                    else if (language == eProgrammingLanguage.Vb)
                    {
                        textWriter.WriteLine("'''<summary><para>" + option.DisplayName + "</para>");
                        textWriter.WriteLine("'''<para>Value = " + option.Value.ToString() + "</para></summary>");
                    }
                    // Unlike the metadata overload, Value is a plain int here, so no null case
                    // exists.
                    var currentOption = string.Format("{0} = {1}", name, option.Value);
                    if (language == eProgrammingLanguage.Cs)
                    {
                        textWriter.Write(currentOption);
                    }
                    else if (language == eProgrammingLanguage.Vb)
                    {
                        textWriter.WriteLine(currentOption);
                    }
                }
            }

            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.Indent--;
                textWriter.WriteLine("End Enum");
            }
        }

        #region Write Property

        /// <summary>
        /// Writes the generated members for one attribute and registers its property name. Option
        /// sets get an enum property, an OptionSetValue property and _Text methods. Money gets a
        /// decimal wrapper plus a Money property, and the primary key gets a Guid property mapped
        /// to Id. Everything else gets one plain property.
        /// </summary>
        private void WritePropertyText(IndentedTextWriter textWriter, EntityMetadata entityMeta, string className, Dictionary<string, string> propertyNames, Dictionary<string, EnumAttributeMetadata> enums, Dictionary<string, string> enumNames, AttributeMetadata attributeMetaTemp)
        {
            var logicalName = attributeMetaTemp.LogicalName;

            // The helper sees propertyNames and className, so it can avoid names already taken in
            // this class.
            var propertyName = GetValidPropertyDisplayName(entityMeta, propertyNames, className, attributeMetaTemp);

            // An empty name means the attribute is skipped with nothing registered.
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            // Both type names must come back. Attribute kinds that GetPropertyType does not map
            // return null and are skipped further down.
            var type = GetPropertyType(attributeMetaTemp, _language);
            var nullableType = GetNullablePropertyType(attributeMetaTemp, _language);
            var readOnly = true;
            // IsValidForCreate and IsValidForUpdate are nullable bools, so == true counts null as
            // false. An attribute with neither flag set gets a getter only.
            if (attributeMetaTemp.IsValidForCreate == true || attributeMetaTemp.IsValidForUpdate == true)
            {
                readOnly = false;
            }

            // Both type strings are checked before the name is registered. An attribute of an
            // unsupported type therefore leaves no entry in propertyNames and no Properties
            // constant.
            if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(nullableType))
                return;

            // First - Add Property Name to Lists
            propertyNames.Add(propertyName, logicalName);

            // These stay empty when the metadata has no value, and the writers leave out the
            // matching doc line or bounded setter.
            var maxLength = string.Empty;
            var minValue = string.Empty;
            var maxValue = string.Empty;

            // Second - Get extra data related to Property Type
            if (attributeMetaTemp is StringAttributeMetadata)
            {
                // A string attribute with MaxLength 100 sets maxLength to 100. WritePropertyText
                // then documents it as Max Length: 100 characters, and the C# setter passes 100 to
                // SetPropertyValue.
                maxLength = ((StringAttributeMetadata)attributeMetaTemp).MaxLength.HasValue ? ((StringAttributeMetadata)attributeMetaTemp).MaxLength.Value.ToString() : string.Empty;
            }
            else if (attributeMetaTemp is MemoAttributeMetadata)
            {
                maxLength = ((MemoAttributeMetadata)attributeMetaTemp).MaxLength.HasValue ? ((MemoAttributeMetadata)attributeMetaTemp).MaxLength.Value.ToString() : string.Empty;
            }
            else if (attributeMetaTemp is IntegerAttributeMetadata)
            {
                // Integer bounds become the doc lines and, when both are present, the typed bounds
                // of the C# setter.
                minValue = ((IntegerAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((IntegerAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString() : string.Empty;
                maxValue = ((IntegerAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((IntegerAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString() : string.Empty;
            }
            else if (attributeMetaTemp is DecimalAttributeMetadata)
            {
                // For decimal, money and double attributes, maxLength carries the precision. The
                // writers print it as Precision because the property type is not string.
                maxLength = ((DecimalAttributeMetadata)attributeMetaTemp).Precision.HasValue ? ((DecimalAttributeMetadata)attributeMetaTemp).Precision.Value.ToString() : string.Empty;
                minValue = ((DecimalAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((DecimalAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString() : string.Empty;
                maxValue = ((DecimalAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((DecimalAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString() : string.Empty;
            }
            else if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                maxLength = ((MoneyAttributeMetadata)attributeMetaTemp).Precision.HasValue ? ((MoneyAttributeMetadata)attributeMetaTemp).Precision.Value.ToString() : string.Empty;
                minValue = ((MoneyAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((MoneyAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString() : string.Empty;
                maxValue = ((MoneyAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((MoneyAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString() : string.Empty;
            }
            else if (attributeMetaTemp is DoubleAttributeMetadata)
            {
                maxLength = ((DoubleAttributeMetadata)attributeMetaTemp).Precision.HasValue ? ((DoubleAttributeMetadata)attributeMetaTemp).Precision.Value.ToString() : string.Empty;
                minValue = ((DoubleAttributeMetadata)attributeMetaTemp).MinValue.HasValue ? ((DoubleAttributeMetadata)attributeMetaTemp).MinValue.Value.ToString() : string.Empty;
                maxValue = ((DoubleAttributeMetadata)attributeMetaTemp).MaxValue.HasValue ? ((DoubleAttributeMetadata)attributeMetaTemp).MaxValue.Value.ToString() : string.Empty;
            }


            // Third - If enum (OptionSet), write the enum property type, enum, enum property and the SetState method if it is a statecode/statuscode.
            if (attributeMetaTemp is EnumAttributeMetadata && !(attributeMetaTemp is EntityNameAttributeMetadata) && ((EnumAttributeMetadata)attributeMetaTemp).OptionSet != null && ((EnumAttributeMetadata)attributeMetaTemp).OptionSet.Options.Count > 0)
            {
                // This branch is taken only for enum attributes that are not entity name
                // attributes and have at least one option. An option set with no display name is
                // written as a plain OptionSetValue property in the else below.
                var optionSetName = ((EnumAttributeMetadata)attributeMetaTemp).OptionSet?.DisplayName.ToUserLocalizedString();
                if (!string.IsNullOrEmpty(optionSetName))
                {
                    // Attributes sharing one option set reuse one enum type name through
                    // enumNames.
                    var enumTypeName = GetEnumTypeName(enumNames, attributeMetaTemp as EnumAttributeMetadata);
                    // Brackets and @ are removed before adding the suffix, so a VB-escaped [Type]
                    // becomes Type_OptionSetValue and a C# @event becomes event_OptionSetValue.
                    var optionSetPropertyName = propertyName.Replace("[", "").Replace("]", "").Replace("@", "") + "_OptionSetValue";

                    // Write Enum Property
                    WriteEnumPropertyText(textWriter, propertyName, logicalName, optionSetPropertyName, readOnly, enumTypeName, _language);

                    // Save the Enum
                    if (attributeMetaTemp is EnumAttributeMetadata && !enums.ContainsKey(enumTypeName))
                    {
                        // Only the first attribute using an enum type name stores its metadata, so
                        // WriteEnums writes each enum once.
                        enums.Add(enumTypeName, attributeMetaTemp as EnumAttributeMetadata);
                    }

                    // Write OptionSetValue
                    WritePropertyText(textWriter, attributeMetaTemp, optionSetPropertyName, logicalName, readOnly, type, nullableType, maxLength, minValue, maxValue, _language);

                    // @ is removed so the generated _Text method gets a plain identifier, such as
                    // event_Text for @event.
                    var name = propertyName.Replace("@", "");
                    WriteOptionSetMethod(textWriter, name, optionSetPropertyName, attributeMetaTemp.LogicalName, _language);
                }
                else
                {
                    // Without an option set display name no enum is created, and the attribute
                    // keeps its plain OptionSetValue type under its own name.
                    WritePropertyText(textWriter, attributeMetaTemp, propertyName, logicalName, readOnly, type, nullableType, maxLength, minValue, maxValue, _language);
                }
            }
            // Fourth - If money, write the money property type, money property and the underlying no boundary decimal property.
            else if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                // For Revenue this writes a decimal? Revenue property that wraps a Money property
                // named RevenueMoney; the Money property is written on the next line.
                WriteMoneyPropertyText(textWriter, propertyName, logicalName, propertyName + "Money", maxLength, minValue, maxValue, readOnly, _language);
                WritePropertyText(textWriter, attributeMetaTemp, propertyName + "Money", logicalName, readOnly, type, nullableType, maxLength, minValue, maxValue, _language);
            }
            // Fifth - If primarykey, write the primary key property.
            else if (attributeMetaTemp.AttributeType == AttributeTypeCode.Uniqueidentifier && entityMeta.PrimaryIdAttribute == logicalName)
            {
                // Only the entity's own primary id attribute becomes the Guid key property. Other
                // unique identifier attributes fall to the plain property below with type Guid.
                WriteKeyPropertyText(textWriter, propertyName, logicalName, _language);
            }
            // Sixth - Write property
            else
            {
                WritePropertyText(textWriter, attributeMetaTemp, propertyName, logicalName, readOnly, type, nullableType, maxLength, minValue, maxValue, _language);
            }
        }

        /// <summary>
        /// Writes one plain property with a doc block and a getter, plus a setter unless readOnly
        /// is set. The C# setter adds length or range bounds when the metadata gives them; the VB
        /// setter never does.
        /// </summary>
        private static void WritePropertyText(IndentedTextWriter textWriter, AttributeMetadata attributeMetaTemp, string propertyName, string logicalName, bool readOnly, string propertyType, string nullablePropertyType, string lengthOrPrecision, string minValue, string maxValue, eProgrammingLanguage language)
        {
            // An empty property type writes nothing in either language.
            if (!string.IsNullOrEmpty(propertyType) && language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("///<summary>");
                textWriter.WriteLine("///<para>Logical Name: " + logicalName + "</para>");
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
                    // Compared in lower case, so the C# string and VB String both count as text.
                    if (propertyType.ToLowerInvariant() == "string")
                    {
                        textWriter.WriteLine("///<para>Max Length: " + lengthOrPrecision + " characters</para>");
                    }
                    else
                    {
                        textWriter.WriteLine("///<para>Precision: " + lengthOrPrecision + "</para>");
                    }
                }
                // Boolean attributes also document what true and false stand for, using their
                // option labels.
                if (attributeMetaTemp is BooleanAttributeMetadata)
                {
                    var meta = attributeMetaTemp as BooleanAttributeMetadata;
                    textWriter.WriteLine(string.Format("///<para>True = {0}</para>", meta.OptionSet.TrueOption.Label));
                    textWriter.WriteLine(string.Format("///<para>False = {0}</para>", meta.OptionSet.FalseOption.Label));
                }
                textWriter.WriteLine("///</summary>");
                // The nullable type is used so an attribute with no value reads as null rather
                // than a default.
                textWriter.WriteLine(string.Format("public {0} {1}", nullablePropertyType, propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine(string.Format("get {{ return this.GetPropertyValue<{0}>(\"{1}\"); }}", nullablePropertyType, logicalName));
                if (!readOnly)
                {
                    // A string with a known max length gets a setter that passes the length. For
                    // maxLength 100: set { this.SetPropertyValue("name", value, 100); }
                    if (propertyType.ToLowerInvariant() == "string" && !string.IsNullOrEmpty(lengthOrPrecision))
                    {
                        textWriter.WriteLine(string.Format("set {{ this.SetPropertyValue(\"{0}\", value, {1}); }}", logicalName, lengthOrPrecision));
                    }
                    else if (!string.IsNullOrEmpty(minValue) && !string.IsNullOrEmpty(maxValue) && (propertyType.ToLowerInvariant() == "int" || propertyType.ToLowerInvariant() == "decimal" || propertyType.ToLowerInvariant() == "double"))
                    {
                        // Numeric types get a range-checked setter only when both bounds exist. An
                        // int with bounds 0 and 100 gives: set { this.SetPropertyValue("x",
                        // (int?)value, (int)0, (int)100); }
                        textWriter.WriteLine(string.Format("set {{ this.SetPropertyValue(\"{0}\", ({1})value, ({4}){2}, ({4}){3}); }}", logicalName, nullablePropertyType, minValue, maxValue, propertyType));
                    }
                    else if (propertyType.ToLowerInvariant() == "money")
                    {
                        // Money bounds are cast to decimal, because the Money type has no numeric
                        // cast of its own.
                        textWriter.WriteLine(string.Format("set {{ this.SetPropertyValue(\"{0}\", ({1})value, ({4}){2}, ({4}){3}); }}", logicalName, nullablePropertyType, minValue, maxValue, "decimal"));
                    }
                    else
                    {
                        // Every other writable type falls back to the generic setter with no
                        // bounds.
                        textWriter.WriteLine(string.Format("set {{ this.SetPropertyValue<{0}>(\"{1}\", value); }}", nullablePropertyType, logicalName));
                    }
                }
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (!string.IsNullOrEmpty(propertyType) && language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("'''<summary>");
                textWriter.WriteLine("'''<para>Logical Name: " + logicalName + "</para>");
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
                // VB declares read-only properties with ReadOnly, and then no Set block may
                // follow. The two readOnly tests in this branch must therefore agree.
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
                textWriter.WriteLine(string.Format("Return MyBase.GetPropertyValue(Of {0})(\"{1}\")", nullablePropertyType, logicalName));
                textWriter.Indent--;
                textWriter.WriteLine("End Get");
                if (!readOnly)
                {
                    textWriter.WriteLine("Set");
                    textWriter.Indent++;
                    // VB setters always use the generic SetPropertyValue, with no length or range
                    // bounds.
                    textWriter.WriteLine("MyBase.SetPropertyValue(Of " + nullablePropertyType + ")(\"" + logicalName + "\", Value)");
                    textWriter.Indent--;
                    textWriter.WriteLine("End Set");
                }
                textWriter.Indent--;
                textWriter.WriteLine("End Property");
            }
        }

        /// <summary>
        /// Emits two _Text helpers that return an option's label: one queries the service, and one
        /// reads metadata the caller already has. Only C# gets them; for VB nothing is written.
        /// </summary>
        private static void WriteOptionSetMethod(IndentedTextWriter textWriter, string propertyName, string optionSetPropertyName, string attributeName, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("/// Retrieves the current value's text in the user's language.");
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("/// <param name=\"Service\">CRM Organization Service</param>");
                textWriter.WriteLine("/// <returns></returns>");
                textWriter.WriteLine(string.Format("public string {0}_Text(IOrganizationService Service)", propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;
                // The service overload passes the record itself and the attribute logical name to
                // a GetOptionSetText extension on the OptionSetValue property.
                textWriter.WriteLine(string.Format("return this.{0}.GetOptionSetText(Service, this, \"{1}\");", optionSetPropertyName, attributeName));
                textWriter.Indent--;
                textWriter.WriteLine("}");
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("/// Retrieves the current value's text in the user's language.");
                textWriter.WriteLine("/// </summary>");
                textWriter.WriteLine("/// <param name=\"AttributeMetadata\">The attribute metadata previously retrieved using the 'GetAttributeMetadata' extension method on the IOrganizationService object.</param>");
                textWriter.WriteLine("/// <returns></returns>");
                textWriter.WriteLine(string.Format("public string {0}_Text(EnumAttributeMetadata AttributeMetadata)", propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;
                // This overload reads .Value of the OptionSetValue property directly, so calling
                // it when that property is null throws NullReferenceException in the generated
                // code.
                textWriter.WriteLine(string.Format("return AttributeMetadata.GetOptionSetText(this.{0}.Value);", optionSetPropertyName));
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
        }

        /// <summary>
        /// Writes a nullable enum property that stores its value in the OptionSetValue property.
        /// Reading converts the integer to the enum, and writing wraps the enum's integer in a new
        /// OptionSetValue; null maps to null both ways.
        /// </summary>
        private static void WriteEnumPropertyText(IndentedTextWriter textWriter, string propertyName, string logicalName, string optionSetPropertyName, bool readOnly, string enumType, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("/// <summary>");
                textWriter.WriteLine("///Logical Name: " + logicalName);
                textWriter.WriteLine("/// </summary>");
                // The enum type is made nullable so a record with no option selected reads as
                // null.
                textWriter.WriteLine(string.Format("public {0}? {1}", enumType, propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                // For an OptionSetValue holding 3, the getter returns the enum member whose value
                // is 3. Any integer casts, even one with no named member.
                textWriter.WriteLine(string.Format("if ({0} != null) {{ return ({1}){0}.Value; }}", optionSetPropertyName, enumType));
                textWriter.WriteLine("return null;");
                textWriter.Indent--;
                textWriter.WriteLine("}");
                if (!readOnly)
                {
                    textWriter.WriteLine("set");
                    textWriter.WriteLine("{");
                    textWriter.Indent++;
                    // Setting null clears the underlying OptionSetValue instead of storing a zero.
                    textWriter.WriteLine(string.Format("if (value != null) {{ this.{0} = new OptionSetValue((int)value); }}", optionSetPropertyName));
                    textWriter.WriteLine(string.Format("else this.{0} = null;", optionSetPropertyName));
                    textWriter.Indent--;
                    textWriter.WriteLine("}");
                }
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("''' <summary>");
                textWriter.WriteLine("'''Logical Name: " + logicalName);
                textWriter.WriteLine("''' </summary>");
                if (readOnly)
                {
                    // VB marks the type nullable with ? and uses ReadOnly when no setter follows.
                    textWriter.WriteLine(string.Format("Public ReadOnly Property {0}() As {1}?", propertyName, enumType));
                }
                else
                {
                    textWriter.WriteLine(string.Format("Public Property {0}() As {1}?", propertyName, enumType));
                }
                textWriter.Indent++;
                textWriter.WriteLine("Get");
                textWriter.Indent++;
                textWriter.WriteLine(string.Format("If {0} IsNot Nothing Then", optionSetPropertyName));
                textWriter.Indent++;
                textWriter.WriteLine(string.Format("Return DirectCast({0}.Value, {1})", optionSetPropertyName, enumType));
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
                    textWriter.WriteLine("If value IsNot Nothing Then");
                    textWriter.Indent++;
                    textWriter.WriteLine(optionSetPropertyName + " = New OptionSetValue(CInt(value))");
                    textWriter.Indent--;
                    textWriter.WriteLine("Else");
                    textWriter.Indent++;
                    textWriter.WriteLine(optionSetPropertyName + " = Nothing");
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
        /// Writes a decimal? property in front of the Money-typed property moneyPropertyName, so
        /// callers can work with plain numbers.
        /// </summary>
        private static void WriteMoneyPropertyText(IndentedTextWriter textWriter, string propertyName, string logicalName, string moneyPropertyName, string precision, string minValue, string maxValue, bool readOnly, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("///<summary>");
                textWriter.WriteLine("///<para>Logical Name: " + logicalName + "</para>");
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
                // The decimal type is written directly, because Money's Value is a decimal.
                textWriter.WriteLine(string.Format("public decimal? {0}", propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine(string.Format("if ({0} != null) {{ return {0}.Value; }}", moneyPropertyName));
                textWriter.WriteLine("return null;");
                textWriter.Indent--;
                textWriter.WriteLine("}");
                if (!readOnly)
                {
                    textWriter.WriteLine("set");
                    textWriter.WriteLine("{");
                    textWriter.Indent++;
                    // A non-null decimal is wrapped in a new Money, and null clears the Money
                    // property.
                    textWriter.WriteLine(string.Format("if (value != null) {{ this.{0} = new Money(value.Value); }}", moneyPropertyName));
                    textWriter.WriteLine(string.Format("else this.{0} = null;", moneyPropertyName));
                    textWriter.Indent--;
                    textWriter.WriteLine("}");
                }
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("'''<summary>");
                textWriter.WriteLine("'''<para>Logical Name: " + logicalName + "</para>");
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
                if (readOnly)
                {
                    // VB spells the nullable decimal as System.Nullable(Of Decimal).
                    textWriter.WriteLine(string.Format("Public ReadOnly Property {0}() As System.Nullable(Of Decimal)", propertyName));
                }
                else
                {
                    textWriter.WriteLine(string.Format("Public Property {0}() As System.Nullable(Of Decimal)", propertyName));
                }
                textWriter.Indent++;
                textWriter.WriteLine("Get");
                textWriter.Indent++;
                textWriter.WriteLine(string.Format("If {0} IsNot Nothing Then", moneyPropertyName));
                textWriter.Indent++;
                textWriter.WriteLine(string.Format("Return {0}.Value", moneyPropertyName));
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
        /// Writes the primary key as a Guid property mapped onto the base entity's Id.
        /// </summary>
        private static void WriteKeyPropertyText(IndentedTextWriter textWriter, string propertyName, string logicalName, eProgrammingLanguage language)
        {
            if (language == eProgrammingLanguage.Cs)
            {
                textWriter.WriteLine("///<summary>");
                textWriter.WriteLine("///<para>Key Property (Uniqueidentifier)</para>");
                textWriter.WriteLine("///<para>Logical Name: " + logicalName + "</para>");
                textWriter.WriteLine("///</summary>");
                // The key property always has a setter, whatever readOnly says for the attribute,
                // because it writes Id rather than an attribute value.
                textWriter.WriteLine(string.Format("public Guid {0}", propertyName));
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("get");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("return this.Id;");
                textWriter.Indent--;
                textWriter.WriteLine("}");
                textWriter.WriteLine("set");
                textWriter.WriteLine("{");
                textWriter.Indent++;
                textWriter.WriteLine("this.Id = value;");
                textWriter.Indent--;
                textWriter.WriteLine("}");
                textWriter.Indent--;
                textWriter.WriteLine("}");
            }
            else if (language == eProgrammingLanguage.Vb)
            {
                textWriter.WriteLine("'''<summary>");
                textWriter.WriteLine("'''<para>Key Property (Uniqueidentifier)</para>");
                textWriter.WriteLine("'''<para>Logical Name: " + logicalName + "</para>");
                textWriter.WriteLine("'''</summary>");
                textWriter.WriteLine(string.Format("Public Property {0}() As Guid", propertyName));
                textWriter.Indent++;
                textWriter.WriteLine("Get");
                textWriter.Indent++;
                textWriter.WriteLine("Return Me.Id");
                textWriter.Indent--;
                textWriter.WriteLine("End Get");
                textWriter.WriteLine("Set");
                textWriter.Indent++;
                textWriter.WriteLine("Me.Id = Value");
                textWriter.Indent--;
                textWriter.WriteLine("End Set");
                textWriter.Indent--;
                textWriter.WriteLine("End Property");
            }
        }

        /// <summary>
        /// Maps an attribute to the non-nullable type name used for comments and setter choices.
        /// Null means the kind is not supported, and WritePropertyText then skips the attribute.
        /// </summary>
        private static string GetPropertyType(AttributeMetadata attributeMetaTemp, eProgrammingLanguage language)
        {
            // The attribute type code is checked first, so any unique identifier attribute is Guid
            // whatever its metadata class.
            if (attributeMetaTemp.AttributeType == AttributeTypeCode.Uniqueidentifier)
            {
                return "Guid";
            }
            else if (attributeMetaTemp is BigIntAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "long";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "Long";
                }
            }
            else if (attributeMetaTemp is IntegerAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "int";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "Integer";
                }
            }
            else if (attributeMetaTemp is BooleanAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "bool";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "Boolean";
                }
            }
            else if (attributeMetaTemp is DateTimeAttributeMetadata)
            {
                // DateTime, Money, OptionSetValue and the lookup types are spelled the same in
                // both languages, so they are returned without a language check.
                return "DateTime";
            }
            else if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                return "Money";
            }
            else if (attributeMetaTemp is DecimalAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "decimal";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "Decimal";
                }
            }
            else if (attributeMetaTemp is DoubleAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "double";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "Double";
                }
            }
            else if (attributeMetaTemp is MemoAttributeMetadata || attributeMetaTemp is StringAttributeMetadata || attributeMetaTemp is EntityNameAttributeMetadata)
            {
                // EntityNameAttributeMetadata derives from EnumAttributeMetadata in the SDK. This
                // test must stay before the enum test, or entity name attributes would become
                // OptionSetValue.
                if (language == eProgrammingLanguage.Cs)
                {
                    return "string";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "String";
                }
            }
            else if (attributeMetaTemp is EnumAttributeMetadata)
            {
                // Picklist, state and status attributes all derive from EnumAttributeMetadata and
                // end up here.
                return "OptionSetValue";
            }
            else if (attributeMetaTemp is LookupAttributeMetadata)
            {
                // Party lists hold several parties and are typed as EntityCollection; other
                // lookups hold one reference.
                if (attributeMetaTemp.AttributeType == AttributeTypeCode.PartyList)
                {
                    return "EntityCollection";
                }
                else
                {
                    return "EntityReference";
                }
            }

            // Also reached for language-dependent kinds when the language is neither Cs nor Vb.
            return null;
        }

        /// <summary>
        /// Returns one enum type name per option set, keyed by the option set's name. Repeated
        /// calls for the same option set return the same type name.
        /// </summary>
        private string GetEnumTypeName(Dictionary<string, string> enumNames, EnumAttributeMetadata attribute)
        {
            // Check if we already have an enum associated with this
            if (enumNames.ContainsKey(attribute.OptionSet.Name))
            {
                // A known option set returns its stored name, even when another attribute in the
                // class refers to it.
                return enumNames[attribute.OptionSet.Name];
            }

            var retValue = attribute.OptionSet.DisplayName.ToUserLocalizedString();
            // The Display generation method is always passed here, whatever the configured naming
            // convention.
            retValue = NamingHelper.GetValidEnumDisplayName(eProxyClassGenerationMethod.Display, retValue, _language);

            int count = 1;
            string newName = retValue;
            // Names are compared against the values already stored. Two different option sets both
            // displayed as Status get Status and Status2.
            while (enumNames.ContainsValue(newName))
            {
                count += 1;
                newName = retValue + count.ToString();
            }

            // The unique name is stored so later attributes using the same option set reuse it.
            enumNames.Add(attribute.OptionSet.Name, newName);
            return newName;
        }

        #endregion

        #endregion

        private string ValidateNotKeyword(string name)
        {
            // Uses the keyword list loaded in the constructor, which is null for languages other
            // than Cs and Vb.
            return NamingHelper.ValidateNotKeyword(name, _language, _keywords);
        }

        /// <summary>
        /// Returns a valid filename based no the passed in name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetValidFileDisplayName(string name)
        {
            // Uses the same GetFormattedName arguments as the many-to-many label names, so file
            // names and those method names are formatted alike.
            return NamingHelper.GetFormattedName(name, "", "_", false, new List<string>() { "_" });
        }

        /// <summary>
        /// Returns a valid class name based on the passed in entity metadata
        /// </summary>
        /// <param name="entityMeta"></param>
        /// <param name="existingClassNames"></param>
        /// <returns></returns>
        public string GetValidClassDisplayName(EntityMetadata entityMeta, Dictionary<string, string> existingClassNames)
        {
            // The class name depends only on the entity metadata, the naming convention, the
            // preferences' naming pattern and the language.
            return NamingHelper.GetValidClassDisplayName(null, entityMeta, _namingMethod, _preferences.ProxyClassNamingPattern, _language);
        }

        public string GetValidPropertyDisplayName(EntityMetadata entityMeta, Dictionary<string, string> propertyNames, string className, AttributeMetadata attributeMeta)
        {
            // methodNames-style uniqueness is handled inside NamingHelper, which receives
            // propertyNames and className.
            return NamingHelper.GetValidPropertyDisplayName(entityMeta, propertyNames, className, attributeMeta, _namingMethod, _language);
        }

        public string GetValidOneToManyMethodDisplayName(Dictionary<string, string> methodNames, OneToManyRelationshipMetadata relationshipMetadata, EntityMetadata referencingEntityMeta)
        {
            // Passes this instance's full entity list so the helper can look up other entities'
            // metadata when building the name.
            return NamingHelper.GetValidOneToManyMethodDisplayName(methodNames, _entityMetadatas, relationshipMetadata, referencingEntityMeta, _namingMethod);
        }

        public string GetValidOneToManyMethodDisplayName(Dictionary<string, string> methodNames, OneToManyRelationshipMetadata metadata)
        {
            // Overload without the referencing entity's metadata; the helper receives the entity
            // list instead.
            return NamingHelper.GetValidOneToManyMethodDisplayName(methodNames, metadata, _namingMethod, _entityMetadatas);
        }

        /// <summary>
        /// Writes the template methods that the spreadsheet assigns to this entity, renamed to
        /// their output names. Entities with no spreadsheet row produce nothing.
        /// </summary>
        private void WriteEntitySpecificMethods(IndentedTextWriter textWriter, string className, EntityMetadata entityMeta)
        {
            if (_entityMethods == null || !_entityMethods.ContainsKey(entityMeta.LogicalName))
            {
                return;
            }
            Dictionary<string, string> methods = _entityMethods[entityMeta.LogicalName];
            // Keys are template identifiers and values are output names, as read from spreadsheet
            // columns 3 and 2.
            foreach (var RequestName in methods.Keys)
            {
                if (_language == eProgrammingLanguage.Cs)
                {
                    // A request name with no matching method in the template is skipped silently.
                    CSSyntax.MethodDeclarationSyntax cSharpEntityMethod = cSharpEntityMethods.Where(Method => Method.Identifier.Text == RequestName).FirstOrDefault();
                    if (cSharpEntityMethod != null)
                    {
                        // Only the identifier changes. Parameters, body and the trivia around the
                        // declaration, such as its leading comments, are written as they were in
                        // the template.
                        cSharpEntityMethod = cSharpEntityMethod.WithIdentifier(CSSyntaxFactory.Identifier(methods[RequestName]));
                        // GetText includes the node's leading and trailing trivia, so the
                        // template's indentation and comments come along with the method.
                        textWriter.Write(cSharpEntityMethod.GetText());
                    }
                }
                else if (_language == eProgrammingLanguage.Vb)
                {
                    VBSyntax.MethodStatementSyntax vbEntityMethod = _vbEntityMethods.Where(Method => Method.Identifier.Text == RequestName).FirstOrDefault();
                    if (vbEntityMethod != null)
                    {
                        // The parent block holds the body and the End line; the header statement
                        // alone would lose them.
                        var vbMethodBlock = vbEntityMethod.Parent as VBSyntax.MethodBlockSyntax;
                        vbEntityMethod = vbEntityMethod.WithIdentifier(VBSyntaxFactory.Identifier(methods[RequestName]));
                        // When the header has a block parent, the block is written with the
                        // renamed header. A header with no block parent is written alone.
                        textWriter.Write(vbMethodBlock != null ? vbMethodBlock.WithSubOrFunctionStatement(vbEntityMethod).GetText() : vbEntityMethod.GetText());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the interface names a generated class should implement, based on the spreadsheet
        /// methods listed for its entity.
        /// </summary>
        private List<string> GetEntityInterfaces(EntityMetadata entityMeta)
        {
            if (_entityMethods == null || !_entityMethods.ContainsKey(entityMeta.LogicalName))
            {
                return new List<string>();
            }
            Dictionary<string, string> methods = _entityMethods[entityMeta.LogicalName];
            List<string> interfaces = new List<string>();
            // Only the GrantAccessRequest entry is checked; it adds IAccessControlledEntity. Every
            // other entity gets an empty list.
            if (methods.Keys.Contains("GrantAccessRequest"))
            {
                interfaces.Add("IAccessControlledEntity");
            }
            return interfaces;
        }

        /// <summary>
        /// Same mapping as GetPropertyType, but value types come back nullable so generated
        /// properties can hold no value. Reference types such as string, Money and EntityReference
        /// keep the same name in both methods.
        /// </summary>
        private static string GetNullablePropertyType(AttributeMetadata attributeMetaTemp, eProgrammingLanguage language)
        {
            if (attributeMetaTemp.AttributeType == AttributeTypeCode.Uniqueidentifier)
            {
                // Guid is returned non-nullable, so generated Guid properties never read as null.
                return "Guid";
            }
            else if (attributeMetaTemp is BigIntAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "long?";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "System.Nullable(Of Long)";
                }
            }
            else if (attributeMetaTemp is IntegerAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "int?";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "System.Nullable(Of Integer)";
                }
            }
            else if (attributeMetaTemp is BooleanAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "bool?";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "System.Nullable(Of Boolean)";
                }
            }
            else if (attributeMetaTemp is DateTimeAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    // DateTime is nullable here, while GetPropertyType returns plain DateTime for
                    // it.
                    return "DateTime?";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "System.Nullable(Of DateTime)";
                }
            }
            else if (attributeMetaTemp is MoneyAttributeMetadata)
            {
                // Money is a reference type and is already nullable without a marker.
                return "Money";
            }
            else if (attributeMetaTemp is DecimalAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "decimal?";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "System.Nullable(Of Decimal)";
                }
            }
            else if (attributeMetaTemp is DoubleAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "double?";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "System.Nullable(Of Double)";
                }
            }
            else if (attributeMetaTemp is MemoAttributeMetadata || attributeMetaTemp is StringAttributeMetadata || attributeMetaTemp is EntityNameAttributeMetadata)
            {
                if (language == eProgrammingLanguage.Cs)
                {
                    return "string";
                }
                else if (language == eProgrammingLanguage.Vb)
                {
                    return "String";
                }
            }
            else if (attributeMetaTemp is EnumAttributeMetadata)
            {
                return "OptionSetValue";
            }
            else if (attributeMetaTemp is LookupAttributeMetadata)
            {
                if (attributeMetaTemp.AttributeType == AttributeTypeCode.PartyList)
                {
                    return "EntityCollection";
                }
                else
                {
                    return "EntityReference";
                }
            }

            return null;
        }

        /// <summary>
        /// Input record for the list-based WriteEnum overload. Name is validated into the member
        /// identifier, DisplayName goes into the member's doc comment, and Value becomes the
        /// member's integer.
        /// </summary>
        private class EnumValue
        {
            public string Name { get; set; }

            public string DisplayName { get; set; }

            public string Description { get; set; }

            public int Value { get; set; }
        }
    }
}
