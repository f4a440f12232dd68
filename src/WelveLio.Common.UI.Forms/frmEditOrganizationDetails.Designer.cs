namespace WelveLio.Common.UI.Forms
{
    partial class frmEditOrganizationDetails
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditUserFriendlyName = new DevExpress.XtraEditors.TextEdit();
            this.textEditOrganizationURL = new DevExpress.XtraEditors.TextEdit();
            this.textEditOrganizationDisplayName = new DevExpress.XtraEditors.TextEdit();
            this.textEditOrganizationVersion = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemUserFriendlyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationURL = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationDisplayName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOrganizationVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserFriendlyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationDisplayName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUserFriendlyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEditUserFriendlyName);
            this.layoutControl1.Controls.Add(this.textEditOrganizationURL);
            this.layoutControl1.Controls.Add(this.textEditOrganizationDisplayName);
            this.layoutControl1.Controls.Add(this.textEditOrganizationVersion);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(500, 120);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditUserFriendlyName
            // 
            this.textEditUserFriendlyName.Location = new System.Drawing.Point(122, 12);
            this.textEditUserFriendlyName.Name = "textEditUserFriendlyName";
            this.textEditUserFriendlyName.Size = new System.Drawing.Size(366, 20);
            this.textEditUserFriendlyName.StyleController = this.layoutControl1;
            this.textEditUserFriendlyName.TabIndex = 0;
            // 
            // textEditOrganizationURL
            // 
            this.textEditOrganizationURL.Location = new System.Drawing.Point(122, 36);
            this.textEditOrganizationURL.Name = "textEditOrganizationURL";
            this.textEditOrganizationURL.Size = new System.Drawing.Size(366, 20);
            this.textEditOrganizationURL.StyleController = this.layoutControl1;
            this.textEditOrganizationURL.TabIndex = 1;
            // 
            // textEditOrganizationDisplayName
            // 
            this.textEditOrganizationDisplayName.Location = new System.Drawing.Point(122, 60);
            this.textEditOrganizationDisplayName.Name = "textEditOrganizationDisplayName";
            this.textEditOrganizationDisplayName.Properties.ReadOnly = true;
            this.textEditOrganizationDisplayName.Size = new System.Drawing.Size(366, 20);
            this.textEditOrganizationDisplayName.StyleController = this.layoutControl1;
            this.textEditOrganizationDisplayName.TabIndex = 2;
            // 
            // textEditOrganizationVersion
            // 
            this.textEditOrganizationVersion.Location = new System.Drawing.Point(122, 84);
            this.textEditOrganizationVersion.Name = "textEditOrganizationVersion";
            this.textEditOrganizationVersion.Properties.ReadOnly = true;
            this.textEditOrganizationVersion.Size = new System.Drawing.Size(366, 20);
            this.textEditOrganizationVersion.StyleController = this.layoutControl1;
            this.textEditOrganizationVersion.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemUserFriendlyName,
            this.layoutControlItemOrganizationURL,
            this.layoutControlItemOrganizationDisplayName,
            this.layoutControlItemOrganizationVersion});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(500, 120);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemUserFriendlyName
            // 
            this.layoutControlItemUserFriendlyName.Control = this.textEditUserFriendlyName;
            this.layoutControlItemUserFriendlyName.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUserFriendlyName.Name = "layoutControlItemUserFriendlyName";
            this.layoutControlItemUserFriendlyName.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItemUserFriendlyName.Text = "Display Name";
            this.layoutControlItemUserFriendlyName.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItemOrganizationURL
            // 
            this.layoutControlItemOrganizationURL.Control = this.textEditOrganizationURL;
            this.layoutControlItemOrganizationURL.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemOrganizationURL.Name = "layoutControlItemOrganizationURL";
            this.layoutControlItemOrganizationURL.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItemOrganizationURL.Text = "Organization URL";
            this.layoutControlItemOrganizationURL.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItemOrganizationDisplayName
            // 
            this.layoutControlItemOrganizationDisplayName.Control = this.textEditOrganizationDisplayName;
            this.layoutControlItemOrganizationDisplayName.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemOrganizationDisplayName.Name = "layoutControlItemOrganizationDisplayName";
            this.layoutControlItemOrganizationDisplayName.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItemOrganizationDisplayName.Text = "Organization Name";
            this.layoutControlItemOrganizationDisplayName.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItemOrganizationVersion
            // 
            this.layoutControlItemOrganizationVersion.Control = this.textEditOrganizationVersion;
            this.layoutControlItemOrganizationVersion.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemOrganizationVersion.Name = "layoutControlItemOrganizationVersion";
            this.layoutControlItemOrganizationVersion.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItemOrganizationVersion.Text = "Version";
            this.layoutControlItemOrganizationVersion.TextSize = new System.Drawing.Size(106, 13);
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.Controls.Add(this.simpleButtonRefresh);
            this.panelControlButtons.Controls.Add(this.simpleButtonRemove);
            this.panelControlButtons.Controls.Add(this.simpleButtonSave);
            this.panelControlButtons.Controls.Add(this.simpleButtonCancel);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 120);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(500, 41);
            this.panelControlButtons.TabIndex = 1;
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.Location = new System.Drawing.Point(12, 8);
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new System.Drawing.Size(120, 25);
            this.simpleButtonRefresh.TabIndex = 0;
            this.simpleButtonRefresh.Text = "Refresh from CRM";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
            // 
            // simpleButtonRemove
            // 
            this.simpleButtonRemove.Location = new System.Drawing.Point(138, 8);
            this.simpleButtonRemove.Name = "simpleButtonRemove";
            this.simpleButtonRemove.Size = new System.Drawing.Size(90, 25);
            this.simpleButtonRemove.TabIndex = 1;
            this.simpleButtonRemove.Text = "Remove";
            this.simpleButtonRemove.Click += new System.EventHandler(this.simpleButtonRemove_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(302, 8);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(90, 25);
            this.simpleButtonSave.TabIndex = 2;
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(398, 8);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(90, 25);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // frmEditOrganizationDetails
            // 
            this.AcceptButton = this.simpleButtonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(500, 161);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditOrganizationDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Organization";
            this.Load += new System.EventHandler(this.frmEditOrganizationDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserFriendlyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationDisplayName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOrganizationVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUserFriendlyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationDisplayName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrganizationVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditUserFriendlyName;
        private DevExpress.XtraEditors.TextEdit textEditOrganizationURL;
        private DevExpress.XtraEditors.TextEdit textEditOrganizationDisplayName;
        private DevExpress.XtraEditors.TextEdit textEditOrganizationVersion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUserFriendlyName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationURL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationDisplayName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrganizationVersion;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemove;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
