/*
 * Predicates that test projects, SDK message filters and application files against the wizard's
 * current selections, plus two small classes that pair a display name with a step stage or mode.
 * Every predicate reads form state (ProjectPath, the selected entity metadata, SelectedSdkMessage,
 * PluginClassType), so that state must be set before the predicates run.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EnvDTE;
using EnvDTE80;
using WelveLio.Common;
using WelveLio.Common.ProxyClasses;
using Microsoft.Xrm.Sdk.Metadata;
using SDKRegistration = WelveLio.Common.ProxyClasses.SdkMessageProcessingStep;
using ApplicationFile = WelveLio.Common.ApplicationObjects.FileBase;
using ProxyFile = WelveLio.Common.ApplicationObjects.ProxyFile;
using WelveLio.Common.ApplicationObjects;
using Project = EnvDTE.Project;

namespace WelveLio.UI.Forms 
{
    public partial class frmNewPluginAssemblyWizard : XtraForm
    {
        #region Private Method

        /// <summary>
        /// A project passes when its full path begins with ProjectPath, so projects in subfolders
        /// of that path match too.
        /// </summary>
        private bool ExecuteWindowsHookProjectFilter(Project project)
        {
            return project.FullName.StartsWith(ProjectPath);
        }

        /// <summary>
        /// All three must equal the current selections; the selected metadata and message are read
        /// unconditionally, so none may be null.
        /// </summary>
        private bool ExecuteSdkMessageProcessingStepFilter(SdkMessageFilter filter)
        {
            return filter.PrimaryObjectTypeCode == SelectedPrimaryEntityMetadata.LogicalName
                   && filter.SDKMessageID.Id == SelectedSdkMessage.Id
                   && filter.SecondaryObjectTypeCode == SelectedSecondaryEntityMetadata.LogicalName;
        }

        /// <summary>
        /// Same test without the secondary entity, so filters for any secondary entity pass.
        /// </summary>
        private bool ExecuteMessageFilter(SdkMessageFilter messageFilterTemp)
        {
            return messageFilterTemp.PrimaryObjectTypeCode == SelectedPrimaryEntityMetadata.LogicalName
                   && messageFilterTemp.SDKMessageID.Id == SelectedSdkMessage.Id;
        }

        /// <summary>
        /// Files that are not BasePluginTypeFile are rejected outright.
        /// </summary>
        private bool ExecutePluginClassTypefilter(ApplicationFile f)
        {
            return f is BasePluginTypeFile fBase
                   && fBase.PluginClassType == PluginClassType;
        }

        private bool ExecuteUploadAssemblyVisualHandler(ApplicationFile f)
        {
            return f is BasePluginTypeFile fBase
                   && fBase.PluginClassType == PluginClassType;
        }

        #endregion

        private class ExecutionPipeline
        {
            public string Name { get; set; }
            /// <summary>
            /// Computed from Stage on every read, never stored separately.
            /// </summary>
            public int StageNumber => (int)Stage;
            public SDKRegistration.eStage Stage { get; set; }
        }

        private class ExecutionMode
        {
            public string Name { get; set; }
            public SDKRegistration.eMode Value { get; set; }
        }
    }
}
