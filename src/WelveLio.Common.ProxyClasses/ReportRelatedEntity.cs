using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Record type a report is related to (reportentity).
    /// </summary>
    [EntityLogicalName("reportentity")]
    public class ReportRelatedEntity : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty reportentity record.
        /// </summary>
        public ReportRelatedEntity() : base("reportentity")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (reportentityid).
        /// </summary>
        [AttributeLogicalName("reportentityid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Logical name of the related entity.
        /// </summary>
        [AttributeLogicalName("objecttypecode")]
        public string ReportRelatedEntityAttribute
        {
            get { return GetAttributeValue<string>("objecttypecode"); }
            set { SetPropertyValue("objecttypecode", value); }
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
