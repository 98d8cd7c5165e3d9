using System;
using System.Collections.Generic;
using System.Threading;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Logger
{
    /*
    * BaseLogger which implements the ILogger Interface.
    * This class contains the important methods used for logging the data, eg. Log will log the message and 
    * the IsLogging methods are used for checking whether each type of log message is logged.
    */

    /// <summary>
    /// Abstract base for loggers.
    /// </summary>
    [Charset("ASCII")]
    [Settings(16384, 4100, 0)]
    public abstract class BaseLogger : ILogger
    {
        private LogErrorEventHandler _LogErrorEvent;
        /// <summary>
        /// Subscribers are combined into one multicast delegate held in _LogErrorEvent, which
        /// OnLogErrorEvent reads once and invokes.
        /// </summary>
        public event LogErrorEventHandler LogErrorEvent
        {
            add
            {
                LogErrorEventHandler original = _LogErrorEvent;
                LogErrorEventHandler observed;
                // Lock-free add: retry until no other thread replaced the delegate between the
                // read and the CompareExchange, so concurrent subscriptions are never lost.
                do {
                    observed = original;
                    LogErrorEventHandler combined = (LogErrorEventHandler) Delegate.Combine (observed, value);
                    original = Interlocked.CompareExchange (ref _LogErrorEvent, combined, observed);
                } while (original != observed);
            }
            remove
            {
                LogErrorEventHandler original = _LogErrorEvent;
                LogErrorEventHandler observed;
                // Same retry loop as add; Delegate.Remove leaves the chain unchanged when the
                // handler was never subscribed.
                do {
                    observed = original;
                    LogErrorEventHandler reduced = (LogErrorEventHandler) Delegate.Remove (observed, value);
                    original = Interlocked.CompareExchange (ref _LogErrorEvent, reduced, observed);
                } while (original != observed);
            }
        }  

        private string _LoggerName = null;

        /// <summary>
        /// Used to return the logger's name.
        /// </summary>
        public virtual string LoggerName
        {
            get { return _LoggerName; }
            set { _LoggerName = value; }
        }
      
        public abstract void Log(LogLevel level, int eventid, string logMessage);

        public abstract bool IsLogging(LogLevel level);

        /// <summary>
        /// Raises the log error event.
        /// </summary>
        /// <param name="e">The log message.</param>
        protected virtual void OnLogErrorEvent(string e)
        {
            // Copy the field first so a concurrent unsubscribe cannot null it between the check
            // and the call.
            LogErrorEventHandler handler = _LogErrorEvent;
            if (handler != null)
            {
                LogErrorEventArgs args = new LogErrorEventArgs(e);
                // A handler that throws stops the remaining handlers and passes the exception to
                // the caller.
                handler(args);
            }
        }


        /// <summary>
        /// Used to log the message.
        /// </summary>
        /// <param name="level">Log level</param>       
        /// <param name="logMessage">Log message from COBOL program</param>
        /// <param name="args">Log message arguments</param>
        private void LogHelper(LogLevel level, String logMessage, Object[] args)
        {
            // Callers check the level before calling this, so formatting cost is only paid for
            // messages that will be logged.
            logMessage = StringFormatterClone.FormatString(logMessage, args);
            Log(level, 0, logMessage);
        }

        /*
         * Returns whether messages of the DEBUG level are logged.
         */
        public virtual bool IsLoggingDebug()
        {
            return IsLogging(LogLevel.DEBUG);
        }

        /*
         * Returns whether messages of the INFO level are logged.
         */
        public virtual bool IsLoggingInfo()
        {
            return IsLogging(LogLevel.INFO);
        }

        /*
         * Returns whether messages of the WARN level are logged.
         */
        public virtual bool IsLoggingWarn()
        {
            return IsLogging(LogLevel.WARN);
        }

        /*
         * Returns whether messages of the ERR level are logged.
         */
        public virtual bool IsLoggingError()
        {
            return IsLogging(LogLevel.ERR);
        }

        /*
         * Returns whether messages of the FATAL level are logged.
         */
        public virtual bool IsLoggingFatal()
        {
            return IsLogging(LogLevel.FATAL);
        }

        /*
         *  This method is used to log the messages.
         */
        public virtual void Log(LogLevel level, String logMessage)
        {
            // This overload does not check IsLogging itself; filtering is left to the abstract Log
            // implementation.
            Log(level, 0, logMessage);
        }

        /*
         *  This method is used to log the messages.
         */
        public virtual void Log(LogLevel level, Exception e, String logMessage)
        {
            // Checked before concatenating so that e.ToString(), which can be costly, is skipped
            // for filtered levels.
            if (IsLogging(level))
            {
                // A null exception adds nothing after the header, leaving just the header line.
                logMessage = logMessage + "\r\nEXCEPTION DETAILS:" + e;
                Log(level, 0, logMessage);
            }
        }

        /*
         *  This method is used to log the messages.
         */
        public virtual void Log(LogLevel level, Exception e, String logMessage, params Object[] args)
        {
            if (IsLogging(level))
            {
                // Formats only after the level check passes, then the three-argument overload
                // checks the level again.
                logMessage = StringFormatterClone.FormatString(logMessage, args);
                Log(level, e, logMessage);
            }
        }

        /*
         * Logs the message at the DEBUG level.
         */
        public virtual void LogDebug(String logMessage)
        {
            // The unformatted overloads pass straight through, so a message with placeholders here
            // is logged with the placeholders left in.
            Log(LogLevel.DEBUG, 0, logMessage);
        }

        /*
         * Logs the formatted message at the DEBUG level if IsLoggingDebug() allows it.
         */
        public virtual void LogDebug(String logMessage, params Object[] args)
        {
            if (IsLoggingDebug())
            {
                LogHelper(LogLevel.DEBUG, logMessage, args);
            }
        }

        /*
         * Logs the message and exception at the DEBUG level.
         */
        public virtual void LogDebug(Exception e, String logMessage)
        {
            Log(LogLevel.DEBUG, e, logMessage);
        }

        /*
         * Logs the formatted message and exception at the DEBUG level.
         */
        public virtual void LogDebug(Exception e, String logMessage, params Object[] args)
        {
            Log(LogLevel.DEBUG, e, logMessage, args);
        }

        /*
         * Logs the message at the INFO level.
         */
        public virtual void LogInfo(String logMessage)
        {
            Log(LogLevel.INFO, 0, logMessage);
        }

        /*
         * Logs the formatted message at the INFO level if IsLoggingInfo() allows it.
         */
        public virtual void LogInfo(String logMessage, params Object[] args)
        {
            if (IsLoggingInfo())
            {
                LogHelper(LogLevel.INFO, logMessage, args);
            }
        }

        /*
         * Logs the message and exception at the INFO level.
         */
        public virtual void LogInfo(Exception e, String logMessage)
        {
            Log(LogLevel.INFO, e, logMessage);
        }

        /*
         * Logs the formatted message and exception at the INFO level.
         */
        public virtual void LogInfo(Exception e, String logMessage, params Object[] args)
        {
            Log(LogLevel.INFO, e, logMessage, args);
        }

        /*
         * Logs the message at the WARN level.
         */
        public virtual void LogWarn(String logMessage)
        {
            Log(LogLevel.WARN, 0, logMessage);
        }

        /*
         * Logs the formatted message at the WARN level if IsLoggingWarn() allows it.
         */
        public virtual void LogWarn(String logMessage, params Object[] args)
        {
            if (IsLoggingWarn())
            {
                LogHelper(LogLevel.WARN, logMessage, args);
            }
        }

        /*
         * Logs the message and exception at the WARN level.
         */
        public virtual void LogWarn(Exception e, String logMessage)
        {
            Log(LogLevel.WARN, e, logMessage);
        }

        /*
         * Logs the formatted message and exception at the WARN level.
         */
        public virtual void LogWarn(Exception e, String logMessage, params Object[] args)
        {
            Log(LogLevel.WARN, e, logMessage, args);
        }

        /*
         * Logs the message at the ERR level.
         */
        public virtual void LogError(String logMessage)
        {
            Log(LogLevel.ERR, 0, logMessage);
        }

        /*
         * Logs the formatted message at the ERR level if IsLoggingError() allows it.
         */
        public virtual void LogError(String logMessage, params Object[] args)
        {
            if (IsLoggingError())
            {
                LogHelper(LogLevel.ERR, logMessage, args);
            }
        }

        /*
         * Logs the message and exception at the ERR level.
         */
        public virtual void LogError(Exception e, String logMessage)
        {
            Log(LogLevel.ERR, e, logMessage);
        }

        /*
         * Logs the exception at the ERR level.
         */
        public virtual void LogError(Exception e)
        {
            // An empty message means the output starts with the line break and the exception
            // header.
            Log(LogLevel.ERR, e, "");
        }

        /*
         * Logs the formatted message and exception at the ERR level.
         */
        public virtual void LogError(Exception e, String logMessage, params Object[] args)
        {
            Log(LogLevel.ERR, e, logMessage, args);
        }

        /*
         * Logs the message at the FATAL level.
         */
        public virtual void LogFatal(String logMessage)
        {
            Log(LogLevel.FATAL, 0, logMessage);
        }

        /*
         * Logs the formatted message at the FATAL level if IsLoggingFatal() allows it.
         */
        public virtual void LogFatal(String logMessage, params Object[] args)
        {
            if (IsLoggingFatal())
            {
                LogHelper(LogLevel.FATAL, logMessage, args);
            }
        }

        /*
         * Logs the message and exception at the FATAL level.
         */
        public virtual void LogFatal(Exception e, String logMessage)
        {
            Log(LogLevel.FATAL, e, logMessage);
        }

        /*
         * Logs the formatted message and exception at the FATAL level.
         */
        public virtual void LogFatal(Exception e, String logMessage, params Object[] args)
        {
            Log(LogLevel.FATAL, e, logMessage, args);
        }
    }

    /// <summary>
    /// Replaces {n} and {n:X} placeholders in a log message with the given arguments.
    /// </summary>
    [Charset("ASCII")]
    [Settings(16384, 4100, 0)]
    internal static class StringFormatterClone
    {

        /// <summary>
        /// Only {n} and {n:X} for n below args.Length are replaced; other braces and higher indices
        /// are left as they are, and no exception is thrown for unmatched placeholders.
        /// </summary>
        public static String FormatString(String logMessage, params Object[] args)
        {
            String mFormatString = logMessage; //input string in placeholder format eg: "Failed during task {0}. Status code {1}"
            if (args == null)
            {
                // A null array becomes one null argument, so {0} becomes empty instead of staying
                // in the text.
                args = new Object[1] { null };
            }
            if (args.Length == 0)
            {
                return mFormatString; //nothing to format in a placeholder string.so return as is
            }
            int length = args.Length;
            for (int i = 0; i < length; i++)
            {
                String args_ph = '{' + i.ToString() + '}'; // placeholder format for normal args (ex: {0})
                string hexFormat = '{' + i.ToString() + ":X}"; // placeholder format for hexadecimal args (ex: {0:X})

                String args_looked_up_value = "";// hold the looked up value of the placeholder argument
                String replacement_Value = ""; // hold the final replaced value of the placeholder argument

                var arg = args[i];
                if (arg != null)
                {
                    args_looked_up_value = arg.ToString();
                }
                // Plain placeholders are replaced before hex ones; text brought in by an earlier
                // argument is scanned again for later placeholders, e.g. args {"{1}", 5} on "{0}"
                // gives "5".
                mFormatString = mFormatString.Replace(args_ph, args_looked_up_value);
                if (mFormatString.Contains(hexFormat)) //if place holder is HEX format then check if we got a {0:X} in MFormatString
                {
                    if (arg != null)
                    {
                        // Hex formatting applies only to IFormattable types that support X, such
                        // as integers, e.g. 255 gives "FF"; other types throw FormatException
                        // here.
                        replacement_Value = String.Format("{0:X}", arg);
                    }
                    // A null argument makes {n:X} empty, the same as {n}.
                    mFormatString = mFormatString.Replace(hexFormat, replacement_Value);
                }
            }
            return mFormatString;
        }

    }
}
