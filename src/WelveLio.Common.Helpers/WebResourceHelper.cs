using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xrm.Sdk;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Web resource types and names: the group and kind of linked file of a type and back, and the publisher
    /// prefix of a record's name.
    /// </summary>
    public static class WebResourceHelper
    {
        #region Public Methods

        /// <summary>
        /// The group of the type in the "Add items to project" tree.
        /// </summary>
        public static eFileCategory GetFileCategory(WebResource.eType type)
        {
            return FileHelper.EnumHelper<WebResource.eType>.GetAttributeOfType<eFileCategory>(type);
        }

        /// <summary>
        /// The group's name as the tree shows it ("StyleSheets": "Style Sheets").
        /// </summary>
        public static string GetFileCategoryDisplayName(eFileCategory category)
        {
            return Regex.Replace(category.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>
        /// The kind of file a web resource of the type is linked as (Unknown when there is none, as for SVG images).
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitFileType(WebResource.eType type)
        {
            return FileHelper.EnumHelper<WebResource.eType>.GetAttributeOfType<eXrmToolkitFileType>(type);
        }

        /// <summary>
        /// The web resource type a kind of file is published as (a TypeScript or minified file as a script), or
        /// null when it is no web resource.
        /// </summary>
        public static WebResource.eType? GetWebResourceType(this eXrmToolkitFileType fileType)
        {
            if (fileType == eXrmToolkitFileType.TypeScriptWebResource || fileType == eXrmToolkitFileType.JsFileMin)
            {
                return WebResource.eType.JS;
            }
            return Enum.GetValues(typeof(WebResource.eType)).Cast<WebResource.eType>()
                .Where(type => fileType != eXrmToolkitFileType.Unknown && GetXrmToolkitFileType(type) == fileType)
                .Select(type => (WebResource.eType?)type)
                .FirstOrDefault();
        }

        /// <summary>
        /// The publisher prefix of the record's name ("new" of "new_/scripts/account.js"), or null when it has none.
        /// </summary>
        public static string GetPrefix(this Entity entity)
        {
            Match prefix = Regex.Match(entity.GetAttributeValue<string>("name") ?? string.Empty, "^([A-Za-z0-9]+)_");
            return prefix.Success ? prefix.Groups[1].Value : null;
        }

        /// <summary>
        /// The record's name without the publisher prefix and its underscore.
        /// </summary>
        public static string GetNameWithoutPrefix(this Entity entity)
        {
            string name = entity.GetAttributeValue<string>("name");
            string prefix = entity.GetPrefix();
            return prefix == null ? name : name.Substring(prefix.Length + 1);
        }

        #endregion
    }
}
