using System;

using QuabeVex.COBOL.Logger;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Static support helper for QuabeVex.COBOL.Logger to add a low-cost
    /// LogDebug delegate that works if logging is enabled...
    /// </summary>
    public static class DebugAdapterLogger
    {
        /// <example>
        /// DebugAdapterLogger.LogDebugDelegate _logDebug;
        /// ILogger logger = DebugAdapterLogger.GetLoggerAndDelegate(this.GetType(), out _logDebug);
        /// 
        /// _logDebug("$Debug: message {0}", arg);
        /// logger.LogInformation("Info: message {0}", arg);
        /// </example>
        public delegate void LogDebugDelegate(string debugMessage, params object[] args);

        /// <summary>
        /// Returns a COBOL.Logger.ILogger and a simple delegate that can be used
        /// in place of IsLoggingDebug, which avoids most of the LogDebug cost if
        /// debug logging is not enabled.
        /// </summary>
        /// <remarks>
        /// Whether debug logging is enabled is checked once, when the delegate
        /// is created; if it is not, the delegate does nothing.
        /// </remarks>
        /// <returns>The logger for the given type.</returns>
        public static ILogger GetLoggerAndDelegate(Type loggerType, out LogDebugDelegate logDebug)
        {
            // The logger is returned whether or not debug logging is enabled, so other levels
            // still work.
            ILogger logger = LogFactory.GetLogger(loggerType);
            if (logger.IsLoggingDebug())
            {
                // The logger is captured once, so every call goes straight to LogDebug with no
                // enabled check.
                logDebug = (string msg, object[] args) => { logger.LogDebug(msg, args); };
            }
            else
            {
                // Returned when debug logging was off at creation; messages are dropped even if
                // debug logging is turned on later, until a new delegate is made.
                logDebug = (string msg, object[] args) => { };
            }
            return logger;
        }
    }   // DebugAdapterLogger
}   // QuabeVex.VsCodeDebugProtocol
