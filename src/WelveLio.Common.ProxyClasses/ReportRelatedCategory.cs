using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Category of a report (reportcategory).
    /// </summary>
    [EntityLogicalName("reportcategory")]
    public class ReportRelatedCategory : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Report category (categorycode).
        /// </summary>
        public enum eCategory
        {
            SalesReports = 1,
            ServiceReports = 2,
            MarketingReports = 3,
            AdministrativeReports = 4
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty reportcategory record.
        /// </summary>
        public ReportRelatedCategory() : base("reportcategory")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (reportcategoryid).
        /// </summary>
        [AttributeLogicalName("reportcategoryid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// The category.
        /// </summary>
        [AttributeLogicalName("categorycode")]
        public eCategory? Category
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("categorycode");
                return value == null ? (eCategory?)null : (eCategory)value.Value;
            }
            set { SetPropertyValue("categorycode", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// The category as an option set value.
        /// </summary>
        [AttributeLogicalName("categorycode")]
        public OptionSetValue Category_OptionSetValue
        {
            get { return GetAttributeValue<OptionSetValue>("categorycode"); }
            set { SetPropertyValue("categorycode", value); }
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
