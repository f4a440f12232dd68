using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// SDK message filter (sdkmessagefilter): the entities a message can be registered for.
    /// </summary>
    [EntityLogicalName("sdkmessagefilter")]
    public class SdkMessageFilter : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty sdkmessagefilter record.
        /// </summary>
        public SdkMessageFilter() : base("sdkmessagefilter")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (sdkmessagefilterid).
        /// </summary>
        [AttributeLogicalName("sdkmessagefilterid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the filter.
        /// </summary>
        [AttributeLogicalName("sdkmessagefilterid")]
        public Guid SdkMessageFilterId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("sdkmessagefilterid", value);
            }
        }

        /// <summary>
        /// The message.
        /// </summary>
        [AttributeLogicalName("sdkmessageid")]
        public EntityReference SDKMessageID
        {
            get { return GetAttributeValue<EntityReference>("sdkmessageid"); }
            set { SetPropertyValue("sdkmessageid", value); }
        }

        /// <summary>
        /// Logical name of the primary entity.
        /// </summary>
        [AttributeLogicalName("primaryobjecttypecode")]
        public string PrimaryObjectTypeCode
        {
            get { return GetAttributeValue<string>("primaryobjecttypecode"); }
            set { SetPropertyValue("primaryobjecttypecode", value); }
        }

        /// <summary>
        /// Logical name of the secondary entity ("none" when there is none).
        /// </summary>
        [AttributeLogicalName("secondaryobjecttypecode")]
        public string SecondaryObjectTypeCode
        {
            get { return GetAttributeValue<string>("secondaryobjecttypecode"); }
            set { SetPropertyValue("secondaryobjecttypecode", value); }
        }

        #endregion
    }
}
