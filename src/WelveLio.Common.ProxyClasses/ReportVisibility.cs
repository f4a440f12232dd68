using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Area a report is shown in (reportvisibility).
    /// </summary>
    [EntityLogicalName("reportvisibility")]
    public class ReportVisibility : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Report area (visibilitycode).
        /// </summary>
        public enum eVisibility
        {
            ReportsArea = 1,
            FormsForRelatedRecordTypes = 2,
            ListsForRelatedRecordTypes = 3
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty reportvisibility record.
        /// </summary>
        public ReportVisibility() : base("reportvisibility")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (reportvisibilityid).
        /// </summary>
        [AttributeLogicalName("reportvisibilityid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// The area.
        /// </summary>
        [AttributeLogicalName("visibilitycode")]
        public eVisibility? Visibility
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("visibilitycode");
                return value == null ? (eVisibility?)null : (eVisibility)value.Value;
            }
            set { SetPropertyValue("visibilitycode", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// The area as an option set value.
        /// </summary>
        [AttributeLogicalName("visibilitycode")]
        public OptionSetValue Visibility_OptionSetValue
        {
            get { return GetAttributeValue<OptionSetValue>("visibilitycode"); }
            set { SetPropertyValue("visibilitycode", value); }
        }

        /// <summary>
        /// The report.
        /// </summary>
        [AttributeLogicalName("reportid")]
        public EntityReference Report
        {
            get { return GetAttributeValue<EntityReference>("reportid"); }
            set { SetPropertyValue("reportid", value); }
        }

        #endregion
    }
}
