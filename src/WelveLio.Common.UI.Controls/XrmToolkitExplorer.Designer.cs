namespace WelveLio.Common.UI.Controls
{
    partial class XrmToolkitExplorer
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
            this.officeNavigationBar = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationFrame1 = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.navigationPageMetadata = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.metadataExplorer = new WelveLio.Common.UI.Controls.MetadataExplorer();
            this.navigationPageTools = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.panelControlLoading = new DevExpress.XtraEditors.PanelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelControlConnectToCRM = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.officeNavigationBar)).BeginInit();
            this.navigationFrame1.SuspendLayout();
            this.navigationPageMetadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLoading)).BeginInit();
            this.panelControlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // officeNavigationBar
            // 
            this.officeNavigationBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.officeNavigationBar.Location = new System.Drawing.Point(0, 653);
            this.officeNavigationBar.Name = "officeNavigationBar";
            this.officeNavigationBar.NavigationClient = this.navigationFrame1;
            this.officeNavigationBar.Size = new System.Drawing.Size(943, 45);
            this.officeNavigationBar.TabIndex = 2;
            this.officeNavigationBar.Text = "officeNavigationBar1";
            // 
            // navigationFrame1
            // 
            this.navigationFrame1.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.navigationFrame1.Controls.Add(this.navigationPageMetadata);
            this.navigationFrame1.Controls.Add(this.navigationPageTools);
            this.navigationFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame1.Location = new System.Drawing.Point(0, 0);
            this.navigationFrame1.Name = "navigationFrame1";
            this.navigationFrame1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navigationPageMetadata,
            this.navigationPageTools});
            this.navigationFrame1.SelectedPage = this.navigationPageTools;
            this.navigationFrame1.SelectedPageIndex = 0;
            this.navigationFrame1.Size = new System.Drawing.Size(943, 653);
            this.navigationFrame1.TabIndex = 3;
            this.navigationFrame1.Text = "navigationFrame1";
            this.navigationFrame1.TransitionType = DevExpress.Utils.Animation.Transitions.Dissolve;
            // 
            // navigationPageMetadata
            // 
            this.navigationPageMetadata.Caption = "Metadata";
            this.navigationPageMetadata.Controls.Add(this.metadataExplorer);
            this.navigationPageMetadata.Name = "navigationPageMetadata";
            this.navigationPageMetadata.Size = new System.Drawing.Size(943, 653);
            // 
            // metadataExplorer
            // 
            this.metadataExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataExplorer.Location = new System.Drawing.Point(0, 0);
            this.metadataExplorer.Name = "metadataExplorer";
            this.metadataExplorer.Size = new System.Drawing.Size(943, 653);
            this.metadataExplorer.TabIndex = 0;
            // 
            // navigationPageTools
            // 
            this.navigationPageTools.Caption = "Tools";
            this.navigationPageTools.Name = "navigationPageTools";
            this.navigationPageTools.Size = new System.Drawing.Size(943, 653);
            // 
            // panelControlLoading
            // 
            this.panelControlLoading.Controls.Add(this.marqueeProgressBarControl1);
            this.panelControlLoading.Controls.Add(this.labelControlConnectToCRM);
            this.panelControlLoading.Location = new System.Drawing.Point(323, 135);
            this.panelControlLoading.Name = "panelControlLoading";
            this.panelControlLoading.Size = new System.Drawing.Size(476, 370);
            this.panelControlLoading.TabIndex = 1;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(109, 198);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(248, 18);
            this.marqueeProgressBarControl1.TabIndex = 1;
            // 
            // labelControlConnectToCRM
            // 
            this.labelControlConnectToCRM.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControlConnectToCRM.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControlConnectToCRM.Location = new System.Drawing.Point(96, 155);
            this.labelControlConnectToCRM.Name = "labelControlConnectToCRM";
            this.labelControlConnectToCRM.Size = new System.Drawing.Size(236, 14);
            this.labelControlConnectToCRM.TabIndex = 0;
            this.labelControlConnectToCRM.Text = "Please Connect to a CRM Organization";
            // 
            // XrmToolkitExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navigationFrame1);
            this.Controls.Add(this.officeNavigationBar);
            this.Controls.Add(this.panelControlLoading);
            this.Name = "XrmToolkitExplorer";
            this.Size = new System.Drawing.Size(943, 698);
            this.Load += new System.EventHandler(this.XrmToolkitExplorer_Load);
            this.Resize += new System.EventHandler(this.XrmToolkitExplorer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.officeNavigationBar)).EndInit();
            this.navigationFrame1.ResumeLayout(false);
            this.navigationPageMetadata.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLoading)).EndInit();
            this.panelControlLoading.ResumeLayout(false);
            this.panelControlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Navigation.OfficeNavigationBar officeNavigationBar;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageMetadata;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageTools;
        private MetadataExplorer metadataExplorer;
        private DevExpress.XtraEditors.PanelControl panelControlLoading;
        private DevExpress.XtraEditors.LabelControl labelControlConnectToCRM;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
    }
}
