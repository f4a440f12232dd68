namespace WelveLio.UI.Forms
{
    partial class frmCopyLinksFromAnotherOrganization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCopyLinksFromAnotherOrganization));
            this.treeListItemsToCopy = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnAction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlMainArea = new DevExpress.XtraEditors.PanelControl();
            this.panelControlHeader = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditPublishToCRM = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpEditOrganization = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeListItemsToCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.tableLayoutPanelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMainArea)).BeginInit();
            this.panelControlMainArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).BeginInit();
            this.panelControlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPublishToCRM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditOrganization.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListItemsToCopy
            // 
            this.treeListItemsToCopy.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnAction});
            this.treeListItemsToCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListItemsToCopy.Location = new System.Drawing.Point(10, 49);
            this.treeListItemsToCopy.Name = "treeListItemsToCopy";
            this.treeListItemsToCopy.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListItemsToCopy.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListItemsToCopy.OptionsView.ShowCheckBoxes = true;
            this.treeListItemsToCopy.OptionsView.ShowIndicator = false;
            this.treeListItemsToCopy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
            this.treeListItemsToCopy.Size = new System.Drawing.Size(977, 482);
            this.treeListItemsToCopy.TabIndex = 0;
            this.treeListItemsToCopy.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeListItemsToCopy_BeforeCheckNode);
            this.treeListItemsToCopy.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListItemsToCopy_AfterCheckNode);
            this.treeListItemsToCopy.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeListItemsToCopy_NodeChanged);
            this.treeListItemsToCopy.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeListItemsToCopy_CustomDrawNodeCheckBox);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.MinWidth = 32;
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowFocus = false;
            this.treeListColumnName.OptionsColumn.ReadOnly = true;
            this.treeListColumnName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnName.Width = 358;
            // 
            // treeListColumnAction
            // 
            this.treeListColumnAction.Caption = "Action";
            this.treeListColumnAction.ColumnEdit = this.repositoryItemImageComboBox1;
            this.treeListColumnAction.FieldName = "Action";
            this.treeListColumnAction.Name = "treeListColumnAction";
            this.treeListColumnAction.OptionsColumn.AllowFocus = false;
            this.treeListColumnAction.OptionsColumn.ReadOnly = true;
            this.treeListColumnAction.Visible = true;
            this.treeListColumnAction.VisibleIndex = 1;
            this.treeListColumnAction.Width = 361;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Already Linked", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("DO NOT COPY", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Create in target organization", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Link to existing item in target organization", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Unable to link (Does not exist in target org)", 4, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.ColumnCount = 2;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBottom.Controls.Add(this.simpleButtonCopy, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.simpleButtonCancel, 1, 0);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 531);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(997, 30);
            this.tableLayoutPanelBottom.TabIndex = 1;
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButtonCopy.Appearance.Options.UseFont = true;
            this.simpleButtonCopy.Location = new System.Drawing.Point(418, 3);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonCopy.TabIndex = 0;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonCancel.Location = new System.Drawing.Point(503, 3);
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
            this.panelControlMainArea.Controls.Add(this.treeListItemsToCopy);
            this.panelControlMainArea.Controls.Add(this.panelControlHeader);
            this.panelControlMainArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMainArea.Location = new System.Drawing.Point(0, 0);
            this.panelControlMainArea.Name = "panelControlMainArea";
            this.panelControlMainArea.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.panelControlMainArea.Size = new System.Drawing.Size(997, 531);
            this.panelControlMainArea.TabIndex = 2;
            // 
            // panelControlHeader
            // 
            this.panelControlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlHeader.Controls.Add(this.layoutControl1);
            this.panelControlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlHeader.Location = new System.Drawing.Point(10, 10);
            this.panelControlHeader.Name = "panelControlHeader";
            this.panelControlHeader.Size = new System.Drawing.Size(977, 39);
            this.panelControlHeader.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditPublishToCRM);
            this.layoutControl1.Controls.Add(this.lookUpEditOrganization);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(977, 39);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditPublishToCRM
            // 
            this.checkEditPublishToCRM.Location = new System.Drawing.Point(568, 2);
            this.checkEditPublishToCRM.Name = "checkEditPublishToCRM";
            this.checkEditPublishToCRM.Properties.Caption = "Publish existing items to CRM upon linking";
            this.checkEditPublishToCRM.Size = new System.Drawing.Size(407, 19);
            this.checkEditPublishToCRM.StyleController = this.layoutControl1;
            this.checkEditPublishToCRM.TabIndex = 5;
            // 
            // lookUpEditOrganization
            // 
            this.lookUpEditOrganization.Location = new System.Drawing.Point(134, 2);
            this.lookUpEditOrganization.Name = "lookUpEditOrganization";
            this.lookUpEditOrganization.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditOrganization.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserFriendlyName", "Display Name", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OrganizationDisplayName", 35, "Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OrganizationURL", 70, "URL")});
            this.lookUpEditOrganization.Properties.DisplayMember = "UserFriendlyName";
            this.lookUpEditOrganization.Properties.NullText = "[Please select an organization]";
            this.lookUpEditOrganization.Properties.PopupFormMinSize = new System.Drawing.Size(550, 0);
            this.lookUpEditOrganization.Size = new System.Drawing.Size(430, 20);
            this.lookUpEditOrganization.StyleController = this.layoutControl1;
            this.lookUpEditOrganization.TabIndex = 4;
            this.lookUpEditOrganization.EditValueChanged += new System.EventHandler(this.lookUpEditOrganization_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(977, 39);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lookUpEditOrganization;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(566, 39);
            this.layoutControlItem1.Text = "Organization to copy from:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditPublishToCRM;
            this.layoutControlItem2.Location = new System.Drawing.Point(566, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(411, 39);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmCopyLinksFromAnotherOrganization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 561);
            this.Controls.Add(this.panelControlMainArea);
            this.Controls.Add(this.tableLayoutPanelBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCopyLinksFromAnotherOrganization";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy links from another organization";
            this.Load += new System.EventHandler(this.frmCopyLinksFromAnotherOrganization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListItemsToCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMainArea)).EndInit();
            this.panelControlMainArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).EndInit();
            this.panelControlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPublishToCRM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditOrganization.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTreeList.TreeList treeListItemsToCopy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private DevExpress.XtraEditors.PanelControl panelControlMainArea;
        private DevExpress.XtraEditors.PanelControl panelControlHeader;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditPublishToCRM;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditOrganization;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
    }
}
