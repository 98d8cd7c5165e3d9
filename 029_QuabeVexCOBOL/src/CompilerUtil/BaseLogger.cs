/*
 * Abstract logging base that routes every overload into two abstract members: IsLogging(level)
 * decides whether a level is enabled, and Log(level, eventid, message) writes the text. The
 * per-level helpers LogDebug through LogFatal only pick a LogLevel and forward to the generic
 * overloads. Exception overloads add the exception text, and every call made here passes event id
 * 0. Overloads that take format arguments test the level first, so String.Format runs only when
 * the message will be kept. Single-string overloads call Log without a check and leave filtering
 * to the subclass.
 */
namespace QuabeVex.COBOL.CompilerUtil;
using System;
using System.Text;
using System.Runtime.InteropServices;

internal abstract class BaseLogger : ILogger
{
    public abstract void Log(LogLevel level, int eventid, string logMessage);
    /// <summary>
    /// U1 marshals the bool as a single byte when the method is called across a native boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool IsLogging(LogLevel level);

    /// <summary>
    /// Tests the level before formatting, then hands the finished text to the overload below, which
    /// tests it again. For example, "open {0}" with the argument "a.cbl" becomes "open a.cbl".
    /// </summary>
    public virtual void Log(LogLevel level, Exception e, string logMessage, params Object[] args)
    {
        if (IsLogging(level))
        {
            Log(level, e, String.Format(logMessage, args));
        }
    }

    public virtual void Log(LogLevel level, Exception e, string logMessage)
    {
        if (IsLogging(level))
        {
            // Builds the message, a newline, the header, then e.ToString() with no separator after
            // the colon. e must be non-null, because ToString is called on it.
            var builder = new StringBuilder();
            builder.Append(logMessage);
            builder.Append("\n");
            builder.Append("EXCEPTION DETAILS:");
            builder.Append(e.ToString());
            Log(level, 0, builder.ToString());
        }
    }

    public virtual void Log(LogLevel level, string logMessage)
    {
        Log(level, 0, logMessage);
    }

    private void LogHelper(LogLevel level, string logMessage, params Object[] args)
    {
        Log(level, 0, String.Format(logMessage, args));
    }

    public virtual void LogDebug(Exception e, string logMessage, params Object[] args)
    {
        Log(LogLevel.LogLeveL_DEBUG, e, logMessage, args);
    }
    public virtual void LogDebug(Exception e, string logMessage)
    {
        Log(LogLevel.LogLeveL_DEBUG, e, logMessage);
    }
    /// <summary>
    /// Checks IsLoggingDebug before formatting, so a disabled level skips String.Format; the other
    /// per-level format overloads follow the same pattern.
    /// </summary>
    public virtual void LogDebug(string logMessage, params Object[] args)
    {
        if (IsLoggingDebug())
        {
            Log(LogLevel.LogLeveL_DEBUG, 0, String.Format(logMessage, args));
        }
    }
    /// <summary>
    /// No level check here: the text goes straight to Log, so filtering depends on the subclass's
    /// Log implementation.
    /// </summary>
    public virtual void LogDebug(string logMessage)
    {
        Log(LogLevel.LogLeveL_DEBUG, 0, logMessage);
    }

    public virtual void LogInfo(Exception e, string logMessage, params Object[] args)
    {
        Log(LogLevel.INFO, e, logMessage, args);
    }
    public virtual void LogInfo(Exception e, string logMessage)
    {
        Log(LogLevel.INFO, e, logMessage);
    }
    public virtual void LogInfo(string logMessage, params Object[] args)
    {
        if (IsLoggingInfo())
        {
            Log(LogLevel.INFO, 0, String.Format(logMessage, args));
        }
    }
    public virtual void LogInfo(string logMessage)
    {
        Log(LogLevel.INFO, 0, logMessage);
    }

    public virtual void LogWarn(Exception e, string logMessage, params Object[] args)
    {
        Log(LogLevel.WARN, e, logMessage, args);
    }
    public virtual void LogWarn(Exception e, string logMessage)
    {
        Log(LogLevel.WARN, e, logMessage);
    }
    public virtual void LogWarn(string logMessage, params Object[] args)
    {
        if (IsLoggingWarn())
        {
            Log(LogLevel.WARN, 0, String.Format(logMessage, args));
        }
    }
    public virtual void LogWarn(string logMessage)
    {
        Log(LogLevel.WARN, 0, logMessage);
    }

    public virtual void LogError(Exception e, string logMessage, params Object[] args)
    {
        Log(LogLevel.ERR, e, logMessage, args);
    }
    /// <summary>
    /// With an empty message, the output begins with the newline and header, followed by the
    /// exception text.
    /// </summary>
    public virtual void LogError(Exception e)
    {
        Log(LogLevel.ERR, e, String.Empty);
    }
    public virtual void LogError(Exception e, string logMessage)
    {
        Log(LogLevel.ERR, e, logMessage);
    }
    public virtual void LogError(string logMessage, params Object[] args)
    {
        if (IsLoggingError())
        {
            Log(LogLevel.ERR, 0, String.Format(logMessage, args));
        }
    }
    public virtual void LogError(string logMessage)
    {
        Log(LogLevel.ERR, 0, logMessage);
    }

    public virtual void LogFatal(Exception e, string logMessage, params Object[] args)
    {
        Log(LogLevel.FATAL, e, logMessage, args);
    }
    public virtual void LogFatal(Exception e, string logMessage)
    {
        Log(LogLevel.FATAL, e, logMessage);
    }
    public virtual void LogFatal(string logMessage, params Object[] args)
    {
        if (IsLoggingFatal())
        {
            Log(LogLevel.FATAL, 0, String.Format(logMessage, args));
        }
    }
    public virtual void LogFatal(string logMessage)
    {
        Log(LogLevel.FATAL, 0, logMessage);
    }
    /// <summary>
    /// Per-level shortcuts over IsLogging, called only by the format-argument helpers. The
    /// exception overloads call IsLogging directly, so overriding one of these shortcuts does not
    /// change the exception paths.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsLoggingDebug()
    {
        return IsLogging(LogLevel.LogLeveL_DEBUG);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsLoggingInfo()
    {
        return IsLogging(LogLevel.INFO);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsLoggingWarn()
    {
        return IsLogging(LogLevel.WARN);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsLoggingError()
    {
        return IsLogging(LogLevel.ERR);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsLoggingFatal()
    {
        return IsLogging(LogLevel.FATAL);
    }

    public BaseLogger()
    {
    }
}
