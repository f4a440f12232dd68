using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Web resource (webresource).
    /// </summary>
    [EntityLogicalName("webresource")]
    public class WebResource : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Web resource type (webresourcetype); the long names are aliases of the short ones. Each type maps to
        /// its group in the "Add items to project" tree and to the kind of file it is linked as.
        /// </summary>
        public enum eType
        {
            [MapsTo(eFileCategory.WebPages), MapsTo(eXrmToolkitFileType.HtmlWebResource)]
            HTML = 1,
            HtmlResource = 1,
            [MapsTo(eFileCategory.StyleSheets), MapsTo(eXrmToolkitFileType.CssWebResource)]
            CSS = 2,
            CascadingStyleSheet = 2,
            [MapsTo(eFileCategory.Scripts), MapsTo(eXrmToolkitFileType.JavaScriptWebResource)]
            JS = 3,
            JScriptResource = 3,
            [MapsTo(eFileCategory.XmlData), MapsTo(eXrmToolkitFileType.XmlWebResource)]
            XML = 4,
            XmlResource = 4,
            [MapsTo(eFileCategory.Images), MapsTo(eXrmToolkitFileType.PNG)]
            PNG = 5,
            ImagePNG = 5,
            [MapsTo(eFileCategory.Images), MapsTo(eXrmToolkitFileType.JPG)]
            JPG = 6,
            ImageJPG = 6,
            [MapsTo(eFileCategory.Images), MapsTo(eXrmToolkitFileType.GIF)]
            GIF = 7,
            ImageGIF = 7,
            [MapsTo(eFileCategory.Silverlight), MapsTo(eXrmToolkitFileType.Silverlight)]
            Silverlight = 8,
            SilverlightApplication = 8,
            SilverlightXap = 8,
            XapResource = 8,
            [MapsTo(eFileCategory.XmlData), MapsTo(eXrmToolkitFileType.XSL)]
            XSL = 9,
            XslResource = 9,
            [MapsTo(eFileCategory.Images), MapsTo(eXrmToolkitFileType.ICO)]
            ICO = 10,
            ImageIcon = 10,
            [MapsTo(eFileCategory.Images)]
            ImageSVG = 11
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty webresource record.
        /// </summary>
        public WebResource() : base("webresource")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (webresourceid).
        /// </summary>
        [AttributeLogicalName("webresourceid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the web resource.
        /// </summary>
        [AttributeLogicalName("webresourceid")]
        public Guid WebResourceIdentifierId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("webresourceid", value);
            }
        }

        /// <summary>
        /// Unique name of the web resource.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Display name of the web resource.
        /// </summary>
        [AttributeLogicalName("displayname")]
        public string DisplayName
        {
            get { return GetAttributeValue<string>("displayname"); }
            set { SetPropertyValue("displayname", value); }
        }

        /// <summary>
        /// Description of the web resource.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        /// <summary>
        /// Type of the web resource.
        /// </summary>
        [AttributeLogicalName("webresourcetype")]
        public eType? Type
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("webresourcetype");
                return value == null ? (eType?)null : (eType)value.Value;
            }
            set { SetPropertyValue("webresourcetype", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Type of the web resource (same attribute as Type).
        /// </summary>
        [AttributeLogicalName("webresourcetype")]
        public eType? WebResourceType
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("webresourcetype");
                return value == null ? (eType?)null : (eType)value.Value;
            }
            set { SetPropertyValue("webresourcetype", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Whether the web resource is hidden.
        /// </summary>
        [AttributeLogicalName("ishidden")]
        public BooleanManagedProperty Hidden
        {
            get { return GetAttributeValue<BooleanManagedProperty>("ishidden"); }
            set { SetPropertyValue("ishidden", value); }
        }

        /// <summary>
        /// When the web resource was last changed.
        /// </summary>
        [AttributeLogicalName("modifiedon")]
        public DateTime? ModifiedOn => GetAttributeValue<DateTime?>("modifiedon");

        #endregion
    }
}
