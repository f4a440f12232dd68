using System;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Plug-in registration helpers.
    /// </summary>
    public partial class PluginHelper
    {
        #region Public Methods

        /// <summary>
        /// The message property that holds the record a step image is taken of: "Id" for Create, "EntityMoniker"
        /// for SetState, "EmailId" for the e-mail messages, "Target" otherwise.
        /// </summary>
        public static string GetMessagePropertyName(SdkMessage message, EntityMetadata entity)
        {
            switch (message?.Name)
            {
                case "Create":
                    return "Id";
                case "SetState":
                case "SetStateDynamicEntity":
                    return "EntityMoniker";
                case "Send":
                case "DeliverIncoming":
                case "DeliverPromote":
                    return entity?.LogicalName == "email" ? "EmailId" : "Target";
                default:
                    return "Target";
            }
        }

        #endregion
    }
}
