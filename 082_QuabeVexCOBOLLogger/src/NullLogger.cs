namespace QuabeVex.COBOL.Logger
{
    /// <summary>
    /// Null Logger class
    /// </summary>
    public class NullLogger : ILogger
    {
        public event LogErrorEventHandler LogErrorEvent;

        public string LoggerName { get; set; }

        /// <summary>
        /// Define a log destination which discards all log output written to it.
        /// </summary>
        public NullLogger(string loggerName)
        {
            LoggerName = loggerName;
        }

        public bool IsLogging(LogLevel level)
        {
            // Always false, so the helpers skip formatting and exception text for this logger.
            return false;
        }

        /// <summary>
        /// Discards everything and never raises LogErrorEvent.
        /// </summary>
        public void Log(LogLevel level, int eventid, string logMessage)
        {
        }
    }
}
