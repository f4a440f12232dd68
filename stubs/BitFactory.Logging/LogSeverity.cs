// Stand-in for the BitFactory.Logging library (not served): the severity levels the project logs with.
namespace BitFactory.Logging
{
    public enum LogSeverity
    {
        Debug,
        Info,
        Warning,
        Error,
        Exception,
        Critical,
        Fatal
    }
}
