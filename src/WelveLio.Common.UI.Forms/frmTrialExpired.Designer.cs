namespace WelveLio.Common.UI.Forms
{
    partial class frmTrialExpired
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
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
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
            this.panelControlMessage.Controls.Add(this.labelControlTitle);
            this.panelControlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMessage.Location = new System.Drawing.Point(0, 0);
            this.panelControlMessage.Name = "panelControlMessage";
            this.panelControlMessage.Padding = new System.Windows.Forms.Padding(12, 12, 12, 0);
            this.panelControlMessage.Size = new System.Drawing.Size(424, 122);
            this.panelControlMessage.TabIndex = 0;
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControlTitle.Appearance.Options.UseFont = true;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 28);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "XrmToolkit is not licensed on this computer";
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.AllowHtmlString = true;
            this.labelControlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlMessage.Location = new System.Drawing.Point(12, 40);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(400, 82);
            this.labelControlMessage.TabIndex = 1;
            this.labelControlMessage.Text = "The trial period of XrmToolkit has ended, or the license of this computer is no longer valid, so the command was not run.\r\n\r\nTo keep using XrmToolkit, please <href=https://www.vendor.example/Home/Purchase>purchase a license</href> and activate it from the XrmToolkit menu.";
            this.labelControlMessage.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControlMessage_HyperlinkClick);
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlButtons.Controls.Add(this.simpleButtonClose);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 122);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(424, 40);
            this.panelControlButtons.TabIndex = 1;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Location = new System.Drawing.Point(337, 6);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            // 
            // frmTrialExpired
            // 
            this.AcceptButton = this.simpleButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(424, 162);
            this.Controls.Add(this.panelControlMessage);
            this.Controls.Add(this.panelControlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrialExpired";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XrmToolkit - License";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMessage)).EndInit();
            this.panelControlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlMessage;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
