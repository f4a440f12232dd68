using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace SS.Crm.Linq
{
    /// <summary>
    /// LINQ queries over the records of an organisation, translated and run by the SDK's own LINQ provider
    /// (<see cref="Microsoft.Xrm.Sdk.Client.OrganizationServiceContext"/>).
    /// </summary>
    /// <remarks>
    /// The columns given to a query are the ones retrieved when it selects whole records: a closing
    /// <c>select new T()</c> or <c>select new T { A = r.A }</c> picks columns and returns the records themselves.
    /// </remarks>
    public static class CrmQueryFactory
    {
        #region Queries

        /// <summary>
        /// Records of the early-bound class's entity.
        /// </summary>
        /// <param name="service">Organisation service that runs the query.</param>
        /// <param name="columns">Columns to retrieve (null: as the query selects, all when it selects records).</param>
        /// <param name="noLock">True to read without taking locks.</param>
        public static IQueryable<T> Queryable<T>(this IOrganizationService service, ColumnSet columns = null, bool noLock = false) where T : Entity
        {
            return new CrmQuery<T>(new CrmQueryProvider(service, CrmQueryService.GetEntityLogicalName(typeof(T)), c => c.CreateQuery<T>(), columns, noLock));
        }

        /// <summary>
        /// Records of the early-bound class's entity, with the columns named.
        /// </summary>
        public static IQueryable<T> Queryable<T>(this IOrganizationService service, params string[] columns) where T : Entity
        {
            return service.Queryable<T>(new ColumnSet(columns));
        }

        /// <summary>
        /// Records of the entity named, as late-bound records.
        /// </summary>
        /// <param name="service">Organisation service that runs the query.</param>
        /// <param name="entityLogicalName">Logical name of the entity.</param>
        /// <param name="columns">Columns to retrieve (null: as the query selects, all when it selects records).</param>
        /// <param name="noLock">True to read without taking locks.</param>
        public static IQueryable<Entity> Queryable(this IOrganizationService service, string entityLogicalName, ColumnSet columns = null, bool noLock = false)
        {
            return new CrmQuery<Entity>(new CrmQueryProvider(service, entityLogicalName, c => c.CreateQuery(entityLogicalName), columns, noLock));
        }

        #endregion

        #region Execution

        /// <summary>
        /// Runs the query off the calling thread and returns its records.
        /// </summary>
        public static Task<List<T>> ToListAsync<T>(this IQueryable<T> query)
        {
            return Task.Run(() => query.ToList());
        }

        /// <summary>
        /// Runs the query off the calling thread and returns its first record, or null.
        /// </summary>
        public static Task<T> FirstOrDefaultAsync<T>(this IQueryable<T> query)
        {
            return Task.Run(() => query.FirstOrDefault());
        }

        #endregion
    }
}
