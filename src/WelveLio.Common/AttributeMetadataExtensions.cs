using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common
{
    /// <summary>
    /// An entity's attributes found by logical name.
    /// </summary>
    public static class AttributeMetadataExtensions
    {
        public static bool Contains(this IEnumerable<AttributeMetadata> attributes, string logicalName)
        {
            return attributes?.Any(a => a.LogicalName == logicalName) == true;
        }

        /// <summary>
        /// The attribute of the logical name, or null.
        /// </summary>
        public static AttributeMetadata Find(this IEnumerable<AttributeMetadata> attributes, string logicalName)
        {
            return attributes?.FirstOrDefault(a => a.LogicalName == logicalName);
        }
    }
}
