using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Logger {
    /*
    * Logger extends BaseLogger Abstract class. We provide values of the trace level and trace handle
    * in the constructor of the Logger class. The IsLogging(level) method is used to check whether 
    * provided logging level is at or above the trace level, for each IsLoggingLevels() methods. If it
    * is below, the methods return false, else they return true and the message gets logged.
    */

    /// <summary>
    /// Logger that filters messages by trace level.
    /// </summary>
    [Charset("ASCII")] 
	[Settings(16384, 4100, 0)] 
	public partial class Logger : BaseLogger, IObjectControl {
		/// <summary>
		/// Threshold only; messages below it are dropped by IsLogging.
		/// </summary>
		private LogLevel _traceLevel;					// Current trace level, maps to ILogger levels
        /// <summary>
        /// This constructor leaves the field null when the two-argument constructor is used.
        /// </summary>
        private ILogTracer _logTracer;					// Object to call the CallTrace() function.
        /// <summary>
        /// Kept per logger and handed to the tracer by reference.
        /// </summary>
        private uint _traceHandle;						// COBOL TRACE file index

        public virtual ObjectControl _MF_CONTROL { get ; set ; }

        /**
        * This is the Logger constructor which takes the trace level value and the handle of the 
        * trace file.
        */
        public Logger(LogLevel traceLevel, uint traceHandle) 
		{
            _traceLevel = traceLevel;
            _traceHandle = traceHandle;
		}

        /**
         * This is the Logger constructor which takes the trace level, the trace handle, the loggerName
         * and the tracer used to write the messages.
         */
        public Logger(LogLevel traceLevel, uint traceHandle, string loggerName, ILogTracer logTracer)
		{
            _traceLevel = traceLevel;
            _traceHandle = traceHandle;
            // Goes through the virtual property so a subclass override of LoggerName also sees the
            // name.
            LoggerName = loggerName;
            _logTracer = logTracer;
		}


        /*
         * Returns true when the provided level is greater than or equal to the
         * trace level, else false.
         */
        public override bool IsLogging(LogLevel level) {
			// A message is logged when its level is at or above the threshold, e.g. with threshold
			// WARN, ERR and FATAL pass and DEBUG does not.
			return IsGreaterOrEqual(level, _traceLevel);
		}

        /// <summary>
        ///  Compares two LogLevel values to determine which is greater.
        /// </summary>
        /// <param name="level">One of the LogLevel identifiers</param>
        /// <param name="threshold">Another of the LogLevel identifiers</param>
        /// <returns>Whether 'level' is greater than or equal to 'threshold'</returns>
        private static bool IsGreaterOrEqual(LogLevel level, LogLevel threshold) {
			// Compared as unsigned numeric values, so the check relies on the LogLevel enum values
			// rising with severity.
			uint levelValue = (uint) level;
			uint thresholdValue = (uint) threshold;
			bool result;
			if (levelValue >= thresholdValue) {
				result = true;
			} else {
				result = false;
			}
			return result;
		}

        /// <summary>
        /// Returns a LogLevel indicating what level of message the logger will record.
        /// </summary>
        public virtual LogLevel TraceLevel {
			get {
				return this._traceLevel;
			}

			set {
				// Takes effect on the next IsLogging call, with no locking or validation.
				this._traceLevel = value;
			}
		}
	}
}
