// Stand-in for a Dynamics CRM organisation and its sign-in service: RetrieveMultiple over the records held in
// memory, for QueryExpression (conditions, filters, link entities, orders, top count and paging),
// QueryByAttribute and FetchExpression (read as a QueryExpression).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace CrmServer
{
    public class QueryEvaluator
    {
        #region Member Variables

        private readonly Organization _organization;
        private readonly Guid _userId;
        private readonly List<(string Alias, string EntityName, ColumnSet Columns)> _linkColumns = new List<(string, string, ColumnSet)>();
        private readonly List<(string Alias, OrderExpression Order)> _linkOrders = new List<(string, OrderExpression)>();
        private int _aliasCount;

        /// <summary>
        /// One joined row: the query's own record under the alias "" and each linked record under its alias.
        /// </summary>
        private class Row : Dictionary<string, Entity>
        {
            public Row()
            {
            }

            public Row(Row row) : base(row)
            {
            }
        }

        #endregion

        #region Constructors

        public QueryEvaluator(Organization organization, Guid userId)
        {
            _organization = organization;
            _userId = userId;
        }

        #endregion

        #region Public Methods

        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            switch (query)
            {
                case QueryExpression expression:
                    return Run(expression);
                case QueryByAttribute byAttribute:
                    return Run(FromAttributes(byAttribute));
                case FetchExpression fetch:
                    return Run(FetchXml.ToQueryExpression(fetch.Query));
                default:
                    throw Faults.NotServed($"The query {query?.GetType().Name}");
            }
        }

        #endregion

        #region Query

        private EntityCollection Run(QueryExpression query)
        {
            List<Row> rows = _organization.All(query.EntityName).Select(record => new Row { [""] = record }).ToList();
            foreach (LinkEntity link in query.LinkEntities)
                rows = Join(rows, "", link);
            rows = rows.Where(row => Matches(query.Criteria, row, "")).ToList();

            IEnumerable<Row> ordered = rows;
            IOrderedEnumerable<Row> sorted = null;
            var comparer = Comparer<object>.Create(Compare);
            foreach (var (alias, order) in query.Orders.Select(order => ("", order)).Concat(_linkOrders))
            {
                Func<Row, object> key = row => Normalize(Value(row, alias, order.AttributeName));
                bool descending = order.OrderType == OrderType.Descending;
                sorted = sorted == null
                    ? (descending ? ordered.OrderByDescending(key, comparer) : ordered.OrderBy(key, comparer))
                    : (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
            }

            List<Entity> entities = (sorted ?? ordered).Select(row => Project(row, query.ColumnSet)).ToList();
            if (query.Distinct)
                entities = entities.GroupBy(e => string.Join("|", e.Attributes.Select(a => $"{a.Key}={Normalize(a.Value)}"))).Select(g => g.First()).ToList();

            var result = new EntityCollection { EntityName = query.EntityName };
            int total = entities.Count;
            PagingInfo page = query.PageInfo;
            if (query.TopCount.HasValue)
            {
                entities = entities.Take(query.TopCount.Value).ToList();
            }
            else if (page != null && page.Count > 0)
            {
                int number = Math.Max(1, page.PageNumber);
                entities = entities.Skip((number - 1) * page.Count).Take(page.Count).ToList();
                result.MoreRecords = total > number * page.Count;
                result.PagingCookie = $"<cookie page=\"{number}\" />";
            }
            result.TotalRecordCount = page?.ReturnTotalRecordCount == true ? total : -1;
            result.Entities.AddRange(entities);
            return result;
        }

        private static QueryExpression FromAttributes(QueryByAttribute byAttribute)
        {
            var query = new QueryExpression(byAttribute.EntityName) { ColumnSet = byAttribute.ColumnSet, TopCount = byAttribute.TopCount, PageInfo = byAttribute.PageInfo };
            for (int i = 0; i < byAttribute.Attributes.Count; i++)
                query.Criteria.AddCondition(byAttribute.Attributes[i], ConditionOperator.Equal, byAttribute.Values[i]);
            query.Orders.AddRange(byAttribute.Orders);
            return query;
        }

        /// <summary>
        /// Joins the link's records to each row (inner: rows without a match drop out; outer: they stay with
        /// none), then the link's own links to those.
        /// </summary>
        private List<Row> Join(List<Row> rows, string fromAlias, LinkEntity link)
        {
            string alias = link.EntityAlias ?? link.LinkToEntityName + (++_aliasCount);
            _linkColumns.Add((alias, link.LinkToEntityName, link.Columns));
            _linkOrders.AddRange(link.Orders.Select(order => (alias, order)));

            List<Entity> candidates = _organization.All(link.LinkToEntityName)
                .Where(record => Matches(link.LinkCriteria, new Row { [alias] = record }, alias)).ToList();
            var joined = new List<Row>();
            foreach (Row row in rows)
            {
                object key = Normalize(Value(row, fromAlias, link.LinkFromAttributeName));
                List<Entity> matches = key == null ? new List<Entity>()
                    : candidates.Where(c => Compare(Normalize(Value(c, link.LinkToAttributeName)), key) == 0).ToList();
                if (matches.Count == 0 && link.JoinOperator == JoinOperator.LeftOuter)
                    joined.Add(new Row(row) { [alias] = null });
                joined.AddRange(matches.Select(match => new Row(row) { [alias] = match }));
            }
            foreach (LinkEntity child in link.LinkEntities)
                joined = Join(joined, alias, child);
            return joined;
        }

        /// <summary>
        /// The query's own columns, and each link's columns as AliasedValue under "{alias}.{attribute}".
        /// </summary>
        private Entity Project(Row row, ColumnSet columns)
        {
            Entity result = _organization.Select(row[""], columns);
            foreach (var (alias, entityName, linkColumns) in _linkColumns)
            {
                if (!row.TryGetValue(alias, out Entity linked) || linked == null)
                    continue;
                foreach (KeyValuePair<string, object> attribute in Organization.Columns(linked, linkColumns))
                    result[$"{alias}.{attribute.Key}"] = new AliasedValue(entityName, attribute.Key, attribute.Value);
            }
            return result;
        }

        #endregion

        #region Conditions

        private bool Matches(FilterExpression filter, Row row, string defaultAlias)
        {
            if (filter == null)
                return true;
            List<bool> results = filter.Conditions.Select(c => Matches(c, Value(row, c.EntityName ?? defaultAlias, c.AttributeName)))
                .Concat(filter.Filters.Select(f => Matches(f, row, defaultAlias))).ToList();
            if (results.Count == 0)
                return true;
            return filter.FilterOperator == LogicalOperator.Or ? results.Any(r => r) : results.All(r => r);
        }

        private bool Matches(ConditionExpression condition, object attributeValue)
        {
            object value = Normalize(attributeValue);
            List<object> values = Flatten(condition.Values).Select(Normalize).ToList();
            object first = values.FirstOrDefault();
            string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            string firstText = Convert.ToString(first, CultureInfo.InvariantCulture) ?? string.Empty;

            switch (condition.Operator)
            {
                case ConditionOperator.Null:
                    return value == null;
                case ConditionOperator.NotNull:
                    return value != null;
            }
            if (value == null)
                return false;
            switch (condition.Operator)
            {
                case ConditionOperator.Equal:
                    return Compare(value, first) == 0;
                case ConditionOperator.NotEqual:
                    return Compare(value, first) != 0;
                case ConditionOperator.In:
                    return values.Any(v => Compare(value, v) == 0);
                case ConditionOperator.NotIn:
                    return !values.Any(v => Compare(value, v) == 0);
                case ConditionOperator.GreaterThan:
                    return Compare(value, first) > 0;
                case ConditionOperator.GreaterEqual:
                    return Compare(value, first) >= 0;
                case ConditionOperator.LessThan:
                    return Compare(value, first) < 0;
                case ConditionOperator.LessEqual:
                    return Compare(value, first) <= 0;
                case ConditionOperator.Between:
                    return Compare(value, first) >= 0 && Compare(value, values[1]) <= 0;
                case ConditionOperator.NotBetween:
                    return Compare(value, first) < 0 || Compare(value, values[1]) > 0;
                case ConditionOperator.Like:
                    return Like(text, firstText);
                case ConditionOperator.NotLike:
                    return !Like(text, firstText);
                case ConditionOperator.BeginsWith:
                    return text.StartsWith(firstText, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.DoesNotBeginWith:
                    return !text.StartsWith(firstText, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.EndsWith:
                    return text.EndsWith(firstText, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.DoesNotEndWith:
                    return !text.EndsWith(firstText, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.EqualUserId:
                    return Compare(value, _userId) == 0;
                case ConditionOperator.NotEqualUserId:
                    return Compare(value, _userId) != 0;
                default:
                    throw Faults.NotServed($"The condition operator {condition.Operator}");
            }
        }

        private static bool Like(string text, string pattern)
        {
            string regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(text, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        #endregion

        #region Values

        private static object Value(Row row, string alias, string attribute)
        {
            return row.TryGetValue(alias, out Entity record) ? Value(record, attribute) : null;
        }

        private static object Value(Entity record, string attribute)
        {
            return record != null && attribute != null && record.Attributes.TryGetValue(attribute, out object value) ? value : null;
        }

        /// <summary>
        /// The plain value that is compared: a lookup's id, an option's number, an amount.
        /// </summary>
        private static object Normalize(object value)
        {
            switch (value)
            {
                case EntityReference reference:
                    return reference.Id;
                case OptionSetValue option:
                    return option.Value;
                case Money money:
                    return money.Value;
                case BooleanManagedProperty managed:
                    return managed.Value;
                case AliasedValue aliased:
                    return Normalize(aliased.Value);
                case Enum enumValue:
                    return Convert.ToInt32(enumValue);
                default:
                    return value;
            }
        }

        private static IEnumerable<object> Flatten(IEnumerable<object> values)
        {
            foreach (object value in values)
            {
                if (value is IEnumerable many && !(value is string))
                {
                    foreach (object item in many)
                        yield return item;
                }
                else
                {
                    yield return value;
                }
            }
        }

        /// <summary>
        /// Compares an attribute's value with a condition's (or another attribute's): text from FetchXML is read
        /// as the attribute's type, text is compared without case, nulls come first.
        /// </summary>
        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (b is string text && !(a is string))
                b = Parse(text, a);
            else if (a is string && !(b is string))
                b = Convert.ToString(b, CultureInfo.InvariantCulture);

            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is DateTime x && b is DateTime y)
                return Utc(x).CompareTo(Utc(y));
            if (a.GetType() == b.GetType() && a is IComparable comparable && !(a is string))
                return comparable.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        private static object Parse(string text, object like)
        {
            switch (like)
            {
                case Guid _:
                    return Guid.TryParse(text, out Guid id) ? id : (object)text;
                case bool _:
                    return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                case DateTime _:
                    return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime date) ? date : (object)text;
                default:
                    return IsNumber(like) && decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal number) ? number : (object)text;
            }
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is decimal || value is double || value is float || value is short || value is byte;
        }

        private static DateTime Utc(DateTime value)
        {
            return value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : value;
        }

        #endregion
    }
}
