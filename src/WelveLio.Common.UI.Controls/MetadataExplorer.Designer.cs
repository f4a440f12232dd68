namespace WelveLio.Common.UI.Controls
{
    partial class MetadataExplorer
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlEntities = new DevExpress.XtraGrid.GridControl();
            this.gridViewEntities = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLogicalName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnObjectTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEntities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntities)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlEntities
            // 
            this.gridControlEntities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlEntities.Location = new System.Drawing.Point(0, 0);
            this.gridControlEntities.MainView = this.gridViewEntities;
            this.gridControlEntities.Name = "gridControlEntities";
            this.gridControlEntities.Size = new System.Drawing.Size(500, 400);
            this.gridControlEntities.TabIndex = 0;
            this.gridControlEntities.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEntities});
            // 
            // gridViewEntities
            // 
            this.gridViewEntities.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnDisplayName,
            this.gridColumnLogicalName,
            this.gridColumnObjectTypeCode});
            this.gridViewEntities.GridControl = this.gridControlEntities;
            this.gridViewEntities.Name = "gridViewEntities";
            this.gridViewEntities.OptionsView.ShowGroupPanel = false;
            this.gridViewEntities.OptionsView.ShowIndicator = false;
            // 
            // gridColumnDisplayName
            // 
            this.gridColumnDisplayName.Caption = "Entity";
            this.gridColumnDisplayName.FieldName = "DisplayName";
            this.gridColumnDisplayName.Name = "gridColumnDisplayName";
            this.gridColumnDisplayName.OptionsColumn.AllowEdit = false;
            this.gridColumnDisplayName.OptionsColumn.ReadOnly = true;
            this.gridColumnDisplayName.Visible = true;
            this.gridColumnDisplayName.VisibleIndex = 0;
            this.gridColumnDisplayName.Width = 200;
            // 
            // gridColumnLogicalName
            // 
            this.gridColumnLogicalName.Caption = "Logical Name";
            this.gridColumnLogicalName.FieldName = "LogicalName";
            this.gridColumnLogicalName.Name = "gridColumnLogicalName";
            this.gridColumnLogicalName.OptionsColumn.AllowEdit = false;
            this.gridColumnLogicalName.OptionsColumn.ReadOnly = true;
            this.gridColumnLogicalName.Visible = true;
            this.gridColumnLogicalName.VisibleIndex = 1;
            this.gridColumnLogicalName.Width = 200;
            // 
            // gridColumnObjectTypeCode
            // 
            this.gridColumnObjectTypeCode.Caption = "Type Code";
            this.gridColumnObjectTypeCode.FieldName = "ObjectTypeCode";
            this.gridColumnObjectTypeCode.Name = "gridColumnObjectTypeCode";
            this.gridColumnObjectTypeCode.OptionsColumn.AllowEdit = false;
            this.gridColumnObjectTypeCode.OptionsColumn.ReadOnly = true;
            this.gridColumnObjectTypeCode.Visible = true;
            this.gridColumnObjectTypeCode.VisibleIndex = 2;
            this.gridColumnObjectTypeCode.Width = 80;
            // 
            // MetadataExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlEntities);
            this.Name = "MetadataExplorer";
            this.Size = new System.Drawing.Size(500, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEntities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEntities)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlEntities;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEntities;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLogicalName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObjectTypeCode;
    }
}
