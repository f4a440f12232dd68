namespace WelveLio.UI.Forms
{
    partial class frmLicensing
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
            this.labelControlIntroduction = new DevExpress.XtraEditors.LabelControl();
            this.textEditLicenseKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControlError = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonActivate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemIntroduction = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLicenseKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemActivate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLicenseKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntroduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicenseKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemActivate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControlIntroduction);
            this.layoutControl1.Controls.Add(this.textEditLicenseKey);
            this.layoutControl1.Controls.Add(this.labelControlError);
            this.layoutControl1.Controls.Add(this.simpleButtonActivate);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(444, 138);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlIntroduction
            // 
            this.labelControlIntroduction.Location = new System.Drawing.Point(12, 12);
            this.labelControlIntroduction.Name = "labelControlIntroduction";
            this.labelControlIntroduction.Size = new System.Drawing.Size(420, 20);
            this.labelControlIntroduction.StyleController = this.layoutControl1;
            this.labelControlIntroduction.TabIndex = 0;
            this.labelControlIntroduction.Text = "Please enter the license key you received when you purchased XrmToolkit.";
            // 
            // textEditLicenseKey
            // 
            this.textEditLicenseKey.Location = new System.Drawing.Point(82, 36);
            this.textEditLicenseKey.Name = "textEditLicenseKey";
            this.textEditLicenseKey.Size = new System.Drawing.Size(350, 20);
            this.textEditLicenseKey.StyleController = this.layoutControl1;
            this.textEditLicenseKey.TabIndex = 1;
            this.textEditLicenseKey.EditValueChanged += new System.EventHandler(this.textEditLicenseKey_EditValueChanged);
            // 
            // labelControlError
            // 
            this.labelControlError.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            this.labelControlError.Location = new System.Drawing.Point(12, 60);
            this.labelControlError.Name = "labelControlError";
            this.labelControlError.Size = new System.Drawing.Size(420, 36);
            this.labelControlError.StyleController = this.layoutControl1;
            this.labelControlError.TabIndex = 2;
            // 
            // simpleButtonActivate
            // 
            this.simpleButtonActivate.Enabled = false;
            this.simpleButtonActivate.Location = new System.Drawing.Point(276, 110);
            this.simpleButtonActivate.Name = "simpleButtonActivate";
            this.simpleButtonActivate.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonActivate.TabIndex = 3;
            this.simpleButtonActivate.Text = "Activate";
            this.simpleButtonActivate.Click += new System.EventHandler(this.simpleButtonActivate_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(357, 110);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemIntroduction,
            this.layoutControlItemLicenseKey,
            this.layoutControlItemError,
            this.emptySpaceItem1,
            this.layoutControlItemActivate,
            this.layoutControlItemCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(444, 138);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemIntroduction
            // 
            this.layoutControlItemIntroduction.Control = this.labelControlIntroduction;
            this.layoutControlItemIntroduction.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemIntroduction.Name = "layoutControlItemIntroduction";
            this.layoutControlItemIntroduction.Size = new System.Drawing.Size(424, 24);
            this.layoutControlItemIntroduction.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemIntroduction.TextVisible = false;
            // 
            // layoutControlItemLicenseKey
            // 
            this.layoutControlItemLicenseKey.Control = this.textEditLicenseKey;
            this.layoutControlItemLicenseKey.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemLicenseKey.Name = "layoutControlItemLicenseKey";
            this.layoutControlItemLicenseKey.Size = new System.Drawing.Size(424, 24);
            this.layoutControlItemLicenseKey.Text = "License key:";
            this.layoutControlItemLicenseKey.TextSize = new System.Drawing.Size(65, 13);
            // 
            // layoutControlItemError
            // 
            this.layoutControlItemError.Control = this.labelControlError;
            this.layoutControlItemError.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemError.Name = "layoutControlItemError";
            this.layoutControlItemError.Size = new System.Drawing.Size(424, 40);
            this.layoutControlItemError.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemError.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 88);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(262, 30);
            // 
            // layoutControlItemActivate
            // 
            this.layoutControlItemActivate.Control = this.simpleButtonActivate;
            this.layoutControlItemActivate.Location = new System.Drawing.Point(262, 88);
            this.layoutControlItemActivate.Name = "layoutControlItemActivate";
            this.layoutControlItemActivate.Size = new System.Drawing.Size(81, 30);
            this.layoutControlItemActivate.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemActivate.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemCancel.Location = new System.Drawing.Point(343, 88);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Size = new System.Drawing.Size(81, 30);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // frmLicensing
            // 
            this.AcceptButton = this.simpleButtonActivate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(444, 138);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicensing";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XrmToolkit - License";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditLicenseKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntroduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemActivate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControlIntroduction;
        private DevExpress.XtraEditors.TextEdit textEditLicenseKey;
        private DevExpress.XtraEditors.LabelControl labelControlError;
        private DevExpress.XtraEditors.SimpleButton simpleButtonActivate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemIntroduction;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLicenseKey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemError;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemActivate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
    }
}
