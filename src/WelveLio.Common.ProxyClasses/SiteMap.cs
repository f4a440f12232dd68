using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Site map (sitemap).
    /// </summary>
    [EntityLogicalName("sitemap")]
    public class SiteMap : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty sitemap record.
        /// </summary>
        public SiteMap() : base("sitemap")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (sitemapid).
        /// </summary>
        [AttributeLogicalName("sitemapid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Name of the site map.
        /// </summary>
        [AttributeLogicalName("sitemapname")]
        public string SiteMapName
        {
            get { return GetAttributeValue<string>("sitemapname"); }
            set { SetPropertyValue("sitemapname", value); }
        }

        /// <summary>
        /// Unique name of the site map.
        /// </summary>
        [AttributeLogicalName("sitemapnameunique")]
        public string SiteMapNameUnique
        {
            get { return GetAttributeValue<string>("sitemapnameunique"); }
            set { SetPropertyValue("sitemapnameunique", value); }
        }

        #endregion
    }
}
