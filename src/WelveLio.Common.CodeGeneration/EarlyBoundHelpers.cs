using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;

namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// The files a generation step wrote.
    /// </summary>
    public class GenerateProxyFileResult
    {
        public List<string> FileNames { get; set; } = new List<string>();
    }

    /// <summary>
    /// Generates the proxy files of a project (one generator per proxy class version).
    /// </summary>
    public interface IEarlyBoundHelper
    {
        /// <summary>
        /// Writes the proxy class of the entity (and the files that go with it) and links it in the project.
        /// </summary>
        GenerateProxyFileResult GenerateProxyFile(EntityMetadata entity);

        /// <summary>
        /// Writes the files the proxy classes rest on (base class, service context, enums).
        /// </summary>
        List<GenerateProxyFileResult> GenerateAuxillaryFiles();

        GenerateProxyFileResult GenerateBaseClass();

        GenerateProxyFileResult GenerateServiceContext();

        GenerateProxyFileResult GenerateEnumsClass();

        /// <summary>
        /// Writes the enum of the option set (of the entity; null for a global one).
        /// </summary>
        GenerateProxyFileResult GenerateEnumProxyFile(EntityMetadata entity, OptionSetMetadata optionSet);

        /// <summary>
        /// True when the enum of the option set was generated.
        /// </summary>
        bool EnumGenerationFinishedFor(string optionSetName);

        /// <summary>
        /// Writes the proxy class of the entity into the project in its folder.
        /// </summary>
        Task<GenerateProxyFileResult> GenerateProxyClass(IOrganizationService service, EntityMetadata entityMetadata, string projectDirectoryPath);

        /// <summary>
        /// Writes the request classes of the organization's custom actions.
        /// </summary>
        Task<GenerateProxyFileResult> GenerateMessageRequestFile(IOrganizationService service, string projectDirectoryPath);
    }
}
