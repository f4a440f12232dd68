using System.Collections.Generic;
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
    }
}
