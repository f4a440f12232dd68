/*
 * Builds the tree of server items a user can add to the current project and binds it to the
 * TreeListResources control. The items loaded depend on the project settings type: website
 * projects load web resources, charts, dashboards, sitemaps, email templates, views, processes and
 * plugin assemblies; report projects load reports; every project that is not a report project also
 * loads entity proxy classes. Each record becomes a RecordDataNode or ProxyClassNode under a
 * category node, paired with any local file already linked to that record. Most result lists are
 * cached in form fields and queried only while those fields are null, so a second load reuses
 * them. After binding, a check pass marks which tree nodes should start checked.
 */
#pragma warning disable VSTHRD010

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using SS.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using UserChart = WelveLio.Common.ProxyClasses.UserChart;
using SystemChart = WelveLio.Common.ProxyClasses.SystemChart;
using View = WelveLio.Common.ProxyClasses.View;
using IXrmToolkitFile = WelveLio.Common.ApplicationObjects.FileBase;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// Add project items form
    /// </summary>
    public partial class frmAddProjectItems : XtraForm
    {
        /// <summary>
        /// Load resources
        /// </summary>
        /// <returns>Task</returns>
        private async Task LoadItems(IOrganizationService organizationService = null)
        {
            // A service passed in replaces the stored one; with no argument the stored service is
            // kept, so callers can reload with the existing connection.
            this.service = organizationService ?? this.service;
            try
            {
                #region Get Proxies

                // With still no service, a new one is opened from the connection info before any
                // query runs, because every later query goes through this.service.
                if (this.service == null)
                    this.service = await _connectionInfo.CreateNewOrganizationServiceAsync();

                //Create a new data source
                DataNodeBase dataSource = new DataNodeBase("DataSource");
                // Guid.Empty here means no solution filter: the web resource and report queries
                // below then read every record instead of joining on solution components.
                Guid solutionID = Guid.Empty;
                Solution solution = this.LookUpEditSolution.EditValue as Solution;
                // The name check ignores case, so a solution named "Default" or "DEFAULT" is
                // treated the same as having no solution selected.
                if (solution != null && solution.Name.ToLower() != "default")
                    solutionID = solution.Id;

                BitFactory.Logging.AssemblyLogger.LogInfo($"SolutionID: {solutionID.ToString()}");

                #region Website Project

                // Everything inside this block fills parentNodes, keyed by file category, and the
                // whole dictionary is attached to dataSource only at the end of the block.
                if (_crmProject.ProjectSettings is WebsiteSettings)
                {
                    this.UpdateLoadingPanelCaption("Loading Web Resources...");

                    // Holds one category node per file category, so each record is filed under the
                    // single node for its category rather than creating a new one each time.
                    Dictionary<eFileCategory, DataNodeBase> parentNodes = new Dictionary<eFileCategory, DataNodeBase>();
                    // Only web resources whose type is in this list become tree nodes; resources
                    // of any other type are skipped in the parsing loop below.
                    List<WebResource.eType> validResourceTypes = new List<WebResource.eType>();
                    validResourceTypes.Add(WebResource.eType.HtmlResource);
                    validResourceTypes.Add(WebResource.eType.XslResource);
                    validResourceTypes.Add(WebResource.eType.JScriptResource);
                    validResourceTypes.Add(WebResource.eType.CascadingStyleSheet);
                    validResourceTypes.Add(WebResource.eType.ImageGIF);
                    validResourceTypes.Add(WebResource.eType.ImageJPG);
                    validResourceTypes.Add(WebResource.eType.ImagePNG);
                    validResourceTypes.Add(WebResource.eType.ImageIcon);
                    validResourceTypes.Add(WebResource.eType.SilverlightApplication);
                    validResourceTypes.Add(WebResource.eType.XmlResource);
                    validResourceTypes.Add(WebResource.eType.XapResource);
                    validResourceTypes.Add(WebResource.eType.ImageSVG);

                    BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving Web Resources.");

                    try
                    {
                        List<WebResource> webResources = new List<WebResource>();

                        // With a solution selected, the query joins web resources to solution
                        // components on the web resource id and keeps only components of that
                        // solution; otherwise all non-hidden web resources are read, sorted by
                        // name.
                        if (solutionID != Guid.Empty)
                        {
                            var results = await (
                                from r in service.Queryable<WebResource>(new ColumnSet("name", "description", "displayname", "webresourcetype"), true)
                                join sc in service.Queryable<SolutionComponent>() on r.WebResourceIdentifierId equals sc.Regarding
                                where sc.Solution.Id == solutionID
                                where r.Hidden.Value == false
                                orderby r.Name
                                select new WebResource())
                                .ToListAsync();

                            webResources = results;

                        }
                        else
                        {
                            var results = await (
                                from r in service.Queryable<WebResource>(new ColumnSet("name", "description", "displayname", "webresourcetype"), true)
                                where r.Hidden.Value == false
                                orderby r.Name
                                select new WebResource())
                                .ToListAsync();

                            webResources = results;
                        }

                        BitFactory.Logging.AssemblyLogger.LogInfo($"{webResources.Count} web resources found");
                        BitFactory.Logging.AssemblyLogger.LogInfo("Parsing each web resource.");

                        // The organization's linked files are read once here and searched for each
                        // resource inside the loop, matching on the CRM record id.
                        var allLinkedFiles = _crmOrganization.AllFiles;

                        // Node building runs on a worker task; the await resumes this method only
                        // after every resource has been filed, so parentNodes is complete before
                        // charts are added.
                        await Task.Run(() =>
                        {
                            foreach (WebResource wr in webResources)
                            {
                                //Add new resource to the data node parent
                                if (validResourceTypes.Contains(wr.WebResourceType.Value))
                                {
                                    // The category and toolkit file type both come from attributes
                                    // declared on the web resource type enum value, so the enum
                                    // definition controls which tree node and file mapping each
                                    // resource gets.
                                    eFileCategory category = FileHelper.EnumHelper<WebResource.eType>.GetAttributeOfType<eFileCategory>(wr.WebResourceType.Value);
                                    eXrmToolkitFileType fileMapping = FileHelper.EnumHelper<WebResource.eType>.GetAttributeOfType<eXrmToolkitFileType>(wr.WebResourceType.Value);

                                    //If the parent node does not exist then add it
                                    if (parentNodes.ContainsKey(category) == false)
                                        parentNodes.Add(category, new CategoryDataNode(category));

                                    // A resource with no linked local file gets a null file here,
                                    // which the node receives as-is.
                                    var linkedFile = allLinkedFiles.FirstOrDefault(f => f.CrmId == wr.Id) as IXrmToolkitFile;
                                    parentNodes[category].AddNode(new RecordDataNode(wr.Name, wr, linkedFile, fileMapping));
                                }
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading or parsing web resources is logged and
                        // swallowed, so the rest of the website load still continues with whatever
                        // categories were already filed.
                        BitFactory.Logging.AssemblyLogger.LogException(ex, BitFactory.Logging.LogSeverity.Critical, "Error Loading Web Resources");
                    }

                    #region User Charts

                    // User charts are fetched only on the first load; later loads reuse the cached
                    // list, so charts created on the server afterwards do not appear until the
                    // field is cleared.
                    if (_userCharts == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving user charts.");
                        this.UpdateLoadingPanelCaption("Loading User charts...");

                        List<UserChart> results = await service.Queryable<UserChart>()
                           .Select(c => new UserChart() { Name = c.Name, Description = c.Description })
                           .ToListAsync();

                        _userCharts = results;

                        BitFactory.Logging.AssemblyLogger.LogInfo($"{_userCharts.Count} charts found");
                    }

                    // The user chart category node must exist before LoadCustomCharts runs, since
                    // that method receives parentNodes to file the charts under this category.
                    parentNodes.Add(Common.eFileCategory.UserChart, new CategoryDataNode(Common.eFileCategory.UserChart));

                    #region Parse Charts

                    BitFactory.Logging.AssemblyLogger.LogInfo("Parse through each chart.");

                    // LoadCustomCharts is given the same category dictionary and is awaited so its
                    // nodes are in place before the system chart category is added.
                    await LoadCustomCharts(parentNodes);

                    #endregion

                    #endregion

                    #region System Charts

                    // System charts use the same cache-on-first-load rule as user charts.
                    if (_systemCharts == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving system charts");
                        this.UpdateLoadingPanelCaption("Loading System charts...");

                        List<SystemChart> results = await service.Queryable<SystemChart>()
                           .Select(c => new SystemChart() { Name = c.Name, Description = c.Description })
                           .ToListAsync();

                        _systemCharts = results;

                        int count = _systemCharts.Count;
                        BitFactory.Logging.AssemblyLogger.LogInfo(count.ToString() + " charts found.");
                    }

                    #region Parse Charts

                    BitFactory.Logging.AssemblyLogger.LogInfo("Parse through each chart.");

                    // As with user charts, the category node is added first and LoadSystemCharts
                    // then files the charts into it.
                    parentNodes.Add(eFileCategory.SystemChart, new CategoryDataNode(eFileCategory.SystemChart));
                    await LoadSystemCharts(parentNodes);

                    // The dashboard category is created unconditionally, so it appears in the tree
                    // even when no dashboards are found.
                    parentNodes.Add(eFileCategory.SystemDashboard, new CategoryDataNode(eFileCategory.SystemDashboard));

                    #region Load Entity Metas

                    // Only system forms of the dashboard type are read, with just their object
                    // type code and name projected, and the list is cached for later loads.
                    if (_systemForms == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving Entity Info's for Javascript Intellisense Files.");
                        this.UpdateLoadingPanelCaption("Loading JavaScript intellisense files...");

                        var forms = service.Queryable<SystemForm>()
                             .Where(f => f.FormType == SystemForm.eType.Dashboard)
                             .Select(f => new SystemForm() { ObjectTypeCode2 = f.ObjectTypeCode2, Name = f.Name });

                        List<SystemForm> results = await forms.ToListAsync();

                        _systemForms = results;
                    }

                    // Each dashboard is matched to a linked local file by its record id and filed
                    // under the dashboard category with the dashboard XML file type.
                    foreach (SystemForm dashboard in _systemForms)
                    {
                        var file = (FileBase) _crmOrganization.FindFile(dashboard.Id);
                        parentNodes[eFileCategory.SystemDashboard].AddNode(new RecordDataNode(dashboard.Name, dashboard, file, eXrmToolkitFileType.DashboardXMLFile));
                    }

                    #endregion

                    #endregion

                    #endregion

                    #region Sitemap

                    //Load the entity info
                    BitFactory.Logging.AssemblyLogger.LogInfo("Waiting for entity metadata to load");
                    this.UpdateLoadingPanelCaption("Loading Entity Metadata (this may take a while)");
                    // Entity metadata comes from the cache controller rather than a direct query;
                    // this list is reused below to name the per-entity groups under system and
                    // user views.
                    List<EntityMetadata> entityMetas = await _cacheController.LoadLiteMetadatasAsync(service);

                    await Task.Run(() =>
                    {
                    });

                    // Sitemaps are built only once per form: app module sitemaps first, then every
                    // sitemap record, all collected into the cached _sitemaps list.
                    if (_sitemaps == null)
                    {
                        _sitemaps = new List<SiteMap>();

                        // If the app module query or any sitemap retrieval fails, the exception is
                        // dropped and the sitemaps gathered so far stay in the list, so loading
                        // moves on to the sitemap records query.
                        try
                        {
                            //There are some CRM installations that fail to load the following query. In these cases I am just going to move to loading the default sitemap. 
                            List<AppModuleComponent> appModuleComponents = service.Queryable<AppModuleComponent>()
                                .Where(a => a.ObjectTypeCode2 == AppModuleComponent.eComponentType.SiteMap)
                                .ToList();

                            foreach (AppModuleComponent dataObject in appModuleComponents)
                            {
                                SiteMap sitemap = service.RetrieveProxy<SiteMap>(dataObject.Object, new ColumnSet(true));
                                _sitemaps.Add(sitemap);
                            }
                        }
                        catch (Exception)
                        {
                            //Just swallow the exception
                        }

                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving Sitemap");
                        this.UpdateLoadingPanelCaption("Loading Sitemap...");

                        // Every sitemap record is read with all columns, independent of the app
                        // module results above.
                        List<SiteMap> sitemaps = await (
                            from s in service.Queryable<SiteMap>(new ColumnSet(true), false)
                            select s)
                            .ToListAsync();

                        for (var i = 0; i < sitemaps.Count; i++)
                        {
                            // Sitemaps from this query are named by position: with three records
                            // they become "Default", "Default1" and "Default2", since index 0 gets
                            // no suffix.
                            sitemaps[i].SiteMapName = "Default" + (i > 0 ? i.ToString() : "");
                            _sitemaps.Add(sitemaps[i]);
                        }
                    }

                    // LoadSiteMaps receives parentNodes and files the cached sitemaps into it.
                    await LoadSiteMaps(parentNodes);

                    #endregion
                    #region Email Templates

                    // Email templates are cached like the other lists, with only id, title and
                    // description projected.
                    if (_emailTemplates == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving email templates");
                        this.UpdateLoadingPanelCaption("Loading Email Templates...");

                        List<EmailTemplate> results = await (
                            from t in service.Queryable<EmailTemplate>()
                            select new EmailTemplate() { EmailTemplateId = t.EmailTemplateId, Title = t.Title, Description = t.Description })
                            .ToListAsync();

                        _emailTemplates = results;
                    }

                    // The email template category is only added when at least one template exists,
                    // so an empty list leaves no empty category in the tree.
                    if (_emailTemplates.Any())
                        parentNodes.Add(eFileCategory.EmailTemplate, new CategoryDataNode(eFileCategory.EmailTemplate));

                    #endregion
                    #region Parse Templates

                    BitFactory.Logging.AssemblyLogger.LogInfo("Parse through each email template.");

                    // TryGetValue leaves parentNode null when no template category was added,
                    // which only happens when the template list is empty, so the loop never runs
                    // against a null parent.
                    await Task.Run(() =>
                    {
                        //Start parsing the email templates
                        parentNodes.TryGetValue(eFileCategory.EmailTemplate, out DataNodeBase parentNode);

                        // Each template is linked to a local email template file by record id and
                        // filed by its title.
                        foreach (EmailTemplate template in _emailTemplates)
                        {
                            var linkedFile = _crmOrganization.FindFile<EmailTemplateFile>(template.Id);
                            parentNode.AddNode(new RecordDataNode(template.Title, template, linkedFile, eXrmToolkitFileType.EmailTemplate));
                        }
                    });

                    #endregion
                    #region Forms / Views

                    #region Queries

                    // System views (saved queries) are cached with id, name, description and the
                    // entity type they return.
                    if (_savedQueries == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving global views");
                        this.UpdateLoadingPanelCaption("Retrieving global views...");

                        List<View> savedQueries = await (
                            from t in service.Queryable<View>()
                            select new View() { ViewId = t.ViewId, Name = t.Name, Description = t.Description, ReturnedType = t.ReturnedType })
                            .ToListAsync();

                        _savedQueries = savedQueries;
                    }

                    // User views are cached separately, also keeping the owner, which is later
                    // shown in each user view's label.
                    if (_userQueries == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving global views");
                        this.UpdateLoadingPanelCaption("Retrieving global views...");

                        var results = await (
                            from t in service.Queryable<SavedView>()
                            select new SavedView()
                            {
                                UserQueryId = t.UserQueryId,
                                Name = t.Name,
                                Description = t.Description,
                                ReturnedType = t.ReturnedType,
                                Owner = t.Owner
                            })
                            .ToListAsync();

                        _userQueries = results;
                    }

                    #endregion

                    // One shared Queries category holds both view kinds; it is added when either
                    // list has any items, which the two blocks below rely on when they index
                    // parentNodes by this key.
                    if (_savedQueries.Any() || _userQueries.Any())
                        parentNodes.Add(eFileCategory.Queries, new CategoryDataNode(eFileCategory.Queries));

                    #region Parse Queries

                    // System views are grouped under a "System Views" node, with one child group
                    // per returned entity type.
                    if (_savedQueries.Any())
                    {
                        // Maps an entity logical name to its group node, so every view of the same
                        // entity lands in one group created on first sight.
                        Dictionary<string, DataNodeBase> groupNodes = new Dictionary<string, DataNodeBase>();

                        GroupDataNode groupNode = new GroupDataNode("System Views");

                        parentNodes[eFileCategory.Queries].AddNode(groupNode);

                        BitFactory.Logging.AssemblyLogger.LogInfo("Parse through the global views...");
                        foreach (View view in _savedQueries)
                        {
                            DataNodeBase node = null;

                            // A view whose entity already has a group reuses it; otherwise the
                            // group is created from the entity metadata.
                            if (groupNodes.ContainsKey(view.ReturnedType) == true)
                                node = groupNodes[view.ReturnedType];
                            else
                            {
                                // When the returned entity has no entry in the loaded metadata, no
                                // group is created and node stays null.
                                EntityMetadata eMetadata = entityMetas.FirstOrDefault(e => e.LogicalName == view.ReturnedType);

                                if (eMetadata != null)
                                {
                                    node = new GroupDataNode(eMetadata.GetControlDisplayName() + " (" + eMetadata.LogicalName + ")");
                                    groupNodes.Add(eMetadata.LogicalName, node);
                                    groupNode.AddNode(node);
                                }
                            }

                            // Views without a group node are not added to the tree at all.
                            if (node != null)
                            {
                                SavedQuery linkedFile = _crmOrganization.FindFile<SavedQuery>(view.Id);
                                node.AddNode(new RecordDataNode(view.Name, view, linkedFile, eXrmToolkitFileType.GlobalView));
                            }
                        }
                    }

                    // User views follow the same per-entity grouping as system views, under a
                    // separate "User Views" node and with their own group map.
                    if (_userQueries.Any())
                    {
                        Dictionary<string, DataNodeBase> groupNodes = new Dictionary<string, DataNodeBase>();

                        GroupDataNode groupNode = new GroupDataNode("User Views");

                        parentNodes[eFileCategory.Queries].AddNode(groupNode);

                        BitFactory.Logging.AssemblyLogger.LogInfo("Parse through the user views...");
                        foreach (SavedView view in _userQueries)
                        {
                            DataNodeBase node = null;

                            if (groupNodes.ContainsKey(view.ReturnedType) == true)
                                node = groupNodes[view.ReturnedType];
                            else
                            {
                                EntityMetadata eMetadata = entityMetas.FirstOrDefault(e => e.LogicalName == view.ReturnedType);

                                if (eMetadata != null)
                                {
                                    node = new GroupDataNode(eMetadata.GetControlDisplayName() + " (" + eMetadata.LogicalName + ")");
                                    groupNodes.Add(eMetadata.LogicalName, node);
                                    groupNode.AddNode(node);
                                }
                            }

                            if (node != null)
                            {
                                UserQuery linkedFile = _crmOrganization.FindFile<UserQuery>(view.Id);
                                // User view labels append the owner name, so a view "Open Cases"
                                // owned by "Sales Team" is shown as "Open Cases (Sales Team)".
                                node.AddNode(new RecordDataNode(view.Name + " (" + view.Owner.Name + ")", view, linkedFile, eXrmToolkitFileType.UserView));
                            }
                        }
                    }
                    #endregion
                    #endregion
                    #region Workflows

                    #region Get Workflows

                    // Processes are cached on first load and limited to workflow and modern flow
                    // categories whose type is a definition.
                    if (_processes == null)
                    {
                        BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving processes...");
                        this.UpdateLoadingPanelCaption("Loading processes...");

                        List<Process> processes = await service.Queryable<Process>()
                           .Where(p => (p.Category == Process.eCategory.Workflow || p.Category == Process.eCategory.ModernFlow) && p.Type == Process.eType.Definition)
                           .Select(p => new Process() { ProcessId = p.ProcessId, ProcessName = p.ProcessName, Description = p.Description, Category = p.Category })
                           .ToListAsync();

                        _processes = processes;
                    }

                    #endregion    
                    // As with email templates, the workflow category exists only when at least one
                    // process was found, which keeps the parsing loop below from touching a
                    // missing parent node.
                    if (_processes.Any())
                        parentNodes.Add(eFileCategory.Workflow, new CategoryDataNode(eFileCategory.Workflow));

                    #region Load Workflows

                    BitFactory.Logging.AssemblyLogger.LogInfo("Parse through each workflow.");

                    await Task.Run(() =>
                    {
                        //Start parsing the workflows
                        parentNodes.TryGetValue(eFileCategory.Workflow, out DataNodeBase parentNode);

                        foreach (Process proc in _processes)
                        {
                            var linkedFile = _crmOrganization.FindFile<WorkflowFile>(proc.Id);
                            // A process with no linked file gets the Unknown file type; otherwise
                            // the type is read from the linked workflow file.
                            parentNode.AddNode(new RecordDataNode(proc.Name, proc, linkedFile, linkedFile == null ? Common.eXrmToolkitFileType.Unknown : FileHelper.GetXrmToolkitType(linkedFile)));
                        }
                    });

                    #endregion
                    #endregion

                    //Add the new parent nodes back to the data source
                    dataSource.AddNodes(parentNodes.Values);

                }
                #endregion
                #region Report Project

                // The else after this block pairs with this report check, so proxy classes load
                // for any project whose settings are not report settings, website projects
                // included.
                if (_crmProject.ProjectSettings is ReportSettings)
                {
                    #region Get Reports

                    BitFactory.Logging.AssemblyLogger.LogInfo("Retrieving Reports");
                    this.UpdateLoadingPanelCaption("Loading Reports...");

                    List<Report> reports = new List<Report>();

                    // Reports use the same solution rule as web resources: joined to solution
                    // components when a solution is selected, otherwise all reports; in both cases
                    // records with the "application/octet-stream" MIME type are left out.
                    if (solutionID != Guid.Empty)
                    {
                        var results = await (
                            from r in service.Queryable<Report>()
                            join sc in service.Queryable<SolutionComponent>() on r.ReportId equals sc.Regarding
                            where sc.Solution.Id == solutionID
                            where r.MimeType != "application/octet-stream"
                            select new Report()
                            {
                                Name = r.Name,
                                Description = r.Description,
                                FileName = r.FileName,
                                MimeType = r.MimeType
                            })
                            .ToListAsync();

                        reports = results;
                    }
                    else
                    {
                        var results = await service.Queryable<Report>()
                            .Where(r => r.MimeType != "application/octet-stream")
                            .Select(r => new Report())
                            .ToListAsync();

                        reports = results;
                    }

                    int count = reports.Count;
                    BitFactory.Logging.AssemblyLogger.LogInfo(count.ToString() + " reports found.");
                    // Report nodes are collected under one report category node, which is attached
                    // to the data source only after every report has been filed.
                    var reportNode = new CategoryDataNode( eFileCategory.Report);

                    // Linked files are read once inside the task and each report is matched to one
                    // by record id, much as web resources are.
                    await Task.Run(async () =>
                    {
                        var allLinkedFiles = _crmOrganization.AllFiles;

                        //Start parsing the reports
                        foreach (Report report in reports)
                        {
                            var linkedFile = allLinkedFiles.FirstOrDefault(f => f.CrmId == report.Id) as IXrmToolkitFile;
                            reportNode.AddNode(new RecordDataNode(report.Name, report, linkedFile, Common.eXrmToolkitFileType.Report));
                        }

                        // The report category is added even when no reports were found, leaving an
                        // empty category in the tree.
                        dataSource.AddNode(reportNode);
                    });

                    #endregion
                }
                #endregion
                #region Proxy Types

                else
                {
                    //Load the entity info
                    List<EntityMetadata> entityMetas = await _cacheController.LoadLiteMetadatasAsync(service);

                    // Entities are sorted by their user-localized display name, falling back to
                    // the logical name when no display name is available, so unnamed entities sort
                    // by logical name among the rest.
                    entityMetas = entityMetas.OrderBy(entityMeta => entityMeta.DisplayName.ToUserLocalizedString() ?? entityMeta.LogicalName).ToList();
                    CategoryDataNode mainProxyNode = new CategoryDataNode(Common.eFileCategory.Proxy);
                    GroupDataNode proxyNode = new GroupDataNode("Main Proxy Classes");
                    GroupDataNode intersectProxyNode = new GroupDataNode("Intersect Entity Proxy Classes");

                    mainProxyNode.AddNode(proxyNode);
                    mainProxyNode.AddNode(intersectProxyNode);

                    await Task.Run(() =>
                    {
                        foreach (var entityMeta in entityMetas)
                        {
                            // The label adds the logical name in brackets only when it differs
                            // from the shown name: display name "Account" with logical name
                            // "account" becomes "Account (account)", while an entity with no
                            // display name shows just its logical name.
                            var name = entityMeta.DisplayName.ToUserLocalizedString() ?? entityMeta.LogicalName;
                            if (name != entityMeta.LogicalName)
                            {
                                name = string.Format("{0} ({1})", name, entityMeta.LogicalName);
                            }

                            // Proxy nodes are matched against the project's own files, not the
                            // organization's linked files, by comparing each proxy file's entity
                            // logical name.
                            var file = _crmProject.Files.FirstOrDefault(f => f is ProxyFile && ((ProxyFile)f).EntityLogicalName == entityMeta.LogicalName);
                            var node = new ProxyClassNode(name, entityMeta, file);

                            // Intersect entities go to their own group; a missing IsIntersect
                            // value counts as false, so such entities fall into the main group.
                            if (entityMeta.IsIntersect.GetValueOrDefault())
                            {
                                intersectProxyNode.AddNode(node);
                            }
                            else
                            {
                                proxyNode.AddNode(node);
                            }
                        }

                        // The proxy category with both groups is added after all entities are
                        // filed, even when a group is left empty.
                        dataSource.AddNode(mainProxyNode);
                    });
                }

                #endregion

                #endregion

                #region CrmPackage

                // Plugin assemblies are loaded only for website projects and after the proxy
                // classes, so their category follows the other categories in dataSource.
                if (_crmProject.ProjectSettings is WebsiteSettings)
                {
                    //Add Packages
                    this.UpdateLoadingPanelCaption("Loading Plugin Configurations...");

                    // The top-level filter excludes assemblies whose name starts with
                    // CompiledWorkflow and ANDs in the nested OR group below.
                    FilterExpression filter = new FilterExpression();
                    filter.AddCondition("name", ConditionOperator.NotLike, "CompiledWorkflow%");

                    // The OR group keeps an assembly when its customization level is null, when it
                    // is not 0, or when its name is one of the two listed assemblies; so an
                    // assembly with level 0 is kept only if its name is one of those two.
                    FilterExpression filter2 = filter.AddFilter(LogicalOperator.Or);
                    filter2.AddCondition("customizationlevel", ConditionOperator.Null);
                    filter2.AddCondition("customizationlevel", ConditionOperator.NotEqual, 0);
                    filter2.AddCondition(
                        "name",
                        ConditionOperator.In, 
                        "Microsoft.Crm.ObjectModel",
                        "Microsoft.Crm.ServiceBus"
                        );

                    // Only the columns listed in FileHelper.PluginAssemblyProperties are read, and
                    // results are ordered by name ascending.
                    QueryExpression query = new QueryExpression
                    {
                        EntityName = "pluginassembly",
                        Criteria = filter,
                        ColumnSet = new ColumnSet(FileHelper.PluginAssemblyProperties.ToArray()),
                        Orders = { new OrderExpression("name", OrderType.Ascending) }
                    };

                    // Raw entities from RetrieveMultiple are converted into plug-in assembly
                    // proxies before the nodes are built.
                    List<Plug_inAssembly> pluginAssemblies = (await service.RetrieveMultipleAsync(query)).Entities.ToProxies<Plug_inAssembly>();

                    CategoryDataNode pluginAssemblyConfigurationParentNode = new CategoryDataNode(eFileCategory.PluginAssembly);
                    dataSource.AddNode(pluginAssemblyConfigurationParentNode);

                    // Each assembly is paired with any local plugin configuration file found by
                    // its record id.
                    foreach (Plug_inAssembly pluginAssembly in pluginAssemblies)
                    {
                        var packageConfig = _crmOrganization.FindFile<PluginConfiguration>(pluginAssembly.Id);
                        pluginAssemblyConfigurationParentNode.AddNode(new RecordDataNode(pluginAssembly.Name, pluginAssembly, packageConfig, Common.eXrmToolkitFileType.PluginAssembly));
                    }
                }
                #endregion

                BitFactory.Logging.AssemblyLogger.LogInfo("Setting the treelist datasource.");

                // The tree binds to the flattened list of every node; ForceInitialize builds the
                // tree nodes now so the check pass below can walk them immediately.
                this.TreeListResources.DataSource = dataSource.AllNodes;
                this.TreeListResources.ForceInitialize();

                // _isCheckingNodes is true for the whole check pass and set back to false once it
                // ends; BeginUpdate holds back tree redraws until EndUpdate.
                _isCheckingNodes = true;
                this.TreeListResources.BeginUpdate();

                #region Update checked nodes

                BitFactory.Logging.AssemblyLogger.LogInfo("Parsing through each tree node to determine if they should be checked.");

                // The check pass starts at each root node and lets AreChildNodesChecked decide the
                // checked state from that node's children.
                foreach (TreeListNode node in this.TreeListResources.Nodes)
                {
                    this.AreChildNodesChecked(node);
                }

                // When there is a single top-level category, as in a report project, the first
                // visible node is expanded so its items show without a click.
                if (dataSource.Nodes.Count() == 1)
                    this.TreeListResources.GetNodeByVisibleIndex(0).Expanded = true;

                // The flag is cleared before EndUpdate, so it is already false when the tree
                // resumes updating.
                _isCheckingNodes = false;

                this.TreeListResources.EndUpdate();
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure outside the web resource and sitemap blocks ends the load here; it
                // is logged as critical, not rethrown, and the tree keeps whatever data source it
                // had before.
                BitFactory.Logging.AssemblyLogger.LogException(ex, BitFactory.Logging.LogSeverity.Critical, "Error loading the items");
            }
        }
    }
}
