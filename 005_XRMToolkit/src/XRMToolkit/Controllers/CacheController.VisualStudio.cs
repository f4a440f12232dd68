using System.Threading;
using EnvDTE80;

namespace WelveLio.Controllers
{
    /// <summary>
    /// The cache controller of the package, made by the controller of the Visual Studio events.
    /// </summary>
    public partial class CacheController
    {
        #region Constructors

        /// <param name="synchronizationContext">The UI's, on which the cache's events are raised.</param>
        public CacheController(VisualStudioEventController visualStudioEventController, DTE2 application, SynchronizationContext synchronizationContext)
            : this(synchronizationContext)
        {
        }

        #endregion
    }
}
