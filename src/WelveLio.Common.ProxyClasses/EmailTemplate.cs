using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// E-mail template (template).
    /// </summary>
    [EntityLogicalName("template")]
    public class EmailTemplate : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty template record.
        /// </summary>
        public EmailTemplate() : base("template")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (templateid).
        /// </summary>
        [AttributeLogicalName("templateid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the template.
        /// </summary>
        [AttributeLogicalName("templateid")]
        public Guid EmailTemplateId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("templateid", value);
            }
        }

        /// <summary>
        /// Title of the template.
        /// </summary>
        [AttributeLogicalName("title")]
        public string Title
        {
            get { return GetAttributeValue<string>("title"); }
            set { SetPropertyValue("title", value); }
        }

        /// <summary>
        /// Description of the template.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        #endregion
    }
}
