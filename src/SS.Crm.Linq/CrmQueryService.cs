using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace SS.Crm.Linq
{
    /// <summary>
    /// The organisation service as the SDK's LINQ provider sees it while a query runs: sets the columns and locking of
    /// the query's requests, names the primary key where a late-bound query compares <c>Id</c>, and returns the records
    /// as the early-bound classes of their entities (the provider expects them so).
    /// </summary>
    internal sealed class CrmQueryService : IOrganizationService
    {
        #region Member Variables

        private static readonly Lazy<Dictionary<string, Type>> _proxyTypes = new Lazy<Dictionary<string, Type>>(FindProxyTypes);
        private static readonly MethodInfo _toEntity = typeof(Entity).GetMethod(nameof(Entity.ToEntity));

        private readonly IOrganizationService _service;
        private readonly string _entityLogicalName;
        private readonly bool _noLock;

        #endregion

        #region Constructors

        /// <summary>
        /// Wraps the service for queries of an entity.
        /// </summary>
        public CrmQueryService(IOrganizationService service, string entityLogicalName, bool noLock)
        {
            _service = service;
            _entityLogicalName = entityLogicalName;
            _noLock = noLock;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Columns of the entity's records to retrieve (null: as the provider asks).
        /// </summary>
        public ColumnSet Columns { get; set; }

        #endregion

        #region Static Methods

        /// <summary>
        /// Logical name of an early-bound class's entity.
        /// </summary>
        public static string GetEntityLogicalName(Type type)
        {
            return type.GetCustomAttribute<EntityLogicalNameAttribute>()?.LogicalName
                ?? throw new ArgumentException($"'{type.Name}' has no entity logical name.");
        }

        /// <summary>
        /// Logical name of an entity's primary key: the one its early-bound class gives its <c>Id</c>, or the
        /// entity's logical name followed by "id".
        /// </summary>
        public static string GetPrimaryIdAttribute(string entityLogicalName)
        {
            return _proxyTypes.Value.TryGetValue(entityLogicalName, out Type type)
                ? type.GetProperty(nameof(Entity.Id)).GetCustomAttribute<AttributeLogicalNameAttribute>()?.LogicalName ?? entityLogicalName + "id"
                : entityLogicalName + "id";
        }

        #endregion

        #region IOrganizationService

        /// <inheritdoc />
        public OrganizationResponse Execute(OrganizationRequest request)
        {
            if (request is RetrieveMultipleRequest retrieve && retrieve.Query is QueryExpression query && query.EntityName == _entityLogicalName)
            {
                Prepare(query);
            }

            OrganizationResponse response = _service.Execute(request);
            if (response is RetrieveMultipleResponse results)
            {
                DataCollection<Entity> entities = results.EntityCollection.Entities;
                for (int i = 0; i < entities.Count; i++)
                {
                    entities[i] = ToProxy(entities[i]);
                }
            }

            return response;
        }

        /// <inheritdoc />
        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            return ((RetrieveMultipleResponse)Execute(new RetrieveMultipleRequest { Query = query })).EntityCollection;
        }

        /// <inheritdoc />
        public Guid Create(Entity entity) => _service.Create(entity);

        /// <inheritdoc />
        public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet) => _service.Retrieve(entityName, id, columnSet);

        /// <inheritdoc />
        public void Update(Entity entity) => _service.Update(entity);

        /// <inheritdoc />
        public void Delete(string entityName, Guid id) => _service.Delete(entityName, id);

        /// <inheritdoc />
        public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
            => _service.Associate(entityName, entityId, relationship, relatedEntities);

        /// <inheritdoc />
        public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
            => _service.Disassociate(entityName, entityId, relationship, relatedEntities);

        #endregion

        #region Private Methods

        private void Prepare(QueryExpression query)
        {
            query.NoLock = _noLock;
            if (Columns != null)
            {
                if (Columns.AllColumns || query.ColumnSet.AllColumns)
                {
                    query.ColumnSet = new ColumnSet(Columns.Columns.ToArray()) { AllColumns = Columns.AllColumns };
                }
                else
                {
                    query.ColumnSet.AddColumns(Columns.Columns.Except(query.ColumnSet.Columns).ToArray());
                }
            }

            string primaryId = GetPrimaryIdAttribute(_entityLogicalName);
            foreach (ConditionExpression condition in GetConditions(query.Criteria).Where(c => string.IsNullOrEmpty(c.AttributeName)))
            {
                condition.AttributeName = primaryId;
            }

            foreach (OrderExpression order in query.Orders.Where(o => string.IsNullOrEmpty(o.AttributeName)))
            {
                order.AttributeName = primaryId;
            }
        }

        private static IEnumerable<ConditionExpression> GetConditions(FilterExpression filter)
        {
            return filter.Conditions.Concat(filter.Filters.SelectMany(GetConditions));
        }

        private static Entity ToProxy(Entity entity)
        {
            return entity.GetType() == typeof(Entity) && _proxyTypes.Value.TryGetValue(entity.LogicalName, out Type type)
                ? (Entity)_toEntity.MakeGenericMethod(type).Invoke(entity, null)
                : entity;
        }

        private static Dictionary<string, Type> FindProxyTypes()
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(IsProxyTypesAssembly)
                .SelectMany(a => a.GetTypes())
                .Where(t => typeof(Entity).IsAssignableFrom(t) && !t.IsAbstract && t.IsDefined(typeof(EntityLogicalNameAttribute)))
                .GroupBy(t => t.GetCustomAttribute<EntityLogicalNameAttribute>().LogicalName)
                .ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>
        /// True for an assembly marked as holding proxy types. Only an assembly built against the SDK can be one:
        /// the attributes of the others are not read (reading them loads the assemblies they name, which may be of
        /// a framework the process does not have); an assembly whose attributes cannot be loaded holds none.
        /// </summary>
        private static bool IsProxyTypesAssembly(Assembly assembly)
        {
            string sdk = typeof(ProxyTypesAssemblyAttribute).Assembly.GetName().Name;
            try
            {
                return (assembly.IsDynamic || assembly.GetReferencedAssemblies().Any(reference => reference.Name == sdk))
                       && assembly.IsDefined(typeof(ProxyTypesAssemblyAttribute));
            }
            catch (IOException)
            {
                return false;
            }
        }

        #endregion
    }
}
