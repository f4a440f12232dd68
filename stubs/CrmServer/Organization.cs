// Stand-in for a Dynamics CRM organisation and its sign-in service: the organisation itself, its records held
// in memory by logical name and id, its users and their passwords, and its metadata from the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace CrmServer
{
    /// <summary>
    /// One CRM organisation. Records are kept as <see cref="Entity"/> objects; every read hands out copies.
    /// </summary>
    public class Organization
    {
        #region Member Variables

        private readonly Dictionary<string, Dictionary<Guid, Entity>> _records = new Dictionary<string, Dictionary<Guid, Entity>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _passwords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<(string LogicalName, Guid Id), Entity> _published = new Dictionary<(string, Guid), Entity>();
        private readonly object _lock = new object();

        #endregion

        #region Constructors

        public Organization(OrganizationData data, string url)
        {
            Data = data;
            Url = url.TrimEnd('/');

            Add(new Entity("organization", data.OrganizationId) { ["name"] = data.FriendlyName, ["initialversion"] = data.Version });
            Add(new Entity("businessunit", data.BusinessUnit.Id) { ["name"] = data.BusinessUnit.Name });
            foreach (UserData user in data.Users)
            {
                _passwords[user.UserName] = user.Password;
                Add(new Entity("systemuser", user.Id)
                {
                    ["domainname"] = user.UserName,
                    ["internalemailaddress"] = user.UserName,
                    ["firstname"] = user.FirstName,
                    ["lastname"] = user.LastName,
                    ["fullname"] = $"{user.FirstName} {user.LastName}".Trim(),
                    ["businessunitid"] = new EntityReference("businessunit", data.BusinessUnit.Id),
                    ["isdisabled"] = false
                });
            }
            foreach (PublisherData publisher in data.Publishers)
            {
                Add(new Entity("publisher", publisher.Id)
                {
                    ["uniquename"] = publisher.UniqueName,
                    ["friendlyname"] = publisher.FriendlyName,
                    ["customizationprefix"] = publisher.Prefix,
                    ["customizationoptionvalueprefix"] = publisher.OptionValuePrefix
                });
            }
            foreach (SolutionData solution in data.Solutions)
            {
                PublisherData publisher = data.Publishers.First(p => p.UniqueName == solution.Publisher);
                Add(new Entity("solution", solution.Id)
                {
                    ["uniquename"] = solution.UniqueName,
                    ["friendlyname"] = solution.FriendlyName,
                    ["version"] = solution.Version,
                    ["publisherid"] = new EntityReference("publisher", publisher.Id) { Name = publisher.FriendlyName },
                    ["ismanaged"] = solution.IsManaged,
                    ["isvisible"] = true
                });
            }
            AddCustomizations(data);
            AddRoles(data);
            AddPluginRegistration(data);
        }

        #endregion

        #region Properties

        public OrganizationData Data { get; }

        /// <summary>
        /// http://127.0.0.1:{port}/{UniqueName}
        /// </summary>
        public string Url { get; }

        public string UniqueName => Data.UniqueName;

        public Guid Id => Data.OrganizationId;

        public Guid BusinessUnitId => Data.BusinessUnit.Id;

        #endregion

        #region Users

        /// <summary>
        /// The user's systemuser record when the user name and password match, otherwise null.
        /// </summary>
        public Entity SignIn(string userName, string password)
        {
            if (userName == null || !_passwords.TryGetValue(userName, out string expected) || expected != password)
                return null;
            return All("systemuser").FirstOrDefault(u => string.Equals((string)u["domainname"], userName, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Records

        /// <summary>
        /// A copy of every record of the entity.
        /// </summary>
        public IList<Entity> All(string logicalName)
        {
            lock (_lock)
                return _records.TryGetValue(logicalName, out var table) ? table.Values.Select(Copy).ToList() : new List<Entity>();
        }

        /// <summary>
        /// A copy of the record, or null when there is none.
        /// </summary>
        public Entity Find(string logicalName, Guid id)
        {
            lock (_lock)
                return _records.TryGetValue(logicalName, out var table) && table.TryGetValue(id, out Entity record) ? Copy(record) : null;
        }

        public Guid Create(Entity entity, Guid userId)
        {
            Entity record = Copy(entity);
            if (record.Id == Guid.Empty)
                record.Id = entity.Attributes.TryGetValue(PrimaryIdAttribute(entity.LogicalName), out object id) && id is Guid given ? given : Guid.NewGuid();
            DateTime now = DateTime.UtcNow;
            var user = new EntityReference("systemuser", userId);
            record["createdon"] = now;
            record["modifiedon"] = now;
            record["createdby"] = user;
            record["modifiedby"] = user;
            lock (_lock)
            {
                if (Find(record.LogicalName, record.Id) != null)
                    throw Faults.Create(Faults.DuplicateRecord, "Cannot insert duplicate key.");
                Add(record);
            }
            return record.Id;
        }

        public Entity Retrieve(string logicalName, Guid id, ColumnSet columns)
        {
            return Select(Find(logicalName, id) ?? throw Faults.DoesNotExist(logicalName, id), columns);
        }

        public void Update(Entity entity, Guid userId)
        {
            lock (_lock)
            {
                if (Find(entity.LogicalName, entity.Id) == null)
                    throw Faults.DoesNotExist(entity.LogicalName, entity.Id);
                Entity record = _records[entity.LogicalName][entity.Id];
                foreach (KeyValuePair<string, object> attribute in entity.Attributes)
                    record[attribute.Key] = attribute.Value;
                record["modifiedon"] = DateTime.UtcNow;
                record["modifiedby"] = new EntityReference("systemuser", userId);
            }
        }

        public void Delete(string logicalName, Guid id)
        {
            lock (_lock)
            {
                if (Find(logicalName, id) == null)
                    throw Faults.DoesNotExist(logicalName, id);
                _records[logicalName].Remove(id);
            }
        }

        /// <summary>
        /// Publishes the record: a copy of it as it is now, stamped with publishedon, becomes its published state.
        /// </summary>
        public void Publish(string logicalName, Guid id)
        {
            lock (_lock)
            {
                Entity record = Find(logicalName, id) ?? throw Faults.DoesNotExist(logicalName, id);
                record["publishedon"] = DateTime.UtcNow;
                _published[(logicalName.ToLowerInvariant(), id)] = record;
            }
        }

        /// <summary>
        /// A copy of the record as it was last published, or null when it never was.
        /// </summary>
        public Entity FindPublished(string logicalName, Guid id)
        {
            lock (_lock)
                return _published.TryGetValue((logicalName.ToLowerInvariant(), id), out Entity record) ? Copy(record) : null;
        }

        /// <summary>
        /// The record with only the columns asked for, and always its primary id; its lookups name the records
        /// they point to, as CRM's do.
        /// </summary>
        public Entity Select(Entity record, ColumnSet columns)
        {
            var result = new Entity(record.LogicalName, record.Id);
            foreach (KeyValuePair<string, object> attribute in Columns(record, columns))
                result[attribute.Key] = attribute.Value is EntityReference reference && reference.Name == null ? Named(reference) : attribute.Value;
            result[PrimaryIdAttribute(record.LogicalName)] = record.Id;
            return result;
        }

        /// <summary>
        /// The record's attributes that the column set names.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, object>> Columns(Entity record, ColumnSet columns)
        {
            return record.Attributes.Where(a => columns != null && (columns.AllColumns || columns.Columns.Contains(a.Key, StringComparer.OrdinalIgnoreCase)));
        }

        public string PrimaryIdAttribute(string logicalName)
        {
            // A form's key is CRM's one exception to "<entity>id" among the records kept here.
            return Data.Entities.FirstOrDefault(e => e.LogicalName == logicalName)?.PrimaryIdAttribute ?? (logicalName == "systemform" ? "formid" : logicalName + "id");
        }

        public string PrimaryNameAttribute(string logicalName)
        {
            return Data.Entities.FirstOrDefault(e => e.LogicalName == logicalName)?.PrimaryNameAttribute ?? (logicalName == "systemuser" ? "fullname" : "name");
        }

        /// <summary>
        /// A copy of the lookup with the name of the record it points to, when that record has one.
        /// </summary>
        private EntityReference Named(EntityReference reference)
        {
            Entity target = reference.LogicalName == null ? null : Find(reference.LogicalName, reference.Id);
            return new EntityReference(reference.LogicalName, reference.Id) { Name = target?.GetAttributeValue<string>(PrimaryNameAttribute(reference.LogicalName)) };
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The sitemap, the dashboards, the charts and the web resources of the data file.
        /// </summary>
        private void AddCustomizations(OrganizationData data)
        {
            if (data.SiteMap != null)
                Add(new Entity("sitemap", Guid.NewGuid()) { ["sitemapname"] = "SiteMap", ["sitemapxml"] = data.SiteMap });
            foreach (DashboardData dashboard in data.Dashboards)
                Add(new Entity("systemform", dashboard.Id) { ["name"] = dashboard.Name, ["type"] = new OptionSetValue(0), ["objecttypecode"] = "none", ["formxml"] = dashboard.FormXml });
            foreach (ChartData chart in data.Charts)
                Add(new Entity(chart.User ? "userqueryvisualization" : "savedqueryvisualization", chart.Id) { ["name"] = chart.Name, ["primaryentitytypecode"] = chart.Entity, ["datadescription"] = chart.DataDescription, ["presentationdescription"] = chart.PresentationDescription });
            foreach (WebResourceData webResource in data.WebResources)
            {
                Add(new Entity("webresource", webResource.Id == Guid.Empty ? Guid.NewGuid() : webResource.Id)
                {
                    ["name"] = webResource.Name,
                    ["displayname"] = webResource.Name,
                    ["webresourcetype"] = new OptionSetValue(webResource.Type),
                    ["content"] = webResource.Content
                });
            }
        }

        /// <summary>
        /// The roles of the data file, with their privileges as roleprivileges rows (roleid, privilegeid and
        /// privilegedepthmask: 1 Basic, 2 Local, 4 Deep, 8 Global).
        /// </summary>
        private void AddRoles(OrganizationData data)
        {
            foreach (RoleData role in data.Roles)
            {
                Add(new Entity("role", role.Id)
                {
                    ["name"] = role.Name,
                    ["businessunitid"] = new EntityReference("businessunit", data.BusinessUnit.Id) { Name = data.BusinessUnit.Name }
                });
                foreach (string privilege in role.Privileges)
                {
                    string[] parts = privilege.Split(':');
                    var depth = (Microsoft.Crm.Sdk.Messages.PrivilegeDepth)Enum.Parse(typeof(Microsoft.Crm.Sdk.Messages.PrivilegeDepth), parts[1]);
                    Add(Messages.RolePrivilegeRow(role.Id, Messages.PrivilegeId(parts[0]), depth));
                }
            }
        }

        /// <summary>
        /// The messages and their filters that steps can be registered on, and the registered assemblies, plug-in
        /// types and steps.
        /// </summary>
        private void AddPluginRegistration(OrganizationData data)
        {
            foreach (SdkMessageData message in data.SdkMessages)
            {
                Add(new Entity("sdkmessage", message.Id) { ["name"] = message.Name, ["isprivate"] = false });
                foreach (SdkMessageFilterData filter in message.Filters)
                {
                    Add(new Entity("sdkmessagefilter", filter.Id)
                    {
                        ["sdkmessageid"] = new EntityReference("sdkmessage", message.Id) { Name = message.Name },
                        ["primaryobjecttypecode"] = filter.PrimaryObjectTypeCode,
                        ["secondaryobjecttypecode"] = filter.SecondaryObjectTypeCode,
                        ["iscustomprocessingstepallowed"] = true
                    });
                }
            }
            foreach (PluginAssemblyData assembly in data.PluginAssemblies)
            {
                Add(new Entity("pluginassembly", assembly.Id) { ["name"] = assembly.Name, ["version"] = assembly.Version });
                foreach (PluginTypeData type in assembly.Types)
                {
                    Add(new Entity("plugintype", type.Id)
                    {
                        ["name"] = type.TypeName,
                        ["typename"] = type.TypeName,
                        ["friendlyname"] = type.TypeName,
                        ["pluginassemblyid"] = new EntityReference("pluginassembly", assembly.Id) { Name = assembly.Name }
                    });
                }
            }
            DateTime createdOn = DateTime.UtcNow;
            foreach (StepData step in data.Steps)
            {
                SdkMessageData message = data.SdkMessages.First(m => m.Name == step.Message);
                PluginTypeData type = data.PluginAssemblies.SelectMany(a => a.Types).First(t => t.TypeName == step.PluginType);
                Add(new Entity("sdkmessageprocessingstep", step.Id)
                {
                    ["name"] = step.Name,
                    ["plugintypeid"] = new EntityReference("plugintype", type.Id) { Name = type.TypeName },
                    ["sdkmessageid"] = new EntityReference("sdkmessage", message.Id) { Name = message.Name },
                    ["sdkmessagefilterid"] = new EntityReference("sdkmessagefilter", message.Filters.First(f => f.PrimaryObjectTypeCode == step.Entity).Id),
                    ["stage"] = new OptionSetValue(step.Stage),
                    ["rank"] = step.Rank,
                    ["mode"] = new OptionSetValue(0),
                    ["supporteddeployment"] = new OptionSetValue(0),
                    ["statuscode"] = new OptionSetValue(1),
                    ["createdon"] = createdOn
                });
            }
        }

        private void Add(Entity record)
        {
            record[PrimaryIdAttribute(record.LogicalName)] = record.Id;
            // CRM keeps a step's plug-in type also as its event handler, which the steps are queried by.
            if (record.LogicalName == "sdkmessageprocessingstep" && !record.Contains("eventhandler") && record.GetAttributeValue<EntityReference>("plugintypeid") is EntityReference type)
                record["eventhandler"] = type;
            if (record.LogicalName == "webresource" && !record.Contains("ishidden"))
                record["ishidden"] = new BooleanManagedProperty(false); // as CRM: listed unless hidden
            if (!_records.TryGetValue(record.LogicalName, out var table))
                _records[record.LogicalName] = table = new Dictionary<Guid, Entity>();
            table[record.Id] = record;
        }

        private static Entity Copy(Entity record)
        {
            var copy = new Entity(record.LogicalName, record.Id);
            foreach (KeyValuePair<string, object> attribute in record.Attributes)
                copy[attribute.Key] = attribute.Value;
            return copy;
        }

        #endregion
    }
}
