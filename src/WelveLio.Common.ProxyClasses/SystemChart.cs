using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// System chart (savedqueryvisualization).
    /// </summary>
    [EntityLogicalName("savedqueryvisualization")]
    public class SystemChart : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty savedqueryvisualization record.
        /// </summary>
        public SystemChart() : base("savedqueryvisualization")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (savedqueryvisualizationid).
        /// </summary>
        [AttributeLogicalName("savedqueryvisualizationid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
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
