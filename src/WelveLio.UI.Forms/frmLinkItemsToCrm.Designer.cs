namespace WelveLio.UI.Forms
{
	partial class frmLinkItemsToCrm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLinkItemsToCrm));
			this.treeListItemsToLink = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnAction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemImageComboBoxAction = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemLookUpEditUserCharts = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditReports = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditHtmlFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditSitemaps = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemTextEditNewName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemLookUpEditCSSFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditJavaScriptFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditXmlFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditPngFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditJpgFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditGifFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditSilverlightFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditXslFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditIconFiles = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditSystemCharts = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEditSystemForms = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.repositoryItemImageComboBoxActionForEditing = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
			this.simpleButtonLink = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.panelControlMainArea = new DevExpress.XtraEditors.PanelControl();
			this.panelControlHeader = new DevExpress.XtraEditors.PanelControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEditUpdateAndPublish = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAddItemsToCurrentSolution = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemAddItemsToSolution = new DevExpress.XtraLayout.LayoutControlItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.barButtonItemFindAndReplace = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imageCollection_small = new DevExpress.Utils.ImageCollection(this.components);
			this.imageCollection_large = new DevExpress.Utils.ImageCollection(this.components);
			this.imageCollection_small_120dpi = new DevExpress.Utils.ImageCollection(this.components);
			this.imageCollection_small_144dpi = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.treeListItemsToLink)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxAction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditUserCharts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditHtmlFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSitemaps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNewName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCSSFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditJavaScriptFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditXmlFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPngFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditJpgFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditGifFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSilverlightFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditXslFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditIconFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSystemCharts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSystemForms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxActionForEditing)).BeginInit();
			this.tableLayoutPanelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlMainArea)).BeginInit();
			this.panelControlMainArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).BeginInit();
			this.panelControlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUpdateAndPublish.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAddItemsToCurrentSolution.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddItemsToSolution)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_small)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_large)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_120dpi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_144dpi)).BeginInit();
			this.SuspendLayout();
			// 
			// treeListItemsToLink
			// 
			this.treeListItemsToLink.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumnFileName,
			this.treeListColumnAction,
			this.treeListColumnName});
			this.treeListItemsToLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeListItemsToLink.Location = new System.Drawing.Point(10, 81);
			this.treeListItemsToLink.Name = "treeListItemsToLink";
			this.treeListItemsToLink.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
			this.treeListItemsToLink.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
			this.treeListItemsToLink.OptionsView.ShowCheckBoxes = true;
			this.treeListItemsToLink.OptionsView.ShowIndicator = false;
			this.treeListItemsToLink.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemImageComboBoxAction,
			this.repositoryItemLookUpEditUserCharts,
			this.repositoryItemLookUpEditReports,
			this.repositoryItemLookUpEditHtmlFiles,
			this.repositoryItemLookUpEditSitemaps,
			this.repositoryItemTextEditNewName,
			this.repositoryItemLookUpEditCSSFiles,
			this.repositoryItemLookUpEditJavaScriptFiles,
			this.repositoryItemLookUpEditXmlFiles,
			this.repositoryItemLookUpEditPngFiles,
			this.repositoryItemLookUpEditJpgFiles,
			this.repositoryItemLookUpEditGifFiles,
			this.repositoryItemLookUpEditSilverlightFiles,
			this.repositoryItemLookUpEditXslFiles,
			this.repositoryItemLookUpEditIconFiles,
			this.repositoryItemLookUpEditSystemCharts,
			this.repositoryItemLookUpEditSystemForms,
			this.repositoryItemImageComboBoxActionForEditing});
			this.treeListItemsToLink.Size = new System.Drawing.Size(1290, 419);
			this.treeListItemsToLink.TabIndex = 0;
			this.treeListItemsToLink.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeListItemsToLink_CustomNodeCellEdit);
			this.treeListItemsToLink.CustomNodeCellEditForEditing += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeListItemsToLink_CustomNodeCellEditForEditing);
			this.treeListItemsToLink.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeListItemsToCopy_BeforeCheckNode);
			this.treeListItemsToLink.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListItemsToCopy_AfterCheckNode);
			this.treeListItemsToLink.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeListItemsToCopy_NodeChanged);
			this.treeListItemsToLink.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListItemsToLink_FocusedNodeChanged);
			this.treeListItemsToLink.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeListItemsToCopy_CustomDrawNodeCheckBox);
			// 
			// treeListColumnFileName
			// 
			this.treeListColumnFileName.Caption = "File Name";
			this.treeListColumnFileName.FieldName = "FileName";
			this.treeListColumnFileName.MinWidth = 32;
			this.treeListColumnFileName.Name = "treeListColumnFileName";
			this.treeListColumnFileName.OptionsColumn.AllowFocus = false;
			this.treeListColumnFileName.OptionsColumn.ReadOnly = true;
			this.treeListColumnFileName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeListColumnFileName.Visible = true;
			this.treeListColumnFileName.VisibleIndex = 0;
			this.treeListColumnFileName.Width = 523;
			// 
			// treeListColumnAction
			// 
			this.treeListColumnAction.Caption = "Action";
			this.treeListColumnAction.ColumnEdit = this.repositoryItemImageComboBoxAction;
			this.treeListColumnAction.FieldName = "Action";
			this.treeListColumnAction.Name = "treeListColumnAction";
			this.treeListColumnAction.Visible = true;
			this.treeListColumnAction.VisibleIndex = 1;
			this.treeListColumnAction.Width = 277;
			// 
			// repositoryItemImageComboBoxAction
			// 
			this.repositoryItemImageComboBoxAction.AutoHeight = false;
			this.repositoryItemImageComboBoxAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBoxAction.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Already Linked", 0, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("DO NOT LINK", 1, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Create new item", 2, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Link to existing item", 3, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Unable to link (Does not exist in target org)", 4, -1)});
			this.repositoryItemImageComboBoxAction.Name = "repositoryItemImageComboBoxAction";
			// 
			// treeListColumnName
			// 
			this.treeListColumnName.Caption = "CRM Item/Name";
			this.treeListColumnName.FieldName = "CRMName";
			this.treeListColumnName.Name = "treeListColumnName";
			this.treeListColumnName.Visible = true;
			this.treeListColumnName.VisibleIndex = 2;
			this.treeListColumnName.Width = 488;
			// 
			// repositoryItemLookUpEditUserCharts
			// 
			this.repositoryItemLookUpEditUserCharts.AutoHeight = false;
			this.repositoryItemLookUpEditUserCharts.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditUserCharts.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LastModified", "Last Modified")});
			this.repositoryItemLookUpEditUserCharts.DisplayMember = "Name";
			this.repositoryItemLookUpEditUserCharts.Name = "repositoryItemLookUpEditUserCharts";
			// 
			// repositoryItemLookUpEditReports
			// 
			this.repositoryItemLookUpEditReports.AutoHeight = false;
			this.repositoryItemLookUpEditReports.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditReports.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Display Name"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ModifiedOn", "Modified On"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ParentReport.Name", "Parent Report")});
			this.repositoryItemLookUpEditReports.DisplayMember = "Name";
			this.repositoryItemLookUpEditReports.Name = "repositoryItemLookUpEditReports";
			// 
			// repositoryItemLookUpEditHtmlFiles
			// 
			this.repositoryItemLookUpEditHtmlFiles.AutoHeight = false;
			this.repositoryItemLookUpEditHtmlFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditHtmlFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditHtmlFiles.Name = "repositoryItemLookUpEditHtmlFiles";
			// 
			// repositoryItemLookUpEditSitemaps
			// 
			this.repositoryItemLookUpEditSitemaps.AutoHeight = false;
			this.repositoryItemLookUpEditSitemaps.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditSitemaps.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Display Name"),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ModifiedOn", "Modified On")});
			this.repositoryItemLookUpEditSitemaps.DisplayMember = "Name";
			this.repositoryItemLookUpEditSitemaps.Name = "repositoryItemLookUpEditSitemaps";
			// 
			// repositoryItemTextEditNewName
			// 
			this.repositoryItemTextEditNewName.AutoHeight = false;
			this.repositoryItemTextEditNewName.Name = "repositoryItemTextEditNewName";
			// 
			// repositoryItemLookUpEditCSSFiles
			// 
			this.repositoryItemLookUpEditCSSFiles.AutoHeight = false;
			this.repositoryItemLookUpEditCSSFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditCSSFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditCSSFiles.Name = "repositoryItemLookUpEditCSSFiles";
			// 
			// repositoryItemLookUpEditJavaScriptFiles
			// 
			this.repositoryItemLookUpEditJavaScriptFiles.AutoHeight = false;
			this.repositoryItemLookUpEditJavaScriptFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditJavaScriptFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditJavaScriptFiles.Name = "repositoryItemLookUpEditJavaScriptFiles";
			// 
			// repositoryItemLookUpEditXmlFiles
			// 
			this.repositoryItemLookUpEditXmlFiles.AutoHeight = false;
			this.repositoryItemLookUpEditXmlFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditXmlFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditXmlFiles.Name = "repositoryItemLookUpEditXmlFiles";
			// 
			// repositoryItemLookUpEditPngFiles
			// 
			this.repositoryItemLookUpEditPngFiles.AutoHeight = false;
			this.repositoryItemLookUpEditPngFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditPngFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditPngFiles.Name = "repositoryItemLookUpEditPngFiles";
			// 
			// repositoryItemLookUpEditJpgFiles
			// 
			this.repositoryItemLookUpEditJpgFiles.AutoHeight = false;
			this.repositoryItemLookUpEditJpgFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditJpgFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditJpgFiles.Name = "repositoryItemLookUpEditJpgFiles";
			// 
			// repositoryItemLookUpEditGifFiles
			// 
			this.repositoryItemLookUpEditGifFiles.AutoHeight = false;
			this.repositoryItemLookUpEditGifFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditGifFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditGifFiles.Name = "repositoryItemLookUpEditGifFiles";
			// 
			// repositoryItemLookUpEditSilverlightFiles
			// 
			this.repositoryItemLookUpEditSilverlightFiles.AutoHeight = false;
			this.repositoryItemLookUpEditSilverlightFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditSilverlightFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditSilverlightFiles.Name = "repositoryItemLookUpEditSilverlightFiles";
			// 
			// repositoryItemLookUpEditXslFiles
			// 
			this.repositoryItemLookUpEditXslFiles.AutoHeight = false;
			this.repositoryItemLookUpEditXslFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditXslFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditXslFiles.Name = "repositoryItemLookUpEditXslFiles";
			// 
			// repositoryItemLookUpEditIconFiles
			// 
			this.repositoryItemLookUpEditIconFiles.AutoHeight = false;
			this.repositoryItemLookUpEditIconFiles.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditIconFiles.DisplayMember = "Name";
			this.repositoryItemLookUpEditIconFiles.Name = "repositoryItemLookUpEditIconFiles";
			// 
			// repositoryItemLookUpEditSystemCharts
			// 
			this.repositoryItemLookUpEditSystemCharts.AutoHeight = false;
			this.repositoryItemLookUpEditSystemCharts.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditSystemCharts.DisplayMember = "Name";
			this.repositoryItemLookUpEditSystemCharts.Name = "repositoryItemLookUpEditSystemCharts";
			// 
			// repositoryItemLookUpEditSystemForms
			// 
			this.repositoryItemLookUpEditSystemForms.AutoHeight = false;
			this.repositoryItemLookUpEditSystemForms.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditSystemForms.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.repositoryItemLookUpEditSystemForms.DisplayMember = "Name";
			this.repositoryItemLookUpEditSystemForms.Name = "repositoryItemLookUpEditSystemForms";
			// 
			// repositoryItemImageComboBoxActionForEditing
			// 
			this.repositoryItemImageComboBoxActionForEditing.AutoHeight = false;
			this.repositoryItemImageComboBoxActionForEditing.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBoxActionForEditing.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Create new item", 2, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Link to existing item", 3, -1)});
			this.repositoryItemImageComboBoxActionForEditing.Name = "repositoryItemImageComboBoxActionForEditing";
			this.repositoryItemImageComboBoxActionForEditing.EditValueChanged += new System.EventHandler(this.repositoryItemImageComboBoxActionForEditing_EditValueChanged);
			// 
			// tableLayoutPanelBottom
			// 
			this.tableLayoutPanelBottom.ColumnCount = 2;
			this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelBottom.Controls.Add(this.simpleButtonLink, 0, 0);
			this.tableLayoutPanelBottom.Controls.Add(this.simpleButtonCancel, 1, 0);
			this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 531);
			this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
			this.tableLayoutPanelBottom.RowCount = 1;
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelBottom.Size = new System.Drawing.Size(1310, 30);
			this.tableLayoutPanelBottom.TabIndex = 1;
			// 
			// simpleButtonLink
			// 
			this.simpleButtonLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonLink.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.simpleButtonLink.Appearance.Options.UseFont = true;
			this.simpleButtonLink.Location = new System.Drawing.Point(575, 3);
			this.simpleButtonLink.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.simpleButtonLink.Name = "simpleButtonLink";
			this.simpleButtonLink.Size = new System.Drawing.Size(75, 24);
			this.simpleButtonLink.TabIndex = 0;
			this.simpleButtonLink.Text = "Link";
			this.simpleButtonLink.Click += new System.EventHandler(this.simpleButtonLink_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonCancel.Location = new System.Drawing.Point(660, 3);
			this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 24);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// panelControlMainArea
			// 
			this.panelControlMainArea.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlMainArea.Controls.Add(this.treeListItemsToLink);
			this.panelControlMainArea.Controls.Add(this.panelControlHeader);
			this.panelControlMainArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControlMainArea.Location = new System.Drawing.Point(0, 31);
			this.panelControlMainArea.Name = "panelControlMainArea";
			this.panelControlMainArea.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
			this.panelControlMainArea.Size = new System.Drawing.Size(1310, 500);
			this.panelControlMainArea.TabIndex = 2;
			// 
			// panelControlHeader
			// 
			this.panelControlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlHeader.Controls.Add(this.layoutControl1);
			this.panelControlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControlHeader.Location = new System.Drawing.Point(10, 10);
			this.panelControlHeader.Name = "panelControlHeader";
			this.panelControlHeader.Size = new System.Drawing.Size(1290, 71);
			this.panelControlHeader.TabIndex = 1;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.checkEditUpdateAndPublish);
			this.layoutControl1.Controls.Add(this.checkEditAddItemsToCurrentSolution);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(1290, 71);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// checkEditUpdateAndPublish
			// 
			this.checkEditUpdateAndPublish.Location = new System.Drawing.Point(12, 12);
			this.checkEditUpdateAndPublish.Name = "checkEditUpdateAndPublish";
			this.checkEditUpdateAndPublish.Properties.Caption = "Update and Publish items that will be linked to existing items in CRM";
			this.checkEditUpdateAndPublish.Size = new System.Drawing.Size(1266, 19);
			this.checkEditUpdateAndPublish.StyleController = this.layoutControl1;
			this.checkEditUpdateAndPublish.TabIndex = 5;
			// 
			// checkEditAddItemsToCurrentSolution
			// 
			this.checkEditAddItemsToCurrentSolution.Location = new System.Drawing.Point(12, 35);
			this.checkEditAddItemsToCurrentSolution.Name = "checkEditAddItemsToCurrentSolution";
			this.checkEditAddItemsToCurrentSolution.Properties.Caption = "Add newly created/items linked to existing items in CRM to the current solution:";
			this.checkEditAddItemsToCurrentSolution.Size = new System.Drawing.Size(1266, 19);
			this.checkEditAddItemsToCurrentSolution.StyleController = this.layoutControl1;
			this.checkEditAddItemsToCurrentSolution.TabIndex = 4;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2,
			this.layoutControlItemAddItemsToSolution});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(1290, 71);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.checkEditUpdateAndPublish;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(1270, 23);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItemAddItemsToSolution
			// 
			this.layoutControlItemAddItemsToSolution.Control = this.checkEditAddItemsToCurrentSolution;
			this.layoutControlItemAddItemsToSolution.Location = new System.Drawing.Point(0, 23);
			this.layoutControlItemAddItemsToSolution.Name = "layoutControlItemAddItemsToSolution";
			this.layoutControlItemAddItemsToSolution.Size = new System.Drawing.Size(1270, 28);
			this.layoutControlItemAddItemsToSolution.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemAddItemsToSolution.TextVisible = false;
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar1});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Images = this.imageCollection_small;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItemFindAndReplace});
			this.barManager1.MaxItemId = 1;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFindAndReplace)});
			this.bar1.OptionsBar.AllowCollapse = true;
			this.bar1.OptionsBar.AllowDelete = true;
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.AllowRename = true;
			this.bar1.OptionsBar.DisableClose = true;
			this.bar1.OptionsBar.DisableCustomization = true;
			this.bar1.OptionsBar.DrawSizeGrip = true;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "Tools";
			// 
			// barButtonItemFindAndReplace
			// 
			this.barButtonItemFindAndReplace.Caption = "Find and Replace";
			this.barButtonItemFindAndReplace.Id = 0;
			this.barButtonItemFindAndReplace.ImageIndex = 0;
			this.barButtonItemFindAndReplace.Name = "barButtonItemFindAndReplace";
			this.barButtonItemFindAndReplace.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			toolTipTitleItem1.Text = "Find And Replace";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Use this button to find and replace portions of the destination path in the 'CRM Item/Name' column. This only affects the currently checked items which are set to be created in CRM.";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.barButtonItemFindAndReplace.SuperTip = superToolTip1;
			this.barButtonItemFindAndReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFindAndReplace_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(1310, 31);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
			this.barDockControlBottom.Size = new System.Drawing.Size(1310, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 530);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1310, 31);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 530);
			// 
			// imageCollection_small
			// 
			this.imageCollection_small.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_small.ImageStream")));
			this.imageCollection_small.Images.SetKeyName(0, "find_and_replace_enabled_16.png");
			// 
			// imageCollection_large
			// 
			this.imageCollection_large.ImageSize = new System.Drawing.Size(32, 32);
			this.imageCollection_large.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_large.ImageStream")));
			this.imageCollection_large.Images.SetKeyName(0, "find_and_replace_enabled_32.png");
			// 
			// imageCollection_small_120dpi
			// 
			this.imageCollection_small_120dpi.ImageSize = new System.Drawing.Size(20, 20);
			this.imageCollection_small_120dpi.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_small_120dpi.ImageStream")));
			this.imageCollection_small_120dpi.Images.SetKeyName(0, "find_and_replace_enabled_16_120DPI.png");
			// 
			// imageCollection_small_144dpi
			// 
			this.imageCollection_small_144dpi.ImageSize = new System.Drawing.Size(24, 24);
			this.imageCollection_small_144dpi.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_small_144dpi.ImageStream")));
			this.imageCollection_small_144dpi.Images.SetKeyName(0, "find_and_replace_enabled_16_144DPI.png");
			// 
			// frmLinkItemsToCrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1310, 561);
			this.Controls.Add(this.panelControlMainArea);
			this.Controls.Add(this.tableLayoutPanelBottom);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmLinkItemsToCrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Link items to CRM";
			this.Load += new System.EventHandler(this.frmCopyLinksFromAnotherOrganization_Load);
			((System.ComponentModel.ISupportInitialize)(this.treeListItemsToLink)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxAction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditUserCharts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditHtmlFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSitemaps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditNewName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCSSFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditJavaScriptFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditXmlFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditPngFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditJpgFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditGifFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSilverlightFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditXslFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditIconFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSystemCharts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSystemForms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxActionForEditing)).EndInit();
			this.tableLayoutPanelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControlMainArea)).EndInit();
			this.panelControlMainArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).EndInit();
			this.panelControlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditUpdateAndPublish.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAddItemsToCurrentSolution.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddItemsToSolution)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_small)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_large)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_120dpi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_144dpi)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraTreeList.TreeList treeListItemsToLink;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
		private DevExpress.XtraEditors.PanelControl panelControlMainArea;
		private DevExpress.XtraEditors.SimpleButton simpleButtonLink;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnFileName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAction;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxAction;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditUserCharts;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditReports;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditHtmlFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSitemaps;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditNewName;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditCSSFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditJavaScriptFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditXmlFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPngFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditJpgFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditGifFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSilverlightFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditXslFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditIconFiles;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSystemCharts;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditSystemForms;
		private DevExpress.XtraEditors.PanelControl panelControlHeader;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.CheckEdit checkEditUpdateAndPublish;
		private DevExpress.XtraEditors.CheckEdit checkEditAddItemsToCurrentSolution;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddItemsToSolution;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxActionForEditing;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFindAndReplace;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ImageCollection imageCollection_small;
		private DevExpress.Utils.ImageCollection imageCollection_large;
		private DevExpress.Utils.ImageCollection imageCollection_small_120dpi;
		private DevExpress.Utils.ImageCollection imageCollection_small_144dpi;
	}
}
