namespace WelveLio.UI.Forms
{
    partial class frmFindAndReplace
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
            this.textEditFind = new DevExpress.XtraEditors.TextEdit();
            this.textEditReplace = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonReplace = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemFind = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemReplace = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemReplaceButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReplaceButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEditFind);
            this.layoutControl1.Controls.Add(this.textEditReplace);
            this.layoutControl1.Controls.Add(this.simpleButtonReplace);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(384, 106);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditFind
            // 
            this.textEditFind.Location = new System.Drawing.Point(84, 12);
            this.textEditFind.Name = "textEditFind";
            this.textEditFind.Size = new System.Drawing.Size(288, 20);
            this.textEditFind.StyleController = this.layoutControl1;
            this.textEditFind.TabIndex = 0;
            this.textEditFind.EditValueChanged += new System.EventHandler(this.textEditFind_EditValueChanged);
            // 
            // textEditReplace
            // 
            this.textEditReplace.Location = new System.Drawing.Point(84, 36);
            this.textEditReplace.Name = "textEditReplace";
            this.textEditReplace.Size = new System.Drawing.Size(288, 20);
            this.textEditReplace.StyleController = this.layoutControl1;
            this.textEditReplace.TabIndex = 1;
            // 
            // simpleButtonReplace
            // 
            this.simpleButtonReplace.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonReplace.Enabled = false;
            this.simpleButtonReplace.Location = new System.Drawing.Point(216, 70);
            this.simpleButtonReplace.Name = "simpleButtonReplace";
            this.simpleButtonReplace.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonReplace.TabIndex = 2;
            this.simpleButtonReplace.Text = "Replace";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(297, 70);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFind,
            this.layoutControlItemReplace,
            this.emptySpaceItem1,
            this.layoutControlItemReplaceButton,
            this.layoutControlItemCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(384, 106);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemFind
            // 
            this.layoutControlItemFind.Control = this.textEditFind;
            this.layoutControlItemFind.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemFind.Name = "layoutControlItemFind";
            this.layoutControlItemFind.Size = new System.Drawing.Size(364, 24);
            this.layoutControlItemFind.Text = "Find what:";
            this.layoutControlItemFind.TextSize = new System.Drawing.Size(66, 13);
            // 
            // layoutControlItemReplace
            // 
            this.layoutControlItemReplace.Control = this.textEditReplace;
            this.layoutControlItemReplace.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemReplace.Name = "layoutControlItemReplace";
            this.layoutControlItemReplace.Size = new System.Drawing.Size(364, 24);
            this.layoutControlItemReplace.Text = "Replace with:";
            this.layoutControlItemReplace.TextSize = new System.Drawing.Size(66, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(202, 38);
            // 
            // layoutControlItemReplaceButton
            // 
            this.layoutControlItemReplaceButton.Control = this.simpleButtonReplace;
            this.layoutControlItemReplaceButton.Location = new System.Drawing.Point(202, 58);
            this.layoutControlItemReplaceButton.Name = "layoutControlItemReplaceButton";
            this.layoutControlItemReplaceButton.Size = new System.Drawing.Size(81, 28);
            this.layoutControlItemReplaceButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemReplaceButton.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemCancel.Location = new System.Drawing.Point(283, 58);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Size = new System.Drawing.Size(81, 28);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // frmFindAndReplace
            // 
            this.AcceptButton = this.simpleButtonReplace;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(384, 106);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindAndReplace";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find and Replace";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemReplaceButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditFind;
        private DevExpress.XtraEditors.TextEdit textEditReplace;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReplace;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFind;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReplace;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReplaceButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
    }
}
