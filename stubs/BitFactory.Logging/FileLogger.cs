// Stand-in for the BitFactory.Logging library (not served): a logger that appends its entries to a text file.
using System;
using System.IO;

namespace BitFactory.Logging
{
    public class FileLogger
    {
        private readonly object _lock = new object();

        public FileLogger(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }

        public void Log(LogSeverity severity, string message)
        {
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                File.AppendAllText(FileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{severity}] {message}{Environment.NewLine}");
            }
        }
    }
}
