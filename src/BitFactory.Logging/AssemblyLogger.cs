using System;
using System.IO;

namespace BitFactory.Logging
{
    /// <summary>
    /// Application wide logger. Writes every entry to the XrmToolkit log file.
    /// </summary>
    public static class AssemblyLogger
    {
        #region Member Variables

        private static readonly FileLogger _logger = new FileLogger(LogFileName);

        #endregion

        #region Properties

        /// <summary>
        /// Full path of the log file.
        /// </summary>
        public static string LogFileName => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "XrmToolkit", "Logs", "XrmToolkit.log");

        #endregion

        #region Public Methods

        public static void LogDebug(string message)
        {
            _logger.Log(LogSeverity.Debug, message);
        }

        public static void LogInfo(string message, params object[] args)
        {
            _logger.Log(LogSeverity.Info, args.Length == 0 ? message : string.Format(message, args));
        }

        public static void LogError(string message)
        {
            _logger.Log(LogSeverity.Error, message);
        }

        public static void LogException(Exception exception, LogSeverity severity = LogSeverity.Error, string message = null)
        {
            _logger.Log(severity, string.IsNullOrEmpty(message) ? exception.ToString() : $"{message}{Environment.NewLine}{exception}");
        }

        #endregion
    }
}
