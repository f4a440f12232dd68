using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The entities an entity is related to, which its proxy class refers to.
    /// </summary>
    public static class RelationshipExtensions
    {
        /// <summary>
        /// The logical names of the entities the entity looks up (its parents) and of those it is related to many to
        /// many (its siblings), without the entity itself; none when its relationships were not loaded.
        /// </summary>
        public static List<string> GetParentAndSiblingRelationshipTypes(this EntityMetadata entityMetadata)
        {
            IEnumerable<string> parents = (entityMetadata?.ManyToOneRelationships ?? new OneToManyRelationshipMetadata[0])
                .Select(r => r.ReferencedEntity);
            IEnumerable<string> siblings = (entityMetadata?.ManyToManyRelationships ?? new ManyToManyRelationshipMetadata[0])
                .SelectMany(r => new[] { r.Entity1LogicalName, r.Entity2LogicalName });
            return parents.Concat(siblings)
                .Where(name => !string.IsNullOrEmpty(name) && name != entityMetadata.LogicalName)
                .Distinct()
                .ToList();
        }
    }
}
