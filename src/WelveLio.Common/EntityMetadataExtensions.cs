using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.Helpers;

namespace WelveLio.Common
{
    /// <summary>
    /// The names the program shows for entities and attributes, and where CRM's web server keeps the icons of a
    /// system entity, by the entity's type code: the 16 pixel icons (ico_16_{code}), the 18 pixel ones of the
    /// navigation (ico_18_{code}), in each image format CRM has used, and the ribbon's.
    /// </summary>
    public static class EntityMetadataExtensions
    {
        #region Display Names

        /// <summary>
        /// The attribute's display name, or its logical name when it has none.
        /// </summary>
        public static string GetControlDisplayName(this AttributeMetadata attribute)
        {
            return attribute?.DisplayName.ToUserLocalizedString() ?? attribute?.LogicalName;
        }

        /// <summary>
        /// The entity's display name, or its logical name when it has none.
        /// </summary>
        public static string GetControlDisplayName(this EntityMetadata entity)
        {
            return entity?.DisplayName.ToUserLocalizedString() ?? entity?.LogicalName;
        }

        #endregion

        #region Image URLs

        public static string DefaultRibbonImageURL(this EntityMetadata entity) => $"/_imgs/ribbon/Entity16_{entity.ObjectTypeCode}.png";

        public static string DefaultBMPImageURL(this EntityMetadata entity) => ImageUrl(entity, 16, "bmp");

        public static string DefaultGIFImageURL(this EntityMetadata entity) => ImageUrl(entity, 16, "gif");

        public static string DefaultPNGImageURL(this EntityMetadata entity) => ImageUrl(entity, 16, "png");

        public static string Default18BMPImageURL(this EntityMetadata entity) => ImageUrl(entity, 18, "bmp");

        public static string Default18GIFImageURL(this EntityMetadata entity) => ImageUrl(entity, 18, "gif");

        public static string Default18PNGImageURL(this EntityMetadata entity) => ImageUrl(entity, 18, "png");

        #endregion

        #region Private Methods

        private static string ImageUrl(EntityMetadata entity, int size, string extension) => $"/_imgs/ico_{size}_{entity.ObjectTypeCode}.{extension}";

        #endregion
    }
}
