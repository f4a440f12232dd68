using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Report (report).
    /// </summary>
    [EntityLogicalName("report")]
    public class Report : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Report type (reporttypecode).
        /// </summary>
        public enum eReportType
        {
            Rdl = 1,
            Other = 2,
            Linked = 3
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty report record.
        /// </summary>
        public Report() : base("report")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (reportid).
        /// </summary>
        [AttributeLogicalName("reportid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the report.
        /// </summary>
        [AttributeLogicalName("reportid")]
        public Guid ReportId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("reportid", value);
            }
        }

        /// <summary>
        /// Name of the report.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Description of the report.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        /// <summary>
        /// File name of the report definition.
        /// </summary>
        [AttributeLogicalName("filename")]
        public string FileName
        {
            get { return GetAttributeValue<string>("filename"); }
            set { SetPropertyValue("filename", value); }
        }

        /// <summary>
        /// MIME type of the report definition.
        /// </summary>
        [AttributeLogicalName("mimetype")]
        public string MimeType
        {
            get { return GetAttributeValue<string>("mimetype"); }
            set { SetPropertyValue("mimetype", value); }
        }

        /// <summary>
        /// The parent report.
        /// </summary>
        [AttributeLogicalName("parentreportid")]
        public EntityReference ParentReport
        {
            get { return GetAttributeValue<EntityReference>("parentreportid"); }
            set { SetPropertyValue("parentreportid", value); }
        }

        /// <summary>
        /// When the report was last changed.
        /// </summary>
        [AttributeLogicalName("modifiedon")]
        public DateTime? ModifiedOn => GetAttributeValue<DateTime?>("modifiedon");

        #endregion
    }
}
