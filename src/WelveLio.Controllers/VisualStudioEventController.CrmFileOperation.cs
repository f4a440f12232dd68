using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;

namespace WelveLio.Controllers
{
    public partial class VisualStudioEventController
    {
        /// <summary>
        /// One download from CRM (DoCrmOperationWithProgressAsync): what its per-file step, ProccessCrmFileAsync,
        /// reads of the download, which the download made before its files are processed.
        /// </summary>
        private sealed partial class CrmFileOperation
        {
            #region Member Variables

            internal VisualStudioEventController xrmToolkit;
            internal IProgress<ProgressData> progress;
            internal IOrganizationService service;
            internal Common.ApplicationObjects.Project crmProject;
            internal Project dteProject;
            internal IEarlyBoundHelper codeGenerationHelper;
            internal PluginHelper pluginHelper;
            internal List<EntityMetadata> allEntityMetadatas;
            internal List<EntityMetadata> entityMetadatasForFiles;
            internal List<(OptionSetMetadata optionSet, EntityMetadata entity)> optionSetInfos;
            internal List<SdkMessage> sdkMessages;
            internal int javaScriptIntellisenseVersion;
            internal int typeScriptIntellisenseVersion;

            #endregion
        }
    }
}
