using System;
using System.Threading.Tasks;
using BitFactory.Logging;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using WelveLio.Common.ProxyClasses;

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

        /// <summary>
        /// Adds the component (without the components it requires) to the unmanaged solution.
        /// </summary>
        /// <param name="service">Organisation service.</param>
        /// <param name="solutionUniqueName">Unique name of the solution.</param>
        /// <param name="componentType">Solution component type (<see cref="SolutionComponent.eComponentType"/>).</param>
        /// <param name="componentId">Id of the component's record.</param>
        public static async Task AddToSolutionAsync(this IOrganizationService service, string solutionUniqueName, int componentType, Guid componentId)
        {
            AssemblyLogger.LogInfo("Adding the component {0} of type {1} to the solution {2}", componentId, componentType, solutionUniqueName);
            await service.ExecuteAsync(new AddSolutionComponentRequest
            {
                SolutionUniqueName = solutionUniqueName,
                ComponentType = componentType,
                ComponentId = componentId,
                AddRequiredComponents = false
            });
        }

        #endregion
    }
}
