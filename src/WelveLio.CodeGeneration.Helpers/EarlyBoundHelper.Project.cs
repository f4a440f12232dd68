namespace WelveLio.CodeGeneration.Helpers
{
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Metadata;
    using WelveLio.Common.ApplicationObjects;
    using WelveLio.Common.CodeGeneration;

    /// <summary>
    /// The generator (version 6) as the project's forms and downloads call it.
    /// </summary>
    public partial class EarlyBoundHelper
    {
        /// <summary>
        /// True when the project has the enum file of the option set (it was generated).
        /// </summary>
        public bool EnumGenerationFinishedFor(string optionSetName)
        {
            return _project.Files.OfType<EnumProxyFile>().Any(f => f.OptionSetName == optionSetName);
        }

        /// <summary>
        /// Writes the proxy class of the entity (and its enums) into the project.
        /// </summary>
        public Task<GenerateProxyFileResult> GenerateProxyClass(IOrganizationService service, EntityMetadata entityMetadata, string projectDirectoryPath)
        {
            return Task.FromResult(GenerateProxyFile(entityMetadata));
        }

        /// <summary>
        /// Writes the request classes of the organization's custom actions.
        /// </summary>
        public Task<GenerateProxyFileResult> GenerateMessageRequestFile(IOrganizationService service, string projectDirectoryPath)
        {
            return Task.FromResult(GenerateCustomActions(_sdkMessages.Where(m => m.GetAttributeValue<int?>("customizationlevel") > 0).ToList()));
        }
    }
}
