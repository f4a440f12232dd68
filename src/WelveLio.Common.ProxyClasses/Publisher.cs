using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Solution publisher (publisher).
    /// </summary>
    [EntityLogicalName("publisher")]
    public class Publisher : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty publisher record.
        /// </summary>
        public Publisher() : base("publisher")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (publisherid).
        /// </summary>
        [AttributeLogicalName("publisherid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Display name of the publisher.
        /// </summary>
        [AttributeLogicalName("friendlyname")]
        public string DisplayName
        {
            get { return GetAttributeValue<string>("friendlyname"); }
            set { SetPropertyValue("friendlyname", value); }
        }

        /// <summary>
        /// Prefix of the names of the customizations of the publisher.
        /// </summary>
        [AttributeLogicalName("customizationprefix")]
        public string Prefix
        {
            get { return GetAttributeValue<string>("customizationprefix"); }
            set { SetPropertyValue("customizationprefix", value); }
        }

        #endregion
    }
}
