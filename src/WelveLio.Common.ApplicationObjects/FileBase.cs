using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelveLio.Common.ApplicationObjects.WebResources;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A file of a project that is linked to an item in CRM (a web resource, a report, a generated class...).
    /// </summary>
    public abstract class FileBase
    {
        #region Member Variables

        /// <summary>
        /// The class of file each kind is kept as. The first kind listed for a class is the kind of its files.
        /// </summary>
        private static readonly (eXrmToolkitFileType Type, Type FileClass)[] _fileClasses =
        {
            (eXrmToolkitFileType.JavaScriptWebResource, typeof(JavaScriptWebResource)),
            (eXrmToolkitFileType.JsFileMin, typeof(JavaScriptWebResource)),
            (eXrmToolkitFileType.TypeScriptWebResource, typeof(TypeScriptWebResource)),
            (eXrmToolkitFileType.CssWebResource, typeof(CssWebResource)),
            (eXrmToolkitFileType.HtmlWebResource, typeof(HtmlWebResource)),
            (eXrmToolkitFileType.XmlWebResource, typeof(XmlWebResource)),
            (eXrmToolkitFileType.XSL, typeof(XslWebResource)),
            (eXrmToolkitFileType.PNG, typeof(PngWebResource)),
            (eXrmToolkitFileType.JPG, typeof(JpgWebResource)),
            (eXrmToolkitFileType.GIF, typeof(GifWebResource)),
            (eXrmToolkitFileType.ICO, typeof(IcoWebResource)),
            (eXrmToolkitFileType.Silverlight, typeof(SilverlightWebResource)),
            (eXrmToolkitFileType.ResxFile, typeof(ResxWebResource)),
            (eXrmToolkitFileType.UserChart, typeof(UserChart)),
            (eXrmToolkitFileType.SystemChart, typeof(SystemChart)),
            (eXrmToolkitFileType.Report, typeof(ReportFile)),
            (eXrmToolkitFileType.SiteMap, typeof(SitemapFile)),
            (eXrmToolkitFileType.EmailTemplate, typeof(EmailTemplateFile)),
            (eXrmToolkitFileType.Workflow, typeof(WorkflowXamlFile)),
            (eXrmToolkitFileType.CustomAction, typeof(WorkflowXamlFile)),
            (eXrmToolkitFileType.SavedQuery, typeof(SavedQuery)),
            (eXrmToolkitFileType.UserView, typeof(UserQuery)),
            (eXrmToolkitFileType.FORM, typeof(SystemFormFile)),
            (eXrmToolkitFileType.SystemFormDialog, typeof(SystemFormFile)),
            (eXrmToolkitFileType.DashboardXMLFile, typeof(SystemFormFile)),
            (eXrmToolkitFileType.DashboardJSONFile, typeof(SystemFormFile)),
            (eXrmToolkitFileType.MetadataFile, typeof(EntityMetadataFile)),
            (eXrmToolkitFileType.PluginTypeConfig, typeof(PluginConfiguration)),
            (eXrmToolkitFileType.PluginAssembly, typeof(PluginConfiguration)),
            (eXrmToolkitFileType.Plugin, typeof(PluginTypeFile)),
            (eXrmToolkitFileType.ProxyClass, typeof(ProxyFile)),
            (eXrmToolkitFileType.EnumProxyClass, typeof(EnumProxyFile)),
            (eXrmToolkitFileType.ServiceContext, typeof(ServiceContextFile)),
            (eXrmToolkitFileType.Enums, typeof(OptionSetEnumsFile)),
            (eXrmToolkitFileType.BaseClassFile, typeof(ProxyBaseClass)),
            (eXrmToolkitFileType.SystemForm, typeof(JavaScriptIntellisenseFile)),
            (eXrmToolkitFileType.JavaScriptIntellisense, typeof(JavaScriptIntellisenseFile)),
            (eXrmToolkitFileType.TypeScriptFormIntellisense, typeof(TypeScriptIntellisenseFile)),
            (eXrmToolkitFileType.TypeScriptIntellisense, typeof(TypeScriptIntellisenseFile)),
            (eXrmToolkitFileType.TypeScriptEnumIntellisense, typeof(TypeScriptEnumIntellisenseFile)),
            (eXrmToolkitFileType.JavaScriptIntellisense, typeof(JavaScriptIntellisenseCommonFile)),
            (eXrmToolkitFileType.TypeScriptIntellisense, typeof(TypeScriptIntellisenseCommonFile))
        };

        #endregion

        #region Properties

        /// <summary>
        /// Id of the item in CRM; empty for files that stand for no single record.
        /// </summary>
        public Guid CrmId { get; set; }

        /// <summary>
        /// Path of the file relative to its project's folder, with backslashes.
        /// </summary>
        public string RelativeFilePath { get; set; }

        /// <summary>
        /// File name without the folders.
        /// </summary>
        [JsonIgnore]
        public string Name => RelativeFilePath?.Substring(RelativeFilePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);

        /// <summary>
        /// The project the file is in; set when it is added to a project.
        /// </summary>
        [JsonIgnore]
        public Project Project { get; set; }

        /// <summary>
        /// Every class of linked file.
        /// </summary>
        internal static IEnumerable<Type> FileClasses => _fileClasses.Select(entry => entry.FileClass).Distinct();

        #endregion

        #region Public Methods

        /// <summary>
        /// Saves the XrmToolkit file the file is linked in.
        /// </summary>
        public void Save()
        {
            Project?.Save();
        }

        /// <summary>
        /// A copy of the link, in no project.
        /// </summary>
        public FileBase Clone()
        {
            FileBase copy = (FileBase)MemberwiseClone();
            copy.Project = null;
            return copy;
        }

        public eXrmToolkitFileType GetXrmToolkitType()
        {
            return _fileClasses.FirstOrDefault(entry => entry.FileClass == GetType()).Type;
        }

        /// <summary>
        /// A new, unlinked file of the kind.
        /// </summary>
        public static FileBase NewFile(eXrmToolkitFileType fileType)
        {
            Type fileClass = GetFileClass(fileType);
            if (fileClass == null)
            {
                throw new NotSupportedException("There is no kind of linked file for the type '" + fileType + "'.");
            }
            return (FileBase)Activator.CreateInstance(fileClass);
        }

        #endregion

        #region Internal Methods

        internal static Type GetFileClass(eXrmToolkitFileType fileType)
        {
            return _fileClasses.FirstOrDefault(entry => entry.Type == fileType).FileClass;
        }

        #endregion
    }
}
