using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using BitFactory.Logging;
using EnvDTE;
using Microsoft.Xrm.Sdk;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Controllers;

namespace WelveLio.Helpers
{
    /// <summary>
    /// Visual Studio's side of the linked files against CRM: a linked file turned back into its CRM record, a
    /// Silverlight application's content, and the common intellisense files of the client API.
    /// </summary>
    public static partial class FileHelper
    {
        #region Public Methods

        /// <summary>
        /// Puts the content of the linked file into its record, as CRM keeps it: a web resource's bytes as base64
        /// (a TypeScript file's compiled script, a gulp task's output when it has one), a report's RDL, a chart's data
        /// and presentation descriptions (and name, entity and description) from its exported XML, a sitemap's or a
        /// form's XML.
        /// </summary>
        /// <param name="userSettings">The user's settings.</param>
        /// <param name="fileController">Finds the file in its project.</param>
        /// <param name="contentFilePath">The file to read instead of the linked file's own, or null.</param>
        /// <param name="progress">Told what is read.</param>
        /// <exception cref="NotSupportedException">The record's entity keeps no file content.</exception>
        public static async Task PopulateFileContentAsync(UserSettings userSettings, FileController fileController, FileBase file, Entity entity, string contentFilePath, IProgress<ProgressData> progress)
        {
            string filePath = contentFilePath ?? fileController.GetFilePath(file);
            if (contentFilePath == null && file is IGulpable gulpable && !string.IsNullOrWhiteSpace(gulpable.GulpOutputFile))
            {
                filePath = Common.Helpers.FileHelper.GetValidPath(Path.Combine(fileController.GetProjectDirectoryPath(file.Project), gulpable.GulpOutputFile));
            }
            else if (file.GetXrmToolkitType() == eXrmToolkitFileType.TypeScriptWebResource)
            {
                filePath = Path.ChangeExtension(filePath, ".js");
            }
            if (file.CrmId != Guid.Empty && entity.Id == Guid.Empty)
            {
                entity.Id = file.CrmId;
            }
            progress?.Report(new ProgressData { Descrption = $"Reading '{Path.GetFileName(filePath)}'..." });
            AssemblyLogger.LogDebug($"Reading the content of the {entity.LogicalName} from: {filePath}");

            switch (entity.LogicalName)
            {
                case "webresource":
                    entity["content"] = Convert.ToBase64String(await ReadAllBytesAsync(filePath));
                    break;
                case "report":
                    entity["bodytext"] = File.ReadAllText(filePath);
                    break;
                case "sitemap":
                    entity["sitemapxml"] = File.ReadAllText(filePath);
                    break;
                case "systemform":
                    entity["formxml"] = File.ReadAllText(filePath);
                    break;
                case "savedqueryvisualization":
                case "userqueryvisualization":
                    XElement visualization = XDocument.Load(filePath).Root;
                    SetFromElement(entity, visualization, "name");
                    SetFromElement(entity, visualization, "description");
                    SetFromElement(entity, visualization, "primaryentitytypecode");
                    entity["datadescription"] = InnerXml(visualization.Element("datadescription"));
                    entity["presentationdescription"] = InnerXml(visualization.Element("presentationdescription"));
                    break;
                default:
                    throw new NotSupportedException($"Records of '{entity.LogicalName}' keep no file content.");
            }
        }

        /// <summary>
        /// A Silverlight application (.xap) as CRM keeps it: base64.
        /// </summary>
        public static string GetSilverlightXAPContentForCRM(string xapFilePath)
        {
            return Convert.ToBase64String(File.ReadAllBytes(xapFilePath));
        }

        /// <summary>
        /// Writes Xrm.js, the JavaScript description of the client API that the form intellisense files refer to.
        /// </summary>
        public static Task<bool> WriteJavaScriptXRMFileAsync(DTE application, Version organizationVersion, string filePath)
        {
            return WriteFileToDiskAsync(application, JavaScriptHelper.GetXrmFileContents(organizationVersion), filePath, eXrmToolkitFileType.JavaScriptIntellisense);
        }

        /// <summary>
        /// Writes Xrm.d.ts, the TypeScript declarations of the client API that the form intellisense files refer to.
        /// </summary>
        public static Task<bool> WriteTypeScriptXRMFileAsync(DTE application, Version organizationVersion, string filePath, int intellisenseVersion)
        {
            return WriteFileToDiskAsync(application, TypeScriptHelper.GetXrmDeclarations(organizationVersion, intellisenseVersion), filePath, eXrmToolkitFileType.TypeScriptIntellisense);
        }

        #endregion

        #region Private Methods

        private static async Task<byte[]> ReadAllBytesAsync(string filePath)
        {
            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 4096, true))
            {
                byte[] bytes = new byte[stream.Length];
                int read = 0;
                while (read < bytes.Length)
                {
                    read += await stream.ReadAsync(bytes, read, bytes.Length - read);
                }
                return bytes;
            }
        }

        private static void SetFromElement(Entity entity, XElement parent, string name)
        {
            XElement element = parent?.Element(name);
            if (element != null)
            {
                entity[name] = element.Value;
            }
        }

        /// <summary>
        /// The XML an element holds (the element's text when it holds no element), or null.
        /// </summary>
        private static string InnerXml(XElement element)
        {
            if (element == null)
            {
                return null;
            }
            XElement child = element.Elements().FirstOrDefault();
            return child != null ? child.ToString(SaveOptions.DisableFormatting) : element.Value;
        }

        #endregion
    }
}
