namespace WelveLio.UI.Forms
{
    partial class frmAddProjectItems
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddProjectItems));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditGenerateProxyEnumsInSeparateClasses = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseStronglyTypedNameForProxyClassGeneration = new DevExpress.XtraEditors.CheckEdit();
            this.textEditWorkflowsPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmailTemplatesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditSilverlightPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditXmlPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditXslPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditTypeScriptIntellisensePath = new DevExpress.XtraEditors.TextEdit();
            this.textEditJavaScriptIntellisensePath = new DevExpress.XtraEditors.TextEdit();
            this.enumLookupEditProxyClassNamingConvention = new PRINETOR.Controls.EnumLookupEdit();
            this.enumLookupEditProxyClassGenerationMethod = new PRINETOR.Controls.EnumLookupEdit();
            this.enumLookupEditProxyClassGenerationOptions = new PRINETOR.Controls.EnumLookupEdit();
            this.TextEditTypeScriptPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditProxyClassNamingPattern = new DevExpress.XtraEditors.TextEdit();
            this.CheckEditAutoRefreshProxyClasses = new DevExpress.XtraEditors.CheckEdit();
            this.CheckEditAutoRefreshIntellisenseFiles = new DevExpress.XtraEditors.CheckEdit();
            this.TextEditProxyClassPath = new DevExpress.XtraEditors.TextEdit();
            this.EnumLookupEditMinifyCSS = new PRINETOR.Controls.EnumLookupEdit();
            this.EnumLookupEditMinifyJavaScript = new PRINETOR.Controls.EnumLookupEdit();
            this.textEditCSSPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditChartsPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditSitemapPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditWebFilesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditImagesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditJavaScriptPath = new DevExpress.XtraEditors.TextEdit();
            this.checkEditAddToCurrentSolution = new DevExpress.XtraEditors.CheckEdit();
            this.LookUpEditSolution = new DevExpress.XtraEditors.LookUpEdit();
            this.TreeListResources = new PRINETOR.Controls.Treelist();
            this.TreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TreeListColumnDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnKeyField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnParentId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RepositoryCheckEditCheckAllNodes = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupItemsToImport = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSolution = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCurrentSolution = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTree = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMinifyJavascript = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMinifyCSS = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemAutoRefreshIntellisenseFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupProxyClassGenerationOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProxyClassPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupFilePaths = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemJavascriptPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImagesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemWebFilesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSitemapPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChartsPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCSSPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemTypeScriptPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButtonAddToProject = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGenerateProxyEnumsInSeparateClasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseStronglyTypedNameForProxyClassGeneration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWorkflowsPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailTemplatesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSilverlightPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXmlPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXslPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTypeScriptIntellisensePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptIntellisensePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditTypeScriptPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyClassNamingPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditAutoRefreshProxyClasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditAutoRefreshIntellisenseFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditProxyClassPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCSSPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditChartsPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSitemapPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWebFilesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditImagesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAddToCurrentSolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditSolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEditCheckAllNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupItemsToImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentSolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinifyJavascript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinifyCSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoRefreshIntellisenseFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProxyClassGenerationOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGenerateProxyEnumsInSeparateClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilePaths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavascriptPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImagesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWebFilesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSitemapPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChartsPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCSSPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypeScriptPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditGenerateProxyEnumsInSeparateClasses);
            this.layoutControl1.Controls.Add(this.checkEditUseStronglyTypedNameForProxyClassGeneration);
            this.layoutControl1.Controls.Add(this.textEditWorkflowsPath);
            this.layoutControl1.Controls.Add(this.textEditEmailTemplatesPath);
            this.layoutControl1.Controls.Add(this.textEditSilverlightPath);
            this.layoutControl1.Controls.Add(this.textEditXmlPath);
            this.layoutControl1.Controls.Add(this.textEditXslPath);
            this.layoutControl1.Controls.Add(this.textEditTypeScriptIntellisensePath);
            this.layoutControl1.Controls.Add(this.textEditJavaScriptIntellisensePath);
            this.layoutControl1.Controls.Add(this.enumLookupEditProxyClassNamingConvention);
            this.layoutControl1.Controls.Add(this.enumLookupEditProxyClassGenerationMethod);
            this.layoutControl1.Controls.Add(this.enumLookupEditProxyClassGenerationOptions);
            this.layoutControl1.Controls.Add(this.TextEditTypeScriptPath);
            this.layoutControl1.Controls.Add(this.textEditProxyClassNamingPattern);
            this.layoutControl1.Controls.Add(this.CheckEditAutoRefreshProxyClasses);
            this.layoutControl1.Controls.Add(this.CheckEditAutoRefreshIntellisenseFiles);
            this.layoutControl1.Controls.Add(this.TextEditProxyClassPath);
            this.layoutControl1.Controls.Add(this.EnumLookupEditMinifyCSS);
            this.layoutControl1.Controls.Add(this.EnumLookupEditMinifyJavaScript);
            this.layoutControl1.Controls.Add(this.textEditCSSPath);
            this.layoutControl1.Controls.Add(this.textEditChartsPath);
            this.layoutControl1.Controls.Add(this.textEditSitemapPath);
            this.layoutControl1.Controls.Add(this.textEditWebFilesPath);
            this.layoutControl1.Controls.Add(this.textEditImagesPath);
            this.layoutControl1.Controls.Add(this.textEditJavaScriptPath);
            this.layoutControl1.Controls.Add(this.checkEditAddToCurrentSolution);
            this.layoutControl1.Controls.Add(this.LookUpEditSolution);
            this.layoutControl1.Controls.Add(this.TreeListResources);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1579, 400, 1248, 1089);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1324, 906);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditGenerateProxyEnumsInSeparateClasses
            // 
            this.checkEditGenerateProxyEnumsInSeparateClasses.Location = new System.Drawing.Point(48, 539);
            this.checkEditGenerateProxyEnumsInSeparateClasses.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditGenerateProxyEnumsInSeparateClasses.Name = "checkEditGenerateProxyEnumsInSeparateClasses";
            this.checkEditGenerateProxyEnumsInSeparateClasses.Properties.Caption = "Generate Proxy Enums in Separate Classes";
            this.checkEditGenerateProxyEnumsInSeparateClasses.Size = new System.Drawing.Size(828, 34);
            this.checkEditGenerateProxyEnumsInSeparateClasses.StyleController = this.layoutControl1;
            this.checkEditGenerateProxyEnumsInSeparateClasses.TabIndex = 56;
            // 
            // checkEditUseStronglyTypedNameForProxyClassGeneration
            // 
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.Location = new System.Drawing.Point(48, 497);
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.Name = "checkEditUseStronglyTypedNameForProxyClassGeneration";
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.Properties.Caption = "Use Strong Types for One-To-Many Relationships";
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.Size = new System.Drawing.Size(828, 34);
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.StyleController = this.layoutControl1;
            this.checkEditUseStronglyTypedNameForProxyClassGeneration.TabIndex = 55;
            // 
            // textEditWorkflowsPath
            // 
            this.textEditWorkflowsPath.Location = new System.Drawing.Point(254, 581);
            this.textEditWorkflowsPath.Margin = new System.Windows.Forms.Padding(4);
            this.textEditWorkflowsPath.Name = "textEditWorkflowsPath";
            this.textEditWorkflowsPath.Size = new System.Drawing.Size(522, 34);
            this.textEditWorkflowsPath.StyleController = this.layoutControl1;
            this.textEditWorkflowsPath.TabIndex = 50;
            // 
            // textEditEmailTemplatesPath
            // 
            this.textEditEmailTemplatesPath.Location = new System.Drawing.Point(254, 539);
            this.textEditEmailTemplatesPath.Margin = new System.Windows.Forms.Padding(4);
            this.textEditEmailTemplatesPath.Name = "textEditEmailTemplatesPath";
            this.textEditEmailTemplatesPath.Size = new System.Drawing.Size(522, 34);
            this.textEditEmailTemplatesPath.StyleController = this.layoutControl1;
            this.textEditEmailTemplatesPath.TabIndex = 49;
            // 
            // textEditSilverlightPath
            // 
            this.textEditSilverlightPath.Location = new System.Drawing.Point(254, 497);
            this.textEditSilverlightPath.Margin = new System.Windows.Forms.Padding(4);
            this.textEditSilverlightPath.Name = "textEditSilverlightPath";
            this.textEditSilverlightPath.Size = new System.Drawing.Size(522, 34);
            this.textEditSilverlightPath.StyleController = this.layoutControl1;
            this.textEditSilverlightPath.TabIndex = 48;
            // 
            // textEditXmlPath
            // 
            this.textEditXmlPath.Location = new System.Drawing.Point(254, 413);
            this.textEditXmlPath.Margin = new System.Windows.Forms.Padding(4);
            this.textEditXmlPath.Name = "textEditXmlPath";
            this.textEditXmlPath.Size = new System.Drawing.Size(522, 34);
            this.textEditXmlPath.StyleController = this.layoutControl1;
            this.textEditXmlPath.TabIndex = 47;
            // 
            // textEditXslPath
            // 
            this.textEditXslPath.Location = new System.Drawing.Point(254, 455);
            this.textEditXslPath.Margin = new System.Windows.Forms.Padding(4);
            this.textEditXslPath.Name = "textEditXslPath";
            this.textEditXslPath.Size = new System.Drawing.Size(522, 34);
            this.textEditXslPath.StyleController = this.layoutControl1;
            this.textEditXslPath.TabIndex = 46;
            // 
            // textEditTypeScriptIntellisensePath
            // 
            this.textEditTypeScriptIntellisensePath.Location = new System.Drawing.Point(254, 665);
            this.textEditTypeScriptIntellisensePath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditTypeScriptIntellisensePath.Name = "textEditTypeScriptIntellisensePath";
            this.textEditTypeScriptIntellisensePath.Size = new System.Drawing.Size(522, 34);
            this.textEditTypeScriptIntellisensePath.StyleController = this.layoutControl1;
            this.textEditTypeScriptIntellisensePath.TabIndex = 45;
            // 
            // textEditJavaScriptIntellisensePath
            // 
            this.textEditJavaScriptIntellisensePath.Location = new System.Drawing.Point(254, 623);
            this.textEditJavaScriptIntellisensePath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditJavaScriptIntellisensePath.Name = "textEditJavaScriptIntellisensePath";
            this.textEditJavaScriptIntellisensePath.Size = new System.Drawing.Size(522, 34);
            this.textEditJavaScriptIntellisensePath.StyleController = this.layoutControl1;
            this.textEditJavaScriptIntellisensePath.TabIndex = 44;
            // 
            // enumLookupEditProxyClassNamingConvention
            // 
            this.enumLookupEditProxyClassNamingConvention.Location = new System.Drawing.Point(346, 371);
            this.enumLookupEditProxyClassNamingConvention.Margin = new System.Windows.Forms.Padding(6);
            this.enumLookupEditProxyClassNamingConvention.Name = "enumLookupEditProxyClassNamingConvention";
            this.enumLookupEditProxyClassNamingConvention.Size = new System.Drawing.Size(530, 34);
            this.enumLookupEditProxyClassNamingConvention.StyleController = this.layoutControl1;
            this.enumLookupEditProxyClassNamingConvention.TabIndex = 38;
            // 
            // enumLookupEditProxyClassGenerationMethod
            // 
            this.enumLookupEditProxyClassGenerationMethod.Location = new System.Drawing.Point(346, 329);
            this.enumLookupEditProxyClassGenerationMethod.Margin = new System.Windows.Forms.Padding(6);
            this.enumLookupEditProxyClassGenerationMethod.Name = "enumLookupEditProxyClassGenerationMethod";
            this.enumLookupEditProxyClassGenerationMethod.Size = new System.Drawing.Size(530, 34);
            this.enumLookupEditProxyClassGenerationMethod.StyleController = this.layoutControl1;
            this.enumLookupEditProxyClassGenerationMethod.TabIndex = 37;
            this.enumLookupEditProxyClassGenerationMethod.EditValueChanged += new System.EventHandler(this.EnumLookupEditProxyClassGenerationMethod_EditValueChanged);
            // 
            // enumLookupEditProxyClassGenerationOptions
            // 
            this.enumLookupEditProxyClassGenerationOptions.Location = new System.Drawing.Point(346, 287);
            this.enumLookupEditProxyClassGenerationOptions.Margin = new System.Windows.Forms.Padding(6);
            this.enumLookupEditProxyClassGenerationOptions.Name = "enumLookupEditProxyClassGenerationOptions";
            this.enumLookupEditProxyClassGenerationOptions.Size = new System.Drawing.Size(530, 34);
            this.enumLookupEditProxyClassGenerationOptions.StyleController = this.layoutControl1;
            this.enumLookupEditProxyClassGenerationOptions.TabIndex = 36;
            this.enumLookupEditProxyClassGenerationOptions.EditValueChanged += new System.EventHandler(this.enumLookupEditProxyClassGenerationOptions_EditValueChanged);
            // 
            // TextEditTypeScriptPath
            // 
            this.TextEditTypeScriptPath.Location = new System.Drawing.Point(254, 161);
            this.TextEditTypeScriptPath.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditTypeScriptPath.Name = "TextEditTypeScriptPath";
            this.TextEditTypeScriptPath.Size = new System.Drawing.Size(522, 34);
            this.TextEditTypeScriptPath.StyleController = this.layoutControl1;
            this.TextEditTypeScriptPath.TabIndex = 33;
            // 
            // textEditProxyClassNamingPattern
            // 
            this.textEditProxyClassNamingPattern.Location = new System.Drawing.Point(346, 413);
            this.textEditProxyClassNamingPattern.Margin = new System.Windows.Forms.Padding(6);
            this.textEditProxyClassNamingPattern.Name = "textEditProxyClassNamingPattern";
            this.textEditProxyClassNamingPattern.Size = new System.Drawing.Size(530, 34);
            this.textEditProxyClassNamingPattern.StyleController = this.layoutControl1;
            this.textEditProxyClassNamingPattern.TabIndex = 32;
            // 
            // CheckEditAutoRefreshProxyClasses
            // 
            this.CheckEditAutoRefreshProxyClasses.Location = new System.Drawing.Point(48, 245);
            this.CheckEditAutoRefreshProxyClasses.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditAutoRefreshProxyClasses.Name = "CheckEditAutoRefreshProxyClasses";
            this.CheckEditAutoRefreshProxyClasses.Properties.Caption = "Auto refresh Proxy Classes when metadata changes";
            this.CheckEditAutoRefreshProxyClasses.Size = new System.Drawing.Size(828, 34);
            this.CheckEditAutoRefreshProxyClasses.StyleController = this.layoutControl1;
            this.CheckEditAutoRefreshProxyClasses.TabIndex = 31;
            // 
            // CheckEditAutoRefreshIntellisenseFiles
            // 
            this.CheckEditAutoRefreshIntellisenseFiles.Location = new System.Drawing.Point(48, 203);
            this.CheckEditAutoRefreshIntellisenseFiles.Margin = new System.Windows.Forms.Padding(6);
            this.CheckEditAutoRefreshIntellisenseFiles.Name = "CheckEditAutoRefreshIntellisenseFiles";
            this.CheckEditAutoRefreshIntellisenseFiles.Properties.Caption = "Auto refresh Intellisense Files when linked form changes";
            this.CheckEditAutoRefreshIntellisenseFiles.Size = new System.Drawing.Size(828, 34);
            this.CheckEditAutoRefreshIntellisenseFiles.StyleController = this.layoutControl1;
            this.CheckEditAutoRefreshIntellisenseFiles.TabIndex = 30;
            // 
            // TextEditProxyClassPath
            // 
            this.TextEditProxyClassPath.Location = new System.Drawing.Point(346, 455);
            this.TextEditProxyClassPath.Margin = new System.Windows.Forms.Padding(6);
            this.TextEditProxyClassPath.Name = "TextEditProxyClassPath";
            this.TextEditProxyClassPath.Size = new System.Drawing.Size(530, 34);
            this.TextEditProxyClassPath.StyleController = this.layoutControl1;
            this.TextEditProxyClassPath.TabIndex = 29;
            // 
            // EnumLookupEditMinifyCSS
            // 
            this.EnumLookupEditMinifyCSS.Location = new System.Drawing.Point(346, 161);
            this.EnumLookupEditMinifyCSS.Margin = new System.Windows.Forms.Padding(6);
            this.EnumLookupEditMinifyCSS.Name = "EnumLookupEditMinifyCSS";
            this.EnumLookupEditMinifyCSS.Size = new System.Drawing.Size(530, 34);
            this.EnumLookupEditMinifyCSS.StyleController = this.layoutControl1;
            this.EnumLookupEditMinifyCSS.TabIndex = 28;
            // 
            // EnumLookupEditMinifyJavaScript
            // 
            this.EnumLookupEditMinifyJavaScript.Location = new System.Drawing.Point(346, 119);
            this.EnumLookupEditMinifyJavaScript.Margin = new System.Windows.Forms.Padding(6);
            this.EnumLookupEditMinifyJavaScript.Name = "EnumLookupEditMinifyJavaScript";
            this.EnumLookupEditMinifyJavaScript.Size = new System.Drawing.Size(530, 34);
            this.EnumLookupEditMinifyJavaScript.StyleController = this.layoutControl1;
            this.EnumLookupEditMinifyJavaScript.TabIndex = 27;
            // 
            // textEditCSSPath
            // 
            this.textEditCSSPath.Location = new System.Drawing.Point(254, 371);
            this.textEditCSSPath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditCSSPath.Name = "textEditCSSPath";
            this.textEditCSSPath.Size = new System.Drawing.Size(522, 34);
            this.textEditCSSPath.StyleController = this.layoutControl1;
            this.textEditCSSPath.TabIndex = 26;
            // 
            // textEditChartsPath
            // 
            this.textEditChartsPath.Location = new System.Drawing.Point(254, 329);
            this.textEditChartsPath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditChartsPath.Name = "textEditChartsPath";
            this.textEditChartsPath.Size = new System.Drawing.Size(522, 34);
            this.textEditChartsPath.StyleController = this.layoutControl1;
            this.textEditChartsPath.TabIndex = 25;
            // 
            // textEditSitemapPath
            // 
            this.textEditSitemapPath.Location = new System.Drawing.Point(254, 287);
            this.textEditSitemapPath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditSitemapPath.Name = "textEditSitemapPath";
            this.textEditSitemapPath.Size = new System.Drawing.Size(522, 34);
            this.textEditSitemapPath.StyleController = this.layoutControl1;
            this.textEditSitemapPath.TabIndex = 24;
            // 
            // textEditWebFilesPath
            // 
            this.textEditWebFilesPath.Location = new System.Drawing.Point(254, 245);
            this.textEditWebFilesPath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditWebFilesPath.Name = "textEditWebFilesPath";
            this.textEditWebFilesPath.Size = new System.Drawing.Size(522, 34);
            this.textEditWebFilesPath.StyleController = this.layoutControl1;
            this.textEditWebFilesPath.TabIndex = 23;
            // 
            // textEditImagesPath
            // 
            this.textEditImagesPath.Location = new System.Drawing.Point(254, 203);
            this.textEditImagesPath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditImagesPath.Name = "textEditImagesPath";
            this.textEditImagesPath.Size = new System.Drawing.Size(522, 34);
            this.textEditImagesPath.StyleController = this.layoutControl1;
            this.textEditImagesPath.TabIndex = 22;
            // 
            // textEditJavaScriptPath
            // 
            this.textEditJavaScriptPath.Location = new System.Drawing.Point(254, 119);
            this.textEditJavaScriptPath.Margin = new System.Windows.Forms.Padding(6);
            this.textEditJavaScriptPath.Name = "textEditJavaScriptPath";
            this.textEditJavaScriptPath.Size = new System.Drawing.Size(522, 34);
            this.textEditJavaScriptPath.StyleController = this.layoutControl1;
            this.textEditJavaScriptPath.TabIndex = 21;
            // 
            // checkEditAddToCurrentSolution
            // 
            this.checkEditAddToCurrentSolution.EditValue = true;
            this.checkEditAddToCurrentSolution.Location = new System.Drawing.Point(48, 161);
            this.checkEditAddToCurrentSolution.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditAddToCurrentSolution.Name = "checkEditAddToCurrentSolution";
            this.checkEditAddToCurrentSolution.Properties.Caption = "checkEdit1";
            this.checkEditAddToCurrentSolution.Size = new System.Drawing.Size(1228, 34);
            this.checkEditAddToCurrentSolution.StyleController = this.layoutControl1;
            this.checkEditAddToCurrentSolution.TabIndex = 8;
            // 
            // LookUpEditSolution
            // 
            this.LookUpEditSolution.Location = new System.Drawing.Point(128, 119);
            this.LookUpEditSolution.Margin = new System.Windows.Forms.Padding(6);
            this.LookUpEditSolution.Name = "LookUpEditSolution";
            this.LookUpEditSolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpEditSolution.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Version", "Version"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PublisherName", "Publisher"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PublisherPrefix", "Prefix")});
            this.LookUpEditSolution.Properties.DisplayMember = "DisplayName";
            this.LookUpEditSolution.Properties.NullText = "[Please select a solution]";
            this.LookUpEditSolution.Size = new System.Drawing.Size(694, 34);
            this.LookUpEditSolution.StyleController = this.layoutControl1;
            this.LookUpEditSolution.TabIndex = 7;
            this.LookUpEditSolution.GetNotInListValue += new DevExpress.XtraEditors.Controls.GetNotInListValueEventHandler(this.LookUpEditSolution_GetNotInListValue);
            this.LookUpEditSolution.EditValueChanged += new System.EventHandler(this.LookUpEditSolution_EditValueChanged);
            // 
            // TreeListResources
            // 
            this.TreeListResources.AllowCheckAll = false;
            this.TreeListResources.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeListColumnName,
            this.TreeListColumnDescription,
            this.treeListColumnKeyField,
            this.treeListColumnParentId});
            this.TreeListResources.EmptyRecordsetText = "No Records Available";
            this.TreeListResources.KeyFieldName = "Id";
            this.TreeListResources.Location = new System.Drawing.Point(48, 203);
            this.TreeListResources.Margin = new System.Windows.Forms.Padding(6);
            this.TreeListResources.Name = "TreeListResources";
            this.TreeListResources.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.TreeListResources.OptionsBehavior.EnableFiltering = true;
            this.TreeListResources.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this.TreeListResources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeListResources.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.TreeListResources.OptionsSelection.MultiSelect = true;
            this.TreeListResources.OptionsView.ShowAutoFilterRow = true;
            this.TreeListResources.OptionsView.ShowCheckBoxes = true;
            this.TreeListResources.OptionsView.ShowHorzLines = false;
            this.TreeListResources.OptionsView.ShowIndicator = false;
            this.TreeListResources.OptionsView.ShowSummaryFooter = true;
            this.TreeListResources.OptionsView.ShowVertLines = false;
            this.TreeListResources.ParentFieldName = "ParentId";
            this.TreeListResources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryCheckEditCheckAllNodes});
            this.TreeListResources.Size = new System.Drawing.Size(1228, 655);
            this.TreeListResources.TabIndex = 1;
            this.TreeListResources.GetCustomSummaryValue += new DevExpress.XtraTreeList.GetCustomSummaryValueEventHandler(this.TreeListResources_GetCustomSummaryValue);
            this.TreeListResources.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.TreeListResources_BeforeCheckNode);
            this.TreeListResources.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.TreeListResources_AfterCheckNode);
            this.TreeListResources.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList1_CustomDrawNodeCheckBox);
            // 
            // TreeListColumnName
            // 
            this.TreeListColumnName.Caption = "Name";
            this.TreeListColumnName.FieldName = "Name";
            this.TreeListColumnName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.TreeListColumnName.MinWidth = 47;
            this.TreeListColumnName.Name = "TreeListColumnName";
            this.TreeListColumnName.OptionsColumn.AllowEdit = false;
            this.TreeListColumnName.OptionsColumn.AllowFocus = false;
            this.TreeListColumnName.OptionsColumn.ReadOnly = true;
            this.TreeListColumnName.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.TreeListColumnName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.TreeListColumnName.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Custom;
            this.TreeListColumnName.SummaryFooterStrFormat = "{0} Selected";
            this.TreeListColumnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.TreeListColumnName.Visible = true;
            this.TreeListColumnName.VisibleIndex = 0;
            this.TreeListColumnName.Width = 306;
            // 
            // TreeListColumnDescription
            // 
            this.TreeListColumnDescription.Caption = "Description";
            this.TreeListColumnDescription.FieldName = "Description";
            this.TreeListColumnDescription.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.TreeListColumnDescription.Name = "TreeListColumnDescription";
            this.TreeListColumnDescription.OptionsColumn.AllowEdit = false;
            this.TreeListColumnDescription.OptionsColumn.AllowFocus = false;
            this.TreeListColumnDescription.OptionsColumn.ReadOnly = true;
            this.TreeListColumnDescription.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.TreeListColumnDescription.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.TreeListColumnDescription.Visible = true;
            this.TreeListColumnDescription.VisibleIndex = 1;
            this.TreeListColumnDescription.Width = 292;
            // 
            // treeListColumnKeyField
            // 
            this.treeListColumnKeyField.Caption = "Id";
            this.treeListColumnKeyField.FieldName = "Id";
            this.treeListColumnKeyField.Name = "treeListColumnKeyField";
            // 
            // treeListColumnParentId
            // 
            this.treeListColumnParentId.Caption = "Parent Id";
            this.treeListColumnParentId.FieldName = "ParentId";
            this.treeListColumnParentId.Name = "treeListColumnParentId";
            // 
            // RepositoryCheckEditCheckAllNodes
            // 
            this.RepositoryCheckEditCheckAllNodes.AutoHeight = false;
            this.RepositoryCheckEditCheckAllNodes.Caption = "Check";
            this.RepositoryCheckEditCheckAllNodes.Name = "RepositoryCheckEditCheckAllNodes";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1324, 906);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 28);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupItemsToImport;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1284, 838);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupItemsToImport,
            this.layoutControlGroupOptions,
            this.layoutControlGroupFilePaths});
            // 
            // layoutControlGroupItemsToImport
            // 
            this.layoutControlGroupItemsToImport.CustomizationFormText = "Items to import";
            this.layoutControlGroupItemsToImport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSolution,
            this.layoutControlItemCurrentSolution,
            this.layoutControlItemTree,
            this.emptySpaceItem3});
            this.layoutControlGroupItemsToImport.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupItemsToImport.Name = "layoutControlGroupItemsToImport";
            this.layoutControlGroupItemsToImport.Size = new System.Drawing.Size(1236, 747);
            this.layoutControlGroupItemsToImport.Text = "Items to import";
            // 
            // layoutControlItemSolution
            // 
            this.layoutControlItemSolution.Control = this.LookUpEditSolution;
            this.layoutControlItemSolution.CustomizationFormText = "Solution";
            this.layoutControlItemSolution.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSolution.Name = "layoutControlItemSolution";
            this.layoutControlItemSolution.Size = new System.Drawing.Size(782, 42);
            this.layoutControlItemSolution.Text = "Solution";
            this.layoutControlItemSolution.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemSolution.TextSize = new System.Drawing.Size(75, 25);
            this.layoutControlItemSolution.TextToControlDistance = 5;
            // 
            // layoutControlItemCurrentSolution
            // 
            this.layoutControlItemCurrentSolution.Control = this.checkEditAddToCurrentSolution;
            this.layoutControlItemCurrentSolution.CustomizationFormText = "layoutControlItemCurrentSolution";
            this.layoutControlItemCurrentSolution.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemCurrentSolution.Name = "layoutControlItemCurrentSolution";
            this.layoutControlItemCurrentSolution.Size = new System.Drawing.Size(1236, 42);
            this.layoutControlItemCurrentSolution.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCurrentSolution.TextVisible = false;
            // 
            // layoutControlItemTree
            // 
            this.layoutControlItemTree.Control = this.TreeListResources;
            this.layoutControlItemTree.CustomizationFormText = "layoutControlItemTree";
            this.layoutControlItemTree.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemTree.Name = "layoutControlItemTree";
            this.layoutControlItemTree.Size = new System.Drawing.Size(1236, 663);
            this.layoutControlItemTree.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTree.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(782, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(454, 42);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupOptions
            // 
            this.layoutControlGroupOptions.CustomizationFormText = "Options";
            this.layoutControlGroupOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMinifyJavascript,
            this.layoutControlItemMinifyCSS,
            this.emptySpaceItem1,
            this.layoutControlItemAutoRefreshIntellisenseFiles,
            this.layoutControlItem22,
            this.emptySpaceItem4,
            this.layoutControlItem3,
            this.layoutControlGroupProxyClassGenerationOptions});
            this.layoutControlGroupOptions.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupOptions.Name = "layoutControlGroupOptions";
            this.layoutControlGroupOptions.Size = new System.Drawing.Size(1236, 747);
            this.layoutControlGroupOptions.Text = "Options";
            // 
            // layoutControlItemMinifyJavascript
            // 
            this.layoutControlItemMinifyJavascript.Control = this.EnumLookupEditMinifyJavaScript;
            this.layoutControlItemMinifyJavascript.CustomizationFormText = "Minify JavaScript";
            this.layoutControlItemMinifyJavascript.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMinifyJavascript.Name = "layoutControlItemMinifyJavascript";
            this.layoutControlItemMinifyJavascript.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItemMinifyJavascript.Text = "Minify JavaScript";
            this.layoutControlItemMinifyJavascript.TextSize = new System.Drawing.Size(295, 25);
            // 
            // layoutControlItemMinifyCSS
            // 
            this.layoutControlItemMinifyCSS.Control = this.EnumLookupEditMinifyCSS;
            this.layoutControlItemMinifyCSS.CustomizationFormText = "Minify CSS";
            this.layoutControlItemMinifyCSS.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemMinifyCSS.Name = "layoutControlItemMinifyCSS";
            this.layoutControlItemMinifyCSS.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItemMinifyCSS.Text = "Minify CSS";
            this.layoutControlItemMinifyCSS.TextSize = new System.Drawing.Size(295, 25);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(836, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(400, 747);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemAutoRefreshIntellisenseFiles
            // 
            this.layoutControlItemAutoRefreshIntellisenseFiles.Control = this.CheckEditAutoRefreshIntellisenseFiles;
            this.layoutControlItemAutoRefreshIntellisenseFiles.CustomizationFormText = "layoutControlItemAutoRefreshIntellisenseFiles";
            this.layoutControlItemAutoRefreshIntellisenseFiles.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemAutoRefreshIntellisenseFiles.Name = "layoutControlItemAutoRefreshIntellisenseFiles";
            this.layoutControlItemAutoRefreshIntellisenseFiles.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItemAutoRefreshIntellisenseFiles.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoRefreshIntellisenseFiles.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.CheckEditAutoRefreshProxyClasses;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 462);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(836, 285);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.enumLookupEditProxyClassGenerationOptions;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItem3.Text = "Proxy Class Options";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(295, 25);
            // 
            // layoutControlGroupProxyClassGenerationOptions
            // 
            this.layoutControlGroupProxyClassGenerationOptions.GroupBordersVisible = false;
            this.layoutControlGroupProxyClassGenerationOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItemProxyClassPath,
            this.layoutControlItem11,
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses});
            this.layoutControlGroupProxyClassGenerationOptions.Location = new System.Drawing.Point(0, 210);
            this.layoutControlGroupProxyClassGenerationOptions.Name = "layoutControlGroupProxyClassGenerationOptions";
            this.layoutControlGroupProxyClassGenerationOptions.Size = new System.Drawing.Size(836, 252);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEditProxyClassNamingPattern;
            this.layoutControlItem13.CustomizationFormText = "Proxy Class Naming Pattern";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItem13.Text = "Proxy Class Naming Pattern";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(295, 25);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.enumLookupEditProxyClassGenerationMethod;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItem4.Text = "Proxy Class Generation Method";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(295, 25);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.enumLookupEditProxyClassNamingConvention;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItem1.Text = "Proxy Class Naming Convention";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(295, 25);
            // 
            // layoutControlItemProxyClassPath
            // 
            this.layoutControlItemProxyClassPath.Control = this.TextEditProxyClassPath;
            this.layoutControlItemProxyClassPath.CustomizationFormText = "Proxy Class Path";
            this.layoutControlItemProxyClassPath.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItemProxyClassPath.Name = "layoutControlItemProxyClassPath";
            this.layoutControlItemProxyClassPath.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItemProxyClassPath.Text = "Proxy Class Path";
            this.layoutControlItemProxyClassPath.TextSize = new System.Drawing.Size(295, 25);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditUseStronglyTypedNameForProxyClassGeneration;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItemGenerateProxyEnumsInSeparateClasses
            // 
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Control = this.checkEditGenerateProxyEnumsInSeparateClasses;
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Location = new System.Drawing.Point(0, 210);
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Name = "layoutControlItemGenerateProxyEnumsInSeparateClasses";
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Size = new System.Drawing.Size(836, 42);
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Text = "None";
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.TextVisible = false;
            // 
            // layoutControlGroupFilePaths
            // 
            this.layoutControlGroupFilePaths.CustomizationFormText = "File Paths";
            this.layoutControlGroupFilePaths.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemJavascriptPath,
            this.layoutControlItemImagesPath,
            this.layoutControlItemWebFilesPath,
            this.layoutControlItemSitemapPath,
            this.layoutControlItemChartsPath,
            this.layoutControlItemCSSPath,
            this.emptySpaceItem2,
            this.layoutControlItemTypeScriptPath,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroupFilePaths.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFilePaths.Name = "layoutControlGroupFilePaths";
            this.layoutControlGroupFilePaths.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroupFilePaths.Size = new System.Drawing.Size(1236, 747);
            this.layoutControlGroupFilePaths.Text = "File Paths";
            // 
            // layoutControlItemJavascriptPath
            // 
            this.layoutControlItemJavascriptPath.Control = this.textEditJavaScriptPath;
            this.layoutControlItemJavascriptPath.CustomizationFormText = "JavaScript Path";
            this.layoutControlItemJavascriptPath.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemJavascriptPath.Name = "layoutControlItemJavascriptPath";
            this.layoutControlItemJavascriptPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemJavascriptPath.Text = "JavaScript Path";
            this.layoutControlItemJavascriptPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItemImagesPath
            // 
            this.layoutControlItemImagesPath.Control = this.textEditImagesPath;
            this.layoutControlItemImagesPath.CustomizationFormText = "Images Path";
            this.layoutControlItemImagesPath.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItemImagesPath.Name = "layoutControlItemImagesPath";
            this.layoutControlItemImagesPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemImagesPath.Text = "Images Path";
            this.layoutControlItemImagesPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItemWebFilesPath
            // 
            this.layoutControlItemWebFilesPath.Control = this.textEditWebFilesPath;
            this.layoutControlItemWebFilesPath.CustomizationFormText = "Web Files Path";
            this.layoutControlItemWebFilesPath.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItemWebFilesPath.Name = "layoutControlItemWebFilesPath";
            this.layoutControlItemWebFilesPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemWebFilesPath.Text = "Web Files Path";
            this.layoutControlItemWebFilesPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItemSitemapPath
            // 
            this.layoutControlItemSitemapPath.Control = this.textEditSitemapPath;
            this.layoutControlItemSitemapPath.CustomizationFormText = "Sitemap Path";
            this.layoutControlItemSitemapPath.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItemSitemapPath.Name = "layoutControlItemSitemapPath";
            this.layoutControlItemSitemapPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemSitemapPath.Text = "Sitemap Path";
            this.layoutControlItemSitemapPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItemChartsPath
            // 
            this.layoutControlItemChartsPath.Control = this.textEditChartsPath;
            this.layoutControlItemChartsPath.CustomizationFormText = "Charts Path";
            this.layoutControlItemChartsPath.Location = new System.Drawing.Point(0, 210);
            this.layoutControlItemChartsPath.Name = "layoutControlItemChartsPath";
            this.layoutControlItemChartsPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemChartsPath.Text = "Charts Path";
            this.layoutControlItemChartsPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItemCSSPath
            // 
            this.layoutControlItemCSSPath.Control = this.textEditCSSPath;
            this.layoutControlItemCSSPath.CustomizationFormText = "CSS Path";
            this.layoutControlItemCSSPath.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItemCSSPath.Name = "layoutControlItemCSSPath";
            this.layoutControlItemCSSPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemCSSPath.Text = "CSS Path";
            this.layoutControlItemCSSPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(736, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(500, 747);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemTypeScriptPath
            // 
            this.layoutControlItemTypeScriptPath.Control = this.TextEditTypeScriptPath;
            this.layoutControlItemTypeScriptPath.CustomizationFormText = "TypeScript Path";
            this.layoutControlItemTypeScriptPath.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItemTypeScriptPath.Name = "layoutControlItemTypeScriptPath";
            this.layoutControlItemTypeScriptPath.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItemTypeScriptPath.Text = "TypeScript Path";
            this.layoutControlItemTypeScriptPath.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditJavaScriptIntellisensePath;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 504);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItem2.Text = "JS Intellisense Path";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditTypeScriptIntellisensePath;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 546);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(736, 201);
            this.layoutControlItem5.Text = "TS Intellisense Path";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEditXslPath;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 336);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItem6.Text = "Xsl Path";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEditXmlPath;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 294);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItem7.Text = "Xml Path";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEditSilverlightPath;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 378);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItem8.Text = "Silverlight (Xap) Path";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEditEmailTemplatesPath;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 420);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItem9.Text = "Email Templates Path";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEditWorkflowsPath;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 462);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(736, 42);
            this.layoutControlItem10.Text = "Workflows Path";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(203, 25);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1284, 28);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.CustomizationFormText = "Please select any existing items to import into the current project.";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(1284, 28);
            this.simpleLabelItem1.Text = "Please select any existing items to import into the current project.";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(50, 20);
            // 
            // groupControl1
            // 
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(6);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(1324, 973);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "groupControl1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 256F));
            this.tableLayoutPanel1.Controls.Add(this.simpleButtonAddToProject, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleButtonCancel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 906);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1324, 67);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // simpleButtonAddToProject
            // 
            this.simpleButtonAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonAddToProject.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButtonAddToProject.Appearance.Options.UseFont = true;
            this.simpleButtonAddToProject.Location = new System.Drawing.Point(1082, 6);
            this.simpleButtonAddToProject.Margin = new System.Windows.Forms.Padding(14, 6, 6, 6);
            this.simpleButtonAddToProject.Name = "simpleButtonAddToProject";
            this.simpleButtonAddToProject.Size = new System.Drawing.Size(220, 55);
            this.simpleButtonAddToProject.TabIndex = 0;
            this.simpleButtonAddToProject.Text = "Add to Project";
            this.simpleButtonAddToProject.Click += async (sender, e) => await this.OkButton_Click();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonCancel.Location = new System.Drawing.Point(912, 6);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(150, 55);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // frmAddProjectItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1324, 973);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmAddProjectItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Items to Project from CRM";
            this.Load += new System.EventHandler(this.frmAddProjectItems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGenerateProxyEnumsInSeparateClasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseStronglyTypedNameForProxyClassGeneration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWorkflowsPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailTemplatesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSilverlightPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXmlPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXslPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTypeScriptIntellisensePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptIntellisensePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditTypeScriptPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyClassNamingPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditAutoRefreshProxyClasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEditAutoRefreshIntellisenseFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditProxyClassPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCSSPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditChartsPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSitemapPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWebFilesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditImagesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAddToCurrentSolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEditSolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEditCheckAllNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupItemsToImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentSolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinifyJavascript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinifyCSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoRefreshIntellisenseFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProxyClassGenerationOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGenerateProxyEnumsInSeparateClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFilePaths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavascriptPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImagesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWebFilesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSitemapPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChartsPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCSSPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypeScriptPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
