namespace QuabeVex.COBOL.CompilerUtil;
using System.Diagnostics;

internal partial class Logger
{
    public Logger(uint traceHandle, LogLevel traceLevel)
    {
        _traceHandle = traceHandle;
        _traceLevel = traceLevel;
    }

    /// <summary>
    /// Writes the message to the trace listeners when its level passes the threshold.
    /// </summary>
    public override void Log(LogLevel level, int eventid, string logMessage)
    {
        if (IsLogging(level))
        {
            Trace.WriteLine(logMessage, level.ToString());
        }
    }
}
