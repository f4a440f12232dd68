using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SS.Crm.Linq
{
    /// <summary>
    /// A query made by <see cref="CrmQueryFactory"/>: its root stands for the records of one entity until the query runs.
    /// </summary>
    internal sealed class CrmQuery<T> : IOrderedQueryable<T>
    {
        #region Constructors

        /// <summary>
        /// The root query of the provider's entity.
        /// </summary>
        public CrmQuery(CrmQueryProvider provider)
        {
            Provider = provider;
            Expression = System.Linq.Expressions.Expression.Constant(this);
        }

        /// <summary>
        /// A query composed over a root.
        /// </summary>
        public CrmQuery(CrmQueryProvider provider, Expression expression)
        {
            Provider = provider;
            Expression = expression;
        }

        #endregion

        #region IQueryable

        /// <inheritdoc />
        public Type ElementType => typeof(T);

        /// <inheritdoc />
        public Expression Expression { get; }

        /// <inheritdoc />
        public IQueryProvider Provider { get; }

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator()
        {
            return ((CrmQueryProvider)Provider).ExecuteSequence<T>(Expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
