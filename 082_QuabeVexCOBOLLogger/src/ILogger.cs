namespace QuabeVex.COBOL.Logger
{
    /// <summary>
    /// ILogger - Interface which defines a logging object
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Raised for ERR and FATAL messages by the implementations that notify.
        /// </summary>
        event LogErrorEventHandler LogErrorEvent;
        string LoggerName { get; set; }

        /// <summary>
        /// Submit a message to the logging object
        /// </summary>
        void Log(LogLevel level, int eventid, string logMessage);

        /// <summary>
        /// Is logging enabled for the specified level
        /// </summary>
        bool IsLogging(LogLevel level);
    }
}
