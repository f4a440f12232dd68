namespace WelveLio.Common.Caching
{
    /// <summary>
    /// What the sitemap editor and the entity security editor take from the organisation's cache: its metadata.
    /// </summary>
    public partial class OrganizationCache
    {
        #region Properties

        public MetadataCache MetadataCache { get; } = new MetadataCache();

        #endregion
    }
}
