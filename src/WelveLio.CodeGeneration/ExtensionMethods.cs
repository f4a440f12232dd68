/*
 * Escapes a string so it can sit inside a string literal in generated C# or VB.NET code; null or
 * empty input is returned unchanged.
 */
using WelveLio.Common;
using System.Linq;

namespace WelveLio.CodeGeneration
{
    public static class ExtensionMethods
    {
        public static string EscapeInvalidCharacters(this string value, eProgrammingLanguage language)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Backslashes are doubled only for C#, and before quotes are handled, so the
                // backslash added for a quote is not doubled again.
                if (value.Contains("\\") && language == eProgrammingLanguage.CSharp)
                {
                    value = value.Replace("\\", "\\\\");
                }

                if (value.Contains('"'))
                {
                    // For a"b, C# gives a\"b and VB.NET gives a""b; other languages are left
                    // unchanged.
                    if (language == eProgrammingLanguage.CSharp)
                    {
                        value = value.Replace(string.Format("{0}", '"'), string.Format(@"\{0}", '"'));
                    }
                    else if (language == eProgrammingLanguage.VBDotNet)
                    {
                        value = value.Replace(string.Format("{0}", '"'), string.Format(@"{0}{0}", '"'));
                    }
                }
            }

            return value;
        }
    }
}
