namespace WelveLio.UI.Forms
{
    partial class frmAbout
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
            this.labelControlProduct = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicense = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicenseKey = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRegisteredTo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExpiresOn = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLicense = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLicenseKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRegisteredTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemExpiresOn = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicenseKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegisteredTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExpiresOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControlProduct);
            this.layoutControl1.Controls.Add(this.labelControlVersion);
            this.layoutControl1.Controls.Add(this.labelControlLicense);
            this.layoutControl1.Controls.Add(this.labelControlLicenseKey);
            this.layoutControl1.Controls.Add(this.labelControlRegisteredTo);
            this.layoutControl1.Controls.Add(this.labelControlExpiresOn);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(404, 204);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlProduct
            // 
            this.labelControlProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControlProduct.Appearance.Options.UseFont = true;
            this.labelControlProduct.Location = new System.Drawing.Point(12, 12);
            this.labelControlProduct.Name = "labelControlProduct";
            this.labelControlProduct.Size = new System.Drawing.Size(380, 26);
            this.labelControlProduct.StyleController = this.layoutControl1;
            this.labelControlProduct.TabIndex = 0;
            this.labelControlProduct.Text = "XrmToolkit";
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Location = new System.Drawing.Point(95, 44);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new System.Drawing.Size(297, 20);
            this.labelControlVersion.StyleController = this.layoutControl1;
            this.labelControlVersion.TabIndex = 1;
            // 
            // labelControlLicense
            // 
            this.labelControlLicense.Location = new System.Drawing.Point(95, 68);
            this.labelControlLicense.Name = "labelControlLicense";
            this.labelControlLicense.Size = new System.Drawing.Size(297, 20);
            this.labelControlLicense.StyleController = this.layoutControl1;
            this.labelControlLicense.TabIndex = 2;
            // 
            // labelControlLicenseKey
            // 
            this.labelControlLicenseKey.Location = new System.Drawing.Point(95, 92);
            this.labelControlLicenseKey.Name = "labelControlLicenseKey";
            this.labelControlLicenseKey.Size = new System.Drawing.Size(297, 20);
            this.labelControlLicenseKey.StyleController = this.layoutControl1;
            this.labelControlLicenseKey.TabIndex = 3;
            // 
            // labelControlRegisteredTo
            // 
            this.labelControlRegisteredTo.Location = new System.Drawing.Point(95, 116);
            this.labelControlRegisteredTo.Name = "labelControlRegisteredTo";
            this.labelControlRegisteredTo.Size = new System.Drawing.Size(297, 20);
            this.labelControlRegisteredTo.StyleController = this.layoutControl1;
            this.labelControlRegisteredTo.TabIndex = 4;
            // 
            // labelControlExpiresOn
            // 
            this.labelControlExpiresOn.Location = new System.Drawing.Point(95, 140);
            this.labelControlExpiresOn.Name = "labelControlExpiresOn";
            this.labelControlExpiresOn.Size = new System.Drawing.Size(297, 20);
            this.labelControlExpiresOn.StyleController = this.layoutControl1;
            this.labelControlExpiresOn.TabIndex = 5;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Location = new System.Drawing.Point(317, 164);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonClose.TabIndex = 6;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemProduct,
            this.layoutControlItemVersion,
            this.layoutControlItemLicense,
            this.layoutControlItemLicenseKey,
            this.layoutControlItemRegisteredTo,
            this.layoutControlItemExpiresOn,
            this.emptySpaceItem1,
            this.layoutControlItemClose,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(404, 204);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemProduct
            // 
            this.layoutControlItemProduct.Control = this.labelControlProduct;
            this.layoutControlItemProduct.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemProduct.Name = "layoutControlItemProduct";
            this.layoutControlItemProduct.Size = new System.Drawing.Size(384, 30);
            this.layoutControlItemProduct.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProduct.TextVisible = false;
            // 
            // layoutControlItemVersion
            // 
            this.layoutControlItemVersion.Control = this.labelControlVersion;
            this.layoutControlItemVersion.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItemVersion.Name = "layoutControlItemVersion";
            this.layoutControlItemVersion.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItemVersion.Text = "Version:";
            this.layoutControlItemVersion.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItemLicense
            // 
            this.layoutControlItemLicense.Control = this.labelControlLicense;
            this.layoutControlItemLicense.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItemLicense.Name = "layoutControlItemLicense";
            this.layoutControlItemLicense.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItemLicense.Text = "License:";
            this.layoutControlItemLicense.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItemLicenseKey
            // 
            this.layoutControlItemLicenseKey.Control = this.labelControlLicenseKey;
            this.layoutControlItemLicenseKey.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItemLicenseKey.Name = "layoutControlItemLicenseKey";
            this.layoutControlItemLicenseKey.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItemLicenseKey.Text = "License key:";
            this.layoutControlItemLicenseKey.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItemRegisteredTo
            // 
            this.layoutControlItemRegisteredTo.Control = this.labelControlRegisteredTo;
            this.layoutControlItemRegisteredTo.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItemRegisteredTo.Name = "layoutControlItemRegisteredTo";
            this.layoutControlItemRegisteredTo.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItemRegisteredTo.Text = "Registered to:";
            this.layoutControlItemRegisteredTo.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItemExpiresOn
            // 
            this.layoutControlItemExpiresOn.Control = this.labelControlExpiresOn;
            this.layoutControlItemExpiresOn.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItemExpiresOn.Name = "layoutControlItemExpiresOn";
            this.layoutControlItemExpiresOn.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItemExpiresOn.Text = "Expires:";
            this.layoutControlItemExpiresOn.TextSize = new System.Drawing.Size(78, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 150);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(303, 30);
            // 
            // layoutControlItemClose
            // 
            this.layoutControlItemClose.Control = this.simpleButtonClose;
            this.layoutControlItemClose.Location = new System.Drawing.Point(303, 150);
            this.layoutControlItemClose.Name = "layoutControlItemClose";
            this.layoutControlItemClose.Size = new System.Drawing.Size(81, 30);
            this.layoutControlItemClose.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemClose.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(384, 4);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.simpleButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(404, 204);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About XrmToolkit";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRegisteredTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExpiresOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControlProduct;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlLicense;
        private DevExpress.XtraEditors.LabelControl labelControlLicenseKey;
        private DevExpress.XtraEditors.LabelControl labelControlRegisteredTo;
        private DevExpress.XtraEditors.LabelControl labelControlExpiresOn;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProduct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVersion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLicense;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLicenseKey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRegisteredTo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExpiresOn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClose;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
