using System;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Plug-in assembly (pluginassembly).
    /// </summary>
    [EntityLogicalName("pluginassembly")]
    public class Plug_inAssembly : BaseProxyClass
    {
        #region Enums

        /// <summary>
        /// Isolation mode (isolationmode).
        /// </summary>
        public enum eIsolationMode
        {
            None = 1,
            Sandbox = 2
        }

        /// <summary>
        /// Source type (sourcetype).
        /// </summary>
        public enum eSourceType
        {
            Database = 0,
            Disk = 1,
            GAC = 2
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty pluginassembly record.
        /// </summary>
        public Plug_inAssembly() : base("pluginassembly")
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Id of the record (pluginassemblyid).
        /// </summary>
        [AttributeLogicalName("pluginassemblyid")]
        public override Guid Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// Id of the assembly.
        /// </summary>
        [AttributeLogicalName("pluginassemblyid")]
        public Guid PluginAssemblyId
        {
            get { return base.Id; }
            set
            {
                base.Id = value;
                SetPropertyValue("pluginassemblyid", value);
            }
        }

        /// <summary>
        /// Name of the assembly.
        /// </summary>
        [AttributeLogicalName("name")]
        public string Name
        {
            get { return GetAttributeValue<string>("name"); }
            set { SetPropertyValue("name", value); }
        }

        /// <summary>
        /// Description of the assembly.
        /// </summary>
        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetPropertyValue("description", value); }
        }

        /// <summary>
        /// Version of the assembly (major.minor.build.revision).
        /// </summary>
        [AttributeLogicalName("version")]
        public string Version
        {
            get { return GetAttributeValue<string>("version"); }
            set { SetPropertyValue("version", value); }
        }

        /// <summary>
        /// Whether the assembly runs in the sandbox.
        /// </summary>
        [AttributeLogicalName("isolationmode")]
        public eIsolationMode? IsolationMode
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("isolationmode");
                return value == null ? (eIsolationMode?)null : (eIsolationMode)value.Value;
            }
            set { SetPropertyValue("isolationmode", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Where the assembly is stored.
        /// </summary>
        [AttributeLogicalName("sourcetype")]
        public eSourceType? SourceType
        {
            get
            {
                OptionSetValue value = GetAttributeValue<OptionSetValue>("sourcetype");
                return value == null ? (eSourceType?)null : (eSourceType)value.Value;
            }
            set { SetPropertyValue("sourcetype", value == null ? null : new OptionSetValue((int)value)); }
        }

        /// <summary>
        /// Path of the assembly when it is stored on disk.
        /// </summary>
        [AttributeLogicalName("path")]
        public string Path
        {
            get { return GetAttributeValue<string>("path"); }
            set { SetPropertyValue("path", value); }
        }

        /// <summary>
        /// The assembly itself, Base64-encoded.
        /// </summary>
        [AttributeLogicalName("content")]
        public string Content
        {
            get { return GetAttributeValue<string>("content"); }
            set { SetPropertyValue("content", value); }
        }

        /// <summary>
        /// When the assembly was registered.
        /// </summary>
        [AttributeLogicalName("createdon")]
        public DateTime? CreatedOn => GetAttributeValue<DateTime?>("createdon");

        /// <summary>
        /// When the assembly was last updated.
        /// </summary>
        [AttributeLogicalName("modifiedon")]
        public DateTime? ModifiedOn => GetAttributeValue<DateTime?>("modifiedon");

        #endregion

        #region Registration Objects

        /// <summary>
        /// The plug-in and workflow activity types registered in the assembly.
        /// </summary>
        public List<Plug_inType> Types { get; } = new List<Plug_inType>();

        #endregion
    }
}
