using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The linked files' side of CRM data access: which CRM entity and solution component a kind of file is, which
    /// kinds are downloaded and published, and the file content of a downloaded record.
    /// </summary>
    public static partial class FileHelper
    {
        #region Member Variables

        private static readonly eXrmToolkitFileType[] _webResourceTypes =
        {
            eXrmToolkitFileType.JavaScriptWebResource, eXrmToolkitFileType.CssWebResource, eXrmToolkitFileType.HtmlWebResource,
            eXrmToolkitFileType.XmlWebResource, eXrmToolkitFileType.XSL, eXrmToolkitFileType.PNG, eXrmToolkitFileType.JPG,
            eXrmToolkitFileType.GIF, eXrmToolkitFileType.ICO
        };

        private static readonly eXrmToolkitFileType[] _recordTypes =
        {
            eXrmToolkitFileType.UserChart, eXrmToolkitFileType.SystemChart, eXrmToolkitFileType.Report, eXrmToolkitFileType.SiteMap,
            eXrmToolkitFileType.FORM, eXrmToolkitFileType.DashboardXMLFile
        };

        /// <summary>
        /// Web resource types whose content is text (the others are kept as base64).
        /// </summary>
        private static readonly WebResource.eType[] _textWebResourceTypes =
        {
            WebResource.eType.HTML, WebResource.eType.CSS, WebResource.eType.JS, WebResource.eType.XML, WebResource.eType.XSL
        };

        #endregion

        #region Properties

        /// <summary>
        /// Kinds of file that are refreshed from CRM: the records' content, the plug-in configuration and metadata,
        /// and the code and intellisense generated from the metadata.
        /// </summary>
        public static List<eXrmToolkitFileType> ValidFileTypesToDownload { get; } = _webResourceTypes.Concat(_recordTypes).Concat(new[]
        {
            eXrmToolkitFileType.SystemForm, eXrmToolkitFileType.TypeScriptFormIntellisense, eXrmToolkitFileType.PluginTypeConfig,
            eXrmToolkitFileType.Plugin, eXrmToolkitFileType.MetadataFile, eXrmToolkitFileType.ProxyClass, eXrmToolkitFileType.EnumProxyClass,
            eXrmToolkitFileType.ServiceContext, eXrmToolkitFileType.Enums, eXrmToolkitFileType.BaseClassFile,
            eXrmToolkitFileType.JavaScriptIntellisense, eXrmToolkitFileType.TypeScriptIntellisense, eXrmToolkitFileType.TypeScriptEnumIntellisense
        }).ToList();

        /// <summary>
        /// Kinds of file whose content is sent to CRM and published (a TypeScript file as the script compiled from it).
        /// </summary>
        public static List<eXrmToolkitFileType> ValidFileTypesForPublishing { get; } = _webResourceTypes
            .Concat(_recordTypes).Concat(new[] { eXrmToolkitFileType.TypeScriptWebResource, eXrmToolkitFileType.DashboardJSONFile }).ToList();

        #endregion

        #region Public Methods

        /// <summary>
        /// The kind of the linked file (Unknown for none).
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitType(FileBase file)
        {
            return file?.GetXrmToolkitType() ?? eXrmToolkitFileType.Unknown;
        }

        /// <summary>
        /// Logical name of the CRM entity whose records a kind of file is linked to.
        /// </summary>
        /// <exception cref="NotSupportedException">The kind of file stands for no CRM record.</exception>
        public static string GetEntityTypeName(eXrmToolkitFileType fileType)
        {
            switch (fileType)
            {
                case eXrmToolkitFileType.WebResource:
                case eXrmToolkitFileType.ResxFile:
                    return "webresource";
                case eXrmToolkitFileType.UserChart:
                    return "userqueryvisualization";
                case eXrmToolkitFileType.SystemChart:
                    return "savedqueryvisualization";
                case eXrmToolkitFileType.Report:
                    return "report";
                case eXrmToolkitFileType.SiteMap:
                    return "sitemap";
                case eXrmToolkitFileType.EmailTemplate:
                    return "template";
                case eXrmToolkitFileType.Workflow:
                case eXrmToolkitFileType.CustomAction:
                case eXrmToolkitFileType.BusinessRuleWorkflow:
                case eXrmToolkitFileType.ActionCallWorkflow:
                    return "workflow";
                case eXrmToolkitFileType.SavedQuery:
                    return "savedquery";
                case eXrmToolkitFileType.UserView:
                    return "userquery";
                case eXrmToolkitFileType.FORM:
                case eXrmToolkitFileType.SystemFormDialog:
                case eXrmToolkitFileType.DashboardXMLFile:
                case eXrmToolkitFileType.DashboardJSONFile:
                case eXrmToolkitFileType.SystemForm:
                case eXrmToolkitFileType.TypeScriptFormIntellisense:
                    return "systemform";
                case eXrmToolkitFileType.PluginAssembly:
                case eXrmToolkitFileType.PluginTypeConfig:
                    return "pluginassembly";
                case eXrmToolkitFileType.PluginType:
                    return "plugintype";
                case eXrmToolkitFileType.RegisteredPluginStep:
                    return "sdkmessageprocessingstep";
                case eXrmToolkitFileType.SecurityRole:
                    return "role";
            }
            if (fileType.GetWebResourceType() != null)
            {
                return "webresource";
            }
            throw new NotSupportedException($"The file type '{fileType}' is not linked to a CRM entity.");
        }

        /// <summary>
        /// The solution component type of the CRM item behind a kind of file, or null when it is none (personal
        /// charts and views, generated code).
        /// </summary>
        public static SolutionComponent.eComponentType? GetSolutionComponentType(this eXrmToolkitFileType fileType)
        {
            switch (fileType)
            {
                case eXrmToolkitFileType.SystemChart:
                    return SolutionComponent.eComponentType.SavedQueryVisualization;
                case eXrmToolkitFileType.Report:
                    return SolutionComponent.eComponentType.Report;
                case eXrmToolkitFileType.SiteMap:
                    return SolutionComponent.eComponentType.SiteMap;
                case eXrmToolkitFileType.EmailTemplate:
                    return SolutionComponent.eComponentType.EmailTemplate;
                case eXrmToolkitFileType.Workflow:
                case eXrmToolkitFileType.CustomAction:
                case eXrmToolkitFileType.BusinessRuleWorkflow:
                case eXrmToolkitFileType.ActionCallWorkflow:
                    return SolutionComponent.eComponentType.Workflow;
                case eXrmToolkitFileType.SavedQuery:
                    return SolutionComponent.eComponentType.SavedQuery;
                case eXrmToolkitFileType.FORM:
                case eXrmToolkitFileType.SystemFormDialog:
                case eXrmToolkitFileType.DashboardXMLFile:
                case eXrmToolkitFileType.DashboardJSONFile:
                    return SolutionComponent.eComponentType.SystemForm;
                case eXrmToolkitFileType.PluginAssembly:
                case eXrmToolkitFileType.PluginTypeConfig:
                    return SolutionComponent.eComponentType.PluginAssembly;
                case eXrmToolkitFileType.RegisteredPluginStep:
                    return SolutionComponent.eComponentType.SdkMessageProcessingStep;
                case eXrmToolkitFileType.SecurityRole:
                    return SolutionComponent.eComponentType.Role;
                case eXrmToolkitFileType.ResxFile:
                    return SolutionComponent.eComponentType.WebResource;
            }
            return fileType.GetWebResourceType() != null ? SolutionComponent.eComponentType.WebResource : (SolutionComponent.eComponentType?)null;
        }

        /// <summary>
        /// True when the CRM item behind a kind of file can be added to a solution.
        /// </summary>
        public static bool IsValidSolutionComponentType(eXrmToolkitFileType fileType)
        {
            return fileType.GetSolutionComponentType().HasValue;
        }

        /// <summary>
        /// The web resource type (webresourcetype value) of a kind of file, or null when it is no web resource.
        /// </summary>
        public static int? GetWebResourceType(eXrmToolkitFileType fileType)
        {
            return (int?)WebResourceHelper.GetWebResourceType(fileType);
        }

        /// <summary>
        /// The content of the downloaded record as its linked file holds it: a text web resource's text (an image's
        /// or application's base64 content as it is), a report's RDL, a chart's exported XML (its data and
        /// presentation descriptions), a sitemap's or form's XML. Scripts are written as CRM holds them.
        /// </summary>
        /// <param name="entity">The record, with all its columns (<see cref="CrmHelper.DownloadEntityFromCRMAsync"/>).</param>
        /// <param name="userSettings">The user's settings.</param>
        /// <exception cref="NotSupportedException">The record's entity has no file content.</exception>
        public static string GetFileContent(BaseProxyClass entity, UserSettings userSettings)
        {
            switch (entity.LogicalName)
            {
                case "webresource":
                    string content = entity.GetAttributeValue<string>("content") ?? string.Empty;
                    WebResource.eType? type = entity.ToProxy<WebResource>().Type;
                    return type.HasValue && _textWebResourceTypes.Contains(type.Value)
                        ? Encoding.UTF8.GetString(Convert.FromBase64String(content)).TrimStart('\uFEFF')
                        : content;
                case "report":
                    return entity.GetAttributeValue<string>("bodytext");
                case "savedqueryvisualization":
                case "userqueryvisualization":
                    return new XElement("visualization",
                        new XElement("visualizationid", entity.Id.ToString("B")),
                        new XElement("name", entity.GetAttributeValue<string>("name")),
                        new XElement("description", entity.GetAttributeValue<string>("description")),
                        new XElement("primaryentitytypecode", entity.GetAttributeValue<string>("primaryentitytypecode")),
                        new XElement("datadescription", ParseXml(entity.GetAttributeValue<string>("datadescription"))),
                        new XElement("presentationdescription", ParseXml(entity.GetAttributeValue<string>("presentationdescription"))),
                        new XElement("isdefault", entity.GetAttributeValue<bool>("isdefault"))).ToString();
                case "sitemap":
                    return entity.GetAttributeValue<string>("sitemapxml");
                case "systemform":
                    return entity.GetAttributeValue<string>("formxml");
                default:
                    throw new NotSupportedException($"Records of '{entity.LogicalName}' have no file content.");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The XML held in an attribute as an element, its text when it is no XML, or nothing.
        /// </summary>
        private static object ParseXml(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return null;
            }
            try
            {
                return XElement.Parse(xml);
            }
            catch (System.Xml.XmlException)
            {
                return xml;
            }
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Reads the values an enum value maps to (<see cref="MapsToAttribute"/>).
        /// </summary>
        public static class EnumHelper<T> where T : struct, Enum
        {
            /// <summary>
            /// The value of type <typeparamref name="TValue"/> that the enum value (or an alias of it) maps to, or
            /// the type's default when it maps to none.
            /// </summary>
            public static TValue GetAttributeOfType<TValue>(T value)
            {
                return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(field => field.GetValue(null).Equals(value))
                    .SelectMany(field => field.GetCustomAttributes<MapsToAttribute>())
                    .Select(attribute => attribute.Value)
                    .OfType<TValue>()
                    .FirstOrDefault();
            }
        }

        #endregion
    }
}
