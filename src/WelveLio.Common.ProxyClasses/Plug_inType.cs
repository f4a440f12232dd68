using System;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Plug-in type (plugintype), with its steps in memory.
    /// </summary>
    [EntityLogicalName("plugintype")]
    public class Plug_inType : BaseProxyClass
    {
        #region Constructors

        /// <summary>
        /// Creates an empty plugintype record.
        /// </summary>
        public Plug_inType() : base("plugintype")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (plugintypeid).
        /// </summary>
        [AttributeLogicalName("plugintypeid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        #endregion

        #region Registration Objects

        /// <summary>
        /// The steps registered for the type.
        /// </summary>
        public List<SdkMessageProcessingStep> Steps { get; } = new List<SdkMessageProcessingStep>();

        /// <summary>
        /// Whether the type is still found in the assembly that was built.
        /// </summary>
        public bool IsAvailableInRegisteredAssembly { get; set; }

        /// <summary>
        /// Whether the configuration of the type was given without registering it in CRM.
        /// </summary>
        public bool ConfigurationIsSupplied { get; set; }

        /// <summary>
        /// Adds a step to the type, once.
        /// </summary>
        public void AddStep(SdkMessageProcessingStep step)
        {
            if (!Steps.Contains(step))
            {
                Steps.Add(step);
            }

            step.PluginTypeObject = this;
        }

        #endregion
    }
}
