using System;
using System.Diagnostics;


namespace AdminTool
{
    /// <summary>
    /// Every write goes through one fixed event source, so all licensing events can be filtered
    /// under a single source name in the Windows event log.
    /// </summary>
    class SystemLogger
    {
		/// <summary>
		/// EventLog.WriteEntry tries to register this source if it does not exist yet, and that
		/// needs administrative rights.
		/// </summary>
		static readonly string sSource = "QuabeVex Licensing";
		
        /// <summary>
        /// Write Error Event to Windows Event Log 
        /// </summary>
        /// <param name="sEvent">Event to write to Windows Event Log</param>
        public static void LogError(String sEvent)
        {
            // Logging failures are swallowed, so an unregistered source, missing rights or a full
            // log never reach the licensing code. Callers get no sign that the entry was not
            // written.
            try
            {
                EventLog.WriteEntry(sSource, sEvent, EventLogEntryType.Error);
            }
            catch (Exception )
            {              
                // Ignore exception
            }
        }        

        /// <summary>
        /// Write Warning Event to Windows Event Log 
        /// </summary>
        /// <param name="sEvent">Event to write to Windows Event Log</param>
        public static void LogWarning(String sEvent)
        {
            try
            {
                EventLog.WriteEntry(sSource, sEvent, EventLogEntryType.Warning);
            }
            catch (Exception )
            {
                // Ignore exception
            }
        }

        /// <summary>
        /// Write Info Event to Windows Event Log 
        /// </summary>
        /// <param name="sEvent">Event to write to Windows Event Log</param>
        public static void LogInfo(String sEvent)
        {
            try
            {
                EventLog.WriteEntry(sSource, sEvent, EventLogEntryType.Information);
            }
            catch ( Exception)
            {
                // Ignore exception
            }
        }
    }
}
