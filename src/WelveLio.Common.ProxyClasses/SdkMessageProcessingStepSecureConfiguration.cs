using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Secure configuration of a plug-in step (sdkmessageprocessingstepsecureconfig).
    /// </summary>
    [EntityLogicalName("sdkmessageprocessingstepsecureconfig")]
    public class SdkMessageProcessingStepSecureConfiguration : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty sdkmessageprocessingstepsecureconfig record.
        /// </summary>
        public SdkMessageProcessingStepSecureConfiguration() : base("sdkmessageprocessingstepsecureconfig")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (sdkmessageprocessingstepsecureconfigid).
        /// </summary>
        [AttributeLogicalName("sdkmessageprocessingstepsecureconfigid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Secure configuration passed to the plug-in.
        /// </summary>
        [AttributeLogicalName("secureconfig")]
        public string SecureConfiguration
        {
            get { return GetAttributeValue<string>("secureconfig"); }
            set { SetPropertyValue("secureconfig", value); }
        }

        #endregion
    }
}
