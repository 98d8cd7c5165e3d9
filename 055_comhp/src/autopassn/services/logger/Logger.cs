/*
 * Level-named wrapper around System.Diagnostics.TraceSource: each Logger stores a class name and
 * writes entries shaped as "[class : method] :: message" to the "AutoPass" source, or to
 * "AutoPass-Audit" when made by getAuditLogger. Every level has four overloads; the ones taking an
 * auxiliary message join it onto the main text with getMessage and then delegate to the plain or
 * exception overload of the same level. Each write is followed by closing the source.
 */
using System;
using System.Diagnostics;
using System.Text;
namespace com.hp.autopassn.services.logger
{
	public class Logger
	{
		public string m_className;
		/// <summary>
		/// Named "AutoPass" or "AutoPass-Audit"; TraceSource picks its switch and listeners by that
		/// name from the application configuration.
		/// </summary>
		private TraceSource apSource = null;
		private const string AUX_MSG = "Auxiliary Message : ";
		private const string autopassLog = "AutoPass";
		private const string autopassAuditLog = "AutoPass-Audit";
		private Logger(string argClassName)
		{
			m_className = argClassName;
			apSource = new TraceSource(autopassLog);
		}
		private Logger(string argClassName, string logType)
		{
			m_className = argClassName;
			apSource = new TraceSource(logType);
		}
		/// <summary>
		/// Each call creates a new Logger and TraceSource; nothing is cached.
		/// </summary>
		public static com.hp.autopassn.services.logger.Logger getAuditLogger(string argClasssName)
		{
			return new com.hp.autopassn.services.logger.Logger(argClasssName, autopassAuditLog);
		}
		public static com.hp.autopassn.services.logger.Logger getLogger(string argClasssName)
		{
			return new com.hp.autopassn.services.logger.Logger(argClasssName, autopassLog);
		}
		public void debug(string argMethodName, string argLogMessage)
		{
			// Layout example: class "Pkg.Cls", method "load", message "done" yields "[Pkg.Cls :
			// load] :: done". Event ids go with levels: 1 for error and fatal, 2 warn, 3 info, 4
			// debug and trace.
			apSource.TraceEvent(TraceEventType.Verbose, 4, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage);
			// Close runs after this single event, flushing and closing the source's listeners;
			// later calls use the same TraceSource again.
			apSource.Close();
		}
		public void debug(string argMethodName, string argLogMessage, System.Exception t)
		{
			// The exception's ToString text goes on a new line after the message; a null t throws
			// NullReferenceException here.
			apSource.TraceEvent(TraceEventType.Verbose, 4, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage + "\n" + t.ToString());
			apSource.Close();
		}
		public void debug(string argMethodName, string argLogMessage, string argAuxMessage)
		{
			// Builds one text with getMessage and reuses the two-argument form, so layout and
			// closing stay identical.
			debug(argMethodName, getMessage(argLogMessage, argAuxMessage));
		}
		public void debug(string argMethodName, string argLogMessage, string argAuxMessage, System.Exception t)
		{
			debug(argMethodName, getMessage(argLogMessage, argAuxMessage), t);
		}
		public void info(string argMethodName, string argLogMessage)
		{
			apSource.TraceEvent(TraceEventType.Information, 3, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage);
			apSource.Close();
		}
		public void info(string argMethodName, string argLogMessage, System.Exception t)
		{
			apSource.TraceEvent(TraceEventType.Information, 3, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage + "\n" + t.ToString());
			apSource.Close();
		}
		public void info(string argMethodName, string argLogMessage, string argAuxMessage)
		{
			info(argMethodName, getMessage(argLogMessage, argAuxMessage));
		}
		public void info(string argMethodName, string argLogMessage, string argAuxMessage, System.Exception t)
		{
			info(argMethodName, getMessage(argLogMessage, argAuxMessage), t);
		}
		public void error(string argMethodName, string argLogMessage)
		{
			apSource.TraceEvent(TraceEventType.Error, 1, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage);
			apSource.Close();
		}
		public void error(string argMethodName, string argLogMessage, System.Exception t)
		{
			// Error and fatal also append StackTrace after ToString, which the other levels'
			// exception overloads do not.
			apSource.TraceEvent(TraceEventType.Error, 1, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage + "\n" + t.ToString() + "\n" + t.StackTrace);
			apSource.Close();
		}
		public void error(string argMethodName, string argLogMessage, string argAuxMessage)
		{
			error(argMethodName, getMessage(argLogMessage, argAuxMessage));
		}
		public void error(string argMethodName, string argLogMessage, string argAuxMessage, System.Exception t)
		{
			error(argMethodName, getMessage(argLogMessage, argAuxMessage), t);
		}
		public void fatal(string argMethodName, string argLogMessage)
		{
			apSource.TraceEvent(TraceEventType.Critical, 1, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage);
			apSource.Close();
		}
		public void fatal(string argMethodName, string argLogMessage, System.Exception t)
		{
			apSource.TraceEvent(TraceEventType.Critical, 1, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage + "\n" + t.ToString() + "\n" + t.StackTrace);
			apSource.Close();
		}
		public void fatal(string argMethodName, string argLogMessage, string argAuxMessage)
		{
			fatal(argMethodName, getMessage(argLogMessage, argAuxMessage));
		}
		public void fatal(string argMethodName, string argLogMessage, string argAuxMessage, System.Exception t)
		{
			fatal(argMethodName, getMessage(argLogMessage, argAuxMessage), t);
		}
		public void warn(string argMethodName, string argLogMessage)
		{
			apSource.TraceEvent(TraceEventType.Warning, 2, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage);
			apSource.Close();
		}
		public void warn(string argMethodName, string argLogMessage, System.Exception t)
		{
			apSource.TraceEvent(TraceEventType.Warning, 2, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage + "\n" + t.ToString());
			apSource.Close();
		}
		public void warn(string argMethodName, string argLogMessage, string argAuxMessage)
		{
			warn(argMethodName, getMessage(argLogMessage, argAuxMessage));
		}
		public void warn(string argMethodName, string argLogMessage, string argAuxMessage, System.Exception t)
		{
			warn(argMethodName, getMessage(argLogMessage, argAuxMessage), t);
		}
		/// <summary>
		/// Writes with the same Verbose type and id 4 as debug, so trace and debug entries look
		/// alike in the output.
		/// </summary>
		public void trace(string argMethodName, string argLogMessage)
		{
			apSource.TraceEvent(TraceEventType.Verbose, 4, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage);
			apSource.Close();
		}
		public void trace(string argMethodName, string argLogMessage, string argAuxMessage)
		{
			trace(argMethodName, getMessage(argLogMessage, argAuxMessage));
		}
		public void trace(string argMethodName, string argLogMessage, System.Exception t)
		{
			apSource.TraceEvent(TraceEventType.Verbose, 4, "[" + m_className + " : " + argMethodName + "] :: " + argLogMessage + "\n" + t.ToString());
			apSource.Close();
		}
		public void trace(string argMethodName, string argLogMessage, string argAuxMessage, System.Exception t)
		{
			trace(argMethodName, getMessage(argLogMessage, argAuxMessage), t);
		}
		/// <summary>
		/// No separator goes before the label: "disk full" and "retry 3" give "disk fullAuxiliary
		/// Message : retry 3".
		/// </summary>
		private string getMessage(string argLogMessage, string argAuxMessage)
		{
			StringBuilder logMsg = new System.Text.StringBuilder(argLogMessage);
			logMsg.Append(AUX_MSG);
			logMsg.Append(argAuxMessage);
			return logMsg.ToString();
		}
	}
}
