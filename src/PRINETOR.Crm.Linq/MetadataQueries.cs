using System.ServiceModel;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;

namespace PRINETOR.Crm.Linq
{
    /// <summary>
    /// The metadata of an organization's entities.
    /// </summary>
    public static class MetadataQueries
    {
        /// <summary>
        /// The entity's metadata (as published or not), or null when the organization has no such entity.
        /// </summary>
        public static async Task<EntityMetadata> GetEntityMetadataAsync(this IOrganizationService service, string logicalName, EntityFilters filters)
        {
            try
            {
                OrganizationResponse response = await Task.Run(() => service.Execute(new RetrieveEntityRequest { LogicalName = logicalName, EntityFilters = filters, RetrieveAsIfPublished = true }));
                return ((RetrieveEntityResponse)response).EntityMetadata;
            }
            catch (FaultException<OrganizationServiceFault>)
            {
                return null;
            }
        }
    }
}
