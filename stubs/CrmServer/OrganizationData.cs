// Stand-in for a Dynamics CRM organisation and its sign-in service: the shape of the data file
// (Data/organization.json) that holds the organisations it starts with.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace CrmServer
{
    /// <summary>
    /// The data file: one or more organisations, each served under /{UniqueName}.
    /// </summary>
    public class OrganizationDataFile
    {
        public List<OrganizationData> Organizations { get; set; } = new List<OrganizationData>();

        /// <summary>
        /// The data file shipped beside the stand-in (its code base: test runners may run a shadow copy).
        /// </summary>
        public static string DefaultPath => Path.Combine(Path.GetDirectoryName(new Uri(typeof(OrganizationDataFile).Assembly.CodeBase).LocalPath), "Data", "organization.json");

        public static OrganizationDataFile Load(string path = null)
        {
            return JsonConvert.DeserializeObject<OrganizationDataFile>(File.ReadAllText(path ?? DefaultPath));
        }
    }

    public class OrganizationData
    {
        public string UniqueName { get; set; }
        public string FriendlyName { get; set; }
        public Guid OrganizationId { get; set; }
        public string TenantId { get; set; }
        public string Version { get; set; }
        public NamedData BusinessUnit { get; set; }
        public List<UserData> Users { get; set; } = new List<UserData>();
        public List<PublisherData> Publishers { get; set; } = new List<PublisherData>();
        public List<SolutionData> Solutions { get; set; } = new List<SolutionData>();
        public List<EntityData> Entities { get; set; } = new List<EntityData>();
        public List<OptionSetData> OptionSets { get; set; } = new List<OptionSetData>();

        /// <summary>
        /// The sitemap's XML (its one sitemap record).
        /// </summary>
        public string SiteMap { get; set; }

        /// <summary>
        /// The system dashboards (systemform records of type 0) with their form XML.
        /// </summary>
        public List<DashboardData> Dashboards { get; set; } = new List<DashboardData>();

        /// <summary>
        /// The charts (savedqueryvisualization records, or userqueryvisualization ones when User is set).
        /// </summary>
        public List<ChartData> Charts { get; set; } = new List<ChartData>();

        public List<WebResourceData> WebResources { get; set; } = new List<WebResourceData>();

        public List<RoleData> Roles { get; set; } = new List<RoleData>();
        public List<SdkMessageData> SdkMessages { get; set; } = new List<SdkMessageData>();
        public List<PluginAssemblyData> PluginAssemblies { get; set; } = new List<PluginAssemblyData>();
        public List<StepData> Steps { get; set; } = new List<StepData>();
    }

    public class NamedData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class DashboardData : NamedData
    {
        public string FormXml { get; set; }
    }

    /// <summary>
    /// A chart of an entity: its data (fetch) and presentation descriptions; a user's chart when User is set.
    /// </summary>
    public class ChartData : NamedData
    {
        public string Entity { get; set; }
        public bool User { get; set; }
        public string DataDescription { get; set; }
        public string PresentationDescription { get; set; }
    }

    /// <summary>
    /// A web resource: its id (a new one when none is given), name, type (webresourcetype: 5 PNG, 6 JPG, 7 GIF,
    /// 10 ICO...) and its content in base 64.
    /// </summary>
    public class WebResourceData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// A root security role of the business unit and its privileges, each "{privilege name}:{depth}", the depth a
    /// PrivilegeDepth name (Basic, Local, Deep, Global); the entities' privileges are named prv{Type}{entity}.
    /// </summary>
    public class RoleData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<string> Privileges { get; set; } = new List<string>();
    }

    public class UserData
    {
        public Guid Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class PublisherData
    {
        public Guid Id { get; set; }
        public string UniqueName { get; set; }
        public string FriendlyName { get; set; }
        public string Prefix { get; set; }
        public int OptionValuePrefix { get; set; }
    }

    public class SolutionData
    {
        public Guid Id { get; set; }
        public string UniqueName { get; set; }
        public string FriendlyName { get; set; }
        public string Version { get; set; }
        public string Publisher { get; set; }
        public bool IsManaged { get; set; }
    }

    /// <summary>
    /// Entity metadata: the entity and a few of its attributes.
    /// </summary>
    public class EntityData
    {
        public string LogicalName { get; set; }
        public string DisplayName { get; set; }
        public int ObjectTypeCode { get; set; }
        public string IconSmallName { get; set; }
        public string PrimaryIdAttribute { get; set; }
        public string PrimaryNameAttribute { get; set; }
        public List<AttributeData> Attributes { get; set; } = new List<AttributeData>();
    }

    /// <summary>
    /// An attribute; Type is an AttributeTypeCode name (String, Picklist, Lookup, ...). A Picklist has its own
    /// Options or names a global OptionSet; a Lookup or Customer names its Targets.
    /// </summary>
    public class AttributeData
    {
        public string LogicalName { get; set; }
        public string Type { get; set; }
        public string DisplayName { get; set; }
        public int? MaxLength { get; set; }
        public List<string> Targets { get; set; }
        public List<OptionData> Options { get; set; }
        public string OptionSet { get; set; }
    }

    /// <summary>
    /// A global option set.
    /// </summary>
    public class OptionSetData
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public List<OptionData> Options { get; set; } = new List<OptionData>();
    }

    public class OptionData
    {
        public int Value { get; set; }
        public string Label { get; set; }
    }

    /// <summary>
    /// A message that plug-in steps can be registered on, with its filters: the entities it is for.
    /// </summary>
    public class SdkMessageData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<SdkMessageFilterData> Filters { get; set; } = new List<SdkMessageFilterData>();
    }

    public class SdkMessageFilterData
    {
        public Guid Id { get; set; }
        public string PrimaryObjectTypeCode { get; set; }
        public string SecondaryObjectTypeCode { get; set; } = "none";
    }

    /// <summary>
    /// A registered plug-in assembly and its plug-in types.
    /// </summary>
    public class PluginAssemblyData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public List<PluginTypeData> Types { get; set; } = new List<PluginTypeData>();
    }

    public class PluginTypeData
    {
        public Guid Id { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// A registered plug-in step: its plug-in type (by type name), message and entity, stage and rank.
    /// </summary>
    public class StepData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string PluginType { get; set; }
        public string Message { get; set; }
        public string Entity { get; set; }
        public int Stage { get; set; }
        public int Rank { get; set; }
    }
}
