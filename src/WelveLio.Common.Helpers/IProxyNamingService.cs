using System.Collections.Generic;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Names of the types, namespaces and members of the proxy classes that ProxyGenerator writes.
    /// </summary>
    public interface IProxyNamingService
    {
        /// <summary>
        /// Names every entity, attribute, option set and relationship once, before any file is written.
        /// </summary>
        /// <param name="language">An eProgrammingLanguage value.</param>
        /// <param name="namingConvention">An eProxyClassNamingConvention value.</param>
        void BeforeProcessEntities(IEnumerable<EntityMetadata> entities, int language, int namingConvention, string namingPattern, bool useStronglyTypeNameForProxyClassRelatedEntities);

        void BeforeProcessEntity(EntityMetadata entity);

        string GetNameSpaceForEntity(EntityMetadata entity);

        string GetNameForBaseProxyClass();

        string GetNameSpaceForBaseProxyClass();

        string GetNameSpaceForOptionSet(OptionSetMetadata optionSet);

        string GetNameForEntity(EntityMetadata entity);

        string GetNameForAttribute(EntityMetadata entity, AttributeMetadata attribute);

        string GetNameForOptionSet(OptionSetMetadata optionSet);

        string GetNameForOption(OptionSetMetadata optionSet, OptionMetadata option);

        string GetNameForRelationship(EntityMetadata entity, RelationshipMetadataBase relationship);
    }
}
