/*
 * Builds a dialog where the user picks CRM items to add to a project and edits the project's
 * file-path and proxy-class preferences. The constructor stores the connection, cache, file and
 * project objects, hides layout items that do not suit the project's settings type, and copies the
 * project preferences into the editors. On load, the form queries publishers and solutions over a
 * new organization service, fills and preselects the solution lookup, then awaits LoadItems. The
 * tree's check handlers decide which nodes may be checked and keep parent check states in line
 * with their children, with a shared flag that stops nested runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using PRINETOR.Crm.Linq;
using WelveLio.Common;
using WelveLio.Controllers;
using WelveLio.Common.UI;
using WelveLio.Common.ApplicationObjects;
using PRINETOR.Utils;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using ProxyClasses = WelveLio.Common.ProxyClasses;

namespace WelveLio.UI.Forms
{
    public partial class frmAddProjectItems : XtraForm
    {
        #region -=Private Fields=-

        /// <summary>
        /// Used by the load handler to open a fresh organization service.
        /// </summary>
        ConnectionInfo _connectionInfo;
        CacheController _cacheController;

        FileController _fileController;
        CrmOrganization _crmOrganization;
        /// <summary>
        /// Its settings type decides which layout items stay visible, and its preferences and files
        /// feed the editors and the proxy enum default.
        /// </summary>
        Project _crmProject;

        /// <summary>
        /// After loading, holds only solutions flagged visible outside the platform, sorted by
        /// display name then version; it is also the lookup's data source.
        /// </summary>
        List<WelveLio.Common.ProxyClasses.Solution> _solutionContainers = null;
        /// <summary>
        /// The solution whose Id matches the organization's selected solution, or null when there
        /// is none or it was filtered out.
        /// </summary>
        WelveLio.Common.ProxyClasses.Solution _currentSolution = null;
        List<WelveLio.Common.ProxyClasses.Publisher> _publishers = null;

        /// <summary>
        /// Captured in the constructor and the source of every path, proxy and minify value the
        /// editors show.
        /// </summary>
        CrmPreferences _projectPrefs;
        UserSettings _userSettings;
        EnvDTE.Project _dteProject;

        List<ProxyClasses.UserChart> _userCharts = null;
        List<ProxyClasses.SystemChart> _systemCharts = null;
        List<ProxyClasses.SystemForm> _systemForms = null;
        List<ProxyClasses.SiteMap> _sitemaps = null;
        List<ProxyClasses.EmailTemplate> _emailTemplates = null;
        List<ProxyClasses.Process> _processes = null;
        List<ProxyClasses.View> _savedQueries = null;
        List<ProxyClasses.SavedView> _userQueries = null;

        /// <summary>
        /// Set while AfterCheckNode pushes states up the tree, so nested check events return at
        /// once.
        /// </summary>
        bool _isCheckingNodes;
        /// <summary>
        /// Starts true and is cleared in the load handler's finally block, so it is false after
        /// loading whether loading succeeded or failed.
        /// </summary>
        bool _isLoading = true;

        /// <summary>
        /// The as cast makes this null when the lookup is empty or holds something other than a
        /// Solution.
        /// </summary>
        WelveLio.Common.ProxyClasses.Solution SelectedSolution { get => LookUpEditSolution.EditValue as WelveLio.Common.ProxyClasses.Solution; }

        #endregion
        #region -=Controls=-

        private System.ComponentModel.IContainer components;
        private PRINETOR.Controls.Treelist TreeListResources;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnDescription;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryCheckEditCheckAllNodes;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditSolution;
        private DevExpress.XtraEditors.CheckEdit checkEditAddToCurrentSolution;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupItemsToImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSolution;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCurrentSolution;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTree;
        private DevExpress.XtraEditors.TextEdit textEditJavaScriptPath;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFilePaths;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemJavascriptPath;
        private DevExpress.XtraEditors.TextEdit textEditCSSPath;
        private DevExpress.XtraEditors.TextEdit textEditChartsPath;
        private DevExpress.XtraEditors.TextEdit textEditSitemapPath;
        private DevExpress.XtraEditors.TextEdit textEditWebFilesPath;
        private DevExpress.XtraEditors.TextEdit textEditImagesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImagesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWebFilesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSitemapPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChartsPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCSSPath;
        private PRINETOR.Controls.EnumLookupEdit EnumLookupEditMinifyJavaScript;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOptions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinifyJavascript;
        private PRINETOR.Controls.EnumLookupEdit EnumLookupEditMinifyCSS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinifyCSS;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddToProject;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.TextEdit TextEditProxyClassPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProxyClassPath;
        private DevExpress.XtraEditors.CheckEdit CheckEditAutoRefreshProxyClasses;
        private DevExpress.XtraEditors.CheckEdit CheckEditAutoRefreshIntellisenseFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoRefreshIntellisenseFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.TextEdit textEditProxyClassNamingPattern;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnKeyField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnParentId;
        private DevExpress.XtraEditors.TextEdit TextEditTypeScriptPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTypeScriptPath;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditProxyClassGenerationOptions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProxyClassGenerationOptions;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditProxyClassGenerationMethod;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditProxyClassNamingConvention;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEditJavaScriptIntellisensePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditTypeScriptIntellisensePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditSilverlightPath;
        private DevExpress.XtraEditors.TextEdit textEditXmlPath;
        private DevExpress.XtraEditors.TextEdit textEditXslPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEditEmailTemplatesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEditWorkflowsPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditUseStronglyTypedNameForProxyClassGeneration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEditGenerateProxyEnumsInSeparateClasses;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGenerateProxyEnumsInSeparateClasses;

        #endregion
        #region -=Constructors=-

        /// <summary>
        /// Builds the controls through InitializeComponent; the full constructor chains here, so
        /// every control exists before it is configured.
        /// </summary>
        public frmAddProjectItems()
        {
            InitializeComponent();
        }
        /// <summary>
        /// crmProject must not be null, because its ProjectPreferences and ProjectSettings are read
        /// straight away.
        /// </summary>
        public frmAddProjectItems(
            UserSettings userSettings,
            ConnectionInfo connectionInfo,
            CacheController cacheController,
            FileController fileController,
            CrmOrganization organization,
            Project crmProject,
            EnvDTE.Project dteProject) : this()
        {
            _userSettings = userSettings;

            _connectionInfo = connectionInfo;
            _cacheController = cacheController;
            _fileController = fileController;

            _crmProject = crmProject;
            _crmOrganization = organization;

            _dteProject = dteProject;

            _projectPrefs = _crmProject.ProjectPreferences;

            // A report project hides the whole options and file-path groups. It is also not a
            // website project, so the next block hides its web-only items too.
            if (_crmProject.ProjectSettings is ReportSettings)
            {
                Text = "Add Reports from CRM";
                layoutControlGroupOptions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupFilePaths.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // Every non-website project loses the minify options, the intellisense auto-refresh
            // and the web resource path fields. The proxy, XML, XSL, Silverlight, email template
            // and workflow paths stay unless another block hides their group.
            if (!(_crmProject.ProjectSettings is WebsiteSettings))
            {
                layoutControlItemMinifyJavascript.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemMinifyCSS.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemAutoRefreshIntellisenseFiles.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemChartsPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemCSSPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemImagesPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemJavascriptPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemTypeScriptPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemSitemapPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemWebFilesPath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // Plugin and application assembly projects hide the solution lookup, its spacer and
            // the file paths group.
            if (_crmProject.ProjectSettings is PluginSettings || _crmProject.ProjectSettings is ApplicationAssemblySettings)
            {
                layoutControlItemSolution.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                emptySpaceItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupFilePaths.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Each editor is seeded from the matching project preference; nothing is written back
            // to the preferences in this constructor.
            TextEditProxyClassPath.Text = _projectPrefs.ProxyClassesPath;
            textEditProxyClassNamingPattern.Text = _projectPrefs.ProxyClassNamingPattern;

            TextEditTypeScriptPath.Text = _projectPrefs.TypeScriptsPath;
            textEditJavaScriptPath.Text = _projectPrefs.JavaScriptsPath;
            textEditCSSPath.Text = _projectPrefs.CSSPath;
            textEditImagesPath.Text = _projectPrefs.ImagesPath;
            textEditChartsPath.Text = _projectPrefs.ChartsPath;
            textEditWebFilesPath.Text = _projectPrefs.WebFilesPath;
            textEditSitemapPath.Text = _projectPrefs.SitemapPath;
            textEditXslPath.Text = _projectPrefs.XslPath;
            textEditXmlPath.Text = _projectPrefs.XmlPath;
            textEditSilverlightPath.Text = _projectPrefs.SilverlightPath;
            textEditEmailTemplatesPath.Text = _projectPrefs.EmailTemplatesPath;
            textEditWorkflowsPath.Text = _projectPrefs.ProcessesPath;

            textEditJavaScriptIntellisensePath.Text = _projectPrefs.JavaScriptIntellisenseSubDirectoryPath;
            textEditTypeScriptIntellisensePath.Text = _projectPrefs.TypeScriptIntellisenseSubDirectoryPath;
            CheckEditAutoRefreshIntellisenseFiles.Checked = _projectPrefs.AutoRefreshIntellisenseFilesOnMetadataChanges;
            CheckEditAutoRefreshProxyClasses.Checked = _projectPrefs.AutoRefreshProxyClassesOnMetadataChanges;
            checkEditUseStronglyTypedNameForProxyClassGeneration.Checked = _projectPrefs.UseStronglyTypeNameForProxyClassRelatedEntities;

            // Items are set on the three proxy lookups before their EditValue is assigned below.
            enumLookupEditProxyClassGenerationOptions.Properties.SetEnumValues(eProxyClassGenerationOptions.GenerateAllFiles);
            enumLookupEditProxyClassGenerationMethod.Properties.SetEnumValues(eProxyClassGenerationMethod.NormalOperation);
            enumLookupEditProxyClassNamingConvention.Properties.SetEnumValues(eProxyClassNamingConvention.DisplayName);


            // When the preference is null, the separate enum classes option defaults to checked.
            checkEditGenerateProxyEnumsInSeparateClasses.Checked = _projectPrefs.GenerateProxyEnumsInSeparateClasses ?? true;

            enumLookupEditProxyClassNamingConvention.EditValue = _projectPrefs.ProxyClassNamingConvention;
            enumLookupEditProxyClassGenerationMethod.EditValue = _projectPrefs.ProxyClassGenerationMethod;
            enumLookupEditProxyClassGenerationOptions.EditValue = _projectPrefs.ProxyClassGenerationOptions;

            // Both minification lookups offer the same three modes, Release, CRMDebug and Debug,
            // and then select the stored project setting.
            EnumLookupEditMinifyJavaScript.Properties.SetEnumValues(new List<eMinifyMode>
                {
                    eMinifyMode.Release,
                    eMinifyMode.CRMDebug,
                    eMinifyMode.Debug
                });
            EnumLookupEditMinifyCSS.Properties.SetEnumValues(new List<eMinifyMode>
                {
                    eMinifyMode.Release,
                    eMinifyMode.CRMDebug,
                    eMinifyMode.Debug
                });

            EnumLookupEditMinifyJavaScript.EditValue = _projectPrefs.JavaScriptMinification;
            EnumLookupEditMinifyCSS.EditValue = _projectPrefs.CSSMinification;
        }
        #endregion


        /// <summary>
        /// As an async void event handler, nothing awaits it, so every failure is caught here and
        /// shown in an error message. The loading panel covers the form from the first query until
        /// the finally block.
        /// </summary>
        private async void frmAddProjectItems_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading Solutions...");
            try
            {
                // A new service instance is created for each load and is also passed to LoadItems.
                var service = await _connectionInfo.CreateNewOrganizationServiceAsync();

                // Select(p => p) returns each record unchanged, so the whole publisher list is
                // kept.
                _publishers = await CrmQueryFactory.Queryable<ProxyClasses.Publisher>(service, (ColumnSet)null, false)
                                    .Select(p => p)
                                    .ToListAsync();

                _solutionContainers = await CrmQueryFactory.Queryable<ProxyClasses.Solution>(service, (ColumnSet)null, false)
                                    .Select(s => s)
                                    .ToListAsync();

                // Filtering and sorting run in memory after the full list is fetched. The == true
                // test drops any solution whose flag is not exactly true, and two solutions with
                // the same display name are ordered by Version.
                _solutionContainers = _solutionContainers
                    .Where(s => s.IsVisibleOutsidePlatform == true)
                    .OrderBy(s => s.DisplayName)
                    .ThenBy(s => s.Version)
                    .ToList();
                LookUpEditSolution.Properties.DataSource = _solutionContainers;
                // The null-conditional turns a missing selected solution into a comparison against
                // null rather than an exception.
                _currentSolution = _solutionContainers.Where(solution => solution.Id == _crmOrganization.SelectedSolution?.Id)
                    .FirstOrDefault();

                // The checkbox caption names the current solution only when one was found;
                // otherwise it keeps its existing text.
                if (_currentSolution != null)
                {
                    checkEditAddToCurrentSolution.Text = "Add the items to the selected CRM solution for this project: '" + _currentSolution.DisplayName + "'";
                }

                // Falls back to the first listed solution whose unique Name, not DisplayName,
                // starts with "Default". If none does, the lookup stays empty and SelectedSolution
                // returns null.
                LookUpEditSolution.EditValue = _currentSolution ??
                                               _solutionContainers.Where(solution => solution.Name.StartsWith("Default")).FirstOrDefault();

                // Runs after the lookup is set and uses the same service; any exception from it is
                // handled by the same catch.
                await LoadItems(service);
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("Error loading the items", "Error", ex, this);
            }
            finally
            {
                // Cleared before the panel is hidden, so the form leaves loading mode even after
                // an error.
                _isLoading = false;
                this.HideLoadingPanel();
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the test passes when generation is
        /// GenerateAllFiles and the organization preference is unset, or whenever the project
        /// preference is unset, whatever the generation option.
        /// </summary>
        private void SetDefaultProxyEnumGenerationMethod()
        {
            // set default to separate class if the master or the project is not already configured
            if ((eProxyClassGenerationOptions)enumLookupEditProxyClassGenerationOptions.EditValue == eProxyClassGenerationOptions.GenerateAllFiles &&
                _crmOrganization.OrganizationPreferences.GenerateProxyEnumsInSeparateClasses == null || _crmProject.ProjectPreferences.GenerateProxyEnumsInSeparateClasses == null)
            {
                // Checked unless some ProxyFile in the project has Version 5. For example, one
                // version 5 proxy file among two version 4 ones gives unchecked, and no proxy
                // files at all gives checked.
                checkEditGenerateProxyEnumsInSeparateClasses.Checked = !_crmProject.Files
                    .Where(file => file is ProxyFile).Select(file => file as ProxyFile).ToList()
                    .Any(p => p.Version == 5);
            }
        }

        /// <summary>
        /// Recursively checks nodes that already have an existing file and returns whether the node
        /// counts as selected. Every child is visited even after one returns false, so each
        /// descendant with an existing file gets checked.
        /// </summary>
        private bool AreChildNodesChecked(TreeListNode Node)
        {
            bool bAllChildSelected = true;

            // A node with children starts as selected and stays so only if every child is; a leaf
            // starts as not selected.
            if (Node.Nodes.Count > 0)
            {
                foreach (TreeListNode Child in Node.Nodes)
                {
                    if (AreChildNodesChecked(Child) == false)
                        bAllChildSelected = false;
                }
            }
            else
            {
                bAllChildSelected = false;
            }

            var item = TreeListResources.GetDataRecordByNode(Node) as DataNodeBase;

            // A leaf, a node with any unselected child, and any ProxyClassNode all fall back to
            // their own ExistingFile. For example, a folder with two leaves, only one of which has
            // a file, returns false unless the folder itself has a file, while that leaf still
            // ends up checked.
            if (!bAllChildSelected || item is ProxyClassNode)
                bAllChildSelected = item.ExistingFile != null;
            // This method only ever sets Checked; a node that fails the test keeps whatever state
            // it had.
            if (bAllChildSelected)
                Node.CheckState = CheckState.Checked;

            return bAllChildSelected;
        }

        /// <summary>
        /// Vetoes the user's check whenever CanCheckNode refuses the node.
        /// </summary>
        private void TreeListResources_BeforeCheckNode(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)
        {
            e.CanCheck = CanCheckNode(e.Node);
        }

        /// <summary>
        /// A node can be checked only when it has no existing file. A non-proxy-class node with
        /// children also needs at least one checkable child, and the loop stops at the first one
        /// found. A node without children keeps the result of its own file test. For example, a
        /// folder without a file whose three children all have files returns false.
        /// </summary>
        private bool CanCheckNode(TreeListNode Node)
        {
            var item = TreeListResources.GetDataRecordByNode(Node) as DataNodeBase;
            bool bAllChildSelected = item.ExistingFile == null;

            if (bAllChildSelected && !(item is ProxyClassNode))
            {
                foreach (TreeListNode Child in Node.Nodes)
                {
                    if (CanCheckNode(Child) == true)
                    {
                        bAllChildSelected = true;
                        break;
                    }

                    bAllChildSelected = false;
                }
            }

            return bAllChildSelected;
        }

        /// <summary>
        /// Runs after the user checks a node: it normalizes the node's state, calls OnNodeChecked,
        /// then recomputes every ancestor.
        /// </summary>
        private void TreeListResources_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Nested check events raised while states are being pushed up the tree are ignored.
            if (_isCheckingNodes)
                return;
            _isCheckingNodes = true;
            // BeginUpdate batches the state changes so the tree redraws once, at EndUpdate and
            // Refresh.
            TreeListResources.BeginUpdate();

            var item = TreeListResources.GetDataRecordByNode(e.Node) as DataNodeBase;

            // A click that lands on the indeterminate state becomes a plain check, so the clicked
            // node ends up either checked or unchecked.
            if (e.Node.CheckState == CheckState.Indeterminate)
            {
                e.Node.CheckState = CheckState.Checked;
            }
            // OnNodeChecked sees the node's final state, after any indeterminate state has become
            // Checked.
            OnNodeChecked(e.Node, item);

                // Walks from the direct parent up to the root. Each ancestor is recomputed from
                // children already updated in this pass, so a change ripples all the way up.
                for (TreeListNode parentNode = e.Node.ParentNode; parentNode != null; parentNode = parentNode.ParentNode)
                {
                    bool bChecked = true;
                    bool bOneOrMoreChecked = false;
                    bool bNoneChecked = true;
                    CheckState chkState = CheckState.Checked;

                    foreach (TreeListNode childNode in parentNode.Nodes)
                    {


                        // Children that cannot be checked, such as those with an existing file,
                        // count neither as checked nor as unchecked.
                        if (CanCheckNode(childNode))
                        {
                            if (childNode.CheckState == CheckState.Checked || childNode.CheckState == CheckState.Indeterminate)
                            {
                                if (childNode.CheckState == CheckState.Indeterminate)
                                    chkState = CheckState.Indeterminate;

                                bOneOrMoreChecked = true;
                                bNoneChecked = false;
                            }
                            else
                                bChecked = false;
                        }
                    }

                    // All child are checked
                    if (bChecked)
                    {
                        // Every checkable child is checked or indeterminate, so the parent becomes
                        // Checked, or Indeterminate if any child was indeterminate. If no child is
                        // checkable, bChecked stays true and the parent is set to Checked. For
                        // example, A checked, B indeterminate and C with an existing file give
                        // Indeterminate.
                        parentNode.CheckState = chkState;
                    }

                    // One of more of the child nodes are checked, so set parent node
                    // to indeterminate
                    else if (bOneOrMoreChecked)
                    {
                        // For example, A checked and B unchecked give Indeterminate.
                        parentNode.CheckState = CheckState.Indeterminate;
                    }

                    else if (bNoneChecked)
                    {
                        // Reached only when no checkable child is checked or indeterminate,
                        // because bNoneChecked is always the opposite of bOneOrMoreChecked.
                        parentNode.CheckState = CheckState.Unchecked;
                    }
                }

            // The flag is cleared only after EndUpdate, and Refresh then repaints the tree with
            // the new states.
            TreeListResources.EndUpdate();
            _isCheckingNodes = false;
            TreeListResources.Refresh();
        }
    }
}
