namespace WelveLio.UI.Forms
{
    partial class frmEditPluginAssembly
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPluginAssembly));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SimpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lookUpEditTargetFrameworkVersion = new DevExpress.XtraEditors.LookUpEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemAddDuplicateType = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemoveDuplicateType = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemAddReference = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemoveReference = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.checkEditOverrideTargetFramework = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditILMergeOutputDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditDebugInfo = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxControlReferenceDirectories = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxControlDuplicateTypes = new DevExpress.XtraEditors.ListBoxControl();
            this.CheckEditAllowDuplicateResources = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowDuplicateTypes = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditReferenceDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditOverrideReferenceDirectory = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditOutputLogFile = new DevExpress.XtraEditors.CheckEdit();
            this.DateEditCreatedOn = new DevExpress.XtraEditors.DateEdit();
            this.DateEditModifiedOn = new DevExpress.XtraEditors.DateEdit();
            this.TextEditAssemblyFileName = new DevExpress.XtraEditors.TextEdit();
            this.CheckEditClosed = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditCopyAttributes = new DevExpress.XtraEditors.CheckEdit();
            this.GridControlReferences = new DevExpress.XtraGrid.GridControl();
            this.GridViewAssemblies = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnIncludeInMergedAssembly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEditUseILMerge = new DevExpress.XtraEditors.CheckEdit();
            this.TextEditVersion = new DevExpress.XtraEditors.TextEdit();
            this.MemoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.RadioGroupAssemblyLocation = new DevExpress.XtraEditors.RadioGroup();
            this.RadioGroupIsolationMode = new DevExpress.XtraEditors.RadioGroup();
            this.TextEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupILMerge = new DevExpress.XtraLayout.LayoutControlGroup();
            this.TabbedControlGroupILMerge = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemILMergeOutputDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemILMerge = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupDiskLocation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAssemblyNameOnDisk = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItemGAC = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemModifiedOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCreatedOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditTargetFrameworkVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverrideTargetFramework.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditILMergeOutputDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDebugInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlReferenceDirectories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDuplicateTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditAllowDuplicateResources.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowDuplicateTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditReferenceDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverrideReferenceDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditOutputLogFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditCreatedOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditCreatedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditModifiedOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditModifiedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditAssemblyFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditClosed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCopyAttributes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlReferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAssemblies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditUseILMerge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupAssemblyLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupIsolationMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupILMerge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedControlGroupILMerge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemILMergeOutputDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemILMerge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDiskLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssemblyNameOnDisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemGAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModifiedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreatedOn)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.46875F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.53125F));
            this.tableLayoutPanel1.Controls.Add(this.SimpleButtonUpdate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SimpleButtonCancel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 986);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(982, 58);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // SimpleButtonUpdate
            // 
            this.SimpleButtonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SimpleButtonUpdate.Location = new System.Drawing.Point(288, 6);
            this.SimpleButtonUpdate.Margin = new System.Windows.Forms.Padding(6);
            this.SimpleButtonUpdate.Name = "SimpleButtonUpdate";
            this.SimpleButtonUpdate.Size = new System.Drawing.Size(250, 46);
            this.SimpleButtonUpdate.TabIndex = 0;
            this.SimpleButtonUpdate.Text = "Update";
            this.SimpleButtonUpdate.Click += new System.EventHandler(this.SimpleButtonUpdate_Click);
            // 
            // SimpleButtonCancel
            // 
            this.SimpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SimpleButtonCancel.Location = new System.Drawing.Point(550, 6);
            this.SimpleButtonCancel.Margin = new System.Windows.Forms.Padding(6);
            this.SimpleButtonCancel.Name = "SimpleButtonCancel";
            this.SimpleButtonCancel.Size = new System.Drawing.Size(150, 46);
            this.SimpleButtonCancel.TabIndex = 1;
            this.SimpleButtonCancel.Text = "Cancel";
            this.SimpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lookUpEditTargetFrameworkVersion);
            this.layoutControl1.Controls.Add(this.checkEditOverrideTargetFramework);
            this.layoutControl1.Controls.Add(this.buttonEditILMergeOutputDirectory);
            this.layoutControl1.Controls.Add(this.checkEditDebugInfo);
            this.layoutControl1.Controls.Add(this.listBoxControlReferenceDirectories);
            this.layoutControl1.Controls.Add(this.listBoxControlDuplicateTypes);
            this.layoutControl1.Controls.Add(this.CheckEditAllowDuplicateResources);
            this.layoutControl1.Controls.Add(this.checkEditAllowDuplicateTypes);
            this.layoutControl1.Controls.Add(this.buttonEditReferenceDirectory);
            this.layoutControl1.Controls.Add(this.checkEditOverrideReferenceDirectory);
            this.layoutControl1.Controls.Add(this.CheckEditOutputLogFile);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl2);
            this.layoutControl1.Controls.Add(this.DateEditCreatedOn);
            this.layoutControl1.Controls.Add(this.DateEditModifiedOn);
            this.layoutControl1.Controls.Add(this.TextEditAssemblyFileName);
            this.layoutControl1.Controls.Add(this.CheckEditClosed);
            this.layoutControl1.Controls.Add(this.CheckEditCopyAttributes);
            this.layoutControl1.Controls.Add(this.GridControlReferences);
            this.layoutControl1.Controls.Add(this.CheckEditUseILMerge);
            this.layoutControl1.Controls.Add(this.TextEditVersion);
            this.layoutControl1.Controls.Add(this.MemoEditDescription);
            this.layoutControl1.Controls.Add(this.RadioGroupAssemblyLocation);
            this.layoutControl1.Controls.Add(this.RadioGroupIsolationMode);
            this.layoutControl1.Controls.Add(this.TextEditName);
            this.layoutControl1.Controls.Add(this.standaloneBarDockControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1184, 441, 1170, 887);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(982, 986);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lookUpEditTargetFrameworkVersion
            // 
            this.lookUpEditTargetFrameworkVersion.Enabled = false;
            this.lookUpEditTargetFrameworkVersion.Location = new System.Drawing.Point(414, 580);
            this.lookUpEditTargetFrameworkVersion.Margin = new System.Windows.Forms.Padding(6);
            this.lookUpEditTargetFrameworkVersion.MenuManager = this.barManager1;
            this.lookUpEditTargetFrameworkVersion.Name = "lookUpEditTargetFrameworkVersion";
            this.lookUpEditTargetFrameworkVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditTargetFrameworkVersion.Properties.DisplayMember = "DisplayName";
            this.lookUpEditTargetFrameworkVersion.Properties.ValueMember = "Location";
            this.lookUpEditTargetFrameworkVersion.Size = new System.Drawing.Size(520, 34);
            this.lookUpEditTargetFrameworkVersion.StyleController = this.layoutControl1;
            this.lookUpEditTargetFrameworkVersion.TabIndex = 35;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItemAddDuplicateType,
            this.barButtonItemRemoveDuplicateType,
            this.barButtonItemAddReference,
            this.barButtonItemRemoveReference});
            this.barManager1.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(437, 660);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddDuplicateType),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemoveDuplicateType, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Custom 1";
            // 
            // barButtonItemAddDuplicateType
            // 
            this.barButtonItemAddDuplicateType.Caption = "Add";
            this.barButtonItemAddDuplicateType.Enabled = false;
            this.barButtonItemAddDuplicateType.Id = 1;
            this.barButtonItemAddDuplicateType.Name = "barButtonItemAddDuplicateType";
            this.barButtonItemAddDuplicateType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddDuplicateType_ItemClick);
            // 
            // barButtonItemRemoveDuplicateType
            // 
            this.barButtonItemRemoveDuplicateType.Caption = "Remove";
            this.barButtonItemRemoveDuplicateType.Enabled = false;
            this.barButtonItemRemoveDuplicateType.Id = 2;
            this.barButtonItemRemoveDuplicateType.Name = "barButtonItemRemoveDuplicateType";
            this.barButtonItemRemoveDuplicateType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveDuplicateType_ItemClick);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(48, 622);
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(6);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(886, 46);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(389, 620);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddReference),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemoveReference, true)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawBorder = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar2.Text = "Custom 3";
            // 
            // barButtonItemAddReference
            // 
            this.barButtonItemAddReference.Caption = "Add";
            this.barButtonItemAddReference.Id = 3;
            this.barButtonItemAddReference.Name = "barButtonItemAddReference";
            this.barButtonItemAddReference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddReference_ItemClick);
            // 
            // barButtonItemRemoveReference
            // 
            this.barButtonItemRemoveReference.Caption = "Remove";
            this.barButtonItemRemoveReference.Id = 4;
            this.barButtonItemRemoveReference.Name = "barButtonItemRemoveReference";
            this.barButtonItemRemoveReference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveReference_ItemClick);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(48, 664);
            this.standaloneBarDockControl2.Manager = this.barManager1;
            this.standaloneBarDockControl2.Margin = new System.Windows.Forms.Padding(6);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(886, 46);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlTop.Size = new System.Drawing.Size(982, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 1044);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlBottom.Size = new System.Drawing.Size(982, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 1044);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(982, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(6);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 1044);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Add";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // checkEditOverrideTargetFramework
            // 
            this.checkEditOverrideTargetFramework.Location = new System.Drawing.Point(372, 580);
            this.checkEditOverrideTargetFramework.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditOverrideTargetFramework.MenuManager = this.barManager1;
            this.checkEditOverrideTargetFramework.Name = "checkEditOverrideTargetFramework";
            this.checkEditOverrideTargetFramework.Properties.Caption = "";
            this.checkEditOverrideTargetFramework.Size = new System.Drawing.Size(34, 34);
            this.checkEditOverrideTargetFramework.StyleController = this.layoutControl1;
            this.checkEditOverrideTargetFramework.TabIndex = 34;
            this.checkEditOverrideTargetFramework.CheckedChanged += new System.EventHandler(this.checkEditOverrideTargetFramework_CheckedChanged);
            // 
            // buttonEditILMergeOutputDirectory
            // 
            this.buttonEditILMergeOutputDirectory.Location = new System.Drawing.Point(238, 580);
            this.buttonEditILMergeOutputDirectory.Margin = new System.Windows.Forms.Padding(6);
            this.buttonEditILMergeOutputDirectory.MenuManager = this.barManager1;
            this.buttonEditILMergeOutputDirectory.Name = "buttonEditILMergeOutputDirectory";
            this.buttonEditILMergeOutputDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditILMergeOutputDirectory.Size = new System.Drawing.Size(696, 34);
            this.buttonEditILMergeOutputDirectory.StyleController = this.layoutControl1;
            this.buttonEditILMergeOutputDirectory.TabIndex = 31;
            this.buttonEditILMergeOutputDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditILMergeOutputDirectory_ButtonClick);
            // 
            // checkEditDebugInfo
            // 
            this.checkEditDebugInfo.Location = new System.Drawing.Point(48, 706);
            this.checkEditDebugInfo.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditDebugInfo.MenuManager = this.barManager1;
            this.checkEditDebugInfo.Name = "checkEditDebugInfo";
            this.checkEditDebugInfo.Properties.Caption = "Debug Info (pdb)";
            this.checkEditDebugInfo.Size = new System.Drawing.Size(886, 34);
            this.checkEditDebugInfo.StyleController = this.layoutControl1;
            this.checkEditDebugInfo.TabIndex = 30;
            // 
            // listBoxControlReferenceDirectories
            // 
            this.listBoxControlReferenceDirectories.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControlReferenceDirectories.DisplayMember = "FilePath";
            this.listBoxControlReferenceDirectories.Location = new System.Drawing.Point(48, 718);
            this.listBoxControlReferenceDirectories.Margin = new System.Windows.Forms.Padding(6);
            this.listBoxControlReferenceDirectories.Name = "listBoxControlReferenceDirectories";
            this.listBoxControlReferenceDirectories.Size = new System.Drawing.Size(886, 220);
            this.listBoxControlReferenceDirectories.StyleController = this.layoutControl1;
            this.listBoxControlReferenceDirectories.TabIndex = 27;
            // 
            // listBoxControlDuplicateTypes
            // 
            this.listBoxControlDuplicateTypes.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControlDuplicateTypes.DisplayMember = "TypeName";
            this.listBoxControlDuplicateTypes.Location = new System.Drawing.Point(48, 676);
            this.listBoxControlDuplicateTypes.Margin = new System.Windows.Forms.Padding(6);
            this.listBoxControlDuplicateTypes.Name = "listBoxControlDuplicateTypes";
            this.listBoxControlDuplicateTypes.Size = new System.Drawing.Size(886, 262);
            this.listBoxControlDuplicateTypes.StyleController = this.layoutControl1;
            this.listBoxControlDuplicateTypes.TabIndex = 25;
            // 
            // CheckEditAllowDuplicateResources
            // 
            this.CheckEditAllowDuplicateResources.Location = new System.Drawing.Point(495, 580);
            this.CheckEditAllowDuplicateResources.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditAllowDuplicateResources.Name = "CheckEditAllowDuplicateResources";
            this.CheckEditAllowDuplicateResources.Properties.Caption = "Allow Duplicate Resources";
            this.CheckEditAllowDuplicateResources.Size = new System.Drawing.Size(439, 34);
            this.CheckEditAllowDuplicateResources.StyleController = this.layoutControl1;
            this.CheckEditAllowDuplicateResources.TabIndex = 23;
            // 
            // checkEditAllowDuplicateTypes
            // 
            this.checkEditAllowDuplicateTypes.Location = new System.Drawing.Point(48, 580);
            this.checkEditAllowDuplicateTypes.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditAllowDuplicateTypes.Name = "checkEditAllowDuplicateTypes";
            this.checkEditAllowDuplicateTypes.Properties.Caption = "Allow Duplicate Types";
            this.checkEditAllowDuplicateTypes.Size = new System.Drawing.Size(439, 34);
            this.checkEditAllowDuplicateTypes.StyleController = this.layoutControl1;
            this.checkEditAllowDuplicateTypes.TabIndex = 22;
            this.checkEditAllowDuplicateTypes.CheckedChanged += new System.EventHandler(this.checkEditAllowDuplicateTypes_CheckedChanged);
            // 
            // buttonEditReferenceDirectory
            // 
            this.buttonEditReferenceDirectory.Enabled = false;
            this.buttonEditReferenceDirectory.Location = new System.Drawing.Point(414, 622);
            this.buttonEditReferenceDirectory.Margin = new System.Windows.Forms.Padding(6);
            this.buttonEditReferenceDirectory.Name = "buttonEditReferenceDirectory";
            this.buttonEditReferenceDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditReferenceDirectory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEditReferenceDirectory.Size = new System.Drawing.Size(520, 34);
            this.buttonEditReferenceDirectory.StyleController = this.layoutControl1;
            this.buttonEditReferenceDirectory.TabIndex = 21;
            this.buttonEditReferenceDirectory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditReferenceDirectory_ButtonClick);
            // 
            // checkEditOverrideReferenceDirectory
            // 
            this.checkEditOverrideReferenceDirectory.Location = new System.Drawing.Point(372, 622);
            this.checkEditOverrideReferenceDirectory.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditOverrideReferenceDirectory.Name = "checkEditOverrideReferenceDirectory";
            this.checkEditOverrideReferenceDirectory.Properties.Caption = "";
            this.checkEditOverrideReferenceDirectory.Size = new System.Drawing.Size(34, 34);
            this.checkEditOverrideReferenceDirectory.StyleController = this.layoutControl1;
            this.checkEditOverrideReferenceDirectory.TabIndex = 20;
            this.checkEditOverrideReferenceDirectory.CheckedChanged += new System.EventHandler(this.checkEditOverrideReferenceDirectory_CheckedChanged);
            // 
            // CheckEditOutputLogFile
            // 
            this.CheckEditOutputLogFile.Location = new System.Drawing.Point(495, 622);
            this.CheckEditOutputLogFile.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditOutputLogFile.Name = "CheckEditOutputLogFile";
            this.CheckEditOutputLogFile.Properties.Caption = "Log";
            this.CheckEditOutputLogFile.Size = new System.Drawing.Size(439, 34);
            this.CheckEditOutputLogFile.StyleController = this.layoutControl1;
            this.CheckEditOutputLogFile.TabIndex = 19;
            // 
            // DateEditCreatedOn
            // 
            this.DateEditCreatedOn.EditValue = null;
            this.DateEditCreatedOn.Location = new System.Drawing.Point(123, 158);
            this.DateEditCreatedOn.Margin = new System.Windows.Forms.Padding(6);
            this.DateEditCreatedOn.Name = "DateEditCreatedOn";
            this.DateEditCreatedOn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEditCreatedOn.Properties.Mask.EditMask = "g";
            this.DateEditCreatedOn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.DateEditCreatedOn.Properties.ReadOnly = true;
            this.DateEditCreatedOn.Size = new System.Drawing.Size(364, 34);
            this.DateEditCreatedOn.StyleController = this.layoutControl1;
            this.DateEditCreatedOn.TabIndex = 16;
            // 
            // DateEditModifiedOn
            // 
            this.DateEditModifiedOn.EditValue = null;
            this.DateEditModifiedOn.Location = new System.Drawing.Point(620, 158);
            this.DateEditModifiedOn.Margin = new System.Windows.Forms.Padding(6);
            this.DateEditModifiedOn.Name = "DateEditModifiedOn";
            this.DateEditModifiedOn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEditModifiedOn.Properties.Mask.EditMask = "g";
            this.DateEditModifiedOn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.DateEditModifiedOn.Properties.ReadOnly = true;
            this.DateEditModifiedOn.Size = new System.Drawing.Size(338, 34);
            this.DateEditModifiedOn.StyleController = this.layoutControl1;
            this.DateEditModifiedOn.TabIndex = 15;
            // 
            // TextEditAssemblyFileName
            // 
            this.TextEditAssemblyFileName.Location = new System.Drawing.Point(214, 371);
            this.TextEditAssemblyFileName.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditAssemblyFileName.Name = "TextEditAssemblyFileName";
            this.TextEditAssemblyFileName.Size = new System.Drawing.Size(744, 34);
            this.TextEditAssemblyFileName.StyleController = this.layoutControl1;
            this.TextEditAssemblyFileName.TabIndex = 13;
            // 
            // CheckEditClosed
            // 
            this.CheckEditClosed.Location = new System.Drawing.Point(48, 664);
            this.CheckEditClosed.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditClosed.Name = "CheckEditClosed";
            this.CheckEditClosed.Properties.Caption = "Closed";
            this.CheckEditClosed.Size = new System.Drawing.Size(886, 34);
            this.CheckEditClosed.StyleController = this.layoutControl1;
            this.CheckEditClosed.TabIndex = 12;
            // 
            // CheckEditCopyAttributes
            // 
            this.CheckEditCopyAttributes.Location = new System.Drawing.Point(48, 622);
            this.CheckEditCopyAttributes.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditCopyAttributes.Name = "CheckEditCopyAttributes";
            this.CheckEditCopyAttributes.Properties.Caption = "Copy Attributes";
            this.CheckEditCopyAttributes.Size = new System.Drawing.Size(439, 34);
            this.CheckEditCopyAttributes.StyleController = this.layoutControl1;
            this.CheckEditCopyAttributes.TabIndex = 11;
            // 
            // GridControlReferences
            // 
            this.GridControlReferences.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(12);
            this.GridControlReferences.Location = new System.Drawing.Point(48, 580);
            this.GridControlReferences.MainView = this.GridViewAssemblies;
            this.GridControlReferences.Margin = new System.Windows.Forms.Padding(6);
            this.GridControlReferences.Name = "GridControlReferences";
            this.GridControlReferences.ShowOnlyPredefinedDetails = true;
            this.GridControlReferences.Size = new System.Drawing.Size(886, 358);
            this.GridControlReferences.TabIndex = 10;
            this.GridControlReferences.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewAssemblies});
            // 
            // GridViewAssemblies
            // 
            this.GridViewAssemblies.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnIncludeInMergedAssembly,
            this.GridColumnName});
            this.GridViewAssemblies.GridControl = this.GridControlReferences;
            this.GridViewAssemblies.Name = "GridViewAssemblies";
            this.GridViewAssemblies.OptionsView.ShowColumnHeaders = false;
            this.GridViewAssemblies.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.GridViewAssemblies.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.GridViewAssemblies.OptionsView.ShowGroupPanel = false;
            this.GridViewAssemblies.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewAssemblies.OptionsView.ShowIndicator = false;
            this.GridViewAssemblies.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.GridViewAssemblies.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // GridColumnIncludeInMergedAssembly
            // 
            this.GridColumnIncludeInMergedAssembly.Caption = "Include in merged assembly";
            this.GridColumnIncludeInMergedAssembly.FieldName = "IncludeInILMerge";
            this.GridColumnIncludeInMergedAssembly.Name = "GridColumnIncludeInMergedAssembly";
            this.GridColumnIncludeInMergedAssembly.Visible = true;
            this.GridColumnIncludeInMergedAssembly.VisibleIndex = 0;
            this.GridColumnIncludeInMergedAssembly.Width = 20;
            // 
            // GridColumnName
            // 
            this.GridColumnName.Caption = "Name";
            this.GridColumnName.FieldName = "Name";
            this.GridColumnName.Name = "GridColumnName";
            this.GridColumnName.OptionsColumn.AllowEdit = false;
            this.GridColumnName.OptionsColumn.AllowFocus = false;
            this.GridColumnName.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.GridColumnName.Visible = true;
            this.GridColumnName.VisibleIndex = 1;
            this.GridColumnName.Width = 206;
            // 
            // CheckEditUseILMerge
            // 
            this.CheckEditUseILMerge.Location = new System.Drawing.Point(24, 471);
            this.CheckEditUseILMerge.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditUseILMerge.Name = "CheckEditUseILMerge";
            this.CheckEditUseILMerge.Properties.Caption = "Use ILMerge to merge referenced assemblies";
            this.CheckEditUseILMerge.Size = new System.Drawing.Size(934, 34);
            this.CheckEditUseILMerge.StyleController = this.layoutControl1;
            this.CheckEditUseILMerge.TabIndex = 9;
            this.CheckEditUseILMerge.CheckedChanged += new System.EventHandler(this.CheckEditUseILMerge_CheckedChanged);
            // 
            // TextEditVersion
            // 
            this.TextEditVersion.Location = new System.Drawing.Point(123, 116);
            this.TextEditVersion.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditVersion.Name = "TextEditVersion";
            this.TextEditVersion.Properties.ReadOnly = true;
            this.TextEditVersion.Size = new System.Drawing.Size(835, 34);
            this.TextEditVersion.StyleController = this.layoutControl1;
            this.TextEditVersion.TabIndex = 8;
            // 
            // MemoEditDescription
            // 
            this.MemoEditDescription.Location = new System.Drawing.Point(123, 66);
            this.MemoEditDescription.Margin = new System.Windows.Forms.Padding(6);
            this.MemoEditDescription.Name = "MemoEditDescription";
            this.MemoEditDescription.Size = new System.Drawing.Size(835, 42);
            this.MemoEditDescription.StyleController = this.layoutControl1;
            this.MemoEditDescription.TabIndex = 7;
            // 
            // RadioGroupAssemblyLocation
            // 
            this.RadioGroupAssemblyLocation.Location = new System.Drawing.Point(123, 265);
            this.RadioGroupAssemblyLocation.Margin = new System.Windows.Forms.Padding(6);
            this.RadioGroupAssemblyLocation.Name = "RadioGroupAssemblyLocation";
            this.RadioGroupAssemblyLocation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(0)), "Database"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(1)), "Disk"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(2)), "GAC")});
            this.RadioGroupAssemblyLocation.Size = new System.Drawing.Size(835, 77);
            this.RadioGroupAssemblyLocation.StyleController = this.layoutControl1;
            this.RadioGroupAssemblyLocation.TabIndex = 6;
            this.RadioGroupAssemblyLocation.EditValueChanged += new System.EventHandler(this.RadioGroupAssemblyLocation_EditValueChanged);
            // 
            // RadioGroupIsolationMode
            // 
            this.RadioGroupIsolationMode.Location = new System.Drawing.Point(123, 200);
            this.RadioGroupIsolationMode.Margin = new System.Windows.Forms.Padding(6);
            this.RadioGroupIsolationMode.Name = "RadioGroupIsolationMode";
            this.RadioGroupIsolationMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(2)), "Sandbox"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(1)), "None")});
            this.RadioGroupIsolationMode.Size = new System.Drawing.Size(835, 57);
            this.RadioGroupIsolationMode.StyleController = this.layoutControl1;
            this.RadioGroupIsolationMode.TabIndex = 5;
            // 
            // TextEditName
            // 
            this.TextEditName.Enabled = false;
            this.TextEditName.Location = new System.Drawing.Point(123, 24);
            this.TextEditName.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditName.Name = "TextEditName";
            this.TextEditName.Size = new System.Drawing.Size(835, 34);
            this.TextEditName.StyleController = this.layoutControl1;
            this.TextEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupILMerge,
            this.layoutControlGroupDiskLocation,
            this.layoutControlGroupMain});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(982, 986);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupILMerge
            // 
            this.layoutControlGroupILMerge.CustomizationFormText = "layoutControlGroupILMerge";
            this.layoutControlGroupILMerge.GroupBordersVisible = false;
            this.layoutControlGroupILMerge.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.TabbedControlGroupILMerge,
            this.LayoutControlItemILMerge});
            this.layoutControlGroupILMerge.Location = new System.Drawing.Point(0, 447);
            this.layoutControlGroupILMerge.Name = "layoutControlGroupILMerge";
            this.layoutControlGroupILMerge.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupILMerge.Size = new System.Drawing.Size(942, 499);
            this.layoutControlGroupILMerge.TextVisible = false;
            // 
            // TabbedControlGroupILMerge
            // 
            this.TabbedControlGroupILMerge.CustomizationFormText = "TabbedControlGroupILMerge";
            this.TabbedControlGroupILMerge.Location = new System.Drawing.Point(0, 42);
            this.TabbedControlGroupILMerge.Name = "TabbedControlGroupILMerge";
            this.TabbedControlGroupILMerge.SelectedTabPage = this.layoutControlGroup5;
            this.TabbedControlGroupILMerge.SelectedTabPageIndex = 0;
            this.TabbedControlGroupILMerge.Size = new System.Drawing.Size(942, 457);
            this.TabbedControlGroupILMerge.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup2,
            this.layoutControlGroup4,
            this.layoutControlGroup5});
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Reference Directories";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem9,
            this.layoutControlItem20});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(894, 366);
            this.layoutControlGroup5.Text = "Reference Directories";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditOverrideReferenceDirectory;
            this.layoutControlItem11.CustomizationFormText = "Override CRM Reference Directory";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(366, 42);
            this.layoutControlItem11.Text = "Override CRM Reference Directory";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(321, 25);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonEditReferenceDirectory;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(366, 42);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(528, 42);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.standaloneBarDockControl2;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(894, 54);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.listBoxControlReferenceDirectories;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(894, 228);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditOverrideTargetFramework;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(366, 42);
            this.layoutControlItem9.Text = "Override Target Framework";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(321, 25);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.lookUpEditTargetFrameworkVersion;
            this.layoutControlItem20.Location = new System.Drawing.Point(366, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(528, 42);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Assemblies";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(894, 366);
            this.layoutControlGroup3.Text = "Assemblies";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.GridControlReferences;
            this.layoutControlItem7.CustomizationFormText = "Assemblies to include";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(894, 366);
            this.layoutControlItem7.Text = "Assemblies to include";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "ILMerge Properties";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem19,
            this.layoutControlItemILMergeOutputDirectory});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup2.Size = new System.Drawing.Size(894, 366);
            this.layoutControlGroup2.Text = "General Properties";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.CheckEditCopyAttributes;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(447, 42);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.CheckEditClosed;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(894, 42);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.CheckEditOutputLogFile;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(447, 42);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(447, 42);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkEditDebugInfo;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(894, 240);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItemILMergeOutputDirectory
            // 
            this.layoutControlItemILMergeOutputDirectory.Control = this.buttonEditILMergeOutputDirectory;
            this.layoutControlItemILMergeOutputDirectory.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemILMergeOutputDirectory.Name = "layoutControlItemILMergeOutputDirectory";
            this.layoutControlItemILMergeOutputDirectory.Size = new System.Drawing.Size(894, 42);
            this.layoutControlItemILMergeOutputDirectory.Text = "ILMerge Output File";
            this.layoutControlItemILMergeOutputDirectory.TextSize = new System.Drawing.Size(187, 25);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Allow Dup";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem14});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(894, 366);
            this.layoutControlGroup4.Text = "Allow Dup";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditAllowDuplicateTypes;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(447, 42);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.standaloneBarDockControl1;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(894, 54);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.listBoxControlDuplicateTypes;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(894, 270);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.CheckEditAllowDuplicateResources;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(447, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(447, 42);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // LayoutControlItemILMerge
            // 
            this.LayoutControlItemILMerge.Control = this.CheckEditUseILMerge;
            this.LayoutControlItemILMerge.CustomizationFormText = "layoutControlItem6";
            this.LayoutControlItemILMerge.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItemILMerge.Name = "LayoutControlItemILMerge";
            this.LayoutControlItemILMerge.Size = new System.Drawing.Size(942, 42);
            this.LayoutControlItemILMerge.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControlItemILMerge.TextVisible = false;
            // 
            // layoutControlGroupDiskLocation
            // 
            this.layoutControlGroupDiskLocation.CustomizationFormText = "layoutControlGroupDiskLocation";
            this.layoutControlGroupDiskLocation.GroupBordersVisible = false;
            this.layoutControlGroupDiskLocation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemAssemblyNameOnDisk,
            this.simpleLabelItem1});
            this.layoutControlGroupDiskLocation.Location = new System.Drawing.Point(0, 347);
            this.layoutControlGroupDiskLocation.Name = "layoutControlGroupDiskLocation";
            this.layoutControlGroupDiskLocation.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroupDiskLocation.Size = new System.Drawing.Size(942, 100);
            this.layoutControlGroupDiskLocation.TextVisible = false;
            // 
            // layoutControlItemAssemblyNameOnDisk
            // 
            this.layoutControlItemAssemblyNameOnDisk.Control = this.TextEditAssemblyFileName;
            this.layoutControlItemAssemblyNameOnDisk.CustomizationFormText = "Assembly File Name";
            this.layoutControlItemAssemblyNameOnDisk.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemAssemblyNameOnDisk.Name = "layoutControlItemAssemblyNameOnDisk";
            this.layoutControlItemAssemblyNameOnDisk.Size = new System.Drawing.Size(942, 42);
            this.layoutControlItemAssemblyNameOnDisk.Text = "Assembly File Name";
            this.layoutControlItemAssemblyNameOnDisk.TextSize = new System.Drawing.Size(187, 25);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem1.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleLabelItem1.CustomizationFormText = resources.GetString("simpleLabelItem1.CustomizationFormText");
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 42);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(942, 58);
            this.simpleLabelItem1.Text = resources.GetString("simpleLabelItem1.Text");
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(300, 50);
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.simpleLabelItemGAC,
            this.layoutControlItemModifiedOn,
            this.layoutControlItemCreatedOn});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AutoSize;
            this.layoutControlGroupMain.OptionsItemText.TextToControlDistance = 29;
            this.layoutControlGroupMain.Size = new System.Drawing.Size(942, 347);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.RadioGroupAssemblyLocation;
            this.layoutControlItem3.CustomizationFormText = "Location";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 241);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 85);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(127, 85);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(942, 85);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Location";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.RadioGroupIsolationMode;
            this.layoutControlItem2.CustomizationFormText = "Isolation Mode";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 176);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 65);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(127, 65);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(942, 65);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Isolation Mode";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.TextEditVersion;
            this.layoutControlItem5.CustomizationFormText = "Version";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(942, 42);
            this.layoutControlItem5.Text = "Version";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.MemoEditDescription;
            this.layoutControlItem4.CustomizationFormText = "Description";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(87, 20);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(942, 50);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Description";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TextEditName;
            this.layoutControlItem1.CustomizationFormText = "Name";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(942, 42);
            this.layoutControlItem1.Text = "Name";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(70, 13);
            // 
            // simpleLabelItemGAC
            // 
            this.simpleLabelItemGAC.AllowHotTrack = false;
            this.simpleLabelItemGAC.CustomizationFormText = "File is must be placed in the GAC of each server where it will be used.";
            this.simpleLabelItemGAC.Location = new System.Drawing.Point(0, 326);
            this.simpleLabelItemGAC.Name = "simpleLabelItemGAC";
            this.simpleLabelItemGAC.Size = new System.Drawing.Size(942, 21);
            this.simpleLabelItemGAC.Text = "File must be placed in the GAC of each server where it will be used.";
            this.simpleLabelItemGAC.TextSize = new System.Drawing.Size(332, 13);
            // 
            // layoutControlItemModifiedOn
            // 
            this.layoutControlItemModifiedOn.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemModifiedOn.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItemModifiedOn.Control = this.DateEditModifiedOn;
            this.layoutControlItemModifiedOn.CustomizationFormText = "Modified On";
            this.layoutControlItemModifiedOn.Location = new System.Drawing.Point(471, 134);
            this.layoutControlItemModifiedOn.Name = "layoutControlItemModifiedOn";
            this.layoutControlItemModifiedOn.Size = new System.Drawing.Size(471, 42);
            this.layoutControlItemModifiedOn.Text = "Modified On";
            this.layoutControlItemModifiedOn.TextSize = new System.Drawing.Size(96, 20);
            this.layoutControlItemModifiedOn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemCreatedOn
            // 
            this.layoutControlItemCreatedOn.Control = this.DateEditCreatedOn;
            this.layoutControlItemCreatedOn.CustomizationFormText = "Created On";
            this.layoutControlItemCreatedOn.Location = new System.Drawing.Point(0, 134);
            this.layoutControlItemCreatedOn.Name = "layoutControlItemCreatedOn";
            this.layoutControlItemCreatedOn.Size = new System.Drawing.Size(471, 42);
            this.layoutControlItemCreatedOn.Text = "Created On";
            this.layoutControlItemCreatedOn.TextSize = new System.Drawing.Size(70, 20);
            this.layoutControlItemCreatedOn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // frmEditPluginAssembly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 1044);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmEditPluginAssembly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Assembly";
            this.Load += new System.EventHandler(this.frmEditAssembly_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditTargetFrameworkVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverrideTargetFramework.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditILMergeOutputDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDebugInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlReferenceDirectories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlDuplicateTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditAllowDuplicateResources.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowDuplicateTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditReferenceDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverrideReferenceDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditOutputLogFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditCreatedOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditCreatedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditModifiedOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEditModifiedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditAssemblyFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditClosed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCopyAttributes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlReferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAssemblies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditUseILMerge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupAssemblyLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupIsolationMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupILMerge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabbedControlGroupILMerge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemILMergeOutputDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemILMerge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDiskLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAssemblyNameOnDisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemGAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModifiedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreatedOn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonUpdate;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.RadioGroup RadioGroupAssemblyLocation;
        private DevExpress.XtraEditors.RadioGroup RadioGroupIsolationMode;
        private DevExpress.XtraEditors.TextEdit TextEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit TextEditVersion;
        private DevExpress.XtraEditors.MemoEdit MemoEditDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit CheckEditUseILMerge;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemILMerge;
        private DevExpress.XtraGrid.GridControl GridControlReferences;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewAssemblies;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnIncludeInMergedAssembly;
        private DevExpress.XtraEditors.CheckEdit CheckEditCopyAttributes;
        private DevExpress.XtraLayout.TabbedControlGroup TabbedControlGroupILMerge;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit CheckEditClosed;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupILMerge;
        private DevExpress.XtraEditors.TextEdit TextEditAssemblyFileName;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAssemblyNameOnDisk;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDiskLocation;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItemGAC;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraEditors.DateEdit DateEditModifiedOn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModifiedOn;
        private DevExpress.XtraEditors.DateEdit DateEditCreatedOn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCreatedOn;
        private DevExpress.XtraEditors.CheckEdit CheckEditOutputLogFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditOverrideReferenceDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ButtonEdit buttonEditReferenceDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowDuplicateTypes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit CheckEditAllowDuplicateResources;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddDuplicateType;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlDuplicateTypes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveDuplicateType;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddReference;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveReference;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlReferenceDirectories;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.CheckEdit checkEditDebugInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.ButtonEdit buttonEditILMergeOutputDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemILMergeOutputDirectory;
        private DevExpress.XtraEditors.CheckEdit checkEditOverrideTargetFramework;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditTargetFrameworkVersion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    }
}
