using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;

namespace SS.Crm.Linq
{
    /// <summary>
    /// Runs the queries over one entity's records: hands them, rewritten by <see cref="CrmQueryRewriter"/>, to a new
    /// <see cref="OrganizationServiceContext"/> whose service is wrapped in a <see cref="CrmQueryService"/>.
    /// </summary>
    internal sealed class CrmQueryProvider : IQueryProvider
    {
        #region Member Variables

        private readonly IOrganizationService _service;
        private readonly Func<OrganizationServiceContext, IQueryable> _createSdkQuery;
        private readonly ColumnSet _columns;
        private readonly bool _noLock;

        #endregion

        #region Constructors

        /// <summary>
        /// A provider for the records of an entity.
        /// </summary>
        /// <param name="service">Organisation service that runs the queries.</param>
        /// <param name="entityLogicalName">Logical name of the entity.</param>
        /// <param name="createSdkQuery">Makes the SDK's query of the records in a context.</param>
        /// <param name="columns">Columns to retrieve when a query selects whole records (null: as the SDK does).</param>
        /// <param name="noLock">True to read without taking locks.</param>
        public CrmQueryProvider(IOrganizationService service, string entityLogicalName, Func<OrganizationServiceContext, IQueryable> createSdkQuery, ColumnSet columns, bool noLock)
        {
            _service = service;
            EntityLogicalName = entityLogicalName;
            _createSdkQuery = createSdkQuery;
            _columns = columns;
            _noLock = noLock;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Logical name of the entity whose records the queries return.
        /// </summary>
        public string EntityLogicalName { get; }

        #endregion

        #region IQueryProvider

        /// <inheritdoc />
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new CrmQuery<TElement>(this, expression);
        }

        /// <inheritdoc />
        public IQueryable CreateQuery(Expression expression)
        {
            Type elementType = expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                .First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IQueryable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(CrmQuery<>).MakeGenericType(elementType), this, expression);
        }

        /// <inheritdoc />
        public TResult Execute<TResult>(Expression expression)
        {
            Expression rewritten = Prepare(expression, out IQueryProvider sdkProvider);
            return sdkProvider.Execute<TResult>(rewritten);
        }

        /// <inheritdoc />
        public object Execute(Expression expression)
        {
            Expression rewritten = Prepare(expression, out IQueryProvider sdkProvider);
            return sdkProvider.Execute(rewritten);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Runs a query that returns records and reads them all.
        /// </summary>
        public List<T> ExecuteSequence<T>(Expression expression)
        {
            Expression rewritten = Prepare(expression, out IQueryProvider sdkProvider);
            return sdkProvider.CreateQuery<T>(rewritten).ToList();
        }

        /// <summary>
        /// The SDK's query root of the provider's records in a context.
        /// </summary>
        public IQueryable CreateSdkQuery(OrganizationServiceContext context)
        {
            return _createSdkQuery(context);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rewrites the query for the SDK's provider in a new context, and sets the columns and locking of its requests.
        /// </summary>
        private Expression Prepare(Expression expression, out IQueryProvider sdkProvider)
        {
            var service = new CrmQueryService(_service, EntityLogicalName, _noLock);
            var context = new OrganizationServiceContext(service) { MergeOption = MergeOption.NoTracking };
            var rewriter = new CrmQueryRewriter(context);
            Expression rewritten = rewriter.Visit(expression);

            if (_columns != null || rewriter.PickedColumns.Count > 0)
            {
                service.Columns = _columns?.AllColumns == true
                    ? new ColumnSet(true)
                    : new ColumnSet((_columns?.Columns ?? Enumerable.Empty<string>()).Union(rewriter.PickedColumns).ToArray());
            }

            sdkProvider = rewriter.SdkProvider;
            return rewritten;
        }

        #endregion
    }
}
