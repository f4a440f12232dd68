using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// Settings that belong to one kind of linked project.
    /// </summary>
    public abstract class ProjectSettingsBase
    {
        public ProjectSettingsBase Clone()
        {
            return (ProjectSettingsBase)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(this), GetType());
        }
    }

    /// <summary>
    /// A plug-in (or workflow activity) assembly project, and how it is merged with ILMerge before it is registered.
    /// </summary>
    public class PluginSettings : ProjectSettingsBase
    {
        #region Properties

        /// <summary>
        /// The assembly of the project registered in CRM (an empty id until it is registered).
        /// </summary>
        public PluginAssemblyRegistration PluginAssembly { get; set; } = new PluginAssemblyRegistration();

        public bool UseILMerge { get; set; }

        public string ILMergeOuputDirectory { get; set; }

        public string ILMergeOutputAssemblyName { get; set; }

        public bool CopyAttributes { get; set; }

        public bool Closed { get; set; }

        public bool Log { get; set; }

        public bool ProduceDebugInfo { get; set; }

        public bool AllowDuplicateTypes { get; set; }

        public bool AllowDuplicateResources { get; set; }

        public bool OverrideCRMReferenceDirectory { get; set; }

        public string CrmReferenceDirectory { get; set; }

        public bool OverrideTargetFrameworkLocation { get; set; }

        public string TargetFrameworkLocation { get; set; }

        public List<ILMergeDuplicateType> DuplicateTypes { get; set; } = new List<ILMergeDuplicateType>();

        public List<ILMergeReferenceDirectory> ReferenceDirectories { get; set; } = new List<ILMergeReferenceDirectory>();

        public List<AssemblyReference> AssemblyReferences { get; set; } = new List<AssemblyReference>();

        #endregion
    }

    /// <summary>
    /// The CRM plug-in assembly a project is registered as.
    /// </summary>
    public class PluginAssemblyRegistration
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// True once the assembly was registered in CRM.
        /// </summary>
        [JsonIgnore]
        public bool IsRegistered => Id != Guid.Empty;
    }

    /// <summary>
    /// A type that ILMerge may find in more than one of the merged assemblies.
    /// </summary>
    public class ILMergeDuplicateType
    {
        public string TypeName { get; set; }
    }

    /// <summary>
    /// A folder ILMerge looks in for referenced assemblies.
    /// </summary>
    public class ILMergeReferenceDirectory
    {
        public string FilePath { get; set; }
    }

    /// <summary>
    /// An assembly the plug-in project references, and whether it is merged into the plug-in assembly.
    /// </summary>
    public class AssemblyReference
    {
        public string Name { get; set; }

        public bool IncludeInILMerge { get; set; }
    }

    /// <summary>
    /// A Silverlight project, published as a XAP web resource.
    /// </summary>
    public class SilverlightSettings : ProjectSettingsBase
    {
        /// <summary>
        /// Id of the web resource in CRM, once the XAP is linked.
        /// </summary>
        public Guid? CrmId { get; set; }
    }

    /// <summary>
    /// A web site project of web resources.
    /// </summary>
    public class WebsiteSettings : ProjectSettingsBase
    {
    }

    /// <summary>
    /// A reports project.
    /// </summary>
    public class ReportSettings : ProjectSettingsBase
    {
    }

    /// <summary>
    /// A class library that is neither a plug-in nor a web site.
    /// </summary>
    public class ApplicationAssemblySettings : ProjectSettingsBase
    {
    }
}
