using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace SS.Crm.Linq
{
    /// <summary>
    /// Rewrites a <see cref="CrmQuery{T}"/> into a query the SDK's LINQ provider translates:
    /// <list type="bullet">
    /// <item>each root becomes the SDK's query of the same records in the running context;</item>
    /// <item>a <c>Select</c> that makes a record of the selected records' class (<c>new T()</c>,
    /// <c>new T { A = r.A }</c>) selects the records themselves, and the attributes it reads become columns
    /// (<see cref="PickedColumns"/>);</item>
    /// <item><c>list.Contains(r.A)</c> over a local list becomes <c>r.A == v1 || r.A == v2 ...</c>.</item>
    /// </list>
    /// </summary>
    internal sealed class CrmQueryRewriter : ExpressionVisitor
    {
        #region Member Variables

        private readonly OrganizationServiceContext _context;

        #endregion

        #region Constructors

        /// <summary>
        /// A rewriter for queries run in the context.
        /// </summary>
        public CrmQueryRewriter(OrganizationServiceContext context)
        {
            _context = context;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Attributes read by the record-making selects.
        /// </summary>
        public HashSet<string> PickedColumns { get; } = new HashSet<string>();

        /// <summary>
        /// The SDK's provider that runs the rewritten query.
        /// </summary>
        public IQueryProvider SdkProvider { get; private set; }

        #endregion

        #region Visits

        /// <inheritdoc />
        protected override Expression VisitConstant(ConstantExpression node)
        {
            if (node.Value is IQueryable query && query.Provider is CrmQueryProvider provider && query.Expression == node)
            {
                IQueryable sdkQuery = provider.CreateSdkQuery(_context);
                SdkProvider = sdkQuery.Provider;
                return Expression.Constant(sdkQuery);
            }

            return node;
        }

        /// <inheritdoc />
        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            if (node.Method.DeclaringType == typeof(Queryable) && node.Method.Name == nameof(Queryable.Select) &&
                StripQuotes(node.Arguments[1]) is LambdaExpression selector && selector.Parameters.Count == 1)
            {
                Expression record = GetPickedRecord(selector);
                if (record != null)
                {
                    Expression body = record.Type == selector.Body.Type ? record : Expression.Convert(record, selector.Body.Type);
                    return node.Update(null, new[] { Visit(node.Arguments[0]), Expression.Quote(Expression.Lambda(body, selector.Parameters)) });
                }
            }

            if (node.Method.Name == nameof(Enumerable.Contains) && node.Arguments.Count == (node.Object == null ? 2 : 1) &&
                node.Method.DeclaringType != typeof(Queryable) && node.Method.DeclaringType != typeof(string))
            {
                Expression list = node.Object ?? node.Arguments[0];
                Expression item = node.Arguments[node.Arguments.Count - 1];
                if (!ParameterFinder.Uses(list) && Expression.Lambda(list).Compile().DynamicInvoke() is IEnumerable values)
                {
                    Expression matches = null;
                    foreach (object value in values)
                    {
                        Expression match = Equal(Visit(item), value);
                        matches = matches == null ? match : Expression.OrElse(matches, match);
                    }

                    if (matches == null)
                    {
                        // An empty list matches no record: a value and not that value.
                        Type type = Nullable.GetUnderlyingType(item.Type) ?? item.Type;
                        Expression match = Equal(Visit(item), type.IsValueType ? Activator.CreateInstance(type) : null);
                        matches = Expression.AndAlso(match, Expression.Not(match));
                    }

                    return matches;
                }
            }

            return base.VisitMethodCall(node);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The record a record-making select stands for (a record of the same class that it copies from), or null.
        /// </summary>
        private Expression GetPickedRecord(LambdaExpression selector)
        {
            Type recordType = selector.Body.Type;
            NewExpression creation = (selector.Body as MemberInitExpression)?.NewExpression ?? selector.Body as NewExpression;
            if (!typeof(Entity).IsAssignableFrom(recordType) || creation == null || creation.Arguments.Count > 0)
            {
                return null;
            }

            var bindings = (selector.Body as MemberInitExpression)?.Bindings ?? new List<MemberBinding>().AsReadOnly();
            if (bindings.Count == 0)
            {
                return FindRecord(selector.Parameters[0], recordType, 3);
            }

            Expression record = null;
            var columns = new List<string>();
            foreach (MemberBinding binding in bindings)
            {
                var read = StripConverts((binding as MemberAssignment)?.Expression) as MemberExpression;
                string column = read?.Member.GetCustomAttribute<AttributeLogicalNameAttribute>()?.LogicalName;
                if (column == null || !recordType.IsAssignableFrom(read.Expression.Type) || (record != null && !ExpressionsEqual(record, read.Expression)))
                {
                    return null;
                }

                record = read.Expression;
                columns.Add(column);
            }

            PickedColumns.UnionWith(columns);
            return record;
        }

        /// <summary>
        /// The expression (the parameter or one of its members, for joins) that holds a record of the class.
        /// </summary>
        private static Expression FindRecord(Expression source, Type recordType, int depth)
        {
            if (recordType.IsAssignableFrom(source.Type))
            {
                return source;
            }

            if (depth == 0)
            {
                return null;
            }

            return source.Type.GetProperties()
                .Select(p => FindRecord(Expression.Property(source, p), recordType, depth - 1))
                .FirstOrDefault(e => e != null);
        }

        /// <summary>
        /// <c>item == value</c>, comparing enumerations by their numbers as the C# compiler does.
        /// </summary>
        private static Expression Equal(Expression item, object value)
        {
            Type type = Nullable.GetUnderlyingType(item.Type) ?? item.Type;
            if (type.IsEnum)
            {
                Type number = Enum.GetUnderlyingType(type);
                return Expression.Equal(Expression.Convert(item, number), Expression.Constant(Convert.ChangeType(value, number)));
            }

            return Expression.Equal(item, Expression.Constant(value, item.Type));
        }

        private static bool ExpressionsEqual(Expression a, Expression b)
        {
            return a.ToString() == b.ToString();
        }

        private static Expression StripQuotes(Expression expression)
        {
            return expression is UnaryExpression unary && unary.NodeType == ExpressionType.Quote ? unary.Operand : expression;
        }

        private static Expression StripConverts(Expression expression)
        {
            while (expression is UnaryExpression unary && unary.NodeType == ExpressionType.Convert)
            {
                expression = unary.Operand;
            }

            return expression;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Tells whether an expression reads a lambda parameter (it then cannot be evaluated before the query runs).
        /// </summary>
        private sealed class ParameterFinder : ExpressionVisitor
        {
            private bool _found;

            public static bool Uses(Expression expression)
            {
                var finder = new ParameterFinder();
                finder.Visit(expression);
                return finder._found;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                _found = true;
                return node;
            }
        }

        #endregion
    }
}
