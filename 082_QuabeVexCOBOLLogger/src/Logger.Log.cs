using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Logger
{
    /// <summary>
    /// The compiled half of Logger: a message at or above the trace level goes to the tracer, and
    /// ERR and FATAL messages also raise LogErrorEvent.
    /// </summary>
    public partial class Logger
    {
        /// <summary>
        /// The trace event record handed to the tracer with each message.
        /// </summary>
        private readonly Reference _traceEvent = new Reference(LogTracer.TRACE_EVENT_LENGTH);

        public override void Log(LogLevel level, int eventid, string logMessage)
        {
            if (IsLogging(level))
            {
                if (_logTracer != null)
                {
                    _logTracer.CallTrace(eventid, logMessage, LoggerName, level, ref _traceHandle, _traceEvent);
                }
                if (level >= LogLevel.ERR)
                {
                    OnLogErrorEvent(logMessage);
                }
            }
        }
    }
}
