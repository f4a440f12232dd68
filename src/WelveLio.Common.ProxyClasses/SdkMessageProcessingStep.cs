using System;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Plug-in step (sdkmessageprocessingstep), with the plug-in type, images and secure configuration it is linked to in memory.
    /// </summary>
    [EntityLogicalName("sdkmessageprocessingstep")]
    public class SdkMessageProcessingStep : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Pipeline stage (stage).
        /// </summary>
        public enum eStage
        {
            PreValidation = 10,
            PreOperation = 20,
            PostOperation = 40,
            PostOperationDeprecated = 50
        }

        /// <summary>
        /// Execution mode (mode).
        /// </summary>
        public enum eMode
        {
            Synchronous = 0,
            Asynchronous = 1
        }

        /// <summary>
        /// Supported deployment (supporteddeployment).
        /// </summary>
        public enum eSupportedDeployment
        {
            ServerOnly = 0,
            MicrosoftDynamicsCRMClientForOutlookOnly = 1,
            Both = 2
        }

        /// <summary>
        /// Status reason (statuscode).
        /// </summary>
        public enum eStatusReason
        {
            Enabled = 1,
            Disabled = 2
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty sdkmessageprocessingstep record.
        /// </summary>
        public SdkMessageProcessingStep() : base("sdkmessageprocessingstep")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (sdkmessageprocessingstepid).
        /// </summary>
        [AttributeLogicalName("sdkmessageprocessingstepid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Name of the step.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Description of the step.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        /// <summary>
        /// The message the step runs on.
        /// </summary>
        [AttributeLogicalName("sdkmessageid")]
        public EntityReference SDKMessage
        {
            get { return GetAttributeValue<EntityReference>("sdkmessageid"); }
            set { SetPropertyValue("sdkmessageid", value); }
        }

        /// <summary>
        /// The message filter (entity) the step runs for.
        /// </summary>
        [AttributeLogicalName("sdkmessagefilterid")]
        public EntityReference SdkMessageFilter
        {
            get { return GetAttributeValue<EntityReference>("sdkmessagefilterid"); }
            set { SetPropertyValue("sdkmessagefilterid", value); }
        }

        /// <summary>
        /// The plug-in type the step runs.
        /// </summary>
        [AttributeLogicalName("plugintypeid")]
        public EntityReference Plug_InType
        {
            get { return GetAttributeValue<EntityReference>("plugintypeid"); }
            set { SetPropertyValue("plugintypeid", value); }
        }

        /// <summary>
        /// The user the step runs as (none: the calling user).
        /// </summary>
        [AttributeLogicalName("impersonatinguserid")]
        public EntityReference ImpersonatingUser
        {
            get { return GetAttributeValue<EntityReference>("impersonatinguserid"); }
            set { SetPropertyValue("impersonatinguserid", value); }
        }

        /// <summary>
        /// The secure configuration record.
        /// </summary>
        [AttributeLogicalName("sdkmessageprocessingstepsecureconfigid")]
        public EntityReference SDKMessageProcessingStepSecureConfiguration
        {
            get { return GetAttributeValue<EntityReference>("sdkmessageprocessingstepsecureconfigid"); }
            set { SetPropertyValue("sdkmessageprocessingstepsecureconfigid", value); }
        }

        /// <summary>
        /// Stage of the pipeline the step runs in.
        /// </summary>
        [AttributeLogicalName("stage")]
        public eStage? ExecutionStage
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("stage");
                return value == null ? (eStage?)null : (eStage)value.Value;
            }
            set { SetPropertyValue("stage", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Synchronous or asynchronous run.
        /// </summary>
        [AttributeLogicalName("mode")]
        public eMode? ExecutionMode
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("mode");
                return value == null ? (eMode?)null : (eMode)value.Value;
            }
            set { SetPropertyValue("mode", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Order among the steps of the same stage.
        /// </summary>
        [AttributeLogicalName("rank")]
        public int? ExecutionOrder
        {
            get { return GetAttributeValue<int?>("rank"); }
            set { SetPropertyValue("rank", value); }
        }

        /// <summary>
        /// Where the step runs.
        /// </summary>
        [AttributeLogicalName("supporteddeployment")]
        public eSupportedDeployment? Deployment
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("supporteddeployment");
                return value == null ? (eSupportedDeployment?)null : (eSupportedDeployment)value.Value;
            }
            set { SetPropertyValue("supporteddeployment", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Whether the asynchronous job is deleted when it succeeds.
        /// </summary>
        [AttributeLogicalName("asyncautodelete")]
        public bool? AsynchronousAutomaticDelete
        {
            get { return GetAttributeValue<bool?>("asyncautodelete"); }
            set { SetPropertyValue("asyncautodelete", value); }
        }

        /// <summary>
        /// Unsecure configuration passed to the plug-in.
        /// </summary>
        [AttributeLogicalName("configuration")]
        public string Configuration
        {
            get { return GetAttributeValue<string>("configuration"); }
            set { SetPropertyValue("configuration", value); }
        }

        /// <summary>
        /// Comma-separated attributes whose change runs an Update step.
        /// </summary>
        [AttributeLogicalName("filteringattributes")]
        public string FilteringAttributes
        {
            get { return GetAttributeValue<string>("filteringattributes"); }
            set { SetPropertyValue("filteringattributes", value); }
        }

        /// <summary>
        /// Status reason of the step.
        /// </summary>
        [AttributeLogicalName("statuscode")]
        public eStatusReason? StatusReason
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("statuscode");
                return value == null ? (eStatusReason?)null : (eStatusReason)value.Value;
            }
            set { SetPropertyValue("statuscode", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// When the step was created.
        /// </summary>
        [AttributeLogicalName("createdon")]
        public DateTime? CreatedOn => GetAttributeValue<DateTime?>("createdon");

        #endregion

        #region Registration Objects

        private SdkMessageFilter _sdkMessageFilterObject;

        /// <summary>
        /// The plug-in type the step belongs to.
        /// </summary>
        public Plug_inType PluginTypeObject { get; set; }

        /// <summary>
        /// The message filter; setting it also sets <see cref="SdkMessageFilter"/>.
        /// </summary>
        public SdkMessageFilter SdkMessageFilterObject
        {
            get { return _sdkMessageFilterObject; }
            set
            {
                _sdkMessageFilterObject = value;
                SdkMessageFilter = value;
            }
        }

        /// <summary>
        /// The secure configuration record.
        /// </summary>
        public SdkMessageProcessingStepSecureConfiguration SecureConfigurationObject { get; set; }

        /// <summary>
        /// The images registered on the step.
        /// </summary>
        public List<SdkMessageProcessingStepImage> Images { get; } = new List<SdkMessageProcessingStepImage>();

        /// <summary>
        /// Adds an image to the step.
        /// </summary>
        public void AddImage(SdkMessageProcessingStepImage image)
        {
            Images.Add(image);
        }

        #endregion
    }
}
