namespace WelveLio.Common.UI.Forms
{
    partial class frmConnectToOrganization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectToOrganization));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.EnumRadioGroupConnectionType = new PRINETOR.Controls.EnumRadioGroup();
            this.EnumLookupEditConnectionProtocol = new PRINETOR.Controls.EnumLookupEdit();
            this.textEditMFAReturnUrl = new DevExpress.XtraEditors.TextEdit();
            this.textEditMFAAppId = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEditOrganization = new DevExpress.XtraEditors.LookUpEdit();
            this.CheckEditRememberPassword = new DevExpress.XtraEditors.CheckEdit();
            this.TextEditHomeRealmURL = new DevExpress.XtraEditors.TextEdit();
            this.TextEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.TextEditUserName = new DevExpress.XtraEditors.TextEdit();
            this.MemoEditConnectionString = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupGeneral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupConnectionString = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAdvanced = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMFAAppId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMFAReturnUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHomeRealmURL = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLogon = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAReturnUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAAppId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditOrganization.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditRememberPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditHomeRealmURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnectionString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAAppId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAReturnUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHomeRealmURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.EnumRadioGroupConnectionType);
            this.layoutControl1.Controls.Add(this.EnumLookupEditConnectionProtocol);
            this.layoutControl1.Controls.Add(this.textEditMFAReturnUrl);
            this.layoutControl1.Controls.Add(this.textEditMFAAppId);
            this.layoutControl1.Controls.Add(this.lookUpEditOrganization);
            this.layoutControl1.Controls.Add(this.CheckEditRememberPassword);
            this.layoutControl1.Controls.Add(this.TextEditHomeRealmURL);
            this.layoutControl1.Controls.Add(this.TextEditPassword);
            this.layoutControl1.Controls.Add(this.TextEditUserName);
            this.layoutControl1.Controls.Add(this.MemoEditConnectionString);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(742, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // EnumRadioGroupConnectionType
            // 
            this.EnumRadioGroupConnectionType.Location = new System.Drawing.Point(24, 66);
            this.EnumRadioGroupConnectionType.Name = "EnumRadioGroupConnectionType";
            this.EnumRadioGroupConnectionType.Size = new System.Drawing.Size(694, 52);
            this.EnumRadioGroupConnectionType.StyleController = this.layoutControl1;
            this.EnumRadioGroupConnectionType.TabIndex = 15;
            this.EnumRadioGroupConnectionType.EditValueChanged += new System.EventHandler(this.enumRadioGroupConnectionType_EditValueChanged);
            // 
            // EnumLookupEditConnectionProtocol
            // 
            this.EnumLookupEditConnectionProtocol.Location = new System.Drawing.Point(237, 319);
            this.EnumLookupEditConnectionProtocol.Name = "EnumLookupEditConnectionProtocol";
            this.EnumLookupEditConnectionProtocol.Size = new System.Drawing.Size(457, 34);
            this.EnumLookupEditConnectionProtocol.StyleController = this.layoutControl1;
            this.EnumLookupEditConnectionProtocol.TabIndex = 13;
            // 
            // textEditMFAReturnUrl
            // 
            this.textEditMFAReturnUrl.Location = new System.Drawing.Point(237, 235);
            this.textEditMFAReturnUrl.Margin = new System.Windows.Forms.Padding(6);
            this.textEditMFAReturnUrl.Name = "textEditMFAReturnUrl";
            this.textEditMFAReturnUrl.Size = new System.Drawing.Size(457, 34);
            this.textEditMFAReturnUrl.StyleController = this.layoutControl1;
            this.textEditMFAReturnUrl.TabIndex = 12;
            // 
            // textEditMFAAppId
            // 
            this.textEditMFAAppId.Location = new System.Drawing.Point(237, 193);
            this.textEditMFAAppId.Margin = new System.Windows.Forms.Padding(6);
            this.textEditMFAAppId.Name = "textEditMFAAppId";
            this.textEditMFAAppId.Size = new System.Drawing.Size(457, 34);
            this.textEditMFAAppId.StyleController = this.layoutControl1;
            this.textEditMFAAppId.TabIndex = 11;
            // 
            // lookUpEditOrganization
            // 
            this.lookUpEditOrganization.Location = new System.Drawing.Point(213, 24);
            this.lookUpEditOrganization.Margin = new System.Windows.Forms.Padding(6);
            this.lookUpEditOrganization.Name = "lookUpEditOrganization";
            this.lookUpEditOrganization.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lookUpEditOrganization.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserFriendlyName", "Display Name", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OrganizationDisplayName", 35, "Name"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OrganizationURL", 70, "URL")});
            this.lookUpEditOrganization.Properties.DisplayMember = "UserFriendlyName";
            this.lookUpEditOrganization.Properties.NullText = "[Please select an organization]";
            this.lookUpEditOrganization.Properties.PopupFormMinSize = new System.Drawing.Size(550, 0);
            this.lookUpEditOrganization.Size = new System.Drawing.Size(505, 34);
            this.lookUpEditOrganization.StyleController = this.layoutControl1;
            this.lookUpEditOrganization.TabIndex = 10;
            this.lookUpEditOrganization.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEditOrganization_ButtonClick);
            this.lookUpEditOrganization.EditValueChanged += new System.EventHandler(this.lookUpEditOrganization_EditValueChanged);
            // 
            // CheckEditRememberPassword
            // 
            this.CheckEditRememberPassword.Location = new System.Drawing.Point(237, 277);
            this.CheckEditRememberPassword.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditRememberPassword.Name = "CheckEditRememberPassword";
            this.CheckEditRememberPassword.Properties.Caption = "Remember Password";
            this.CheckEditRememberPassword.Size = new System.Drawing.Size(457, 34);
            this.CheckEditRememberPassword.StyleController = this.layoutControl1;
            this.CheckEditRememberPassword.TabIndex = 9;
            // 
            // TextEditHomeRealmURL
            // 
            this.TextEditHomeRealmURL.Location = new System.Drawing.Point(237, 277);
            this.TextEditHomeRealmURL.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditHomeRealmURL.Name = "TextEditHomeRealmURL";
            this.TextEditHomeRealmURL.Properties.NullValuePrompt = "(Optional - Use only when necessary)";
            this.TextEditHomeRealmURL.Size = new System.Drawing.Size(457, 34);
            this.TextEditHomeRealmURL.StyleController = this.layoutControl1;
            this.TextEditHomeRealmURL.TabIndex = 4;
            // 
            // TextEditPassword
            // 
            this.TextEditPassword.Location = new System.Drawing.Point(237, 235);
            this.TextEditPassword.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditPassword.Name = "TextEditPassword";
            this.TextEditPassword.Properties.PasswordChar = '*';
            this.TextEditPassword.Size = new System.Drawing.Size(457, 34);
            this.TextEditPassword.StyleController = this.layoutControl1;
            this.TextEditPassword.TabIndex = 3;
            // 
            // TextEditUserName
            // 
            this.TextEditUserName.Location = new System.Drawing.Point(237, 193);
            this.TextEditUserName.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditUserName.Name = "TextEditUserName";
            this.TextEditUserName.Properties.NullValuePrompt = "ie. domain\\username or username@domain.com";
            this.TextEditUserName.Properties.NullValuePromptShowForEmptyValue = true;
            this.TextEditUserName.Size = new System.Drawing.Size(457, 34);
            this.TextEditUserName.StyleController = this.layoutControl1;
            this.TextEditUserName.TabIndex = 2;
            // 
            // MemoEditConnectionString
            // 
            this.MemoEditConnectionString.Location = new System.Drawing.Point(48, 193);
            this.MemoEditConnectionString.Name = "MemoEditConnectionString";
            this.MemoEditConnectionString.Size = new System.Drawing.Size(646, 193);
            this.MemoEditConnectionString.StyleController = this.layoutControl1;
            this.MemoEditConnectionString.TabIndex = 14;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlItem1,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(742, 434);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 102);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupGeneral;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(702, 292);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGeneral,
            this.layoutControlGroupConnectionString,
            this.layoutControlGroupAdvanced});
            // 
            // layoutControlGroupGeneral
            // 
            this.layoutControlGroupGeneral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.layoutControlGroupGeneral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGeneral.Name = "layoutControlGroupGeneral";
            this.layoutControlGroupGeneral.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupGeneral.Size = new System.Drawing.Size(654, 201);
            this.layoutControlGroupGeneral.Text = "General";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TextEditUserName;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(654, 42);
            this.layoutControlItem2.Text = "Username";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.TextEditPassword;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(654, 42);
            this.layoutControlItem3.Text = "Password";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.CheckEditRememberPassword;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(654, 117);
            this.layoutControlItem5.Text = " ";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlGroupConnectionString
            // 
            this.layoutControlGroupConnectionString.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroupConnectionString.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupConnectionString.Name = "layoutControlGroupConnectionString";
            this.layoutControlGroupConnectionString.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupConnectionString.Size = new System.Drawing.Size(654, 201);
            this.layoutControlGroupConnectionString.Text = "Connection String";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.MemoEditConnectionString;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(654, 201);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroupAdvanced
            // 
            this.layoutControlGroupAdvanced.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMFAAppId,
            this.layoutControlItemMFAReturnUrl,
            this.layoutControlItemHomeRealmURL,
            this.layoutControlItem4});
            this.layoutControlGroupAdvanced.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAdvanced.Name = "layoutControlGroupAdvanced";
            this.layoutControlGroupAdvanced.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupAdvanced.Size = new System.Drawing.Size(654, 201);
            this.layoutControlGroupAdvanced.Text = "Advanced";
            // 
            // layoutControlItemMFAAppId
            // 
            this.layoutControlItemMFAAppId.Control = this.textEditMFAAppId;
            this.layoutControlItemMFAAppId.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMFAAppId.Name = "layoutControlItemMFAAppId";
            this.layoutControlItemMFAAppId.Size = new System.Drawing.Size(654, 42);
            this.layoutControlItemMFAAppId.Text = "MFA App Id";
            this.layoutControlItemMFAAppId.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItemMFAReturnUrl
            // 
            this.layoutControlItemMFAReturnUrl.Control = this.textEditMFAReturnUrl;
            this.layoutControlItemMFAReturnUrl.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemMFAReturnUrl.Name = "layoutControlItemMFAReturnUrl";
            this.layoutControlItemMFAReturnUrl.Size = new System.Drawing.Size(654, 42);
            this.layoutControlItemMFAReturnUrl.Text = "MFA Return Url";
            this.layoutControlItemMFAReturnUrl.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItemHomeRealmURL
            // 
            this.layoutControlItemHomeRealmURL.Control = this.TextEditHomeRealmURL;
            this.layoutControlItemHomeRealmURL.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemHomeRealmURL.Name = "layoutControlItemHomeRealmURL";
            this.layoutControlItemHomeRealmURL.Size = new System.Drawing.Size(654, 42);
            this.layoutControlItemHomeRealmURL.Text = "Home Realm URL";
            this.layoutControlItemHomeRealmURL.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.EnumLookupEditConnectionProtocol;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(654, 75);
            this.layoutControlItem4.Text = "Connection Protocol";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lookUpEditOrganization;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(702, 42);
            this.layoutControlItem1.Text = "Organization";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.EnumRadioGroupConnectionType;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 60);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(247, 60);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(702, 60);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.simpleButtonCancel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleButtonLogon, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 434);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(742, 52);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButtonCancel.Location = new System.Drawing.Point(377, 6);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(150, 40);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonLogon
            // 
            this.simpleButtonLogon.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButtonLogon.Location = new System.Drawing.Point(211, 6);
            this.simpleButtonLogon.Margin = new System.Windows.Forms.Padding(6, 6, 10, 6);
            this.simpleButtonLogon.Name = "simpleButtonLogon";
            this.simpleButtonLogon.Size = new System.Drawing.Size(150, 40);
            this.simpleButtonLogon.TabIndex = 0;
            this.simpleButtonLogon.Text = "Logon";
            this.simpleButtonLogon.Click += new System.EventHandler(this.simpleButtonLogon_Click);
            // 
            // frmConnectToOrganization
            // 
            this.AcceptButton = this.simpleButtonLogon;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 486);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmConnectToOrganization";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XrmToolkit Logon";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConnectToOrganization_FormClosed);
            this.Load += new System.EventHandler(this.frmConnectToOrganization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAReturnUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAAppId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditOrganization.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditRememberPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditHomeRealmURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnectionString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAAppId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAReturnUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHomeRealmURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit CheckEditRememberPassword;
        private DevExpress.XtraEditors.TextEdit TextEditHomeRealmURL;
        private DevExpress.XtraEditors.TextEdit TextEditPassword;
        private DevExpress.XtraEditors.TextEdit TextEditUserName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLogon;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditOrganization;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEditMFAAppId;
        private DevExpress.XtraEditors.TextEdit textEditMFAReturnUrl;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAdvanced;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMFAAppId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMFAReturnUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHomeRealmURL;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGeneral;
        private PRINETOR.Controls.EnumLookupEdit EnumLookupEditConnectionProtocol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private PRINETOR.Controls.EnumRadioGroup EnumRadioGroupConnectionType;
        private DevExpress.XtraEditors.MemoEdit MemoEditConnectionString;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupConnectionString;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
