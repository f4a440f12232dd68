namespace WelveLio.Common.UI.Forms
{
    partial class frmMatchingPluginSteps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMatchingPluginSteps));
            this.gridControlPluginSteps = new DevExpress.XtraGrid.GridControl();
            this.gridViewPluginSteps = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPluginType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExecutionOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStage = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPluginSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPluginSteps)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlPluginSteps
            // 
            this.gridControlPluginSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPluginSteps.Location = new System.Drawing.Point(0, 0);
            this.gridControlPluginSteps.MainView = this.gridViewPluginSteps;
            this.gridControlPluginSteps.Name = "gridControlPluginSteps";
            this.gridControlPluginSteps.ShowOnlyPredefinedDetails = true;
            this.gridControlPluginSteps.Size = new System.Drawing.Size(781, 236);
            this.gridControlPluginSteps.TabIndex = 0;
            this.gridControlPluginSteps.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPluginSteps});
            // 
            // gridViewPluginSteps
            // 
            this.gridViewPluginSteps.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnOrder,
            this.gridColumnName,
            this.gridColumnPluginType,
            this.gridColumnExecutionOrder,
            this.gridColumnStage});
            this.gridViewPluginSteps.GridControl = this.gridControlPluginSteps;
            this.gridViewPluginSteps.Name = "gridViewPluginSteps";
            this.gridViewPluginSteps.OptionsView.ShowGroupPanel = false;
            this.gridViewPluginSteps.OptionsView.ShowIndicator = false;
            this.gridViewPluginSteps.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnOrder, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewPluginSteps.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewPluginSteps_CustomUnboundColumnData);
            // 
            // gridColumnOrder
            // 
            this.gridColumnOrder.Caption = " ";
            this.gridColumnOrder.FieldName = "Order";
            this.gridColumnOrder.Name = "gridColumnOrder";
            this.gridColumnOrder.OptionsColumn.AllowEdit = false;
            this.gridColumnOrder.OptionsColumn.AllowFocus = false;
            this.gridColumnOrder.OptionsColumn.AllowSize = false;
            this.gridColumnOrder.OptionsColumn.FixedWidth = true;
            this.gridColumnOrder.OptionsColumn.ReadOnly = true;
            this.gridColumnOrder.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gridColumnOrder.Visible = true;
            this.gridColumnOrder.VisibleIndex = 0;
            this.gridColumnOrder.Width = 30;
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Name";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowEdit = false;
            this.gridColumnName.OptionsColumn.AllowFocus = false;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            this.gridColumnName.Width = 283;
            // 
            // gridColumnPluginType
            // 
            this.gridColumnPluginType.Caption = "Plugin";
            this.gridColumnPluginType.FieldName = "Plug_InType.Name";
            this.gridColumnPluginType.Name = "gridColumnPluginType";
            this.gridColumnPluginType.OptionsColumn.AllowEdit = false;
            this.gridColumnPluginType.OptionsColumn.AllowFocus = false;
            this.gridColumnPluginType.OptionsColumn.ReadOnly = true;
            this.gridColumnPluginType.Visible = true;
            this.gridColumnPluginType.VisibleIndex = 2;
            this.gridColumnPluginType.Width = 212;
            // 
            // gridColumnExecutionOrder
            // 
            this.gridColumnExecutionOrder.Caption = "Order";
            this.gridColumnExecutionOrder.FieldName = "ExecutionOrder";
            this.gridColumnExecutionOrder.Name = "gridColumnExecutionOrder";
            this.gridColumnExecutionOrder.OptionsColumn.AllowEdit = false;
            this.gridColumnExecutionOrder.OptionsColumn.AllowFocus = false;
            this.gridColumnExecutionOrder.OptionsColumn.AllowSize = false;
            this.gridColumnExecutionOrder.OptionsColumn.FixedWidth = true;
            this.gridColumnExecutionOrder.OptionsColumn.ReadOnly = true;
            this.gridColumnExecutionOrder.Visible = true;
            this.gridColumnExecutionOrder.VisibleIndex = 3;
            this.gridColumnExecutionOrder.Width = 40;
            // 
            // gridColumnStage
            // 
            this.gridColumnStage.Caption = "Stage";
            this.gridColumnStage.FieldName = "ExecutionStage";
            this.gridColumnStage.Name = "gridColumnStage";
            this.gridColumnStage.OptionsColumn.AllowEdit = false;
            this.gridColumnStage.OptionsColumn.AllowFocus = false;
            this.gridColumnStage.OptionsColumn.AllowSize = false;
            this.gridColumnStage.OptionsColumn.FixedWidth = true;
            this.gridColumnStage.OptionsColumn.ReadOnly = true;
            this.gridColumnStage.Visible = true;
            this.gridColumnStage.VisibleIndex = 4;
            this.gridColumnStage.Width = 200;
            // 
            // frmMatchingPluginSteps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 236);
            this.Controls.Add(this.gridControlPluginSteps);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMatchingPluginSteps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registered Steps";
            this.Load += new System.EventHandler(this.frmMatchingPluginSteps_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPluginSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPluginSteps)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlPluginSteps;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPluginSteps;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPluginType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExecutionOrder;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStage;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrder;
    }
}
