// Stands in for CrmSvcUtil's Microsoft.Crm.Services.Utility API (Microsoft.CrmSdk.CoreTools, not served): the
// extension interfaces through which CrmSvcUtil asks its services for metadata, names, filters and the code.
using System;
using System.CodeDom;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

namespace Microsoft.Crm.Services.Utility
{
    public interface IOrganizationMetadata
    {
        EntityMetadata[] Entities { get; }

        OptionSetMetadataBase[] OptionSets { get; }

        SdkMessages Messages { get; }
    }

    public interface IMetadataProviderService
    {
        IOrganizationMetadata LoadMetadata();
    }

    public interface ICodeGenerationService
    {
        void Write(IOrganizationMetadata organizationMetadata, string language, string outputFile, string outputNamespace, IServiceProvider services);
    }

    public interface ICustomizeCodeDomService
    {
        void CustomizeCodeDom(CodeCompileUnit codeUnit, IServiceProvider services);
    }

    public interface ICodeWriterFilterService
    {
        bool GenerateEntity(EntityMetadata entityMetadata, IServiceProvider services);

        bool GenerateAttribute(AttributeMetadata attributeMetadata, IServiceProvider services);

        bool GenerateOptionSet(OptionSetMetadataBase optionSetMetadata, IServiceProvider services);

        bool GenerateOption(OptionMetadata optionMetadata, IServiceProvider services);

        bool GenerateRelationship(RelationshipMetadataBase relationshipMetadata, EntityMetadata otherEntityMetadata, IServiceProvider services);

        bool GenerateServiceContext(IServiceProvider services);

        bool GenerateSdkMessage(SdkMessage sdkMessage, IServiceProvider services);

        bool GenerateSdkMessagePair(SdkMessagePair sdkMessagePair, IServiceProvider services);
    }

    public interface INamingService
    {
        string GetNameForOptionSet(EntityMetadata entityMetadata, OptionSetMetadataBase optionSetMetadata, IServiceProvider services);

        string GetNameForOption(OptionSetMetadataBase optionSetMetadata, OptionMetadata optionMetadata, IServiceProvider services);

        string GetNameForEntity(EntityMetadata entityMetadata, IServiceProvider services);

        string GetNameForAttribute(EntityMetadata entityMetadata, AttributeMetadata attributeMetadata, IServiceProvider services);

        string GetNameForRelationship(EntityMetadata entityMetadata, RelationshipMetadataBase relationshipMetadata, EntityRole? reflexiveRole, IServiceProvider services);

        string GetNameForServiceContext(IServiceProvider services);

        string GetNameForEntitySet(EntityMetadata entityMetadata, IServiceProvider services);

        string GetNameForMessagePair(SdkMessagePair messagePair, IServiceProvider services);

        string GetNameForRequestField(SdkMessageRequest request, SdkMessageRequestField requestField, IServiceProvider services);

        string GetNameForResponseField(SdkMessageResponse response, SdkMessageResponseField responseField, IServiceProvider services);
    }
}
