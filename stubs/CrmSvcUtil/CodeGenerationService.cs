// Stands in for CrmSvcUtil's Microsoft.Crm.Services.Utility API (Microsoft.CrmSdk.CoreTools, not served): the
// code generation service, which writes the early-bound classes of the metadata through System.CodeDom.
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Metadata;

namespace Microsoft.Crm.Services.Utility
{
    /// <summary>Builds a CodeDOM unit from the metadata (option-set enums, an entity class per entity, the service
    /// context), asking the INamingService and ICodeWriterFilterService of <c>services</c> at each step, hands it to
    /// the ICustomizeCodeDomService and writes it in C# ("CS") or Visual Basic ("VB").</summary>
    internal sealed class CodeGenerationService : ICodeGenerationService
    {
        private static readonly CodeThisReferenceExpression This = new CodeThisReferenceExpression();

        private IServiceProvider _services;
        private INamingService _naming;
        private ICodeWriterFilterService _filter;
        private EntityMetadata[] _entities;
        private Dictionary<object, string> _enumNames;

        public void Write(IOrganizationMetadata organizationMetadata, string language, string outputFile, string outputNamespace, IServiceProvider services)
        {
            _services = services;
            _naming = (INamingService)services.GetService(typeof(INamingService));
            _filter = (ICodeWriterFilterService)services.GetService(typeof(ICodeWriterFilterService));
            _entities = OrEmpty(organizationMetadata.Entities).ToArray();
            _enumNames = new Dictionary<object, string>();

            var codeNamespace = new CodeNamespace(outputNamespace);
            AddOptionSets(codeNamespace, organizationMetadata.OptionSets);
            var entities = _entities.Where(e => _filter.GenerateEntity(e, services)).ToList();
            foreach (var entity in entities)
            {
                codeNamespace.Types.Add(EntityClass(entity));
            }
            if (_filter.GenerateServiceContext(services))
            {
                codeNamespace.Types.Add(ServiceContextClass(entities));
            }
            var unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            unit.AssemblyCustomAttributes.Add(Attribute(typeof(ProxyTypesAssemblyAttribute)));

            (services.GetService(typeof(ICustomizeCodeDomService)) as ICustomizeCodeDomService)?.CustomizeCodeDom(unit, services);
            using (var provider = Provider(language))
            using (var writer = new StreamWriter(outputFile))
            {
                provider.GenerateCodeFromCompileUnit(unit, writer, new CodeGeneratorOptions { BracingStyle = "C" });
            }
        }

        /// <summary>An enum per option set, global ones first, then those of the entities' attributes, each once.</summary>
        private void AddOptionSets(CodeNamespace codeNamespace, OptionSetMetadataBase[] globalOptionSets)
        {
            var optionSets = OrEmpty(globalOptionSets).Select(o => ((EntityMetadata)null, o))
                .Concat(_entities.SelectMany(e => OrEmpty(e.Attributes).OfType<EnumAttributeMetadata>()
                    .Where(a => a.OptionSet != null)
                    .Select(a => (a.OptionSet.IsGlobal == true ? null : e, (OptionSetMetadataBase)a.OptionSet))));
            var seen = new HashSet<object>();
            foreach (var (entity, optionSetBase) in optionSets)
            {
                if (!(optionSetBase is OptionSetMetadata optionSet) || !seen.Add(Key(optionSet)) || !_filter.GenerateOptionSet(optionSet, _services))
                {
                    continue;
                }
                var type = new CodeTypeDeclaration(_enumNames[Key(optionSet)] = _naming.GetNameForOptionSet(entity, optionSet, _services)) { IsEnum = true };
                type.CustomAttributes.Add(Attribute(typeof(DataContractAttribute)));
                type.CustomAttributes.Add(GeneratedCode());
                foreach (var option in OrEmpty(optionSet.Options).Where(o => o.Value.HasValue && _filter.GenerateOption(o, _services)))
                {
                    var member = new CodeMemberField { Name = _naming.GetNameForOption(optionSet, option, _services), InitExpression = new CodePrimitiveExpression(option.Value.Value) };
                    member.CustomAttributes.Add(Attribute(typeof(EnumMemberAttribute)));
                    type.Members.Add(member);
                }
                codeNamespace.Types.Add(type);
            }
        }

        private CodeTypeDeclaration EntityClass(EntityMetadata entity)
        {
            var type = new CodeTypeDeclaration(_naming.GetNameForEntity(entity, _services)) { IsPartial = true };
            type.BaseTypes.Add(Type(typeof(Entity)));
            type.BaseTypes.Add(Type(typeof(INotifyPropertyChanging)));
            type.BaseTypes.Add(Type(typeof(INotifyPropertyChanged)));
            type.CustomAttributes.Add(Attribute(typeof(DataContractAttribute)));
            type.CustomAttributes.Add(Attribute(typeof(EntityLogicalNameAttribute), entity.LogicalName));
            type.CustomAttributes.Add(GeneratedCode());

            var constructor = new CodeConstructor { Attributes = MemberAttributes.Public };
            constructor.BaseConstructorArgs.Add(new CodeVariableReferenceExpression("EntityLogicalName"));
            type.Members.Add(constructor);
            type.Members.Add(Constant(typeof(string), "EntityLogicalName", entity.LogicalName));
            if (entity.ObjectTypeCode.HasValue)
            {
                type.Members.Add(Constant(typeof(int), "EntityTypeCode", entity.ObjectTypeCode.Value));
            }
            AddNotification(type, typeof(INotifyPropertyChanging), "PropertyChanging", typeof(PropertyChangingEventHandler), typeof(PropertyChangingEventArgs), "OnPropertyChanging");
            AddNotification(type, typeof(INotifyPropertyChanged), "PropertyChanged", typeof(PropertyChangedEventHandler), typeof(PropertyChangedEventArgs), "OnPropertyChanged");

            foreach (var attribute in OrEmpty(entity.Attributes).OrderBy(a => a.LogicalName, StringComparer.Ordinal))
            {
                if (_filter.GenerateAttribute(attribute, _services))
                {
                    AddAttribute(type, entity, attribute);
                }
            }
            AddRelationships(type, entity);
            return type;
        }

        private static void AddNotification(CodeTypeDeclaration type, Type interfaceType, string eventName, Type handlerType, Type argumentsType, string methodName)
        {
            var notification = new CodeMemberEvent { Name = eventName, Type = Type(handlerType), Attributes = MemberAttributes.Public | MemberAttributes.Final };
            notification.ImplementationTypes.Add(Type(interfaceType));
            type.Members.Add(notification);

            var method = new CodeMemberMethod { Name = methodName, Attributes = MemberAttributes.Private };
            method.Parameters.Add(new CodeParameterDeclarationExpression(Type(typeof(string)), "propertyName"));
            var handler = new CodeEventReferenceExpression(This, eventName);
            var arguments = new CodeObjectCreateExpression(Type(argumentsType), new CodeArgumentReferenceExpression("propertyName"));
            method.Statements.Add(new CodeConditionStatement(NotNull(handler), new CodeExpressionStatement(new CodeDelegateInvokeExpression(handler, This, arguments))));
            type.Members.Add(method);
        }

        /// <summary>A typed property over GetAttributeValue / SetAttributeValue; the state is typed with its enum when
        /// that is generated, the primary key also sets Entity.Id (and Id is overridden to set it).</summary>
        private void AddAttribute(CodeTypeDeclaration type, EntityMetadata entity, AttributeMetadata attribute)
        {
            string stateEnum = null;
            var isState = attribute is StateAttributeMetadata state && state.OptionSet != null && _enumNames.TryGetValue(Key(state.OptionSet), out stateEnum);
            var clrType = ClrType(attribute);
            if (clrType == null)
            {
                return;
            }
            var name = _naming.GetNameForAttribute(entity, attribute, _services);
            var property = Property(name, isState ? new CodeTypeReference("System.Nullable", new CodeTypeReference(stateEnum)) { Options = CodeTypeReferenceOptions.GlobalReference } : Type(clrType));
            property.CustomAttributes.Add(Attribute(typeof(AttributeLogicalNameAttribute), attribute.LogicalName));
            var logicalName = new CodePrimitiveExpression(attribute.LogicalName);
            var value = new CodePropertySetValueReferenceExpression();
            CodeStatement set = new CodeExpressionStatement(Call(This, "SetAttributeValue", null, logicalName, value));
            if (isState)
            {
                var optionSet = new CodeVariableReferenceExpression("optionSet");
                var toEnum = Call(new CodeTypeReferenceExpression(Type(typeof(Enum))), "ToObject", null, new CodeTypeOfExpression(stateEnum), new CodePropertyReferenceExpression(optionSet, "Value"));
                property.GetStatements.Add(new CodeVariableDeclarationStatement(Type(typeof(OptionSetValue)), "optionSet", Call(This, "GetAttributeValue", Type(typeof(OptionSetValue)), logicalName)));
                property.GetStatements.Add(new CodeConditionStatement(NotNull(optionSet),
                    new CodeStatement[] { new CodeMethodReturnStatement(new CodeCastExpression(stateEnum, toEnum)) },
                    new CodeStatement[] { new CodeMethodReturnStatement(new CodePrimitiveExpression(null)) }));
                var toOptionSetValue = new CodeObjectCreateExpression(Type(typeof(OptionSetValue)), new CodeCastExpression(typeof(int), new CodePropertyReferenceExpression(value, "Value")));
                set = new CodeConditionStatement(NotNull(value),
                    new CodeStatement[] { new CodeExpressionStatement(Call(This, "SetAttributeValue", null, logicalName, toOptionSetValue)) },
                    new CodeStatement[] { new CodeExpressionStatement(Call(This, "SetAttributeValue", null, logicalName, new CodePrimitiveExpression(null))) });
            }
            else
            {
                property.GetStatements.Add(new CodeMethodReturnStatement(Call(This, "GetAttributeValue", Type(clrType), logicalName)));
            }
            var isPrimaryId = attribute.LogicalName == entity.PrimaryIdAttribute && clrType == typeof(Guid?);
            var writable = attribute.IsValidForCreate != false || attribute.IsValidForUpdate != false;
            if (writable)
            {
                property.SetStatements.Add(Notify("OnPropertyChanging", name));
                property.SetStatements.Add(set);
                if (isPrimaryId)
                {
                    var baseId = new CodePropertyReferenceExpression(new CodeBaseReferenceExpression(), "Id");
                    property.SetStatements.Add(new CodeConditionStatement(new CodePropertyReferenceExpression(value, "HasValue"),
                        new CodeStatement[] { new CodeAssignStatement(baseId, new CodePropertyReferenceExpression(value, "Value")) },
                        new CodeStatement[] { new CodeAssignStatement(baseId, new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(Type(typeof(Guid))), "Empty")) }));
                }
                property.SetStatements.Add(Notify("OnPropertyChanged", name));
            }
            type.Members.Add(property);

            if (isPrimaryId && name != "Id")
            {
                var id = new CodeMemberProperty { Name = "Id", Type = Type(typeof(Guid)), Attributes = MemberAttributes.Public | MemberAttributes.Override };
                id.CustomAttributes.Add(Attribute(typeof(AttributeLogicalNameAttribute), attribute.LogicalName));
                var baseId = new CodePropertyReferenceExpression(new CodeBaseReferenceExpression(), "Id");
                id.GetStatements.Add(new CodeMethodReturnStatement(baseId));
                id.SetStatements.Add(new CodeAssignStatement(writable ? new CodePropertyReferenceExpression(This, name) : baseId, new CodePropertySetValueReferenceExpression()));
                type.Members.Add(id);
            }
        }

        private static Type ClrType(AttributeMetadata attribute)
        {
            if (attribute is ImageAttributeMetadata)
            {
                return typeof(byte[]);
            }
            if (attribute is MultiSelectPicklistAttributeMetadata)
            {
                return typeof(OptionSetValueCollection);
            }
            switch (attribute.AttributeType)
            {
                case AttributeTypeCode.Boolean:
                    return typeof(bool?);
                case AttributeTypeCode.Customer:
                case AttributeTypeCode.Lookup:
                case AttributeTypeCode.Owner:
                    return typeof(EntityReference);
                case AttributeTypeCode.DateTime:
                    return typeof(DateTime?);
                case AttributeTypeCode.Decimal:
                    return typeof(decimal?);
                case AttributeTypeCode.Double:
                    return typeof(double?);
                case AttributeTypeCode.Integer:
                    return typeof(int?);
                case AttributeTypeCode.BigInt:
                    return typeof(long?);
                case AttributeTypeCode.Memo:
                case AttributeTypeCode.String:
                case AttributeTypeCode.EntityName:
                    return typeof(string);
                case AttributeTypeCode.Money:
                    return typeof(Money);
                case AttributeTypeCode.Picklist:
                case AttributeTypeCode.State:
                case AttributeTypeCode.Status:
                    return typeof(OptionSetValue);
                case AttributeTypeCode.Uniqueidentifier:
                    return typeof(Guid?);
                case AttributeTypeCode.PartyList:
                    return typeof(EntityCollection);
                case AttributeTypeCode.ManagedProperty:
                    return typeof(BooleanManagedProperty);
                default:
                    return null;
            }
        }

        /// <summary>Properties over GetRelatedEntities / GetRelatedEntity for the relationships to entities in the
        /// metadata that the filter allows; a reflexive one gets a property per role.</summary>
        private void AddRelationships(CodeTypeDeclaration type, EntityMetadata entity)
        {
            foreach (var relationship in OrEmpty(entity.OneToManyRelationships))
            {
                var reflexive = relationship.ReferencedEntity == relationship.ReferencingEntity;
                AddRelationship(type, entity, relationship, relationship.ReferencingEntity, true, null, reflexive ? EntityRole.Referenced : (EntityRole?)null);
            }
            foreach (var relationship in OrEmpty(entity.ManyToOneRelationships))
            {
                var reflexive = relationship.ReferencedEntity == relationship.ReferencingEntity;
                AddRelationship(type, entity, relationship, relationship.ReferencedEntity, false, relationship.ReferencingAttribute, reflexive ? EntityRole.Referencing : (EntityRole?)null);
            }
            foreach (var relationship in OrEmpty(entity.ManyToManyRelationships))
            {
                var other = relationship.Entity1LogicalName == entity.LogicalName ? relationship.Entity2LogicalName : relationship.Entity1LogicalName;
                var roles = relationship.Entity1LogicalName == relationship.Entity2LogicalName ? new EntityRole?[] { EntityRole.Referencing, EntityRole.Referenced } : new EntityRole?[] { null };
                foreach (var role in roles)
                {
                    AddRelationship(type, entity, relationship, other, true, null, role);
                }
            }
        }

        private void AddRelationship(CodeTypeDeclaration type, EntityMetadata entity, RelationshipMetadataBase relationship, string otherLogicalName, bool many, string lookup, EntityRole? role)
        {
            var other = _entities.FirstOrDefault(e => e.LogicalName == otherLogicalName);
            if (relationship.SchemaName == null || other == null || !_filter.GenerateRelationship(relationship, other, _services))
            {
                return;
            }
            var name = _naming.GetNameForRelationship(entity, relationship, role, _services);
            var otherType = new CodeTypeReference(_naming.GetNameForEntity(other, _services));
            var property = Property(name, many ? Generic(typeof(IEnumerable<>), otherType) : otherType);
            if (lookup != null)
            {
                property.CustomAttributes.Add(Attribute(typeof(AttributeLogicalNameAttribute), lookup));
            }
            var schemaName = new CodePrimitiveExpression(relationship.SchemaName);
            var roleValue = role.HasValue ? new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(Type(typeof(EntityRole))), role.ToString()) : (CodeExpression)new CodePrimitiveExpression(null);
            property.CustomAttributes.Add(role.HasValue ? Attribute(typeof(RelationshipSchemaNameAttribute), schemaName, roleValue) : Attribute(typeof(RelationshipSchemaNameAttribute), schemaName));
            property.GetStatements.Add(new CodeMethodReturnStatement(Call(This, many ? "GetRelatedEntities" : "GetRelatedEntity", otherType, schemaName, roleValue)));
            property.SetStatements.Add(Notify("OnPropertyChanging", name));
            property.SetStatements.Add(Call(This, many ? "SetRelatedEntities" : "SetRelatedEntity", otherType, schemaName, roleValue, new CodePropertySetValueReferenceExpression()));
            property.SetStatements.Add(Notify("OnPropertyChanged", name));
            type.Members.Add(property);
        }

        private CodeTypeDeclaration ServiceContextClass(List<EntityMetadata> entities)
        {
            var type = new CodeTypeDeclaration(_naming.GetNameForServiceContext(_services)) { IsPartial = true };
            type.BaseTypes.Add(Type(typeof(OrganizationServiceContext)));
            type.CustomAttributes.Add(GeneratedCode());
            var constructor = new CodeConstructor { Attributes = MemberAttributes.Public };
            constructor.Parameters.Add(new CodeParameterDeclarationExpression(Type(typeof(IOrganizationService)), "service"));
            constructor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("service"));
            type.Members.Add(constructor);
            foreach (var entity in entities)
            {
                var entityType = new CodeTypeReference(_naming.GetNameForEntity(entity, _services));
                var property = Property(_naming.GetNameForEntitySet(entity, _services), Generic(typeof(IQueryable<>), entityType));
                property.GetStatements.Add(new CodeMethodReturnStatement(Call(This, "CreateQuery", entityType)));
                type.Members.Add(property);
            }
            return type;
        }

        private static CodeDomProvider Provider(string language)
        {
            switch ((language ?? "CS").ToUpperInvariant())
            {
                case "CS":
                case "C#":
                    return new CSharpCodeProvider();
                case "VB":
                    return new VBCodeProvider();
                default:
                    return CodeDomProvider.CreateProvider(language);
            }
        }

        private static object Key(OptionSetMetadataBase optionSet)
        {
            return (object)optionSet.Name ?? optionSet;
        }

        private static IEnumerable<T> OrEmpty<T>(IEnumerable<T> items)
        {
            return items ?? Enumerable.Empty<T>();
        }

        private static CodeTypeReference Type(Type type)
        {
            return new CodeTypeReference(type, CodeTypeReferenceOptions.GlobalReference);
        }

        private static CodeTypeReference Generic(Type genericType, CodeTypeReference typeArgument)
        {
            var reference = Type(genericType);
            reference.TypeArguments.Add(typeArgument);
            return reference;
        }

        private static CodeAttributeDeclaration Attribute(Type attributeType, params object[] arguments)
        {
            return new CodeAttributeDeclaration(Type(attributeType), arguments.Select(a => new CodeAttributeArgument(a as CodeExpression ?? new CodePrimitiveExpression(a))).ToArray());
        }

        private static CodeAttributeDeclaration GeneratedCode()
        {
            return Attribute(typeof(GeneratedCodeAttribute), "CrmSvcUtil", typeof(CodeGenerationService).Assembly.GetName().Version.ToString());
        }

        private static CodeMemberField Constant(Type type, string name, object value)
        {
            return new CodeMemberField(Type(type), name) { Attributes = MemberAttributes.Public | MemberAttributes.Const, InitExpression = new CodePrimitiveExpression(value) };
        }

        private static CodeMemberProperty Property(string name, CodeTypeReference type)
        {
            return new CodeMemberProperty { Name = name, Type = type, Attributes = MemberAttributes.Public | MemberAttributes.Final };
        }

        private static CodeMethodInvokeExpression Call(CodeExpression target, string method, CodeTypeReference typeArgument, params CodeExpression[] arguments)
        {
            var reference = new CodeMethodReferenceExpression(target, method);
            if (typeArgument != null)
            {
                reference.TypeArguments.Add(typeArgument);
            }
            return new CodeMethodInvokeExpression(reference, arguments);
        }

        private static CodeStatement Notify(string method, string propertyName)
        {
            return new CodeExpressionStatement(Call(This, method, null, new CodePrimitiveExpression(propertyName)));
        }

        private static CodeBinaryOperatorExpression NotNull(CodeExpression expression)
        {
            return new CodeBinaryOperatorExpression(expression, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null));
        }
    }
}
