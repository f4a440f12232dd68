using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using BitFactory.Logging;
using EnvDTE;
using WelveLio.Common;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Helpers
{
    /// <summary>
    /// Visual Studio's side of the linked files: writing a file of a project (through source control) and where the
    /// common intellisense files go.
    /// </summary>
    public static partial class FileHelper
    {
        #region Public Methods

        /// <summary>
        /// Path of the JavaScript intellisense file that the form intellisense files of the folder share (Xrm.js).
        /// </summary>
        public static string GetJavaScriptIntellisenseCommonFilePath(string folderPath)
        {
            return Common.Helpers.FileHelper.GetValidPath(folderPath + @"\Xrm.js");
        }

        /// <summary>
        /// Path of the TypeScript declarations that the TypeScript intellisense files of the folder share (Xrm.d.ts).
        /// </summary>
        public static string GetTypeScriptIntellisenseCommonFilePath(string folderPath)
        {
            return Common.Helpers.FileHelper.GetValidPath(folderPath + @"\Xrm.d.ts");
        }

        /// <summary>
        /// Writes a file of a project, creating its folder, and first checking the file out when Visual Studio keeps
        /// it in source control. Images and Silverlight applications come as the base64 text CRM keeps them in and
        /// are written as the bytes it stands for; other files as UTF-8 text.
        /// </summary>
        /// <returns>True when the file was written; false when it could not be (the reason is logged).</returns>
        public static async Task<bool> WriteFileToDiskAsync(DTE application, string content, string filePath, eXrmToolkitFileType fileType)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                SourceControl sourceControl = application?.SourceControl;
                if (File.Exists(filePath) && sourceControl != null && sourceControl.IsItemUnderSCC(filePath) && !sourceControl.IsItemCheckedOut(filePath))
                {
                    AssemblyLogger.LogInfo("Checking the file out of source control: " + filePath);
                    sourceControl.CheckOutItem(filePath);
                }
                byte[] bytes = IsBinary(fileType) ? Convert.FromBase64String(content ?? string.Empty) : Encoding.UTF8.GetBytes(content ?? string.Empty);
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, true))
                {
                    await stream.WriteAsync(bytes, 0, bytes.Length);
                }
                AssemblyLogger.LogDebug("Wrote the file: " + filePath);
                return true;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "The file could not be written: " + filePath);
                return false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// True for the kinds of web resource whose content is not text.
        /// </summary>
        private static bool IsBinary(eXrmToolkitFileType fileType)
        {
            switch (fileType.GetWebResourceType())
            {
                case WebResource.eType.PNG:
                case WebResource.eType.JPG:
                case WebResource.eType.GIF:
                case WebResource.eType.ICO:
                case WebResource.eType.Silverlight:
                    return true;
                default:
                    return false;
            }
        }

        #endregion
    }
}
