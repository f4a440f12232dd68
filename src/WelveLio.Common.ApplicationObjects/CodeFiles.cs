using System;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A code file the program generates.
    /// </summary>
    public abstract class CodeFile : FileBase
    {
    }

    /// <summary>
    /// The early-bound proxy class of an entity.
    /// </summary>
    public class ProxyFile : CodeFile
    {
        #region Properties

        public string EntityLogicalName { get; set; }

        public Guid MetadataId { get; set; }

        /// <summary>
        /// Version of the generator that wrote the class.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Whether the class is generated again when the entity's metadata changes.
        /// </summary>
        public bool AutoRefreshOnChanges { get; set; }

        public eProxyClassGenerationOptions ProxyClassGenerationOptions { get; set; }

        public eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; }

        public eProxyClassNamingConvention ProxyClassNamingConvention { get; set; }

        public string ProxyClassNamingPattern { get; set; }

        #endregion
    }

    /// <summary>
    /// The enum generated for an option set.
    /// </summary>
    public class EnumProxyFile : CodeFile, IEnumMetadataFile
    {
        public string OptionSetName { get; set; }

        /// <summary>
        /// The entity of a local option set; null for a global one.
        /// </summary>
        public string EntityLogicalName { get; set; }

        public bool IsGlobal { get; set; }
    }

    /// <summary>
    /// The generated organization service context.
    /// </summary>
    public class ServiceContextFile : CodeFile
    {
    }

    /// <summary>
    /// The generated file of all option set enums.
    /// </summary>
    public class OptionSetEnumsFile : CodeFile
    {
        public eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; }
    }

    /// <summary>
    /// The generated base class of the proxy classes.
    /// </summary>
    public class ProxyBaseClass : CodeFile
    {
        public Version Version { get; set; }
    }

    /// <summary>
    /// A plug-in or workflow activity class generated from a base class.
    /// </summary>
    public abstract class BasePluginTypeFile : CodeFile
    {
        public ePluginClassType PluginClassType { get; set; }
    }

    public class PluginTypeFile : BasePluginTypeFile
    {
    }
}
