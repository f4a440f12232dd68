using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Image of a plug-in step (sdkmessageprocessingstepimage).
    /// </summary>
    [EntityLogicalName("sdkmessageprocessingstepimage")]
    public class SdkMessageProcessingStepImage : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Image type (imagetype).
        /// </summary>
        public enum eImageType
        {
            PreImage = 0,
            PostImage = 1,
            PreAndPostImage = 2
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty sdkmessageprocessingstepimage record.
        /// </summary>
        public SdkMessageProcessingStepImage() : base("sdkmessageprocessingstepimage")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (sdkmessageprocessingstepimageid).
        /// </summary>
        [AttributeLogicalName("sdkmessageprocessingstepimageid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Name of the image.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Key under which the plug-in finds the image.
        /// </summary>
        [AttributeLogicalName("entityalias")]
        public string EntityAlias
        {
            get { return GetAttributeValue<string>("entityalias"); }
            set { SetPropertyValue("entityalias", value); }
        }

        /// <summary>
        /// Pre, post or both images.
        /// </summary>
        [AttributeLogicalName("imagetype")]
        public eImageType? ImageType
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("imagetype");
                return value == null ? (eImageType?)null : (eImageType)value.Value;
            }
            set { SetPropertyValue("imagetype", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Property of the message that holds the record (Target, Id, ...).
        /// </summary>
        [AttributeLogicalName("messagepropertyname")]
        public string MessagePropertyName
        {
            get { return GetAttributeValue<string>("messagepropertyname"); }
            set { SetPropertyValue("messagepropertyname", value); }
        }

        /// <summary>
        /// The step.
        /// </summary>
        [AttributeLogicalName("sdkmessageprocessingstepid")]
        public EntityReference SDKMessageProcessingStep
        {
            get { return GetAttributeValue<EntityReference>("sdkmessageprocessingstepid"); }
            set { SetPropertyValue("sdkmessageprocessingstepid", value); }
        }

        #endregion

        #region Registration Objects

        /// <summary>
        /// The step the image belongs to.
        /// </summary>
        public SdkMessageProcessingStep StepObject { get; set; }

        #endregion
    }
}
