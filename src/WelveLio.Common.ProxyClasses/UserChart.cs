using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Personal chart (userqueryvisualization).
    /// </summary>
    [EntityLogicalName("userqueryvisualization")]
    public class UserChart : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty userqueryvisualization record.
        /// </summary>
        public UserChart() : base("userqueryvisualization")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (userqueryvisualizationid).
        /// </summary>
        [AttributeLogicalName("userqueryvisualizationid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the chart.
        /// </summary>
        [AttributeLogicalName("userqueryvisualizationid")]
        public Guid UserChartId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("userqueryvisualizationid", value);
            }
        }

        /// <summary>
        /// Name of the chart.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Description of the chart.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        #endregion
    }
}
