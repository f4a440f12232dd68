using System.Threading.Tasks;

namespace WelveLio.Common.UI.Forms
{
    /// <summary>
    /// Asynchronous callback that takes no arguments and returns an awaitable Task.
    /// </summary>
    public delegate Task CancelledDelegate();
}
