using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Component of an app (appmodulecomponent).
    /// </summary>
    [EntityLogicalName("appmodulecomponent")]
    public class AppModuleComponent : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Component type (componenttype).
        /// </summary>
        public enum eComponentType
        {
            SiteMap = 62
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty appmodulecomponent record.
        /// </summary>
        public AppModuleComponent() : base("appmodulecomponent")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (appmodulecomponentid).
        /// </summary>
        [AttributeLogicalName("appmodulecomponentid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Type of the component.
        /// </summary>
        [AttributeLogicalName("componenttype")]
        public eComponentType? ObjectTypeCode2
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("componenttype");
                return value == null ? (eComponentType?)null : (eComponentType)value.Value;
            }
        }

        /// <summary>
        /// Id of the component record.
        /// </summary>
        [AttributeLogicalName("objectid")]
        public Guid Object => GetAttributeValue<Guid>("objectid");

        #endregion
    }
}
