namespace WelveLio.UI.Forms
{
    partial class frmAddCRMFile
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizardControl = new PRINETOR.Controls.WizardControl();
            this.WizardPageType = new DevExpress.XtraWizard.WizardPage();
            this.WizardPageExistingFile = new DevExpress.XtraWizard.WizardPage();
            this.WizardPageFileProperties = new DevExpress.XtraWizard.CompletionWizardPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.ValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.RadioGroupFileType = new DevExpress.XtraEditors.RadioGroup();
            this.LookUpEditSolution = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSolution = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.radioListBoxControlExistingItem = new PRINETOR.Controls.RadioListBoxControl();
            this.checkEditAllowLinkingToAlreadyLinkedAssets = new DevExpress.XtraEditors.CheckEdit();
            this.enumLookupEditLinkingAction = new PRINETOR.Controls.EnumLookupEdit();
            this.CheckEditAddToDefaultSolution = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAddItemToDefaultSolution = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.TextEditName = new DevExpress.XtraEditors.TextEdit();
            this.TextEditDisplayName = new DevExpress.XtraEditors.TextEdit();
            this.MemoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.CheckEditIsCustomizable = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditIsPersonal = new DevExpress.XtraEditors.CheckEdit();
            this.EnumLookupEditMinify = new PRINETOR.Controls.EnumLookupEdit();
            this.SimpleLabelItemName = new DevExpress.XtraLayout.SimpleLabelItem();
            this.LayoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemDisplayName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemIsCustomizable = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemIsPersonal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMinify = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkedListBoxControlReportCategories = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.checkedListBoxControlReportRelatedRecordTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.checkedListBoxControlReportAreas = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.radioListBoxControlParentReport = new PRINETOR.Controls.RadioListBoxControl();
            this.layoutControlItemReportCategories = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupReportProperties = new DevExpress.XtraLayout.LayoutControlGroup();
            this.buttonEditGulpOutputFile = new DevExpress.XtraEditors.ButtonEdit();
            this.textEditGulpTaskName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditGulpTaskName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditForceGulpTaskOnBulkUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGulpTaskNameText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGulpTaskNameCombo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupScriptingProperties = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.SuspendLayout();
            // 
            // RadioGroupFileType
            // 
            this.RadioGroupFileType.Name = "RadioGroupFileType";
            this.RadioGroupFileType.Size = new System.Drawing.Size(400, 60);
            this.RadioGroupFileType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("New", "Create a new item in CRM"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Existing", "Link to an existing item in CRM")});
            this.RadioGroupFileType.EditValue = "New";
            this.RadioGroupFileType.EditValueChanged += new System.EventHandler(this.RadioGroupFileType_EditValueChanged);
            // 
            // LookUpEditSolution
            // 
            this.LookUpEditSolution.Name = "LookUpEditSolution";
            this.LookUpEditSolution.Size = new System.Drawing.Size(400, 24);
            this.LookUpEditSolution.Properties.DisplayMember = "DisplayName";
            this.LookUpEditSolution.Properties.NullText = "";
            this.LookUpEditSolution.EditValueChanged += new System.EventHandler(this.LookUpEditSolution_EditValueChanged);
            this.LookUpEditSolution.GetNotInListValue += new DevExpress.XtraEditors.Controls.GetNotInListValueEventHandler(this.LookUpEditSolution_GetNotInListValue);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.RadioGroupFileType;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(600, 68);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControl1.Controls.Add(this.RadioGroupFileType);
            // 
            // layoutControlItemSolution
            // 
            this.layoutControlItemSolution.Control = this.LookUpEditSolution;
            this.layoutControlItemSolution.Name = "layoutControlItemSolution";
            this.layoutControlItemSolution.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItemSolution.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItemSolution.Text = "Add to solution:";
            this.layoutControl1.Controls.Add(this.LookUpEditSolution);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 100);
            this.emptySpaceItem1.Size = new System.Drawing.Size(600, 200);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItemSolution,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(620, 380);
            this.groupControl1.Controls.Add(this.layoutControl1);
            // 
            // groupControl1
            // 
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Item";
            this.WizardPageType.Controls.Add(this.groupControl1);
            // 
            // radioListBoxControlExistingItem
            // 
            this.radioListBoxControlExistingItem.Name = "radioListBoxControlExistingItem";
            this.radioListBoxControlExistingItem.Size = new System.Drawing.Size(600, 240);
            this.radioListBoxControlExistingItem.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.radioListBoxControlExistingItem_ItemCheck);
            // 
            // checkEditAllowLinkingToAlreadyLinkedAssets
            // 
            this.checkEditAllowLinkingToAlreadyLinkedAssets.Name = "checkEditAllowLinkingToAlreadyLinkedAssets";
            this.checkEditAllowLinkingToAlreadyLinkedAssets.Size = new System.Drawing.Size(400, 24);
            this.checkEditAllowLinkingToAlreadyLinkedAssets.Properties.Caption = "Allow linking to items already linked";
            this.checkEditAllowLinkingToAlreadyLinkedAssets.CheckedChanged += new System.EventHandler(this.checkEditAllowLinkingToAlreadyLinkedAssets_CheckedChanged);
            // 
            // enumLookupEditLinkingAction
            // 
            this.enumLookupEditLinkingAction.Name = "enumLookupEditLinkingAction";
            this.enumLookupEditLinkingAction.Size = new System.Drawing.Size(400, 24);
            // 
            // CheckEditAddToDefaultSolution
            // 
            this.CheckEditAddToDefaultSolution.Name = "CheckEditAddToDefaultSolution";
            this.CheckEditAddToDefaultSolution.Size = new System.Drawing.Size(400, 24);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioListBoxControlExistingItem;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(600, 248);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControl2.Controls.Add(this.radioListBoxControlExistingItem);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEditAllowLinkingToAlreadyLinkedAssets;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 248);
            this.layoutControlItem8.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControl2.Controls.Add(this.checkEditAllowLinkingToAlreadyLinkedAssets);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.enumLookupEditLinkingAction;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem10.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItem10.Text = "After linking:";
            this.layoutControl2.Controls.Add(this.enumLookupEditLinkingAction);
            // 
            // layoutControlItemAddItemToDefaultSolution
            // 
            this.layoutControlItemAddItemToDefaultSolution.Control = this.CheckEditAddToDefaultSolution;
            this.layoutControlItemAddItemToDefaultSolution.Name = "layoutControlItemAddItemToDefaultSolution";
            this.layoutControlItemAddItemToDefaultSolution.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItemAddItemToDefaultSolution.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItemAddItemToDefaultSolution.TextVisible = false;
            this.layoutControl2.Controls.Add(this.CheckEditAddToDefaultSolution);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItemAddItemToDefaultSolution});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(620, 380);
            this.WizardPageExistingFile.Controls.Add(this.layoutControl2);
            // 
            // TextEditName
            // 
            this.TextEditName.Name = "TextEditName";
            this.TextEditName.Size = new System.Drawing.Size(400, 24);
            this.TextEditName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextEditName_KeyDown);
            this.TextEditName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEditName_KeyPress);
            // 
            // TextEditDisplayName
            // 
            this.TextEditDisplayName.Name = "TextEditDisplayName";
            this.TextEditDisplayName.Size = new System.Drawing.Size(400, 24);
            // 
            // MemoEditDescription
            // 
            this.MemoEditDescription.Name = "MemoEditDescription";
            this.MemoEditDescription.Size = new System.Drawing.Size(400, 60);
            // 
            // CheckEditIsCustomizable
            // 
            this.CheckEditIsCustomizable.Name = "CheckEditIsCustomizable";
            this.CheckEditIsCustomizable.Size = new System.Drawing.Size(400, 24);
            this.CheckEditIsCustomizable.Properties.Caption = "Customizable";
            // 
            // CheckEditIsPersonal
            // 
            this.CheckEditIsPersonal.Name = "CheckEditIsPersonal";
            this.CheckEditIsPersonal.Size = new System.Drawing.Size(400, 24);
            this.CheckEditIsPersonal.Properties.Caption = "Personal";
            // 
            // EnumLookupEditMinify
            // 
            this.EnumLookupEditMinify.Name = "EnumLookupEditMinify";
            this.EnumLookupEditMinify.Size = new System.Drawing.Size(400, 24);
            // 
            // SimpleLabelItemName
            // 
            this.SimpleLabelItemName.Name = "SimpleLabelItemName";
            this.SimpleLabelItemName.Text = "The name of the item in CRM (after the publisher's prefix):";
            this.SimpleLabelItemName.Size = new System.Drawing.Size(600, 20);
            // 
            // LayoutControlItemName
            // 
            this.LayoutControlItemName.Control = this.TextEditName;
            this.LayoutControlItemName.Name = "LayoutControlItemName";
            this.LayoutControlItemName.Location = new System.Drawing.Point(0, 20);
            this.LayoutControlItemName.Size = new System.Drawing.Size(600, 32);
            this.LayoutControlItemName.Text = "new_";
            this.layoutControl3.Controls.Add(this.TextEditName);
            // 
            // LayoutControlItemDisplayName
            // 
            this.LayoutControlItemDisplayName.Control = this.TextEditDisplayName;
            this.LayoutControlItemDisplayName.Name = "LayoutControlItemDisplayName";
            this.LayoutControlItemDisplayName.Location = new System.Drawing.Point(0, 52);
            this.LayoutControlItemDisplayName.Size = new System.Drawing.Size(600, 32);
            this.LayoutControlItemDisplayName.Text = "Display name";
            this.layoutControl3.Controls.Add(this.TextEditDisplayName);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.MemoEditDescription;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem2.Size = new System.Drawing.Size(600, 68);
            this.layoutControlItem2.Text = "Description";
            this.layoutControl3.Controls.Add(this.MemoEditDescription);
            // 
            // LayoutControlItemIsCustomizable
            // 
            this.LayoutControlItemIsCustomizable.Control = this.CheckEditIsCustomizable;
            this.LayoutControlItemIsCustomizable.Name = "LayoutControlItemIsCustomizable";
            this.LayoutControlItemIsCustomizable.Location = new System.Drawing.Point(0, 152);
            this.LayoutControlItemIsCustomizable.Size = new System.Drawing.Size(600, 32);
            this.LayoutControlItemIsCustomizable.TextVisible = false;
            this.layoutControl3.Controls.Add(this.CheckEditIsCustomizable);
            // 
            // LayoutControlItemIsPersonal
            // 
            this.LayoutControlItemIsPersonal.Control = this.CheckEditIsPersonal;
            this.LayoutControlItemIsPersonal.Name = "LayoutControlItemIsPersonal";
            this.LayoutControlItemIsPersonal.Location = new System.Drawing.Point(0, 184);
            this.LayoutControlItemIsPersonal.Size = new System.Drawing.Size(600, 32);
            this.LayoutControlItemIsPersonal.TextVisible = false;
            this.layoutControl3.Controls.Add(this.CheckEditIsPersonal);
            // 
            // layoutControlItemMinify
            // 
            this.layoutControlItemMinify.Control = this.EnumLookupEditMinify;
            this.layoutControlItemMinify.Name = "layoutControlItemMinify";
            this.layoutControlItemMinify.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItemMinify.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItemMinify.Text = "Minify";
            this.layoutControl3.Controls.Add(this.EnumLookupEditMinify);
            this.LayoutControlItemIsPersonal.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItemMinify.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.SimpleLabelItemName,
            this.LayoutControlItemName,
            this.LayoutControlItemDisplayName,
            this.layoutControlItem2,
            this.LayoutControlItemIsCustomizable,
            this.LayoutControlItemIsPersonal,
            this.layoutControlItemMinify});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup4.Text = "Details";
            // 
            // checkedListBoxControlReportCategories
            // 
            this.checkedListBoxControlReportCategories.Name = "checkedListBoxControlReportCategories";
            this.checkedListBoxControlReportCategories.Size = new System.Drawing.Size(600, 200);
            // 
            // checkedListBoxControlReportRelatedRecordTypes
            // 
            this.checkedListBoxControlReportRelatedRecordTypes.Name = "checkedListBoxControlReportRelatedRecordTypes";
            this.checkedListBoxControlReportRelatedRecordTypes.Size = new System.Drawing.Size(600, 200);
            // 
            // checkedListBoxControlReportAreas
            // 
            this.checkedListBoxControlReportAreas.Name = "checkedListBoxControlReportAreas";
            this.checkedListBoxControlReportAreas.Size = new System.Drawing.Size(600, 200);
            // 
            // radioListBoxControlParentReport
            // 
            this.radioListBoxControlParentReport.Name = "radioListBoxControlParentReport";
            this.radioListBoxControlParentReport.Size = new System.Drawing.Size(600, 200);
            // 
            // layoutControlItemReportCategories
            // 
            this.layoutControlItemReportCategories.Control = this.checkedListBoxControlReportCategories;
            this.layoutControlItemReportCategories.Name = "layoutControlItemReportCategories";
            this.layoutControlItemReportCategories.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemReportCategories.Size = new System.Drawing.Size(600, 208);
            this.layoutControlItemReportCategories.TextVisible = false;
            this.layoutControl3.Controls.Add(this.checkedListBoxControlReportCategories);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkedListBoxControlReportRelatedRecordTypes;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(600, 208);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControl3.Controls.Add(this.checkedListBoxControlReportRelatedRecordTypes);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkedListBoxControlReportAreas;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(600, 208);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControl3.Controls.Add(this.checkedListBoxControlReportAreas);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.radioListBoxControlParentReport;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(600, 208);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControl3.Controls.Add(this.radioListBoxControlParentReport);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemReportCategories});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup5.Text = "Categories";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup6.Text = "Related Record Types";
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup7.Text = "Display In";
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup8.Text = "Parent Report";
            // 
            // tabbedControlGroup2
            // 
            this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup5,
            this.layoutControlGroup6,
            this.layoutControlGroup7,
            this.layoutControlGroup8});
            this.tabbedControlGroup2.Name = "tabbedControlGroup2";
            this.tabbedControlGroup2.Size = new System.Drawing.Size(620, 380);
            // 
            // layoutControlGroupReportProperties
            // 
            this.layoutControlGroupReportProperties.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup2});
            this.layoutControlGroupReportProperties.Name = "layoutControlGroupReportProperties";
            this.layoutControlGroupReportProperties.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroupReportProperties.Text = "Report";
            // 
            // buttonEditGulpOutputFile
            // 
            this.buttonEditGulpOutputFile.Name = "buttonEditGulpOutputFile";
            this.buttonEditGulpOutputFile.Size = new System.Drawing.Size(400, 24);
            this.buttonEditGulpOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditJavaScriptOutputFile_ButtonClick);
            // 
            // textEditGulpTaskName
            // 
            this.textEditGulpTaskName.Name = "textEditGulpTaskName";
            this.textEditGulpTaskName.Size = new System.Drawing.Size(400, 24);
            // 
            // comboBoxEditGulpTaskName
            // 
            this.comboBoxEditGulpTaskName.Name = "comboBoxEditGulpTaskName";
            this.comboBoxEditGulpTaskName.Size = new System.Drawing.Size(400, 24);
            this.comboBoxEditGulpTaskName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditGulpTaskName_ButtonClick);
            // 
            // checkEditForceGulpTaskOnBulkUpdate
            // 
            this.checkEditForceGulpTaskOnBulkUpdate.Name = "checkEditForceGulpTaskOnBulkUpdate";
            this.checkEditForceGulpTaskOnBulkUpdate.Size = new System.Drawing.Size(400, 24);
            this.checkEditForceGulpTaskOnBulkUpdate.Properties.Caption = "Run the gulp task on bulk updates too";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.buttonEditGulpOutputFile;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItem7.Text = "Gulp output file";
            this.layoutControl3.Controls.Add(this.buttonEditGulpOutputFile);
            // 
            // layoutControlItemGulpTaskNameText
            // 
            this.layoutControlItemGulpTaskNameText.Control = this.textEditGulpTaskName;
            this.layoutControlItemGulpTaskNameText.Name = "layoutControlItemGulpTaskNameText";
            this.layoutControlItemGulpTaskNameText.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItemGulpTaskNameText.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItemGulpTaskNameText.Text = "Gulp task";
            this.layoutControl3.Controls.Add(this.textEditGulpTaskName);
            // 
            // layoutControlItemGulpTaskNameCombo
            // 
            this.layoutControlItemGulpTaskNameCombo.Control = this.comboBoxEditGulpTaskName;
            this.layoutControlItemGulpTaskNameCombo.Name = "layoutControlItemGulpTaskNameCombo";
            this.layoutControlItemGulpTaskNameCombo.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItemGulpTaskNameCombo.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItemGulpTaskNameCombo.Text = "Gulp task";
            this.layoutControl3.Controls.Add(this.comboBoxEditGulpTaskName);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditForceGulpTaskOnBulkUpdate;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem9.Size = new System.Drawing.Size(600, 32);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControl3.Controls.Add(this.checkEditForceGulpTaskOnBulkUpdate);
            this.layoutControlItemGulpTaskNameCombo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupScriptingProperties
            // 
            this.layoutControlGroupScriptingProperties.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItemGulpTaskNameText,
            this.layoutControlItemGulpTaskNameCombo,
            this.layoutControlItem9});
            this.layoutControlGroupScriptingProperties.Name = "layoutControlGroupScriptingProperties";
            this.layoutControlGroupScriptingProperties.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroupScriptingProperties.Text = "Scripting";
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroupReportProperties,
            this.layoutControlGroupScriptingProperties});
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Size = new System.Drawing.Size(620, 380);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(620, 380);
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(620, 380);
            this.WizardPageFileProperties.Controls.Add(this.layoutControl3);
            // 
            // WizardPageType
            // 
            this.WizardPageType.Name = "WizardPageType";
            this.WizardPageType.Text = "New or Existing Item";
            this.WizardPageType.Size = new System.Drawing.Size(620, 380);
            this.wizardControl.Controls.Add(this.WizardPageType);
            // 
            // WizardPageExistingFile
            // 
            this.WizardPageExistingFile.Name = "WizardPageExistingFile";
            this.WizardPageExistingFile.Text = "Existing Item";
            this.WizardPageExistingFile.Size = new System.Drawing.Size(620, 380);
            this.wizardControl.Controls.Add(this.WizardPageExistingFile);
            // 
            // WizardPageFileProperties
            // 
            this.WizardPageFileProperties.Name = "WizardPageFileProperties";
            this.WizardPageFileProperties.Text = "Item Properties";
            this.WizardPageFileProperties.Size = new System.Drawing.Size(620, 380);
            this.wizardControl.Controls.Add(this.WizardPageFileProperties);
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.WizardPageType,
            this.WizardPageExistingFile,
            this.WizardPageFileProperties});
            this.wizardControl.Size = new System.Drawing.Size(680, 520);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            // 
            // frmAddCRMFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 520);
            this.Controls.Add(this.wizardControl);
            this.Name = "frmAddCRMFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add to CRM";
            this.Load += new System.EventHandler(this.frmAddCRMFile_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
