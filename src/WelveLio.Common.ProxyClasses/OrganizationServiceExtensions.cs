using System;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Runs the organisation service's calls off the calling (UI) thread, and retrieves records as early-bound classes.
    /// </summary>
    public static class OrganizationServiceExtensions
    {
        #region Async Calls

        /// <summary>
        /// Creates the record, gives it the id CRM gave it (callers go on with the record) and returns the id.
        /// </summary>
        public static async Task<Guid> CreateAsync(this IOrganizationService service, Entity entity)
        {
            Guid id = await Task.Run(() => service.Create(entity));
            entity.Id = id;
            return id;
        }

        /// <summary>
        /// Updates the record with the attributes it holds.
        /// </summary>
        public static Task UpdateAsync(this IOrganizationService service, Entity entity)
        {
            return Task.Run(() => service.Update(entity));
        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        public static Task DeleteAsync(this IOrganizationService service, Entity entity)
        {
            return Task.Run(() => service.Delete(entity.LogicalName, entity.Id));
        }

        /// <summary>
        /// Retrieves the record again, with the columns asked for.
        /// </summary>
        public static Task<Entity> RetrieveAsync(this IOrganizationService service, Entity entity, ColumnSet columns)
        {
            return Task.Run(() => service.Retrieve(entity.LogicalName, entity.Id, columns));
        }

        /// <summary>
        /// Retrieves the records the query finds.
        /// </summary>
        public static Task<EntityCollection> RetrieveMultipleAsync(this IOrganizationService service, QueryBase query)
        {
            return Task.Run(() => service.RetrieveMultiple(query));
        }

        /// <summary>
        /// Executes the request.
        /// </summary>
        public static Task<OrganizationResponse> ExecuteAsync(this IOrganizationService service, OrganizationRequest request)
        {
            return Task.Run(() => service.Execute(request));
        }

        #endregion

        #region Early-bound Retrieval

        /// <summary>
        /// Retrieves a record of the early-bound class's entity by its id.
        /// </summary>
        public static T RetrieveProxy<T>(this IOrganizationService service, Guid id, ColumnSet columns) where T : Entity, new()
        {
            return service.Retrieve(new T().LogicalName, id, columns).ToProxy<T>();
        }

        #endregion
    }
}
