/*
 * Drains a subprocess's output stream on separate thread objects, reading line by line until end
 * of stream. StdOutReader stores each non-empty line in a caller-owned list and logs every line.
 * StdOutErrReader only counts non-empty lines. Both log the count, close the stream after a clean
 * end, and log and swallow any IOException. Their loggers and message source are set once in
 * static constructors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;


namespace com.hp.autopassn.common.util
{
	/// <summary> This class is for automatically reading output from the running subprocesses.
	/// If the buffers fill up, the subprocess hangs.
	/// 
	/// The non-empty lines read are collected in the given list.
	/// </summary>
	
	
	internal class StdOutReader : SupportClass.ThreadClass
	{
		private static readonly System.String CLASS;
        private static Logger LOG;
        internal StreamReader stdout;
        /// <summary>
        /// Caller-owned list, appended to in place.
        /// </summary>
        private List<string> outputLines;
        private static MessageImpl MESSAGES;
        public StdOutReader(StreamReader bufReader, List<string> argOutputLines)
        {
			stdout = bufReader;
			outputLines = argOutputLines;
		}

		public override void Run()
		{
			try
			{
				int lineCount = 0;
				System.String line;
				// ReadLine returns null only at end of stream, so the loop runs until the
				// subprocess closes this output.
				while ((line = stdout.ReadLine()) != null)
				{
					if (line.Length > 0)
					{
						lineCount++;
						outputLines.Add(line);
					}
                    // Every line is logged, empty ones included, but only non-empty lines are
                    // stored and counted.
                    LOG.debug(System.Reflection.MethodBase.GetCurrentMethod().Name, line);
				}
                LOG.debug(System.Reflection.MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("debug.read.lines.from.stderr", (object)lineCount));
                // Reached only after a clean end of stream; if an IOException is thrown, this
                // Close is skipped.
                stdout.Close();
			}
			catch (System.IO.IOException e)
			{
                // The error is logged at debug level and not rethrown, so Run simply ends; lines
                // already added stay in the list.
                LOG.debug(e.TargetSite.ToString(), e.GetType().Name);
			}
		}

		static StdOutReader()
		{
            // The logger is named after FileUtils, so this reader's output is logged under that
            // class name.
            CLASS = typeof(FileUtils).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);
		}
	}



	/// <summary> This just reads from the process until NULL is returned.  Only counts
	/// the non-empty lines read.
	/// </summary>
	internal class StdOutErrReader : SupportClass.ThreadClass
	{
		private static readonly System.String CLASS;
        private static Logger LOG;
        internal System.IO.StreamReader stderr;
        private static MessageImpl MESSAGES;
        static StdOutErrReader()
		{
			CLASS = typeof(FileUtils).FullName;
			MESSAGES = MessageFactory.getMessageSource();
			LOG = Logger.getLogger(CLASS);
		}

	    internal StdOutErrReader(System.IO.StreamReader is_Renamed)
		{
			stderr = is_Renamed;
		}

		public override void  Run()
		{
			try
			{
				int lineCount = 0;
				System.String line;
				while ((line = stderr.ReadLine()) != null)
				{
					if (line.Length > 0)
					{
						// Lines are counted and then discarded; the loop's job is to keep the
						// stream drained.
						lineCount++;
					}
				}
				LOG.debug(System.Reflection.MethodBase.GetCurrentMethod().Name, MESSAGES.getFormattedMessage("debug.read.lines.from.stderr", (object) lineCount));
				stderr.Close();
			}
			catch (System.IO.IOException e)
			{
				LOG.debug(System.Reflection.MethodBase.GetCurrentMethod().Name, e.GetType().Name, e);
			}
		}
	}
}
