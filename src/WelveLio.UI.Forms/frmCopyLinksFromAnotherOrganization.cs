/*
 * Lets the user pick another organization from XrmToolkitFile.Organizations and copy that
 * organization's project and file links into the current organization. When an organization is
 * picked, the form either opens a logon form, whose callback caches a ConnectionInfo for it, or
 * reuses the cached one. ReloadTreelist then builds a tree of CopyItemConfig objects (organization
 * root, projects, files) and gives each file an action: already linked, link to an existing record
 * in the current organization, create it there, or unable to link. Check boxes switch a file
 * between its original action and DoNotCopy. The Copy button walks the checked nodes, adds
 * projects and cloned files to the current organization, creates or pushes records, and saves
 * XrmToolkitFile once at the end.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using PRINETOR.Crm.Linq;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.UI.Helpers;
using BitFactory.Logging;
using WelveLio.Common.UI.Helpers;

namespace WelveLio.UI.Forms
{
    public partial class frmCopyLinksFromAnotherOrganization : XtraForm
    {
        /// <summary>
        /// Supplies the file controller, the current organization and its connection, and the push
        /// and publish calls. Load dereferences it, so the form must be built with the constructor
        /// that takes the controller.
        /// </summary>
        VisualStudioEventController _visualStudioController;
        /// <summary>
        /// Caches one ConnectionInfo per source organization, so picking the same organization
        /// again reloads the tree without showing the logon form a second time.
        /// </summary>
        private Dictionary<CrmOrganization, ConnectionInfo> _connectionInfos = new Dictionary<CrmOrganization, ConnectionInfo>();

        /// <summary>
        /// The member order must stay in step with the image combo items in the designer (values 0
        /// to 4), because the Action cell is passed to the combo as the enum cast to int; for
        /// example, CreateInTarget is 2 and shows "Create in target organization".
        /// </summary>
        private enum eCopyAction
        {
            [Description("Already Linked")]
            AlreadyLinked,
            [Description("DO NOT COPY")]
            DoNotCopy,
            [Description("Create in target organization")]
            CreateInTarget,
            [Description("Link to existing item in target organization")]
            LinkToExisting,
            [Description("Unable to link (Does not exist in target org)")]
            UnableToLink
        }

        /// <summary>
        /// Data object for the tree in virtual mode: the root is built from the organization, its
        /// children from projects, and their children from files. The tree reads child lists and
        /// cell values through the interface methods below.
        /// </summary>
        class CopyItemConfig : TreeList.IVirtualTreeListData
        {
            /// <summary>
            /// Child list handed straight to the tree; it is filled by AddChild while
            /// ReloadTreelist builds the tree, before the object is set as the DataSource.
            /// </summary>
            public List<CopyItemConfig> _children = new List<CopyItemConfig>();

            public CopyItemConfig(FileBase file)
            {
                Name = file.RelativeFilePath;
                FileToCopyFrom = file;
            }

            public CopyItemConfig(Project project)
            {
                Name = project.Name;
                ProjectToCopyFrom = project;
            }

            /// <summary>
            /// The organization root only needs a display name; it has no file or project, so
            /// FileToCopyFrom and ProjectToCopyFrom stay null.
            /// </summary>
            public CopyItemConfig(CrmOrganization organization)
            {
                Name = organization.UserFriendlyName;
            }

            public string Name { get; }

            /// <summary>
            /// Gives "No Match Found" when no entity was matched in the current organization, and
            /// "Unknown" when an entity was matched but has no string "name" attribute (the queries
            /// in ReloadTreelist project to an empty Entity).
            /// </summary>
            public string ExistingNameInCRM
            {
                get
                {
                    return EntityInTargetOrganization != null ? EntityInTargetOrganization?.GetAttributeValue<string>("name") ?? "Unknown" : "No Match Found";
                }
            }

            public FileBase FileToCopyFrom { get; }

            public Project ProjectToCopyFrom { get; }

            /// <summary>
            /// Id of the matching record found in the current organization; it replaces the file's
            /// CrmId when linking, or the plugin assembly Id when a project is created.
            /// </summary>
            public Guid? OverriddenCrmId { get; set; }

            /// <summary>
            /// Holds whatever matched in the current organization: a Project for project nodes, and
            /// a FileBase or EntityMetadata for file nodes.
            /// </summary>
            public object ExistingItemInTarget { get; set; }

            public Entity EntityInTargetOrganization { get; set; }

            /// <summary>
            /// Remembers the first CreateInTarget or LinkToExisting given to the item, so that
            /// re-checking a node after it was set to DoNotCopy can restore it.
            /// </summary>
            private eCopyAction? _originalAction;

            public eCopyAction? OriginalAction
            {
                get { return _originalAction; }
            }

            private eCopyAction? _action;

            public eCopyAction? Action
            {
                get { return _action; }
                // Only the first create or link value is kept as original. For example,
                // ReloadTreelist sets LinkToExisting and then AlreadyLinked: OriginalAction stays
                // LinkToExisting while Action becomes AlreadyLinked, and the node cannot be
                // checked.
                set
                {
                    if (value == eCopyAction.CreateInTarget || value == eCopyAction.LinkToExisting)
                    {
                        if (!_originalAction.HasValue)
                            _originalAction = value;
                    }

                    _action = value;
                }
            }

            public void AddChild(CopyItemConfig item)
            {
                _children.Add(item);
            }

            /// <summary>
            /// Called by the tree in virtual mode to expand a node; an empty list makes the node a
            /// leaf.
            /// </summary>
            public void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info)
            {
                info.Children = _children;
            }

            /// <summary>
            /// Answers cell requests by column FieldName. Action is returned as an int so the image
            /// combo can match its item values; a null Action leaves CellData unset, so the cell
            /// shows no item.
            /// </summary>
            public void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info)
            {
                if (info.Column.FieldName == "Name")
                {
                    info.CellData = Name;
                }
                else if (info.Column.FieldName == "ExistingNameInCRM")
                {
                    info.CellData = ExistingNameInCRM;
                }
                else if (info.Column.FieldName == "Action")
                {
                    if (Action.HasValue)
                        info.CellData = (int)Action.Value;
                }
            }

            /// <summary>
            /// Writes an edited Action cell back through the Action setter, so the original-action
            /// rule also applies to edits.
            /// </summary>
            public void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info)
            {
                if (info.Column.FieldName == "Action")
                {
                    Action = (eCopyAction)info.NewCellData;
                }
            }
        }

        public frmCopyLinksFromAnotherOrganization()
        {
            InitializeComponent();
        }

        public frmCopyLinksFromAnotherOrganization(VisualStudioEventController visualStudioEventController)
            : this()
        {
            _visualStudioController = visualStudioEventController;
        }

        /// <summary>
        /// Offers every organization in the toolkit file except the current one, since links are
        /// copied into the current organization.
        /// </summary>
        private void frmCopyLinksFromAnotherOrganization_Load(object sender, EventArgs e)
        {
            var organizations = _visualStudioController.FileController.XrmToolkitFile.Organizations.Where(o => o != _visualStudioController.CurrentOrganization).ToList();
            lookUpEditOrganization.Properties.DataSource = organizations;
        }

        /// <summary>
        /// async void because it is an event handler; exceptions from ReloadTreelist are caught
        /// inside that method.
        /// </summary>
        private async void lookUpEditOrganization_EditValueChanged(object sender, EventArgs e)
        {
            if (SelectedOrganization != null)
            {
                ConnectionInfo connectionInfo = null;
                // With no cached connection, the loading panel is shown and the logon form opens
                // non-modally. The panel is then hidden later by ReloadTreelist after a successful
                // logon, or by OnCancelledLogonToOrganization.
                if (!_connectionInfos.TryGetValue(SelectedOrganization, out connectionInfo))
                {
                    this.ShowLoadingPanel("Logging on to organization...");
                    var form = new frmConnectToOrganization(_visualStudioController.FileController, OnLoggedOnToOrganization, SelectedOrganization, OnCancelledLogonToOrganization);
                    form.Show();
                }
                else
                {
                    await ReloadTreelist().ConfigureAwait(true);
                }
            }
            else
            {
                // Clearing the selection empties the tree. The cancel callback relies on this by
                // setting EditValue to null.
                treeListItemsToCopy.DataSource = null;
            }
        }

        /// <summary>
        /// Callback from the logon form: it copies the credentials and the chosen connection
        /// settings into a ConnectionInfo and caches it under the selected organization.
        /// </summary>
        internal async Task OnLoggedOnToOrganization(frmConnectToOrganization connectionForm)
        {
            var connectionInfo = new ConnectionInfo()
            {
                UserName = connectionForm.Username,
                Password = connectionForm.Password,
                OrganizationURL = connectionForm.SelectedOrgization.OrganizationURL,
                MFAAppId = connectionForm.SelectedOrgization.MFAAppId,
                MFAReturnURL = connectionForm.SelectedOrgization.MFAReturnUrl,
                ConnectionProtocol = connectionForm.SelectedOrgization.ConnectionProtocol,
                HomeRealmURL = connectionForm.SelectedOrgization.HomeRealmUri,
                RememberPassword = connectionForm.RememberPassword,
                ConnectionType = connectionForm.ConnectionType,
                ConnectionString = connectionForm.ConnectionString
            };

            // Dictionary.Add throws on a duplicate key. The key is absent here, because the logon
            // form is only opened after TryGetValue failed for this organization.
            _connectionInfos.Add(SelectedOrganization, connectionInfo);
            await ReloadTreelist().ConfigureAwait(true);
        }

        async Task OnCancelledLogonToOrganization()
        {
            // Setting EditValue to null raises EditValueChanged again, which takes the else branch
            // and clears the tree's DataSource.
            lookUpEditOrganization.EditValue = null;
            this.HideLoadingPanel();
        }

        /// <summary>
        /// Null when nothing is picked or the edit value is not a CrmOrganization.
        /// </summary>
        private CrmOrganization SelectedOrganization
        {
            get
            {
                return lookUpEditOrganization.EditValue as CrmOrganization;
            }
        }

        /// <summary>
        /// Rebuilds the tree for the selected organization. In this method, targetService connects
        /// to the selected (source) organization and currentOrgService connects to the current
        /// organization, which receives the links. Any exception outside the per-file try hides the
        /// panel and shows a message box.
        /// </summary>
        async Task ReloadTreelist()
        {
            try
            {
                if (_connectionInfos.TryGetValue(SelectedOrganization, out var connectionInfo))
                {
                    this.ShowLoadingPanel("Loading...");

                    var targetService = await connectionInfo.CreateNewOrganizationServiceAsync().ConfigureAwait(true);
                    var currentOrgService = await _visualStudioController.CurrentConnectionInfo.CreateNewOrganizationServiceAsync().ConfigureAwait(true); ;
                    var topNode = new CopyItemConfig(SelectedOrganization);

                    foreach (Project project in SelectedOrganization.Projects)
                    {
                        var projectItem = new CopyItemConfig(project);
                        topNode.AddChild(projectItem);

                        // Projects are matched by name only. A null result means the project does
                        // not yet exist in the current organization, so file matches against it
                        // are skipped through the ?. operator.
                        var existingProject = _visualStudioController.CurrentOrganization.Projects.FirstOrDefault(p => p.Name == project.Name);
                        projectItem.ExistingItemInTarget = existingProject;

                        if (project.ProjectSettings is PluginSettings pluginSettings)
                        {
                            this.UpdateLoadingPanelCaption("Searching for plugin assembly...");
                            pluginSettings = project.GetProjectSettings<PluginSettings>();
                            // Finds plugin assemblies in the current organization that have the
                            // same name as the source project's assembly. new Version throws on a
                            // null or malformed version string, which reaches the outer catch.
                            var assemblies = await currentOrgService.Queryable<Plug_inAssembly>().Where(a => a.Name == pluginSettings.PluginAssembly.Name).Select(a => new Plug_inAssembly { Id = a.PluginAssemblyId, Version = a.Version }).ToListAsync().ConfigureAwait(true);
                            assemblies = assemblies.OrderByDescending(a => new Version(a.Version)).ToList();
                            if (assemblies.Any())
                            {
                                // The assembly may have been customized over the original assembly that was read from the file system.
                                //   Therefore, try to match the major and minor version and use that if it exists.
                                var pluginAssembly = assemblies.FirstOrDefault(a => new Version(a.Version).ToString(2) == new Version(pluginSettings.PluginAssembly.Version).ToString(2));
                                if (pluginAssembly != null)
                                {
                                    projectItem.OverriddenCrmId = pluginAssembly.Id;
                                }
                            }
                        }

                        // Each file gets a node first and then an action. The branches below stop
                        // at the first decision through continue.
                        foreach (var file in project.Files)
                        {
                            try
                            {
                                this.UpdateLoadingPanelCaption($"Searching for '{file.Name}'...");

                                var fileItem = new CopyItemConfig(file);
                                projectItem.AddChild(fileItem);

                                var xrmToolkitType = FileHelper.GetXrmToolkitType(file);

                                // A file in the current project with the same CrmId and the same
                                // toolkit type is already linked. The node is marked so that
                                // CanCheckNode refuses it.
                                var matchingFile = existingProject?.Files.FirstOrDefault(f => f.CrmId == file.CrmId && FileHelper.GetXrmToolkitType(f) == xrmToolkitType);
                                if (matchingFile != null)
                                {
                                    fileItem.ExistingItemInTarget = matchingFile;
                                    fileItem.Action = eCopyAction.AlreadyLinked;
                                    continue;
                                }

                                // For these types there is no record query. A ProxyFile is
                                // linkable only when its entity exists in the current
                                // organization's metadata; any other file of these types is always
                                // set to LinkToExisting.
                                if (xrmToolkitType == eXrmToolkitFileType.WebResource || xrmToolkitType == eXrmToolkitFileType.EmailTemplate || xrmToolkitType == eXrmToolkitFileType.MobileApp || xrmToolkitType == eXrmToolkitFileType.SecurityRole || xrmToolkitType == eXrmToolkitFileType.ApplicationRibbon)
                                {
                                    if (file is ProxyFile proxyFile)
                                    {
                                        var entityName = proxyFile.EntityLogicalName;
                                        var entityMetadata = await currentOrgService.GetEntityMetadataAsync(entityName, EntityFilters.Entity).ConfigureAwait(true);
                                        if (entityMetadata != null)
                                        {
                                            fileItem.Action = eCopyAction.LinkToExisting;
                                            fileItem.ExistingItemInTarget = entityMetadata;
                                        }
                                        else
                                        {
                                            fileItem.Action = eCopyAction.UnableToLink;
                                        }
                                    }
                                    else
                                    {
                                        fileItem.Action = eCopyAction.LinkToExisting;
                                    }
                                    continue;
                                }

                                // Match CRM Ids
                                if (file.CrmId != Guid.Empty)
                                {
                                    var entityName = FileHelper.GetEntityTypeName(xrmToolkitType);
                                    // Looks for a record with the same id in the current
                                    // organization. A hit means the id is shared across both
                                    // organizations and the file can be linked as is.
                                    var entities = await currentOrgService.Queryable(entityName).Where(e => e.Id == file.CrmId).Select(e => new Entity()).ToListAsync().ConfigureAwait(true);
                                    if (entities.Any())
                                    {
                                        fileItem.OverriddenCrmId = entities.First().Id;
                                        fileItem.Action = eCopyAction.LinkToExisting;
                                        fileItem.EntityInTargetOrganization = entities.FirstOrDefault();

                                        // The id matched a record, but the current project may
                                        // already hold a file for it. In that case the action
                                        // becomes AlreadyLinked and the LinkToExisting set above
                                        // stays only as OriginalAction.
                                        matchingFile = existingProject?.Files.FirstOrDefault(f => f.CrmId == fileItem.OverriddenCrmId.Value && FileHelper.GetXrmToolkitType(f) == xrmToolkitType);
                                        if (matchingFile != null)
                                        {
                                            fileItem.ExistingItemInTarget = matchingFile;
                                            fileItem.Action = eCopyAction.AlreadyLinked;
                                        }
                                    }
                                    else
                                    {
                                        // Sitemaps are funky and have way more properties for a 'unique' identifier. Just grab ones that at least have a chance.
                                        if (xrmToolkitType == eXrmToolkitFileType.SiteMap)
                                        {
                                            // With no id match, every sitemap in the current
                                            // organization is fetched with no columns, and the
                                            // first one returned becomes the link target below.
                                            // For example, if the organization has one sitemap,
                                            // that sitemap is linked whatever its id.
                                            entities = await currentOrgService.Queryable<SiteMap>(new ColumnSet(false)).Select(e => new Entity()).ToListAsync().ConfigureAwait(true);
                                        }
                                        else if (entityName == "webresource")
                                        {
                                            // Get the name of the web resource from the organization being copied from,
                                            //   then look for a web resource with that name in the current organization.
                                            var sourceEntities = await targetService.Queryable<WebResource>()
                                            .Where(w => w.WebResourceIdentifierId == file.CrmId)
                                            .Select(w => new WebResource { Name = w.Name })
                                            .ToListAsync()
                                            .ConfigureAwait(true);

                                            if (sourceEntities.Any())
                                            {
                                                entities = await currentOrgService.Queryable<WebResource>(new ColumnSet(false))
                                                .Where(w => w.Name == sourceEntities.First().Name)
                                                .Select(w => new Entity())
                                                .ToListAsync()
                                                .ConfigureAwait(true);
                                            }
                                        }

                                        if (entities.Any())
                                        {
                                            fileItem.OverriddenCrmId = entities.First().Id;
                                            fileItem.Action = eCopyAction.LinkToExisting;
                                            fileItem.EntityInTargetOrganization = entities.FirstOrDefault();

                                            matchingFile = existingProject?.Files.FirstOrDefault(f => f.CrmId == fileItem.OverriddenCrmId.Value && FileHelper.GetXrmToolkitType(f) == xrmToolkitType);
                                            if (matchingFile != null)
                                            {
                                                fileItem.ExistingItemInTarget = matchingFile;
                                                fileItem.Action = eCopyAction.AlreadyLinked;
                                            }
                                        }
                                        else if (!FileHelper.ValidFileTypesForPublishing.Contains(xrmToolkitType))
                                        {
                                            fileItem.Action = eCopyAction.UnableToLink;
                                        }
                                        else
                                        {
                                            fileItem.Action = eCopyAction.CreateInTarget;
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The node was already added, so a failing file still shows in the
                                // tree with whatever action it had before the error.
                                AssemblyLogger.LogException(ex, LogSeverity.Error, "Error finding a matching item in the target organization");
                                // Don't let one error prevent the others from showing.
                            }
                        }
                    }

                    // Project objects are the root's children, so they become the top-level nodes.
                    // The copy handler depends on this when it treats Nodes as project nodes.
                    treeListItemsToCopy.DataSource = topNode;
                    treeListItemsToCopy.ExpandAll();

                    // Checking each project node raises NodeChanged, which cascades the check to
                    // every child that CanCheckNode allows and restores each file's
                    // OriginalAction. Project items have no Action, so they are always checkable.
                    foreach (var node in treeListItemsToCopy.Nodes.OfType<TreeListNode>())
                    {
                        node.Checked = CanCheckNode(node);
                    }

                    this.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "Error loading the 'frmCopyLinksFromAnotherOrganization' dialog.");
                this.HideLoadingPanel();
                XrmToolkit.ShowMessageBox($"There was an error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Set while a child checks its parent, so that the parent's NodeChanged does not cascade
        /// back down and re-check siblings the user left unchecked.
        /// </summary>
        bool _updatingParentNode = false;

        private void treeListItemsToCopy_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }

        private void treeListItemsToCopy_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (e.ChangeType == NodeChangeTypeEnum.Checked)
            {
                if (!_updatingParentNode)
                    NodeCheckedChanged(e.Node);
            }
        }

        /// <summary>
        /// Keeps node check state and item actions in step. Checking restores the file's original
        /// action, and unchecking sets DoNotCopy, which still counts as checkable, so the node can
        /// be re-checked later. A node that could not be checked (for example, AlreadyLinked) keeps
        /// its action.
        /// </summary>
        void NodeCheckedChanged(TreeListNode node)
        {
            var item = treeListItemsToCopy.GetDataRecordByNode(node) as CopyItemConfig;

            // A file that can be copied gets its original action back when checked and is not copied when unchecked.
            if (item.FileToCopyFrom != null && CanCheckNode(item))
            {
                item.Action = node.Checked ? item.OriginalAction : eCopyAction.DoNotCopy;
            }

            // Redraws the row so the Action cell shows the updated combo item.
            treeListItemsToCopy.RefreshNode(node);

            // Checking a child also checks its parent.
            if (node.ParentNode != null && !node.ParentNode.Checked && node.Checked)
            {
                _updatingParentNode = true;
                node.ParentNode.Checked = true;
                _updatingParentNode = false;
            }

            // The child list is copied before the loop, because setting Checked raises NodeChanged
            // and recurses into these same nodes. Unchecking a parent unchecks every child, while
            // checking it only checks children that CanCheckNode allows.
            foreach (TreeListNode childNode in new List<TreeListNode>(node.Nodes.OfType<TreeListNode>()))
            {
                if (CanCheckNode(childNode) || !node.Checked)
                {
                    childNode.Checked = node.Checked;
                    this.treeListItemsToCopy.RefreshNode(childNode);
                }
            }
        }

        /// <summary>
        /// Stops the user from toggling nodes whose file is already linked or cannot be linked.
        /// </summary>
        private void treeListItemsToCopy_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            var item = (CopyItemConfig)treeListItemsToCopy.GetDataRecordByNode(e.Node);
            e.CanCheck = CanCheckNode(item);
        }

        bool CanCheckNode(TreeListNode node)
        {
            var item = (CopyItemConfig)treeListItemsToCopy.GetDataRecordByNode(node);
            return CanCheckNode(item);
        }

        /// <summary>
        /// A null Action (project nodes, and files with an empty CrmId) counts as checkable, as
        /// does DoNotCopy.
        /// </summary>
        bool CanCheckNode(CopyItemConfig item)
        {
            return item.Action != eCopyAction.AlreadyLinked && item.Action != eCopyAction.UnableToLink;
        }

        private void treeListItemsToCopy_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            e.DefaultDraw();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel; nothing has been added to the current organization at this
            // point.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Copies the checked links. sourceService connects to the selected organization and
        /// targetService to the current one. targetService is created on first need and reused
        /// across projects. An error outside the per-file try shows an error message and leaves the
        /// dialog open; the loading panel is hidden in every case.
        /// </summary>
        private async void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Copying the links to the current organization...");

            try
            {
                var sourceService = await _connectionInfos[SelectedOrganization].CreateNewOrganizationServiceAsync().ConfigureAwait(true);
                IOrganizationService targetService = null;

                foreach (TreeListNode projectNode in this.treeListItemsToCopy.Nodes.OfType<TreeListNode>())
                {
                    var projectItem = treeListItemsToCopy.GetDataRecordByNode(projectNode) as CopyItemConfig;

                    // An unchecked project is still processed if any of its files is checked,
                    // because unchecking a child does not uncheck its parent.
                    if (!projectNode.Checked)
                    {
                        if (projectNode.Nodes.OfType<TreeListNode>().FirstOrDefault(n => n.Checked) == null)
                        {
                            continue; // All children in project were unchecked
                        }
                    }

                    this.UpdateLoadingPanelCaption($"Linking the project: {projectItem.Name}");

                    // See if the project already exists in the target organization
                    var project = _visualStudioController.FileController.CurrentOrganization.Projects.FirstOrDefault(p => p.Name == projectItem.ProjectToCopyFrom.Name);
                    if (project == null)
                    {
                        project = new Project()
                        {
                            Name = projectItem.ProjectToCopyFrom.Name,
                            ProjectSettings = projectItem.ProjectToCopyFrom.ProjectSettings.Clone(),
                            ProjectPreferences = projectItem.ProjectToCopyFrom.ProjectPreferences.Clone()
                        };

                        // OverriddenCrmId on a project only comes from the plugin assembly version
                        // match in ReloadTreelist. With it, the new project points at the existing
                        // assembly in the current organization.
                        if (projectItem.OverriddenCrmId.HasValue && project.ProjectSettings is PluginSettings pluginSettings)
                        {
                            // Create a version of the Plugin Project Settings that mimics the Project Settings we are copying, 
                            //   except use the CRM Id from the target org.
                            pluginSettings = project.GetProjectSettings<PluginSettings>();
                            pluginSettings.PluginAssembly.Id = projectItem.OverriddenCrmId.Value;
                        }

                        _visualStudioController.FileController.CurrentOrganization.AddProject(project);
                    }

                    // Collects the files of this project that must be pushed. The push runs once
                    // per project after its files are processed.
                    var filesToUpdate = new List<FileBase>();


                    // Iterates over a copy of the child nodes. Each file is handled in its own
                    // try, so one failing file does not stop the rest.
                    foreach (TreeListNode fileNode in new List<TreeListNode>(projectNode.Nodes.OfType<TreeListNode>()))
                    {
                        try
                        {
                            var fileItem = treeListItemsToCopy.GetDataRecordByNode(fileNode) as CopyItemConfig;

                            // Only checked files with a create or link action are copied.
                            // AlreadyLinked, UnableToLink, DoNotCopy and files with no action are
                            // skipped.
                            if (fileNode.Checked && (fileItem.Action == eCopyAction.CreateInTarget || fileItem.Action == eCopyAction.LinkToExisting))
                            {
                                // The file is cloned before it is added to the current project,
                                // and the id change for links is made on that clone.
                                var file = fileItem.FileToCopyFrom.Clone();
                                if (fileItem.Action == eCopyAction.CreateInTarget)
                                {
                                    // Create it in the current organization
                                    var entityName = FileHelper.GetEntityTypeName(FileHelper.GetXrmToolkitType(file));
                                    // Reads the full source record by the file's id from the
                                    // selected organization so it can be re-created in the current
                                    // one.
                                    var entitiesFromCrm = await sourceService.Queryable(entityName).Where(entity => entity.Id == file.CrmId).ToListAsync().ConfigureAwait(true);
                                    if (!entitiesFromCrm.Any())
                                        continue; // Well this is an odd scenario these means this orgs link file has an invalid Id.

                                    // Create in target
                                    try
                                    {
                                        if (targetService == null)
                                        {
                                            targetService = await _visualStudioController.CurrentConnectionInfo.CreateNewOrganizationServiceAsync().ConfigureAwait(true);
                                        }

                                        // A failed create is only logged at Debug level. The file
                                        // is still added and queued for the push below.
                                        await targetService.CreateAsync(entitiesFromCrm.First()).ConfigureAwait(true);
                                    }
                                    catch (Exception ex)
                                    {
                                        AssemblyLogger.LogException(ex, LogSeverity.Debug, "Error creating item in CRM.");
                                    }

                                    // Add file to local org
                                    project.AddFile(file);

                                    // Create file in CRM
                                    filesToUpdate.Add(file);

                                    continue;
                                }
                                else
                                {
                                    // What is going on here? We will not always have "real" CRM Ids in both AppUis. Sometimes a dependent
                                    //   entity will have a generated Guid that is not actually where it was created in CRM. So we need to
                                    //   replace this generated Guid (in the file) with the correct Id.
                                    if (fileItem.OverriddenCrmId.HasValue)
                                        file.CrmId = fileItem.OverriddenCrmId.Value;
                                }

                                project.AddFile(file);

                                // Publish the file that we are linking if that is what the user asked us to do
                                if (checkEditPublishToCRM.Checked)
                                {
                                    filesToUpdate.Add(file);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            AssemblyLogger.LogException(ex, LogSeverity.Error, "Error copying link.");
                            // Lets allow for other files to copy.
                            continue;
                        }
                    }

                    // Pushes this project's collected files to the current organization with the
                    // second argument set to true, then hands the results to
                    // ProcessPublishResults.
                    if (filesToUpdate.Any())
                    {
                        // If we are attempting to update stuff in the target org, we will need to make
                        //   sure we have an Org Service object referencing that target for purpose of
                        //   updating the dependencies
                        if (targetService == null)
                        {
                            targetService = await _visualStudioController.CurrentConnectionInfo.CreateNewOrganizationServiceAsync().ConfigureAwait(true);
                        }

                        // Note, we need to update the dependencies since we may be copying a link to another org for the first time.
                        var results = await _visualStudioController.PushToCrm(filesToUpdate, true, new FormProgressHelper(this), targetService).ConfigureAwait(true);
                        _visualStudioController.ProcessPublishResults(results);
                    }
                }

                // The toolkit file is saved once, after every project, so that the added projects
                // and files are kept.
                await _visualStudioController.FileController.XrmToolkitFile.SaveAsync().ConfigureAwait(true);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error creating the new links.", "Error Creating Links", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }
    }
}
