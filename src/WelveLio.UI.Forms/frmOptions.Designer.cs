namespace WelveLio.UI.Forms
{
    partial class frmOptions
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
            this.checkEditPromptToLogon = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCheckOutXrmToolkitFile = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAutoFormatJavaScript = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCachePluginAssemblies = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAutoPublishFilesOnSave = new DevExpress.XtraEditors.CheckEdit();
            this.textEditJavaScriptsPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditTypeScriptsPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditCSSPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditWebFilesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditXmlPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditXslPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditImagesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditSilverlightPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditChartsPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditSitemapPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmailTemplatesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditProcessesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditProxyClassesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditJavaScriptIntellisenseSubDirectoryPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditTypeScriptIntellisenseSubDirectoryPath = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEditJavaScriptMinification = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEditCSSMinification = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEditProxyClassNamingConvention = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEditProxyClassNamingPattern = new DevExpress.XtraEditors.TextEdit();
            this.textEditServiceContextName = new DevExpress.XtraEditors.TextEdit();
            this.textEditEnumsFileName = new DevExpress.XtraEditors.TextEdit();
            this.textEditProxyEnumClassesPath = new DevExpress.XtraEditors.TextEdit();
            this.textEditBaseProxyClassFileName = new DevExpress.XtraEditors.TextEdit();
            this.textEditBaseProxyClassRelativePath = new DevExpress.XtraEditors.TextEdit();
            this.checkEditGenerateProxyEnumsInSeparateClasses = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAutoRefreshProxyClasses = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAutoRefreshIntellisenseFiles = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupGeneral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupFolders = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupMinification = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupProxyClasses = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPromptToLogon = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckOutXrmToolkitFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAutoFormatJavaScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCachePluginAssemblies = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAutoPublishFilesOnSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemJavaScriptsPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTypeScriptsPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCSSPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemWebFilesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemXmlPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemXslPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImagesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSilverlightPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChartsPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSitemapPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEmailTemplatesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProcessesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProxyClassesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemJavaScriptMinification = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCSSMinification = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProxyClassNamingConvention = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProxyClassNamingPattern = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemServiceContextName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEnumsFileName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProxyEnumClassesPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBaseProxyClassFileName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBaseProxyClassRelativePath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAutoRefreshProxyClasses = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAutoRefreshIntellisenseFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPromptToLogon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckOutXrmToolkitFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoFormatJavaScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCachePluginAssemblies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoPublishFilesOnSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptsPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTypeScriptsPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCSSPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWebFilesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXmlPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXslPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditImagesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSilverlightPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditChartsPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSitemapPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailTemplatesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProcessesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyClassesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptIntellisenseSubDirectoryPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTypeScriptIntellisenseSubDirectoryPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditJavaScriptMinification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditCSSMinification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditProxyClassNamingConvention.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyClassNamingPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServiceContextName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEnumsFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyEnumClassesPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBaseProxyClassFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBaseProxyClassRelativePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGenerateProxyEnumsInSeparateClasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoRefreshProxyClasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoRefreshIntellisenseFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMinification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProxyClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPromptToLogon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckOutXrmToolkitFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoFormatJavaScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCachePluginAssemblies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoPublishFilesOnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavaScriptsPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypeScriptsPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCSSPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWebFilesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemXmlPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemXslPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImagesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSilverlightPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChartsPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSitemapPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmailTemplatesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProcessesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavaScriptMinification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCSSMinification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassNamingConvention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassNamingPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemServiceContextName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnumsFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyEnumClassesPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaseProxyClassFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaseProxyClassRelativePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGenerateProxyEnumsInSeparateClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoRefreshProxyClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoRefreshIntellisenseFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditPromptToLogon);
            this.layoutControl1.Controls.Add(this.checkEditCheckOutXrmToolkitFile);
            this.layoutControl1.Controls.Add(this.checkEditAutoFormatJavaScript);
            this.layoutControl1.Controls.Add(this.checkEditCachePluginAssemblies);
            this.layoutControl1.Controls.Add(this.checkEditAutoPublishFilesOnSave);
            this.layoutControl1.Controls.Add(this.textEditJavaScriptsPath);
            this.layoutControl1.Controls.Add(this.textEditTypeScriptsPath);
            this.layoutControl1.Controls.Add(this.textEditCSSPath);
            this.layoutControl1.Controls.Add(this.textEditWebFilesPath);
            this.layoutControl1.Controls.Add(this.textEditXmlPath);
            this.layoutControl1.Controls.Add(this.textEditXslPath);
            this.layoutControl1.Controls.Add(this.textEditImagesPath);
            this.layoutControl1.Controls.Add(this.textEditSilverlightPath);
            this.layoutControl1.Controls.Add(this.textEditChartsPath);
            this.layoutControl1.Controls.Add(this.textEditSitemapPath);
            this.layoutControl1.Controls.Add(this.textEditEmailTemplatesPath);
            this.layoutControl1.Controls.Add(this.textEditProcessesPath);
            this.layoutControl1.Controls.Add(this.textEditProxyClassesPath);
            this.layoutControl1.Controls.Add(this.textEditJavaScriptIntellisenseSubDirectoryPath);
            this.layoutControl1.Controls.Add(this.textEditTypeScriptIntellisenseSubDirectoryPath);
            this.layoutControl1.Controls.Add(this.imageComboBoxEditJavaScriptMinification);
            this.layoutControl1.Controls.Add(this.imageComboBoxEditCSSMinification);
            this.layoutControl1.Controls.Add(this.imageComboBoxEditProxyClassNamingConvention);
            this.layoutControl1.Controls.Add(this.textEditProxyClassNamingPattern);
            this.layoutControl1.Controls.Add(this.textEditServiceContextName);
            this.layoutControl1.Controls.Add(this.textEditEnumsFileName);
            this.layoutControl1.Controls.Add(this.textEditProxyEnumClassesPath);
            this.layoutControl1.Controls.Add(this.textEditBaseProxyClassFileName);
            this.layoutControl1.Controls.Add(this.textEditBaseProxyClassRelativePath);
            this.layoutControl1.Controls.Add(this.checkEditGenerateProxyEnumsInSeparateClasses);
            this.layoutControl1.Controls.Add(this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities);
            this.layoutControl1.Controls.Add(this.checkEditAutoRefreshProxyClasses);
            this.layoutControl1.Controls.Add(this.checkEditAutoRefreshIntellisenseFiles);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(564, 484);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditPromptToLogon
            // 
            this.checkEditPromptToLogon.Location = new System.Drawing.Point(24, 46);
            this.checkEditPromptToLogon.Name = "checkEditPromptToLogon";
            this.checkEditPromptToLogon.Properties.Caption = "Ask to log on to the organization when a linked solution is opened";
            this.checkEditPromptToLogon.Size = new System.Drawing.Size(496, 20);
            this.checkEditPromptToLogon.StyleController = this.layoutControl1;
            this.checkEditPromptToLogon.TabIndex = 0;
            // 
            // checkEditCheckOutXrmToolkitFile
            // 
            this.checkEditCheckOutXrmToolkitFile.Location = new System.Drawing.Point(24, 70);
            this.checkEditCheckOutXrmToolkitFile.Name = "checkEditCheckOutXrmToolkitFile";
            this.checkEditCheckOutXrmToolkitFile.Properties.Caption = "Check the XrmToolkit file out of source control before changing it";
            this.checkEditCheckOutXrmToolkitFile.Size = new System.Drawing.Size(496, 20);
            this.checkEditCheckOutXrmToolkitFile.StyleController = this.layoutControl1;
            this.checkEditCheckOutXrmToolkitFile.TabIndex = 1;
            // 
            // checkEditAutoFormatJavaScript
            // 
            this.checkEditAutoFormatJavaScript.Location = new System.Drawing.Point(24, 94);
            this.checkEditAutoFormatJavaScript.Name = "checkEditAutoFormatJavaScript";
            this.checkEditAutoFormatJavaScript.Properties.Caption = "Format JavaScript downloaded from CRM";
            this.checkEditAutoFormatJavaScript.Size = new System.Drawing.Size(496, 20);
            this.checkEditAutoFormatJavaScript.StyleController = this.layoutControl1;
            this.checkEditAutoFormatJavaScript.TabIndex = 2;
            // 
            // checkEditCachePluginAssemblies
            // 
            this.checkEditCachePluginAssemblies.Location = new System.Drawing.Point(24, 118);
            this.checkEditCachePluginAssemblies.Name = "checkEditCachePluginAssemblies";
            this.checkEditCachePluginAssemblies.Properties.Caption = "Keep a copy of each registered plug-in assembly on disk";
            this.checkEditCachePluginAssemblies.Size = new System.Drawing.Size(496, 20);
            this.checkEditCachePluginAssemblies.StyleController = this.layoutControl1;
            this.checkEditCachePluginAssemblies.TabIndex = 3;
            // 
            // checkEditAutoPublishFilesOnSave
            // 
            this.checkEditAutoPublishFilesOnSave.Location = new System.Drawing.Point(24, 142);
            this.checkEditAutoPublishFilesOnSave.Name = "checkEditAutoPublishFilesOnSave";
            this.checkEditAutoPublishFilesOnSave.Properties.Caption = "Publish a linked web resource or report to CRM when it is saved";
            this.checkEditAutoPublishFilesOnSave.Size = new System.Drawing.Size(496, 20);
            this.checkEditAutoPublishFilesOnSave.StyleController = this.layoutControl1;
            this.checkEditAutoPublishFilesOnSave.TabIndex = 4;
            // 
            // textEditJavaScriptsPath
            // 
            this.textEditJavaScriptsPath.Location = new System.Drawing.Point(24, 46);
            this.textEditJavaScriptsPath.Name = "textEditJavaScriptsPath";
            this.textEditJavaScriptsPath.Size = new System.Drawing.Size(496, 20);
            this.textEditJavaScriptsPath.StyleController = this.layoutControl1;
            this.textEditJavaScriptsPath.TabIndex = 4;
            // 
            // textEditTypeScriptsPath
            // 
            this.textEditTypeScriptsPath.Location = new System.Drawing.Point(24, 70);
            this.textEditTypeScriptsPath.Name = "textEditTypeScriptsPath";
            this.textEditTypeScriptsPath.Size = new System.Drawing.Size(496, 20);
            this.textEditTypeScriptsPath.StyleController = this.layoutControl1;
            this.textEditTypeScriptsPath.TabIndex = 5;
            // 
            // textEditCSSPath
            // 
            this.textEditCSSPath.Location = new System.Drawing.Point(24, 94);
            this.textEditCSSPath.Name = "textEditCSSPath";
            this.textEditCSSPath.Size = new System.Drawing.Size(496, 20);
            this.textEditCSSPath.StyleController = this.layoutControl1;
            this.textEditCSSPath.TabIndex = 6;
            // 
            // textEditWebFilesPath
            // 
            this.textEditWebFilesPath.Location = new System.Drawing.Point(24, 118);
            this.textEditWebFilesPath.Name = "textEditWebFilesPath";
            this.textEditWebFilesPath.Size = new System.Drawing.Size(496, 20);
            this.textEditWebFilesPath.StyleController = this.layoutControl1;
            this.textEditWebFilesPath.TabIndex = 7;
            // 
            // textEditXmlPath
            // 
            this.textEditXmlPath.Location = new System.Drawing.Point(24, 142);
            this.textEditXmlPath.Name = "textEditXmlPath";
            this.textEditXmlPath.Size = new System.Drawing.Size(496, 20);
            this.textEditXmlPath.StyleController = this.layoutControl1;
            this.textEditXmlPath.TabIndex = 8;
            // 
            // textEditXslPath
            // 
            this.textEditXslPath.Location = new System.Drawing.Point(24, 166);
            this.textEditXslPath.Name = "textEditXslPath";
            this.textEditXslPath.Size = new System.Drawing.Size(496, 20);
            this.textEditXslPath.StyleController = this.layoutControl1;
            this.textEditXslPath.TabIndex = 9;
            // 
            // textEditImagesPath
            // 
            this.textEditImagesPath.Location = new System.Drawing.Point(24, 190);
            this.textEditImagesPath.Name = "textEditImagesPath";
            this.textEditImagesPath.Size = new System.Drawing.Size(496, 20);
            this.textEditImagesPath.StyleController = this.layoutControl1;
            this.textEditImagesPath.TabIndex = 10;
            // 
            // textEditSilverlightPath
            // 
            this.textEditSilverlightPath.Location = new System.Drawing.Point(24, 214);
            this.textEditSilverlightPath.Name = "textEditSilverlightPath";
            this.textEditSilverlightPath.Size = new System.Drawing.Size(496, 20);
            this.textEditSilverlightPath.StyleController = this.layoutControl1;
            this.textEditSilverlightPath.TabIndex = 11;
            // 
            // textEditChartsPath
            // 
            this.textEditChartsPath.Location = new System.Drawing.Point(24, 238);
            this.textEditChartsPath.Name = "textEditChartsPath";
            this.textEditChartsPath.Size = new System.Drawing.Size(496, 20);
            this.textEditChartsPath.StyleController = this.layoutControl1;
            this.textEditChartsPath.TabIndex = 12;
            // 
            // textEditSitemapPath
            // 
            this.textEditSitemapPath.Location = new System.Drawing.Point(24, 262);
            this.textEditSitemapPath.Name = "textEditSitemapPath";
            this.textEditSitemapPath.Size = new System.Drawing.Size(496, 20);
            this.textEditSitemapPath.StyleController = this.layoutControl1;
            this.textEditSitemapPath.TabIndex = 13;
            // 
            // textEditEmailTemplatesPath
            // 
            this.textEditEmailTemplatesPath.Location = new System.Drawing.Point(24, 286);
            this.textEditEmailTemplatesPath.Name = "textEditEmailTemplatesPath";
            this.textEditEmailTemplatesPath.Size = new System.Drawing.Size(496, 20);
            this.textEditEmailTemplatesPath.StyleController = this.layoutControl1;
            this.textEditEmailTemplatesPath.TabIndex = 14;
            // 
            // textEditProcessesPath
            // 
            this.textEditProcessesPath.Location = new System.Drawing.Point(24, 310);
            this.textEditProcessesPath.Name = "textEditProcessesPath";
            this.textEditProcessesPath.Size = new System.Drawing.Size(496, 20);
            this.textEditProcessesPath.StyleController = this.layoutControl1;
            this.textEditProcessesPath.TabIndex = 15;
            // 
            // textEditProxyClassesPath
            // 
            this.textEditProxyClassesPath.Location = new System.Drawing.Point(24, 334);
            this.textEditProxyClassesPath.Name = "textEditProxyClassesPath";
            this.textEditProxyClassesPath.Size = new System.Drawing.Size(496, 20);
            this.textEditProxyClassesPath.StyleController = this.layoutControl1;
            this.textEditProxyClassesPath.TabIndex = 16;
            // 
            // textEditJavaScriptIntellisenseSubDirectoryPath
            // 
            this.textEditJavaScriptIntellisenseSubDirectoryPath.Location = new System.Drawing.Point(24, 358);
            this.textEditJavaScriptIntellisenseSubDirectoryPath.Name = "textEditJavaScriptIntellisenseSubDirectoryPath";
            this.textEditJavaScriptIntellisenseSubDirectoryPath.Size = new System.Drawing.Size(496, 20);
            this.textEditJavaScriptIntellisenseSubDirectoryPath.StyleController = this.layoutControl1;
            this.textEditJavaScriptIntellisenseSubDirectoryPath.TabIndex = 17;
            // 
            // textEditTypeScriptIntellisenseSubDirectoryPath
            // 
            this.textEditTypeScriptIntellisenseSubDirectoryPath.Location = new System.Drawing.Point(24, 382);
            this.textEditTypeScriptIntellisenseSubDirectoryPath.Name = "textEditTypeScriptIntellisenseSubDirectoryPath";
            this.textEditTypeScriptIntellisenseSubDirectoryPath.Size = new System.Drawing.Size(496, 20);
            this.textEditTypeScriptIntellisenseSubDirectoryPath.StyleController = this.layoutControl1;
            this.textEditTypeScriptIntellisenseSubDirectoryPath.TabIndex = 18;
            // 
            // imageComboBoxEditJavaScriptMinification
            // 
            this.imageComboBoxEditJavaScriptMinification.Location = new System.Drawing.Point(24, 46);
            this.imageComboBoxEditJavaScriptMinification.Name = "imageComboBoxEditJavaScriptMinification";
            this.imageComboBoxEditJavaScriptMinification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditJavaScriptMinification.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Release builds", WelveLio.Common.eMinifyMode.Release, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Debug builds", WelveLio.Common.eMinifyMode.Debug, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In CRMDebug builds", WelveLio.Common.eMinifyMode.CRMDebug, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Always", WelveLio.Common.eMinifyMode.ForceMinified, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Never", WelveLio.Common.eMinifyMode.ForceUnMinified, -1)});
            this.imageComboBoxEditJavaScriptMinification.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEditJavaScriptMinification.StyleController = this.layoutControl1;
            this.imageComboBoxEditJavaScriptMinification.TabIndex = 19;
            // 
            // imageComboBoxEditCSSMinification
            // 
            this.imageComboBoxEditCSSMinification.Location = new System.Drawing.Point(24, 70);
            this.imageComboBoxEditCSSMinification.Name = "imageComboBoxEditCSSMinification";
            this.imageComboBoxEditCSSMinification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditCSSMinification.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Release builds", WelveLio.Common.eMinifyMode.Release, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In Debug builds", WelveLio.Common.eMinifyMode.Debug, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("In CRMDebug builds", WelveLio.Common.eMinifyMode.CRMDebug, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Always", WelveLio.Common.eMinifyMode.ForceMinified, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Never", WelveLio.Common.eMinifyMode.ForceUnMinified, -1)});
            this.imageComboBoxEditCSSMinification.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEditCSSMinification.StyleController = this.layoutControl1;
            this.imageComboBoxEditCSSMinification.TabIndex = 20;
            // 
            // imageComboBoxEditProxyClassNamingConvention
            // 
            this.imageComboBoxEditProxyClassNamingConvention.Location = new System.Drawing.Point(24, 46);
            this.imageComboBoxEditProxyClassNamingConvention.Name = "imageComboBoxEditProxyClassNamingConvention";
            this.imageComboBoxEditProxyClassNamingConvention.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditProxyClassNamingConvention.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Display name", WelveLio.Common.eProxyClassNamingConvention.DisplayName, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Logical name", WelveLio.Common.eProxyClassNamingConvention.LogicalName, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Schema name", WelveLio.Common.eProxyClassNamingConvention.SchemaName, -1)});
            this.imageComboBoxEditProxyClassNamingConvention.Size = new System.Drawing.Size(496, 20);
            this.imageComboBoxEditProxyClassNamingConvention.StyleController = this.layoutControl1;
            this.imageComboBoxEditProxyClassNamingConvention.TabIndex = 21;
            // 
            // textEditProxyClassNamingPattern
            // 
            this.textEditProxyClassNamingPattern.Location = new System.Drawing.Point(24, 70);
            this.textEditProxyClassNamingPattern.Name = "textEditProxyClassNamingPattern";
            this.textEditProxyClassNamingPattern.Size = new System.Drawing.Size(496, 20);
            this.textEditProxyClassNamingPattern.StyleController = this.layoutControl1;
            this.textEditProxyClassNamingPattern.TabIndex = 22;
            // 
            // textEditServiceContextName
            // 
            this.textEditServiceContextName.Location = new System.Drawing.Point(24, 94);
            this.textEditServiceContextName.Name = "textEditServiceContextName";
            this.textEditServiceContextName.Size = new System.Drawing.Size(496, 20);
            this.textEditServiceContextName.StyleController = this.layoutControl1;
            this.textEditServiceContextName.TabIndex = 23;
            // 
            // textEditEnumsFileName
            // 
            this.textEditEnumsFileName.Location = new System.Drawing.Point(24, 118);
            this.textEditEnumsFileName.Name = "textEditEnumsFileName";
            this.textEditEnumsFileName.Size = new System.Drawing.Size(496, 20);
            this.textEditEnumsFileName.StyleController = this.layoutControl1;
            this.textEditEnumsFileName.TabIndex = 24;
            // 
            // textEditProxyEnumClassesPath
            // 
            this.textEditProxyEnumClassesPath.Location = new System.Drawing.Point(24, 142);
            this.textEditProxyEnumClassesPath.Name = "textEditProxyEnumClassesPath";
            this.textEditProxyEnumClassesPath.Size = new System.Drawing.Size(496, 20);
            this.textEditProxyEnumClassesPath.StyleController = this.layoutControl1;
            this.textEditProxyEnumClassesPath.TabIndex = 25;
            // 
            // textEditBaseProxyClassFileName
            // 
            this.textEditBaseProxyClassFileName.Location = new System.Drawing.Point(24, 166);
            this.textEditBaseProxyClassFileName.Name = "textEditBaseProxyClassFileName";
            this.textEditBaseProxyClassFileName.Size = new System.Drawing.Size(496, 20);
            this.textEditBaseProxyClassFileName.StyleController = this.layoutControl1;
            this.textEditBaseProxyClassFileName.TabIndex = 26;
            // 
            // textEditBaseProxyClassRelativePath
            // 
            this.textEditBaseProxyClassRelativePath.Location = new System.Drawing.Point(24, 190);
            this.textEditBaseProxyClassRelativePath.Name = "textEditBaseProxyClassRelativePath";
            this.textEditBaseProxyClassRelativePath.Size = new System.Drawing.Size(496, 20);
            this.textEditBaseProxyClassRelativePath.StyleController = this.layoutControl1;
            this.textEditBaseProxyClassRelativePath.TabIndex = 27;
            // 
            // checkEditGenerateProxyEnumsInSeparateClasses
            // 
            this.checkEditGenerateProxyEnumsInSeparateClasses.Location = new System.Drawing.Point(24, 214);
            this.checkEditGenerateProxyEnumsInSeparateClasses.Name = "checkEditGenerateProxyEnumsInSeparateClasses";
            this.checkEditGenerateProxyEnumsInSeparateClasses.Properties.Caption = "Generate the option set enums in classes of their own";
            this.checkEditGenerateProxyEnumsInSeparateClasses.Size = new System.Drawing.Size(496, 20);
            this.checkEditGenerateProxyEnumsInSeparateClasses.StyleController = this.layoutControl1;
            this.checkEditGenerateProxyEnumsInSeparateClasses.TabIndex = 28;
            // 
            // checkEditUseStronglyTypeNameForProxyClassRelatedEntities
            // 
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Location = new System.Drawing.Point(24, 238);
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Name = "checkEditUseStronglyTypeNameForProxyClassRelatedEntities";
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Properties.Caption = "Name related entities by their proxy classes";
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Size = new System.Drawing.Size(496, 20);
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.StyleController = this.layoutControl1;
            this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.TabIndex = 29;
            // 
            // checkEditAutoRefreshProxyClasses
            // 
            this.checkEditAutoRefreshProxyClasses.Location = new System.Drawing.Point(24, 262);
            this.checkEditAutoRefreshProxyClasses.Name = "checkEditAutoRefreshProxyClasses";
            this.checkEditAutoRefreshProxyClasses.Properties.Caption = "Refresh proxy classes when the metadata changes";
            this.checkEditAutoRefreshProxyClasses.Size = new System.Drawing.Size(496, 20);
            this.checkEditAutoRefreshProxyClasses.StyleController = this.layoutControl1;
            this.checkEditAutoRefreshProxyClasses.TabIndex = 30;
            // 
            // checkEditAutoRefreshIntellisenseFiles
            // 
            this.checkEditAutoRefreshIntellisenseFiles.Location = new System.Drawing.Point(24, 286);
            this.checkEditAutoRefreshIntellisenseFiles.Name = "checkEditAutoRefreshIntellisenseFiles";
            this.checkEditAutoRefreshIntellisenseFiles.Properties.Caption = "Refresh intellisense files when the metadata changes";
            this.checkEditAutoRefreshIntellisenseFiles.Size = new System.Drawing.Size(496, 20);
            this.checkEditAutoRefreshIntellisenseFiles.StyleController = this.layoutControl1;
            this.checkEditAutoRefreshIntellisenseFiles.TabIndex = 31;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(398, 448);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonOK.TabIndex = 32;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(479, 448);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 24);
            this.simpleButtonCancel.TabIndex = 33;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.emptySpaceItem1,
            this.layoutControlItemOK,
            this.layoutControlItemCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(564, 484);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupGeneral;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(544, 434);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGeneral,
            this.layoutControlGroupFolders,
            this.layoutControlGroupMinification,
            this.layoutControlGroupProxyClasses});
            // 
            // layoutControlGroupGeneral
            // 
            this.layoutControlGroupGeneral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPromptToLogon,
            this.layoutControlItemCheckOutXrmToolkitFile,
            this.layoutControlItemAutoFormatJavaScript,
            this.layoutControlItemCachePluginAssemblies,
            this.layoutControlItemAutoPublishFilesOnSave});
            this.layoutControlGroupGeneral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGeneral.Name = "layoutControlGroupGeneral";
            this.layoutControlGroupGeneral.Size = new System.Drawing.Size(520, 140);
            this.layoutControlGroupGeneral.Text = "General";
            // 
            // layoutControlItemPromptToLogon
            // 
            this.layoutControlItemPromptToLogon.Control = this.checkEditPromptToLogon;
            this.layoutControlItemPromptToLogon.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPromptToLogon.Name = "layoutControlItemPromptToLogon";
            this.layoutControlItemPromptToLogon.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemPromptToLogon.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPromptToLogon.TextVisible = false;
            // 
            // layoutControlItemCheckOutXrmToolkitFile
            // 
            this.layoutControlItemCheckOutXrmToolkitFile.Control = this.checkEditCheckOutXrmToolkitFile;
            this.layoutControlItemCheckOutXrmToolkitFile.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemCheckOutXrmToolkitFile.Name = "layoutControlItemCheckOutXrmToolkitFile";
            this.layoutControlItemCheckOutXrmToolkitFile.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemCheckOutXrmToolkitFile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckOutXrmToolkitFile.TextVisible = false;
            // 
            // layoutControlItemAutoFormatJavaScript
            // 
            this.layoutControlItemAutoFormatJavaScript.Control = this.checkEditAutoFormatJavaScript;
            this.layoutControlItemAutoFormatJavaScript.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemAutoFormatJavaScript.Name = "layoutControlItemAutoFormatJavaScript";
            this.layoutControlItemAutoFormatJavaScript.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemAutoFormatJavaScript.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoFormatJavaScript.TextVisible = false;
            // 
            // layoutControlItemCachePluginAssemblies
            // 
            this.layoutControlItemCachePluginAssemblies.Control = this.checkEditCachePluginAssemblies;
            this.layoutControlItemCachePluginAssemblies.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemCachePluginAssemblies.Name = "layoutControlItemCachePluginAssemblies";
            this.layoutControlItemCachePluginAssemblies.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemCachePluginAssemblies.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCachePluginAssemblies.TextVisible = false;
            // 
            // layoutControlItemAutoPublishFilesOnSave
            // 
            this.layoutControlItemAutoPublishFilesOnSave.Control = this.checkEditAutoPublishFilesOnSave;
            this.layoutControlItemAutoPublishFilesOnSave.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemAutoPublishFilesOnSave.Name = "layoutControlItemAutoPublishFilesOnSave";
            this.layoutControlItemAutoPublishFilesOnSave.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemAutoPublishFilesOnSave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoPublishFilesOnSave.TextVisible = false;
            // 
            // layoutControlGroupFolders
            // 
            this.layoutControlGroupFolders.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemJavaScriptsPath,
            this.layoutControlItemTypeScriptsPath,
            this.layoutControlItemCSSPath,
            this.layoutControlItemWebFilesPath,
            this.layoutControlItemXmlPath,
            this.layoutControlItemXslPath,
            this.layoutControlItemImagesPath,
            this.layoutControlItemSilverlightPath,
            this.layoutControlItemChartsPath,
            this.layoutControlItemSitemapPath,
            this.layoutControlItemEmailTemplatesPath,
            this.layoutControlItemProcessesPath,
            this.layoutControlItemProxyClassesPath,
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath,
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath});
            this.layoutControlGroupFolders.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupFolders.Name = "layoutControlGroupFolders";
            this.layoutControlGroupFolders.Size = new System.Drawing.Size(520, 380);
            this.layoutControlGroupFolders.Text = "Default Folders";
            // 
            // layoutControlItemJavaScriptsPath
            // 
            this.layoutControlItemJavaScriptsPath.Control = this.textEditJavaScriptsPath;
            this.layoutControlItemJavaScriptsPath.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemJavaScriptsPath.Name = "layoutControlItemJavaScriptsPath";
            this.layoutControlItemJavaScriptsPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemJavaScriptsPath.Text = "JavaScript:";
            this.layoutControlItemJavaScriptsPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemTypeScriptsPath
            // 
            this.layoutControlItemTypeScriptsPath.Control = this.textEditTypeScriptsPath;
            this.layoutControlItemTypeScriptsPath.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemTypeScriptsPath.Name = "layoutControlItemTypeScriptsPath";
            this.layoutControlItemTypeScriptsPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemTypeScriptsPath.Text = "TypeScript:";
            this.layoutControlItemTypeScriptsPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemCSSPath
            // 
            this.layoutControlItemCSSPath.Control = this.textEditCSSPath;
            this.layoutControlItemCSSPath.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemCSSPath.Name = "layoutControlItemCSSPath";
            this.layoutControlItemCSSPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemCSSPath.Text = "Style sheets:";
            this.layoutControlItemCSSPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemWebFilesPath
            // 
            this.layoutControlItemWebFilesPath.Control = this.textEditWebFilesPath;
            this.layoutControlItemWebFilesPath.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemWebFilesPath.Name = "layoutControlItemWebFilesPath";
            this.layoutControlItemWebFilesPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemWebFilesPath.Text = "Web pages:";
            this.layoutControlItemWebFilesPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemXmlPath
            // 
            this.layoutControlItemXmlPath.Control = this.textEditXmlPath;
            this.layoutControlItemXmlPath.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemXmlPath.Name = "layoutControlItemXmlPath";
            this.layoutControlItemXmlPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemXmlPath.Text = "XML:";
            this.layoutControlItemXmlPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemXslPath
            // 
            this.layoutControlItemXslPath.Control = this.textEditXslPath;
            this.layoutControlItemXslPath.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemXslPath.Name = "layoutControlItemXslPath";
            this.layoutControlItemXslPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemXslPath.Text = "XSL:";
            this.layoutControlItemXslPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemImagesPath
            // 
            this.layoutControlItemImagesPath.Control = this.textEditImagesPath;
            this.layoutControlItemImagesPath.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItemImagesPath.Name = "layoutControlItemImagesPath";
            this.layoutControlItemImagesPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemImagesPath.Text = "Images:";
            this.layoutControlItemImagesPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemSilverlightPath
            // 
            this.layoutControlItemSilverlightPath.Control = this.textEditSilverlightPath;
            this.layoutControlItemSilverlightPath.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItemSilverlightPath.Name = "layoutControlItemSilverlightPath";
            this.layoutControlItemSilverlightPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemSilverlightPath.Text = "Silverlight:";
            this.layoutControlItemSilverlightPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemChartsPath
            // 
            this.layoutControlItemChartsPath.Control = this.textEditChartsPath;
            this.layoutControlItemChartsPath.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItemChartsPath.Name = "layoutControlItemChartsPath";
            this.layoutControlItemChartsPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemChartsPath.Text = "Charts:";
            this.layoutControlItemChartsPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemSitemapPath
            // 
            this.layoutControlItemSitemapPath.Control = this.textEditSitemapPath;
            this.layoutControlItemSitemapPath.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItemSitemapPath.Name = "layoutControlItemSitemapPath";
            this.layoutControlItemSitemapPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemSitemapPath.Text = "Sitemap:";
            this.layoutControlItemSitemapPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemEmailTemplatesPath
            // 
            this.layoutControlItemEmailTemplatesPath.Control = this.textEditEmailTemplatesPath;
            this.layoutControlItemEmailTemplatesPath.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItemEmailTemplatesPath.Name = "layoutControlItemEmailTemplatesPath";
            this.layoutControlItemEmailTemplatesPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemEmailTemplatesPath.Text = "Email templates:";
            this.layoutControlItemEmailTemplatesPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemProcessesPath
            // 
            this.layoutControlItemProcessesPath.Control = this.textEditProcessesPath;
            this.layoutControlItemProcessesPath.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItemProcessesPath.Name = "layoutControlItemProcessesPath";
            this.layoutControlItemProcessesPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemProcessesPath.Text = "Processes:";
            this.layoutControlItemProcessesPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemProxyClassesPath
            // 
            this.layoutControlItemProxyClassesPath.Control = this.textEditProxyClassesPath;
            this.layoutControlItemProxyClassesPath.Location = new System.Drawing.Point(0, 288);
            this.layoutControlItemProxyClassesPath.Name = "layoutControlItemProxyClassesPath";
            this.layoutControlItemProxyClassesPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemProxyClassesPath.Text = "Proxy classes:";
            this.layoutControlItemProxyClassesPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemJavaScriptIntellisenseSubDirectoryPath
            // 
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath.Control = this.textEditJavaScriptIntellisenseSubDirectoryPath;
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath.Name = "layoutControlItemJavaScriptIntellisenseSubDirectoryPath";
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath.Text = "JavaScript intellisense:";
            this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemTypeScriptIntellisenseSubDirectoryPath
            // 
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath.Control = this.textEditTypeScriptIntellisenseSubDirectoryPath;
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath.Location = new System.Drawing.Point(0, 336);
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath.Name = "layoutControlItemTypeScriptIntellisenseSubDirectoryPath";
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath.Text = "TypeScript intellisense:";
            this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlGroupMinification
            // 
            this.layoutControlGroupMinification.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemJavaScriptMinification,
            this.layoutControlItemCSSMinification});
            this.layoutControlGroupMinification.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMinification.Name = "layoutControlGroupMinification";
            this.layoutControlGroupMinification.Size = new System.Drawing.Size(520, 68);
            this.layoutControlGroupMinification.Text = "Default Minification";
            // 
            // layoutControlItemJavaScriptMinification
            // 
            this.layoutControlItemJavaScriptMinification.Control = this.imageComboBoxEditJavaScriptMinification;
            this.layoutControlItemJavaScriptMinification.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemJavaScriptMinification.Name = "layoutControlItemJavaScriptMinification";
            this.layoutControlItemJavaScriptMinification.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemJavaScriptMinification.Text = "Minify JavaScript:";
            this.layoutControlItemJavaScriptMinification.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemCSSMinification
            // 
            this.layoutControlItemCSSMinification.Control = this.imageComboBoxEditCSSMinification;
            this.layoutControlItemCSSMinification.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemCSSMinification.Name = "layoutControlItemCSSMinification";
            this.layoutControlItemCSSMinification.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemCSSMinification.Text = "Minify style sheets:";
            this.layoutControlItemCSSMinification.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlGroupProxyClasses
            // 
            this.layoutControlGroupProxyClasses.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemProxyClassNamingConvention,
            this.layoutControlItemProxyClassNamingPattern,
            this.layoutControlItemServiceContextName,
            this.layoutControlItemEnumsFileName,
            this.layoutControlItemProxyEnumClassesPath,
            this.layoutControlItemBaseProxyClassFileName,
            this.layoutControlItemBaseProxyClassRelativePath,
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses,
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities,
            this.layoutControlItemAutoRefreshProxyClasses,
            this.layoutControlItemAutoRefreshIntellisenseFiles});
            this.layoutControlGroupProxyClasses.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupProxyClasses.Name = "layoutControlGroupProxyClasses";
            this.layoutControlGroupProxyClasses.Size = new System.Drawing.Size(520, 284);
            this.layoutControlGroupProxyClasses.Text = "Default Proxy Classes";
            // 
            // layoutControlItemProxyClassNamingConvention
            // 
            this.layoutControlItemProxyClassNamingConvention.Control = this.imageComboBoxEditProxyClassNamingConvention;
            this.layoutControlItemProxyClassNamingConvention.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemProxyClassNamingConvention.Name = "layoutControlItemProxyClassNamingConvention";
            this.layoutControlItemProxyClassNamingConvention.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemProxyClassNamingConvention.Text = "Name classes by:";
            this.layoutControlItemProxyClassNamingConvention.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemProxyClassNamingPattern
            // 
            this.layoutControlItemProxyClassNamingPattern.Control = this.textEditProxyClassNamingPattern;
            this.layoutControlItemProxyClassNamingPattern.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemProxyClassNamingPattern.Name = "layoutControlItemProxyClassNamingPattern";
            this.layoutControlItemProxyClassNamingPattern.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemProxyClassNamingPattern.Text = "Class name pattern:";
            this.layoutControlItemProxyClassNamingPattern.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemServiceContextName
            // 
            this.layoutControlItemServiceContextName.Control = this.textEditServiceContextName;
            this.layoutControlItemServiceContextName.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemServiceContextName.Name = "layoutControlItemServiceContextName";
            this.layoutControlItemServiceContextName.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemServiceContextName.Text = "Service context name:";
            this.layoutControlItemServiceContextName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemEnumsFileName
            // 
            this.layoutControlItemEnumsFileName.Control = this.textEditEnumsFileName;
            this.layoutControlItemEnumsFileName.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemEnumsFileName.Name = "layoutControlItemEnumsFileName";
            this.layoutControlItemEnumsFileName.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemEnumsFileName.Text = "Option sets file name:";
            this.layoutControlItemEnumsFileName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemProxyEnumClassesPath
            // 
            this.layoutControlItemProxyEnumClassesPath.Control = this.textEditProxyEnumClassesPath;
            this.layoutControlItemProxyEnumClassesPath.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemProxyEnumClassesPath.Name = "layoutControlItemProxyEnumClassesPath";
            this.layoutControlItemProxyEnumClassesPath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemProxyEnumClassesPath.Text = "Enums folder:";
            this.layoutControlItemProxyEnumClassesPath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemBaseProxyClassFileName
            // 
            this.layoutControlItemBaseProxyClassFileName.Control = this.textEditBaseProxyClassFileName;
            this.layoutControlItemBaseProxyClassFileName.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemBaseProxyClassFileName.Name = "layoutControlItemBaseProxyClassFileName";
            this.layoutControlItemBaseProxyClassFileName.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemBaseProxyClassFileName.Text = "Base class file name:";
            this.layoutControlItemBaseProxyClassFileName.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemBaseProxyClassRelativePath
            // 
            this.layoutControlItemBaseProxyClassRelativePath.Control = this.textEditBaseProxyClassRelativePath;
            this.layoutControlItemBaseProxyClassRelativePath.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItemBaseProxyClassRelativePath.Name = "layoutControlItemBaseProxyClassRelativePath";
            this.layoutControlItemBaseProxyClassRelativePath.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemBaseProxyClassRelativePath.Text = "Base class folder:";
            this.layoutControlItemBaseProxyClassRelativePath.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItemGenerateProxyEnumsInSeparateClasses
            // 
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Control = this.checkEditGenerateProxyEnumsInSeparateClasses;
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Name = "layoutControlItemGenerateProxyEnumsInSeparateClasses";
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGenerateProxyEnumsInSeparateClasses.TextVisible = false;
            // 
            // layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities
            // 
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities.Control = this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities;
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities.Name = "layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities";
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities.TextVisible = false;
            // 
            // layoutControlItemAutoRefreshProxyClasses
            // 
            this.layoutControlItemAutoRefreshProxyClasses.Control = this.checkEditAutoRefreshProxyClasses;
            this.layoutControlItemAutoRefreshProxyClasses.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItemAutoRefreshProxyClasses.Name = "layoutControlItemAutoRefreshProxyClasses";
            this.layoutControlItemAutoRefreshProxyClasses.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemAutoRefreshProxyClasses.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoRefreshProxyClasses.TextVisible = false;
            // 
            // layoutControlItemAutoRefreshIntellisenseFiles
            // 
            this.layoutControlItemAutoRefreshIntellisenseFiles.Control = this.checkEditAutoRefreshIntellisenseFiles;
            this.layoutControlItemAutoRefreshIntellisenseFiles.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItemAutoRefreshIntellisenseFiles.Name = "layoutControlItemAutoRefreshIntellisenseFiles";
            this.layoutControlItemAutoRefreshIntellisenseFiles.Size = new System.Drawing.Size(500, 24);
            this.layoutControlItemAutoRefreshIntellisenseFiles.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoRefreshIntellisenseFiles.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 434);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(382, 30);
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.simpleButtonOK;
            this.layoutControlItemOK.Location = new System.Drawing.Point(382, 434);
            this.layoutControlItemOK.Name = "layoutControlItemOK";
            this.layoutControlItemOK.Size = new System.Drawing.Size(81, 30);
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemCancel.Location = new System.Drawing.Point(463, 434);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Size = new System.Drawing.Size(81, 30);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(564, 484);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XrmToolkit Options";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPromptToLogon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckOutXrmToolkitFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoFormatJavaScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCachePluginAssemblies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoPublishFilesOnSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptsPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTypeScriptsPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCSSPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWebFilesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXmlPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXslPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditImagesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSilverlightPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditChartsPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSitemapPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEmailTemplatesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProcessesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyClassesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJavaScriptIntellisenseSubDirectoryPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTypeScriptIntellisenseSubDirectoryPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditJavaScriptMinification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditCSSMinification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditProxyClassNamingConvention.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyClassNamingPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServiceContextName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEnumsFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProxyEnumClassesPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBaseProxyClassFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBaseProxyClassRelativePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGenerateProxyEnumsInSeparateClasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseStronglyTypeNameForProxyClassRelatedEntities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoRefreshProxyClasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoRefreshIntellisenseFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMinification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProxyClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPromptToLogon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckOutXrmToolkitFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoFormatJavaScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCachePluginAssemblies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoPublishFilesOnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavaScriptsPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypeScriptsPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCSSPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemWebFilesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemXmlPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemXslPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImagesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSilverlightPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChartsPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSitemapPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEmailTemplatesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProcessesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavaScriptIntellisenseSubDirectoryPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTypeScriptIntellisenseSubDirectoryPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemJavaScriptMinification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCSSMinification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassNamingConvention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyClassNamingPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemServiceContextName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnumsFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProxyEnumClassesPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaseProxyClassFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBaseProxyClassRelativePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGenerateProxyEnumsInSeparateClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoRefreshProxyClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoRefreshIntellisenseFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGeneral;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupFolders;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMinification;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProxyClasses;
        private DevExpress.XtraEditors.CheckEdit checkEditPromptToLogon;
        private DevExpress.XtraEditors.CheckEdit checkEditCheckOutXrmToolkitFile;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoFormatJavaScript;
        private DevExpress.XtraEditors.CheckEdit checkEditCachePluginAssemblies;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoPublishFilesOnSave;
        private DevExpress.XtraEditors.TextEdit textEditJavaScriptsPath;
        private DevExpress.XtraEditors.TextEdit textEditTypeScriptsPath;
        private DevExpress.XtraEditors.TextEdit textEditCSSPath;
        private DevExpress.XtraEditors.TextEdit textEditWebFilesPath;
        private DevExpress.XtraEditors.TextEdit textEditXmlPath;
        private DevExpress.XtraEditors.TextEdit textEditXslPath;
        private DevExpress.XtraEditors.TextEdit textEditImagesPath;
        private DevExpress.XtraEditors.TextEdit textEditSilverlightPath;
        private DevExpress.XtraEditors.TextEdit textEditChartsPath;
        private DevExpress.XtraEditors.TextEdit textEditSitemapPath;
        private DevExpress.XtraEditors.TextEdit textEditEmailTemplatesPath;
        private DevExpress.XtraEditors.TextEdit textEditProcessesPath;
        private DevExpress.XtraEditors.TextEdit textEditProxyClassesPath;
        private DevExpress.XtraEditors.TextEdit textEditJavaScriptIntellisenseSubDirectoryPath;
        private DevExpress.XtraEditors.TextEdit textEditTypeScriptIntellisenseSubDirectoryPath;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditJavaScriptMinification;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditCSSMinification;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditProxyClassNamingConvention;
        private DevExpress.XtraEditors.TextEdit textEditProxyClassNamingPattern;
        private DevExpress.XtraEditors.TextEdit textEditServiceContextName;
        private DevExpress.XtraEditors.TextEdit textEditEnumsFileName;
        private DevExpress.XtraEditors.TextEdit textEditProxyEnumClassesPath;
        private DevExpress.XtraEditors.TextEdit textEditBaseProxyClassFileName;
        private DevExpress.XtraEditors.TextEdit textEditBaseProxyClassRelativePath;
        private DevExpress.XtraEditors.CheckEdit checkEditGenerateProxyEnumsInSeparateClasses;
        private DevExpress.XtraEditors.CheckEdit checkEditUseStronglyTypeNameForProxyClassRelatedEntities;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoRefreshProxyClasses;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoRefreshIntellisenseFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPromptToLogon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckOutXrmToolkitFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoFormatJavaScript;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCachePluginAssemblies;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoPublishFilesOnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemJavaScriptsPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTypeScriptsPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCSSPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemWebFilesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemXmlPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemXslPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImagesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSilverlightPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChartsPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSitemapPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEmailTemplatesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProcessesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProxyClassesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemJavaScriptIntellisenseSubDirectoryPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTypeScriptIntellisenseSubDirectoryPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemJavaScriptMinification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCSSMinification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProxyClassNamingConvention;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProxyClassNamingPattern;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemServiceContextName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnumsFileName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProxyEnumClassesPath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBaseProxyClassFileName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBaseProxyClassRelativePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGenerateProxyEnumsInSeparateClasses;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUseStronglyTypeNameForProxyClassRelatedEntities;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoRefreshProxyClasses;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoRefreshIntellisenseFiles;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
    }
}
