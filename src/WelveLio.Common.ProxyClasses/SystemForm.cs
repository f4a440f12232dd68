using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Form or dashboard (systemform).
    /// </summary>
    [EntityLogicalName("systemform")]
    public class SystemForm : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Form type (type).
        /// </summary>
        public enum eType
        {
            Dashboard = 0
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty systemform record.
        /// </summary>
        public SystemForm() : base("systemform")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (formid).
        /// </summary>
        [AttributeLogicalName("formid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the form.
        /// </summary>
        [AttributeLogicalName("formid")]
        public Guid FormId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("formid", value);
            }
        }

        /// <summary>
        /// Name of the form.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Type of the form.
        /// </summary>
        [AttributeLogicalName("type")]
        public eType? FormType
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("type");
                return value == null ? (eType?)null : (eType)value.Value;
            }
            set { SetPropertyValue("type", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Logical name of the entity of the form.
        /// </summary>
        [AttributeLogicalName("objecttypecode")]
        public string ObjectTypeCode
        {
            get { return GetAttributeValue<string>("objecttypecode"); }
            set { SetPropertyValue("objecttypecode", value); }
        }

        /// <summary>
        /// Logical name of the entity of the form (same attribute as ObjectTypeCode).
        /// </summary>
        [AttributeLogicalName("objecttypecode")]
        public string ObjectTypeCode2
        {
            get { return GetAttributeValue<string>("objecttypecode"); }
            set { SetPropertyValue("objecttypecode", value); }
        }

        #endregion
    }
}
