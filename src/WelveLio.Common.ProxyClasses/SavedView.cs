using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Personal view (userquery).
    /// </summary>
    [EntityLogicalName("userquery")]
    public class SavedView : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty userquery record.
        /// </summary>
        public SavedView() : base("userquery")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (userqueryid).
        /// </summary>
        [AttributeLogicalName("userqueryid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the view.
        /// </summary>
        [AttributeLogicalName("userqueryid")]
        public Guid UserQueryId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("userqueryid", value);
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

        /// <summary>
        /// Owner of the view.
        /// </summary>
        [AttributeLogicalName("ownerid")]
        public EntityReference Owner
        {
            get { return GetAttributeValue<EntityReference>("ownerid"); }
            set { SetPropertyValue("ownerid", value); }
        }

        #endregion
    }
}
