namespace WelveLio.UI.Forms
{
    partial class frmNewPluginAssemblyWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.wizardPageClass = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlClass = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupClass = new DevExpress.XtraLayout.LayoutControlGroup();
            this.enumRadioGroupPluginClassType = new PRINETOR.Controls.EnumRadioGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditClassName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageStep = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlStep = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupStep = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lookUpEditMessage = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookUpEditPrimaryEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lookUpEditSecondaryEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.radioGroupStage = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.radioGroupMode = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.wizardPageProxy = new DevExpress.XtraWizard.WizardPage();
            this.layoutControlProxy = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupProxy = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkEditGenerateProxyClass = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.enumLookupEditProxyClassGenerationOptions = new PRINETOR.Controls.EnumLookupEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupProxyOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.enumLookupEditProxyClassGenerationMethod = new PRINETOR.Controls.EnumLookupEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.enumLookupEditProxyClassNamingConvention = new PRINETOR.Controls.EnumLookupEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditProxyClassNamingPattern = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditProxyClassPath = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            // 
            // enumRadioGroupPluginClassType
            // 
            this.enumRadioGroupPluginClassType.Name = "enumRadioGroupPluginClassType";
            this.enumRadioGroupPluginClassType.Size = new System.Drawing.Size(420, 60);
            this.layoutControlClass.Controls.Add(this.enumRadioGroupPluginClassType);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.enumRadioGroupPluginClassType;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(560, 68);
            this.layoutControlItem1.Text = "Kind of class";
            // 
            // textEditClassName
            // 
            this.textEditClassName.Name = "textEditClassName";
            this.textEditClassName.Size = new System.Drawing.Size(420, 24);
            this.layoutControlClass.Controls.Add(this.textEditClassName);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditClassName;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem2.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem2.Text = "Class name";
            // 
            // layoutControlGroupClass
            // 
            this.layoutControlGroupClass.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupClass.GroupBordersVisible = false;
            this.layoutControlGroupClass.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroupClass.Name = "layoutControlGroupClass";
            this.layoutControlGroupClass.Size = new System.Drawing.Size(580, 320);
            this.layoutControlGroupClass.TextVisible = false;
            // 
            // layoutControlClass
            // 
            this.layoutControlClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlClass.Name = "layoutControlClass";
            this.layoutControlClass.Root = this.layoutControlGroupClass;
            this.layoutControlClass.Size = new System.Drawing.Size(580, 320);
            // 
            // wizardPageClass
            // 
            this.wizardPageClass.Controls.Add(this.layoutControlClass);
            this.wizardPageClass.Name = "wizardPageClass";
            this.wizardPageClass.Text = "Plugin or Workflow";
            this.wizardPageClass.Size = new System.Drawing.Size(580, 320);
            this.wizardControl.Controls.Add(this.wizardPageClass);
            // 
            // lookUpEditMessage
            // 
            this.lookUpEditMessage.Name = "lookUpEditMessage";
            this.lookUpEditMessage.Size = new System.Drawing.Size(420, 24);
            this.lookUpEditMessage.Properties.DisplayMember = "Name";
            this.lookUpEditMessage.Properties.NullText = "";
            this.lookUpEditMessage.EditValueChanged += new System.EventHandler(this.lookUpEditMessage_EditValueChanged);
            this.layoutControlStep.Controls.Add(this.lookUpEditMessage);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lookUpEditMessage;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem3.Text = "Message";
            // 
            // lookUpEditPrimaryEntity
            // 
            this.lookUpEditPrimaryEntity.Name = "lookUpEditPrimaryEntity";
            this.lookUpEditPrimaryEntity.Size = new System.Drawing.Size(420, 24);
            this.lookUpEditPrimaryEntity.Properties.DisplayMember = "LogicalName";
            this.lookUpEditPrimaryEntity.Properties.NullText = "";
            this.lookUpEditPrimaryEntity.EditValueChanged += new System.EventHandler(this.lookUpEditPrimaryEntity_EditValueChanged);
            this.layoutControlStep.Controls.Add(this.lookUpEditPrimaryEntity);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lookUpEditPrimaryEntity;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem4.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem4.Text = "Primary entity";
            // 
            // lookUpEditSecondaryEntity
            // 
            this.lookUpEditSecondaryEntity.Name = "lookUpEditSecondaryEntity";
            this.lookUpEditSecondaryEntity.Size = new System.Drawing.Size(420, 24);
            this.lookUpEditSecondaryEntity.Properties.DisplayMember = "LogicalName";
            this.lookUpEditSecondaryEntity.Properties.NullText = "";
            this.layoutControlStep.Controls.Add(this.lookUpEditSecondaryEntity);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lookUpEditSecondaryEntity;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem5.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem5.Text = "Secondary entity";
            // 
            // radioGroupStage
            // 
            this.radioGroupStage.Name = "radioGroupStage";
            this.radioGroupStage.Size = new System.Drawing.Size(420, 60);
            this.layoutControlStep.Controls.Add(this.radioGroupStage);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.radioGroupStage;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem6.Size = new System.Drawing.Size(560, 68);
            this.layoutControlItem6.Text = "Stage";
            // 
            // radioGroupMode
            // 
            this.radioGroupMode.Name = "radioGroupMode";
            this.radioGroupMode.Size = new System.Drawing.Size(420, 44);
            this.layoutControlStep.Controls.Add(this.radioGroupMode);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.radioGroupMode;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 164);
            this.layoutControlItem7.Size = new System.Drawing.Size(560, 52);
            this.layoutControlItem7.Text = "Mode";
            // 
            // labelControl1
            // 
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(420, 20);
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Enabled = false;
            this.labelControl1.Text = "<href=matching>Show the steps registered on the same message and entities</href>";
            this.labelControl1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControl1_HyperlinkClick);
            this.layoutControlStep.Controls.Add(this.labelControl1);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelControl1;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem8.Size = new System.Drawing.Size(560, 28);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroupStep
            // 
            this.layoutControlGroupStep.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupStep.GroupBordersVisible = false;
            this.layoutControlGroupStep.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroupStep.Name = "layoutControlGroupStep";
            this.layoutControlGroupStep.Size = new System.Drawing.Size(580, 320);
            this.layoutControlGroupStep.TextVisible = false;
            // 
            // layoutControlStep
            // 
            this.layoutControlStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlStep.Name = "layoutControlStep";
            this.layoutControlStep.Root = this.layoutControlGroupStep;
            this.layoutControlStep.Size = new System.Drawing.Size(580, 320);
            // 
            // wizardPageStep
            // 
            this.wizardPageStep.Controls.Add(this.layoutControlStep);
            this.wizardPageStep.Name = "wizardPageStep";
            this.wizardPageStep.Text = "Step";
            this.wizardPageStep.Size = new System.Drawing.Size(580, 320);
            this.wizardControl.Controls.Add(this.wizardPageStep);
            // 
            // checkEditGenerateProxyClass
            // 
            this.checkEditGenerateProxyClass.Name = "checkEditGenerateProxyClass";
            this.checkEditGenerateProxyClass.Size = new System.Drawing.Size(420, 24);
            this.checkEditGenerateProxyClass.Properties.Caption = "Generate the early-bound class of the primary entity";
            this.layoutControlProxy.Controls.Add(this.checkEditGenerateProxyClass);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditGenerateProxyClass;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem9.TextVisible = false;
            // 
            // enumLookupEditProxyClassGenerationOptions
            // 
            this.enumLookupEditProxyClassGenerationOptions.Name = "enumLookupEditProxyClassGenerationOptions";
            this.enumLookupEditProxyClassGenerationOptions.Size = new System.Drawing.Size(420, 24);
            this.enumLookupEditProxyClassGenerationOptions.EditValueChanged += new System.EventHandler(this.enumLookupEditProxyClassGenerationOptions_EditValueChanged);
            this.layoutControlProxy.Controls.Add(this.enumLookupEditProxyClassGenerationOptions);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.enumLookupEditProxyClassGenerationOptions;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem10.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem10.Text = "Options";
            // 
            // enumLookupEditProxyClassGenerationMethod
            // 
            this.enumLookupEditProxyClassGenerationMethod.Name = "enumLookupEditProxyClassGenerationMethod";
            this.enumLookupEditProxyClassGenerationMethod.Size = new System.Drawing.Size(420, 24);
            this.enumLookupEditProxyClassGenerationMethod.EditValueChanged += new System.EventHandler(this.textEditProxyOption_EditValueChanged);
            this.layoutControlProxy.Controls.Add(this.enumLookupEditProxyClassGenerationMethod);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.enumLookupEditProxyClassGenerationMethod;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem11.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem11.Text = "Generation method";
            // 
            // enumLookupEditProxyClassNamingConvention
            // 
            this.enumLookupEditProxyClassNamingConvention.Name = "enumLookupEditProxyClassNamingConvention";
            this.enumLookupEditProxyClassNamingConvention.Size = new System.Drawing.Size(420, 24);
            this.enumLookupEditProxyClassNamingConvention.EditValueChanged += new System.EventHandler(this.textEditProxyOption_EditValueChanged);
            this.layoutControlProxy.Controls.Add(this.enumLookupEditProxyClassNamingConvention);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.enumLookupEditProxyClassNamingConvention;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem12.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem12.Text = "Naming convention";
            // 
            // textEditProxyClassNamingPattern
            // 
            this.textEditProxyClassNamingPattern.Name = "textEditProxyClassNamingPattern";
            this.textEditProxyClassNamingPattern.Size = new System.Drawing.Size(420, 24);
            this.textEditProxyClassNamingPattern.EditValueChanged += new System.EventHandler(this.textEditProxyOption_EditValueChanged);
            this.layoutControlProxy.Controls.Add(this.textEditProxyClassNamingPattern);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEditProxyClassNamingPattern;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem13.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem13.Text = "Naming pattern";
            // 
            // textEditProxyClassPath
            // 
            this.textEditProxyClassPath.Name = "textEditProxyClassPath";
            this.textEditProxyClassPath.Size = new System.Drawing.Size(420, 24);
            this.textEditProxyClassPath.EditValueChanged += new System.EventHandler(this.textEditProxyOption_EditValueChanged);
            this.layoutControlProxy.Controls.Add(this.textEditProxyClassPath);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEditProxyClassPath;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem14.Size = new System.Drawing.Size(560, 32);
            this.layoutControlItem14.Text = "Folder";
            // 
            // layoutControlGroupProxyOptions
            // 
            this.layoutControlGroupProxyOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroupProxyOptions.Name = "layoutControlGroupProxyOptions";
            this.layoutControlGroupProxyOptions.Location = new System.Drawing.Point(0, 64);
            this.layoutControlGroupProxyOptions.Size = new System.Drawing.Size(560, 168);
            this.layoutControlGroupProxyOptions.Text = "Proxy class options";
            // 
            // layoutControlGroupProxy
            // 
            this.layoutControlGroupProxy.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupProxy.GroupBordersVisible = false;
            this.layoutControlGroupProxy.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlGroupProxyOptions});
            this.layoutControlGroupProxy.Name = "layoutControlGroupProxy";
            this.layoutControlGroupProxy.Size = new System.Drawing.Size(580, 320);
            this.layoutControlGroupProxy.TextVisible = false;
            // 
            // layoutControlProxy
            // 
            this.layoutControlProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlProxy.Name = "layoutControlProxy";
            this.layoutControlProxy.Root = this.layoutControlGroupProxy;
            this.layoutControlProxy.Size = new System.Drawing.Size(580, 320);
            // 
            // wizardPageProxy
            // 
            this.wizardPageProxy.Controls.Add(this.layoutControlProxy);
            this.wizardPageProxy.Name = "wizardPageProxy";
            this.wizardPageProxy.Text = "Early-bound Class";
            this.wizardPageProxy.Size = new System.Drawing.Size(580, 320);
            this.wizardControl.Controls.Add(this.wizardPageProxy);
            // 
            // wizardControl
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPageClass,
            this.wizardPageStep,
            this.wizardPageProxy});
            this.wizardControl.Size = new System.Drawing.Size(640, 460);
            this.wizardControl.Text = "New Plugin or Workflow";
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            // 
            // frmNewPluginAssemblyWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.Controls.Add(this.wizardControl);
            this.Name = "frmNewPluginAssemblyWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Plugin or Workflow";
            this.Load += new System.EventHandler(this.frmNewPluginAssemblyWizard_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WizardPage wizardPageClass;
        private DevExpress.XtraLayout.LayoutControl layoutControlClass;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupClass;
        private PRINETOR.Controls.EnumRadioGroup enumRadioGroupPluginClassType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEditClassName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraWizard.WizardPage wizardPageStep;
        private DevExpress.XtraLayout.LayoutControl layoutControlStep;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStep;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditMessage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditPrimaryEntity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSecondaryEntity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.RadioGroup radioGroupStage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.RadioGroup radioGroupMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraWizard.WizardPage wizardPageProxy;
        private DevExpress.XtraLayout.LayoutControl layoutControlProxy;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProxy;
        private DevExpress.XtraEditors.CheckEdit checkEditGenerateProxyClass;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditProxyClassGenerationOptions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProxyOptions;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditProxyClassGenerationMethod;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private PRINETOR.Controls.EnumLookupEdit enumLookupEditProxyClassNamingConvention;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit textEditProxyClassNamingPattern;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEditProxyClassPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
    }
}
