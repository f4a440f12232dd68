using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ApplicationObjects.WebResources;
using WelveLio.Common.ProxyClasses;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The files of the program and of a linked solution: where the settings, the XrmToolkit file, the users'
    /// solution settings and the metadata cache are kept, the kind of linked file of a file name and the name of the
    /// file a CRM item is written to, the names suggested for a new web resource, and the content of a plug-in
    /// assembly or entity metadata.
    /// </summary>
    public static partial class FileHelper
    {
        #region Member Variables

        /// <summary>
        /// The extension of each kind of linked file (the first of a kind is the one its files are written with).
        /// </summary>
        private static readonly (string Extension, eXrmToolkitFileType Type)[] _extensions =
        {
            (".js", eXrmToolkitFileType.JavaScriptWebResource),
            (".ts", eXrmToolkitFileType.TypeScriptWebResource),
            (".css", eXrmToolkitFileType.CssWebResource),
            (".html", eXrmToolkitFileType.HtmlWebResource),
            (".htm", eXrmToolkitFileType.HtmlWebResource),
            (".xml", eXrmToolkitFileType.XmlWebResource),
            (".xsl", eXrmToolkitFileType.XSL),
            (".xslt", eXrmToolkitFileType.XSL),
            (".png", eXrmToolkitFileType.PNG),
            (".jpg", eXrmToolkitFileType.JPG),
            (".jpeg", eXrmToolkitFileType.JPG),
            (".gif", eXrmToolkitFileType.GIF),
            (".ico", eXrmToolkitFileType.ICO),
            (".xap", eXrmToolkitFileType.Silverlight),
            (".resx", eXrmToolkitFileType.ResxFile),
            (".rdl", eXrmToolkitFileType.Report),
            (".crmsitemap", eXrmToolkitFileType.SiteMap),
            (".chart", eXrmToolkitFileType.SystemChart),
            (".userchart", eXrmToolkitFileType.UserChart)
        };

        #endregion

        #region Properties

        /// <summary>
        /// Folder of the program's own data on this computer (settings, licence, logs).
        /// </summary>
        public static string XrmToolkitDataDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "XrmToolkit");

        /// <summary>
        /// The user's settings file.
        /// </summary>
        public static string ConfigurationFilePath => Path.Combine(XrmToolkitDataDirectory, "UserSettings.json");

        /// <summary>
        /// Folder of the default sitemaps shipped beside the program (with a trailing separator).
        /// </summary>
        public static string SitemapsDirectory => Path.Combine(FileTemplatesDirectory, "Sitemaps") + Path.DirectorySeparatorChar;

        /// <summary>
        /// The columns of a plug-in assembly that are read without its content.
        /// </summary>
        public static List<string> PluginAssemblyProperties { get; } = new List<string>
        {
            "pluginassemblyid", "name", "version", "culture", "publickeytoken", "isolationmode", "sourcetype", "description", "createdon", "modifiedon"
        };

        /// <summary>
        /// Folder of the CRM SDK assemblies that plug-in assemblies are merged against (ILMerge), unless a project names
        /// its own.
        /// </summary>
        public static string CrmReferenceDirectory { get; set; } = Path.Combine(XrmToolkitDataDirectory, "References");

        public static string GlobalCRM2011ReferenceDirectory => Path.Combine(CrmReferenceDirectory, "CRM2011");

        public static string GlobalCRM2013ReferenceDirectory => Path.Combine(CrmReferenceDirectory, "CRM2013");

        public static string GlobalCRM2015ReferenceDirectory => Path.Combine(CrmReferenceDirectory, "CRM2015");

        #endregion

        #region Solution Files

        public static string GetSuggestedXrmToolkitFileName(string solutionFileName)
        {
            return GetSolutionFileName(solutionFileName, ".xrm");
        }

        public static string GetSuggestedXrmToolkitUserSolutionsFileName(string solutionFileName)
        {
            return GetSolutionFileName(solutionFileName, ".xrm.user");
        }

        public static string GetSuggestedMetadataCacheFileName(string solutionFileName)
        {
            return GetSolutionFileName(solutionFileName, ".xrm.cache");
        }

        #endregion

        #region Kinds of File

        /// <summary>
        /// The class of linked file of a file name (by its extension), or null when no CRM item is kept in such a file.
        /// </summary>
        public static Type GetObjectType(string fileName)
        {
            string extension = Path.GetExtension(fileName ?? string.Empty);
            return _extensions.Where(e => string.Equals(e.Extension, extension, StringComparison.OrdinalIgnoreCase))
                .Select(e => FileBase.GetFileClass(e.Type)).FirstOrDefault();
        }

        /// <summary>
        /// The kind of the files of a class of linked file (Unknown for none).
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitType(Type fileClass)
        {
            return fileClass != null && typeof(FileBase).IsAssignableFrom(fileClass) && !fileClass.IsAbstract
                ? ((FileBase)Activator.CreateInstance(fileClass)).GetXrmToolkitType()
                : eXrmToolkitFileType.Unknown;
        }

        /// <summary>
        /// The extension of the files of a kind (with its dot), or the default given when it has none.
        /// </summary>
        public static string GetOutputTypeExtension(eXrmToolkitFileType fileType, string defaultExtension = ".xml")
        {
            return _extensions.Where(e => e.Type == fileType).Select(e => e.Extension).DefaultIfEmpty(defaultExtension).First();
        }

        /// <summary>
        /// The name of the file a CRM item is written to: its name as a valid file name, with the extension of its kind.
        /// </summary>
        public static string GetNameForFile(FileBase file, string name)
        {
            eXrmToolkitFileType fileType = GetXrmToolkitType(file);
            string extension = file is TypeScriptEnumIntellisenseFile ? ".ts" : GetOutputTypeExtension(fileType);
            string fileName = GetValidPath(Path.GetFileName((name ?? string.Empty).Replace('/', '\\').Replace('\\', Path.DirectorySeparatorChar)));
            return fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? fileName : fileName + extension;
        }

        /// <summary>
        /// A path for a new file: the path when no file is there, else the path with the first free number added.
        /// </summary>
        public static string ValidateNewFileName(string filePath)
        {
            string directory = Path.GetDirectoryName(filePath);
            string name = Path.GetFileNameWithoutExtension(filePath);
            string extension = Path.GetExtension(filePath);
            string path = filePath;
            for (int number = 1; File.Exists(path); number++)
            {
                path = Path.Combine(directory, $"{name}{number}{extension}");
            }
            return path;
        }

        /// <summary>
        /// The full path of a path relative to the file's folder (an absolute path as it is).
        /// </summary>
        public static string GetPathFromRelativePath(string relativePath, string filePath)
        {
            string path = GetValidPath(relativePath ?? string.Empty);
            return Path.IsPathRooted(path) ? path : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(GetValidPath(filePath)) ?? string.Empty, path));
        }

        #endregion

        #region Names Of New Web Resources

        /// <summary>
        /// The publisher prefix that the file's folder suggests (a folder named after a prefix, e.g. "new_"), or null.
        /// </summary>
        public static string GetSuggestedPrefixBasedOnPath(List<string> prefixes, eXrmToolkitFileType fileType, CrmPreferences preferences, string relativePath)
        {
            IEnumerable<string> folders = (relativePath ?? string.Empty).Split('\\', '/').AsEnumerable().Reverse().Skip(1);
            return folders.Select(folder => prefixes?.FirstOrDefault(p => string.Equals(p.TrimEnd('_') + "_", folder.TrimEnd('_') + "_", StringComparison.OrdinalIgnoreCase)))
                .Where(prefix => prefix != null).Select(prefix => prefix.TrimEnd('_') + "_").FirstOrDefault();
        }

        /// <summary>
        /// The display name suggested for a new item: the file's name without its folders.
        /// </summary>
        public static string GetSuggestedDisplayName(eXrmToolkitFileType fileType, string relativePath)
        {
            return Path.GetFileName((relativePath ?? string.Empty).Replace('\\', '/').Split('/').Last());
        }

        /// <summary>
        /// The name suggested for a new web resource after its publisher prefix (which callers put before it): the
        /// file's path in its project, with slashes (the prefix's folder itself left out).
        /// </summary>
        public static string GetSuggestedResourceName(List<string> prefixes, eXrmToolkitFileType fileType, CrmPreferences preferences, string relativePath)
        {
            List<string> parts = (relativePath ?? string.Empty).Split('\\', '/').Where(p => p.Length > 0).ToList();
            string prefix = GetSuggestedPrefixBasedOnPath(prefixes, fileType, preferences, relativePath);
            if (prefix != null)
            {
                int prefixFolder = parts.FindIndex(p => string.Equals(p.TrimEnd('_') + "_", prefix, StringComparison.OrdinalIgnoreCase));
                parts = parts.Skip(prefixFolder + 1).ToList();
            }
            return "/" + string.Join("/", parts);
        }

        #endregion

        #region CRM Items

        /// <summary>
        /// The display name of a CRM item: its display name, or its name (a sitemap's sitemapname); an entity's display name for a chart.
        /// </summary>
        public static string GetDisplayName(object cacheController, Entity entity, IOrganizationService service)
        {
            return entity.GetAttributeValue<string>("displayname") ?? entity.GetAttributeValue<string>("name") ?? entity.GetAttributeValue<string>("title")
                ?? entity.GetAttributeValue<string>("sitemapname") ?? entity.Id.ToString();
        }

        /// <summary>
        /// The description of a CRM item, or an empty text.
        /// </summary>
        public static string GetDescription(Entity entity)
        {
            return entity.GetAttributeValue<string>("description") ?? string.Empty;
        }

        /// <summary>
        /// The content of an entity metadata file: the SDK's XML of the entity's metadata.
        /// </summary>
        public static string GetFileContent(EntityMetadata metadata, UserSettings userSettings)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(EntityMetadata));
            StringBuilder content = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(content, new XmlWriterSettings { Indent = true }))
            {
                serializer.WriteObject(writer, metadata);
            }
            return content.ToString();
        }

        #endregion

        #region Plug-in Assemblies

        /// <summary>
        /// A built assembly as CRM keeps it: base64.
        /// </summary>
        public static string GetPluginAssemblyFileContent(string assemblyPath)
        {
            return Convert.ToBase64String(File.ReadAllBytes(assemblyPath));
        }

        /// <summary>
        /// Keeps a copy of the registered assembly in the folder (its id and the date CRM last changed it in its name),
        /// so that the registration can be compared with what was built.
        /// </summary>
        public static void CachePluginAssemblyToDisk(string directoryPath, Plug_inAssembly pluginAssembly)
        {
            string directory = Path.Combine(GetValidPath(directoryPath), "PluginAssemblies");
            Directory.CreateDirectory(directory);
            string fileName = $"{pluginAssembly.Id:N}_{pluginAssembly.ModifiedOn.GetValueOrDefault(DateTime.UtcNow):yyyyMMddHHmmss}.dll";
            File.WriteAllBytes(Path.Combine(directory, fileName), Convert.FromBase64String(pluginAssembly.Content ?? string.Empty));
        }

        /// <summary>
        /// The folders of the .NET Framework reference assemblies installed (v4.x), newest first.
        /// </summary>
        public static List<string> GetInstalledTargetFrameworks()
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Reference Assemblies", "Microsoft", "Framework", ".NETFramework");
            return Directory.Exists(root)
                ? Directory.GetDirectories(root, "v4*").OrderByDescending(d => d, StringComparer.OrdinalIgnoreCase).ToList()
                : new List<string>();
        }

        #endregion

        #region Private Methods

        private static string GetSolutionFileName(string solutionFileName, string extension)
        {
            string directory = Path.GetDirectoryName(GetValidPath(solutionFileName));
            return Path.Combine(directory ?? string.Empty, Path.GetFileNameWithoutExtension(solutionFileName) + extension);
        }

        #endregion
    }
}
