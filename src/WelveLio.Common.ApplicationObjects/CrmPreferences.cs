using WelveLio.Common.CodeGeneration;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// Preferences of an organization (its defaults) or of a project: the folders the items go into,
    /// minification, and how proxy classes are generated. Folder paths are relative to the project and
    /// always start with a backslash.
    /// </summary>
    public class CrmPreferences : IProxyClassGlobalOptions, IProxyClassGenerationSettings
    {
        #region Member Variables

        private string _javaScriptsPath = @"\Javascript";
        private string _typeScriptsPath = @"\TypeScript";
        private string _cssPath = @"\Styles";
        private string _webFilesPath = @"\Web Files";
        private string _xmlPath = @"\Web Files";
        private string _xslPath = @"\Styles";
        private string _imagesPath = @"\Images";
        private string _silverlightPath = @"\Silverlight";
        private string _chartsPath = @"\Charts";
        private string _sitemapPath = @"\Sitemap";
        private string _emailTemplatesPath = @"\Email Templates";
        private string _processesPath = @"\Processes";
        private string _proxyClassesPath = @"\Proxy Classes";
        private string _javaScriptIntellisenseSubDirectoryPath = @"\Intellisense Files";
        private string _typeScriptIntellisenseSubDirectoryPath = @"\Intellisense Files";

        #endregion

        #region Folders

        public string JavaScriptsPath { get => _javaScriptsPath; set => _javaScriptsPath = FormatFolder(value); }

        public string TypeScriptsPath { get => _typeScriptsPath; set => _typeScriptsPath = FormatFolder(value); }

        public string CSSPath { get => _cssPath; set => _cssPath = FormatFolder(value); }

        public string WebFilesPath { get => _webFilesPath; set => _webFilesPath = FormatFolder(value); }

        public string XmlPath { get => _xmlPath; set => _xmlPath = FormatFolder(value); }

        public string XslPath { get => _xslPath; set => _xslPath = FormatFolder(value); }

        public string ImagesPath { get => _imagesPath; set => _imagesPath = FormatFolder(value); }

        public string SilverlightPath { get => _silverlightPath; set => _silverlightPath = FormatFolder(value); }

        public string ChartsPath { get => _chartsPath; set => _chartsPath = FormatFolder(value); }

        public string SitemapPath { get => _sitemapPath; set => _sitemapPath = FormatFolder(value); }

        public string EmailTemplatesPath { get => _emailTemplatesPath; set => _emailTemplatesPath = FormatFolder(value); }

        public string ProcessesPath { get => _processesPath; set => _processesPath = FormatFolder(value); }

        public string ProxyClassesPath { get => _proxyClassesPath; set => _proxyClassesPath = FormatFolder(value); }

        /// <summary>
        /// Folder of the JavaScript intellisense files, under <see cref="JavaScriptsPath"/>.
        /// </summary>
        public string JavaScriptIntellisenseSubDirectoryPath { get => _javaScriptIntellisenseSubDirectoryPath; set => _javaScriptIntellisenseSubDirectoryPath = FormatFolder(value); }

        /// <summary>
        /// Folder of the TypeScript intellisense files, under <see cref="TypeScriptsPath"/>.
        /// </summary>
        public string TypeScriptIntellisenseSubDirectoryPath { get => _typeScriptIntellisenseSubDirectoryPath; set => _typeScriptIntellisenseSubDirectoryPath = FormatFolder(value); }

        #endregion

        #region Minification

        public eMinifyMode JavaScriptMinification { get; set; } = eMinifyMode.Release;

        public eMinifyMode CSSMinification { get; set; } = eMinifyMode.Release;

        #endregion

        #region Proxy Classes

        public eProxyClassGenerationOptions ProxyClassGenerationOptions { get; set; }

        public eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; }

        public eProxyClassNamingConvention ProxyClassNamingConvention { get; set; }

        /// <summary>
        /// Pattern of the class names, {0} standing for the name taken from CRM.
        /// </summary>
        public string ProxyClassNamingPattern { get; set; } = "{0}";

        /// <summary>
        /// Folder of the enum classes, under <see cref="ProxyClassesPath"/>.
        /// </summary>
        public string ProxyEnumClassesPath { get; set; } = "Enums";

        public string BaseProxyClassFileName { get; set; } = "BaseProxyClass";

        /// <summary>
        /// Folder of the base class, relative to <see cref="ProxyClassesPath"/> ("..\" going up); empty for the project's folder.
        /// </summary>
        public string BaseProxyClassRelativePath { get; set; } = string.Empty;

        public string ServiceContextName { get; set; } = "XrmServiceContext";

        public string EnumsFileName { get; set; } = "OptionSets";

        /// <summary>
        /// Null until it is chosen for the organization or project.
        /// </summary>
        public bool? GenerateProxyEnumsInSeparateClasses { get; set; }

        public bool UseStronglyTypeNameForProxyClassRelatedEntities { get; set; }

        public bool AutoRefreshProxyClassesOnMetadataChanges { get; set; } = true;

        public bool AutoRefreshIntellisenseFilesOnMetadataChanges { get; set; } = true;

        #endregion

        #region Public Methods

        public CrmPreferences Clone()
        {
            return (CrmPreferences)MemberwiseClone();
        }

        /// <summary>
        /// Folder, relative to the project, that new files of the type go into; empty for the project folder.
        /// </summary>
        public string GetFolderPath(eXrmToolkitFileType fileType)
        {
            switch (fileType)
            {
                case eXrmToolkitFileType.JavaScriptWebResource:
                case eXrmToolkitFileType.JsFileMin:
                    return JavaScriptsPath;
                case eXrmToolkitFileType.TypeScriptWebResource:
                    return TypeScriptsPath;
                case eXrmToolkitFileType.CssWebResource:
                    return CSSPath;
                case eXrmToolkitFileType.HtmlWebResource:
                    return WebFilesPath;
                case eXrmToolkitFileType.XmlWebResource:
                    return XmlPath;
                case eXrmToolkitFileType.XSL:
                    return XslPath;
                case eXrmToolkitFileType.PNG:
                case eXrmToolkitFileType.JPG:
                case eXrmToolkitFileType.GIF:
                case eXrmToolkitFileType.ICO:
                case eXrmToolkitFileType.Webresource_IMAGE:
                    return ImagesPath;
                case eXrmToolkitFileType.Silverlight:
                    return SilverlightPath;
                case eXrmToolkitFileType.UserChart:
                case eXrmToolkitFileType.SystemChart:
                    return ChartsPath;
                case eXrmToolkitFileType.SiteMap:
                    return SitemapPath;
                case eXrmToolkitFileType.EmailTemplate:
                    return EmailTemplatesPath;
                case eXrmToolkitFileType.Workflow:
                case eXrmToolkitFileType.CustomAction:
                    return ProcessesPath;
                case eXrmToolkitFileType.ProxyClass:
                case eXrmToolkitFileType.EnumProxyClass:
                case eXrmToolkitFileType.ServiceContext:
                case eXrmToolkitFileType.Enums:
                case eXrmToolkitFileType.BaseClassFile:
                    return ProxyClassesPath;
                case eXrmToolkitFileType.JavaScriptIntellisense:
                case eXrmToolkitFileType.SystemForm:
                    return JavaScriptsPath + JavaScriptIntellisenseSubDirectoryPath;
                case eXrmToolkitFileType.TypeScriptIntellisense:
                case eXrmToolkitFileType.TypeScriptFormIntellisense:
                case eXrmToolkitFileType.TypeScriptEnumIntellisense:
                case eXrmToolkitFileType.TypeScriptEnumIntellisenseDirectory:
                    return TypeScriptsPath + TypeScriptIntellisenseSubDirectoryPath;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Minification that new files of the type start with.
        /// </summary>
        public eMinifyMode GetMinificationSettings(eXrmToolkitFileType fileType)
        {
            switch (fileType)
            {
                case eXrmToolkitFileType.JavaScriptWebResource:
                case eXrmToolkitFileType.JsFileMin:
                case eXrmToolkitFileType.TypeScriptWebResource:
                    return JavaScriptMinification;
                case eXrmToolkitFileType.CssWebResource:
                    return CSSMinification;
                default:
                    return eMinifyMode.Default;
            }
        }

        #endregion

        #region Private Methods

        private static string FormatFolder(string path)
        {
            string folder = path?.Trim().Replace('/', '\\').Trim('\\');
            return string.IsNullOrEmpty(folder) ? string.Empty : @"\" + folder;
        }

        #endregion
    }
}
