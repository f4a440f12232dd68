namespace SS.Utils.Forms
{
    partial class frmYesNoToAll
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
            this.panelControlMessage = new DevExpress.XtraEditors.PanelControl();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonYes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonYesToAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNoToAll = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMessage)).BeginInit();
            this.panelControlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
            this.panelControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlMessage
            // 
            this.panelControlMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMessage.Controls.Add(this.labelControlMessage);
            this.panelControlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMessage.Location = new System.Drawing.Point(0, 0);
            this.panelControlMessage.Name = "panelControlMessage";
            this.panelControlMessage.Padding = new System.Windows.Forms.Padding(12);
            this.panelControlMessage.Size = new System.Drawing.Size(384, 82);
            this.panelControlMessage.TabIndex = 0;
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlMessage.Location = new System.Drawing.Point(12, 12);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(360, 58);
            this.labelControlMessage.TabIndex = 0;
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlButtons.Controls.Add(this.simpleButtonYes);
            this.panelControlButtons.Controls.Add(this.simpleButtonYesToAll);
            this.panelControlButtons.Controls.Add(this.simpleButtonNo);
            this.panelControlButtons.Controls.Add(this.simpleButtonNoToAll);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 82);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(384, 40);
            this.panelControlButtons.TabIndex = 1;
            // 
            // simpleButtonYes
            // 
            this.simpleButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonYes.Location = new System.Drawing.Point(57, 6);
            this.simpleButtonYes.Name = "simpleButtonYes";
            this.simpleButtonYes.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonYes.TabIndex = 0;
            this.simpleButtonYes.Text = "Yes";
            this.simpleButtonYes.Click += new System.EventHandler(this.simpleButtonYes_Click);
            // 
            // simpleButtonYesToAll
            // 
            this.simpleButtonYesToAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonYesToAll.Location = new System.Drawing.Point(138, 6);
            this.simpleButtonYesToAll.Name = "simpleButtonYesToAll";
            this.simpleButtonYesToAll.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonYesToAll.TabIndex = 1;
            this.simpleButtonYesToAll.Text = "Yes to All";
            this.simpleButtonYesToAll.Click += new System.EventHandler(this.simpleButtonYesToAll_Click);
            // 
            // simpleButtonNo
            // 
            this.simpleButtonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonNo.Location = new System.Drawing.Point(219, 6);
            this.simpleButtonNo.Name = "simpleButtonNo";
            this.simpleButtonNo.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonNo.TabIndex = 2;
            this.simpleButtonNo.Text = "No";
            this.simpleButtonNo.Click += new System.EventHandler(this.simpleButtonNo_Click);
            // 
            // simpleButtonNoToAll
            // 
            this.simpleButtonNoToAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonNoToAll.Location = new System.Drawing.Point(300, 6);
            this.simpleButtonNoToAll.Name = "simpleButtonNoToAll";
            this.simpleButtonNoToAll.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonNoToAll.TabIndex = 3;
            this.simpleButtonNoToAll.Text = "No to All";
            this.simpleButtonNoToAll.Click += new System.EventHandler(this.simpleButtonNoToAll_Click);
            // 
            // frmYesNoToAll
            // 
            this.AcceptButton = this.simpleButtonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonNo;
            this.ClientSize = new System.Drawing.Size(384, 122);
            this.Controls.Add(this.panelControlMessage);
            this.Controls.Add(this.panelControlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmYesNoToAll";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMessage)).EndInit();
            this.panelControlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlMessage;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYes;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYesToAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNoToAll;
    }
}
