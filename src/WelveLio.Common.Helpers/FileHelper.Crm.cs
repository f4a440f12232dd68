using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The linked files' side of CRM data access: which CRM entity and solution component a kind of file is, which
    /// kinds are downloaded and published, and the file content of a downloaded record.
    /// </summary>
    public static partial class FileHelper
    {
        #region Member Variables

        /// <summary>
        /// The kinds of file of the web resource types, less the Silverlight application that is built from its project.
        /// </summary>
        private static readonly eXrmToolkitFileType[] _webResourceTypes = Enum.GetValues(typeof(WebResource.eType)).Cast<WebResource.eType>()
            .Select(WebResourceHelper.GetXrmToolkitFileType)
            .Where(type => type != eXrmToolkitFileType.Unknown && type != eXrmToolkitFileType.Silverlight)
            .Distinct().ToArray();

        /// <summary>
        /// The kinds of file of the other records whose content is kept in a file.
        /// </summary>

        private static readonly eXrmToolkitFileType[] _recordTypes =
        {
            eXrmToolkitFileType.UserChart, eXrmToolkitFileType.SystemChart, eXrmToolkitFileType.Report, eXrmToolkitFileType.SiteMap,
            eXrmToolkitFileType.FORM, eXrmToolkitFileType.DashboardXMLFile
        };

        /// <summary>
        /// The CRM entity of the records that the kinds of file other than the web resources' are linked to, and
        /// the solution component type of those records (null: they are none).
        /// </summary>
        private static readonly (eXrmToolkitFileType Type, string Entity, SolutionComponent.eComponentType? Component)[] _crmItems =
        {
            (eXrmToolkitFileType.WebResource, "webresource", SolutionComponent.eComponentType.WebResource),
            (eXrmToolkitFileType.ResxFile, "webresource", SolutionComponent.eComponentType.WebResource),
            (eXrmToolkitFileType.UserChart, "userqueryvisualization", null),
            (eXrmToolkitFileType.SystemChart, "savedqueryvisualization", SolutionComponent.eComponentType.SavedQueryVisualization),
            (eXrmToolkitFileType.Report, "report", SolutionComponent.eComponentType.Report),
            (eXrmToolkitFileType.SiteMap, "sitemap", SolutionComponent.eComponentType.SiteMap),
            (eXrmToolkitFileType.EmailTemplate, "template", SolutionComponent.eComponentType.EmailTemplate),
            (eXrmToolkitFileType.Workflow, "workflow", SolutionComponent.eComponentType.Workflow),
            (eXrmToolkitFileType.CustomAction, "workflow", SolutionComponent.eComponentType.Workflow),
            (eXrmToolkitFileType.BusinessRuleWorkflow, "workflow", SolutionComponent.eComponentType.Workflow),
            (eXrmToolkitFileType.ActionCallWorkflow, "workflow", SolutionComponent.eComponentType.Workflow),
            (eXrmToolkitFileType.SavedQuery, "savedquery", SolutionComponent.eComponentType.SavedQuery),
            (eXrmToolkitFileType.UserView, "userquery", null),
            (eXrmToolkitFileType.FORM, "systemform", SolutionComponent.eComponentType.SystemForm),
            (eXrmToolkitFileType.SystemFormDialog, "systemform", SolutionComponent.eComponentType.SystemForm),
            (eXrmToolkitFileType.DashboardXMLFile, "systemform", SolutionComponent.eComponentType.SystemForm),
            (eXrmToolkitFileType.DashboardJSONFile, "systemform", SolutionComponent.eComponentType.SystemForm),
            (eXrmToolkitFileType.SystemForm, "systemform", null),
            (eXrmToolkitFileType.TypeScriptFormIntellisense, "systemform", null),
            (eXrmToolkitFileType.PluginAssembly, "pluginassembly", SolutionComponent.eComponentType.PluginAssembly),
            (eXrmToolkitFileType.PluginTypeConfig, "pluginassembly", SolutionComponent.eComponentType.PluginAssembly),
            (eXrmToolkitFileType.PluginType, "plugintype", null),
            (eXrmToolkitFileType.RegisteredPluginStep, "sdkmessageprocessingstep", SolutionComponent.eComponentType.SdkMessageProcessingStep),
            (eXrmToolkitFileType.SecurityRole, "role", SolutionComponent.eComponentType.Role)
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
            return FindCrmItem(fileType)?.Entity ?? throw new NotSupportedException($"The file type '{fileType}' is not linked to a CRM entity.");
        }

        /// <summary>
        /// The solution component type of the CRM item behind a kind of file, or null when it is none (personal
        /// charts and views, generated code).
        /// </summary>
        public static SolutionComponent.eComponentType? GetSolutionComponentType(this eXrmToolkitFileType fileType)
        {
            return FindCrmItem(fileType)?.Component;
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
        public static WebResource.eType? GetWebResourceType(eXrmToolkitFileType fileType)
        {
            return WebResourceHelper.GetWebResourceType(fileType);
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
        /// The CRM entity and solution component type of a kind of file, or null when it stands for no CRM record.
        /// </summary>
        private static (string Entity, SolutionComponent.eComponentType? Component)? FindCrmItem(eXrmToolkitFileType fileType)
        {
            if (fileType.GetWebResourceType() != null)
            {
                return ("webresource", SolutionComponent.eComponentType.WebResource);
            }
            foreach (var item in _crmItems)
            {
                if (item.Type == fileType)
                {
                    return (item.Entity, item.Component);
                }
            }
            return null;
        }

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
