using BitFactory.Logging;
using System;
using System.IO;

namespace PRINETOR.CrmSolutionManager.Legacy.Helpers
{
    /// <summary>
    /// Safe file helper methods. For low level touch of file and/or directories.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Path to the CRM Solution Manager data directory.
        /// </summary>
        public static string CrmSolutionManagerDataDirectory
        {
            get
            {
                string systemDirectory;

                // Server systems use the per-user roaming folder; other systems share one
                // machine-wide folder across all users.
                if (Utils.ComputerHelper.IsServerOS)
                    systemDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                else
                    systemDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // The trailing backslash lets callers append a file name directly.
                systemDirectory += @"\Example Vendor\CRM Solution Manager\";

                return systemDirectory;
            }
        }

        public static string FormatURL(string URL)
        {
            //Make URL lower case
            if (!string.IsNullOrEmpty(URL))
            {
                URL = URL.ToLower();
            }
            //Remove last character is it is a slash
            if (!string.IsNullOrEmpty(URL) && URL.EndsWith("/"))
            {
                URL = URL.Substring(0, URL.Length - 1);
            }

            return URL;
        }

        public static string GetSuggestedCrmSolutionManagerFileName(string solutionName)
        {
            AssemblyLogger.LogDebug($"'GetSuggestedCrmSolutionManagerFileName' called with solution name: '{solutionName}'");

            string directory = Path.GetDirectoryName(solutionName);
            string trueFileName = Path.GetFileNameWithoutExtension(solutionName);

            // Keeps the folder and replaces the extension, for example "C:\Sln\My.sln" gives
            // "C:\Sln\My.crmsm".
            return $@"{directory}\{trueFileName}.crmsm";
        }
    }
}
