using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Crm.Services.Utility;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;

// CrmSvcUtil writes one code file of everything it generates; the services below make it write one part of it
// (an entity's class, the option set enums, the service context), so that each part has a file of its own.
// Only the service context's file keeps the [assembly: ProxyTypesAssembly] attribute, which a project can hold once.

namespace WelveLio.CodeGeneration.CrmSvcUtil.Entity
{
    /// <summary>
    /// Lets through the listed entities with the relationships to entities that have a class, without enums or
    /// messages; the service context only when the listed classes are skipped (written elsewhere).
    /// </summary>
    public class CodeWriterFilterService : ICodeWriterFilterService
    {
        #region Member Variables

        private readonly List<string> _entityNames;
        private readonly List<string> _entitiesWithClasses;
        private readonly ICodeWriterFilterService _defaultService;
        private readonly bool _skipListedClasses;

        #endregion

        #region Constructors

        /// <param name="entityNames">Logical names of the entities to generate.</param>
        /// <param name="entitiesWithClasses">Logical names of the entities that have a proxy class.</param>
        /// <param name="services">CrmSvcUtil's services.</param>
        /// <param name="defaultService">CrmSvcUtil's own filter, which every answer goes through too.</param>
        /// <param name="skipListedClasses">True when only the service context of the entities is written.</param>
        public CodeWriterFilterService(List<string> entityNames, List<string> entitiesWithClasses, IServiceProvider services, ICodeWriterFilterService defaultService, bool skipListedClasses)
        {
            _entityNames = entityNames ?? new List<string>();
            _entitiesWithClasses = (entitiesWithClasses ?? new List<string>()).Union(_entityNames).ToList();
            _defaultService = defaultService;
            _skipListedClasses = skipListedClasses;
        }

        #endregion

        #region ICodeWriterFilterService Members

        public bool GenerateEntity(EntityMetadata entityMetadata, IServiceProvider services)
        {
            return _entityNames.Contains(entityMetadata.LogicalName) && _defaultService.GenerateEntity(entityMetadata, services);
        }

        public bool GenerateAttribute(AttributeMetadata attributeMetadata, IServiceProvider services)
        {
            return _defaultService.GenerateAttribute(attributeMetadata, services);
        }

        public bool GenerateOptionSet(OptionSetMetadataBase optionSetMetadata, IServiceProvider services)
        {
            return false;
        }

        public bool GenerateOption(OptionMetadata optionMetadata, IServiceProvider services)
        {
            return _defaultService.GenerateOption(optionMetadata, services);
        }

        public bool GenerateRelationship(RelationshipMetadataBase relationshipMetadata, EntityMetadata otherEntityMetadata, IServiceProvider services)
        {
            return otherEntityMetadata != null && _entitiesWithClasses.Contains(otherEntityMetadata.LogicalName) && _defaultService.GenerateRelationship(relationshipMetadata, otherEntityMetadata, services);
        }

        public bool GenerateServiceContext(IServiceProvider services)
        {
            return _skipListedClasses;
        }

        public bool GenerateSdkMessage(SdkMessage sdkMessage, IServiceProvider services)
        {
            return false;
        }

        public bool GenerateSdkMessagePair(SdkMessagePair sdkMessagePair, IServiceProvider services)
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Keeps the classes of the listed entities only, without the assembly attribute.
    /// </summary>
    public class CustomizeCodeDomService : ICustomizeCodeDomService
    {
        #region Member Variables

        private readonly eProgrammingLanguage _language;
        private readonly List<string> _entityNames;

        #endregion

        #region Constructors

        public CustomizeCodeDomService(eProgrammingLanguage language, List<string> entityNames)
        {
            _language = language;
            _entityNames = entityNames ?? new List<string>();
        }

        #endregion

        #region ICustomizeCodeDomService Members

        public void CustomizeCodeDom(CodeCompileUnit codeUnit, IServiceProvider services)
        {
            codeUnit.AssemblyCustomAttributes.Clear();
            foreach (CodeNamespace codeNamespace in codeUnit.Namespaces)
            {
                foreach (CodeTypeDeclaration type in codeNamespace.Types.Cast<CodeTypeDeclaration>().ToList())
                {
                    if (!_entityNames.Contains(Enums.CodeDom.GetEntityLogicalName(type)))
                    {
                        codeNamespace.Types.Remove(type);
                    }
                }
            }
        }

        #endregion
    }
}

namespace WelveLio.CodeGeneration.CrmSvcUtil.Enums
{
    /// <summary>
    /// Lets through the option sets of the listed entities' attributes, without entities, relationships or messages.
    /// </summary>
    public class CodeWriterFilterService : ICodeWriterFilterService
    {
        #region Member Variables

        private readonly List<string> _entityNames;
        private readonly IServiceProvider _services;
        private readonly ICodeWriterFilterService _defaultService;
        private HashSet<string> _optionSetNames;

        #endregion

        #region Constructors

        /// <param name="entityNames">Logical names of the entities whose option sets are generated.</param>
        /// <param name="entitiesWithClasses">Logical names of the entities that have a proxy class.</param>
        /// <param name="services">CrmSvcUtil's services, whose metadata provider gives the entities.</param>
        /// <param name="defaultService">CrmSvcUtil's own filter, which every answer goes through too.</param>
        /// <param name="skipListedClasses">Not used: no class is written.</param>
        public CodeWriterFilterService(List<string> entityNames, List<string> entitiesWithClasses, IServiceProvider services, ICodeWriterFilterService defaultService, bool skipListedClasses)
        {
            _entityNames = entityNames ?? new List<string>();
            _services = services;
            _defaultService = defaultService;
        }

        #endregion

        #region ICodeWriterFilterService Members

        public bool GenerateEntity(EntityMetadata entityMetadata, IServiceProvider services)
        {
            return false;
        }

        public bool GenerateAttribute(AttributeMetadata attributeMetadata, IServiceProvider services)
        {
            return false;
        }

        public bool GenerateOptionSet(OptionSetMetadataBase optionSetMetadata, IServiceProvider services)
        {
            if (_optionSetNames == null)
            {
                var metadata = (_services.GetService(typeof(IMetadataProviderService)) as IMetadataProviderService)?.LoadMetadata();
                _optionSetNames = new HashSet<string>((metadata?.Entities ?? new EntityMetadata[0])
                    .Where(e => _entityNames.Contains(e.LogicalName))
                    .SelectMany(e => e.Attributes.OfType<EnumAttributeMetadata>())
                    .Where(a => a.OptionSet?.Name != null)
                    .Select(a => a.OptionSet.Name));
            }
            return _optionSetNames.Contains(optionSetMetadata.Name) && _defaultService.GenerateOptionSet(optionSetMetadata, services);
        }

        public bool GenerateOption(OptionMetadata optionMetadata, IServiceProvider services)
        {
            return _defaultService.GenerateOption(optionMetadata, services);
        }

        public bool GenerateRelationship(RelationshipMetadataBase relationshipMetadata, EntityMetadata otherEntityMetadata, IServiceProvider services)
        {
            return false;
        }

        public bool GenerateServiceContext(IServiceProvider services)
        {
            return false;
        }

        public bool GenerateSdkMessage(SdkMessage sdkMessage, IServiceProvider services)
        {
            return false;
        }

        public bool GenerateSdkMessagePair(SdkMessagePair sdkMessagePair, IServiceProvider services)
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Keeps the enums without the assembly attribute.
    /// </summary>
    public class CustomizeCodeDomService : ICustomizeCodeDomService
    {
        public void CustomizeCodeDom(CodeCompileUnit codeUnit, IServiceProvider services)
        {
            codeUnit.AssemblyCustomAttributes.Clear();
        }
    }

    /// <summary>
    /// What the generated CodeDOM types are.
    /// </summary>
    internal static class CodeDom
    {
        /// <summary>
        /// The logical name in the type's [EntityLogicalName] attribute, or null.
        /// </summary>
        internal static string GetEntityLogicalName(CodeTypeDeclaration type)
        {
            CodeAttributeDeclaration attribute = type.CustomAttributes.Cast<CodeAttributeDeclaration>()
                .FirstOrDefault(a => a.Name.EndsWith(nameof(EntityLogicalNameAttribute), StringComparison.Ordinal) || a.Name.EndsWith("EntityLogicalName", StringComparison.Ordinal));
            return (attribute?.Arguments.Count > 0 ? attribute.Arguments[0].Value as CodePrimitiveExpression : null)?.Value as string;
        }

        internal static bool IsServiceContext(CodeTypeDeclaration type)
        {
            return type.BaseTypes.Cast<CodeTypeReference>().Any(b => b.BaseType.EndsWith(nameof(OrganizationServiceContext), StringComparison.Ordinal));
        }
    }
}

namespace WelveLio.CodeGeneration.CrmSvcUtil.CrmServiceContext
{
    /// <summary>
    /// Keeps the service context only, with the assembly attribute (its file is the one that holds it).
    /// </summary>
    public class CustomizeCodeDomService : ICustomizeCodeDomService
    {
        #region Member Variables

        private readonly eProgrammingLanguage _language;

        #endregion

        #region Constructors

        public CustomizeCodeDomService(eProgrammingLanguage language)
        {
            _language = language;
        }

        #endregion

        #region ICustomizeCodeDomService Members

        public void CustomizeCodeDom(CodeCompileUnit codeUnit, IServiceProvider services)
        {
            foreach (CodeNamespace codeNamespace in codeUnit.Namespaces)
            {
                foreach (CodeTypeDeclaration type in codeNamespace.Types.Cast<CodeTypeDeclaration>().Where(t => !Enums.CodeDom.IsServiceContext(t)).ToList())
                {
                    codeNamespace.Types.Remove(type);
                }
            }
        }

        #endregion
    }
}
