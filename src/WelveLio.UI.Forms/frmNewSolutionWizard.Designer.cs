namespace WelveLio.UI.Forms
{
    partial class frmNewSolutionWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewSolutionWizard));
            this.wizardControlSolutionConnectionWizard = new PRINETOR.Controls.WizardControl();
            this.wizardPageOrganizationConnectionInfo = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlCrmConnectionInfo = new DevExpress.XtraLayout.LayoutControl();
            this.EnumRadioGroupConnectionType = new PRINETOR.Controls.EnumRadioGroup();
            this.enumLookupEditConnectionProtocol = new PRINETOR.Controls.EnumLookupEdit();
            this.textEditUserFriendlyName = new DevExpress.XtraEditors.TextEdit();
            this.textEditMFAReturnUrl = new DevExpress.XtraEditors.TextEdit();
            this.textEditMFAAppId = new DevExpress.XtraEditors.TextEdit();
            this.CheckEditRememberPassword = new DevExpress.XtraEditors.CheckEdit();
            this.TextEditOrganizationUrl = new DevExpress.XtraEditors.TextEdit();
            this.textEditHomeRealmURL = new DevExpress.XtraEditors.TextEdit();
            this.TextEditUserName = new DevExpress.XtraEditors.TextEdit();
            this.TextEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.MemoEditConnectionString = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupGeneral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupConnectionString = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAdvanced = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMFAAppId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMFAReturnUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHomeRealmURL = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageSolutionLocation = new DevExpress.XtraWizard.CompletionWizardPage();
            this.layoutControlSolutionNameAndLocation = new DevExpress.XtraLayout.LayoutControl();
            this.CheckEditCreateSolutionDirectory = new DevExpress.XtraEditors.CheckEdit();
            this.TextEditSolutionName = new DevExpress.XtraEditors.TextEdit();
            this.ButtonEditLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageWorkingSolution = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlCrmSolution = new DevExpress.XtraLayout.LayoutControl();
            this.LookUpEditSolution = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.wizardPageProgrammingLanguage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlProgrammingLanguage = new DevExpress.XtraLayout.LayoutControl();
            this.RadioGroupProgrammingLanguage = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.wizardPageProjectTypes = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlItemTypesToInclude = new DevExpress.XtraLayout.LayoutControl();
            this.CheckEditSilverlight = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditReports = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditCustomAssemblyProject = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditCrmAssets = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageLinkSolutionToCRM = new DevExpress.XtraWizard.CompletionWizardPage();
            this.memoEditSolutionLinked = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlSolutionConnectionWizard)).BeginInit();
            this.wizardControlSolutionConnectionWizard.SuspendLayout();
            this.wizardPageOrganizationConnectionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlCrmConnectionInfo)).BeginInit();
            this.layoutControlCrmConnectionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserFriendlyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAReturnUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAAppId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditRememberPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditOrganizationUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHomeRealmURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnectionString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAAppId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAReturnUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHomeRealmURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.wizardPageSolutionLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSolutionNameAndLocation)).BeginInit();
            this.layoutControlSolutionNameAndLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCreateSolutionDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditSolutionName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            this.wizardPageWorkingSolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlCrmSolution)).BeginInit();
            this.layoutControlCrmSolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditSolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            this.wizardPageProgrammingLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProgrammingLanguage)).BeginInit();
            this.layoutControlProgrammingLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupProgrammingLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.wizardPageProjectTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypesToInclude)).BeginInit();
            this.layoutControlItemTypesToInclude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditSilverlight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditReports.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCustomAssemblyProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCrmAssets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.wizardPageLinkSolutionToCRM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditSolutionLinked.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlSolutionConnectionWizard
            // 
            this.wizardControlSolutionConnectionWizard.AllowTransitionAnimation = false;
            this.wizardControlSolutionConnectionWizard.Controls.Add(this.wizardPageOrganizationConnectionInfo);
            this.wizardControlSolutionConnectionWizard.Controls.Add(this.wizardPageSolutionLocation);
            this.wizardControlSolutionConnectionWizard.Controls.Add(this.wizardPageWorkingSolution);
            this.wizardControlSolutionConnectionWizard.Controls.Add(this.wizardPageProgrammingLanguage);
            this.wizardControlSolutionConnectionWizard.Controls.Add(this.wizardPageProjectTypes);
            this.wizardControlSolutionConnectionWizard.Controls.Add(this.wizardPageLinkSolutionToCRM);
            this.wizardControlSolutionConnectionWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlSolutionConnectionWizard.Location = new System.Drawing.Point(0, 0);
            this.wizardControlSolutionConnectionWizard.Margin = new System.Windows.Forms.Padding(6);
            this.wizardControlSolutionConnectionWizard.MinimumSize = new System.Drawing.Size(200, 192);
            this.wizardControlSolutionConnectionWizard.Name = "wizardControlSolutionConnectionWizard";
            this.wizardControlSolutionConnectionWizard.NavigationMode = DevExpress.XtraWizard.NavigationMode.Stacked;
            this.wizardControlSolutionConnectionWizard.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPageOrganizationConnectionInfo,
            this.wizardPageWorkingSolution,
            this.wizardPageProgrammingLanguage,
            this.wizardPageProjectTypes,
            this.wizardPageLinkSolutionToCRM,
            this.wizardPageSolutionLocation});
            this.wizardControlSolutionConnectionWizard.Size = new System.Drawing.Size(1035, 703);
            this.wizardControlSolutionConnectionWizard.Text = "Solution Connection Wizard";
            this.wizardControlSolutionConnectionWizard.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControlSolutionConnectionWizard.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControlSolutionConnectionWizard_SelectedPageChanging);
            // 
            // wizardPageOrganizationConnectionInfo
            // 
            this.wizardPageOrganizationConnectionInfo.AllowNext = false;
            this.wizardPageOrganizationConnectionInfo.Controls.Add(this.layoutControlCrmConnectionInfo);
            this.wizardPageOrganizationConnectionInfo.Margin = new System.Windows.Forms.Padding(6);
            this.wizardPageOrganizationConnectionInfo.Name = "wizardPageOrganizationConnectionInfo";
            this.wizardPageOrganizationConnectionInfo.Size = new System.Drawing.Size(975, 455);
            this.wizardPageOrganizationConnectionInfo.Text = "CRM Connection Info";
            // 
            // layoutControlCrmConnectionInfo
            // 
            this.layoutControlCrmConnectionInfo.Controls.Add(this.EnumRadioGroupConnectionType);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.enumLookupEditConnectionProtocol);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.textEditUserFriendlyName);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.textEditMFAReturnUrl);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.textEditMFAAppId);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.CheckEditRememberPassword);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.TextEditOrganizationUrl);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.textEditHomeRealmURL);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.TextEditUserName);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.TextEditPassword);
            this.layoutControlCrmConnectionInfo.Controls.Add(this.MemoEditConnectionString);
            this.layoutControlCrmConnectionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlCrmConnectionInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlCrmConnectionInfo.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControlCrmConnectionInfo.Name = "layoutControlCrmConnectionInfo";
            this.layoutControlCrmConnectionInfo.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlCrmConnectionInfo.Root = this.layoutControlGroup1;
            this.layoutControlCrmConnectionInfo.Size = new System.Drawing.Size(975, 455);
            this.layoutControlCrmConnectionInfo.TabIndex = 16;
            this.layoutControlCrmConnectionInfo.Text = "layoutControl1";
            // 
            // EnumRadioGroupConnectionType
            // 
            this.EnumRadioGroupConnectionType.Location = new System.Drawing.Point(24, 24);
            this.EnumRadioGroupConnectionType.Name = "EnumRadioGroupConnectionType";
            this.EnumRadioGroupConnectionType.Size = new System.Drawing.Size(927, 42);
            this.EnumRadioGroupConnectionType.StyleController = this.layoutControlCrmConnectionInfo;
            this.EnumRadioGroupConnectionType.TabIndex = 20;
            this.EnumRadioGroupConnectionType.EditValueChanged += new System.EventHandler(this.EnumRadioGroupConnectionType_EditValueChanged);
            // 
            // enumLookupEditConnectionProtocol
            // 
            this.enumLookupEditConnectionProtocol.Location = new System.Drawing.Point(237, 267);
            this.enumLookupEditConnectionProtocol.Name = "enumLookupEditConnectionProtocol";
            this.enumLookupEditConnectionProtocol.Size = new System.Drawing.Size(690, 34);
            this.enumLookupEditConnectionProtocol.StyleController = this.layoutControlCrmConnectionInfo;
            this.enumLookupEditConnectionProtocol.TabIndex = 19;
            // 
            // textEditUserFriendlyName
            // 
            this.textEditUserFriendlyName.Location = new System.Drawing.Point(237, 183);
            this.textEditUserFriendlyName.Margin = new System.Windows.Forms.Padding(6);
            this.textEditUserFriendlyName.Name = "textEditUserFriendlyName";
            this.textEditUserFriendlyName.Size = new System.Drawing.Size(690, 34);
            this.textEditUserFriendlyName.StyleController = this.layoutControlCrmConnectionInfo;
            this.textEditUserFriendlyName.TabIndex = 18;
            this.textEditUserFriendlyName.Enter += new System.EventHandler(this.textEditUserFriendlyName_Enter);
            // 
            // textEditMFAReturnUrl
            // 
            this.textEditMFAReturnUrl.Location = new System.Drawing.Point(237, 183);
            this.textEditMFAReturnUrl.Margin = new System.Windows.Forms.Padding(6);
            this.textEditMFAReturnUrl.Name = "textEditMFAReturnUrl";
            this.textEditMFAReturnUrl.Size = new System.Drawing.Size(690, 34);
            this.textEditMFAReturnUrl.StyleController = this.layoutControlCrmConnectionInfo;
            this.textEditMFAReturnUrl.TabIndex = 17;
            // 
            // textEditMFAAppId
            // 
            this.textEditMFAAppId.Location = new System.Drawing.Point(237, 141);
            this.textEditMFAAppId.Margin = new System.Windows.Forms.Padding(6);
            this.textEditMFAAppId.Name = "textEditMFAAppId";
            this.textEditMFAAppId.Size = new System.Drawing.Size(690, 34);
            this.textEditMFAAppId.StyleController = this.layoutControlCrmConnectionInfo;
            this.textEditMFAAppId.TabIndex = 16;
            // 
            // CheckEditRememberPassword
            // 
            this.CheckEditRememberPassword.Location = new System.Drawing.Point(237, 309);
            this.CheckEditRememberPassword.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditRememberPassword.Name = "CheckEditRememberPassword";
            this.CheckEditRememberPassword.Properties.Caption = "Remember Password";
            this.CheckEditRememberPassword.Size = new System.Drawing.Size(690, 34);
            this.CheckEditRememberPassword.StyleController = this.layoutControlCrmConnectionInfo;
            this.CheckEditRememberPassword.TabIndex = 14;
            // 
            // TextEditOrganizationUrl
            // 
            this.TextEditOrganizationUrl.Location = new System.Drawing.Point(237, 141);
            this.TextEditOrganizationUrl.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditOrganizationUrl.Name = "TextEditOrganizationUrl";
            this.TextEditOrganizationUrl.Properties.NullValuePrompt = "ie https://dev.crm.dynamics.com";
            this.TextEditOrganizationUrl.Properties.NullValuePromptShowForEmptyValue = true;
            this.TextEditOrganizationUrl.Size = new System.Drawing.Size(690, 34);
            this.TextEditOrganizationUrl.StyleController = this.layoutControlCrmConnectionInfo;
            this.TextEditOrganizationUrl.TabIndex = 13;
            this.TextEditOrganizationUrl.TextChanged += new System.EventHandler(this.TextEditDiscoveryURL_TextChanged);
            // 
            // textEditHomeRealmURL
            // 
            this.textEditHomeRealmURL.Location = new System.Drawing.Point(237, 225);
            this.textEditHomeRealmURL.Margin = new System.Windows.Forms.Padding(6);
            this.textEditHomeRealmURL.Name = "textEditHomeRealmURL";
            this.textEditHomeRealmURL.Properties.NullValuePrompt = "(Optional - Use when necessary)";
            this.textEditHomeRealmURL.Size = new System.Drawing.Size(690, 34);
            this.textEditHomeRealmURL.StyleController = this.layoutControlCrmConnectionInfo;
            this.textEditHomeRealmURL.TabIndex = 15;
            // 
            // TextEditUserName
            // 
            this.TextEditUserName.Location = new System.Drawing.Point(237, 225);
            this.TextEditUserName.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditUserName.Name = "TextEditUserName";
            this.TextEditUserName.Properties.NullValuePrompt = "ie. domain\\username or username@domain.com";
            this.TextEditUserName.Properties.NullValuePromptShowForEmptyValue = true;
            this.TextEditUserName.Size = new System.Drawing.Size(690, 34);
            this.TextEditUserName.StyleController = this.layoutControlCrmConnectionInfo;
            this.TextEditUserName.TabIndex = 11;
            this.TextEditUserName.TextChanged += new System.EventHandler(this.TextEditUserName_TextChanged);
            // 
            // TextEditPassword
            // 
            this.TextEditPassword.Location = new System.Drawing.Point(237, 267);
            this.TextEditPassword.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditPassword.Name = "TextEditPassword";
            this.TextEditPassword.Properties.PasswordChar = '*';
            this.TextEditPassword.Size = new System.Drawing.Size(690, 34);
            this.TextEditPassword.StyleController = this.layoutControlCrmConnectionInfo;
            this.TextEditPassword.TabIndex = 12;
            this.TextEditPassword.TextChanged += new System.EventHandler(this.TextEditPassword_TextChanged);
            // 
            // MemoEditConnectionString
            // 
            this.MemoEditConnectionString.Location = new System.Drawing.Point(48, 141);
            this.MemoEditConnectionString.Name = "MemoEditConnectionString";
            this.MemoEditConnectionString.Size = new System.Drawing.Size(879, 266);
            this.MemoEditConnectionString.StyleController = this.layoutControlCrmConnectionInfo;
            this.MemoEditConnectionString.TabIndex = 21;
            this.MemoEditConnectionString.EditValueChanged += new System.EventHandler(this.MemoEditConnectionString_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(975, 455);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 50);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupConnectionString;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(935, 365);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGeneral,
            this.layoutControlGroupConnectionString,
            this.layoutControlGroupAdvanced});
            // 
            // layoutControlGroupGeneral
            // 
            this.layoutControlGroupGeneral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.layoutControlGroupGeneral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGeneral.Name = "layoutControlGroupGeneral";
            this.layoutControlGroupGeneral.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupGeneral.Size = new System.Drawing.Size(887, 274);
            this.layoutControlGroupGeneral.Text = "General";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.TextEditOrganizationUrl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItem1.Text = "Organization URL";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TextEditUserName;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItem2.Text = "Username";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.TextEditPassword;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItem3.Text = "Password";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.CheckEditRememberPassword;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(887, 106);
            this.layoutControlItem5.Tag = " ";
            this.layoutControlItem5.Text = " ";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditUserFriendlyName;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItem4.Text = "User Friendly Name";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlGroupConnectionString
            // 
            this.layoutControlGroupConnectionString.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17});
            this.layoutControlGroupConnectionString.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupConnectionString.Name = "layoutControlGroupConnectionString";
            this.layoutControlGroupConnectionString.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupConnectionString.Size = new System.Drawing.Size(887, 274);
            this.layoutControlGroupConnectionString.Text = "Connection String";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.MemoEditConnectionString;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(887, 274);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroupAdvanced
            // 
            this.layoutControlGroupAdvanced.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMFAAppId,
            this.layoutControlItemMFAReturnUrl,
            this.layoutControlItemHomeRealmURL,
            this.layoutControlItem6});
            this.layoutControlGroupAdvanced.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAdvanced.Name = "layoutControlGroupAdvanced";
            this.layoutControlGroupAdvanced.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroupAdvanced.Size = new System.Drawing.Size(887, 274);
            this.layoutControlGroupAdvanced.Text = "Advanced";
            // 
            // layoutControlItemMFAAppId
            // 
            this.layoutControlItemMFAAppId.Control = this.textEditMFAAppId;
            this.layoutControlItemMFAAppId.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMFAAppId.Name = "layoutControlItemMFAAppId";
            this.layoutControlItemMFAAppId.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItemMFAAppId.Text = "MFA App Id";
            this.layoutControlItemMFAAppId.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItemMFAReturnUrl
            // 
            this.layoutControlItemMFAReturnUrl.Control = this.textEditMFAReturnUrl;
            this.layoutControlItemMFAReturnUrl.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemMFAReturnUrl.Name = "layoutControlItemMFAReturnUrl";
            this.layoutControlItemMFAReturnUrl.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItemMFAReturnUrl.Text = "MFA Return URL";
            this.layoutControlItemMFAReturnUrl.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItemHomeRealmURL
            // 
            this.layoutControlItemHomeRealmURL.Control = this.textEditHomeRealmURL;
            this.layoutControlItemHomeRealmURL.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemHomeRealmURL.Name = "layoutControlItemHomeRealmURL";
            this.layoutControlItemHomeRealmURL.Size = new System.Drawing.Size(887, 42);
            this.layoutControlItemHomeRealmURL.Text = "Home Realm URL";
            this.layoutControlItemHomeRealmURL.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.enumLookupEditConnectionProtocol;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(887, 148);
            this.layoutControlItem6.Text = "Connection Protocol";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(186, 25);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.EnumRadioGroupConnectionType;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(247, 50);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(935, 50);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // wizardPageSolutionLocation
            // 
            this.wizardPageSolutionLocation.AllowNext = false;
            this.wizardPageSolutionLocation.Controls.Add(this.layoutControlSolutionNameAndLocation);
            this.wizardPageSolutionLocation.Margin = new System.Windows.Forms.Padding(6);
            this.wizardPageSolutionLocation.Name = "wizardPageSolutionLocation";
            this.wizardPageSolutionLocation.Size = new System.Drawing.Size(975, 455);
            this.wizardPageSolutionLocation.Text = "Solution Location and Name";
            this.wizardPageSolutionLocation.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPageSolutionLocation_PageValidating);
            // 
            // layoutControlSolutionNameAndLocation
            // 
            this.layoutControlSolutionNameAndLocation.Controls.Add(this.CheckEditCreateSolutionDirectory);
            this.layoutControlSolutionNameAndLocation.Controls.Add(this.TextEditSolutionName);
            this.layoutControlSolutionNameAndLocation.Controls.Add(this.ButtonEditLocation);
            this.layoutControlSolutionNameAndLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlSolutionNameAndLocation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlSolutionNameAndLocation.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControlSolutionNameAndLocation.Name = "layoutControlSolutionNameAndLocation";
            this.layoutControlSolutionNameAndLocation.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlSolutionNameAndLocation.Root = this.layoutControlGroup7;
            this.layoutControlSolutionNameAndLocation.Size = new System.Drawing.Size(975, 455);
            this.layoutControlSolutionNameAndLocation.TabIndex = 0;
            this.layoutControlSolutionNameAndLocation.Text = "layoutControl1";
            // 
            // CheckEditCreateSolutionDirectory
            // 
            this.CheckEditCreateSolutionDirectory.EditValue = true;
            this.CheckEditCreateSolutionDirectory.Location = new System.Drawing.Point(24, 108);
            this.CheckEditCreateSolutionDirectory.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditCreateSolutionDirectory.Name = "CheckEditCreateSolutionDirectory";
            this.CheckEditCreateSolutionDirectory.Properties.Caption = "Create Directory for Solution";
            this.CheckEditCreateSolutionDirectory.Size = new System.Drawing.Size(927, 34);
            this.CheckEditCreateSolutionDirectory.StyleController = this.layoutControlSolutionNameAndLocation;
            this.CheckEditCreateSolutionDirectory.TabIndex = 12;
            this.CheckEditCreateSolutionDirectory.EditValueChanged += new System.EventHandler(this.CheckEditCreateSolutionDirectory_EditValueChanged);
            // 
            // TextEditSolutionName
            // 
            this.TextEditSolutionName.EditValue = "CRM Solution";
            this.TextEditSolutionName.Location = new System.Drawing.Point(163, 24);
            this.TextEditSolutionName.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditSolutionName.Name = "TextEditSolutionName";
            this.TextEditSolutionName.Size = new System.Drawing.Size(788, 34);
            this.TextEditSolutionName.StyleController = this.layoutControlSolutionNameAndLocation;
            this.TextEditSolutionName.TabIndex = 10;
            this.TextEditSolutionName.EditValueChanged += new System.EventHandler(this.TextEditSolutionName_EditValueChanged);
            // 
            // ButtonEditLocation
            // 
            this.ButtonEditLocation.Location = new System.Drawing.Point(163, 66);
            this.ButtonEditLocation.Margin = new System.Windows.Forms.Padding(6);
            this.ButtonEditLocation.Name = "ButtonEditLocation";
            this.ButtonEditLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonEditLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ButtonEditLocation.Size = new System.Drawing.Size(788, 34);
            this.ButtonEditLocation.StyleController = this.layoutControlSolutionNameAndLocation;
            this.ButtonEditLocation.TabIndex = 11;
            this.ButtonEditLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditLocation_ButtonClick);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(975, 455);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.TextEditSolutionName;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(935, 42);
            this.layoutControlItem14.Text = "Solution Name";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(136, 25);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ButtonEditLocation;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(935, 42);
            this.layoutControlItem15.Text = "Location";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(136, 25);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.CheckEditCreateSolutionDirectory;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(935, 331);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // wizardPageWorkingSolution
            // 
            this.wizardPageWorkingSolution.Controls.Add(this.layoutControlCrmSolution);
            this.wizardPageWorkingSolution.Margin = new System.Windows.Forms.Padding(6);
            this.wizardPageWorkingSolution.Name = "wizardPageWorkingSolution";
            this.wizardPageWorkingSolution.Size = new System.Drawing.Size(975, 455);
            this.wizardPageWorkingSolution.Text = "Select Your Working Solution";
            // 
            // layoutControlCrmSolution
            // 
            this.layoutControlCrmSolution.Controls.Add(this.LookUpEditSolution);
            this.layoutControlCrmSolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlCrmSolution.Location = new System.Drawing.Point(0, 0);
            this.layoutControlCrmSolution.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControlCrmSolution.Name = "layoutControlCrmSolution";
            this.layoutControlCrmSolution.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(801, 199, 250, 350);
            this.layoutControlCrmSolution.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlCrmSolution.Root = this.layoutControlGroup3;
            this.layoutControlCrmSolution.Size = new System.Drawing.Size(975, 455);
            this.layoutControlCrmSolution.TabIndex = 0;
            this.layoutControlCrmSolution.Text = "layoutControl1";
            // 
            // LookUpEditSolution
            // 
            this.LookUpEditSolution.Location = new System.Drawing.Point(188, 24);
            this.LookUpEditSolution.Margin = new System.Windows.Forms.Padding(6);
            this.LookUpEditSolution.Name = "LookUpEditSolution";
            this.LookUpEditSolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpEditSolution.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Version", "Version"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PublisherName", 50, "Publisher"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PublisherPrefix", 15, "Prefix")});
            this.LookUpEditSolution.Properties.DisplayMember = "DisplayName";
            this.LookUpEditSolution.Size = new System.Drawing.Size(763, 34);
            this.LookUpEditSolution.StyleController = this.layoutControlCrmSolution;
            this.LookUpEditSolution.TabIndex = 5;
            this.LookUpEditSolution.GetNotInListValue += new DevExpress.XtraEditors.Controls.GetNotInListValueEventHandler(this.LookUpEditSolution_GetNotInListValue);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.simpleLabelItem1});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(975, 455);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.LookUpEditSolution;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(935, 42);
            this.layoutControlItem8.Text = "Working Solution";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(159, 25);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AllowHtmlStringInCaption = true;
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem1.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.simpleLabelItem1.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 42);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(935, 373);
            this.simpleLabelItem1.Text = resources.GetString("simpleLabelItem1.Text");
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(107, 13);
            // 
            // wizardPageProgrammingLanguage
            // 
            this.wizardPageProgrammingLanguage.Controls.Add(this.layoutControlProgrammingLanguage);
            this.wizardPageProgrammingLanguage.Margin = new System.Windows.Forms.Padding(6);
            this.wizardPageProgrammingLanguage.Name = "wizardPageProgrammingLanguage";
            this.wizardPageProgrammingLanguage.Size = new System.Drawing.Size(975, 455);
            this.wizardPageProgrammingLanguage.Text = "Select Your Programming Language";
            // 
            // layoutControlProgrammingLanguage
            // 
            this.layoutControlProgrammingLanguage.Controls.Add(this.RadioGroupProgrammingLanguage);
            this.layoutControlProgrammingLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlProgrammingLanguage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlProgrammingLanguage.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControlProgrammingLanguage.Name = "layoutControlProgrammingLanguage";
            this.layoutControlProgrammingLanguage.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(5871, 536, 884, 715);
            this.layoutControlProgrammingLanguage.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlProgrammingLanguage.Root = this.layoutControlGroup4;
            this.layoutControlProgrammingLanguage.Size = new System.Drawing.Size(975, 455);
            this.layoutControlProgrammingLanguage.TabIndex = 0;
            this.layoutControlProgrammingLanguage.Text = "layoutControl1";
            // 
            // RadioGroupProgrammingLanguage
            // 
            this.RadioGroupProgrammingLanguage.EditValue = "C#";
            this.RadioGroupProgrammingLanguage.Location = new System.Drawing.Point(24, 24);
            this.RadioGroupProgrammingLanguage.Margin = new System.Windows.Forms.Padding(6);
            this.RadioGroupProgrammingLanguage.Name = "RadioGroupProgrammingLanguage";
            this.RadioGroupProgrammingLanguage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.RadioGroupProgrammingLanguage.Properties.Appearance.Options.UseBackColor = true;
            this.RadioGroupProgrammingLanguage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RadioGroupProgrammingLanguage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("C#", "C#"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("VB", "VB")});
            this.RadioGroupProgrammingLanguage.Size = new System.Drawing.Size(927, 148);
            this.RadioGroupProgrammingLanguage.StyleController = this.layoutControlProgrammingLanguage;
            this.RadioGroupProgrammingLanguage.TabIndex = 1;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.simpleLabelItem2,
            this.emptySpaceItem1});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(975, 455);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.RadioGroupProgrammingLanguage;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(239, 46);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(935, 156);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.AllowHtmlStringInCaption = true;
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem2.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.simpleLabelItem2.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 156);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(935, 58);
            this.simpleLabelItem2.Text = "<b>Note:</b> This will be used for creating the Visual Studio projects.";
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(50, 50);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 214);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(935, 201);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // wizardPageProjectTypes
            // 
            this.wizardPageProjectTypes.AllowNext = false;
            this.wizardPageProjectTypes.Controls.Add(this.layoutControlItemTypesToInclude);
            this.wizardPageProjectTypes.Margin = new System.Windows.Forms.Padding(6);
            this.wizardPageProjectTypes.Name = "wizardPageProjectTypes";
            this.wizardPageProjectTypes.Size = new System.Drawing.Size(975, 455);
            this.wizardPageProjectTypes.Text = "What types of items would you like to include?";
            // 
            // layoutControlItemTypesToInclude
            // 
            this.layoutControlItemTypesToInclude.Controls.Add(this.CheckEditSilverlight);
            this.layoutControlItemTypesToInclude.Controls.Add(this.CheckEditReports);
            this.layoutControlItemTypesToInclude.Controls.Add(this.CheckEditCustomAssemblyProject);
            this.layoutControlItemTypesToInclude.Controls.Add(this.CheckEditCrmAssets);
            this.layoutControlItemTypesToInclude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlItemTypesToInclude.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemTypesToInclude.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControlItemTypesToInclude.Name = "layoutControlItemTypesToInclude";
            this.layoutControlItemTypesToInclude.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlItemTypesToInclude.Root = this.layoutControlGroup5;
            this.layoutControlItemTypesToInclude.Size = new System.Drawing.Size(975, 455);
            this.layoutControlItemTypesToInclude.TabIndex = 12;
            this.layoutControlItemTypesToInclude.Text = "layoutControl1";
            // 
            // CheckEditSilverlight
            // 
            this.CheckEditSilverlight.Location = new System.Drawing.Point(24, 150);
            this.CheckEditSilverlight.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditSilverlight.Name = "CheckEditSilverlight";
            this.CheckEditSilverlight.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.CheckEditSilverlight.Properties.Caption = "<b>Silverlight Web Resource</b>";
            this.CheckEditSilverlight.Size = new System.Drawing.Size(927, 34);
            this.CheckEditSilverlight.StyleController = this.layoutControlItemTypesToInclude;
            this.CheckEditSilverlight.TabIndex = 11;
            this.CheckEditSilverlight.CheckedChanged += new System.EventHandler(this.CheckEditProjectType_CheckedChanged);
            // 
            // CheckEditReports
            // 
            this.CheckEditReports.Location = new System.Drawing.Point(24, 66);
            this.CheckEditReports.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditReports.Name = "CheckEditReports";
            this.CheckEditReports.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.CheckEditReports.Properties.Caption = "<b>Reports</b>";
            this.CheckEditReports.Size = new System.Drawing.Size(927, 34);
            this.CheckEditReports.StyleController = this.layoutControlItemTypesToInclude;
            this.CheckEditReports.TabIndex = 9;
            this.CheckEditReports.CheckedChanged += new System.EventHandler(this.CheckEditProjectType_CheckedChanged);
            // 
            // CheckEditCustomAssemblyProject
            // 
            this.CheckEditCustomAssemblyProject.Location = new System.Drawing.Point(24, 108);
            this.CheckEditCustomAssemblyProject.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditCustomAssemblyProject.Name = "CheckEditCustomAssemblyProject";
            this.CheckEditCustomAssemblyProject.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.CheckEditCustomAssemblyProject.Properties.Caption = "<b>Plugins / Workflows</b>";
            this.CheckEditCustomAssemblyProject.Size = new System.Drawing.Size(927, 34);
            this.CheckEditCustomAssemblyProject.StyleController = this.layoutControlItemTypesToInclude;
            this.CheckEditCustomAssemblyProject.TabIndex = 10;
            this.CheckEditCustomAssemblyProject.CheckedChanged += new System.EventHandler(this.CheckEditProjectType_CheckedChanged);
            // 
            // CheckEditCrmAssets
            // 
            this.CheckEditCrmAssets.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.CheckEditCrmAssets.Location = new System.Drawing.Point(24, 24);
            this.CheckEditCrmAssets.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditCrmAssets.Name = "CheckEditCrmAssets";
            this.CheckEditCrmAssets.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.CheckEditCrmAssets.Properties.Caption = "<b>CRM Assets</b> (Javascript, Images, Sitemap, Charts, Javascript Intellisense, etc)";
            this.CheckEditCrmAssets.Size = new System.Drawing.Size(927, 34);
            this.CheckEditCrmAssets.StyleController = this.layoutControlItemTypesToInclude;
            this.CheckEditCrmAssets.TabIndex = 8;
            this.CheckEditCrmAssets.CheckedChanged += new System.EventHandler(this.CheckEditProjectType_CheckedChanged);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(975, 455);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.CheckEditCrmAssets;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(935, 42);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.CheckEditReports;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(935, 42);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.CheckEditCustomAssemblyProject;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(935, 42);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.CheckEditSilverlight;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(935, 289);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // wizardPageLinkSolutionToCRM
            // 
            this.wizardPageLinkSolutionToCRM.Controls.Add(this.memoEditSolutionLinked);
            this.wizardPageLinkSolutionToCRM.Margin = new System.Windows.Forms.Padding(6);
            this.wizardPageLinkSolutionToCRM.Name = "wizardPageLinkSolutionToCRM";
            this.wizardPageLinkSolutionToCRM.Size = new System.Drawing.Size(975, 455);
            this.wizardPageLinkSolutionToCRM.Text = "Link your solution to CRM";
            // 
            // memoEditSolutionLinked
            // 
            this.memoEditSolutionLinked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditSolutionLinked.EditValue = "Press the 'Finish' button to link your Organization to the current solution.";
            this.memoEditSolutionLinked.Location = new System.Drawing.Point(0, 0);
            this.memoEditSolutionLinked.Margin = new System.Windows.Forms.Padding(6);
            this.memoEditSolutionLinked.Name = "memoEditSolutionLinked";
            this.memoEditSolutionLinked.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.memoEditSolutionLinked.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memoEditSolutionLinked.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEditSolutionLinked.Size = new System.Drawing.Size(975, 455);
            this.memoEditSolutionLinked.TabIndex = 0;
            // 
            // frmNewSolutionWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1035, 703);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControlSolutionConnectionWizard);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewSolutionWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlSolutionConnectionWizard)).EndInit();
            this.wizardControlSolutionConnectionWizard.ResumeLayout(false);
            this.wizardPageOrganizationConnectionInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlCrmConnectionInfo)).EndInit();
            this.layoutControlCrmConnectionInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditUserFriendlyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAReturnUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMFAAppId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditRememberPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditOrganizationUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHomeRealmURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupConnectionString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAAppId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMFAReturnUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHomeRealmURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.wizardPageSolutionLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSolutionNameAndLocation)).EndInit();
            this.layoutControlSolutionNameAndLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCreateSolutionDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditSolutionName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            this.wizardPageWorkingSolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlCrmSolution)).EndInit();
            this.layoutControlCrmSolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditSolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            this.wizardPageProgrammingLanguage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProgrammingLanguage)).EndInit();
            this.layoutControlProgrammingLanguage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadioGroupProgrammingLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.wizardPageProjectTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypesToInclude)).EndInit();
            this.layoutControlItemTypesToInclude.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditSilverlight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditReports.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCustomAssemblyProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditCrmAssets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            this.wizardPageLinkSolutionToCRM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditSolutionLinked.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PRINETOR.Controls.WizardControl wizardControlSolutionConnectionWizard;
        private DevExpress.XtraWizard.WizardPage wizardPageOrganizationConnectionInfo;
        private DevExpress.XtraWizard.CompletionWizardPage wizardPageSolutionLocation;
        private DevExpress.XtraLayout.LayoutControl layoutControlCrmConnectionInfo;
        private DevExpress.XtraEditors.CheckEdit CheckEditRememberPassword;
        private DevExpress.XtraEditors.TextEdit TextEditOrganizationUrl;
        private DevExpress.XtraEditors.TextEdit textEditHomeRealmURL;
        private DevExpress.XtraEditors.TextEdit TextEditUserName;
        private DevExpress.XtraEditors.TextEdit TextEditPassword;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraWizard.WizardPage wizardPageWorkingSolution;
        private DevExpress.XtraLayout.LayoutControl layoutControlCrmSolution;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditSolution;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraWizard.WizardPage wizardPageProgrammingLanguage;
        private DevExpress.XtraLayout.LayoutControl layoutControlProgrammingLanguage;
        private DevExpress.XtraEditors.RadioGroup RadioGroupProgrammingLanguage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraWizard.WizardPage wizardPageProjectTypes;
        private DevExpress.XtraLayout.LayoutControl layoutControlItemTypesToInclude;
        internal DevExpress.XtraEditors.CheckEdit CheckEditSilverlight;
        internal DevExpress.XtraEditors.CheckEdit CheckEditReports;
        internal DevExpress.XtraEditors.CheckEdit CheckEditCustomAssemblyProject;
        internal DevExpress.XtraEditors.CheckEdit CheckEditCrmAssets;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControl layoutControlSolutionNameAndLocation;
        private DevExpress.XtraEditors.CheckEdit CheckEditCreateSolutionDirectory;
        private DevExpress.XtraEditors.TextEdit TextEditSolutionName;
        private DevExpress.XtraEditors.ButtonEdit ButtonEditLocation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraWizard.CompletionWizardPage wizardPageLinkSolutionToCRM;
        private DevExpress.XtraEditors.MemoEdit memoEditSolutionLinked;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditMFAAppId;
        private DevExpress.XtraEditors.TextEdit textEditMFAReturnUrl;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAdvanced;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMFAAppId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMFAReturnUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHomeRealmURL;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGeneral;
        private DevExpress.XtraEditors.TextEdit textEditUserFriendlyName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditConnectionProtocol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private PRINETOR.Controls.EnumRadioGroup EnumRadioGroupConnectionType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.MemoEdit MemoEditConnectionString;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupConnectionString;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    }
}
