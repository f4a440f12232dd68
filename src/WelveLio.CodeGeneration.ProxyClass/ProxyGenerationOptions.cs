using WelveLio.Common;

namespace WelveLio.CodeGeneration.ProxyClass
{
    /// <summary>
    /// Settings for proxy class generation. Nothing is validated here: unset strings stay null, the
    /// flag stays false, and the naming convention takes the enum's zero value.
    /// </summary>
    public class ProxyGenerationOptions
    {
        /// <summary>
        /// Naming convention to apply in generated proxy classes
        /// </summary>
        public eProxyClassNamingConvention NamingConvention { get; set; }

        /// <summary>
        /// Naming pattern to apply in generated proxy classes
        /// </summary>
        public string ProxyClassNamingPattern { get; set; }

        /// <summary>
        /// A flag to indicate whether use strongly typed navigation name in generated proxy classes
        /// </summary>
        public bool UseStronglyTypeNameForProxyClassRelatedEntities { get; set; }

        /// <summary>
        /// The files to use as templates when generating proxy classes
        /// </summary>
        public string ProxyTemplatesDirectory { get; set; }
    }
}
