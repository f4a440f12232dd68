using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.CodeGeneration;

namespace WelveLio.CodeGeneration.Helpers
{
    /// <summary>
    /// The generator of version 5 as the project's forms and downloads call it: its enums are nested in the
    /// proxy classes of their entities.
    /// </summary>
    public partial class EarlyBoundHelper_Deprecated
    {
        /// <summary>
        /// True when the option set is one of the entities the generator was given (their classes hold its enum).
        /// </summary>
        public bool EnumGenerationFinishedFor(string optionSetName)
        {
            return _entityMetadatas.Any(e => e.Attributes != null && e.Attributes.OfType<EnumAttributeMetadata>().Any(a => a.OptionSet?.Name == optionSetName));
        }

        /// <summary>
        /// Writes the enum of the option set again: the proxy class of its entity, which holds it; nothing for a
        /// global option set (version 5 writes none of its own).
        /// </summary>
        public GenerateProxyFileResult GenerateEnumProxyFile(EntityMetadata entity, OptionSetMetadata optionSet)
        {
            EntityMetadata owner = entity ?? _entityMetadatas.FirstOrDefault(e => e.Attributes != null && e.Attributes.OfType<EnumAttributeMetadata>().Any(a => a.OptionSet?.Name == optionSet?.Name && optionSet?.IsGlobal != true));
            return owner == null ? new GenerateProxyFileResult() : GenerateProxyFile(owner);
        }

        public Task<GenerateProxyFileResult> GenerateProxyClass(IOrganizationService service, EntityMetadata entityMetadata, string projectDirectoryPath)
        {
            return Task.FromResult(GenerateProxyFile(entityMetadata));
        }

        /// <summary>
        /// Version 5 writes no request classes of custom actions.
        /// </summary>
        public Task<GenerateProxyFileResult> GenerateMessageRequestFile(IOrganizationService service, string projectDirectoryPath)
        {
            return Task.FromResult(new GenerateProxyFileResult());
        }
    }
}
