using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Paths of the linked files and what the generated code files declare.
    /// </summary>
    public static partial class FileHelper
    {
        #region Properties

        /// <summary>
        /// Folder of the code templates shipped beside the program (with a trailing separator).
        /// </summary>
        public static string FileTemplatesDirectory => Path.Combine(Path.GetDirectoryName(new Uri(typeof(FileHelper).Assembly.CodeBase).LocalPath), "Templates") + Path.DirectorySeparatorChar;

        #endregion

        #region Public Methods

        /// <summary>
        /// The path with the separators of this system and without the characters a path or file name cannot hold.
        /// </summary>
        public static string GetValidPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            string[] parts = path.Replace('\\', '/').Split('/');
            char[] invalidPathChars = Path.GetInvalidPathChars();
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars().Where(c => c != ':').ToArray();
            for (int i = 0; i < parts.Length; i++)
            {
                char[] invalid = i == parts.Length - 1 ? invalidFileNameChars : invalidPathChars;
                parts[i] = new string(parts[i].Where(c => !invalid.Contains(c)).ToArray());
            }
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
        }

        /// <summary>
        /// Path of the file relative to the folder, with backslashes, as the linked files keep it.
        /// </summary>
        public static string GetRelativePath(string directoryPath, string filePath)
        {
            string directory = Path.GetFullPath(GetValidPath(directoryPath)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Uri relative = new Uri(directory).MakeRelativeUri(new Uri(Path.GetFullPath(GetValidPath(filePath))));
            return Uri.UnescapeDataString(relative.ToString()).Replace('/', '\\');
        }

        /// <summary>
        /// Name of the first class the code file declares, or null.
        /// </summary>
        public static string GetClassNameFromFile(string filePath)
        {
            return FindDeclaration(filePath, "class");
        }

        /// <summary>
        /// Name of the first enum the code file declares, or null.
        /// </summary>
        public static string GetEnumNameFromFile(string filePath)
        {
            return FindDeclaration(filePath, "enum");
        }

        /// <summary>
        /// Namespace the code file declares, or null.
        /// </summary>
        public static string GetNamespaceFromFile(string filePath)
        {
            return FindDeclaration(filePath, "namespace");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The name after the first C# or Visual Basic declaration of the kind at the start of a line (after modifiers).
        /// </summary>
        private static string FindDeclaration(string filePath, string keyword)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return null;
            }
            var declaration = new Regex(@"^\s*(?:(?:public|internal|private|protected|partial|static|sealed|abstract|friend|notinheritable|mustinherit)\s+)*" + keyword + @"\s+@?\[?([\w.]+)",
                RegexOptions.Multiline | RegexOptions.IgnoreCase);
            Match match = declaration.Match(File.ReadAllText(filePath));
            return match.Success ? match.Groups[1].Value : null;
        }

        #endregion
    }
}
