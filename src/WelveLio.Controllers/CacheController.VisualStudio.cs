using System.Threading;
using EnvDTE80;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The cache controller of the package, made by the controller of the Visual Studio events.
    /// </summary>
    public partial class CacheController
    {
        #region Member Variables

        /// <summary>
        /// Visual Studio, whose source control the local cache file is checked out of; null outside it.
        /// </summary>
        private readonly DTE2 _application;

        #endregion

        #region Constructors

        /// <param name="synchronizationContext">The UI's, on which the cache's events are raised.</param>
        public CacheController(VisualStudioEventController visualStudioEventController, DTE2 application, SynchronizationContext synchronizationContext)
            : this(synchronizationContext)
        {
            _application = application;
        }

        #endregion
    }
}
