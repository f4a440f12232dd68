using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The naming rules of the generated code: every name is a valid identifier of the language, is not one of its
    /// keywords (C# escapes it with @, Visual Basic with brackets), and does not repeat a name already taken in its
    /// scope (a number is added: Name, Name2, Name3...; Visual Basic ignores case).
    /// </summary>
    public static class NamingHelper
    {
        #region Member Variables

        private const string CSharpKeywords = "abstract as base bool break byte case catch char checked class const continue decimal default delegate do double else enum event explicit extern false finally fixed float for foreach goto if implicit in int interface internal is lock long namespace new null object operator out override params private protected public readonly ref return sbyte sealed short sizeof stackalloc static string struct switch this throw true try typeof uint ulong unchecked unsafe ushort using virtual void volatile while";

        private const string VisualBasicKeywords = "AddHandler AddressOf Alias And AndAlso As Boolean ByRef Byte ByVal Call Case Catch CBool CByte CChar CDate CDbl CDec Char CInt Class CLng CObj Const Continue CSByte CShort CSng CStr CType CUInt CULng CUShort Date Decimal Declare Default Delegate Dim DirectCast Do Double Each Else ElseIf End EndIf Enum Erase Error Event Exit False Finally For Friend Function Get GetType GetXMLNamespace Global GoSub GoTo Handles If Implements Imports In Inherits Integer Interface Is IsNot Let Lib Like Long Loop Me Mod Module MustInherit MustOverride MyBase MyClass Namespace Narrowing New Next Not Nothing NotInheritable NotOverridable Object Of On Operator Option Optional Or OrElse Overloads Overridable Overrides ParamArray Partial Private Property Protected Public RaiseEvent ReadOnly ReDim REM RemoveHandler Resume Return SByte Select Set Shadows Shared Short Single Static Step Stop String Structure Sub SyncLock Then Throw To True Try TryCast TypeOf UInteger ULong UShort Using Variant Wend When While Widening With WithEvents WriteOnly Xor";

        /// <summary>
        /// Members every proxy class has already (Microsoft.Xrm.Sdk.Entity's and the base class's).
        /// </summary>
        private static readonly string[] EntityMemberNames = { "Attributes", "EntityState", "ExtensionData", "FormattedValues", "Id", "KeyAttributes", "LogicalName", "RelatedEntities", "RowVersion", "Item", "Properties", "GetAttributeValue", "SetAttributeValue", "GetPropertyValue", "SetPropertyValue", "ToEntity", "ToEntityReference", "Contains", "GetType", "Equals", "ToString", "GetHashCode" };

        #endregion

        #region Keywords

        public static List<string> GetCSharpKeywords()
        {
            return CSharpKeywords.Split(' ').ToList();
        }

        public static List<string> GetVBKeyWords()
        {
            return VisualBasicKeywords.Split(' ').ToList();
        }

        /// <summary>
        /// The name, escaped if it is a keyword of the language (@name in C#, [name] in Visual Basic).
        /// </summary>
        public static string ValidateNotKeyword(string name, eProgrammingLanguage language, List<string> keywords)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            bool visualBasic = language == eProgrammingLanguage.VisualBasic;
            keywords = keywords ?? (visualBasic ? GetVBKeyWords() : GetCSharpKeywords());
            if (!keywords.Contains(name, visualBasic ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal))
            {
                return name;
            }
            return visualBasic ? "[" + name + "]" : "@" + name;
        }

        #endregion

        #region Names

        /// <summary>
        /// The text as an identifier: letters, digits and underscores kept, every other character dropped or, when
        /// <paramref name="keepSeparators"/>, replaced by <paramref name="replacement"/>; accents removed; the
        /// <paramref name="trim"/> values taken off both ends; <paramref name="prefix"/> put before a leading digit.
        /// </summary>
        public static string GetFormattedName(string name, string prefix, string replacement, bool keepSeparators, List<string> trim)
        {
            var identifier = new StringBuilder();
            foreach (char c in RemoveAccents(name ?? string.Empty))
            {
                if (char.IsLetterOrDigit(c) || c == '_')
                {
                    identifier.Append(c);
                }
                else if (keepSeparators || c == '.')
                {
                    identifier.Append(replacement);
                }
            }
            string result = identifier.ToString();
            foreach (string value in (trim ?? new List<string>()).Where(v => !string.IsNullOrEmpty(v)))
            {
                while (result.StartsWith(value, StringComparison.Ordinal))
                {
                    result = result.Substring(value.Length);
                }
                while (result.EndsWith(value, StringComparison.Ordinal))
                {
                    result = result.Substring(0, result.Length - value.Length);
                }
            }
            if (result.Length > 0 && char.IsDigit(result[0]))
            {
                result = (string.IsNullOrEmpty(prefix) ? "_" : prefix) + result;
            }
            return result;
        }

        /// <summary>
        /// Class name of the entity after the naming convention and pattern, not one of the names in use.
        /// </summary>
        public static string GetValidClassDisplayName(IEnumerable<string> existingNames, EntityMetadata entityMetadata, eProxyClassNamingConvention namingConvention, string namingPattern, eProgrammingLanguage language)
        {
            string name = GetIdentifier(NameByConvention(entityMetadata.DisplayName, entityMetadata.LogicalName, entityMetadata.SchemaName, namingConvention));
            if (!string.IsNullOrWhiteSpace(namingPattern) && namingPattern.Contains("{0}"))
            {
                name = GetIdentifier(string.Format(CultureInfo.InvariantCulture, namingPattern, name));
            }
            return MakeUnique(name, existingNames, language);
        }

        /// <summary>
        /// Property name of the attribute, not the class's own name (the key, named like its entity, takes "Id" after
        /// it), a member every proxy class has, or a property name in use.
        /// </summary>
        public static string GetValidPropertyDisplayName(EntityMetadata entityMetadata, List<string> existingNames, string className, AttributeMetadata attributeMetadata, eProxyClassNamingConvention namingConvention, eProgrammingLanguage language)
        {
            if (string.IsNullOrWhiteSpace(attributeMetadata?.LogicalName))
            {
                return null;
            }
            string name = GetIdentifier(NameByConvention(attributeMetadata.DisplayName, attributeMetadata.LogicalName, attributeMetadata.SchemaName, namingConvention));
            if (attributeMetadata.LogicalName == entityMetadata?.PrimaryIdAttribute && string.Equals(name, className?.Trim('@', '[', ']'), StringComparison.OrdinalIgnoreCase))
            {
                // The key is named after the entity, as the class is: it becomes the class name and "Id".
                name += "Id";
            }
            var taken = new List<string>(existingNames ?? new List<string>()) { className };
            taken.AddRange(EntityMemberNames);
            return MakeUnique(name, taken, language);
        }

        /// <summary>
        /// Enum name made from the text; an "e" goes before it, as this program names its enums, except for the option
        /// sets that CrmSvcUtil names (which keep its name).
        /// </summary>
        public static string GetValidEnumDisplayName(string name, List<string> existingNames, eProxyClassGenerationMethod generationMethod, eProgrammingLanguage language)
        {
            string identifier = GetIdentifier(name);
            if (generationMethod != eProxyClassGenerationMethod.GlobalOptionsets && identifier != null)
            {
                identifier = "e" + identifier.TrimStart('_');
            }
            return MakeUnique(identifier, existingNames, language);
        }

        /// <summary>
        /// Enum name of the option set after the naming convention; a local option set's name starts with its
        /// entity's class name.
        /// </summary>
        public static string GetValidEnumDisplayName(OptionSetMetadata optionSetMetadata, string entityName, List<string> existingNames, eProxyClassNamingConvention namingConvention, eProxyClassGenerationMethod generationMethod, eProgrammingLanguage language)
        {
            string name = NameByConvention(optionSetMetadata.DisplayName, optionSetMetadata.Name, optionSetMetadata.Name, namingConvention);
            if (optionSetMetadata.IsGlobal != true && !string.IsNullOrEmpty(entityName))
            {
                name = entityName.Trim('@', '[', ']') + "_" + name;
            }
            return GetValidEnumDisplayName(name, existingNames, generationMethod, language);
        }

        /// <summary>
        /// Name of an option made from its label, not one of the option names in use; added to them.
        /// </summary>
        public static string GetValidEnumOptionName(string name, List<string> existingNames, eProgrammingLanguage language)
        {
            string identifier = GetIdentifier(name);
            string result = MakeUnique(string.IsNullOrEmpty(identifier) ? "Unknown" : identifier, existingNames, language);
            existingNames?.Add(result);
            return result;
        }

        /// <summary>
        /// Base name of the methods that read the records of a 1:N relationship: the referencing entity and lookup.
        /// </summary>
        public static string GetValidOneToManyMethodDisplayName(List<string> existingNames, List<EntityMetadata> entityMetadatas, OneToManyRelationshipMetadata relationshipMetadata, EntityMetadata referencingEntityMetadata, eProxyClassNamingConvention namingConvention)
        {
            if (referencingEntityMetadata == null || string.IsNullOrEmpty(relationshipMetadata?.ReferencingAttribute))
            {
                return null;
            }
            AttributeMetadata lookup = referencingEntityMetadata.Attributes?.FirstOrDefault(a => a.LogicalName == relationshipMetadata.ReferencingAttribute);
            string entityName = NameByConvention(referencingEntityMetadata.DisplayName, referencingEntityMetadata.LogicalName, referencingEntityMetadata.SchemaName, namingConvention);
            string lookupName = lookup == null ? relationshipMetadata.ReferencingAttribute : NameByConvention(lookup.DisplayName, lookup.LogicalName, lookup.SchemaName, namingConvention);
            return MakeUnique(GetIdentifier(GetIdentifier(entityName) + "_" + GetIdentifier(lookupName)), existingNames, eProgrammingLanguage.VisualBasic);
        }

        public static string GetValidOneToManyMethodDisplayName(List<string> existingNames, OneToManyRelationshipMetadata relationshipMetadata, eProxyClassNamingConvention namingConvention, List<EntityMetadata> entityMetadatas)
        {
            EntityMetadata referencingEntity = entityMetadatas?.FirstOrDefault(e => e.LogicalName == relationshipMetadata.ReferencingEntity);
            return GetValidOneToManyMethodDisplayName(existingNames, entityMetadatas, relationshipMetadata, referencingEntity, namingConvention);
        }

        /// <summary>
        /// Base name of the methods that read, relate and unrelate the records of an N:N relationship: the other
        /// entity and the relationship; null when the other entity is not in the metadata.
        /// </summary>
        public static string GetValidManyToManyMethodBaseName(EntityMetadata entityMetadata, ManyToManyRelationshipMetadata relationshipMetadata, List<EntityMetadata> entityMetadatas, List<string> existingNames, eProxyClassNamingConvention namingConvention)
        {
            string otherName = entityMetadata.LogicalName == relationshipMetadata.Entity1LogicalName ? relationshipMetadata.Entity2LogicalName : relationshipMetadata.Entity1LogicalName;
            EntityMetadata other = entityMetadatas?.FirstOrDefault(e => e.LogicalName == otherName);
            if (other == null || string.IsNullOrEmpty(relationshipMetadata.SchemaName))
            {
                return null;
            }
            string entityName = GetIdentifier(NameByConvention(other.DisplayName, other.LogicalName, other.SchemaName, namingConvention));
            return MakeUnique(GetIdentifier(entityName + "_" + relationshipMetadata.SchemaName), existingNames, eProgrammingLanguage.VisualBasic);
        }

        /// <summary>
        /// The dotted name with each part a valid identifier and empty parts dropped.
        /// </summary>
        public static string GetValidNameSpace(string nameSpace)
        {
            return string.Join(".", (nameSpace ?? string.Empty).Split('.').Select(GetIdentifier).Where(part => !string.IsNullOrEmpty(part)));
        }

        #endregion

        #region Proxy Class Folders and Namespaces

        /// <summary>
        /// Folder of the proxy classes in the project (with a trailing separator); relative without a project.
        /// </summary>
        public static string GetDefaultProxyClassDirectory(FileController fileController, string proxyClassesPath, Project project)
        {
            string folder = (proxyClassesPath ?? string.Empty).Trim('\\', '/');
            string directory = project == null ? folder : Path.Combine(fileController.GetProjectDirectoryPath(project), FileHelper.GetValidPath(folder));
            return FileHelper.GetValidPath(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Namespace of the proxy classes: the project's default namespace (C#; Visual Basic adds its root namespace
        /// itself) followed by the folder names.
        /// </summary>
        public static string GetProxyClassNameSpace(FileController fileController, string proxyClassesPath, Project project, string entityLogicalName)
        {
            string folderNameSpace = GetValidNameSpace((proxyClassesPath ?? string.Empty).Replace(" ", string.Empty).Replace('\\', '.').Replace('/', '.'));
            try
            {
                IVsProject vsProject = project == null ? null : fileController?.GetVsProject(project);
                if (vsProject != null && vsProject.ProgrammingLanguage != eProgrammingLanguage.VisualBasic)
                {
                    return GetValidNameSpace(vsProject.DefaultNamespace + "." + folderNameSpace);
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Warning, "No default namespace for the proxy classes.");
            }
            return string.IsNullOrEmpty(folderNameSpace) ? "ProxyClasses" : folderNameSpace;
        }

        public static string GetDefaultProxyClassNameSpace(FileController fileController, string proxyClassesPath, Project project)
        {
            return GetProxyClassNameSpace(fileController, proxyClassesPath, project, null);
        }

        #endregion

        #region Private Methods

        private static string NameByConvention(Microsoft.Xrm.Sdk.Label displayName, string logicalName, string schemaName, eProxyClassNamingConvention namingConvention)
        {
            switch (namingConvention)
            {
                case eProxyClassNamingConvention.LogicalName:
                    return logicalName;
                case eProxyClassNamingConvention.SchemaName:
                    return schemaName ?? logicalName;
                default:
                    string label = displayName.ToUserLocalizedString();
                    return string.IsNullOrWhiteSpace(label) || !label.Any(char.IsLetterOrDigit) ? schemaName ?? logicalName : label;
            }
        }

        /// <summary>
        /// Letters, digits and underscores of the text, accents removed, an underscore before a leading digit.
        /// </summary>
        private static string GetIdentifier(string text)
        {
            return string.IsNullOrEmpty(text) ? text : GetFormattedName(text, "_", "_", false, null);
        }

        /// <summary>
        /// The name, escaped if it is a keyword, with a number added until no name in use is the same (case aside
        /// in Visual Basic).
        /// </summary>
        private static string MakeUnique(string name, IEnumerable<string> existingNames, eProgrammingLanguage language)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            StringComparer comparer = language == eProgrammingLanguage.VisualBasic ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
            var taken = new HashSet<string>((existingNames ?? Enumerable.Empty<string>()).Where(n => n != null).Select(n => n.Trim('@', '[', ']')), comparer);
            string unique = name;
            for (int i = 2; taken.Contains(unique); i++)
            {
                unique = name + i.ToString(CultureInfo.InvariantCulture);
            }
            return ValidateNotKeyword(unique, language, null);
        }

        private static string RemoveAccents(string text)
        {
            var result = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    result.Append(c);
                }
            }
            return result.ToString().Normalize(NormalizationForm.FormC);
        }

        #endregion
    }
}
