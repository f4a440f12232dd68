using System.Windows.Forms;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Paths and keys as the forms use them.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The path of the file relative to the folder, with backslashes.
        /// </summary>
        public static string GetRelativePath(this string directoryPath, string filePath)
        {
            return FileHelper.GetRelativePath(directoryPath, filePath);
        }

        /// <summary>
        /// The name of the first class the code file declares, or null.
        /// </summary>
        public static string GetClassNameFromFile(this string filePath)
        {
            return FileHelper.GetClassNameFromFile(filePath);
        }

        /// <summary>
        /// The character a key types without modifiers ('\0' for a key that types none).
        /// </summary>
        public static char ToKeyChar(this Keys key)
        {
            Keys code = key & Keys.KeyCode;
            if (code >= Keys.A && code <= Keys.Z)
            {
                return (char)('a' + (code - Keys.A));
            }
            if (code >= Keys.D0 && code <= Keys.D9)
            {
                return (char)('0' + (code - Keys.D0));
            }
            if (code >= Keys.NumPad0 && code <= Keys.NumPad9)
            {
                return (char)('0' + (code - Keys.NumPad0));
            }
            switch (code)
            {
                case Keys.Space:
                    return ' ';
                case Keys.OemMinus:
                case Keys.Subtract:
                    return '-';
                case Keys.OemPeriod:
                case Keys.Decimal:
                    return '.';
                case Keys.Oem2:
                case Keys.Divide:
                    return '/';
                default:
                    return '\0';
            }
        }
    }
}
