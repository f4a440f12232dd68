using System;
using BitFactory.Logging;
using EnvDTE;
using EnvDTE80;
using Microsoft.Build.Framework;
using Microsoft.VisualStudio.Shell;

namespace WelveLio.Loggers
{
    /// <summary>
    /// Writes what the XrmToolkit targets of a project's build tell (messages, warnings and errors) to Visual
    /// Studio's Build output pane, and to the log.
    /// </summary>
    public class MSBuildLogger : ILogger
    {
        #region Member Variables

        private readonly DTE2 _application;

        #endregion

        #region Constructors

        public MSBuildLogger(DTE2 application)
        {
            _application = application;
        }

        #endregion

        #region ILogger Members

        public LoggerVerbosity Verbosity { get; set; } = LoggerVerbosity.Normal;

        public string Parameters { get; set; }

        public void Initialize(IEventSource eventSource)
        {
            eventSource.MessageRaised += (sender, e) =>
            {
                if (e.Importance != MessageImportance.Low || Verbosity >= LoggerVerbosity.Detailed)
                {
                    Write(e.Message);
                }
            };
            eventSource.WarningRaised += (sender, e) => Write($"{e.File}({e.LineNumber},{e.ColumnNumber}): warning {e.Code}: {e.Message}");
            eventSource.ErrorRaised += (sender, e) => Write($"{e.File}({e.LineNumber},{e.ColumnNumber}): error {e.Code}: {e.Message}");
        }

        public void Shutdown()
        {
        }

        #endregion

        #region Private Methods

        private void Write(string text)
        {
            AssemblyLogger.LogInfo("MSBuild: " + text);
            ThreadHelper.JoinableTaskFactory.Run(async () =>
            {
                await ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync();
                try
                {
                    OutputWindowPane pane = _application.ToolWindows.OutputWindow.OutputWindowPanes.Item("Build");
                    pane.OutputString(text + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Debug, "The Build output pane is not there.");
                }
            });
        }

        #endregion
    }
}
