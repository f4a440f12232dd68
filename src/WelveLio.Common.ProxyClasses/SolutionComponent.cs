using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Component of a solution (solutioncomponent).
    /// </summary>
    [EntityLogicalName("solutioncomponent")]
    public class SolutionComponent : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Component type (componenttype).
        /// </summary>
        public enum eComponentType
        {
            Role = 20,
            SavedQuery = 26,
            Workflow = 29,
            Report = 31,
            EmailTemplate = 36,
            SavedQueryVisualization = 59,
            SystemForm = 60,
            WebResource = 61,
            SiteMap = 62,
            PluginAssembly = 91,
            SdkMessageProcessingStep = 92
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty solutioncomponent record.
        /// </summary>
        public SolutionComponent() : base("solutioncomponent")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (solutioncomponentid).
        /// </summary>
        [AttributeLogicalName("solutioncomponentid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the component record.
        /// </summary>
        [AttributeLogicalName("objectid")]
        public Guid Regarding
        {
            get { return GetAttributeValue<Guid>("objectid"); }
            set { SetPropertyValue("objectid", value); }
        }

        /// <summary>
        /// The solution.
        /// </summary>
        [AttributeLogicalName("solutionid")]
        public EntityReference Solution
        {
            get { return GetAttributeValue<EntityReference>("solutionid"); }
            set { SetPropertyValue("solutionid", value); }
        }

        #endregion
    }
}
