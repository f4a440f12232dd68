namespace WelveLio.Common.UI.Controls
{
    /// <summary>
    /// The sitemap editor's designer: the navigation (tool bar and navigation bar of the areas, each holding a tree
    /// list of its groups and sub areas) at the left, and the editors of the item chosen at the right: its
    /// properties on three tabs, and its titles, descriptions and privileges in grids with tool bars of their own.
    /// Which property editors show for an area, a group or a sub area comes from the layouts in the resources.
    /// </summary>
    public partial class SitemapEditor
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControlSitemapNavigation = new DevExpress.XtraEditors.PanelControl();
            this.NavBarControlSitemap = new DevExpress.XtraNavBar.NavBarControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.splitterControlSitemapNavigation = new DevExpress.XtraEditors.SplitterControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.imageCollection_small = new DevExpress.Utils.ImageCollection(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.BarButtonItemAddItem = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRemove = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemNewTitle = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRemoveTitle = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemNewDescription = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRemoveDescription = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNewPrivilege = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemovePrivilege = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl3 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl4 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.TextEditID = new DevExpress.XtraEditors.TextEdit();
            this.TextEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.TextEditDescription = new DevExpress.XtraEditors.TextEdit();
            this.LookUpEditEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.TextEditURL = new DevExpress.XtraEditors.TextEdit();
            this.ImageComboBoxEditIcon = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.LookUpEditDefaultDashboard = new DevExpress.XtraEditors.LookUpEdit();
            this.CheckEditShowGroups = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditIsProfile = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditAvailableOffline = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditPassParams = new DevExpress.XtraEditors.CheckEdit();
            this.TextEditResourceID = new DevExpress.XtraEditors.TextEdit();
            this.TextEditDescriptionResourceID = new DevExpress.XtraEditors.TextEdit();
            this.TextEditLicense = new DevExpress.XtraEditors.TextEdit();
            this.CheckedComboBoxEditClient = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.CheckedComboBoxEditSKU = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.TextEditCheckExtensionProperty = new DevExpress.XtraEditors.TextEdit();
            this.ImageComboBoxEditOutlookShortcutIcon = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.TextEditGetStartedPanePath = new DevExpress.XtraEditors.TextEdit();
            this.TextEditGetStartedPanePathAdmin = new DevExpress.XtraEditors.TextEdit();
            this.TextEditGetStartedPanePathOutlook = new DevExpress.XtraEditors.TextEdit();
            this.TextEditGetStartedPanePathOutlookAdmin = new DevExpress.XtraEditors.TextEdit();
            this.GridControlTitles = new DevExpress.XtraGrid.GridControl();
            this.GridViewTitles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemTextEditTitle = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.GridColumnLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEditTitleLanguage = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GridControlDescriptions = new DevExpress.XtraGrid.GridControl();
            this.GridViewDescriptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnDescriptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnLanguageDescriptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEditDescriptionLanguage = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridControlPrivileges = new DevExpress.XtraGrid.GridControl();
            this.gridViewPrivileges = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnPrivilegeEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditEntity = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumnPrivilege = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckedComboBoxEditPrivileges = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlGroupGetStartedPanePath = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemShowGroups = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemIsProfile = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemAvailableOffline = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemPassParams = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSitemapNavigation)).BeginInit();
            this.panelControlSitemapNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlTitles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewTitles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlDescriptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDescriptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrivileges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrivileges)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlSitemapNavigation
            // 
            this.panelControlSitemapNavigation.Controls.Add(this.NavBarControlSitemap);
            this.panelControlSitemapNavigation.Controls.Add(this.standaloneBarDockControl1);
            this.panelControlSitemapNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControlSitemapNavigation.Location = new System.Drawing.Point(0, 0);
            this.panelControlSitemapNavigation.Name = "panelControlSitemapNavigation";
            this.panelControlSitemapNavigation.Size = new System.Drawing.Size(260, 620);
            this.panelControlSitemapNavigation.TabIndex = 0;
            // 
            // NavBarControlSitemap
            // 
            this.NavBarControlSitemap.AllowDrop = true;
            this.NavBarControlSitemap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavBarControlSitemap.Location = new System.Drawing.Point(0, 26);
            this.NavBarControlSitemap.Name = "NavBarControlSitemap";
            this.NavBarControlSitemap.Size = new System.Drawing.Size(260, 594);
            this.NavBarControlSitemap.TabIndex = 1;
            this.NavBarControlSitemap.DragDrop += new System.Windows.Forms.DragEventHandler(this.NavBarControlSitemap_DragDrop);
            this.NavBarControlSitemap.DragOver += new System.Windows.Forms.DragEventHandler(this.NavBarControlSitemap_DragOver);
            this.NavBarControlSitemap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NavBarControlSitemap_KeyDown);
            this.NavBarControlSitemap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NavBarControlSitemap_MouseDown);
            this.NavBarControlSitemap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NavBarControlSitemap_MouseMove);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(260, 26);
            // 
            // splitterControlSitemapNavigation
            // 
            this.splitterControlSitemapNavigation.Location = new System.Drawing.Point(260, 0);
            this.splitterControlSitemapNavigation.Name = "splitterControlSitemapNavigation";
            this.splitterControlSitemapNavigation.Size = new System.Drawing.Size(5, 620);
            this.splitterControlSitemapNavigation.TabIndex = 1;
            // 
            // imageCollection_small
            // 
            this.imageCollection_small.Images.SetKeyName(0, "add_16.png");
            this.imageCollection_small.Images.SetKeyName(1, "remove_16.png");
            this.imageCollection_small.Images.SetKeyName(2, "move_up_16.png");
            this.imageCollection_small.Images.SetKeyName(3, "move_down_16.png");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3,
            this.bar4});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl3);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection_small;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarButtonItemAddItem,
            this.BarButtonItemRemove,
            this.BarButtonItemMoveUp,
            this.BarButtonItemMoveDown,
            this.BarButtonItemNewTitle,
            this.BarButtonItemRemoveTitle,
            this.BarButtonItemNewDescription,
            this.BarButtonItemRemoveDescription,
            this.barButtonItemNewPrivilege,
            this.barButtonItemRemovePrivilege});
            this.barManager1.MaxItemId = 10;
            // 
            // bar1
            // 
            this.bar1.BarName = "Navigation";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemAddItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemMoveDown)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Navigation";
            // 
            // bar2
            // 
            this.bar2.BarName = "Titles";
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemNewTitle),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemRemoveTitle)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar2.Text = "Titles";
            // 
            // bar3
            // 
            this.bar3.BarName = "Descriptions";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemNewDescription),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemRemoveDescription)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.StandaloneBarDockControl = this.standaloneBarDockControl3;
            this.bar3.Text = "Descriptions";
            // 
            // bar4
            // 
            this.bar4.BarName = "Privileges";
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewPrivilege),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemovePrivilege)});
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.DrawDragBorder = false;
            this.bar4.OptionsBar.UseWholeRow = true;
            this.bar4.StandaloneBarDockControl = this.standaloneBarDockControl4;
            this.bar4.Text = "Privileges";
            // 
            // BarButtonItemAddItem
            // 
            this.BarButtonItemAddItem.Caption = "Add";
            this.BarButtonItemAddItem.Id = 0;
            this.BarButtonItemAddItem.ImageIndex = 0;
            this.BarButtonItemAddItem.Name = "BarButtonItemAddItem";
            this.BarButtonItemAddItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemAddItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemAddItem_ItemClick);
            // 
            // BarButtonItemRemove
            // 
            this.BarButtonItemRemove.Caption = "Remove";
            this.BarButtonItemRemove.Id = 1;
            this.BarButtonItemRemove.ImageIndex = 1;
            this.BarButtonItemRemove.Name = "BarButtonItemRemove";
            this.BarButtonItemRemove.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRemove_ItemClick);
            // 
            // BarButtonItemMoveUp
            // 
            this.BarButtonItemMoveUp.Caption = "Up";
            this.BarButtonItemMoveUp.Id = 2;
            this.BarButtonItemMoveUp.ImageIndex = 2;
            this.BarButtonItemMoveUp.Name = "BarButtonItemMoveUp";
            this.BarButtonItemMoveUp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemMoveUp_ItemClick);
            // 
            // BarButtonItemMoveDown
            // 
            this.BarButtonItemMoveDown.Caption = "Down";
            this.BarButtonItemMoveDown.Id = 3;
            this.BarButtonItemMoveDown.ImageIndex = 3;
            this.BarButtonItemMoveDown.Name = "BarButtonItemMoveDown";
            this.BarButtonItemMoveDown.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemMoveDown_ItemClick);
            // 
            // BarButtonItemNewTitle
            // 
            this.BarButtonItemNewTitle.Caption = "New Title";
            this.BarButtonItemNewTitle.Id = 4;
            this.BarButtonItemNewTitle.ImageIndex = 0;
            this.BarButtonItemNewTitle.Name = "BarButtonItemNewTitle";
            this.BarButtonItemNewTitle.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemNewTitle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemNewTitle_ItemClick);
            // 
            // BarButtonItemRemoveTitle
            // 
            this.BarButtonItemRemoveTitle.Caption = "Remove Title";
            this.BarButtonItemRemoveTitle.Id = 5;
            this.BarButtonItemRemoveTitle.ImageIndex = 1;
            this.BarButtonItemRemoveTitle.Name = "BarButtonItemRemoveTitle";
            this.BarButtonItemRemoveTitle.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRemoveTitle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRemoveTitle_ItemClick);
            // 
            // BarButtonItemNewDescription
            // 
            this.BarButtonItemNewDescription.Caption = "New Description";
            this.BarButtonItemNewDescription.Id = 6;
            this.BarButtonItemNewDescription.ImageIndex = 0;
            this.BarButtonItemNewDescription.Name = "BarButtonItemNewDescription";
            this.BarButtonItemNewDescription.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemNewDescription.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemNewDescription_ItemClick);
            // 
            // BarButtonItemRemoveDescription
            // 
            this.BarButtonItemRemoveDescription.Caption = "Remove Description";
            this.BarButtonItemRemoveDescription.Id = 7;
            this.BarButtonItemRemoveDescription.ImageIndex = 1;
            this.BarButtonItemRemoveDescription.Name = "BarButtonItemRemoveDescription";
            this.BarButtonItemRemoveDescription.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRemoveDescription.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRemoveDescription_ItemClick);
            // 
            // barButtonItemNewPrivilege
            // 
            this.barButtonItemNewPrivilege.Caption = "New Privilege";
            this.barButtonItemNewPrivilege.Id = 8;
            this.barButtonItemNewPrivilege.ImageIndex = 0;
            this.barButtonItemNewPrivilege.Name = "barButtonItemNewPrivilege";
            this.barButtonItemNewPrivilege.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNewPrivilege.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewPrivilege_ItemClick);
            // 
            // barButtonItemRemovePrivilege
            // 
            this.barButtonItemRemovePrivilege.Caption = "Remove Privilege";
            this.barButtonItemRemovePrivilege.Id = 9;
            this.barButtonItemRemovePrivilege.ImageIndex = 1;
            this.barButtonItemRemovePrivilege.Name = "barButtonItemRemovePrivilege";
            this.barButtonItemRemovePrivilege.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemRemovePrivilege.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemovePrivilege_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 620);
            this.barDockControlBottom.Size = new System.Drawing.Size(900, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 620);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(900, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 620);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(564, 26);
            // 
            // standaloneBarDockControl3
            // 
            this.standaloneBarDockControl3.Name = "standaloneBarDockControl3";
            this.standaloneBarDockControl3.Size = new System.Drawing.Size(564, 26);
            // 
            // standaloneBarDockControl4
            // 
            this.standaloneBarDockControl4.Name = "standaloneBarDockControl4";
            this.standaloneBarDockControl4.Size = new System.Drawing.Size(564, 26);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.TextEditID);
            this.layoutControl1.Controls.Add(this.TextEditTitle);
            this.layoutControl1.Controls.Add(this.TextEditDescription);
            this.layoutControl1.Controls.Add(this.LookUpEditEntity);
            this.layoutControl1.Controls.Add(this.TextEditURL);
            this.layoutControl1.Controls.Add(this.ImageComboBoxEditIcon);
            this.layoutControl1.Controls.Add(this.LookUpEditDefaultDashboard);
            this.layoutControl1.Controls.Add(this.CheckEditShowGroups);
            this.layoutControl1.Controls.Add(this.CheckEditIsProfile);
            this.layoutControl1.Controls.Add(this.CheckEditAvailableOffline);
            this.layoutControl1.Controls.Add(this.CheckEditPassParams);
            this.layoutControl1.Controls.Add(this.TextEditResourceID);
            this.layoutControl1.Controls.Add(this.TextEditDescriptionResourceID);
            this.layoutControl1.Controls.Add(this.TextEditLicense);
            this.layoutControl1.Controls.Add(this.CheckedComboBoxEditClient);
            this.layoutControl1.Controls.Add(this.CheckedComboBoxEditSKU);
            this.layoutControl1.Controls.Add(this.TextEditCheckExtensionProperty);
            this.layoutControl1.Controls.Add(this.ImageComboBoxEditOutlookShortcutIcon);
            this.layoutControl1.Controls.Add(this.TextEditGetStartedPanePath);
            this.layoutControl1.Controls.Add(this.TextEditGetStartedPanePathAdmin);
            this.layoutControl1.Controls.Add(this.TextEditGetStartedPanePathOutlook);
            this.layoutControl1.Controls.Add(this.TextEditGetStartedPanePathOutlookAdmin);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl2);
            this.layoutControl1.Controls.Add(this.GridControlTitles);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl3);
            this.layoutControl1.Controls.Add(this.GridControlDescriptions);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl4);
            this.layoutControl1.Controls.Add(this.gridControlPrivileges);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(265, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(635, 620);
            this.layoutControl1.TabIndex = 2;
            // 
            // TextEditID
            // 
            this.TextEditID.Name = "TextEditID";
            this.TextEditID.StyleController = this.layoutControl1;
            // 
            // TextEditTitle
            // 
            this.TextEditTitle.Name = "TextEditTitle";
            this.TextEditTitle.StyleController = this.layoutControl1;
            // 
            // TextEditDescription
            // 
            this.TextEditDescription.Name = "TextEditDescription";
            this.TextEditDescription.StyleController = this.layoutControl1;
            // 
            // LookUpEditEntity
            // 
            this.LookUpEditEntity.MenuManager = this.barManager1;
            this.LookUpEditEntity.Name = "LookUpEditEntity";
            this.LookUpEditEntity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.LookUpEditEntity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName.UserLocalizedLabel.Label", "Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LogicalName", "Logical Name")});
            this.LookUpEditEntity.Properties.NullText = "";
            this.LookUpEditEntity.StyleController = this.layoutControl1;
            this.LookUpEditEntity.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEditEntity_ButtonClick);
            // 
            // TextEditURL
            // 
            this.TextEditURL.Name = "TextEditURL";
            this.TextEditURL.StyleController = this.layoutControl1;
            // 
            // ImageComboBoxEditIcon
            // 
            this.ImageComboBoxEditIcon.Name = "ImageComboBoxEditIcon";
            this.ImageComboBoxEditIcon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.ImageComboBoxEditIcon.StyleController = this.layoutControl1;
            this.ImageComboBoxEditIcon.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ImageComboBoxEditIcon_ButtonClick);
            this.ImageComboBoxEditIcon.SelectedValueChanged += new System.EventHandler(this.ImageComboBoxEditIcon_SelectedValueChanged);
            // 
            // LookUpEditDefaultDashboard
            // 
            this.LookUpEditDefaultDashboard.Name = "LookUpEditDefaultDashboard";
            this.LookUpEditDefaultDashboard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.LookUpEditDefaultDashboard.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.LookUpEditDefaultDashboard.Properties.DisplayMember = "Name";
            this.LookUpEditDefaultDashboard.Properties.ValueMember = "Id";
            this.LookUpEditDefaultDashboard.Properties.NullText = "";
            this.LookUpEditDefaultDashboard.StyleController = this.layoutControl1;
            this.LookUpEditDefaultDashboard.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEditDefaultDashboard_ButtonClick);
            this.LookUpEditDefaultDashboard.EditValueChanged += new System.EventHandler(this.LookUpEditDashboard_EditValueChanged);
            // 
            // CheckEditShowGroups
            // 
            this.CheckEditShowGroups.Name = "CheckEditShowGroups";
            this.CheckEditShowGroups.Properties.Caption = "Show Groups";
            this.CheckEditShowGroups.StyleController = this.layoutControl1;
            // 
            // CheckEditIsProfile
            // 
            this.CheckEditIsProfile.Name = "CheckEditIsProfile";
            this.CheckEditIsProfile.Properties.Caption = "Is Profile";
            this.CheckEditIsProfile.StyleController = this.layoutControl1;
            // 
            // CheckEditAvailableOffline
            // 
            this.CheckEditAvailableOffline.Name = "CheckEditAvailableOffline";
            this.CheckEditAvailableOffline.Properties.Caption = "Available Offline";
            this.CheckEditAvailableOffline.StyleController = this.layoutControl1;
            // 
            // CheckEditPassParams
            // 
            this.CheckEditPassParams.Name = "CheckEditPassParams";
            this.CheckEditPassParams.Properties.Caption = "Pass Parameters";
            this.CheckEditPassParams.StyleController = this.layoutControl1;
            // 
            // TextEditResourceID
            // 
            this.TextEditResourceID.Name = "TextEditResourceID";
            this.TextEditResourceID.StyleController = this.layoutControl1;
            // 
            // TextEditDescriptionResourceID
            // 
            this.TextEditDescriptionResourceID.Name = "TextEditDescriptionResourceID";
            this.TextEditDescriptionResourceID.StyleController = this.layoutControl1;
            // 
            // TextEditLicense
            // 
            this.TextEditLicense.Name = "TextEditLicense";
            this.TextEditLicense.StyleController = this.layoutControl1;
            // 
            // CheckedComboBoxEditClient
            // 
            this.CheckedComboBoxEditClient.Name = "CheckedComboBoxEditClient";
            this.CheckedComboBoxEditClient.StyleController = this.layoutControl1;
            // 
            // CheckedComboBoxEditSKU
            // 
            this.CheckedComboBoxEditSKU.Name = "CheckedComboBoxEditSKU";
            this.CheckedComboBoxEditSKU.StyleController = this.layoutControl1;
            // 
            // TextEditCheckExtensionProperty
            // 
            this.TextEditCheckExtensionProperty.Name = "TextEditCheckExtensionProperty";
            this.TextEditCheckExtensionProperty.StyleController = this.layoutControl1;
            // 
            // ImageComboBoxEditOutlookShortcutIcon
            // 
            this.ImageComboBoxEditOutlookShortcutIcon.Name = "ImageComboBoxEditOutlookShortcutIcon";
            this.ImageComboBoxEditOutlookShortcutIcon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.ImageComboBoxEditOutlookShortcutIcon.StyleController = this.layoutControl1;
            this.ImageComboBoxEditOutlookShortcutIcon.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ImageComboBoxEditIcon_ButtonClick);
            this.ImageComboBoxEditOutlookShortcutIcon.SelectedValueChanged += new System.EventHandler(this.ImageComboBoxEditIcon_SelectedValueChanged);
            // 
            // TextEditGetStartedPanePath
            // 
            this.TextEditGetStartedPanePath.Name = "TextEditGetStartedPanePath";
            this.TextEditGetStartedPanePath.StyleController = this.layoutControl1;
            // 
            // TextEditGetStartedPanePathAdmin
            // 
            this.TextEditGetStartedPanePathAdmin.Name = "TextEditGetStartedPanePathAdmin";
            this.TextEditGetStartedPanePathAdmin.StyleController = this.layoutControl1;
            // 
            // TextEditGetStartedPanePathOutlook
            // 
            this.TextEditGetStartedPanePathOutlook.Name = "TextEditGetStartedPanePathOutlook";
            this.TextEditGetStartedPanePathOutlook.StyleController = this.layoutControl1;
            // 
            // TextEditGetStartedPanePathOutlookAdmin
            // 
            this.TextEditGetStartedPanePathOutlookAdmin.Name = "TextEditGetStartedPanePathOutlookAdmin";
            this.TextEditGetStartedPanePathOutlookAdmin.StyleController = this.layoutControl1;
            // 
            // GridControlTitles
            // 
            this.GridControlTitles.MainView = this.GridViewTitles;
            this.GridControlTitles.Name = "GridControlTitles";
            this.GridControlTitles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemTextEditTitle,
            this.RepositoryItemLookUpEditTitleLanguage});
            this.GridControlTitles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewTitles});
            // 
            // GridViewTitles
            // 
            this.GridViewTitles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnTitle,
            this.GridColumnLanguage});
            this.GridViewTitles.GridControl = this.GridControlTitles;
            this.GridViewTitles.Name = "GridViewTitles";
            this.GridViewTitles.OptionsView.ShowGroupPanel = false;
            this.GridViewTitles.OptionsView.ShowIndicator = false;
            // 
            // GridColumnTitle
            // 
            this.GridColumnTitle.Caption = "Title";
            this.GridColumnTitle.ColumnEdit = this.RepositoryItemTextEditTitle;
            this.GridColumnTitle.FieldName = "Title";
            this.GridColumnTitle.Name = "GridColumnTitle";
            this.GridColumnTitle.Visible = true;
            this.GridColumnTitle.VisibleIndex = 0;
            // 
            // RepositoryItemTextEditTitle
            // 
            this.RepositoryItemTextEditTitle.Name = "RepositoryItemTextEditTitle";
            this.RepositoryItemTextEditTitle.EditValueChanged += new System.EventHandler(this.RepositoryItemTextEditTitle_EditValueChanged);
            // 
            // GridColumnLanguage
            // 
            this.GridColumnLanguage.Caption = "Language";
            this.GridColumnLanguage.ColumnEdit = this.RepositoryItemLookUpEditTitleLanguage;
            this.GridColumnLanguage.FieldName = "LCID";
            this.GridColumnLanguage.Name = "GridColumnLanguage";
            this.GridColumnLanguage.Visible = true;
            this.GridColumnLanguage.VisibleIndex = 1;
            // 
            // RepositoryItemLookUpEditTitleLanguage
            // 
            this.RepositoryItemLookUpEditTitleLanguage.DisplayMember = "Item2";
            this.RepositoryItemLookUpEditTitleLanguage.ValueMember = "Item1";
            this.RepositoryItemLookUpEditTitleLanguage.Name = "RepositoryItemLookUpEditTitleLanguage";
            // 
            // GridControlDescriptions
            // 
            this.GridControlDescriptions.MainView = this.GridViewDescriptions;
            this.GridControlDescriptions.Name = "GridControlDescriptions";
            this.GridControlDescriptions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemLookUpEditDescriptionLanguage});
            this.GridControlDescriptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewDescriptions});
            // 
            // GridViewDescriptions
            // 
            this.GridViewDescriptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnDescriptions,
            this.GridColumnLanguageDescriptions});
            this.GridViewDescriptions.GridControl = this.GridControlDescriptions;
            this.GridViewDescriptions.Name = "GridViewDescriptions";
            this.GridViewDescriptions.OptionsView.ShowGroupPanel = false;
            this.GridViewDescriptions.OptionsView.ShowIndicator = false;
            // 
            // GridColumnDescriptions
            // 
            this.GridColumnDescriptions.Caption = "Description";
            this.GridColumnDescriptions.FieldName = "Description";
            this.GridColumnDescriptions.Name = "GridColumnDescriptions";
            this.GridColumnDescriptions.Visible = true;
            this.GridColumnDescriptions.VisibleIndex = 0;
            // 
            // GridColumnLanguageDescriptions
            // 
            this.GridColumnLanguageDescriptions.Caption = "Language";
            this.GridColumnLanguageDescriptions.ColumnEdit = this.RepositoryItemLookUpEditDescriptionLanguage;
            this.GridColumnLanguageDescriptions.FieldName = "LCID";
            this.GridColumnLanguageDescriptions.Name = "GridColumnLanguageDescriptions";
            this.GridColumnLanguageDescriptions.Visible = true;
            this.GridColumnLanguageDescriptions.VisibleIndex = 1;
            // 
            // RepositoryItemLookUpEditDescriptionLanguage
            // 
            this.RepositoryItemLookUpEditDescriptionLanguage.DisplayMember = "Item2";
            this.RepositoryItemLookUpEditDescriptionLanguage.ValueMember = "Item1";
            this.RepositoryItemLookUpEditDescriptionLanguage.Name = "RepositoryItemLookUpEditDescriptionLanguage";
            // 
            // gridControlPrivileges
            // 
            this.gridControlPrivileges.MainView = this.gridViewPrivileges;
            this.gridControlPrivileges.Name = "gridControlPrivileges";
            this.gridControlPrivileges.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditEntity,
            this.repositoryItemCheckedComboBoxEditPrivileges});
            this.gridControlPrivileges.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrivileges});
            // 
            // gridViewPrivileges
            // 
            this.gridViewPrivileges.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnPrivilegeEntity,
            this.gridColumnPrivilege});
            this.gridViewPrivileges.GridControl = this.gridControlPrivileges;
            this.gridViewPrivileges.Name = "gridViewPrivileges";
            this.gridViewPrivileges.OptionsView.ShowGroupPanel = false;
            this.gridViewPrivileges.OptionsView.ShowIndicator = false;
            // 
            // gridColumnPrivilegeEntity
            // 
            this.gridColumnPrivilegeEntity.Caption = "Entity";
            this.gridColumnPrivilegeEntity.ColumnEdit = this.repositoryItemLookUpEditEntity;
            this.gridColumnPrivilegeEntity.FieldName = "Entity";
            this.gridColumnPrivilegeEntity.Name = "gridColumnPrivilegeEntity";
            this.gridColumnPrivilegeEntity.Visible = true;
            this.gridColumnPrivilegeEntity.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEditEntity
            // 
            this.repositoryItemLookUpEditEntity.Name = "repositoryItemLookUpEditEntity";
            this.repositoryItemLookUpEditEntity.NullText = "";
            // 
            // gridColumnPrivilege
            // 
            this.gridColumnPrivilege.Caption = "Privilege";
            this.gridColumnPrivilege.ColumnEdit = this.repositoryItemCheckedComboBoxEditPrivileges;
            this.gridColumnPrivilege.FieldName = "Privilege";
            this.gridColumnPrivilege.Name = "gridColumnPrivilege";
            this.gridColumnPrivilege.Visible = true;
            this.gridColumnPrivilege.VisibleIndex = 1;
            // 
            // repositoryItemCheckedComboBoxEditPrivileges
            // 
            this.repositoryItemCheckedComboBoxEditPrivileges.Name = "repositoryItemCheckedComboBoxEditPrivileges";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlGroupMain});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(635, 620);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // LayoutControlGroupMain
            // 
            this.LayoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.tabbedControlGroup2});
            this.LayoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlGroupMain.Name = "LayoutControlGroupMain";
            this.LayoutControlGroupMain.Size = new System.Drawing.Size(615, 600);
            this.LayoutControlGroupMain.Text = "Sitemap";
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(591, 330);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.LayoutControlGroupGetStartedPanePath});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.LayoutControlItemShowGroups,
            this.LayoutControlItemIsProfile,
            this.LayoutControlItemAvailableOffline,
            this.LayoutControlItemPassParams});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(567, 290);
            this.layoutControlGroup2.Text = "General";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(567, 290);
            this.layoutControlGroup3.Text = "Advanced";
            // 
            // LayoutControlGroupGetStartedPanePath
            // 
            this.LayoutControlGroupGetStartedPanePath.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.LayoutControlGroupGetStartedPanePath.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlGroupGetStartedPanePath.Name = "LayoutControlGroupGetStartedPanePath";
            this.LayoutControlGroupGetStartedPanePath.Size = new System.Drawing.Size(567, 290);
            this.LayoutControlGroupGetStartedPanePath.Text = "Get Started Pane";
            // 
            // tabbedControlGroup2
            // 
            this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 330);
            this.tabbedControlGroup2.Name = "tabbedControlGroup2";
            this.tabbedControlGroup2.SelectedTabPage = this.layoutControlGroup4;
            this.tabbedControlGroup2.Size = new System.Drawing.Size(591, 225);
            this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.layoutControlGroup6});
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem20});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(567, 185);
            this.layoutControlGroup4.Text = "Titles";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.layoutControlItem22});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(567, 185);
            this.layoutControlGroup5.Text = "Descriptions";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem24});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(567, 185);
            this.layoutControlGroup6.Text = "Privileges";
            // 
            // property items of the General, Advanced and Get Started Pane tabs: one row each
            // 
            SetupPropertyItem(this.layoutControlItem1, "layoutControlItem1", this.TextEditID, "Id", 0);
            SetupPropertyItem(this.layoutControlItem2, "layoutControlItem2", this.TextEditTitle, "Title", 1);
            SetupPropertyItem(this.layoutControlItem3, "layoutControlItem3", this.TextEditDescription, "Description", 2);
            SetupPropertyItem(this.layoutControlItem5, "layoutControlItem5", this.LookUpEditEntity, "Entity", 3);
            SetupPropertyItem(this.layoutControlItem6, "layoutControlItem6", this.TextEditURL, "Url", 4);
            SetupPropertyItem(this.layoutControlItem4, "layoutControlItem4", this.ImageComboBoxEditIcon, "Icon", 5);
            SetupPropertyItem(this.layoutControlItem7, "layoutControlItem7", this.LookUpEditDefaultDashboard, "Default Dashboard", 6);
            SetupPropertyItem(this.LayoutControlItemShowGroups, "LayoutControlItemShowGroups", this.CheckEditShowGroups, null, 7);
            SetupPropertyItem(this.LayoutControlItemIsProfile, "LayoutControlItemIsProfile", this.CheckEditIsProfile, null, 8);
            SetupPropertyItem(this.LayoutControlItemAvailableOffline, "LayoutControlItemAvailableOffline", this.CheckEditAvailableOffline, null, 9);
            SetupPropertyItem(this.LayoutControlItemPassParams, "LayoutControlItemPassParams", this.CheckEditPassParams, null, 10);
            SetupPropertyItem(this.layoutControlItem8, "layoutControlItem8", this.TextEditResourceID, "Resource Id", 0);
            SetupPropertyItem(this.layoutControlItem9, "layoutControlItem9", this.TextEditDescriptionResourceID, "Description Resource Id", 1);
            SetupPropertyItem(this.layoutControlItem10, "layoutControlItem10", this.TextEditLicense, "License", 2);
            SetupPropertyItem(this.layoutControlItem11, "layoutControlItem11", this.CheckedComboBoxEditClient, "Client", 3);
            SetupPropertyItem(this.layoutControlItem12, "layoutControlItem12", this.CheckedComboBoxEditSKU, "SKU", 4);
            SetupPropertyItem(this.layoutControlItem13, "layoutControlItem13", this.TextEditCheckExtensionProperty, "Check Extension Property", 5);
            SetupPropertyItem(this.layoutControlItem14, "layoutControlItem14", this.ImageComboBoxEditOutlookShortcutIcon, "Outlook Shortcut Icon", 6);
            SetupPropertyItem(this.layoutControlItem15, "layoutControlItem15", this.TextEditGetStartedPanePath, "Path", 0);
            SetupPropertyItem(this.layoutControlItem16, "layoutControlItem16", this.TextEditGetStartedPanePathAdmin, "Admin Path", 1);
            SetupPropertyItem(this.layoutControlItem17, "layoutControlItem17", this.TextEditGetStartedPanePathOutlook, "Outlook Path", 2);
            SetupPropertyItem(this.layoutControlItem18, "layoutControlItem18", this.TextEditGetStartedPanePathOutlookAdmin, "Outlook Admin Path", 3);
            // 
            // grid items of the Titles, Descriptions and Privileges tabs: the tool bar above the grid
            // 
            SetupGridItems(this.layoutControlItem19, "layoutControlItem19", this.standaloneBarDockControl2, this.layoutControlItem20, "layoutControlItem20", this.GridControlTitles);
            SetupGridItems(this.layoutControlItem21, "layoutControlItem21", this.standaloneBarDockControl3, this.layoutControlItem22, "layoutControlItem22", this.GridControlDescriptions);
            SetupGridItems(this.layoutControlItem23, "layoutControlItem23", this.standaloneBarDockControl4, this.layoutControlItem24, "layoutControlItem24", this.gridControlPrivileges);
            // 
            // SitemapEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.splitterControlSitemapNavigation);
            this.Controls.Add(this.panelControlSitemapNavigation);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SitemapEditor";
            this.Size = new System.Drawing.Size(900, 620);
            this.Load += new System.EventHandler(this.SitemapEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSitemapNavigation)).EndInit();
            this.panelControlSitemapNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlTitles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewTitles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlDescriptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDescriptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrivileges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrivileges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Puts a property editor in its layout item, on the row of its tab; check boxes show their own caption.
        /// </summary>
        private static void SetupPropertyItem(DevExpress.XtraLayout.LayoutControlItem item, string name, System.Windows.Forms.Control editor, string caption, int row)
        {
            item.Control = editor;
            item.Name = name;
            item.Location = new System.Drawing.Point(0, row * 26);
            item.Size = new System.Drawing.Size(567, 26);
            item.Text = caption;
            item.TextVisible = caption != null;
        }

        /// <summary>
        /// Puts a tool bar's dock and the grid it works on, one above the other, in their layout items.
        /// </summary>
        private static void SetupGridItems(DevExpress.XtraLayout.LayoutControlItem barItem, string barItemName, System.Windows.Forms.Control bar,
            DevExpress.XtraLayout.LayoutControlItem gridItem, string gridItemName, System.Windows.Forms.Control grid)
        {
            barItem.Control = bar;
            barItem.Name = barItemName;
            barItem.Location = new System.Drawing.Point(0, 0);
            barItem.Size = new System.Drawing.Size(567, 30);
            barItem.TextVisible = false;
            gridItem.Control = grid;
            gridItem.Name = gridItemName;
            gridItem.Location = new System.Drawing.Point(0, 30);
            gridItem.Size = new System.Drawing.Size(567, 155);
            gridItem.TextVisible = false;
        }

        #endregion
    }
}
