using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BitFactory.Logging;
using EnvDTE;
using WelveLio.Common.ApplicationObjects;

namespace WelveLio.Controllers
{
    /// <summary>
    /// Publishes a linked web resource or report to CRM when its document is saved and the user settings ask for it
    /// (AutoPublishFilesOnSave, as CRM Solution Manager's setting of the same name did for its IPublishOnSave files).
    /// </summary>
    public partial class VisualStudioEventController
    {
        #region Document Events

        private async void DocumentEvents_DocumentSaved(Document document)
        {
            // Publishing is a licensed job, as the publish commands are.
            if (_licensingController.HasValidLicense == true)
            {
                await PublishOnSaveAsync(document.FullName);
            }
        }

        /// <summary>
        /// Publishes the saved file when it is a linked web resource or report and the settings ask for it.
        /// </summary>
        public async Task PublishOnSaveAsync(string filePath)
        {
            try
            {
                FileBase file = _userSettings.AutoPublishFilesOnSave ? FindLinkedFile(filePath) : null;
                if (file is WebResourceFileBase || file is ReportFile)
                {
                    AssemblyLogger.LogInfo($"'{file.Name}' was saved: publishing it to CRM.");
                    ProcessPublishResults(await PushToCrm(new List<FileBase> { file }, true, null));
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, $"There was an error publishing the saved file '{filePath}' to CRM.");
            }
        }

        #endregion
    }
}
