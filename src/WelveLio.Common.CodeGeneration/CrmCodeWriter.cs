using System;

namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// Access modifier of a written type or member.
    /// </summary>
    public enum AccessModifier
    {
        Public,
        Internal,
        Protected,
        Private
    }

    /// <summary>
    /// Base of the code generators: writes the blocks of a C# or Visual Basic code file (namespace, enum,
    /// property, comments, attributes) for a CRM version.
    /// </summary>
    public abstract class CrmCodeWriter
    {
        #region Member Variables

        private readonly int _indentSize;

        #endregion

        #region Constructors

        /// <param name="crmVersion">Version of the organization the code is written for.</param>
        /// <param name="language">Language of the code.</param>
        /// <param name="indentSize">Number of spaces of an indentation level.</param>
        protected CrmCodeWriter(Version crmVersion, eProgrammingLanguage language, int indentSize)
        {
            CrmVersion = crmVersion ?? new Version(9, 0);
            Language = language;
            _indentSize = indentSize;
        }

        #endregion

        #region Properties

        public Version CrmVersion { get; }

        public eProgrammingLanguage Language { get; }

        private bool IsVisualBasic => Language == eProgrammingLanguage.VisualBasic;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Text written by <paramref name="write"/>, starting at the column <paramref name="indentation"/>.
        /// </summary>
        protected string WriteCodeFile(Action<IndentedCodeWriter> write, int indentation = 0)
        {
            var codeWriter = new IndentedCodeWriter(new string(' ', _indentSize), _indentSize == 0 ? 0 : indentation / _indentSize);
            write(codeWriter);
            return codeWriter.ToString();
        }

        protected void WriteComment(IndentedCodeWriter codeWriter, string comment)
        {
            codeWriter.WriteLine((IsVisualBasic ? "' " : "// ") + comment);
        }

        protected void WriteImportStatement(IndentedCodeWriter codeWriter, string nameSpace)
        {
            codeWriter.WriteLine(IsVisualBasic ? $"Imports {nameSpace}" : $"using {nameSpace};");
        }

        /// <summary>
        /// One line of an XML documentation comment.
        /// </summary>
        protected void WriteMethodDescription(IndentedCodeWriter codeWriter, string text)
        {
            codeWriter.WriteLine((IsVisualBasic ? "''' " : "/// ") + text);
        }

        /// <summary>
        /// An attribute, given as its name and arguments ("Description(\"x\")").
        /// </summary>
        protected void WriteAttribute(IndentedCodeWriter codeWriter, string attribute)
        {
            codeWriter.WriteLine(IsVisualBasic ? $"<{attribute}>" : $"[{attribute}]");
        }

        protected void WriteNameSpaceDeclaration(IndentedCodeWriter codeWriter, string nameSpace, Action writeContent)
        {
            WriteBlock(codeWriter, IsVisualBasic ? $"Namespace {nameSpace}" : $"namespace {nameSpace}", "End Namespace", writeContent);
        }

        protected void WriteEnumDeclaration(IndentedCodeWriter codeWriter, string name, AccessModifier accessModifier, Action writeValues)
        {
            WriteBlock(codeWriter, $"{Modifier(accessModifier)} {(IsVisualBasic ? "Enum" : "enum")} {name}", "End Enum", writeValues);
        }

        /// <summary>
        /// A block under <paramref name="header"/>: braces in C#; in Visual Basic the End line that the header's first
        /// keyword after the modifiers calls for.
        /// </summary>
        protected void WriteCodeBlock(IndentedCodeWriter codeWriter, string header, Action writeContent)
        {
            string end = null;
            if (IsVisualBasic)
            {
                foreach (var keyword in new[] { "Function", "Sub", "Class", "Module", "Property", "Namespace", "Enum", "Structure", "Interface" })
                {
                    if ((" " + header + " ").IndexOf($" {keyword} ", StringComparison.Ordinal) >= 0)
                    {
                        end = "End " + keyword;
                        break;
                    }
                }
            }
            WriteBlock(codeWriter, header, end, writeContent);
        }

        /// <summary>
        /// A property with a getter and, unless <paramref name="setter"/> is null, a setter.
        /// </summary>
        protected void WriteProperty(IndentedCodeWriter codeWriter, string name, AccessModifier accessModifier, string type, Action getter, Action setter)
        {
            if (IsVisualBasic)
            {
                WriteBlock(codeWriter, $"{Modifier(accessModifier)} {(setter == null ? "ReadOnly " : string.Empty)}Property {name}() As {type}", "End Property", () =>
                {
                    WriteBlock(codeWriter, "Get", "End Get", getter);
                    if (setter != null)
                    {
                        WriteBlock(codeWriter, $"Set(ByVal value As {type})", "End Set", setter);
                    }
                });
            }
            else
            {
                WriteBlock(codeWriter, $"{Modifier(accessModifier)} {type} {name}", null, () =>
                {
                    WriteBlock(codeWriter, "get", null, getter);
                    if (setter != null)
                    {
                        WriteBlock(codeWriter, "set", null, setter);
                    }
                });
            }
        }

        /// <summary>
        /// Text made safe for an XML documentation comment of the language.
        /// </summary>
        protected string FormatXmlText(string text)
        {
            return FormatXmlText(text, Language);
        }

        protected static string FormatXmlText(string text, eProgrammingLanguage language)
        {
            return text?.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", " ").Replace("\n", " ");
        }

        #endregion

        #region Private Methods

        private void WriteBlock(IndentedCodeWriter codeWriter, string header, string visualBasicEnd, Action writeContent)
        {
            codeWriter.WriteLine(header);
            if (!IsVisualBasic)
            {
                codeWriter.WriteLine("{");
            }
            codeWriter.Indent++;
            writeContent?.Invoke();
            codeWriter.Indent--;
            if (IsVisualBasic)
            {
                codeWriter.WriteLine(visualBasicEnd);
            }
            else
            {
                codeWriter.WriteLine("}");
            }
        }

        private string Modifier(AccessModifier accessModifier)
        {
            string modifier = accessModifier.ToString();
            return IsVisualBasic ? (accessModifier == AccessModifier.Internal ? "Friend" : modifier) : modifier.ToLowerInvariant();
        }

        #endregion
    }
}
