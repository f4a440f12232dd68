using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.Caching
{
    /// <summary>
    /// Whether an entity of the metadata cache was loaded in full or "lite" (without its attributes).
    /// </summary>
    public static class MetadataCacheExtensions
    {
        /// <summary>
        /// True when the entity's attributes were loaded.
        /// </summary>
        public static bool IsFullyLoaded(this EntityMetadata entityMetadata)
        {
            return entityMetadata?.Attributes != null;
        }
    }
}
