using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.CodeGeneration.Helpers;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Controllers;
using WelveLio.Helpers;
using FileHelper = WelveLio.Common.Helpers.FileHelper;
using Project = WelveLio.Common.ApplicationObjects.Project;
using SDKRegistration = WelveLio.Common.ProxyClasses.SdkMessageProcessingStep;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.UI.Forms
{
    /// <summary>
    /// A new plug-in or custom workflow activity class in the project (in the folder chosen): its class derives
    /// from the project's base class of its kind (written when the project has none), says the message, entities,
    /// stage and mode it is meant to run on, and the early-bound class of its primary entity can be generated with
    /// it, with the project's proxy class options.
    /// </summary>
    public partial class frmNewPluginAssemblyWizard
    {
        #region Member Variables

        private readonly UserSettings _userSettings;
        private readonly CrmOrganization _organization;
        private readonly VisualStudioEventController _visualStudioController;
        private readonly CacheController _cacheController;
        private readonly Project _project;
        private readonly EnvDTE.Project _dteProject;
        private readonly string _relativePath;
        private readonly CrmPreferences _projectPreferences;
        private List<EntityMetadata> _entityMetadatas = new List<EntityMetadata>();
        private List<SdkMessageFilter> _messageFilters = new List<SdkMessageFilter>();

        #endregion

        #region Constructors

        public frmNewPluginAssemblyWizard()
        {
            InitializeComponent();
        }

        /// <param name="relativePath">The folder of the project the class goes in (empty: the project's folder).</param>
        public frmNewPluginAssemblyWizard(UserSettings userSettings, CrmOrganization organization, VisualStudioEventController visualStudioController, Project project,
            EnvDTE.Project dteProject, string relativePath)
            : this()
        {
            _userSettings = userSettings;
            _organization = organization;
            _visualStudioController = visualStudioController;
            _cacheController = visualStudioController.CacheController;
            _project = project;
            _dteProject = dteProject;
            _relativePath = relativePath ?? string.Empty;
            _projectPreferences = project.ProjectPreferences;

            enumRadioGroupPluginClassType.Properties.EnumType = typeof(ePluginClassType);
            enumRadioGroupPluginClassType.EditValue = ePluginClassType.PluginAssemblyFile;
            enumLookupEditProxyClassGenerationOptions.Properties.EnumType = typeof(eProxyClassGenerationOptions);
            enumLookupEditProxyClassGenerationMethod.Properties.EnumType = typeof(eProxyClassGenerationMethod);
            enumLookupEditProxyClassNamingConvention.Properties.EnumType = typeof(eProxyClassNamingConvention);
            radioGroupStage.Properties.Items.AddRange(new[]
            {
                new ExecutionPipeline { Name = "Pre-validation", Stage = SDKRegistration.eStage.PreValidation },
                new ExecutionPipeline { Name = "Pre-operation", Stage = SDKRegistration.eStage.PreOperation },
                new ExecutionPipeline { Name = "Post-operation", Stage = SDKRegistration.eStage.PostOperation }
            }.Select(p => new DevExpress.XtraEditors.Controls.RadioGroupItem(p, p.Name)).ToArray());
            radioGroupMode.Properties.Items.AddRange(new[]
            {
                new ExecutionMode { Name = "Synchronous", Value = SDKRegistration.eMode.Synchronous },
                new ExecutionMode { Name = "Asynchronous", Value = SDKRegistration.eMode.Asynchronous }
            }.Select(m => new DevExpress.XtraEditors.Controls.RadioGroupItem(m, m.Name)).ToArray());
            radioGroupStage.SelectedIndex = 1;
            radioGroupMode.SelectedIndex = 0;
            enumLookupEditProxyClassGenerationOptions.EditValue = eProxyClassGenerationOptions.UseProjectSettings;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The folder of the Visual Studio project.
        /// </summary>
        private string ProjectPath => Path.GetDirectoryName(_dteProject.FullName);

        private ePluginClassType PluginClassType => (ePluginClassType)enumRadioGroupPluginClassType.EditValue;

        private eProxyClassGenerationOptions ProxyClassGenerationOptions => (eProxyClassGenerationOptions)(enumLookupEditProxyClassGenerationOptions.EditValue ?? eProxyClassGenerationOptions.UseProjectSettings);

        private SdkMessage SelectedSdkMessage => lookUpEditMessage.EditValue as SdkMessage;

        private EntityMetadata SelectedPrimaryEntityMetadata => lookUpEditPrimaryEntity.EditValue as EntityMetadata;

        private EntityMetadata SelectedSecondaryEntityMetadata => lookUpEditSecondaryEntity.EditValue as EntityMetadata;

        #endregion

        #region Event Handlers

        private async void frmNewPluginAssemblyWizard_Load(object sender, EventArgs e)
        {
            this.ShowLoadingPanel("Loading the messages and entities...");
            try
            {
                IOrganizationService service = await _visualStudioController.CreateNewOrganizationServiceAsync();
                lookUpEditMessage.Properties.DataSource = (await _cacheController.LoadSdkMessagesAsync(service, true)).OrderBy(m => m.Name).ToList();
                _messageFilters = await _cacheController.LoadSdkMessageFiltersAsync(service, true);
                _entityMetadatas = (await _cacheController.LoadLiteMetadatasAsync(service)).OrderBy(m => m.LogicalName).ToList();
                lookUpEditPrimaryEntity.Properties.DataSource = _entityMetadatas;
                lookUpEditSecondaryEntity.Properties.DataSource = _entityMetadatas;
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error loading the messages and entities from CRM.", "New Plugin", ex, this);
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        /// <summary>
        /// A workflow activity runs on no message: its step page is skipped.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            if (e.Page == wizardPageStep && PluginClassType == ePluginClassType.WorkflowAssemblyFile)
            {
                e.Page = e.Direction == DevExpress.XtraWizard.Direction.Forward ? wizardPageProxy : wizardPageClass;
            }
        }

        private void lookUpEditMessage_EditValueChanged(object sender, EventArgs e)
        {
            UpdateStepEntities();
        }

        private void lookUpEditPrimaryEntity_EditValueChanged(object sender, EventArgs e)
        {
            UpdateStepEntities();
        }

        private void textEditProxyOption_EditValueChanged(object sender, EventArgs e)
        {
            UpdateProxyClassSettings();
        }

        /// <summary>
        /// Writes the class (and the base class when the project has none of its kind) and the primary entity's
        /// early-bound class when asked, adds them to the project and links them.
        /// </summary>
        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            string className = NamingHelper.GetValidNameSpace(textEditClassName.Text.Trim()).Replace(".", "_");
            if (string.IsNullOrEmpty(className))
            {
                XrmToolkit.ShowErrorMessage("Give the class a name.", "New Plugin");
                e.Cancel = true;
                return;
            }
            try
            {
                UpdateProxyClassSettings();
                eProgrammingLanguage language = VisualStudioHelper.GetProgrammingLanguage(_dteProject);
                string extension = language == eProgrammingLanguage.VisualBasic ? ".vb" : ".cs";
                string directory = FileHelper.GetValidPath(Path.Combine(ProjectPath, _relativePath));
                string nameSpace = new VsProject(_dteProject).DefaultNamespace + (string.IsNullOrEmpty(_relativePath) ? string.Empty : "." + NamingHelper.GetValidNameSpace(_relativePath.Replace('\\', '.').Replace('/', '.').Trim('.')));
                string baseClassName = WriteBaseClass(language, extension, nameSpace);

                string filePath = FileHelper.ValidateNewFileName(Path.Combine(directory, className + extension));
                Directory.CreateDirectory(directory);
                File.WriteAllText(filePath, GetClassContents(language, nameSpace, Path.GetFileNameWithoutExtension(filePath), baseClassName));
                _dteProject.ProjectItems.AddFromFile(filePath);

                if (checkEditGenerateProxyClass.Checked && SelectedPrimaryEntityMetadata != null)
                {
                    GenerateProxyClass(language);
                }
                _project.Save();
                _dteProject.DTE.ItemOperations.OpenFile(filePath);
                AssemblyLogger.LogInfo("Added the new class: " + filePath);
            }
            catch (Exception ex)
            {
                XrmToolkit.ShowErrorMessage("There was an error adding the class.", "New Plugin", ex, this);
                e.Cancel = true;
            }
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Offers as secondary entities those the message has filters for with the primary entity.
        /// </summary>
        private void UpdateStepEntities()
        {
            if (SelectedSdkMessage == null)
            {
                return;
            }
            List<SdkMessageFilter> filters = _messageFilters.Where(f => f.SDKMessageID?.Id == SelectedSdkMessage.Id).ToList();
            lookUpEditPrimaryEntity.Properties.DataSource = _entityMetadatas.Where(m => filters.Any(f => f.PrimaryObjectTypeCode == m.LogicalName)).ToList();
            if (SelectedPrimaryEntityMetadata != null)
            {
                lookUpEditSecondaryEntity.Properties.DataSource = _entityMetadatas.Where(m => filters.Where(ExecuteMessageFilter).Any(f => f.SecondaryObjectTypeCode == m.LogicalName)).ToList();
            }
            labelControl1.Enabled = SelectedPrimaryEntityMetadata != null;
        }

        /// <summary>
        /// Keeps the proxy class options chosen as the project's own (unless it uses the organization's).
        /// </summary>
        private void UpdateProxyClassSettings()
        {
            _projectPreferences.ProxyClassGenerationOptions = ProxyClassGenerationOptions;
            if (ProxyClassGenerationOptions != eProxyClassGenerationOptions.UseProjectSettings)
            {
                _projectPreferences.ProxyClassGenerationMethod = (eProxyClassGenerationMethod)(enumLookupEditProxyClassGenerationMethod.EditValue ?? _projectPreferences.ProxyClassGenerationMethod);
                _projectPreferences.ProxyClassNamingConvention = (eProxyClassNamingConvention)(enumLookupEditProxyClassNamingConvention.EditValue ?? _projectPreferences.ProxyClassNamingConvention);
                _projectPreferences.ProxyClassNamingPattern = textEditProxyClassNamingPattern.Text;
                _projectPreferences.ProxyClassesPath = textEditProxyClassPath.Text;
            }
        }

        /// <summary>
        /// The project's base class of the kind chosen: the one it has, or one written and linked in the folder.
        /// </summary>
        private string WriteBaseClass(eProgrammingLanguage language, string extension, string nameSpace)
        {
            FileBase existing = _project.Files.FirstOrDefault(ExecutePluginClassTypefilter);
            if (existing != null)
            {
                return FileHelper.GetClassNameFromFile(_visualStudioController.FileController.GetFilePath(existing));
            }
            string baseClassName = PluginClassType == ePluginClassType.WorkflowAssemblyFile ? "WorkflowActivityBase" : "PluginBase";
            PluginHelper helper = new PluginHelper(_userSettings, language);
            string contents = PluginClassType == ePluginClassType.WorkflowAssemblyFile
                ? helper.GenerateBaseWorkflowFileContents(baseClassName, nameSpace)
                : helper.GenerateBasePluginFileContents(baseClassName, nameSpace, _entityMetadatas, lookUpEditMessage.Properties.DataSource as List<SdkMessage>);
            string filePath = FileHelper.ValidateNewFileName(Path.Combine(ProjectPath, _relativePath, baseClassName + extension));
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllText(filePath, contents);
            _dteProject.ProjectItems.AddFromFile(filePath);
            _project.AddFile(new PluginTypeFile { PluginClassType = PluginClassType, RelativeFilePath = FileHelper.GetRelativePath(ProjectPath, filePath) });
            return baseClassName;
        }

        private string GetClassContents(eProgrammingLanguage language, string nameSpace, string className, string baseClassName)
        {
            StringBuilder code = new StringBuilder();
            string step = PluginClassType == ePluginClassType.PluginAssemblyFile && SelectedSdkMessage != null
                ? $"Runs on {SelectedSdkMessage.Name} of {SelectedPrimaryEntityMetadata?.LogicalName ?? "any entity"}" +
                  (SelectedSecondaryEntityMetadata != null ? " and " + SelectedSecondaryEntityMetadata.LogicalName : string.Empty) +
                  $", {(radioGroupStage.EditValue as ExecutionPipeline)?.Name}, {(radioGroupMode.EditValue as ExecutionMode)?.Name}."
                : "A custom workflow activity.";
            if (language == eProgrammingLanguage.VisualBasic)
            {
                code.AppendLine("Imports Microsoft.Xrm.Sdk");
                code.AppendLine(PluginClassType == ePluginClassType.WorkflowAssemblyFile ? "Imports System.Activities\r\nImports Microsoft.Xrm.Sdk.Workflow" : string.Empty);
                code.AppendLine($"Namespace {nameSpace}");
                code.AppendLine($"    ''' <summary>{step}</summary>");
                code.AppendLine($"    Public Class {className}");
                code.AppendLine($"        Inherits {baseClassName}");
                code.AppendLine(PluginClassType == ePluginClassType.WorkflowAssemblyFile
                    ? "        Protected Overrides Sub Execute(executionContext As CodeActivityContext, context As IWorkflowContext, service As IOrganizationService, tracing As ITracingService)"
                    : "        Protected Overrides Sub Execute(context As IPluginExecutionContext, service As IOrganizationService, tracing As ITracingService)");
                code.AppendLine("        End Sub");
                code.AppendLine("    End Class");
                code.AppendLine("End Namespace");
            }
            else
            {
                code.AppendLine("using Microsoft.Xrm.Sdk;");
                if (PluginClassType == ePluginClassType.WorkflowAssemblyFile)
                {
                    code.AppendLine("using System.Activities;");
                    code.AppendLine("using Microsoft.Xrm.Sdk.Workflow;");
                }
                code.AppendLine();
                code.AppendLine($"namespace {nameSpace}");
                code.AppendLine("{");
                code.AppendLine($"    /// <summary>{step}</summary>");
                code.AppendLine($"    public class {className} : {baseClassName}");
                code.AppendLine("    {");
                code.AppendLine(PluginClassType == ePluginClassType.WorkflowAssemblyFile
                    ? "        protected override void Execute(CodeActivityContext executionContext, IWorkflowContext context, IOrganizationService service, ITracingService tracing)"
                    : "        protected override void Execute(IPluginExecutionContext context, IOrganizationService service, ITracingService tracing)");
                code.AppendLine("        {");
                code.AppendLine("        }");
                code.AppendLine("    }");
                code.AppendLine("}");
            }
            return code.ToString();
        }

        /// <summary>
        /// Generates the early-bound class of the primary entity (and the files it rests on) in the project.
        /// </summary>
        private void GenerateProxyClass(eProgrammingLanguage language)
        {
            IOrganizationService service = ThreadHelperRun(() => _visualStudioController.CreateNewOrganizationServiceAsync());
            EntityMetadata entity = ThreadHelperRun(() => _cacheController.LoadEntityMetadataAsync(SelectedPrimaryEntityMetadata.LogicalName, service));
            List<SdkMessage> messages = lookUpEditMessage.Properties.DataSource as List<SdkMessage> ?? new List<SdkMessage>();
            IEarlyBoundHelper helper = new EarlyBoundHelper(_visualStudioController.FileController, _project, _organization, _cacheController.EntityMetadatas, messages, new List<string> { entity.LogicalName }, language);
            foreach (string fileName in helper.GenerateProxyFile(entity).FileNames.Concat(helper.GenerateAuxillaryFiles().SelectMany(r => r.FileNames)).Where(f => !string.IsNullOrEmpty(f)))
            {
                _dteProject.ProjectItems.AddFromFile(fileName);
            }
        }

        private static T ThreadHelperRun<T>(Func<System.Threading.Tasks.Task<T>> work)
        {
            return Microsoft.VisualStudio.Shell.ThreadHelper.JoinableTaskFactory.Run(work);
        }

        #endregion
    }
}
