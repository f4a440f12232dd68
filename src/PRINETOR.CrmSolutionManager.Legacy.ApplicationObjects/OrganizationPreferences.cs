/*
 * Holds the organization-wide settings kept as child elements of one XML element: a folder path
 * for each kind of resource, minification modes, backup flags for each file kind, and the
 * proxy-class refresh and naming options. Every getter reads through GetElementValue and passes it
 * a fallback value, and every setter writes through SetElementValue. The folder-path getters also
 * put a backslash in front of any non-empty value. GetBackupSettings, GetMinificationSettings and
 * GetFolderPath turn an eResourceType into one of these properties. CopyTo and CopyFrom move the
 * listed settings between two instances through the same getters and setters.
 */
using PRINETOR.CrmSolutionManager.Legacy.XmlObjects;
using System;
using System.Xml.Linq;

namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    public class OrganizationPreferences : BaseXMLObject
    {
        // Constructors

        public OrganizationPreferences(BaseXMLObject Parent, XElement Element)
            : base(Parent, Element)
        {
            return;
        }

        // Properties

        public string JavascriptsPath
        { 
            get 
            {
                // The second argument is the fallback value. A stored value without a leading
                // backslash, such as "Scripts", is read back as "\Scripts". A null or empty value
                // is returned as it is, so callers can get an empty folder path. All the other
                // folder-path getters below follow the same rule.
                string temp = GetElementValue<string>("JavascriptPath", @"\Javascript");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            // The value is stored as given and is not normalized. Setting "Scripts" writes
            // "Scripts", but the getter then returns "\Scripts".
            set { SetElementValue("JavascriptPath", value); }
        }

        public string TypeScriptsPath
        {
            get
            {
                string temp = GetElementValue<string>("TypeScriptsPath", @"\TypeScript");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("TypeScriptsPath", value); }
        }

        public string ImagesPath
        { 
            get 
            {
                string temp = GetElementValue<string>("ImagesPath", @"\Images");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("ImagesPath", value); }
        }

        public string ProxyClassesPath
        {
            get
            {
                // The fallback contains a space. Callers that build file-system paths from it get
                // a folder name that contains a space.
                string temp = GetElementValue<string>("ProxyClassesPath", @"\Proxy Classes");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("ProxyClassesPath", value); }
        }

        public string BaseProxyClassRelativePath
        {
            // Unlike the folder paths, this value gets no leading backslash. Its fallback is the
            // single string "\". It is read as a path relative to ProxyClassesPath, and
            // BaseProxyClassPath resolves it.
            get { return GetElementValue<string>("BaseProxyClassRelativePath", @"\"); }
            set { SetElementValue("BaseProxyClassRelativePath", value); }
        }

        public string BaseProxyClassPath
        {
            get
            {
                // Resolves BaseProxyClassRelativePath against ProxyClassesPath, treating each
                // leading "..\" as one step up. Example: with a proxy folder of "\Proxy
                // Classes\Gen" and a relative value of "..\Base", the result is "\Proxy
                // Classes\Base".
                string relativeBase = BaseProxyClassRelativePath,
                    proxyDirectory = ProxyClassesPath;

                // A null or empty relative value skips resolution and is returned unchanged.
                if (!string.IsNullOrEmpty(relativeBase))
                {
                    var folderPath = proxyDirectory;
                    // Each "..\" prefix removes the last backslash-separated segment of
                    // folderPath. IndexOf finds the backslash that belongs to that prefix, because
                    // StartsWith has just matched it. From "\Proxy Classes", one step cuts at
                    // index 0 and leaves the empty string. A further "..\" then hits the break,
                    // because folderPath is empty.
                    while (relativeBase.StartsWith(@"..\"))
                    {
                        if (!string.IsNullOrEmpty(folderPath))
                        {
                            if (folderPath.Contains(@"\"))
                                folderPath = folderPath.Substring(0, folderPath.LastIndexOf(@"\"));
                            else
                                folderPath = string.Empty;
                            relativeBase = relativeBase.Substring(relativeBase.IndexOf(@"\") + 1);
                            continue;
                        }
                        break;
                    }

                    while (relativeBase.StartsWith(@"..\"))
                        relativeBase = relativeBase.Substring(relativeBase.IndexOf(@"\") + 1);

                    // The separator is always inserted. A relative value that already starts with
                    // a backslash therefore produces two backslashes in a row.
                    relativeBase = folderPath + @"\" + relativeBase;
                }
                return relativeBase;
            }
        }

        public string SitemapPath
        { 
            get 
            {
                string temp = GetElementValue<string>("SitemapPath", @"\Sitemap");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("SitemapPath", value); }
        }

        public string WebFilesPath
        {
            get
            {
                string temp = GetElementValue<string>("WebFilesPath", @"\Web Files");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("WebFilesPath", value); }
        }

        public string CSSPath
        {
            get
            {
                string temp = GetElementValue<string>("CSSPath", @"\Styles");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("CSSPath", value); }
        }

        public string ChartsPath
        {
            get
            {
                string temp = GetElementValue<string>("ChartsPath", @"\Charts");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set
            { SetElementValue("ChartsPath", value); }
        }

        public string JavaScriptIntellisenseSubDirectoryPath
        { 
            get 
            {
                string temp = GetElementValue<string>("JavaScriptIntellisenseSubDirectoryPath", @"\Intellisense Files");
                if (!string.IsNullOrEmpty(temp) && !temp.StartsWith(@"\"))
                    temp = @"\" + temp;
                return temp;
            }
            set { SetElementValue("JavaScriptIntellisenseSubDirectoryPath", value); }
        }

        /// <summary>
        /// GetMinificationSettings also uses this setting for TypeScript files, so one value
        /// controls both script kinds. Its fallback is ReleaseOnly.
        /// </summary>
        public eMinifyMode MinifyJavascript
        { 
            get { return GetElementValue<eMinifyMode>("MinifyJavascript", eMinifyMode.ReleaseOnly); }
            set { this.SetElementValue<eMinifyMode>("MinifyJavascript", value); }
        }

        public eMinifyMode MinifyCSS
        {
            get { return this.GetElementValue<eMinifyMode>("MinifyCSS", eMinifyMode.ReleaseOnly); }
            set { this.SetElementValue<eMinifyMode>("MinifyCSS", value); }
        }

        /// <summary>
        /// The backup flags fall back to true for the text-based kinds (HTML, CSS, JavaScript,
        /// TypeScript, XML, XSL, sitemap, report, chart). They fall back to false for PNG, JPG,
        /// GIF, Silverlight, ICO and custom assembly files.
        /// </summary>
        public bool BackupHTMLFiles
        {
            get { return this.GetElementValue<bool>("BackupHTMLFiles", true); }
            set { this.SetElementValue<bool>("BackupHTMLFiles", value); }
        }

        public bool BackupCSSFiles
        {
            get { return this.GetElementValue<bool>("BackupCSSFiles", true); }
            set { this.SetElementValue<bool>("BackupCSSFiles", value); }
        }

        public bool BackupJavaScriptFiles
        {
            get { return this.GetElementValue<bool>("BackupJavaScriptFiles", true); }
            set { this.SetElementValue<bool>("BackupJavaScriptFiles", value); }
        }

        public bool BackupTypeScriptFiles
        {
            get { return this.GetElementValue<bool>("BackupTypeScriptFiles", true); }
            set { this.SetElementValue<bool>("BackupTypeScriptFiles", value); }
        }

        public bool BackupXMLFiles
        {
            get { return this.GetElementValue<bool>("BackupXMLFiles", true); }
            set { this.SetElementValue<bool>("BackupXMLFiles", value); }
        }

        public bool BackupPNGFiles
        {
            get { return this.GetElementValue<bool>("BackupPNGFiles", false); }
            set { this.SetElementValue<bool>("BackupPNGFiles", value); }
        }

        public bool BackupJPGFiles
        {
            get { return this.GetElementValue<bool>("BackupJPGFiles", false); }
            set { this.SetElementValue<bool>("BackupJPGFiles", value); }
        }

        public bool BackupGIFFiles
        {
            get { return this.GetElementValue<bool>("BackupGIFFiles", false); }
            set { this.SetElementValue<bool>("BackupGIFFiles", value); }
        }

        public bool BackupSilverlightFiles
        {
            get { return this.GetElementValue<bool>("BackupSilverlightFiles", false); }
            set { this.SetElementValue<bool>("BackupSilverlightFiles", value); }
        }

        public bool BackupXSLFiles
        {
            get { return this.GetElementValue<bool>("BackupXSLFiles", true); }
            set { this.SetElementValue<bool>("BackupXSLFiles", value); }
        }

        public bool BackupICOFiles
        {
            get { return this.GetElementValue<bool>("BackupICOFiles", false); }
            set { this.SetElementValue<bool>("BackupICOFiles", value); }
        }

        public bool BackupSitemapFiles
        {
            get { return this.GetElementValue<bool>("BackupSitemapFiles", true); }
            set { this.SetElementValue<bool>("BackupSitemapFiles", value); }
        }

        public bool BackupReportFiles
        {
            get { return this.GetElementValue<bool>("BackupReportFiles", true); }
            set { this.SetElementValue<bool>("BackupReportFiles", value); }
        }

        public bool BackupCustomAssemblyFiles
        {
            get { return this.GetElementValue<bool>("BackupCustomAssemblyFiles", false); }
            set { this.SetElementValue<bool>("BackupCustomAssemblyFiles", value); }
        }

        public bool BackupChartFiles
        {
            get { return this.GetElementValue<bool>("BackupChartFiles", true); }
            set { this.SetElementValue<bool>("BackupChartFiles", value); }
        }

        /// <summary>
        /// Both auto-refresh options fall back to true when they are not stored.
        /// </summary>
        public bool AutoRefreshProxyClassesOnMetadataChanges
        {
            get
            {
                return this.GetElementValue<bool>("AutoRefreshProxyClassesOnMetadataChanges", true);
            }
            set
            {
                this.SetElementValue<bool>("AutoRefreshProxyClassesOnMetadataChanges", value);
            }
        }

        public bool AutoRefreshIntellisenseFilesOnMetadataChanges
        {
            get
            {
                return this.GetElementValue<bool>("AutoRefreshIntellisenseFilesOnMetadataChanges", true);
            }
            set
            {
                this.SetElementValue<bool>("AutoRefreshIntellisenseFilesOnMetadataChanges", value);
            }
        }

        public eProxyClassNamingMethod ProxyClassNamingMethod
        {
            get
            {
                // If nothing is stored, proxy classes are named by display name.
                return this.GetElementValue<eProxyClassNamingMethod>("ProxyClassNamingMethod", eProxyClassNamingMethod.DisplayName);
            }
            set
            {
                this.SetElementValue<eProxyClassNamingMethod>("ProxyClassNamingMethod", value);
            }
        }

        public string ProxyClassNamingPattern
        { 
            // The fallback is the single placeholder "{0}", so without a stored pattern the name
            // is used as it is.
            get { return this.GetElementValue<string>("ProxyClassNamingPattern", "{0}"); }
            set { this.SetElementValue("ProxyClassNamingPattern", value); }
        }

        // Public methods

        public bool GetBackupSettings(eResourceType Type)
        {
            // Both chart kinds share BackupChartFiles. Any type without a case here, such as
            // ProxyClass or either intellisense type, falls through and returns false, so those
            // files are never marked for backup.
            switch (Type)
            {
                case eResourceType.Javascript:
                    return this.BackupJavaScriptFiles;

                case eResourceType.TypeScript:
                    return this.BackupTypeScriptFiles;

                case eResourceType.CSS:
                    return this.BackupCSSFiles;

                case eResourceType.HTML:
                    return this.BackupHTMLFiles;

                case eResourceType.XML:
                    return this.BackupXMLFiles;

                case eResourceType.XSL:
                    return this.BackupXSLFiles;

                case eResourceType.PNG:
                    return this.BackupPNGFiles;

                case eResourceType.JPG:
                    return this.BackupJPGFiles;

                case eResourceType.GIF:
                    return this.BackupGIFFiles;

                case eResourceType.Silverlight:
                    return this.BackupSilverlightFiles;

                case eResourceType.ICO:
                    return this.BackupICOFiles;

                case eResourceType.Report:
                    return this.BackupReportFiles;

                case eResourceType.Sitemap:
                    return this.BackupSitemapFiles;

                case eResourceType.CustomAssembly:
                    return this.BackupCustomAssemblyFiles;

                case eResourceType.UserChart:
                case eResourceType.SystemChart:
                    return this.BackupChartFiles;
            }
            return false;
        }

        public eMinifyMode GetMinificationSettings(eResourceType Type)
        {
            // Only JavaScript, TypeScript and CSS have a minification setting, and JavaScript and
            // TypeScript share MinifyJavascript.
            switch (Type)
            {
                case eResourceType.Javascript:
                case eResourceType.TypeScript:
                    return this.MinifyJavascript;

                case eResourceType.CSS:
                    return this.MinifyCSS;
            }
            // Every other resource type throws here, so callers must limit calls to the three
            // types above.
            throw new NotImplementedException();
        }

        public string GetFolderPath(eResourceType FileType)
        {
            // Maps a resource type to its folder property. Images share ImagesPath, CSS and XSL
            // share CSSPath, and HTML and XML share WebFilesPath.
            string Result = string.Empty;
            switch (FileType)
            {
                case eResourceType.PNG:
                case eResourceType.JPG:
                case eResourceType.GIF:
                case eResourceType.ICO:
                    Result = this.ImagesPath;
                    break;

                case eResourceType.CSS:
                case eResourceType.XSL:
                    Result = this.CSSPath;
                    break;

                case eResourceType.HTML:
                case eResourceType.XML:
                    Result = this.WebFilesPath;
                    break;

                case eResourceType.Javascript:
                    Result = this.JavascriptsPath;
                    break;

                case eResourceType.TypeScript:
                    Result = this.TypeScriptsPath;
                    break;

                case eResourceType.JavascriptIntellisense:
                    // The intellisense folder is the script folder with the shared subfolder
                    // appended. With the fallbacks this gives "\Javascript\Intellisense Files", or
                    // "\TypeScript\Intellisense Files" for TypeScript.
                    Result = this.JavascriptsPath + this.JavaScriptIntellisenseSubDirectoryPath;
                    break;

                case eResourceType.TypeScriptIntellisense:
                    Result = this.TypeScriptsPath + this.JavaScriptIntellisenseSubDirectoryPath;
                    break;

                // Reports and Silverlight files map to an empty path, which means no subfolder.
                case eResourceType.Report:
                    Result = string.Empty;
                    break;

                case eResourceType.Sitemap:
                    Result = this.SitemapPath;
                    break;

                case eResourceType.UserChart:
                case eResourceType.SystemChart:
                    Result = this.ChartsPath;
                    break;

                case eResourceType.Silverlight:
                    Result = "";
                    break;

                case eResourceType.ProxyClass:
                    Result = this.ProxyClassesPath;
                    break;

                default:
                    // Types with no case here, such as CustomAssembly, throw NotSupportedException
                    // rather than returning a path.
                    throw new NotSupportedException();
            }

            // Applies the leading-backslash rule to the result as a whole. Empty results for
            // Report and Silverlight stay empty.
            if (!string.IsNullOrEmpty(Result) && !Result.StartsWith(@"\"))
                Result = @"\" + Result;

            return Result;
        }

        public void CopyTo(OrganizationPreferences Destination)
        {
            OrganizationPreferences.CopyTo(this, Destination);
            return;
        }

        /// <summary>
        /// Here the argument is the source: its settings are written into this instance, although
        /// the parameter is named Destination.
        /// </summary>
        public void CopyFrom(OrganizationPreferences Destination)
        {
            OrganizationPreferences.CopyTo(Destination, this);
            return;
        }

        /// <summary>
        /// Each setting is read through the Source getter, so the value written already includes
        /// the fallback and, for folder paths, the added leading backslash. BaseProxyClassPath is
        /// not copied because it has no setter. It is recomputed from the two copied values it is
        /// built from.
        /// </summary>
        public static void CopyTo(OrganizationPreferences Source, OrganizationPreferences Destination)
        {
            Destination.BackupChartFiles = Source.BackupChartFiles;
            Destination.BackupCSSFiles = Source.BackupCSSFiles;
            Destination.BackupCustomAssemblyFiles = Source.BackupCustomAssemblyFiles;
            Destination.BackupGIFFiles = Source.BackupGIFFiles;
            Destination.BackupHTMLFiles = Source.BackupHTMLFiles;
            Destination.BackupICOFiles = Source.BackupICOFiles;
            Destination.BackupJavaScriptFiles = Source.BackupJavaScriptFiles;
            Destination.BackupJPGFiles = Source.BackupJPGFiles;
            Destination.BackupPNGFiles = Source.BackupPNGFiles;
            Destination.BackupReportFiles = Source.BackupReportFiles;
            Destination.BackupSilverlightFiles = Source.BackupSilverlightFiles;
            Destination.BackupSitemapFiles = Source.BackupSitemapFiles;
            Destination.BackupTypeScriptFiles = Source.BackupTypeScriptFiles;
            Destination.BackupXMLFiles = Source.BackupXMLFiles;
            Destination.BackupXSLFiles = Source.BackupXSLFiles;

            Destination.ChartsPath = Source.ChartsPath;
            Destination.CSSPath = Source.CSSPath;
            Destination.ImagesPath = Source.ImagesPath;
            Destination.JavaScriptIntellisenseSubDirectoryPath = Source.JavaScriptIntellisenseSubDirectoryPath;
            Destination.JavascriptsPath = Source.JavascriptsPath;
            Destination.TypeScriptsPath = Source.TypeScriptsPath;
            Destination.MinifyCSS = Source.MinifyCSS;
            Destination.MinifyJavascript = Source.MinifyJavascript;
            Destination.SitemapPath = Source.SitemapPath;
            Destination.WebFilesPath = Source.WebFilesPath;
            Destination.ProxyClassesPath = Source.ProxyClassesPath;
            Destination.BaseProxyClassRelativePath = Source.BaseProxyClassRelativePath;

            Destination.AutoRefreshIntellisenseFilesOnMetadataChanges =
                Source.AutoRefreshIntellisenseFilesOnMetadataChanges;
            Destination.AutoRefreshProxyClassesOnMetadataChanges = Source.AutoRefreshProxyClassesOnMetadataChanges;
            Destination.ProxyClassNamingMethod = Source.ProxyClassNamingMethod;
            Destination.ProxyClassNamingPattern = Source.ProxyClassNamingPattern;

            return;
        }
    }
}
