using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using WelveLio.UI.Forms;
using Project = WelveLio.Common.ApplicationObjects.Project;

namespace WelveLio.UI.Controls
{
    /// <summary>
    /// The plug-in registrations of the organization (or of one project's assembly) as a tree: assemblies, their
    /// plug-in and workflow activity types, the types' steps and the steps' images. The ribbon and the context menus
    /// register, edit, enable, disable and unregister them (the steps and images through the step form), export an
    /// assembly, show the steps registered on the same message and entity, and write a project's plug-in
    /// configuration file (the registrations as JSON) for assemblies configured rather than registered.
    /// </summary>
    public partial class PluginsControl : XtraUserControl
    {
        #region Member Variables

        private VisualStudioEventController _controller;
        private Project _project;
        private IOrganizationService _service;
        private List<RegistrationNode> _nodes = new List<RegistrationNode>();
        private List<SdkMessage> _messages = new List<SdkMessage>();

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.PopupMenu PopupMenuAssembly;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.Utils.ImageCollection imageCollection_small;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemRegisterMultipleSteps;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemRegisterImage;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemDisableStep;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemEnableStep;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemEditPluginType;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemEditStep;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemEditImage;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemRegisterStep;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemRegisterOrEditAssembly;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemUnregisterItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRegisterPlugin;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemRefresh;
        private DevExpress.XtraBars.BarButtonItem BarButtonItemShowDependencies;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportDll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditAssemblyConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUnregisterAndDeleteConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreatePluginConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditPluginTypeConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateStepConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateMultipleStepConfigs;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUnregister;
        private DevExpress.XtraBars.PopupMenu popupMenuUnregister;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStepRegistration;
        private DevExpress.XtraBars.PopupMenu popupMenuRegisterSteps;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStepConfigCreation;
        private DevExpress.XtraBars.PopupMenu popupMenuCreateStepConfigs;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowStepsWithSameProperties;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateImageConfig;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRegisterItemAndDescendants;
        private DevExpress.Utils.ImageCollection imageCollection_large;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGeneral;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAssembly;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPluginType;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPluginStep;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImage;
        private System.Windows.Forms.ImageList Images;
        private DevExpress.XtraBars.PopupMenu PopupMenuStep;
        private DevExpress.XtraBars.PopupMenu PopupMenuClass;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryCheckEditCheckAllNodes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnMessage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnEntity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeListColumnName;
        private DevExpress.XtraBars.PopupMenu PopupMenuImage;
        private PRINETOR.Controls.Treelist TreeListCustomAssemblies;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.DateEdit dateEditModifiedOn;
        private DevExpress.XtraEditors.DateEdit dateEditCreatedOn;
        private DevExpress.XtraEditors.TextEdit textEditObjectId;
        private DevExpress.XtraEditors.TextEdit textEditObjectName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.Utils.ImageCollection imageCollection_small_120dpi;
        private DevExpress.Utils.ImageCollection imageCollection_large_192dpi;
        private DevExpress.Utils.ImageCollection imageCollection_small_144dpi;
        private DevExpress.Utils.ImageCollection imageCollection_large_120dpi;
        private DevExpress.Utils.ImageCollection imageCollection_large_144dpi;

        #endregion

        #region Constructors

        public PluginsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the registrations of the project's assembly (of every assembly when <paramref name="project"/> is null).
        /// </summary>
        public async Task LoadAsync(VisualStudioEventController controller, Project project)
        {
            _controller = controller;
            _project = project;
            await RefreshRegistrationsAsync();
        }

        #endregion

        #region Loading

        /// <summary>
        /// Reads the registrations from CRM and shows them.
        /// </summary>
        private async Task RefreshRegistrationsAsync()
        {
            this.ShowLoadingPanel("Loading the plug-in registrations...");
            try
            {
                _service = await _controller.CreateNewOrganizationServiceAsync();
                _messages = await _controller.CacheController.LoadSdkMessagesAsync(_service, true);
                List<SdkMessageFilter> filters = await _controller.CacheController.LoadSdkMessageFiltersAsync(_service, true);

                QueryExpression query = new QueryExpression("pluginassembly") { ColumnSet = new ColumnSet(FileHelper.PluginAssemblyProperties.ToArray()) };
                Guid? projectAssembly = _project?.GetProjectSettings<PluginSettings>()?.PluginAssembly.Id;
                if (projectAssembly.HasValue)
                {
                    query.Criteria.AddCondition("pluginassemblyid", ConditionOperator.Equal, projectAssembly.Value);
                }
                List<Plug_inAssembly> assemblies = (await Task.Run(() => _service.RetrieveMultiple(query))).Entities.Select(e => e.ToEntity<Plug_inAssembly>()).ToList();
                List<Guid> assemblyIds = assemblies.Select(a => a.Id).ToList();
                List<Plug_inType> types = await PluginHelper.GetPluginTypesAsync(_service, assemblyIds);
                List<SdkMessageProcessingStep> steps = await PluginHelper.GetSdkMessageProcessingStepsAsync(_service, types.Select(t => t.Id).ToList());
                List<SdkMessageProcessingStepImage> images = await PluginHelper.GetSdkMessageProcessingStepImagesAsync(_service);
                List<SdkMessageProcessingStepSecureConfiguration> secureConfigurations = await PluginHelper.GetSdkMessageProcessingStepSecureConfigurationsAsync(_service);
                foreach (Plug_inAssembly assembly in assemblies)
                {
                    PluginHelper.PopulateRegisteredPluginHierarchy(filters, types, steps, images, secureConfigurations, assembly);
                }
                ShowRegistrations(assemblies);
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error loading the plug-in registrations.", "Plug-ins", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        private void ShowRegistrations(List<Plug_inAssembly> assemblies)
        {
            _nodes = new List<RegistrationNode>();
            foreach (Plug_inAssembly assembly in assemblies.OrderBy(a => a.Name))
            {
                RegistrationNode assemblyNode = AddNode(null, assembly, $"{assembly.Name} ({assembly.Version})", null);
                foreach (Plug_inType type in assembly.Types)
                {
                    RegistrationNode typeNode = AddNode(assemblyNode, type, type.GetAttributeValue<string>("typename") ?? type.GetAttributeValue<string>("name"), null);
                    foreach (SdkMessageProcessingStep step in type.Steps)
                    {
                        RegistrationNode stepNode = AddNode(typeNode, step, step.Name, _messages.FirstOrDefault(m => m.Id == step.SDKMessage?.Id)?.Name);
                        foreach (SdkMessageProcessingStepImage image in step.Images)
                        {
                            AddNode(stepNode, image, image.Name ?? image.EntityAlias, null);
                        }
                    }
                }
            }
            TreeListCustomAssemblies.DataSource = _nodes;
            TreeListCustomAssemblies.ExpandAll();
            UpdateButtons();
        }

        private RegistrationNode AddNode(RegistrationNode parent, BaseProxyClass record, string name, string message)
        {
            RegistrationNode node = new RegistrationNode(_nodes.Count + 1, parent?.ID ?? 0, name, message, record);
            _nodes.Add(node);
            return node;
        }

        #endregion

        #region Form Events

        private void PluginsControl_Load(object sender, EventArgs e)
        {
            float dpi = CreateGraphics().DpiX;
            ribbonControl1.Images = dpi >= 144 ? imageCollection_small_144dpi : dpi >= 120 ? imageCollection_small_120dpi : imageCollection_small;
            ribbonControl1.LargeImages = dpi >= 192 ? imageCollection_large_192dpi : dpi >= 144 ? imageCollection_large_144dpi : dpi >= 120 ? imageCollection_large_120dpi : imageCollection_large;
            UpdateButtons();
        }

        /// <summary>
        /// An image the resources do not hold is drawn blank.
        /// </summary>
        private void imageCollection_small_ResolveImage(object sender, DevExpress.Utils.ImageCollectionResolveImageEventArgs e)
        {
            e.Image = e.Image ?? new Bitmap(16, 16);
        }

        private void imageCollection_large_ResolveImage(object sender, DevExpress.Utils.ImageCollectionResolveImageEventArgs e)
        {
            e.Image = e.Image ?? new Bitmap(32, 32);
        }

        #endregion

        #region Tree Events

        private void TreeListCustomAssemblies_SelectionChanged(object sender, EventArgs e)
        {
            BaseProxyClass record = SelectedRecord;
            textEditObjectName.EditValue = SelectedNode?.Name;
            textEditObjectId.EditValue = record?.Id.ToString();
            dateEditCreatedOn.EditValue = record?.GetAttributeValue<DateTime?>("createdon");
            dateEditModifiedOn.EditValue = record?.GetAttributeValue<DateTime?>("modifiedon");
            UpdateButtons();
        }

        private void TreeListCustomAssemblies_DoubleClick(object sender, EventArgs e)
        {
            switch (SelectedRecord)
            {
                case Plug_inAssembly _:
                    BarButtonItemRegisterOrEditPluginAssembly_ItemClick(sender, null);
                    break;
                case SdkMessageProcessingStep _:
                case SdkMessageProcessingStepImage _:
                    BarButtonItemEditStep_ItemClick(sender, null);
                    break;
            }
        }

        /// <summary>
        /// A right click shows the menu of the kind of item clicked.
        /// </summary>
        private void TreeListCustomAssemblies_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            PopupMenu menu = SelectedRecord is Plug_inAssembly ? PopupMenuAssembly
                : SelectedRecord is Plug_inType ? PopupMenuClass
                : SelectedRecord is SdkMessageProcessingStep ? PopupMenuStep
                : SelectedRecord is SdkMessageProcessingStepImage ? PopupMenuImage
                : null;
            menu?.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// The image of an item: its kind, greyed for a disabled step.
        /// </summary>
        private void TreeListCustomAssemblies_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            BaseProxyClass record = NodeRecord(e.Node);
            bool disabled = record is SdkMessageProcessingStep step && step.GetAttributeValue<OptionSetValue>("statecode")?.Value == 1;
            e.NodeImageIndex = record is Plug_inAssembly ? 0 : record is Plug_inType ? 1 : record is SdkMessageProcessingStep ? (disabled ? 3 : 2) : 4;
        }

        private void TreeListCustomAssemblies_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column == TreeListColumnName && NodeRecord(e.Node) is SdkMessageProcessingStep step && step.GetAttributeValue<OptionSetValue>("statecode")?.Value == 1)
            {
                e.Value = e.Value + " (disabled)";
            }
        }

        /// <summary>
        /// The entity column: the primary entity of a step's message filter.
        /// </summary>
        private void TreeListCustomAssemblies_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == TreeListColumnEntity && e.IsGetData)
            {
                e.Value = (((RegistrationNode)e.Row).Record as SdkMessageProcessingStep)?.SdkMessageFilterObject?.PrimaryObjectTypeCode;
            }
        }

        #endregion

        #region Assembly Commands

        private async void BarButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            await RefreshRegistrationsAsync();
        }

        /// <summary>
        /// Registers the project's assembly, or edits the registered one.
        /// </summary>
        private async void BarButtonItemRegisterOrEditPluginAssembly_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_project == null)
            {
                XrmToolkit.ShowInformationMessage("Open the plug-in registrations from a plug-in project to register or edit its assembly.", "Plug-ins");
                return;
            }
            EnvDTE.Project dteProject = _controller.FileController.GetProject(_project);
            VsProject vsProject = _controller.FileController.GetProject(dteProject) as VsProject;
            if (_project.GetProjectSettings<PluginSettings>()?.PluginAssembly.Id == Guid.Empty)
            {
                await _controller.RegisterPluginAssembly(vsProject, dteProject);
            }
            else
            {
                using (frmEditPluginAssembly form = new frmEditPluginAssembly(_controller, vsProject, _controller.CurrentOrganization, _project))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        _controller.CurrentOrganization.Save();
                    }
                }
            }
            await RefreshRegistrationsAsync();
        }

        /// <summary>
        /// Saves the registered assembly's content to a file.
        /// </summary>
        private async void barButtonItemExportDll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!(SelectedRecord is Plug_inAssembly assembly))
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = assembly.Name + ".dll", Filter = "*.dll|*.dll" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    Entity content = await Task.Run(() => _service.Retrieve("pluginassembly", assembly.Id, new ColumnSet("content")));
                    File.WriteAllBytes(dialog.FileName, Convert.FromBase64String(content.GetAttributeValue<string>("content") ?? string.Empty));
                }
                catch (Exception ex)
                {
                    XrmToolkit.ShowErrorMessage("There was an error exporting the assembly.", "Plug-ins", ex, this);
                }
            }
        }

        #endregion

        #region Type Commands

        /// <summary>
        /// Registers a class of the selected assembly as a plug-in type (its full name asked).
        /// </summary>
        private async void BarButtonItemRegisterPluginType_ItemClick(object sender, ItemClickEventArgs e)
        {
            Plug_inAssembly assembly = SelectedRecord as Plug_inAssembly ?? _nodes.FirstOrDefault(n => n.ID == SelectedNode?.ParentID)?.Record as Plug_inAssembly;
            if (assembly == null)
            {
                return;
            }
            string typeName;
            using (SS.Utils.Forms.TextInputForm form = new SS.Utils.Forms.TextInputForm("Register a Plug-in", "The full name of the class (namespace and name):"))
            {
                if (form.ShowDialog(this) != DialogResult.OK || string.IsNullOrWhiteSpace(form.EditValue))
                {
                    return;
                }
                typeName = form.EditValue;
            }
            Entity type = new Entity("plugintype")
            {
                ["pluginassemblyid"] = new EntityReference("pluginassembly", assembly.Id),
                ["typename"] = typeName.Trim(),
                ["name"] = typeName.Trim(),
                ["friendlyname"] = Guid.NewGuid().ToString()
            };
            await RunAsync("Registering the plug-in...", () => _service.CreateAsync(type));
        }

        /// <summary>
        /// Changes the friendly name of the selected plug-in type (asked, the current one shown).
        /// </summary>
        private async void BarButtonItemEditPluginType_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!(SelectedRecord is Plug_inType type))
            {
                return;
            }
            string friendlyName;
            using (SS.Utils.Forms.TextInputForm form = new SS.Utils.Forms.TextInputForm("Edit Plug-in", "The friendly name of the plug-in:", type.GetAttributeValue<string>("friendlyname")))
            {
                if (form.ShowDialog(this) != DialogResult.OK || string.IsNullOrWhiteSpace(form.EditValue))
                {
                    return;
                }
                friendlyName = form.EditValue;
            }
            await RunAsync("Updating the plug-in...", () => _service.UpdateAsync(new Entity("plugintype", type.Id) { ["friendlyname"] = friendlyName }));
        }

        #endregion

        #region Step and Image Commands

        private async void BarButtonItemRegisterStep_ItemClick(object sender, ItemClickEventArgs e)
        {
            Plug_inType type = SelectedRecord as Plug_inType ?? (SelectedRecord as SdkMessageProcessingStep)?.PluginTypeObject;
            if (type == null)
            {
                return;
            }
            // The step form shows the step's stage, mode, order and deployment: a new one starts with CRM's defaults.
            SdkMessageProcessingStep step = new SdkMessageProcessingStep
            {
                Plug_InType = new EntityReference("plugintype", type.Id), PluginTypeObject = type, ExecutionStage = SdkMessageProcessingStep.eStage.PostOperation,
                ExecutionMode = SdkMessageProcessingStep.eMode.Synchronous, ExecutionOrder = 1, Deployment = SdkMessageProcessingStep.eSupportedDeployment.ServerOnly
            };
            await EditStepAsync(step);
        }

        private void BarButtonItemRegisterSteps_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItemRegisterStep_ItemClick(sender, e);
        }

        private void barButtonItemStepRegistration_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItemRegisterStep_ItemClick(sender, e);
        }

        private async void BarButtonItemEditStep_ItemClick(object sender, ItemClickEventArgs e)
        {
            SdkMessageProcessingStep step = SelectedRecord as SdkMessageProcessingStep ?? (SelectedRecord as SdkMessageProcessingStepImage)?.StepObject;
            if (step != null)
            {
                await EditStepAsync(step);
            }
        }

        /// <summary>
        /// The images of a step are registered and edited in the step's form.
        /// </summary>
        private void BarButtonItemRegisterImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItemEditStep_ItemClick(sender, e);
        }

        private void BarButtonItemEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItemEditStep_ItemClick(sender, e);
        }

        private async void BarButtonItemEnableStep_ItemClick(object sender, ItemClickEventArgs e)
        {
            await SetStepStateAsync(0, 1);
        }

        private async void BarButtonItemDisableStep_ItemClick(object sender, ItemClickEventArgs e)
        {
            await SetStepStateAsync(1, 2);
        }

        private void barButtonItemShowStepsWithSameProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectedRecord is SdkMessageProcessingStep step)
            {
                frmMatchingPluginSteps form = new frmMatchingPluginSteps(_controller.CacheController, _controller.CurrentConnectionInfo, step.SDKMessage, step.SdkMessageFilter);
                form.Show();
            }
        }

        #endregion

        #region Unregister Commands

        private async void BarButtonItemUnregisterItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            await UnregisterAsync(false);
        }

        private void barButtonItemUnregister_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItemUnregisterItem_ItemClick(sender, e);
        }

        private async void barButtonItemUnregisterItemAndConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            await UnregisterAsync(true);
        }

        /// <summary>
        /// Lists what unregistering the selected item would unregister with it.
        /// </summary>
        private void barButtonItemShowDependencies_ItemClick(object sender, ItemClickEventArgs e)
        {
            RegistrationNode node = SelectedNode;
            if (node == null)
            {
                return;
            }
            List<RegistrationNode> descendants = Descendants(node).ToList();
            string message = descendants.Any()
                ? $"'{node.Name}' has these registrations:{Environment.NewLine}{string.Join(Environment.NewLine, descendants.Select(d => "- " + d.Name))}"
                : $"'{node.Name}' has no registrations that depend on it.";
            XrmToolkit.ShowInformationMessage(message, "Dependencies");
        }

        #endregion

        #region Configuration Commands

        private async void barButtonItemEditAssemblyConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        private async void barButtonItemCreatePluginConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        private async void barButtonItemEditPluginTypeConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        private async void barButtonItemCreateStepConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        private async void barButtonItemCreateMultipleStepConfigs_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        private async void barButtonItemStepConfigCreation_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        private async void barButtonItemCreateImageConfig_ItemClick(object sender, ItemClickEventArgs e)
        {
            await WriteConfigurationAsync();
        }

        /// <summary>
        /// Registers the selected item's registrations that are not in CRM yet (from a configuration), parents first.
        /// </summary>
        private async void barButtonItemRegisterItemAndDescendants_ItemClick(object sender, ItemClickEventArgs e)
        {
            RegistrationNode node = SelectedNode;
            if (node == null)
            {
                return;
            }
            await RunAsync("Registering...", async () =>
            {
                foreach (BaseProxyClass record in new[] { node }.Concat(Descendants(node)).Select(n => n.Record).Where(r => !r.IsRegistered))
                {
                    await record.CreateAsync(_service);
                    record.IsRegistered = true;
                }
            });
        }

        #endregion

        #region Private Methods

        private TreeListNode FocusedTreeNode => TreeListCustomAssemblies.FocusedNode;

        private RegistrationNode SelectedNode => TreeListCustomAssemblies.GetDataRecordByNode(FocusedTreeNode) as RegistrationNode;

        private BaseProxyClass SelectedRecord => SelectedNode?.Record;

        private BaseProxyClass NodeRecord(TreeListNode node)
        {
            return (TreeListCustomAssemblies.GetDataRecordByNode(node) as RegistrationNode)?.Record;
        }

        private IEnumerable<RegistrationNode> Descendants(RegistrationNode node)
        {
            foreach (RegistrationNode child in _nodes.Where(n => n.ParentID == node.ID))
            {
                yield return child;
                foreach (RegistrationNode descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Enables the commands that apply to the kind of item selected, and shows those of its kind.
        /// </summary>
        private void UpdateButtons()
        {
            BaseProxyClass record = SelectedRecord;
            bool assembly = record is Plug_inAssembly, type = record is Plug_inType, step = record is SdkMessageProcessingStep, image = record is SdkMessageProcessingStepImage;
            bool connected = _service != null;
            BarButtonItemRegisterOrEditAssembly.Enabled = connected && _project != null;
            barButtonItemExportDll.Enabled = connected && assembly;
            barButtonItemRegisterPlugin.Enabled = connected && (assembly || type);
            BarButtonItemEditPluginType.Enabled = type;
            BarButtonItemRegisterStep.Enabled = BarButtonItemRegisterMultipleSteps.Enabled = barButtonItemStepRegistration.Enabled = connected && (type || step);
            BarButtonItemEditStep.Enabled = BarButtonItemRegisterImage.Enabled = barButtonItemShowStepsWithSameProperties.Enabled = connected && step;
            BarButtonItemEditImage.Enabled = connected && image;
            BarButtonItemEnableStep.Enabled = connected && step && ((SdkMessageProcessingStep)record).GetAttributeValue<OptionSetValue>("statecode")?.Value == 1;
            BarButtonItemDisableStep.Enabled = connected && step && ((SdkMessageProcessingStep)record).GetAttributeValue<OptionSetValue>("statecode")?.Value != 1;
            BarButtonItemUnregisterItem.Enabled = barButtonItemUnregister.Enabled = barButtonItemUnregisterAndDeleteConfig.Enabled = connected && record != null;
            BarButtonItemShowDependencies.Enabled = record != null;
            barButtonItemEditAssemblyConfig.Enabled = barButtonItemCreatePluginConfig.Enabled = barButtonItemEditPluginTypeConfig.Enabled = barButtonItemCreateStepConfig.Enabled
                = barButtonItemCreateMultipleStepConfigs.Enabled = barButtonItemStepConfigCreation.Enabled = barButtonItemCreateImageConfig.Enabled = _project != null && record != null;
            barButtonItemRegisterItemAndDescendants.Enabled = connected && record != null;
            BarButtonItemEditPluginType.Visibility = Shown(type);
            BarButtonItemRegisterStep.Visibility = BarButtonItemRegisterMultipleSteps.Visibility = Shown(type || step);
            BarButtonItemEditStep.Visibility = BarButtonItemEnableStep.Visibility = BarButtonItemDisableStep.Visibility = BarButtonItemRegisterImage.Visibility = Shown(step);
            BarButtonItemEditImage.Visibility = Shown(image);
        }

        /// <summary>
        /// The items of a kind of item show while one of that kind is selected.
        /// </summary>
        private static BarItemVisibility Shown(bool applies) => applies ? BarItemVisibility.Always : BarItemVisibility.Never;

        private async Task EditStepAsync(SdkMessageProcessingStep step)
        {
            using (frmEditStep form = new frmEditStep(_controller.CurrentConnectionInfo, _controller.CacheController, _controller.CurrentOrganization.SelectedSolution, step, ePluginRegistrationMode.AllowRegisterInCrm))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    await RefreshRegistrationsAsync();
                }
            }
        }

        private async Task SetStepStateAsync(int state, int status)
        {
            if (SelectedRecord is SdkMessageProcessingStep step)
            {
                Entity update = new Entity("sdkmessageprocessingstep", step.Id)
                {
                    ["statecode"] = new OptionSetValue(state),
                    ["statuscode"] = new OptionSetValue(status)
                };
                await RunAsync(state == 0 ? "Enabling the step..." : "Disabling the step...", () => _service.UpdateAsync(update));
            }
        }

        /// <summary>
        /// Unregisters the selected item and what depends on it (images, then steps, then types, then the assembly).
        /// </summary>
        private async Task UnregisterAsync(bool removeFromConfiguration)
        {
            RegistrationNode node = SelectedNode;
            if (node == null || XrmToolkit.ShowMessageBox($"Unregister '{node.Name}' and everything registered under it?", "Unregister", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            await RunAsync("Unregistering...", async () =>
            {
                foreach (RegistrationNode registration in new[] { node }.Concat(Descendants(node)).OrderByDescending(n => Depth(n)))
                {
                    if (registration.Record.IsRegistered)
                    {
                        await Task.Run(() => _service.Delete(registration.Record.LogicalName, registration.Record.Id));
                    }
                }
            });
            if (removeFromConfiguration)
            {
                await WriteConfigurationAsync();
            }
        }

        private int Depth(RegistrationNode node)
        {
            int depth = 0;
            for (RegistrationNode parent = node; parent.ParentID != 0; parent = _nodes.First(n => n.ID == parent.ParentID))
            {
                depth++;
            }
            return depth;
        }

        /// <summary>
        /// Writes the project's plug-in configuration file: the registrations of its assembly shown, as JSON,
        /// linked in the project, and opens it.
        /// </summary>
        private async Task WriteConfigurationAsync()
        {
            if (_project == null)
            {
                return;
            }
            RegistrationNode assemblyNode = SelectedNode;
            while (assemblyNode != null && assemblyNode.ParentID != 0)
            {
                assemblyNode = _nodes.First(n => n.ID == assemblyNode.ParentID);
            }
            if (!(assemblyNode?.Record is Plug_inAssembly assembly))
            {
                return;
            }
            StringBuilder json = new StringBuilder();
            using (StringWriter writer = new StringWriter(json))
            {
                SerializationHelper.CreateNewJsonSerializer(Formatting.Indented, true).Serialize(writer, assembly);
            }
            PluginConfiguration configuration = _project.Files.OfType<PluginConfiguration>().FirstOrDefault(f => f.CrmId == assembly.Id);
            string projectDirectory = _controller.FileController.GetProjectDirectoryPath(_project);
            if (configuration == null)
            {
                configuration = new PluginConfiguration { CrmId = assembly.Id, RelativeFilePath = assembly.Name + ".plugins.json" };
                _project.AddFile(configuration);
                _project.Save();
            }
            string filePath = _controller.FileController.GetFilePath(configuration);
            if (await WelveLio.Helpers.FileHelper.WriteFileToDiskAsync(_controller.Application as EnvDTE.DTE, json.ToString(), filePath, Common.eXrmToolkitFileType.PluginTypeConfig))
            {
                _controller.FileController.GetProject(_project).ProjectItems.AddFromFile(filePath);
                _controller.Application.ItemOperations.OpenFile(filePath);
            }
        }

        /// <summary>
        /// Runs a change in CRM with the loading panel, then shows the registrations again.
        /// </summary>
        private async Task RunAsync(string caption, Func<Task> change)
        {
            this.ShowLoadingPanel(caption);
            try
            {
                await change();
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, caption);
                XrmToolkit.ShowErrorMessage("There was an error: " + caption, "Plug-ins", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
            await RefreshRegistrationsAsync();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// A row of the tree: a registration and its parent's row.
        /// </summary>
        private sealed class RegistrationNode
        {
            public RegistrationNode(int id, int parentId, string name, string messageName, BaseProxyClass record)
            {
                ID = id;
                ParentID = parentId;
                Name = name;
                MessageName = messageName;
                Record = record;
            }

            public int ID { get; }

            public int ParentID { get; }

            public string Name { get; }

            public string MessageName { get; }

            public BaseProxyClass Record { get; }
        }

        #endregion
    }
}
