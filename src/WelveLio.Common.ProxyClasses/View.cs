using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// System view (savedquery).
    /// </summary>
    [EntityLogicalName("savedquery")]
    public class View : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty savedquery record.
        /// </summary>
        public View() : base("savedquery")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (savedqueryid).
        /// </summary>
        [AttributeLogicalName("savedqueryid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the view.
        /// </summary>
        [AttributeLogicalName("savedqueryid")]
        public Guid ViewId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("savedqueryid", value);
            }
        }

        /// <summary>
        /// Name of the view.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Description of the view.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        /// <summary>
        /// Logical name of the entity the view lists.
        /// </summary>
        [AttributeLogicalName("returnedtypecode")]
        public string ReturnedType
        {
            get { return GetAttributeValue<string>("returnedtypecode"); }
            set { SetPropertyValue("returnedtypecode", value); }
        }

        #endregion
    }
}
