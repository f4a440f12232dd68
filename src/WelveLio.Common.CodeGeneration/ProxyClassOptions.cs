namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// How the proxy classes and their members are named.
    /// </summary>
    public interface IProxyClassGenerationSettings
    {
        eProxyClassNamingConvention ProxyClassNamingConvention { get; }

        /// <summary>
        /// Pattern of the class names, {0} standing for the name taken from CRM.
        /// </summary>
        string ProxyClassNamingPattern { get; }

        /// <summary>
        /// Whether the related-entity methods return the related proxy classes rather than Entity.
        /// </summary>
        bool UseStronglyTypeNameForProxyClassRelatedEntities { get; }
    }

    /// <summary>
    /// Where the proxy classes, their base class and the service context are written.
    /// </summary>
    public interface IProxyClassGlobalOptions
    {
        /// <summary>
        /// Folder of the proxy classes, relative to the project.
        /// </summary>
        string ProxyClassesPath { get; }

        /// <summary>
        /// File name of the base class, without its extension.
        /// </summary>
        string BaseProxyClassFileName { get; }

        /// <summary>
        /// Folder of the base class, relative to <see cref="ProxyClassesPath"/> ("..\" going up); empty for the
        /// project's folder.
        /// </summary>
        string BaseProxyClassRelativePath { get; }

        string ServiceContextName { get; }
    }
}
