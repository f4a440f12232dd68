using System;
using System.Threading.Tasks;
using BitFactory.Logging;

namespace WelveLio.Common
{
    /// <summary>
    /// Work whose failure does not stop the work after it.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Waits for the task; its error is logged and not thrown.
        /// </summary>
        public static async Task OnErrorResumeNext(this Task task)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Warning, "The work failed and was passed over.");
            }
        }
    }
}
