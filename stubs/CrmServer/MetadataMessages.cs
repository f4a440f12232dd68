// Stand-in for a Dynamics CRM organisation and its sign-in service: the metadata messages, answered from the
// entities and global option sets of the data file. Lookups give the 1:N / N:1 relationships between entities.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Metadata.Query;

namespace CrmServer
{
    public static partial class Messages
    {
        #region Metadata

        [Message("RetrieveMetadataChanges")]
        private static OrganizationResponse RetrieveMetadataChanges(OrganizationService service, RetrieveMetadataChangesRequest request)
        {
            var names = request.Query?.Criteria?.Conditions
                .Where(c => c.PropertyName == "LogicalName" && c.ConditionOperator == MetadataConditionOperator.In)
                .SelectMany(c => ((System.Collections.IEnumerable)c.Value).Cast<string>()).ToList();
            var entities = new EntityMetadataCollection();
            entities.AddRange(EntityMetadatas(service).Where(e => names == null || names.Count == 0 || names.Contains(e.LogicalName)));
            return Respond(new RetrieveMetadataChangesResponse(), ("EntityMetadata", entities), ("ServerVersionStamp", DateTime.UtcNow.Ticks.ToString()));
        }

        [Message("RetrieveAllEntities")]
        private static OrganizationResponse RetrieveAllEntities(OrganizationService service, RetrieveAllEntitiesRequest request)
        {
            return Respond(new RetrieveAllEntitiesResponse(), ("EntityMetadata", EntityMetadatas(service).ToArray()), ("Timestamp", DateTime.UtcNow.Ticks.ToString()));
        }

        [Message("RetrieveEntity")]
        private static OrganizationResponse RetrieveEntity(OrganizationService service, RetrieveEntityRequest request)
        {
            EntityMetadata entity = EntityMetadatas(service).FirstOrDefault(e => e.LogicalName == request.LogicalName)
                ?? throw Faults.Create(-2147220969, $"Could not find an entity with the name {request.LogicalName}.");
            return Respond(new RetrieveEntityResponse(), ("EntityMetadata", entity));
        }

        [Message("RetrieveOptionSet")]
        private static OrganizationResponse RetrieveOptionSet(OrganizationService service, RetrieveOptionSetRequest request)
        {
            OptionSetData optionSet = service.Organization.Data.OptionSets.FirstOrDefault(o => o.Name == request.Name)
                ?? throw Faults.Create(-2147204306, $"Could not find an option set with the name {request.Name}.");
            return Respond(new RetrieveOptionSetResponse(), ("OptionSetMetadata", OptionSet(optionSet.Name, optionSet.DisplayName, optionSet.Options, true)));
        }

        [Message("RetrieveAllOptionSets")]
        private static OrganizationResponse RetrieveAllOptionSets(OrganizationService service, RetrieveAllOptionSetsRequest request)
        {
            OptionSetMetadataBase[] optionSets = service.Organization.Data.OptionSets.Select(o => (OptionSetMetadataBase)OptionSet(o.Name, o.DisplayName, o.Options, true)).ToArray();
            return Respond(new RetrieveAllOptionSetsResponse(), ("OptionSetMetadata", optionSets));
        }

        #endregion

        #region Metadata from the data file

        private static List<EntityMetadata> EntityMetadatas(OrganizationService service)
        {
            OrganizationData data = service.Organization.Data;
            var relationships = data.Entities
                .SelectMany(e => e.Attributes.Where(a => a.Targets != null).SelectMany(a => a.Targets.Select(target => new OneToManyRelationshipMetadata
                {
                    SchemaName = $"{target}_{e.LogicalName}_{a.LogicalName}",
                    ReferencedEntity = target,
                    ReferencedAttribute = data.Entities.FirstOrDefault(t => t.LogicalName == target)?.PrimaryIdAttribute,
                    ReferencingEntity = e.LogicalName,
                    ReferencingAttribute = a.LogicalName
                })))
                .ToList();

            return data.Entities.Select(e =>
            {
                var entity = new EntityMetadata { LogicalName = e.LogicalName, SchemaName = e.LogicalName, DisplayName = Label(e.DisplayName) };
                Set(entity, nameof(EntityMetadata.MetadataId), Id(e.LogicalName));
                Set(entity, nameof(EntityMetadata.ObjectTypeCode), e.ObjectTypeCode);
                Set(entity, nameof(EntityMetadata.PrimaryIdAttribute), e.PrimaryIdAttribute);
                Set(entity, nameof(EntityMetadata.PrimaryNameAttribute), e.PrimaryNameAttribute);
                Set(entity, nameof(EntityMetadata.IsCustomEntity), e.LogicalName.Contains("_"));
                Set(entity, nameof(EntityMetadata.Attributes), e.Attributes.Select(a => Attribute(e.LogicalName, a, data)).ToArray());
                Set(entity, nameof(EntityMetadata.OneToManyRelationships), relationships.Where(r => r.ReferencedEntity == e.LogicalName).ToArray());
                Set(entity, nameof(EntityMetadata.ManyToOneRelationships), relationships.Where(r => r.ReferencingEntity == e.LogicalName).ToArray());
                Set(entity, nameof(EntityMetadata.ManyToManyRelationships), new ManyToManyRelationshipMetadata[0]);
                Set(entity, nameof(EntityMetadata.OwnershipType), (OwnershipTypes?)OwnershipTypes.UserOwned);
                Set(entity, nameof(EntityMetadata.IsCustomizable), new BooleanManagedProperty(true));
                Set(entity, nameof(EntityMetadata.IsIntersect), (bool?)false);
                Set(entity, nameof(EntityMetadata.IconSmallName), e.IconSmallName);
                Set(entity, nameof(EntityMetadata.Privileges), _privilegeTypes.Select(type => Privilege(e.LogicalName, type)).ToArray());
                return entity;
            }).ToList();
        }

        /// <summary>
        /// The privileges of a user-owned entity.
        /// </summary>
        private static readonly PrivilegeType[] _privilegeTypes =
        {
            PrivilegeType.Create, PrivilegeType.Read, PrivilegeType.Write, PrivilegeType.Delete,
            PrivilegeType.Assign, PrivilegeType.Share, PrivilegeType.Append, PrivilegeType.AppendTo
        };

        /// <summary>
        /// The entity's privilege of the type, prv{Type}{entity}, at any depth.
        /// </summary>
        private static SecurityPrivilegeMetadata Privilege(string entityLogicalName, PrivilegeType type)
        {
            var privilege = (SecurityPrivilegeMetadata)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SecurityPrivilegeMetadata));
            string name = $"prv{type}{entityLogicalName}";
            Set(privilege, nameof(SecurityPrivilegeMetadata.Name), name);
            Set(privilege, nameof(SecurityPrivilegeMetadata.PrivilegeId), PrivilegeId(name));
            Set(privilege, nameof(SecurityPrivilegeMetadata.PrivilegeType), type);
            foreach (string depth in new[] { "CanBeBasic", "CanBeLocal", "CanBeDeep", "CanBeGlobal" })
                Set(privilege, depth, true);
            return privilege;
        }

        private static AttributeMetadata Attribute(string entityLogicalName, AttributeData data, OrganizationData organization)
        {
            AttributeMetadata attribute;
            switch (data.Type)
            {
                case "Uniqueidentifier":
                    attribute = new UniqueIdentifierAttributeMetadata();
                    break;
                case "String":
                    attribute = new StringAttributeMetadata { MaxLength = data.MaxLength ?? 100 };
                    break;
                case "Memo":
                    attribute = new MemoAttributeMetadata { MaxLength = data.MaxLength ?? 2000 };
                    break;
                case "Integer":
                    attribute = new IntegerAttributeMetadata { MinValue = int.MinValue, MaxValue = int.MaxValue };
                    break;
                case "BigInt":
                    attribute = new BigIntAttributeMetadata();
                    break;
                case "Boolean":
                    attribute = new BooleanAttributeMetadata(new BooleanOptionSetMetadata(new OptionMetadata(Label("Yes"), 1), new OptionMetadata(Label("No"), 0)));
                    break;
                case "DateTime":
                    attribute = new DateTimeAttributeMetadata();
                    break;
                case "ManagedProperty":
                    attribute = new ManagedPropertyAttributeMetadata();
                    break;
                case "Money":
                    attribute = new MoneyAttributeMetadata { MinValue = -922337203685477, MaxValue = 922337203685477, Precision = 2 };
                    break;
                case "Lookup":
                case "Customer":
                case "Owner":
                    attribute = new LookupAttributeMetadata { Targets = data.Targets?.ToArray() };
                    break;
                case "Picklist":
                    OptionSetData global = organization.OptionSets.FirstOrDefault(o => o.Name == data.OptionSet);
                    attribute = new PicklistAttributeMetadata
                    {
                        OptionSet = global != null
                            ? OptionSet(global.Name, global.DisplayName, global.Options, true)
                            : OptionSet($"{entityLogicalName}_{data.LogicalName}", data.DisplayName, data.Options, false)
                    };
                    break;
                default:
                    throw Faults.NotServed($"The attribute type {data.Type}");
            }
            attribute.LogicalName = data.LogicalName;
            attribute.SchemaName = data.LogicalName;
            attribute.DisplayName = Label(data.DisplayName);
            attribute.IsValidForCreate = true;
            attribute.IsValidForUpdate = true;
            Set(attribute, nameof(AttributeMetadata.IsValidForRead), (bool?)true);
            Set(attribute, nameof(AttributeMetadata.MetadataId), Id(entityLogicalName + "." + data.LogicalName));
            Set(attribute, nameof(AttributeMetadata.EntityLogicalName), entityLogicalName);
            Set(attribute, nameof(AttributeMetadata.AttributeType), (AttributeTypeCode)Enum.Parse(typeof(AttributeTypeCode), data.Type));
            return attribute;
        }

        private static OptionSetMetadata OptionSet(string name, string displayName, IEnumerable<OptionData> options, bool isGlobal)
        {
            var optionSet = new OptionSetMetadata(new OptionMetadataCollection((options ?? Enumerable.Empty<OptionData>()).Select(o => new OptionMetadata(Label(o.Label), o.Value)).ToList()))
            {
                Name = name,
                DisplayName = Label(displayName),
                IsGlobal = isGlobal,
                OptionSetType = OptionSetType.Picklist
            };
            Set(optionSet, nameof(OptionSetMetadata.MetadataId), Id(name));
            return optionSet;
        }

        private static Label Label(string text)
        {
            var label = new LocalizedLabel(text ?? string.Empty, 1033);
            return new Label(label, new[] { label });
        }

        /// <summary>
        /// The same id for the same name at every start.
        /// </summary>
        private static Guid Id(string name)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
            }
        }

        /// <summary>
        /// Sets a metadata property whose setter the SDK keeps to itself.
        /// </summary>
        private static void Set(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value);
        }

        #endregion
    }
}
