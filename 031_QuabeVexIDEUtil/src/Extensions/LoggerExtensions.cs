using QuabeVex.COBOL.Logger;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.IDE.Util.Extensions
{
    /// <summary>
    /// Extensions to the ILogger interface
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "*AndDump", Justification = "Methods named that way to match LogError() and LogWarn()")]
    [CLSCompliant(false)]
    public static class LoggerExtensions
    {
        /// <summary>
        /// Analogous to the LogError(string) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="message">the message</param>
        public static void LogErrorAndDump(this ILogger logger, string message)
        {
            // The entry is logged before the dump is requested, so it is written even if the dump
            // call does not return normally.
            logger.LogError(message);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogError(Exception) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="e">the exception</param>
        public static void LogErrorAndDump(this ILogger logger, Exception e)
        {
            // Same order as above: log first, then request the dump.
            logger.LogError(e);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogError(Exception, string) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="e">the exception</param>
        /// <param name="message">the message</param>
        public static void LogErrorAndDump(this ILogger logger, Exception e, string message)
        {
            // Same order: the exception and message are logged before the dump.
            logger.LogError(e, message);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogError(string, params object[]) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="message">the message, which may include {} placeholders</param>
        /// <param name="args">the arguments which will be inserted into the message</param>
        public static void LogErrorAndDump(this ILogger logger, string message, params object[] args)
        {
            // The message placeholders are filled by the logger before the dump is requested.
            logger.LogError(message, args);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogError(Exception, string, params object[]) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="e">the exception</param>
        /// <param name="message">the message, which may include {} placeholders</param>
        /// <param name="args">the arguments which will be inserted into the message</param>
        public static void LogErrorAndDump(this ILogger logger, Exception e, string message, params object[] args)
        {
            logger.LogError(e, message, args);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogWarn(string) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="message">the message</param>
        public static void LogWarnAndDump(this ILogger logger, string message)
        {
            // Warnings request a dump exactly as errors do.
            logger.LogWarn(message);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogWarn(Exception, string) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="e">the exception</param>
        /// <param name="message">the message</param>
        public static void LogWarnAndDump(this ILogger logger, Exception e, string message)
        {
            // Same order: the warning is logged before the dump is requested.
            logger.LogWarn(e, message);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogWarn(string, params object[]) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="message">the message, which may include {} placeholders</param>
        /// <param name="args">the arguments which will be inserted into the message</param>
        public static void LogWarnAndDump(this ILogger logger, string message, params object[] args)
        {
            logger.LogWarn(message, args);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogWarn(Exception, string, params object[]) method on ILogger, but also dumps all loggers
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="e">the exception</param>
        /// <param name="message">the message, which may include {} placeholders</param>
        /// <param name="args">the arguments which will be inserted into the message</param>
        public static void LogWarnAndDump(this ILogger logger, Exception e, string message, params object[] args)
        {
            // Same order: log the warning with its arguments, then request the dump.
            logger.LogWarn(e, message, args);

            //Now dump the loggers
            CustomExceptions.RaiseDumpException();
        }

        /// <summary>
        /// Analogous to the LogError(Exception) method on ILogger but does not create an assert in the VS extensions
        /// </summary>
        /// <param name="logger">the logger</param>
        /// <param name="e">the exception</param>
        public static void LogErrorNoAssert(this ILogger logger, Exception e)
        {
            // While the listener is null, the error is logged without the assert.
            try
            {
                // Turn off the assert and restore later
                LogFactory.SetLogErrorListener(null);

                logger.LogError(e);
            }
            finally
            {
                // Runs even if LogError throws. It installs the default listener, not whatever
                // listener was set before.
                LogFactory.SetDefaultLogErrorListener();
            }
        }
    }
}
