using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace PRINETOR.Crm.Linq
{
    /// <summary>
    /// The queries of <see cref="SS.Crm.Linq.CrmQueryFactory"/> for the callers that use this namespace.
    /// </summary>
    public static class CrmQueryFactory
    {
        /// <inheritdoc cref="SS.Crm.Linq.CrmQueryFactory.Queryable{T}(IOrganizationService, ColumnSet, bool)"/>
        public static IQueryable<T> Queryable<T>(this IOrganizationService service, ColumnSet columns = null, bool noLock = false) where T : Entity
        {
            return SS.Crm.Linq.CrmQueryFactory.Queryable<T>(service, columns, noLock);
        }

        /// <inheritdoc cref="SS.Crm.Linq.CrmQueryFactory.Queryable{T}(IOrganizationService, string[])"/>
        public static IQueryable<T> Queryable<T>(this IOrganizationService service, params string[] columns) where T : Entity
        {
            return SS.Crm.Linq.CrmQueryFactory.Queryable<T>(service, columns);
        }

        /// <inheritdoc cref="SS.Crm.Linq.CrmQueryFactory.Queryable(IOrganizationService, string, ColumnSet, bool)"/>
        public static IQueryable<Entity> Queryable(this IOrganizationService service, string entityLogicalName, ColumnSet columns = null, bool noLock = false)
        {
            return SS.Crm.Linq.CrmQueryFactory.Queryable(service, entityLogicalName, columns, noLock);
        }

        /// <inheritdoc cref="SS.Crm.Linq.CrmQueryFactory.ToListAsync{T}(IQueryable{T})"/>
        public static Task<List<T>> ToListAsync<T>(this IQueryable<T> query)
        {
            return SS.Crm.Linq.CrmQueryFactory.ToListAsync(query);
        }

        /// <inheritdoc cref="SS.Crm.Linq.CrmQueryFactory.FirstOrDefaultAsync{T}(IQueryable{T})"/>
        public static Task<T> FirstOrDefaultAsync<T>(this IQueryable<T> query)
        {
            return SS.Crm.Linq.CrmQueryFactory.FirstOrDefaultAsync(query);
        }
    }
}
