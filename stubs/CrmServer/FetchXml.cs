// Stand-in for a Dynamics CRM organisation and its sign-in service: reads a FetchXML query as the
// QueryExpression it stands for (attribute / all-attributes, filter / condition, link-entity, order,
// count / page / top, distinct).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Xrm.Sdk.Query;

namespace CrmServer
{
    public static class FetchXml
    {
        private static readonly Dictionary<string, ConditionOperator> _operators = new Dictionary<string, ConditionOperator>
        {
            ["eq"] = ConditionOperator.Equal,
            ["ne"] = ConditionOperator.NotEqual,
            ["neq"] = ConditionOperator.NotEqual,
            ["in"] = ConditionOperator.In,
            ["not-in"] = ConditionOperator.NotIn,
            ["like"] = ConditionOperator.Like,
            ["not-like"] = ConditionOperator.NotLike,
            ["null"] = ConditionOperator.Null,
            ["not-null"] = ConditionOperator.NotNull,
            ["gt"] = ConditionOperator.GreaterThan,
            ["ge"] = ConditionOperator.GreaterEqual,
            ["lt"] = ConditionOperator.LessThan,
            ["le"] = ConditionOperator.LessEqual,
            ["between"] = ConditionOperator.Between,
            ["not-between"] = ConditionOperator.NotBetween,
            ["begins-with"] = ConditionOperator.BeginsWith,
            ["not-begin-with"] = ConditionOperator.DoesNotBeginWith,
            ["ends-with"] = ConditionOperator.EndsWith,
            ["not-end-with"] = ConditionOperator.DoesNotEndWith,
            ["eq-userid"] = ConditionOperator.EqualUserId,
            ["ne-userid"] = ConditionOperator.NotEqualUserId
        };

        public static QueryExpression ToQueryExpression(string fetchXml)
        {
            XElement fetch = XElement.Parse(fetchXml);
            XElement entity = fetch.Element("entity") ?? throw Faults.Create(Faults.InvalidArgument, "The fetch has no entity.");
            var query = new QueryExpression((string)entity.Attribute("name"))
            {
                ColumnSet = Columns(entity),
                Distinct = (bool?)fetch.Attribute("distinct") ?? false
            };
            if (fetch.Attribute("top") != null)
                query.TopCount = (int)fetch.Attribute("top");
            if (fetch.Attribute("count") != null)
                query.PageInfo = new PagingInfo { Count = (int)fetch.Attribute("count"), PageNumber = (int?)fetch.Attribute("page") ?? 1 };

            foreach (XElement filter in entity.Elements("filter"))
                query.Criteria.AddFilter(Filter(filter));
            foreach (XElement link in entity.Elements("link-entity"))
                query.LinkEntities.Add(Link(link, query.EntityName));
            query.Orders.AddRange(Orders(entity));
            return query;
        }

        private static ColumnSet Columns(XElement entity)
        {
            if (entity.Element("all-attributes") != null)
                return new ColumnSet(true);
            return new ColumnSet(entity.Elements("attribute").Select(a => (string)a.Attribute("name")).ToArray());
        }

        private static IEnumerable<OrderExpression> Orders(XElement entity)
        {
            return entity.Elements("order").Select(order => new OrderExpression((string)order.Attribute("attribute"),
                (bool?)order.Attribute("descending") == true ? OrderType.Descending : OrderType.Ascending));
        }

        private static FilterExpression Filter(XElement element)
        {
            var filter = new FilterExpression((string)element.Attribute("type") == "or" ? LogicalOperator.Or : LogicalOperator.And);
            foreach (XElement condition in element.Elements("condition"))
                filter.AddCondition(Condition(condition));
            foreach (XElement nested in element.Elements("filter"))
                filter.AddFilter(Filter(nested));
            return filter;
        }

        private static ConditionExpression Condition(XElement element)
        {
            string name = (string)element.Attribute("operator");
            if (!_operators.TryGetValue(name ?? string.Empty, out ConditionOperator conditionOperator))
                throw Faults.NotServed($"The condition operator '{name}'");
            List<object> values = element.Elements("value").Select(v => (object)v.Value).ToList();
            if (element.Attribute("value") != null)
                values.Add((string)element.Attribute("value"));
            return new ConditionExpression((string)element.Attribute("entityname"), (string)element.Attribute("attribute"), conditionOperator, values.ToArray());
        }

        /// <summary>
        /// A link-entity: "from" is the linked entity's attribute, "to" the parent's.
        /// </summary>
        private static LinkEntity Link(XElement element, string parentName)
        {
            string name = (string)element.Attribute("name");
            JoinOperator join = (string)element.Attribute("link-type") == "outer" ? JoinOperator.LeftOuter : JoinOperator.Inner;
            var link = new LinkEntity(parentName, name, (string)element.Attribute("to"), (string)element.Attribute("from"), join)
            {
                EntityAlias = (string)element.Attribute("alias"),
                Columns = Columns(element)
            };
            foreach (XElement filter in element.Elements("filter"))
                link.LinkCriteria.AddFilter(Filter(filter));
            foreach (XElement nested in element.Elements("link-entity"))
                link.LinkEntities.Add(Link(nested, name));
            link.Orders.AddRange(Orders(element));
            return link;
        }
    }
}
