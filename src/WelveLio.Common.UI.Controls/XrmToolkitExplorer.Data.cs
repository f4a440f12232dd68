using System;
using WelveLio.Controllers;

namespace WelveLio.Common.UI.Controls
{
    /// <summary>
    /// The explorer follows the cache of the organization connected to: the loading panel while its data loads
    /// from CRM, then the organization's items.
    /// </summary>
    public partial class XrmToolkitExplorer
    {
        #region Member Variables

        private CacheController _cacheController;

        #endregion

        #region Public Methods

        /// <summary>
        /// Follows the cache; once loaded, the explorer shows what the cache holds already (the tool window may open
        /// after the organization's data loaded).
        /// </summary>
        public void Initialize(CacheController cacheController)
        {
            _cacheController = cacheController;
            _cacheController.DataLoading += CacheController_DataLoading;
            _cacheController.DataLoaded += CacheController_DataLoaded;
            Load += CacheController_DataLoaded;
        }

        #endregion

        #region Private Methods

        private void CacheController_DataLoading(object sender, EventArgs e)
        {
            ShowLoadingPanel();
        }

        private void CacheController_DataLoaded(object sender, EventArgs e)
        {
            if (_cacheController.EntityMetadatas.Count == 0)
            {
                ShowConnectToCRMPanel();
                return;
            }

            metadataExplorer.ShowEntities(_cacheController.EntityMetadatas);
            navigationFrame1.SelectedPage = navigationPageMetadata;
            ShowXrmToolkitExplorer();
        }

        #endregion
    }
}
