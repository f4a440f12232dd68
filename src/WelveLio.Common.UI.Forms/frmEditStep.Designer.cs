namespace WelveLio.Common.UI.Forms
{
    partial class frmEditStep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditStep));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SimpleButtonRegister = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ButtonEditFilteringAttributes = new DevExpress.XtraEditors.ButtonEdit();
            this.TextEditStepName = new DevExpress.XtraEditors.TextEdit();
            this.LookUpEditSecondaryEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.LookUpEditEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.LookUpEditMessage = new DevExpress.XtraEditors.LookUpEdit();
            this.TextEditImageEntityAlias = new DevExpress.XtraEditors.TextEdit();
            this.TextEditImageName = new DevExpress.XtraEditors.TextEdit();
            this.CheckEditPostImage = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditPreImage = new DevExpress.XtraEditors.CheckEdit();
            this.MemoEditSecureInformation = new DevExpress.XtraEditors.MemoEdit();
            this.CheckedComboBoxEditDeployment = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.CheckEditDeleteAsyncOperation = new DevExpress.XtraEditors.CheckEdit();
            this.MemoEditUnsecureInformation = new DevExpress.XtraEditors.MemoEdit();
            this.MemoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.RadioGroupExecutionMode = new PRINETOR.Controls.EnumRadioGroup();
            this.RadioGroupExecutingPipeline = new PRINETOR.Controls.EnumRadioGroup();
            this.SpinEditExecutingOrder = new DevExpress.XtraEditors.SpinEdit();
            this.LookUpEditExecutingUser = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.LayoutControlGroupImages = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlItemPreImageEntityAlias = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemPreImageName = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemPreImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemPostImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlGroupInformation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItemFilteringAttributes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditFilteringAttributes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditStepName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditSecondaryEntity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditEntity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditImageEntityAlias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditImageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditPostImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditPreImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditSecureInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckedComboBoxEditDeployment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditDeleteAsyncOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditUnsecureInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinEditExecutingOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditExecutingUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlGroupImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPreImageEntityAlias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPreImageName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPreImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPostImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlGroupInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemFilteringAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.SimpleButtonRegister, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SimpleButtonCancel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 567);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // SimpleButtonRegister
            // 
            this.SimpleButtonRegister.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.SimpleButtonRegister.Appearance.Options.UseFont = true;
            this.SimpleButtonRegister.Dock = System.Windows.Forms.DockStyle.Right;
            this.SimpleButtonRegister.Enabled = false;
            this.SimpleButtonRegister.Location = new System.Drawing.Point(142, 3);
            this.SimpleButtonRegister.Name = "SimpleButtonRegister";
            this.SimpleButtonRegister.Size = new System.Drawing.Size(107, 24);
            this.SimpleButtonRegister.TabIndex = 0;
            this.SimpleButtonRegister.Text = "Register Step";
            this.SimpleButtonRegister.Click += new System.EventHandler(this.SimpleButtonRegister_Click);
            // 
            // SimpleButtonCancel
            // 
            this.SimpleButtonCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.SimpleButtonCancel.Location = new System.Drawing.Point(255, 3);
            this.SimpleButtonCancel.Name = "SimpleButtonCancel";
            this.SimpleButtonCancel.Size = new System.Drawing.Size(75, 24);
            this.SimpleButtonCancel.TabIndex = 1;
            this.SimpleButtonCancel.Text = "Cancel";
            this.SimpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.ButtonEditFilteringAttributes);
            this.layoutControl1.Controls.Add(this.TextEditStepName);
            this.layoutControl1.Controls.Add(this.LookUpEditSecondaryEntity);
            this.layoutControl1.Controls.Add(this.LookUpEditEntity);
            this.layoutControl1.Controls.Add(this.LookUpEditMessage);
            this.layoutControl1.Controls.Add(this.TextEditImageEntityAlias);
            this.layoutControl1.Controls.Add(this.TextEditImageName);
            this.layoutControl1.Controls.Add(this.CheckEditPostImage);
            this.layoutControl1.Controls.Add(this.CheckEditPreImage);
            this.layoutControl1.Controls.Add(this.MemoEditSecureInformation);
            this.layoutControl1.Controls.Add(this.CheckedComboBoxEditDeployment);
            this.layoutControl1.Controls.Add(this.CheckEditDeleteAsyncOperation);
            this.layoutControl1.Controls.Add(this.MemoEditUnsecureInformation);
            this.layoutControl1.Controls.Add(this.MemoEditDescription);
            this.layoutControl1.Controls.Add(this.RadioGroupExecutionMode);
            this.layoutControl1.Controls.Add(this.RadioGroupExecutingPipeline);
            this.layoutControl1.Controls.Add(this.SpinEditExecutingOrder);
            this.layoutControl1.Controls.Add(this.LookUpEditExecutingUser);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(4010, 159, 577, 573);
            this.layoutControl1.OptionsView.UseParentAutoScaleFactor = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(504, 567);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl1.Location = new System.Drawing.Point(198, 156);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(245, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "<href>Show other steps registered for the same message</href>";
            this.labelControl1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControl1_HyperlinkClick);
            // 
            // ButtonEditFilteringAttributes
            // 
            this.ButtonEditFilteringAttributes.Location = new System.Drawing.Point(119, 84);
            this.ButtonEditFilteringAttributes.Name = "ButtonEditFilteringAttributes";
            this.ButtonEditFilteringAttributes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonEditFilteringAttributes.Properties.NullValuePrompt = "All Attributes";
            this.ButtonEditFilteringAttributes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ButtonEditFilteringAttributes.Size = new System.Drawing.Size(373, 20);
            this.ButtonEditFilteringAttributes.StyleController = this.layoutControl1;
            this.ButtonEditFilteringAttributes.TabIndex = 22;
            this.ButtonEditFilteringAttributes.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEditFilteringAttributes_ButtonClick);
            // 
            // TextEditStepName
            // 
            this.TextEditStepName.Location = new System.Drawing.Point(119, 60);
            this.TextEditStepName.Name = "TextEditStepName";
            this.TextEditStepName.Size = new System.Drawing.Size(373, 20);
            this.TextEditStepName.StyleController = this.layoutControl1;
            this.TextEditStepName.TabIndex = 21;
            // 
            // LookUpEditSecondaryEntity
            // 
            this.LookUpEditSecondaryEntity.Location = new System.Drawing.Point(119, 108);
            this.LookUpEditSecondaryEntity.Name = "LookUpEditSecondaryEntity";
            this.LookUpEditSecondaryEntity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.LookUpEditSecondaryEntity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName.UserLocalizedLabel.Label", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LogicalName", "Logical Name")});
            this.LookUpEditSecondaryEntity.Properties.DisplayMember = "DisplayName.UserLocalizedLabel.Label";
            this.LookUpEditSecondaryEntity.Properties.NullText = "[Please select a secondary entity]";
            this.LookUpEditSecondaryEntity.Size = new System.Drawing.Size(373, 20);
            this.LookUpEditSecondaryEntity.StyleController = this.layoutControl1;
            this.LookUpEditSecondaryEntity.TabIndex = 20;
            this.LookUpEditSecondaryEntity.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_ButtonPressed);
            // 
            // LookUpEditEntity
            // 
            this.LookUpEditEntity.Location = new System.Drawing.Point(119, 36);
            this.LookUpEditEntity.Name = "LookUpEditEntity";
            this.LookUpEditEntity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.LookUpEditEntity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName.UserLocalizedLabel.Label", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.True),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LogicalName", "Logical Name")});
            this.LookUpEditEntity.Properties.DisplayMember = "DisplayName.UserLocalizedLabel.Label";
            this.LookUpEditEntity.Properties.NullText = "[Please select an entity]";
            this.LookUpEditEntity.Size = new System.Drawing.Size(373, 20);
            this.LookUpEditEntity.StyleController = this.layoutControl1;
            this.LookUpEditEntity.TabIndex = 19;
            this.LookUpEditEntity.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_ButtonPressed);
            this.LookUpEditEntity.EditValueChanged += new System.EventHandler(this.LookUpEditEntity_EditValueChanged);
            // 
            // LookUpEditMessage
            // 
            this.LookUpEditMessage.Location = new System.Drawing.Point(119, 12);
            this.LookUpEditMessage.Name = "LookUpEditMessage";
            this.LookUpEditMessage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.LookUpEditMessage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.LookUpEditMessage.Properties.DisplayMember = "Name";
            this.LookUpEditMessage.Properties.NullText = "[Please select a message]";
            this.LookUpEditMessage.Size = new System.Drawing.Size(373, 20);
            this.LookUpEditMessage.StyleController = this.layoutControl1;
            this.LookUpEditMessage.TabIndex = 18;
            this.LookUpEditMessage.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.LookUpEdit_ButtonPressed);
            this.LookUpEditMessage.EditValueChanged += new System.EventHandler(this.LookUpEditMessage_EditValueChanged);
            // 
            // TextEditImageEntityAlias
            // 
            this.TextEditImageEntityAlias.EditValue = "EntityAlias";
            this.TextEditImageEntityAlias.Location = new System.Drawing.Point(131, 453);
            this.TextEditImageEntityAlias.Name = "TextEditImageEntityAlias";
            this.TextEditImageEntityAlias.Size = new System.Drawing.Size(348, 20);
            this.TextEditImageEntityAlias.StyleController = this.layoutControl1;
            this.TextEditImageEntityAlias.TabIndex = 17;
            // 
            // TextEditImageName
            // 
            this.TextEditImageName.EditValue = "Image";
            this.TextEditImageName.Location = new System.Drawing.Point(131, 429);
            this.TextEditImageName.Name = "TextEditImageName";
            this.TextEditImageName.Size = new System.Drawing.Size(348, 20);
            this.TextEditImageName.StyleController = this.layoutControl1;
            this.TextEditImageName.TabIndex = 16;
            // 
            // CheckEditPostImage
            // 
            this.CheckEditPostImage.EditValue = true;
            this.CheckEditPostImage.Location = new System.Drawing.Point(253, 406);
            this.CheckEditPostImage.Name = "CheckEditPostImage";
            this.CheckEditPostImage.Properties.Caption = "Post-Image";
            this.CheckEditPostImage.Size = new System.Drawing.Size(226, 19);
            this.CheckEditPostImage.StyleController = this.layoutControl1;
            this.CheckEditPostImage.TabIndex = 15;
            this.CheckEditPostImage.CheckedChanged += new System.EventHandler(this.CheckEditImage_CheckedChanged);
            // 
            // CheckEditPreImage
            // 
            this.CheckEditPreImage.EditValue = true;
            this.CheckEditPreImage.Location = new System.Drawing.Point(24, 406);
            this.CheckEditPreImage.Name = "CheckEditPreImage";
            this.CheckEditPreImage.Properties.Caption = "Pre-Image";
            this.CheckEditPreImage.Size = new System.Drawing.Size(225, 19);
            this.CheckEditPreImage.StyleController = this.layoutControl1;
            this.CheckEditPreImage.TabIndex = 14;
            this.CheckEditPreImage.CheckedChanged += new System.EventHandler(this.CheckEditImage_CheckedChanged);
            // 
            // MemoEditSecureInformation
            // 
            this.MemoEditSecureInformation.Location = new System.Drawing.Point(131, 476);
            this.MemoEditSecureInformation.Name = "MemoEditSecureInformation";
            this.MemoEditSecureInformation.Size = new System.Drawing.Size(348, 66);
            this.MemoEditSecureInformation.StyleController = this.layoutControl1;
            this.MemoEditSecureInformation.TabIndex = 13;
            // 
            // CheckedComboBoxEditDeployment
            // 
            this.CheckedComboBoxEditDeployment.EditValue = "0";
            this.CheckedComboBoxEditDeployment.Location = new System.Drawing.Point(119, 180);
            this.CheckedComboBoxEditDeployment.Name = "CheckedComboBoxEditDeployment";
            this.CheckedComboBoxEditDeployment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CheckedComboBoxEditDeployment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(0, "Server", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(1, "Offline")});
            this.CheckedComboBoxEditDeployment.Size = new System.Drawing.Size(373, 20);
            this.CheckedComboBoxEditDeployment.StyleController = this.layoutControl1;
            this.CheckedComboBoxEditDeployment.TabIndex = 12;
            this.CheckedComboBoxEditDeployment.EditValueChanged += new System.EventHandler(this.CheckedComboBoxEditDeployment_EditValueChanged);
            // 
            // CheckEditDeleteAsyncOperation
            // 
            this.CheckEditDeleteAsyncOperation.Location = new System.Drawing.Point(12, 299);
            this.CheckEditDeleteAsyncOperation.Name = "CheckEditDeleteAsyncOperation";
            this.CheckEditDeleteAsyncOperation.Properties.Caption = "Delete AsyncOperation if StatusCode = Successful";
            this.CheckEditDeleteAsyncOperation.Size = new System.Drawing.Size(480, 19);
            this.CheckEditDeleteAsyncOperation.StyleController = this.layoutControl1;
            this.CheckEditDeleteAsyncOperation.TabIndex = 11;
            // 
            // MemoEditUnsecureInformation
            // 
            this.MemoEditUnsecureInformation.Location = new System.Drawing.Point(131, 406);
            this.MemoEditUnsecureInformation.Name = "MemoEditUnsecureInformation";
            this.MemoEditUnsecureInformation.Size = new System.Drawing.Size(348, 66);
            this.MemoEditUnsecureInformation.StyleController = this.layoutControl1;
            this.MemoEditUnsecureInformation.TabIndex = 9;
            // 
            // MemoEditDescription
            // 
            this.MemoEditDescription.Location = new System.Drawing.Point(119, 322);
            this.MemoEditDescription.Name = "MemoEditDescription";
            this.MemoEditDescription.Size = new System.Drawing.Size(373, 46);
            this.MemoEditDescription.StyleController = this.layoutControl1;
            this.MemoEditDescription.TabIndex = 8;
            // 
            // RadioGroupExecutionMode
            // 
            this.RadioGroupExecutionMode.Location = new System.Drawing.Point(258, 220);
            this.RadioGroupExecutionMode.Name = "RadioGroupExecutionMode";
            this.RadioGroupExecutionMode.Size = new System.Drawing.Size(234, 75);
            this.RadioGroupExecutionMode.StyleController = this.layoutControl1;
            this.RadioGroupExecutionMode.TabIndex = 7;
            this.RadioGroupExecutionMode.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExecutionMode_SelectedIndexChanged);
            // 
            // RadioGroupExecutingPipeline
            // 
            this.RadioGroupExecutingPipeline.Location = new System.Drawing.Point(12, 220);
            this.RadioGroupExecutingPipeline.MinimumSize = new System.Drawing.Size(0, 75);
            this.RadioGroupExecutingPipeline.Name = "RadioGroupExecutingPipeline";
            this.RadioGroupExecutingPipeline.Size = new System.Drawing.Size(242, 75);
            this.RadioGroupExecutingPipeline.StyleController = this.layoutControl1;
            this.RadioGroupExecutingPipeline.TabIndex = 6;
            this.RadioGroupExecutingPipeline.SelectedIndexChanged += new System.EventHandler(this.RadioGroupExecutingPipeline_SelectedIndexChanged);
            this.RadioGroupExecutingPipeline.EditValueChanged += new System.EventHandler(this.RadioGroupExecutingPipeline_EditValueChanged);
            // 
            // SpinEditExecutingOrder
            // 
            this.SpinEditExecutingOrder.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinEditExecutingOrder.Location = new System.Drawing.Point(119, 156);
            this.SpinEditExecutingOrder.MaximumSize = new System.Drawing.Size(75, 0);
            this.SpinEditExecutingOrder.Name = "SpinEditExecutingOrder";
            this.SpinEditExecutingOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SpinEditExecutingOrder.Properties.IsFloatValue = false;
            this.SpinEditExecutingOrder.Properties.Mask.EditMask = "N00";
            this.SpinEditExecutingOrder.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.SpinEditExecutingOrder.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpinEditExecutingOrder.Size = new System.Drawing.Size(75, 20);
            this.SpinEditExecutingOrder.StyleController = this.layoutControl1;
            this.SpinEditExecutingOrder.TabIndex = 5;
            // 
            // LookUpEditExecutingUser
            // 
            this.LookUpEditExecutingUser.Location = new System.Drawing.Point(119, 132);
            this.LookUpEditExecutingUser.Name = "LookUpEditExecutingUser";
            this.LookUpEditExecutingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpEditExecutingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "User Name")});
            this.LookUpEditExecutingUser.Properties.DisplayMember = "FullName";
            this.LookUpEditExecutingUser.Properties.NullText = "[Please select an executing user]";
            this.LookUpEditExecutingUser.Size = new System.Drawing.Size(373, 20);
            this.LookUpEditExecutingUser.StyleController = this.layoutControl1;
            this.LookUpEditExecutingUser.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.tabbedControlGroup1,
            this.layoutControlItem5,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.LayoutControlItemFilteringAttributes,
            this.layoutControlItem14,
            this.layoutControlItem13});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(504, 567);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.LookUpEditExecutingUser;
            this.layoutControlItem1.CustomizationFormText = "Executing User";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem1.Text = "Executing User";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SpinEditExecutingOrder;
            this.layoutControlItem2.CustomizationFormText = "Executing Order";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(186, 24);
            this.layoutControlItem2.Text = "Executing Order";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.RadioGroupExecutingPipeline;
            this.layoutControlItem3.CustomizationFormText = "Execution Pipeline";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(246, 95);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(246, 95);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(246, 95);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Execution Pipeline";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.RadioGroupExecutionMode;
            this.layoutControlItem4.CustomizationFormText = "Execution Mode";
            this.layoutControlItem4.Location = new System.Drawing.Point(246, 192);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 95);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(108, 95);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(238, 95);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Execution Mode";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.CheckEditDeleteAsyncOperation;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 287);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(484, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.CheckedComboBoxEditDeployment;
            this.layoutControlItem9.CustomizationFormText = "Deployment";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem9.Text = "Deployment";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(104, 13);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 360);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.LayoutControlGroupImages;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(484, 187);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlGroupImages,
            this.LayoutControlGroupInformation});
            // 
            // LayoutControlGroupImages
            // 
            this.LayoutControlGroupImages.CustomizationFormText = "Images";
            this.LayoutControlGroupImages.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlItemPreImageEntityAlias,
            this.LayoutControlItemPreImageName,
            this.LayoutControlItemPreImage,
            this.LayoutControlItemPostImage});
            this.LayoutControlGroupImages.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlGroupImages.Name = "LayoutControlGroupImages";
            this.LayoutControlGroupImages.Size = new System.Drawing.Size(459, 140);
            this.LayoutControlGroupImages.Text = "Images";
            // 
            // LayoutControlItemPreImageEntityAlias
            // 
            this.LayoutControlItemPreImageEntityAlias.Control = this.TextEditImageEntityAlias;
            this.LayoutControlItemPreImageEntityAlias.CustomizationFormText = "Entity Alias";
            this.LayoutControlItemPreImageEntityAlias.Location = new System.Drawing.Point(0, 47);
            this.LayoutControlItemPreImageEntityAlias.Name = "LayoutControlItemPreImageEntityAlias";
            this.LayoutControlItemPreImageEntityAlias.Size = new System.Drawing.Size(459, 93);
            this.LayoutControlItemPreImageEntityAlias.Text = "Entity Alias";
            this.LayoutControlItemPreImageEntityAlias.TextSize = new System.Drawing.Size(104, 13);
            // 
            // LayoutControlItemPreImageName
            // 
            this.LayoutControlItemPreImageName.Control = this.TextEditImageName;
            this.LayoutControlItemPreImageName.CustomizationFormText = "Name";
            this.LayoutControlItemPreImageName.Location = new System.Drawing.Point(0, 23);
            this.LayoutControlItemPreImageName.Name = "LayoutControlItemPreImageName";
            this.LayoutControlItemPreImageName.Size = new System.Drawing.Size(459, 24);
            this.LayoutControlItemPreImageName.Text = "Name";
            this.LayoutControlItemPreImageName.TextSize = new System.Drawing.Size(104, 13);
            // 
            // LayoutControlItemPreImage
            // 
            this.LayoutControlItemPreImage.Control = this.CheckEditPreImage;
            this.LayoutControlItemPreImage.CustomizationFormText = "layoutControlItem10";
            this.LayoutControlItemPreImage.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItemPreImage.Name = "LayoutControlItemPreImage";
            this.LayoutControlItemPreImage.Size = new System.Drawing.Size(229, 23);
            this.LayoutControlItemPreImage.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControlItemPreImage.TextVisible = false;
            // 
            // LayoutControlItemPostImage
            // 
            this.LayoutControlItemPostImage.Control = this.CheckEditPostImage;
            this.LayoutControlItemPostImage.CustomizationFormText = "layoutControlItem11";
            this.LayoutControlItemPostImage.Location = new System.Drawing.Point(229, 0);
            this.LayoutControlItemPostImage.Name = "LayoutControlItemPostImage";
            this.LayoutControlItemPostImage.Size = new System.Drawing.Size(230, 23);
            this.LayoutControlItemPostImage.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControlItemPostImage.TextVisible = false;
            // 
            // LayoutControlGroupInformation
            // 
            this.LayoutControlGroupInformation.CustomizationFormText = "Information";
            this.LayoutControlGroupInformation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.LayoutControlGroupInformation.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlGroupInformation.Name = "LayoutControlGroupInformation";
            this.LayoutControlGroupInformation.Size = new System.Drawing.Size(459, 140);
            this.LayoutControlGroupInformation.Text = "Information";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.MemoEditUnsecureInformation;
            this.layoutControlItem6.CustomizationFormText = "Unsecure Information";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 70);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(111, 70);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(459, 70);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Unsecure Information";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.MemoEditSecureInformation;
            this.layoutControlItem7.CustomizationFormText = "Secure Information";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 70);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(111, 70);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(459, 70);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Secure Information";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.MemoEditDescription;
            this.layoutControlItem5.CustomizationFormText = "Description";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 310);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(484, 50);
            this.layoutControlItem5.Text = "Description";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.LookUpEditMessage;
            this.layoutControlItem10.CustomizationFormText = "Message";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem10.Text = "Message";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.LookUpEditEntity;
            this.layoutControlItem11.CustomizationFormText = "Entity";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem11.Text = "Entity";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.LookUpEditSecondaryEntity;
            this.layoutControlItem12.CustomizationFormText = "Secondary Entity";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem12.Text = "Secondary Entity";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.TextEditStepName;
            this.layoutControlItem13.CustomizationFormText = "Name";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(484, 24);
            this.layoutControlItem13.Text = "Name";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(104, 13);
            // 
            // LayoutControlItemFilteringAttributes
            // 
            this.LayoutControlItemFilteringAttributes.Control = this.ButtonEditFilteringAttributes;
            this.LayoutControlItemFilteringAttributes.CustomizationFormText = "Filtering Attributes";
            this.LayoutControlItemFilteringAttributes.Location = new System.Drawing.Point(0, 72);
            this.LayoutControlItemFilteringAttributes.Name = "LayoutControlItemFilteringAttributes";
            this.LayoutControlItemFilteringAttributes.Size = new System.Drawing.Size(484, 24);
            this.LayoutControlItemFilteringAttributes.Text = "Filtering Attributes";
            this.LayoutControlItemFilteringAttributes.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelControl1;
            this.layoutControlItem14.Location = new System.Drawing.Point(186, 144);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(298, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // frmEditStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 597);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEditStep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register Steps";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEditStep_FormClosed);
            this.Load += new System.EventHandler(this.frmEditStep_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditFilteringAttributes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditStepName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditSecondaryEntity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditEntity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditImageEntityAlias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditImageName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditPostImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditPreImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditSecureInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckedComboBoxEditDeployment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditDeleteAsyncOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditUnsecureInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinEditExecutingOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditExecutingUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlGroupImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPreImageEntityAlias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPreImageName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPreImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemPostImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlGroupInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItemFilteringAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditExecutingUser;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit SpinEditExecutingOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private PRINETOR.Controls.EnumRadioGroup RadioGroupExecutingPipeline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private PRINETOR.Controls.EnumRadioGroup RadioGroupExecutionMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.MemoEdit MemoEditUnsecureInformation;
        private DevExpress.XtraEditors.MemoEdit MemoEditDescription;
        private DevExpress.XtraEditors.CheckEdit CheckEditDeleteAsyncOperation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.MemoEdit MemoEditSecureInformation;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CheckedComboBoxEditDeployment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonRegister;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup LayoutControlGroupImages;
        private DevExpress.XtraLayout.LayoutControlGroup LayoutControlGroupInformation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit CheckEditPreImage;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemPreImage;
        private DevExpress.XtraEditors.CheckEdit CheckEditPostImage;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemPostImage;
        private DevExpress.XtraEditors.TextEdit TextEditImageEntityAlias;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemPreImageEntityAlias;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonCancel;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditEntity;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LookUpEdit LookUpEditSecondaryEntity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit TextEditImageName;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemPreImageName;
        private DevExpress.XtraEditors.TextEdit TextEditStepName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ButtonEdit ButtonEditFilteringAttributes;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItemFilteringAttributes;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    }
}
