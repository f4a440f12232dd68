// Stands in for CrmSvcUtil's Microsoft.Crm.Services.Utility API (Microsoft.CrmSdk.CoreTools, not served): the
// default filter, CodeDOM customisation and metadata provider services.
using System;
using System.CodeDom;
using Microsoft.Xrm.Sdk.Metadata;

namespace Microsoft.Crm.Services.Utility
{
    /// <summary>Generates everything except the organisation's private (internal) entities and the attributes that
    /// only mirror another one (the names of lookups, ...).</summary>
    internal sealed class CodeWriterFilterService : ICodeWriterFilterService
    {
        public bool GenerateEntity(EntityMetadata entityMetadata, IServiceProvider services)
        {
            return entityMetadata.IsPrivate != true;
        }

        public bool GenerateAttribute(AttributeMetadata attributeMetadata, IServiceProvider services)
        {
            return string.IsNullOrEmpty(attributeMetadata.AttributeOf);
        }

        public bool GenerateOptionSet(OptionSetMetadataBase optionSetMetadata, IServiceProvider services)
        {
            return true;
        }

        public bool GenerateOption(OptionMetadata optionMetadata, IServiceProvider services)
        {
            return true;
        }

        public bool GenerateRelationship(RelationshipMetadataBase relationshipMetadata, EntityMetadata otherEntityMetadata, IServiceProvider services)
        {
            return otherEntityMetadata != null && GenerateEntity(otherEntityMetadata, services);
        }

        public bool GenerateServiceContext(IServiceProvider services)
        {
            return true;
        }

        public bool GenerateSdkMessage(SdkMessage sdkMessage, IServiceProvider services)
        {
            return !sdkMessage.IsPrivate;
        }

        public bool GenerateSdkMessagePair(SdkMessagePair sdkMessagePair, IServiceProvider services)
        {
            return sdkMessagePair.Request != null;
        }
    }

    internal sealed class CustomizeCodeDomService : ICustomizeCodeDomService
    {
        public void CustomizeCodeDom(CodeCompileUnit codeUnit, IServiceProvider services)
        {
        }
    }

    /// <summary>CrmSvcUtil reads the metadata from the organisation named on its command line; here there is none,
    /// so callers put their own IMetadataProviderService in its place.</summary>
    internal sealed class MetadataProviderService : IMetadataProviderService
    {
        public IOrganizationMetadata LoadMetadata()
        {
            throw new InvalidOperationException("No organisation to read metadata from: register an IMetadataProviderService that supplies it.");
        }
    }
}
