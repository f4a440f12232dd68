using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;

namespace WelveLio.Common.ProxyClasses
{
    /// <summary>
    /// Reads attributes of any record, and turns records into the early-bound classes.
    /// </summary>
    public static class EntityExtensions
    {
        /// <summary>
        /// The attribute's value (an aliased value's inner value), or the type's default when the record lacks it or
        /// holds another type.
        /// </summary>
        public static T Attribute<T>(this Entity entity, string attributeLogicalName)
        {
            object value = entity.Contains(attributeLogicalName) ? entity[attributeLogicalName] : null;
            if (value is AliasedValue aliased)
            {
                value = aliased.Value;
            }

            return value is T typed ? typed : default(T);
        }

        /// <summary>
        /// The record as the early-bound class (the record itself when it already is one).
        /// </summary>
        public static T ToProxy<T>(this Entity entity) where T : Entity
        {
            return entity as T ?? entity.ToEntity<T>();
        }

        /// <summary>
        /// The records as the early-bound class.
        /// </summary>
        public static List<T> ToProxies<T>(this IEnumerable<Entity> entities) where T : Entity
        {
            return entities.Select(e => e.ToProxy<T>()).ToList();
        }

        /// <summary>
        /// Copies the attributes of the record into another one.
        /// </summary>
        /// <param name="source">The record copied from.</param>
        /// <param name="target">The record copied into.</param>
        /// <param name="overwriteExisting">True to replace the values the target holds; false to add only the
        /// attributes it lacks.</param>
        public static void CopyTo(this Entity source, Entity target, bool overwriteExisting)
        {
            foreach (KeyValuePair<string, object> attribute in source.Attributes)
            {
                if (overwriteExisting || !target.Contains(attribute.Key))
                {
                    target[attribute.Key] = attribute.Value;
                }
            }
        }
    }
}
