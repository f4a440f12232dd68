using System.Threading.Tasks;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Helpers over the organisation's records.
    /// </summary>
    public static class ObjectHelper
    {
        #region Public Methods

        /// <summary>
        /// Who the service is signed in as: the user, business unit and organisation ids.
        /// </summary>
        public static async Task<WhoAmIResponse> GetCurrentUserAsync(IOrganizationService service)
        {
            return (WhoAmIResponse)await Task.Run(() => service.Execute(new WhoAmIRequest()));
        }

        #endregion
    }
}
