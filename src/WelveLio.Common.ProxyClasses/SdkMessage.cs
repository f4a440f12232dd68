using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// SDK message (sdkmessage): a message that plug-in steps can be registered on.
    /// </summary>
    [EntityLogicalName("sdkmessage")]
    public class SdkMessage : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty sdkmessage record.
        /// </summary>
        public SdkMessage() : base("sdkmessage")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (sdkmessageid).
        /// </summary>
        [AttributeLogicalName("sdkmessageid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the message.
        /// </summary>
        [AttributeLogicalName("sdkmessageid")]
        public Guid SdkMessageId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("sdkmessageid", value);
            }
        }

        /// <summary>
        /// Name of the message (Create, Update, ...).
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        #endregion
    }
}
