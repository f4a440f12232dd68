using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common
{
    /// <summary>
    /// The options of a two-option attribute as a list, like those of the other option sets.
    /// </summary>
    public static class OptionSetExtensions
    {
        extension(BooleanOptionSetMetadata optionSet)
        {
            /// <summary>
            /// The false option, then the true option.
            /// </summary>
            public OptionMetadataCollection Options => new OptionMetadataCollection { optionSet.FalseOption, optionSet.TrueOption };
        }
    }
}
