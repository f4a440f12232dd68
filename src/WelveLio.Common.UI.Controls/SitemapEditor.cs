using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using PRINETOR.Controls;
using PRINETOR.Utils;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Caching;
using WelveLio.Common.UI.Properties;
using WelveLio.Common.XMLObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace WelveLio.Common.UI.Controls
{
    public partial class SitemapEditor : XtraUserControl
    {
        private ConnectionInfo _connectionInfo;
        private Version _version;
        private List<EntityMetadata> _entityMetadata;
        private XDocument _customizationLabels;
        private XDocument _navigationTitles;

        private OrganizationCache _organizationCache;
        private SiteMap _siteMap;
        private XDocument _document;

        private NavBarGroup _focusedGroup = null;
        private BaseSiteMapControl _currentObject = null;
        private TreeList _currentTreeList = null;
        private NavBarHitInfo _downHitInfo = null;

        private bool _isLoading = true;

        private SitemapImageCollection _images;

        private TreeListNode mFocusedNode;

        private IContainer components;
        private SplitterControl splitterControlSitemapNavigation;
        private LayoutControl layoutControl1;
        private TextEdit TextEditID;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit TextEditURL;
        private PanelControl panelControlSitemapNavigation;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private BarManager barManager1;
        private Bar bar1;
        private BarButtonItem BarButtonItemAddItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem BarButtonItemRemove;
        private BarButtonItem BarButtonItemMoveUp;
        private BarButtonItem BarButtonItemMoveDown;
        private StandaloneBarDockControl standaloneBarDockControl3;
        private StandaloneBarDockControl standaloneBarDockControl2;
        private Bar bar2;
        private Bar bar3;
        private BarButtonItem BarButtonItemNewDescription;
        private BarButtonItem BarButtonItemRemoveDescription;
        private BarButtonItem BarButtonItemNewTitle;
        private BarButtonItem BarButtonItemRemoveTitle;
        private GridControl GridControlTitles;
        private GridView GridViewTitles;
        private GridColumn GridColumnTitle;
        private GridColumn GridColumnLanguage;
        private RepositoryItemLookUpEdit RepositoryItemLookUpEditTitleLanguage;
        private GridControl GridControlDescriptions;
        private GridView GridViewDescriptions;
        private GridColumn GridColumnDescriptions;
        private GridColumn GridColumnLanguageDescriptions;
        private RepositoryItemLookUpEdit RepositoryItemLookUpEditDescriptionLanguage;
        private CheckedComboBoxEdit CheckedComboBoxEditSKU;
        private TextEdit TextEditTitle;
        private TextEdit TextEditDescription;
        private CheckEdit CheckEditAvailableOffline;
        private TextEdit TextEditCheckExtensionProperty;
        private CheckedComboBoxEdit CheckedComboBoxEditClient;
        private TextEdit TextEditDescriptionResourceID;
        private LookUpEdit LookUpEditEntity;
        private TextEdit TextEditGetStartedPanePath;
        private TextEdit TextEditGetStartedPanePathOutlookAdmin;
        private TextEdit TextEditGetStartedPanePathOutlook;
        private TextEdit TextEditGetStartedPanePathAdmin;
        private ImageComboBoxEdit ImageComboBoxEditIcon;
        private TextEdit TextEditLicense;
        private ImageComboBoxEdit ImageComboBoxEditOutlookShortcutIcon;
        private CheckEdit CheckEditPassParams;
        private TextEdit TextEditResourceID;
        private RepositoryItemTextEdit RepositoryItemTextEditTitle;
        private LookUpEdit LookUpEditDefaultDashboard;
        private BarAndDockingController barAndDockingController1;
        private StandaloneBarDockControl standaloneBarDockControl4;
        private GridControl gridControlPrivileges;
        private GridView gridViewPrivileges;
        private Bar bar4;
        private BarButtonItem barButtonItemNewPrivilege;
        private BarButtonItem barButtonItemRemovePrivilege;
        private NavBarControl NavBarControlSitemap;
        private GridColumn gridColumnPrivilegeEntity;
        private GridColumn gridColumnPrivilege;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditPrivileges;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditEntity;
        private LayoutControlItem layoutControlItem10;
        private CheckEdit CheckEditShowGroups;
        private CheckEdit CheckEditIsProfile;
        private LayoutControlItem LayoutControlItemPassParams;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem LayoutControlItemShowGroups;
        private LayoutControlItem LayoutControlItemAvailableOffline;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlGroup layoutControlGroup2;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlGroup LayoutControlGroupGetStartedPanePath;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup layoutControlGroup4;
        private TabbedControlGroup tabbedControlGroup2;
        private LayoutControlGroup LayoutControlGroupMain;
        private LayoutControlItem LayoutControlItemIsProfile;
        private ImageCollection imageCollection_small;

        public SitemapEditor()
        {
            InitializeComponent();

            layoutControl1.UseLocalBindingContext = true;

            // Add all languages into the repository editor for descriptions
            List<Tuple<eLanguageCode, string>> items = new List<Tuple<eLanguageCode, string>>();
            Dictionary<eLanguageCode, string> dictionary = EnumDisplayValue.GetDisplayNamesDictionary<eLanguageCode>();
            foreach (eLanguageCode i in dictionary.Keys)
            {
                items.Add(new Tuple<eLanguageCode, string>(i, dictionary[i]));
            }

            RepositoryItemLookUpEditTitleLanguage.DataSource = items;
            RepositoryItemLookUpEditDescriptionLanguage.DataSource = items;

            CheckedComboBoxEditSKU.Properties.SetFlags(typeof(eSku));
            CheckedComboBoxEditClient.Properties.SetFlags(typeof(eClient));
            repositoryItemCheckedComboBoxEditPrivileges.SetFlags(typeof(ePrivilege));
            CheckedListBoxItem allItem = repositoryItemCheckedComboBoxEditPrivileges.Items.Cast<CheckedListBoxItem>().Where(ItemTemp => (ePrivilege)ItemTemp.Value == ePrivilege.All).FirstOrDefault();
            if (allItem != null)
            {
                repositoryItemCheckedComboBoxEditPrivileges.Items.Remove(allItem);
            }

            _navigationTitles = XDocument.Parse(Properties.Resources.NavigationTitles);
            _customizationLabels = XDocument.Parse(Properties.Resources.CrmLabels);
        }

        public void SetupEditor(ConnectionInfo ConnectionInfo, OrganizationCache organizationCache, string SkinName)
        {
            if (ConnectionInfo == null)
            {
                this.Enabled = false;
                return;
            }

            _connectionInfo = ConnectionInfo;
            _organizationCache = organizationCache;

            // Set skin
            LookAndFeel.SetSkinStyle(SkinName);
            LookAndFeel.SkinName = SkinName;
            NavBarControlSitemap.LookAndFeel.SkinName = SkinName;
            NavBarControlSitemap.LookAndFeel.SetSkinStyle(SkinName);
            NavBarControlSitemap.LookAndFeel.UseDefaultLookAndFeel = false;
            NavBarControlSitemap.PaintStyleName = "SkinNav:" + SkinName;
        }

#if RALLAFEN_COPY
        private async void SitemapEditor_Load(object sender, EventArgs e)
        {
            // Toggle the visibility off
            ShowLoading();

            // Load the Entity Metadata
            _entityMetadata = await ServiceFunctions.GetEntityMetadata(_connectionInfo);

            InitializeImageCollection();
            await LoadDashboards();

            ((ISupportInitialize)gridColumnPrivilegeEntity.ColumnEdit).EndInit();

            LookUpEditEntity.Properties.DataSource = _entityMetadata.Where(em => em.IsIntersect == false && em.ObjectTypeCode != null);
            LookUpEditEntity.Properties.BestFit();
            LookUpEditEntity.Properties.ShowHeader = false;
            LookUpEditEntity.Properties.ShowFooter = false;
            LookUpEditEntity.Properties.PopupFilterMode = PopupFilterMode.Contains;
            LookUpEditEntity.Properties.SearchMode = SearchMode.AutoSearch;
            LookUpEditEntity.Properties.ValueMember = Constants.EntityMetadataAttributes.LogicalName;
            LookUpEditEntity.Properties.DisplayMember = Constants.EntityMetadataAttributes.LogicalName;
            repositoryItemLookUpEditEntity.DataSource = _entityMetadata.Where(em => em.IsIntersect == false && em.ObjectTypeCode != null);

            ((System.Collections.ObjectModel.Collection<FilterColumn>)LookUpEditEntity.Properties.PopupFilterColumns).Clear();
            LookUpEditEntity.Properties.PopupFilterColumns.Add(new FilterColumn(EntityMetadataAttributes.LogicalName, "Logical Name") { AllowedCriteria = FilterCriteria.Contains, PredefinedCriteria = FilterCriteria.Contains });
            LookUpEditEntity.Properties.PopupFilterColumns.Add(new FilterColumn(EntityMetadataAttributes.ObjectTypeCode, "Object Code") { AllowedCriteria = FilterCriteria.Equals, PredefinedCriteria = FilterCriteria.Equals, CaseInsensitiveFiltering = true, FilterOperator = FilterOperator.And });
            LookUpEditEntity.Properties.PopupFilterColumns.Add(new FilterColumn(EntityMetadataAttributes.SchemaName, "Schema Name") { AllowedCriteria = FilterCriteria.Contains, PredefinedCriteria = FilterCriteria.Contains });

            // Load webresources
            await _images.LoadImagesFromWebResourcesAsync(_connectionInfo);
            RefreshImageComboboxes();
            RefreshNavigationImages();

            RepositoryItemTextEditTitle.ToolTipController = ToolTipController;

            // Bind events
            this.Disposed += new EventHandler(SitemapEditor_Disposed);

            // Toggle the visibility on
            HideLoading();

            // Trigger selection event
            if (NavBarControlSitemap.Groups.Count > 0)
            {
                GroupFocused(NavBarControlSitemap.Groups[0]);
            }

            _isLoading = false;

            _currentTreeList?.Refresh();

            if (_images != null)
            {
                await _images.LoadImagesFromEntitiesAsync(_connectionInfo, _entityMetadata);
                RefreshImageComboboxes();
                RefreshNavigationImages();
            }
        }
#endif

        private void ShowLoading()
        {
            panelControlSitemapNavigation.Visible = false;
            splitterControlSitemapNavigation.Visible = false;
            this.ShowLoadingPanel("Loading...");
        }

        private void HideLoading()
        {
            this.HideLoadingPanel();
            panelControlSitemapNavigation.Visible = true;
            splitterControlSitemapNavigation.Visible = true;
        }

        private void InitializeImageCollection()
        {
            _images = new SitemapImageCollection(_connectionInfo, components);
            _images.ImageCollection.ParentControl = this;

            // Bind image collections
            NavBarControlSitemap.LargeImages = _images.ImageCollection;
            NavBarControlSitemap.SmallImages = _images.ImageCollection;
            ImageComboBoxEditIcon.Properties.LargeImages = _images.ImageCollection;
            ImageComboBoxEditIcon.Properties.SmallImages = _images.ImageCollection;
            ImageComboBoxEditOutlookShortcutIcon.Properties.LargeImages = _images.ImageCollection;
            ImageComboBoxEditOutlookShortcutIcon.Properties.SmallImages = _images.ImageCollection;

            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            _images.LoadImagesFromDirectory(Path.GetDirectoryName(path));
        }

        private void SitemapEditor_Disposed(object sender, System.EventArgs e)
        {
            // Unbind events
            this.Disposed -= new System.EventHandler(SitemapEditor_Disposed);

            _images?.Dispose();
        }

#if RALLAFEN_COPY
        private async Task LoadDashboards(IOrganizationService service = null)
        {
            // Populate the dashboards list
            List<EntityInfo> dashboardsTemp = new List<EntityInfo>();

            // Retrieve the list of system dashboards from the CRM database
            OrganizationRequest request = null;

            if (service == null)
            {
                request = OrganizationFunctions.RetrieveMultipleEntities(_connectionInfo.Version, EntityNames.SystemForm, FormQueries.DashboardForms);
            }
            else
            {
                request = OrganizationFunctions.RetrieveMultipleEntitiesRequest(service, _connectionInfo.Version, EntityNames.SystemForm, FormQueries.DashboardForms);
            }

            List<Entity> forms = (await _connectionInfo.Service.IterateQuery(request)).ToList();
            foreach (Entity formTemp in forms)
            {
                dashboardsTemp.Add(new EntityInfo() { Id = formTemp.Id, Name = formTemp.GetAttributeValue<string>(Attributes.SystemForm.Name) });
            }

            // Populate dashboards dropdown
            LookUpEditDefaultDashboard.Properties.DataSource = dashboardsTemp;
        }
#endif

        private void RefreshNavigationImages()
        {
            NavBarControlSitemap.BeginUpdate();
            foreach (NavBarGroup GroupTemp in NavBarControlSitemap.Groups)
            {
                UpdateNavBarGroupImage(GroupTemp);

                TreeList treelistTemp = GroupTemp.ControlContainer.Controls[0] as TreeList;
                treelistTemp.StateImageList = _images?.ImageCollection;

                UpdateTreelistImages(treelistTemp);
            }
            NavBarControlSitemap.EndUpdate();
        }

        private void UpdateNavBarGroupImage(NavBarGroup group)
        {
            Area areaTemp = group.Tag as Area;
            if (areaTemp != null)
            {
                group.SmallImageIndex = _images.FindImageIndex(areaTemp.Icon);
            }
        }

        private void UpdateTreelistImages(TreeList treelist)
        {
            if (treelist == null)
            {
                return;
            }

            if (_images == null)
            {
                return;
            }

            if (treelist != null)
            {
                foreach (TreeListNode NodeTemp in treelist.AllNodes())
                {
                    UpdateTreelistNodeImage(NodeTemp);
                }
            }
        }

        private void UpdateTreelistNodeImage(TreeListNode node)
        {
            node.StateImageIndex = GetTreelistNodeImage(node);
            node.TreeList.RefreshNode(node);
            node.TreeList.InvalidateNode(node);
        }

        private int GetTreelistNodeImage(TreeListNode node)
        {
            if (node == null || _isLoading == true)
            {
                return -1;
            }

            BaseSiteMapControl controlTemp = node.TreeList.GetDataRecordByNode(node) as BaseSiteMapControl;
            int imageIndex = -1;
            if (controlTemp != null)
            {
                if (!String.IsNullOrEmpty(controlTemp.Icon))
                {
                    imageIndex = _images.FindImageIndex(controlTemp.Icon);
                }
                else if (controlTemp is SubArea && !String.IsNullOrEmpty((controlTemp as SubArea).OutlookShortcutIcon))
                {
                    SubArea subAreaTemp = controlTemp as SubArea;
                    imageIndex = _images.FindImageIndex(subAreaTemp.OutlookShortcutIcon);
                }
                else if (controlTemp is SubArea && !String.IsNullOrEmpty((controlTemp as SubArea).Entity) && _entityMetadata != null)
                {
                    SubArea subArea = controlTemp as SubArea;
                    EntityMetadata metadataTemp = _entityMetadata.Where(m => m.LogicalName.ToLower() == subArea.Entity.ToLower()).FirstOrDefault();
                    if (metadataTemp != null)
                    {
                        String iconTemp = metadataTemp.IconSmallName;
                        if (String.IsNullOrEmpty(iconTemp))
                        {
                            iconTemp = metadataTemp.IconMediumName;
                        }
                        if (String.IsNullOrEmpty(iconTemp))
                        {
                            iconTemp = metadataTemp.IconLargeName;
                        }
                        if (!String.IsNullOrEmpty(iconTemp) && _images.Contains("$webresource:" + iconTemp))
                        {
                            imageIndex = _images.FindImageIndex("$webresource:" + iconTemp);
                        }
                        else if (_images.Contains(metadataTemp.DefaultRibbonImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.DefaultRibbonImageURL());
                        }
                        else if (_images.Contains(metadataTemp.Default18BMPImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.Default18BMPImageURL());
                        }
                        else if (_images.Contains(metadataTemp.Default18GIFImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.Default18GIFImageURL());
                        }
                        else if (_images.Contains(metadataTemp.Default18PNGImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.Default18PNGImageURL());
                        }
                        else if (_images.Contains(metadataTemp.DefaultBMPImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.DefaultBMPImageURL());
                        }
                        else if (_images.Contains(metadataTemp.DefaultGIFImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.DefaultGIFImageURL());
                        }
                        else if (_images.Contains(metadataTemp.DefaultPNGImageURL()))
                        {
                            imageIndex = _images.FindImageIndex(metadataTemp.DefaultPNGImageURL());
                        }
                    }
                }
            }

            return imageIndex;
        }

        private void RefreshImageComboboxes()
        {
            ImageComboBoxEditIcon.Properties.BeginUpdate();
            ImageComboBoxEditIcon.Properties.Items.Clear();
            ImageComboBoxEditOutlookShortcutIcon.Properties.Items.Clear();
            foreach (ImageInfo i in _images)
            {
                int imageIndex = _images.FindImageIndex(i.ImagePath);
                if (imageIndex >= 0)
                {
                    ImageComboBoxEditIcon.Properties.Items.Add(new ImageComboBoxItem(i.ImagePath, imageIndex));
                    ImageComboBoxEditOutlookShortcutIcon.Properties.Items.Add(new ImageComboBoxItem(i.ImagePath, imageIndex));
                }
            }
            ImageComboBoxEditIcon.Properties.EndUpdate();
        }

        #region "Properties"
        public XDocument Document
        {
            get { return _document; }
            set
            {
                _document = value;
                if (_document != null)
                {
                    // Toggle the visibility off
                    ShowLoading();

                    _siteMap = new SiteMap(_document.Element("SiteMap"));
                    NavBarControlSitemap.BeginUpdate();

                    NavBarControlSitemap.Groups.Clear();

                    NavBarControlSitemap.GroupExpanded += new NavBarGroupEventHandler(NavBarControlSitemap_GroupExpanded);

                    foreach (Area AreaTemp in _siteMap.Areas)
                    {
                        NavBarGroup NavBarGroupTemp = new NavBarGroup();
                        NavBarControlSitemap.Groups.Add(NavBarGroupTemp);

                        PopulateNavBarGroup(NavBarGroupTemp, AreaTemp);
                    }

                    NavBarControlSitemap.EndUpdate();

                    // Trigger selection event
                    if (NavBarControlSitemap.Groups.Count > 0)
                    {
                        GroupFocused(NavBarControlSitemap.Groups[0]);
                    }

                    _isLoading = false;

                    _currentTreeList?.Refresh();

                    // Toggle the visibility on
                    HideLoading();
                }
            }
        }

        public async Task RefreshImagesAsync(IOrganizationService service)
        {
            await _images.LoadImagesFromWebResourcesAsync(service);
            RefreshImageComboboxes();
            RefreshNavigationImages();

            await _images.LoadImagesFromEntitiesAsync(service, _entityMetadata);
            RefreshImageComboboxes();
            RefreshNavigationImages();

            if (Document != null)
            {
                await _images.LoadImagesFromSitemapAsync(Document);
                RefreshImageComboboxes();
                RefreshNavigationImages();
            }
        }

        #endregion "Properties"

        #region "Populate Groups"

        private NavBarGroup PopulateNavBarGroup(NavBarGroup NavBarGroupTemp, Area AreaTemp)
        {
            // Set the group's caption
            NavBarGroupTemp.Caption = GetCaptionFromSitemapControl(AreaTemp);
            NavBarGroupTemp.GroupStyle = NavBarGroupStyle.ControlContainer;
            NavBarGroupTemp.Tag = AreaTemp;

            // Create a new treelist
            PRINETOR.Controls.Treelist TreelistTemp = new PRINETOR.Controls.Treelist();
            TreelistTemp.LookAndFeel.UseDefaultLookAndFeel = true;
            TreelistTemp.LookAndFeel.SetSkinStyle(LookAndFeel.SkinName);
            TreelistTemp.LookAndFeel.SkinName = LookAndFeel.SkinName;
            TreelistTemp.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
            TreelistTemp.OptionsDragAndDrop.DropNodesMode = DropNodesMode.Default;
            TreelistTemp.OptionsView.ShowIndicator = false;
            TreelistTemp.OptionsView.ShowHorzLines = false;
            TreelistTemp.OptionsView.ShowVertLines = false;
            TreelistTemp.OptionsView.ShowColumns = false;
            TreelistTemp.Dock = DockStyle.Fill;
            if (LookAndFeel.SkinName == "VS2010")
            {
                TreelistTemp.Appearance.Row.BackColor = Color.FromArgb(227, 231, 236);
                TreelistTemp.Appearance.Empty.BackColor = Color.FromArgb(227, 231, 236);
            }
            TreelistTemp.DragOver += new DragEventHandler(TreelistTemp_DragOver);
            TreelistTemp.DragDrop += new DragEventHandler(TreelistTemp_DragDrop);
            TreelistTemp.KeyDown += new KeyEventHandler(TreelistTemp_KeyDown);
            TreelistTemp.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(TreelistTemp_CustomDrawNodeCell);
            TreelistTemp.FocusedNodeChanged += new FocusedNodeChangedEventHandler(TreelistTemp_FocusedNodeChanged);

            TreelistTemp.GetStateImage += Treelist_GetStateImage;
            TreelistTemp.StateImageList = _images?.ImageCollection;

            // Set the container
            NavBarGroupTemp.ControlContainer = new NavBarGroupControlContainer();
            NavBarGroupTemp.ControlContainer.Controls.Add(TreelistTemp);

            // Add the column for this treelist
            DevExpress.XtraTreeList.Columns.TreeListColumn DefaultColumnTemp = TreelistTemp.Columns.Add();
            DefaultColumnTemp.VisibleIndex = 0;
            DefaultColumnTemp.Caption = "Id";
            DefaultColumnTemp.FieldName = "Id";
            DefaultColumnTemp.OptionsColumn.ReadOnly = true;
            DefaultColumnTemp.OptionsColumn.AllowFocus = false;

            // Bind to XML
            TreelistTemp.DataSource = AreaTemp;
            TreelistTemp.ExpandAll();

            return NavBarGroupTemp;
        }

        private void Treelist_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            e.NodeImageIndex = GetTreelistNodeImage(e.Node);
        }

        private void TreelistTemp_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.FieldName == "Id")
            {
                BaseSiteMapControl controlTemp = (sender as TreeList).GetDataRecordByNode(e.Node) as BaseSiteMapControl;
                if (controlTemp != null)
                {
                    e.CellText = GetCaptionFromSitemapControl(controlTemp);
                    if (controlTemp is Group)
                    {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
        }

        private void NavBarControlSitemap_GroupExpanded(object sender, NavBarGroupEventArgs e)
        {
            GroupFocused(e.Group);
        }
        #endregion "Populate Groups"
    }
}
