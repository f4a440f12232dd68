using System;
using System.Collections.Generic;
using PRINETOR.Controls;

namespace WelveLio.UI.Controls
{
    public partial class PluginsControl
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PluginsControl));
            this.PopupMenuAssembly = new DevExpress.XtraBars.PopupMenu();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.imageCollection_small = new DevExpress.Utils.ImageCollection();
            this.BarButtonItemRegisterMultipleSteps =
                new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRegisterImage = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemDisableStep = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemEnableStep = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemEditPluginType = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemEditStep = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemEditImage = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRegisterStep = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRegisterOrEditAssembly =
                new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemUnregisterItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRegisterPlugin = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemShowDependencies = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportDll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditAssemblyConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUnregisterAndDeleteConfig =
                new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreatePluginConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditPluginTypeConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateStepConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateMultipleStepConfigs =
                new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUnregister = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuUnregister = new DevExpress.XtraBars.PopupMenu();
            this.barButtonItemStepRegistration = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuRegisterSteps = new DevExpress.XtraBars.PopupMenu();
            this.barButtonItemStepConfigCreation =
                new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuCreateStepConfigs = new DevExpress.XtraBars.PopupMenu();
            this.barButtonItemShowStepsWithSameProperties = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateImageConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRegisterItemAndDescendants = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection_large = new DevExpress.Utils.ImageCollection();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupGeneral = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAssembly = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPluginType = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupPluginStep = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupImage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.Images = new System.Windows.Forms.ImageList();
            this.PopupMenuStep = new DevExpress.XtraBars.PopupMenu();
            this.PopupMenuClass = new DevExpress.XtraBars.PopupMenu();
            this.RepositoryCheckEditCheckAllNodes = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.TreeListColumnMessage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TreeListColumnEntity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.PopupMenuImage = new DevExpress.XtraBars.PopupMenu();
            this.TreeListCustomAssemblies = new Treelist();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.dateEditModifiedOn = new DevExpress.XtraEditors.DateEdit();
            this.dateEditCreatedOn = new DevExpress.XtraEditors.DateEdit();
            this.textEditObjectId = new DevExpress.XtraEditors.TextEdit();
            this.textEditObjectName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageCollection_small_120dpi = new DevExpress.Utils.ImageCollection();
            this.imageCollection_large_192dpi = new DevExpress.Utils.ImageCollection();
            this.imageCollection_small_144dpi = new DevExpress.Utils.ImageCollection();
            this.imageCollection_large_120dpi = new DevExpress.Utils.ImageCollection();
            this.imageCollection_large_144dpi = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuAssembly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_small)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUnregister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRegisterSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCreateStepConfigs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEditCheckAllNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListCustomAssemblies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditModifiedOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditModifiedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreatedOn.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreatedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObjectId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_120dpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large_192dpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_144dpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large_120dpi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large_144dpi)).BeginInit();
            this.SuspendLayout();
            // 
            // PopupMenuAssembly
            // 
            this.PopupMenuAssembly.Name = "PopupMenuAssembly";
            this.PopupMenuAssembly.Ribbon = this.ribbonControl1;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.AllowTrimPageText = false;
            this.ribbonControl1.Categories.AddRange(
                new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory(
                        "Class Items", new System.Guid("9d1878f3-7e8d-44c1-9435-781efc025132")),
            new DevExpress.XtraBars.BarManagerCategory(
                        "Step Items", new System.Guid("1683bb7d-76e9-4150-aef2-1d79178fce6b")),
            new DevExpress.XtraBars.BarManagerCategory("Image Items",
                new System.Guid("8bdcf759-1cff-425d-8695-ad45eed0566f")),
            new DevExpress.XtraBars.BarManagerCategory(
                        "Assembly", new System.Guid("f8e737d4-813c-4841-b123-7dc604e05401"))});
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Blue;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Images = this.imageCollection_small;
            this.ribbonControl1.Items.AddRange(
                new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
                        this.BarButtonItemRegisterMultipleSteps,
                        this.BarButtonItemRegisterImage,
                        this.BarButtonItemDisableStep,
                        this.BarButtonItemEnableStep,
                        this.BarButtonItemEditPluginType,
                        this.BarButtonItemEditStep,
                        this.BarButtonItemEditImage,
                        this.BarButtonItemRegisterStep,
                        this.BarButtonItemRegisterOrEditAssembly,
                        this.BarButtonItemUnregisterItem,
                        this.barButtonItemRegisterPlugin,
                        this.BarButtonItemRefresh,
                        this.BarButtonItemShowDependencies,
                        this.barButtonItemExportDll,
                        this.barButtonItemEditAssemblyConfig,
                        this.barButtonItemUnregisterAndDeleteConfig,
                        this.barButtonItemCreatePluginConfig,
                        this.barButtonItemEditPluginTypeConfig,
                        this.barButtonItemCreateStepConfig,
                        this.barButtonItemCreateMultipleStepConfigs,
                        this.barButtonItemUnregister,
                        this.barButtonItemStepRegistration,
                        this.barButtonItemStepConfigCreation,
                        this.barButtonItemShowStepsWithSameProperties,
                        this.barButtonItemCreateImageConfig,
                        this.barButtonItemRegisterItemAndDescendants});
            this.ribbonControl1.LargeImages = this.imageCollection_large;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 35;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(
                new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageMain});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowFullScreenButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(2568, 77);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // imageCollection_small
            // 
            this.imageCollection_small.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_small.ImageStream")));
            this.imageCollection_small.ResolveImage += new DevExpress.Utils.ImageCollectionResolveImageEventHandler(this.imageCollection_small_ResolveImage);
            this.imageCollection_small.Images.SetKeyName(0, "check_mark_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(1, "cancel_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        2, "image_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        3, "plugin_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        4, "workflow_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        5, "delete_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        6, "add_file_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        7, "edit_file_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(8, "dll_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(9, "unregistered_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        10, "add_plugin_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        11, "refresh_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(12, "database_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        13, "save_file_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(14, "check_mark_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(15, "cancel_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(16, "image_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(17, "plugin_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        18, "workflow_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(19, "unregistered_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        20, "database_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        21, "save_file_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        22, "add_file_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        23, "edit_image_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        24, "add_plugin_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        25, "search_for_images_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(26, "add_image_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(27, "add_image_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(28, "delete_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(29, "edit_file_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        30, "edit_image_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        31, "remove_file_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        32, "remove_file_enabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        33, "remove_image_disabled_16.png");
            this.imageCollection_small.Images.SetKeyName(
                        34, "remove_image_enabled_16.png");
            // 
            // BarButtonItemRegisterMultipleSteps
            // 
            this.BarButtonItemRegisterMultipleSteps.Caption = "Register Multiple Steps";
            this.BarButtonItemRegisterMultipleSteps.CategoryGuid =
                new System.Guid("9d1878f3-7e8d-44c1-9435-781efc025132");
            this.BarButtonItemRegisterMultipleSteps.Id = 4;
            this.BarButtonItemRegisterMultipleSteps.ImageIndex = 6;
            this.BarButtonItemRegisterMultipleSteps.LargeImageIndex = 6;
            this.BarButtonItemRegisterMultipleSteps.Name = "BarButtonItemRegisterMultipleSteps";
            this.BarButtonItemRegisterMultipleSteps.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRegisterMultipleSteps.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemRegisterMultipleSteps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRegisterSteps_ItemClick);
            // 
            // BarButtonItemRegisterImage
            // 
            this.BarButtonItemRegisterImage.Caption = "Register Image";
            this.BarButtonItemRegisterImage.CategoryGuid =
                new System.Guid("1683bb7d-76e9-4150-aef2-1d79178fce6b");
            this.BarButtonItemRegisterImage.Id = 7;
            this.BarButtonItemRegisterImage.ImageIndex = 2;
            this.BarButtonItemRegisterImage.LargeImageIndex = 2;
            this.BarButtonItemRegisterImage.Name = "BarButtonItemRegisterImage";
            this.BarButtonItemRegisterImage.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRegisterImage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemRegisterImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRegisterImage_ItemClick);
            // 
            // BarButtonItemDisableStep
            // 
            this.BarButtonItemDisableStep.Caption = "Disable Step/s";
            this.BarButtonItemDisableStep.CategoryGuid =
                new System.Guid("1683bb7d-76e9-4150-aef2-1d79178fce6b");
            this.BarButtonItemDisableStep.Id = 9;
            this.BarButtonItemDisableStep.ImageIndex = 1;
            this.BarButtonItemDisableStep.LargeImageIndex = 1;
            this.BarButtonItemDisableStep.Name = "BarButtonItemDisableStep";
            this.BarButtonItemDisableStep.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemDisableStep.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemDisableStep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemDisableStep_ItemClick);
            // 
            // BarButtonItemEnableStep
            // 
            this.BarButtonItemEnableStep.Caption = "Enable Step/s";
            this.BarButtonItemEnableStep.CategoryGuid =
                new System.Guid("1683bb7d-76e9-4150-aef2-1d79178fce6b");
            this.BarButtonItemEnableStep.Id = 10;
            this.BarButtonItemEnableStep.ImageIndex = 0;
            this.BarButtonItemEnableStep.LargeImageIndex = 0;
            this.BarButtonItemEnableStep.Name = "BarButtonItemEnableStep";
            this.BarButtonItemEnableStep.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemEnableStep.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemEnableStep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemEnableStep_ItemClick);
            // 
            // BarButtonItemEditPluginType
            // 
            this.BarButtonItemEditPluginType.Caption = "Edit Plugin";
            this.BarButtonItemEditPluginType.CategoryGuid =
                new System.Guid("9d1878f3-7e8d-44c1-9435-781efc025132");
            this.BarButtonItemEditPluginType.Id = 11;
            this.BarButtonItemEditPluginType.ImageIndex = 7;
            this.BarButtonItemEditPluginType.LargeImageIndex = 7;
            this.BarButtonItemEditPluginType.Name = "BarButtonItemEditPluginType";
            this.BarButtonItemEditPluginType.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemEditPluginType.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemEditPluginType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemEditPluginType_ItemClick);
            // 
            // BarButtonItemEditStep
            // 
            this.BarButtonItemEditStep.Caption = "Edit Step";
            this.BarButtonItemEditStep.CategoryGuid =
                new System.Guid("1683bb7d-76e9-4150-aef2-1d79178fce6b");
            this.BarButtonItemEditStep.Id = 12;
            this.BarButtonItemEditStep.ImageIndex = 7;
            this.BarButtonItemEditStep.LargeImageIndex = 7;
            this.BarButtonItemEditStep.Name = "BarButtonItemEditStep";
            this.BarButtonItemEditStep.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemEditStep.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemEditStep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemEditStep_ItemClick);
            // 
            // BarButtonItemEditImage
            // 
            this.BarButtonItemEditImage.Caption = "Edit Image";
            this.BarButtonItemEditImage.CategoryGuid =
                new System.Guid("8bdcf759-1cff-425d-8695-ad45eed0566f");
            this.BarButtonItemEditImage.Id = 13;
            this.BarButtonItemEditImage.ImageIndex = 7;
            this.BarButtonItemEditImage.LargeImageIndex = 7;
            this.BarButtonItemEditImage.Name = "BarButtonItemEditImage";
            this.BarButtonItemEditImage.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemEditImage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemEditImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemEditImage_ItemClick);
            // 
            // BarButtonItemRegisterStep
            // 
            this.BarButtonItemRegisterStep.Caption = "Register Step";
            this.BarButtonItemRegisterStep.CategoryGuid =
                new System.Guid("9d1878f3-7e8d-44c1-9435-781efc025132");
            this.BarButtonItemRegisterStep.Id = 14;
            this.BarButtonItemRegisterStep.ImageIndex = 6;
            this.BarButtonItemRegisterStep.LargeImageIndex = 6;
            this.BarButtonItemRegisterStep.Name = "BarButtonItemRegisterStep";
            this.BarButtonItemRegisterStep.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRegisterStep.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BarButtonItemRegisterStep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRegisterStep_ItemClick);
            // 
            // BarButtonItemRegisterOrEditAssembly
            // 
            this.BarButtonItemRegisterOrEditAssembly.Caption = "Edit Assembly";
            this.BarButtonItemRegisterOrEditAssembly.CategoryGuid =
                new System.Guid("f8e737d4-813c-4841-b123-7dc604e05401");
            this.BarButtonItemRegisterOrEditAssembly.Id = 15;
            this.BarButtonItemRegisterOrEditAssembly.ImageIndex = 7;
            this.BarButtonItemRegisterOrEditAssembly.LargeImageIndex = 7;
            this.BarButtonItemRegisterOrEditAssembly.Name = "BarButtonItemRegisterOrEditAssembly";
            this.BarButtonItemRegisterOrEditAssembly.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRegisterOrEditAssembly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRegisterOrEditPluginAssembly_ItemClick);
            // 
            // BarButtonItemUnregisterItem
            // 
            this.BarButtonItemUnregisterItem.Caption = "Unregister Only";
            this.BarButtonItemUnregisterItem.CategoryGuid =
                new System.Guid("f8e737d4-813c-4841-b123-7dc604e05401");
            this.BarButtonItemUnregisterItem.Id = 16;
            this.BarButtonItemUnregisterItem.ImageIndex = 5;
            this.BarButtonItemUnregisterItem.LargeImageIndex = 5;
            this.BarButtonItemUnregisterItem.Name = "BarButtonItemUnregisterItem";
            this.BarButtonItemUnregisterItem.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemUnregisterItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemUnregisterItem_ItemClick);
            // 
            // barButtonItemRegisterPlugin
            // 
            this.barButtonItemRegisterPlugin.Caption = "Register Plugin";
            this.barButtonItemRegisterPlugin.CategoryGuid =
                new System.Guid("9d1878f3-7e8d-44c1-9435-781efc025132");
            this.barButtonItemRegisterPlugin.Id = 17;
            this.barButtonItemRegisterPlugin.ImageIndex = 10;
            this.barButtonItemRegisterPlugin.LargeImageIndex = 10;
            this.barButtonItemRegisterPlugin.Name = "barButtonItemRegisterPlugin";
            this.barButtonItemRegisterPlugin.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemRegisterPlugin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRegisterPluginType_ItemClick);
            // 
            // BarButtonItemRefresh
            // 
            this.BarButtonItemRefresh.Caption = "Refresh";
            this.BarButtonItemRefresh.Id = 18;
            this.BarButtonItemRefresh.ImageIndex = 11;
            this.BarButtonItemRefresh.LargeImageIndex = 11;
            this.BarButtonItemRefresh.Name = "BarButtonItemRefresh";
            this.BarButtonItemRefresh.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemRefresh_ItemClick);
            // 
            // BarButtonItemShowDependencies
            // 
            this.BarButtonItemShowDependencies.Caption = "Show Dependencies";
            this.BarButtonItemShowDependencies.Id = 19;
            this.BarButtonItemShowDependencies.ImageIndex = 4;
            this.BarButtonItemShowDependencies.LargeImageIndex = 4;
            this.BarButtonItemShowDependencies.Name = "BarButtonItemShowDependencies";
            this.BarButtonItemShowDependencies.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonItemShowDependencies.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowDependencies_ItemClick);
            // 
            // barButtonItemExportDll
            // 
            this.barButtonItemExportDll.Caption = "Export DLL";
            this.barButtonItemExportDll.Id = 20;
            this.barButtonItemExportDll.ImageIndex = 13;
            this.barButtonItemExportDll.LargeImageIndex = 13;
            this.barButtonItemExportDll.Name = "barButtonItemExportDll";
            this.barButtonItemExportDll.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemExportDll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportDll_ItemClick);
            // 
            // barButtonItemEditAssemblyConfig
            // 
            this.barButtonItemEditAssemblyConfig.Caption = "Edit Assembly Config";
            this.barButtonItemEditAssemblyConfig.Id = 21;
            this.barButtonItemEditAssemblyConfig.ImageIndex = 23;
            this.barButtonItemEditAssemblyConfig.LargeImageIndex = 23;
            this.barButtonItemEditAssemblyConfig.Name = "barButtonItemEditAssemblyConfig";
            this.barButtonItemEditAssemblyConfig.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemEditAssemblyConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditAssemblyConfig_ItemClick);
            // 
            // barButtonItemUnregisterAndDeleteConfig
            // 
            this.barButtonItemUnregisterAndDeleteConfig.Caption = "Unregister and Delete Config";
            this.barButtonItemUnregisterAndDeleteConfig.Id = 23;
            this.barButtonItemUnregisterAndDeleteConfig.ImageIndex = 5;
            this.barButtonItemUnregisterAndDeleteConfig.Name = "barButtonItemUnregisterAndDeleteConfig";
            this.barButtonItemUnregisterAndDeleteConfig.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemUnregisterAndDeleteConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUnregisterItemAndConfig_ItemClick);
            // 
            // barButtonItemCreatePluginConfig
            // 
            this.barButtonItemCreatePluginConfig.Caption = "Create Plugin Config";
            this.barButtonItemCreatePluginConfig.Id = 24;
            this.barButtonItemCreatePluginConfig.ImageIndex = 24;
            this.barButtonItemCreatePluginConfig.LargeImageIndex = 24;
            this.barButtonItemCreatePluginConfig.Name = "barButtonItemCreatePluginConfig";
            this.barButtonItemCreatePluginConfig.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemCreatePluginConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreatePluginConfig_ItemClick);
            // 
            // barButtonItemEditPluginTypeConfig
            // 
            this.barButtonItemEditPluginTypeConfig.Caption = "Edit Plugin Type Config";
            this.barButtonItemEditPluginTypeConfig.Id = 25;
            this.barButtonItemEditPluginTypeConfig.ImageIndex = 23;
            this.barButtonItemEditPluginTypeConfig.LargeImageIndex = 23;
            this.barButtonItemEditPluginTypeConfig.Name = "barButtonItemEditPluginTypeConfig";
            this.barButtonItemEditPluginTypeConfig.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemEditPluginTypeConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditPluginTypeConfig_ItemClick);
            // 
            // barButtonItemCreateStepConfig
            // 
            this.barButtonItemCreateStepConfig.Caption = "Create Step Config";
            this.barButtonItemCreateStepConfig.Id = 26;
            this.barButtonItemCreateStepConfig.ImageIndex = 22;
            this.barButtonItemCreateStepConfig.Name = "barButtonItemCreateStepConfig";
            this.barButtonItemCreateStepConfig.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemCreateStepConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateStepConfig_ItemClick);
            // 
            // barButtonItemCreateMultipleStepConfigs
            // 
            this.barButtonItemCreateMultipleStepConfigs.Caption =
                "Create Multiple Step Configs";
            this.barButtonItemCreateMultipleStepConfigs.Id = 27;
            this.barButtonItemCreateMultipleStepConfigs.ImageIndex = 22;
            this.barButtonItemCreateMultipleStepConfigs.LargeImageIndex = 22;
            this.barButtonItemCreateMultipleStepConfigs.Name =
                "barButtonItemCreateMultipleStepConfigs";
            this.barButtonItemCreateMultipleStepConfigs.PaintStyle =
                DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemCreateMultipleStepConfigs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateMultipleStepConfigs_ItemClick);
            // 
            // barButtonItemUnregister
            // 
            this.barButtonItemUnregister.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemUnregister.Caption = "Unregister";
            this.barButtonItemUnregister.DropDownControl = this.popupMenuUnregister;
            this.barButtonItemUnregister.Id = 27;
            this.barButtonItemUnregister.ImageIndex = 5;
            this.barButtonItemUnregister.LargeImageIndex = 5;
            this.barButtonItemUnregister.Name = "barButtonItemUnregister";
            this.barButtonItemUnregister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUnregister_ItemClick);
            // 
            // popupMenuUnregister
            // 
            this.popupMenuUnregister.ItemLinks.Add(this.BarButtonItemUnregisterItem);
            this.popupMenuUnregister.ItemLinks.Add(this.barButtonItemUnregisterAndDeleteConfig);
            this.popupMenuUnregister.Name = "popupMenuUnregister";
            this.popupMenuUnregister.Ribbon = this.ribbonControl1;
            // 
            // barButtonItemStepRegistration
            // 
            this.barButtonItemStepRegistration.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemStepRegistration.Caption = "Register Multiple Steps";
            this.barButtonItemStepRegistration.DropDownControl = this.popupMenuRegisterSteps;
            this.barButtonItemStepRegistration.Id = 28;
            this.barButtonItemStepRegistration.ImageIndex = 6;
            this.barButtonItemStepRegistration.LargeImageIndex = 6;
            this.barButtonItemStepRegistration.Name = "barButtonItemStepRegistration";
            this.barButtonItemStepRegistration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStepRegistration_ItemClick);
            // 
            // popupMenuRegisterSteps
            // 
            this.popupMenuRegisterSteps.ItemLinks.Add(this.BarButtonItemRegisterMultipleSteps);
            this.popupMenuRegisterSteps.ItemLinks.Add(this.BarButtonItemRegisterStep);
            this.popupMenuRegisterSteps.Name = "popupMenuRegisterSteps";
            this.popupMenuRegisterSteps.Ribbon = this.ribbonControl1;
            // 
            // barButtonItemStepConfigCreation
            // 
            this.barButtonItemStepConfigCreation.ButtonStyle =
                DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemStepConfigCreation.Caption = "Create Multiple Step Configs";
            this.barButtonItemStepConfigCreation.DropDownControl = this.popupMenuCreateStepConfigs;
            this.barButtonItemStepConfigCreation.Id = 29;
            this.barButtonItemStepConfigCreation.ImageIndex = 22;
            this.barButtonItemStepConfigCreation.LargeImageIndex = 22;
            this.barButtonItemStepConfigCreation.Name = "barButtonItemStepConfigCreation";
            this.barButtonItemStepConfigCreation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStepConfigCreation_ItemClick);
            // 
            // popupMenuCreateStepConfigs
            // 
            this.popupMenuCreateStepConfigs.ItemLinks.Add(this.barButtonItemCreateMultipleStepConfigs);
            this.popupMenuCreateStepConfigs.ItemLinks.Add(this.barButtonItemCreateStepConfig);
            this.popupMenuCreateStepConfigs.Name = "popupMenuCreateStepConfigs";
            this.popupMenuCreateStepConfigs.Ribbon = this.ribbonControl1;
            // 
            // barButtonItemShowStepsWithSameProperties
            // 
            this.barButtonItemShowStepsWithSameProperties.Caption = "Show Similar Steps";
            this.barButtonItemShowStepsWithSameProperties.Id = 30;
            this.barButtonItemShowStepsWithSameProperties.ImageIndex = 25;
            this.barButtonItemShowStepsWithSameProperties.LargeImageIndex = 25;
            this.barButtonItemShowStepsWithSameProperties.Name =
                "barButtonItemShowStepsWithSameProperties";
            this.barButtonItemShowStepsWithSameProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowStepsWithSameProperties_ItemClick);
            // 
            // barButtonItemCreateImageConfig
            // 
            this.barButtonItemCreateImageConfig.Caption = "Create Image Config";
            this.barButtonItemCreateImageConfig.Id = 32;
            this.barButtonItemCreateImageConfig.ImageIndex = 16;
            this.barButtonItemCreateImageConfig.LargeImageIndex = 16;
            this.barButtonItemCreateImageConfig.Name = "barButtonItemCreateImageConfig";
            this.barButtonItemCreateImageConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateImageConfig_ItemClick);
            // 
            // barButtonItemRegisterItemAndDescendants
            // 
            this.barButtonItemRegisterItemAndDescendants.Caption = "Register Item and Descendants";
            this.barButtonItemRegisterItemAndDescendants.Id = 34;
            this.barButtonItemRegisterItemAndDescendants.ImageIndex = 4;
            this.barButtonItemRegisterItemAndDescendants.LargeImageIndex = 4;
            this.barButtonItemRegisterItemAndDescendants.Name =
                "barButtonItemRegisterItemAndDescendants";
            this.barButtonItemRegisterItemAndDescendants.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRegisterItemAndDescendants_ItemClick);
            // 
            // imageCollection_large
            // 
            this.imageCollection_large.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection_large.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_large.ImageStream")));
            this.imageCollection_large.ResolveImage += new DevExpress.Utils.ImageCollectionResolveImageEventHandler(this.imageCollection_large_ResolveImage);
            this.imageCollection_large.Images.SetKeyName(0, "check_mark_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(1, "cancel_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        2, "image_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        3, "plugin_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        4, "workflow_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        5, "delete_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        6, "add_file_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        7, "edit_file_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(8, "dll_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        9, "unregistered_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        10, "add_plugin_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        11, "refresh_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        12, "database_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        13, "save_file_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        14, "check_mark_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        15, "cancel_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        16, "image_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        17, "plugin_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        18, "workflow_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        19, "unregistered_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        20, "database_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        21, "save_file_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        22, "add_file_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        23, "edit_file_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        24, "add_plugin_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        25, "search_for_images_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        26, "add_image_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        27, "add_image_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        28, "delete_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        29, "edit_image_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        30, "edit_image_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        31, "remove_file_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        32, "remove_file_enabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        33, "remove_image_disabled_32.png");
            this.imageCollection_large.Images.SetKeyName(
                        34, "remove_image_enabled_32.png");
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.AddRange(
                new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupGeneral, this.ribbonPageGroupAssembly,
                        this.ribbonPageGroupPluginType, this.ribbonPageGroupPluginStep,
                        this.ribbonPageGroupImage});
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "Main";
            // 
            // ribbonPageGroupGeneral
            // 
            this.ribbonPageGroupGeneral.ItemLinks.Add(this.BarButtonItemRefresh);
            this.ribbonPageGroupGeneral.Name = "ribbonPageGroupGeneral";
            this.ribbonPageGroupGeneral.Text = "General";
            // 
            // ribbonPageGroupAssembly
            // 
            this.ribbonPageGroupAssembly.ItemLinks.Add(this.barButtonItemRegisterItemAndDescendants);
            this.ribbonPageGroupAssembly.ItemLinks.Add(this.BarButtonItemRegisterOrEditAssembly);
            this.ribbonPageGroupAssembly.ItemLinks.Add(this.barButtonItemEditAssemblyConfig);
            this.ribbonPageGroupAssembly.ItemLinks.Add(this.barButtonItemUnregister);
            this.ribbonPageGroupAssembly.ItemLinks.Add(this.BarButtonItemShowDependencies, true);
            this.ribbonPageGroupAssembly.ItemLinks.Add(this.barButtonItemExportDll);
            this.ribbonPageGroupAssembly.Name = "ribbonPageGroupAssembly";
            this.ribbonPageGroupAssembly.Text = "Assembly";
            // 
            // ribbonPageGroupPluginType
            // 
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemRegisterItemAndDescendants);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemRegisterPlugin);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.BarButtonItemEditPluginType);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemCreatePluginConfig);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemEditPluginTypeConfig);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemStepRegistration, true);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemStepConfigCreation);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.barButtonItemUnregister);
            this.ribbonPageGroupPluginType.ItemLinks.Add(this.BarButtonItemShowDependencies, true);
            this.ribbonPageGroupPluginType.Name = "ribbonPageGroupPluginType";
            this.ribbonPageGroupPluginType.Text = "Plugin/Workflow";
            // 
            // ribbonPageGroupPluginStep
            // 
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.barButtonItemRegisterItemAndDescendants);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.BarButtonItemRegisterStep);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.BarButtonItemEditStep);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.BarButtonItemRegisterImage);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.barButtonItemCreateImageConfig);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.BarButtonItemEnableStep);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.BarButtonItemDisableStep);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.barButtonItemUnregister);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.barButtonItemShowStepsWithSameProperties, true);
            this.ribbonPageGroupPluginStep.ItemLinks.Add(this.BarButtonItemShowDependencies);
            this.ribbonPageGroupPluginStep.Name = "ribbonPageGroupPluginStep";
            this.ribbonPageGroupPluginStep.Text = "Step";
            // 
            // ribbonPageGroupImage
            // 
            this.ribbonPageGroupImage.ItemLinks.Add(this.barButtonItemRegisterItemAndDescendants);
            this.ribbonPageGroupImage.ItemLinks.Add(this.BarButtonItemRegisterImage);
            this.ribbonPageGroupImage.ItemLinks.Add(this.BarButtonItemEditImage);
            this.ribbonPageGroupImage.ItemLinks.Add(this.BarButtonItemShowDependencies);
            this.ribbonPageGroupImage.ItemLinks.Add(this.barButtonItemUnregister);
            this.ribbonPageGroupImage.Name = "ribbonPageGroupImage";
            this.ribbonPageGroupImage.Text = "Image";
            // 
            // Images
            // 
            this.Images.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Images.ImageStream")));
            this.Images.TransparentColor = System.Drawing.Color.Transparent;
            this.Images.Images.SetKeyName(0, "check-mark-16x16.png");
            this.Images.Images.SetKeyName(1, "disabled-16x16.png");
            this.Images.Images.SetKeyName(2, "image.png");
            this.Images.Images.SetKeyName(3, "plugin-16x16.png");
            this.Images.Images.SetKeyName(4, "workflow-16x16.png");
            this.Images.Images.SetKeyName(5, "delete-16x16.png");
            this.Images.Images.SetKeyName(6, "add-step-16x16.png");
            this.Images.Images.SetKeyName(7, "edit-16x16.png");
            this.Images.Images.SetKeyName(8, "dll-16x16.png");
            this.Images.Images.SetKeyName(9, "unregistered.png");
            this.Images.Images.SetKeyName(10, "register-class.png");
            this.Images.Images.SetKeyName(11, "refresh-icon-16x16.png");
            this.Images.Images.SetKeyName(12, "database-16x16.png");
            this.Images.Images.SetKeyName(13, "save-16x16.png");
            this.Images.Images.SetKeyName(14, "check-mark-16x16---disabled.png");
            this.Images.Images.SetKeyName(15, "disabled-16x16---disabled.png");
            this.Images.Images.SetKeyName(16, "image---disabled.png");
            this.Images.Images.SetKeyName(17, "plugin-16x16---disabled.png");
            this.Images.Images.SetKeyName(18, "workflow-16x16---disabled.png");
            this.Images.Images.SetKeyName(19, "unregistered---disabled.png");
            this.Images.Images.SetKeyName(20, "database-16x16---disabled.png");
            this.Images.Images.SetKeyName(21, "save-16x16---disabled.png");
            this.Images.Images.SetKeyName(22, "add-step-16x16---disabled.png");
            this.Images.Images.SetKeyName(23, "edit-16x16---disabled.png");
            this.Images.Images.SetKeyName(24, "register-class---disabled.png");
            // 
            // PopupMenuStep
            // 
            this.PopupMenuStep.Name = "PopupMenuStep";
            this.PopupMenuStep.Ribbon = this.ribbonControl1;
            // 
            // PopupMenuClass
            // 
            this.PopupMenuClass.Name = "PopupMenuClass";
            this.PopupMenuClass.Ribbon = this.ribbonControl1;
            // 
            // RepositoryCheckEditCheckAllNodes
            //
            this.RepositoryCheckEditCheckAllNodes.AutoHeight = false;
            this.RepositoryCheckEditCheckAllNodes.Caption = "Check";
            this.RepositoryCheckEditCheckAllNodes.Name = "RepositoryCheckEditCheckAllNodes";
            // 
            // TreeListColumnMessage
            // 
            this.TreeListColumnMessage.Caption = "Message";
            this.TreeListColumnMessage.FieldName = "MessageName";
            this.TreeListColumnMessage.Name = "TreeListColumnMessage";
            this.TreeListColumnMessage.OptionsColumn.AllowEdit = false;
            this.TreeListColumnMessage.OptionsFilter.AutoFilterCondition =
                DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.TreeListColumnMessage.Visible = true;
            this.TreeListColumnMessage.VisibleIndex = 2;
            this.TreeListColumnMessage.Width = 193;
            // 
            // TreeListColumnEntity
            // 
            this.TreeListColumnEntity.Caption = "Entity";
            this.TreeListColumnEntity.FieldName = "EntityName";
            this.TreeListColumnEntity.Name = "TreeListColumnEntity";
            this.TreeListColumnEntity.OptionsColumn.AllowEdit = false;
            this.TreeListColumnEntity.OptionsFilter.AutoFilterCondition =
                DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.TreeListColumnEntity.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.TreeListColumnEntity.Visible = true;
            this.TreeListColumnEntity.VisibleIndex = 1;
            this.TreeListColumnEntity.Width = 191;
            // 
            // TreeListColumnName
            // 
            this.TreeListColumnName.Caption = "Name";
            this.TreeListColumnName.FieldName = "Name";
            this.TreeListColumnName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.TreeListColumnName.MinWidth = 49;
            this.TreeListColumnName.Name = "TreeListColumnName";
            this.TreeListColumnName.OptionsColumn.AllowEdit = false;
            this.TreeListColumnName.OptionsFilter.AutoFilterCondition =
                DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.TreeListColumnName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.TreeListColumnName.Visible = true;
            this.TreeListColumnName.VisibleIndex = 0;
            this.TreeListColumnName.Width = 298;
            // 
            // PopupMenuImage
            // 
            this.PopupMenuImage.Name = "PopupMenuImage";
            this.PopupMenuImage.Ribbon = this.ribbonControl1;
            // 
            // TreeListCustomAssemblies
            // 
            this.TreeListCustomAssemblies.AllowCheckAll = false;
            this.TreeListCustomAssemblies.Appearance.FocusedCell.BackColor =
                System.Drawing.Color.FromArgb(188, 199, 216);
            this.TreeListCustomAssemblies.Appearance.FocusedCell.Options.UseBackColor = true;
            this.TreeListCustomAssemblies.Appearance.FocusedRow.BackColor =
                System.Drawing.Color.FromArgb(188, 199, 216);
            this.TreeListCustomAssemblies.Appearance.FocusedRow.Options.UseBackColor = true;
            this.TreeListCustomAssemblies.Appearance.SelectedRow.BackColor =
                System.Drawing.Color.FromArgb(188, 199, 216);
            this.TreeListCustomAssemblies.Appearance.SelectedRow.Options.UseBackColor = true;
            this.TreeListCustomAssemblies.Columns.AddRange(
                new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.TreeListColumnName, this.TreeListColumnEntity, this.TreeListColumnMessage});
            this.TreeListCustomAssemblies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeListCustomAssemblies.EmptyRecordsetText = "No Records Available";
            this.TreeListCustomAssemblies.Location = new System.Drawing.Point(0, 77);
            this.TreeListCustomAssemblies.Name = "TreeListCustomAssemblies";
            this.TreeListCustomAssemblies.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeListCustomAssemblies.OptionsBehavior.Editable = false;
            this.TreeListCustomAssemblies.OptionsBehavior.EnableFiltering = true;
            this.TreeListCustomAssemblies.OptionsBehavior.ImmediateEditor = false;
            this.TreeListCustomAssemblies.OptionsFilter.FilterMode =
                DevExpress.XtraTreeList.FilterMode.Smart;
            this.TreeListCustomAssemblies.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.TreeListCustomAssemblies.OptionsSelection.MultiSelect = true;
            this.TreeListCustomAssemblies.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.TreeListCustomAssemblies.OptionsView.ShowAutoFilterRow = true;
            this.TreeListCustomAssemblies.OptionsView.ShowHorzLines = false;
            this.TreeListCustomAssemblies.OptionsView.ShowIndicator = false;
            this.TreeListCustomAssemblies.OptionsView.ShowVertLines = false;
            this.TreeListCustomAssemblies.RepositoryItems.AddRange(
                new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryCheckEditCheckAllNodes});
            this.TreeListCustomAssemblies.Size = new System.Drawing.Size(2568, 499);
            this.TreeListCustomAssemblies.StateImageList = this.imageCollection_small;
            this.TreeListCustomAssemblies.TabIndex = 6;
            this.TreeListCustomAssemblies.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.TreeListCustomAssemblies_GetStateImage);
            this.TreeListCustomAssemblies.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.TreeListCustomAssemblies_GetNodeDisplayValue);
            this.TreeListCustomAssemblies.CustomUnboundColumnData += new DevExpress.XtraTreeList.CustomColumnDataEventHandler(this.TreeListCustomAssemblies_CustomUnboundColumnData);
            this.TreeListCustomAssemblies.SelectionChanged += new EventHandler(this.TreeListCustomAssemblies_SelectionChanged);
            this.TreeListCustomAssemblies.DoubleClick += new EventHandler(this.TreeListCustomAssemblies_DoubleClick);
            this.TreeListCustomAssemblies.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeListCustomAssemblies_MouseUp);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 576);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(2568, 5);
            this.splitterControl1.TabIndex = 11;
            this.splitterControl1.TabStop = false;
            this.splitterControl1.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.layoutControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 581);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(2568, 82);
            this.panelControl1.TabIndex = 12;
            this.panelControl1.Visible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateEditModifiedOn);
            this.layoutControl1.Controls.Add(this.dateEditCreatedOn);
            this.layoutControl1.Controls.Add(this.textEditObjectId);
            this.layoutControl1.Controls.Add(this.textEditObjectName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(2564, 78);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // dateEditModifiedOn
            // 
            this.dateEditModifiedOn.EditValue = null;
            this.dateEditModifiedOn.Location = new System.Drawing.Point(1344, 36);
            this.dateEditModifiedOn.Name = "dateEditModifiedOn";
            this.dateEditModifiedOn.Properties.CalendarTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines
                        .Combo)});
            this.dateEditModifiedOn.Properties.Mask.EditMask = "g";
            this.dateEditModifiedOn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateEditModifiedOn.Properties.ReadOnly = true;
            this.dateEditModifiedOn.Size = new System.Drawing.Size(1208, 20);
            this.dateEditModifiedOn.StyleController = this.layoutControl1;
            this.dateEditModifiedOn.TabIndex = 7;
            // 
            // dateEditCreatedOn
            // 
            this.dateEditCreatedOn.EditValue = null;
            this.dateEditCreatedOn.Location = new System.Drawing.Point(72, 36);
            this.dateEditCreatedOn.Name = "dateEditCreatedOn";
            this.dateEditCreatedOn.Properties.CalendarTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines
                        .Combo)});
            this.dateEditCreatedOn.Properties.Mask.EditMask = "g";
            this.dateEditCreatedOn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateEditCreatedOn.Properties.ReadOnly = true;
            this.dateEditCreatedOn.Size = new System.Drawing.Size(1208, 20);
            this.dateEditCreatedOn.StyleController = this.layoutControl1;
            this.dateEditCreatedOn.TabIndex = 6;
            // 
            // textEditObjectId
            // 
            this.textEditObjectId.Location = new System.Drawing.Point(1344, 12);
            this.textEditObjectId.Name = "textEditObjectId";
            this.textEditObjectId.Properties.ReadOnly = true;
            this.textEditObjectId.Size = new System.Drawing.Size(1208, 20);
            this.textEditObjectId.StyleController = this.layoutControl1;
            this.textEditObjectId.TabIndex = 5;
            // 
            // textEditObjectName
            // 
            this.textEditObjectName.Location = new System.Drawing.Point(72, 12);
            this.textEditObjectName.Name = "textEditObjectName";
            this.textEditObjectName.Properties.ReadOnly = true;
            this.textEditObjectName.Size = new System.Drawing.Size(1208, 20);
            this.textEditObjectName.StyleController = this.layoutControl1;
            this.textEditObjectName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(
                new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3,
                        this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(2564, 78);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditObjectName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1272, 24);
            this.layoutControlItem1.Text = "Name";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditObjectId;
            this.layoutControlItem2.Location = new System.Drawing.Point(1272, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1272, 24);
            this.layoutControlItem2.Text = "ID";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dateEditCreatedOn;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1272, 34);
            this.layoutControlItem3.Text = "Created On";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.dateEditModifiedOn;
            this.layoutControlItem4.Location = new System.Drawing.Point(1272, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1272, 34);
            this.layoutControlItem4.Text = "Modified On";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(57, 13);
            // 
            // imageCollection_small_120dpi
            // 
            this.imageCollection_small_120dpi.ImageSize = new System.Drawing.Size(20, 20);
            this.imageCollection_small_120dpi.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_small_120dpi.ImageStream")));
            this.imageCollection_small_120dpi.Images.SetKeyName(0, 
                        "check_mark_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(1,
                "cancel_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        2, "image_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        3, "plugin_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        4, "workflow_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(5, 
                        "delete_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(6, 
                        "add_file_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(7, 
                        "edit_file_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(8, 
                        "dll_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        9, "unregistered_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        10, "add_plugin_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        11, "refresh_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(12, 
                        "database_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        13, "save_file_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        14, "check_mark_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        15, "cancel_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        16, "image_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        17, "plugin_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        18, "workflow_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        19, "unregistered_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        20, "database_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        21, "save_file_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        22, "add_file_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        23, "edit_file_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        24, "add_plugin_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        25, "search_for_images_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        26, "add_image_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        27, "add_image_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        28, "delete_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        29, "edit_image_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        30, "edit_image_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        31, "remove_file_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        32, "remove_file_enabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        33, "remove_image_disabled_16_120DPI.png");
            this.imageCollection_small_120dpi.Images.SetKeyName(
                        34, "remove_image_enabled_16_120DPI.png");
            // 
            // imageCollection_large_192dpi
            // 
            this.imageCollection_large_192dpi.ImageSize = new System.Drawing.Size(64, 64);
            this.imageCollection_large_192dpi.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_large_192dpi.ImageStream")));
            this.imageCollection_large_192dpi.Images.SetKeyName(0, 
                        "check_mark_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(1,
                "cancel_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        2, "image_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        3, "plugin_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        4, "workflow_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(5, 
                        "delete_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(6, 
                        "add_file_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(7, 
                        "edit_file_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(8, 
                        "dll_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        9, "unregistered_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        10, "add_plugin_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        11, "refresh_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(12, 
                        "database_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        13, "save_file_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        14, "check_mark_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        15, "cancel_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        16, "image_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        17, "plugin_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        18, "workflow_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        19, "unregistered_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        20, "database_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        21, "save_file_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        22, "add_file_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        23, "edit_file_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        24, "add_plugin_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        25, "search_for_images_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        26, "add_image_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        27, "add_image_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        28, "delete_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        29, "edit_image_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        30, "edit_image_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        31, "remove_file_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        32, "remove_file_enabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        33, "remove_image_disabled_32_192DPI.png");
            this.imageCollection_large_192dpi.Images.SetKeyName(
                        34, "remove_image_enabled_32_192DPI.png");
            // 
            // imageCollection_small_144dpi
            // 
            this.imageCollection_small_144dpi.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollection_small_144dpi.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_small_144dpi.ImageStream")));
            this.imageCollection_small_144dpi.Images.SetKeyName(0, 
                        "check_mark_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(1, 
                        "cancel_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        2, "image_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        3, "plugin_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        4, "workflow_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(5, 
                        "delete_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(6, 
                        "add_file_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(7, 
                        "edit_file_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(8, 
                        "dll_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        9, "unregistered_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        10, "add_plugin_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        11, "refresh_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(12, 
                        "database_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        13, "save_file_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        14, "check_mark_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        15, "cancel_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        16, "image_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        17, "plugin_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        18, "workflow_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        19, "unregistered_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        20, "database_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        21, "save_file_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        22, "add_file_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        23, "edit_file_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        24, "add_plugin_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        25, "search_for_images_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        26, "remove_image_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        27, "remove_image_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(28, 
                        "remove_file_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(29, 
                        "remove_file_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        30, "edit_image_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        31, "edit_image_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        32, "delete_disabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        33, "add_image_enabled_16_144DPI.png");
            this.imageCollection_small_144dpi.Images.SetKeyName(
                        34, "add_image_disabled_16_144DPI.png");
            // 
            // imageCollection_large_120dpi
            // 
            this.imageCollection_large_120dpi.ImageSize = new System.Drawing.Size(40, 40);
            this.imageCollection_large_120dpi.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_large_120dpi.ImageStream")));
            this.imageCollection_large_120dpi.Images.SetKeyName(0, 
                        "check_mark_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(1, 
                        "cancel_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        2, "image_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        3, "plugin_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        4, "workflow_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(5, 
                        "delete_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(6, 
                        "add_file_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(7, 
                        "edit_file_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(8, 
                        "dll_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        9, "unregistered_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        10, "add_plugin_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        11, "refresh_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(12, 
                        "database_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        13, "save_file_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        14, "check_mark_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        15, "cancel_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        16, "image_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        17, "plugin_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        18, "workflow_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        19, "unregistered_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        20, "database_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        21, "save_file_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        22, "add_file_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        23, "edit_file_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        24, "add_plugin_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        25, "search_for_images_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        26, "remove_image_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        27, "remove_image_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(28, 
                        "remove_file_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(29, 
                        "remove_file_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        30, "edit_image_enabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        31, "add_image_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        32, "edit_image_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        33, "delete_disabled_32_120DPI.png");
            this.imageCollection_large_120dpi.Images.SetKeyName(
                        34, "add_image_enabled_32_120DPI.png");
            // 
            // imageCollection_large_144dpi
            // 
            this.imageCollection_large_144dpi.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection_large_144dpi.ImageStream =
                ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_large_144dpi.ImageStream")));
            this.imageCollection_large_144dpi.Images.SetKeyName(0, 
                        "check_mark_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(1, 
                        "cancel_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        2, "image_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        3, "plugin_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        4, "workflow_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(5, 
                        "delete_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(6, 
                        "add_file_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(7, 
                        "edit_file_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(8, 
                        "dll_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        9, "unregistered_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        10, "add_plugin_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        11, "refresh_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(12, 
                        "database_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        13, "save_file_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        14, "check_mark_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        15, "cancel_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        16, "image_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        17, "plugin_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        18, "workflow_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        19, "unregistered_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        20, "database_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        21, "save_file_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        22, "add_file_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        23, "edit_file_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        24, "add_plugin_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        25, "search_for_images_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        26, "add_image_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        27, "add_image_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        28, "delete_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        29, "edit_image_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        30, "edit_image_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        31, "remove_file_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        32, "remove_file_enabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        33, "remove_image_disabled_32_144DPI.png");
            this.imageCollection_large_144dpi.Images.SetKeyName(
                        34, "remove_image_enabled_32_144DPI.png");
            // 
            // PluginsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TreeListCustomAssemblies);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "PluginsControl";
            this.Size = new System.Drawing.Size(2568, 663);
            this.Load += new EventHandler(this.PluginsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuAssembly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_small)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUnregister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRegisterSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCreateStepConfigs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryCheckEditCheckAllNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PopupMenuImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListCustomAssemblies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditModifiedOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditModifiedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreatedOn.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditCreatedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObjectId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_120dpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large_192dpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_small_144dpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large_120dpi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection_large_144dpi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
