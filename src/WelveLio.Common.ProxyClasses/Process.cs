using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Process: workflow, action, flow, ... (workflow).
    /// </summary>
    [EntityLogicalName("workflow")]
    public class Process : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Process category (category).
        /// </summary>
        public enum eCategory
        {
            Workflow = 0,
            Dialog = 1,
            BusinessRule = 2,
            Action = 3,
            BusinessProcessFlow = 4,
            ModernFlow = 5
        }

        /// <summary>
        /// Process type (type).
        /// </summary>
        public enum eType
        {
            Definition = 1,
            Activation = 2,
            Template = 3
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty workflow record.
        /// </summary>
        public Process() : base("workflow")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (workflowid).
        /// </summary>
        [AttributeLogicalName("workflowid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the process.
        /// </summary>
        [AttributeLogicalName("workflowid")]
        public Guid ProcessId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("workflowid", value);
            }
        }

        /// <summary>
        /// Name of the process.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Name of the process (same attribute as Name).
        /// </summary>
        [AttributeLogicalName("name")]
        public string ProcessName
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Description of the process.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        /// <summary>
        /// Category of the process.
        /// </summary>
        [AttributeLogicalName("category")]
        public eCategory? Category
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("category");
                return value == null ? (eCategory?)null : (eCategory)value.Value;
            }
            set { SetPropertyValue("category", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Whether the record is a definition, an activation or a template.
        /// </summary>
        [AttributeLogicalName("type")]
        public eType? Type
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("type");
                return value == null ? (eType?)null : (eType)value.Value;
            }
            set { SetPropertyValue("type", value == null ? null : new OptionSetValue((int)value)); }
        }

        #endregion
    }
}
