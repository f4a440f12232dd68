/*
 * Builds the data behind a DevExpress virtual tree list in the add-project-items form. A small
 * node hierarchy implements TreeList.IVirtualTreeListData, and loader methods turn the form's CRM
 * records (charts, forms, sitemaps, email templates, processes and web resources) into
 * RecordDataNode children under per-category parent nodes. Each loader takes a dictionary keyed by
 * eFileCategory, finds any project file already linked to the record and attaches a node holding
 * the record, that file and its file type. Most loaders expect their category key to exist
 * already; LoadSiteMaps adds its own and LoadWebResources creates missing ones.
 */
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using UserChart = WelveLio.Common.ProxyClasses.UserChart;
using SystemChart = WelveLio.Common.ProxyClasses.SystemChart;

namespace WelveLio.UI.Forms
{
    public partial class frmAddProjectItems : XtraForm
    {
        #region Internal Classes

        private partial class DataNodeBase : TreeList.IVirtualTreeListData
        {
            /// <summary>
            /// A fresh Guid for each instance, so Id tells nodes apart even when two nodes wrap the
            /// same record.
            /// </summary>
            private Guid _id;
            /// <summary>
            /// Assigned only through the Parent setter, which also adds this node to the parent's
            /// child list.
            /// </summary>
            private DataNodeBase _parent;
            private string _name;
            private string _description;
            /// <summary>
            /// Child list that the tree list reads directly; callers see it only through read-only
            /// wrappers.
            /// </summary>
            private List<DataNodeBase> _nodes;

            public DataNodeBase(string Name)
            {
                _name = Name;
                _nodes = new List<DataNodeBase>();
                _id = Guid.NewGuid();
            }

            public string Id { get { return this._id.ToString(); } }

            /// <summary>
            /// A root node, having no parent, reports an empty string rather than null.
            /// </summary>
            public string ParentId { get { return Parent != null ? Parent.Id.ToString() : String.Empty; } }

            public DataNodeBase Parent
            {
                get
                {
                    return _parent;
                }

                set
                {
                    // The setter reads value.Nodes first, so it needs a non-null parent, and does
                    // nothing if this node is already a direct child of value.
                    if (!value.Nodes.Contains(this))
                    {
                        // Throws when this node already sits deeper below the new parent, which
                        // AllNodes finds by walking value's whole subtree.
                        if (value.AllNodes.Contains(this))
                            throw new Exception("Adding the node would cause an infinite loop between the parent and chile node.");

                        _parent = value;
                        value._nodes.Add(this);
                    }
                }
            }

            /// <summary>
            /// Goes through the Parent setter so both sides of the link are set; adding a node that
            /// is already a child is ignored.
            /// </summary>
            public void AddNode(DataNodeBase Node)
            {
                if (!_nodes.Contains(Node))
                {
                    Node.Parent = this;
                }
            }

            public void AddNodes(ICollection<DataNodeBase> Nodes)
            {
                foreach (var node in Nodes)
                {
                    this.AddNode(node);
                }
            }

            public string Name
            {
                get { return this._name; }
            }

            /// <summary>
            /// Subclasses override this to read the description from the record or metadata they
            /// wrap.
            /// </summary>
            public virtual string Description
            {
                get { return this._description; }
            }

            public virtual void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
            {
            }

            /// <summary>
            /// Set by the record-based node constructors from the loaders' file lookups.
            /// </summary>
            public FileBase ExistingFile { get; set; }

            public ReadOnlyCollection<DataNodeBase> Nodes
            {
                // ReadOnlyCollection wraps the live list rather than copying it, so later AddNode
                // calls show up in a wrapper taken earlier.
                get { return new ReadOnlyCollection<DataNodeBase>(_nodes); }
            }

            public ReadOnlyCollection<DataNodeBase> AllNodes
            {
                // Rebuilt on every read, so its cost grows with the size of the subtree.
                get { return new ReadOnlyCollection<DataNodeBase>(GetAllNodes(this)); }
            }

            /// <summary>
            /// Depth-first, parent before its children: a node with children A (holding a1) and B
            /// yields A, a1, B; the node itself is not included.
            /// </summary>
            private IList<DataNodeBase> GetAllNodes(DataNodeBase Node)
            {
                List<DataNodeBase> tmpNodes = new List<DataNodeBase>();

                foreach (var node in Node.Nodes)
                {
                    tmpNodes.Add(node);
                    tmpNodes.AddRange(GetAllNodes(node));
                }
                return tmpNodes;
            }

            public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
            {
                // Hands over the live list; the cast works because List<T> implements the
                // non-generic IList.
                info.Children = (System.Collections.IList) _nodes;
            }

            public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
            {
            }
        }

        private class GroupDataNode : DataNodeBase
        {
            public GroupDataNode(string Title) : base(Title)
            {
            }
        }

        private class CategoryDataNode : DataNodeBase
        {
            /// <summary>
            /// The node's name is the category's display name from WebResourceHelper.
            /// </summary>
            public CategoryDataNode(eFileCategory FileCategory) : base(WebResourceHelper.GetFileCategoryDisplayName(FileCategory))
            {
            }
        }

        private abstract class ResourceDataNode : DataNodeBase
        {
            /// <summary>
            /// Protected so derived constructors can assign it as well as the base constructor.
            /// </summary>
            protected eXrmToolkitFileType _resourceType;

            public ResourceDataNode(string name, eXrmToolkitFileType type) : base(name)
            {
                this._resourceType = type;
            }

            public eXrmToolkitFileType ResourceType
            {
                get { return this._resourceType; }
            }
        }

        private class RecordDataNode : ResourceDataNode
        {
            public RecordDataNode(string name, Entity entity, FileBase existingFile, eXrmToolkitFileType type) : base(name, type)
            {
                CRMEntity = entity;
                ExistingFile = existingFile;
                this._resourceType = type;
            }

            /// <summary>
            /// Uses the "description" attribute and falls back to "displayname" when the first
            /// lookup gives null.
            /// </summary>
            public override string Description => CRMEntity.Attribute<string>("description") ??
                                                  CRMEntity.Attribute<string>("displayname");

            public Entity CRMEntity { get; set; }
        }
        
        /// <summary>
        /// Differs from EntityMetadataNode only in the file type passed to the base constructor.
        /// </summary>
        private class ProxyClassNode : EntityMetadataNodeBase
        {
            public ProxyClassNode(string Name, EntityMetadata EntityMetadata, FileBase ExistingFile) : base(Name, EntityMetadata, ExistingFile, eXrmToolkitFileType.ProxyClass)
            {
            }
        }

        private class EntityMetadataNode : EntityMetadataNodeBase
        {
            public EntityMetadataNode(string Name, EntityMetadata EntityMetadata, FileBase ExistingFile) : base(Name, EntityMetadata, ExistingFile, eXrmToolkitFileType.Metadata)
            {
            }
        }

        private abstract class EntityMetadataNodeBase : ResourceDataNode
        {
            public EntityMetadataNodeBase(string name, EntityMetadata metadata, FileBase existingFile, eXrmToolkitFileType type) : base(name, type)
            {
                EntityMetadata = metadata;
                ExistingFile = existingFile;
            }

            public EntityMetadata EntityMetadata { get; set; }

            /// <summary>
            /// Null-conditional access yields null when the metadata, its description or the user
            /// label is missing.
            /// </summary>
            public override string Description => EntityMetadata?.Description?.UserLocalizedLabel?.Label;
        }

        private class CustomActionNode : ResourceDataNode
        {
            public CustomActionNode(string name, SdkMessage sdkMessage, Process process, FileBase existingFile) : base(name, eXrmToolkitFileType.CustomAction)
            {
                SdkMessage = sdkMessage;
                Process = process;
                ExistingFile = existingFile;
            }

            public SdkMessage SdkMessage { get; set; }
            public Process Process { get; set; }

            public override string Description => "";
        }

        #endregion

        /// <summary>
        /// Adds all the custom charts to the data source that is used by the tree list.
        /// </summary>
        private async Task LoadCustomCharts(Dictionary<eFileCategory, DataNodeBase> parentNodes)
        {
            foreach (UserChart userChart in _userCharts)
            {
                var file = (FileBase) _crmOrganization.FindFile(userChart.Id);
                // The indexer throws KeyNotFoundException if the caller has not already added a
                // UserChart category node.
                parentNodes[eFileCategory.UserChart].AddNode(new RecordDataNode(userChart.Name, userChart, file, eXrmToolkitFileType.UserChart));
            }

            // Task.Delay(0) returns a task that is already complete, so the await does not yield
            // and the loop runs on the caller's thread.
            await Task.Delay(0);
        }

        /// <summary>
        /// Adds all the system charts to the data source that is used by the tree list.
        /// </summary>
        private async Task LoadSystemCharts(Dictionary<eFileCategory, DataNodeBase> parentNodes)
        {
            foreach (SystemChart systemChart in _systemCharts)
            {
                var file = (FileBase) _crmOrganization.FindFile(systemChart.Id);
                // As with user charts, the SystemChart key must already be in the dictionary.
                parentNodes[eFileCategory.SystemChart].AddNode(new RecordDataNode(systemChart.Name, systemChart, file, eXrmToolkitFileType.SystemChart));
            }

            await Task.Delay(0);
        }

        /// <summary>
        /// Adds all the system forms to the data source that is used by the tree list.
        /// </summary>
        private async Task LoadSystemForms(Dictionary<eFileCategory, DataNodeBase> parentNodes, List<EntityMetadata> entityMetaDatas)
        {
            AssemblyLogger.LogInfo("Iterate through each form to generate intellisense files");
            foreach (SystemForm systemForm in _systemForms)
            {
                try
                {
                    // If no entity matches the form's ObjectTypeCode2, metadata is null and the
                    // next line throws; the catch below logs it and moves on to the next form.
                    var metadata = entityMetaDatas.Where(entityMeta => entityMeta.LogicalName == systemForm.ObjectTypeCode2).FirstOrDefault();
                    // The count includes the form's own entity, so only a value above one adds the
                    // suffix: if entities contact and new_contact are both labelled "Contact", a
                    // form named Main on new_contact gets "Contact Form - Main (new_contact)".
                    var duplicateLabels = entityMetaDatas.Where(meta => meta.DisplayName?.UserLocalizedLabel?.Label == metadata.DisplayName?.UserLocalizedLabel?.Label).Count();
                    var duplicateSuffix = duplicateLabels > 1 ? $" ({metadata.LogicalName})" : "";
                    string title = $"{metadata.DisplayName?.UserLocalizedLabel?.Label} Form - {systemForm.Name}{duplicateSuffix}";
                    // Backslashes and forward slashes in the title become hyphens, e.g.
                    // "Sales/Service" becomes "Sales-Service".
                    title = title.Replace("\\", "-").Replace("/", "-");

                    // Add JavaScript Node
                    var javaScriptFile = _crmOrganization.FindFile<JavaScriptIntellisenseFile>(systemForm.Id);
                    // The same title and form go under two categories, each with a file found by
                    // its own typed lookup.
                    parentNodes[eFileCategory.FormIntellisense].AddNode(new RecordDataNode(title, systemForm, javaScriptFile, eXrmToolkitFileType.FormJavaScriptIntellisense));

                    // Add TypeScript Node
                    var typeScriptFile = _crmOrganization.FindFile<TypeScriptIntellisenseFile>(systemForm.Id);
                    parentNodes[eFileCategory.FormTypeScriptIntellisense].AddNode(new RecordDataNode(title, systemForm, typeScriptFile, eXrmToolkitFileType.FormTypeScriptIntellisense));
                }
                catch (Exception ex)
                {
                    // A failure on one form is logged and the loop carries on, so the other forms
                    // still get nodes.
                    AssemblyLogger.LogException(ex, LogSeverity.Error, $"There was an error adding the intellisense node for '{systemForm.Name}'");
                }
            }

            await Task.Delay(0);
        }

        /// <summary>
        /// Adds all the sitemaps to the data source that is used by the tree list.
        /// </summary>
        private async Task LoadSiteMaps(Dictionary<eFileCategory, DataNodeBase> parentNodes)
        {
            // Initiate the category
            parentNodes.Add(eFileCategory.SiteMap, new CategoryDataNode(eFileCategory.SiteMap));
    
            // The category is added with Dictionary.Add just above, so calling this when the
            // dictionary already holds a SiteMap entry throws ArgumentException.
            foreach (SiteMap sitemap in _sitemaps)
            {
                var siteMapFile = _crmOrganization.FindFile(sitemap.Id);
                AssemblyLogger.LogInfo($"Sitemap file exists in XrmToolkit: {siteMapFile != null}");
                // The node name falls back from SiteMapName to SiteMapNameUnique and then to
                // "Default Sitemap".
                parentNodes[eFileCategory.SiteMap].AddNode(new RecordDataNode(sitemap.SiteMapName ?? sitemap.SiteMapNameUnique ?? "Default Sitemap", sitemap, siteMapFile , eXrmToolkitFileType.SiteMap));
            }

            await Task.Delay(0);
        }

        /// <summary>
        /// Adds all the email templates to the data source that is used by the tree list.
        /// </summary>
        private async Task LoadEmailTemplates(Dictionary<eFileCategory, DataNodeBase> parentNodes)
        {
            foreach (EmailTemplate emailTemplate in _emailTemplates)
            {
                var emailTemplateFile = _crmOrganization.FindFile<EmailTemplateFile>(emailTemplate.Id);
                // The Template category must already be present in the dictionary.
                parentNodes[eFileCategory.Template].AddNode(new RecordDataNode(emailTemplate.Title, emailTemplate, emailTemplateFile, eXrmToolkitFileType.EmailTemplate));
            }

            await Task.Delay(0);
        }

        /// <summary>
        /// Adds all the workflow processes to the data source that is used by the tree list.
        /// </summary>
        private async Task LoadProcesses(Dictionary<eFileCategory, DataNodeBase> parentNodes)
        {
            foreach (Process process in _processes)
            {
                var processFile = _crmOrganization.FindFile<WorkflowXamlFile>(process.Id);

                // Processes in categories other than Workflow and Action get no node.
                if (process.Category == Process.eCategory.Workflow)
                {
                    parentNodes[eFileCategory.Workflow].AddNode(new RecordDataNode(process.ProcessName + " - Workflow", process, processFile, eXrmToolkitFileType.Workflow));
                }
                else if (process.Category == Process.eCategory.Action)
                {
                    // Custom actions go under the Workflow category too, as RecordDataNode with
                    // the CustomAction file type rather than as CustomActionNode.
                    parentNodes[eFileCategory.Workflow].AddNode(new RecordDataNode(process.ProcessName + " - Custom Action", process, processFile, eXrmToolkitFileType.CustomAction));
                }
            }

            await Task.Delay(0);
        }

        /// <summary>
        /// Adds all the web files to the data source with its relative category that is used by the tree list.
        /// </summary>
        private async Task LoadWebResources(Dictionary<eFileCategory, DataNodeBase> parentNodes, List<WebResource.eType> validResourceTypes, List<WebResource> webResources, List<FileBase> allLinkedFiles)
        {
            foreach (WebResource webResource in webResources)
            {
                // A null Type becomes the enum's default value through GetValueOrDefault, and that
                // value is used both for the category and for the filter below.
                eFileCategory fileCategory = WebResourceHelper.GetFileCategory(webResource.Type.GetValueOrDefault());

                // Only display web resources of the allowed types
                if(validResourceTypes.Contains(webResource.Type.GetValueOrDefault()))
                {
                    string webResourceName = webResource.Name ?? webResource.DisplayName;
                    // The linked file comes from the passed list, matched on CrmId, not from
                    // _crmOrganization.
                    FileBase file = allLinkedFiles.FirstOrDefault(f => f.CrmId == webResource.Id);

                    // Categories are created lazily, so a category node exists only if at least
                    // one allowed web resource maps to it.
                    if (!parentNodes.ContainsKey(fileCategory))
                    {
                        parentNodes.Add(fileCategory, new CategoryDataNode(fileCategory));
                    }

                    parentNodes[fileCategory].AddNode(new RecordDataNode(webResourceName, webResource, file, WebResourceHelper.GetXrmToolkitFileType(webResource.Type.GetValueOrDefault())));
                }
            }

            await Task.Delay(0);
        }
    }
}
