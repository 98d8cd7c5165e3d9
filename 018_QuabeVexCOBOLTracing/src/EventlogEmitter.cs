/*
 * Writes trace events at or above a configured level to the Windows Application event log under
 * one fixed source. Init reads the level and format properties and opens the log; Output filters
 * each event, builds a message from its command line, process id, component, event id and optional
 * formatted data, and picks the entry type from the event level; Deinit closes the log.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace QuabeVex.COBOL.Tracing
{
	class EventlogEmitter : BaseEmitter, IEmitter
	{
		const TraceLevel DEFAULT_TRACE_LEVEL = TraceLevel.LEVEL3;
		const string CTF_EVENT_SOURCE = "QuabeVex CTF for Studio";
		const string DEFAULT_TRACE_FORMAT = "$(DATA)";

		TraceLevel level;
		EventLog log;

		internal EventlogEmitter(IConsolidatedTracing consolidatedTracing) : base(consolidatedTracing, "WINEVENT")
		{
			properties.Add("LEVEL", new EmitterProperty("ERROR", true));
			properties.Add("FORMAT", new EmitterProperty(DEFAULT_TRACE_FORMAT, true));
		}

		private void GetProperties()
		{
			GetBaseProperties();
			string traceLevel = properties["LEVEL"].String;
			try {
				level = ConsolidatedTracing.GetTraceLevel(traceLevel);
			} catch (System.FormatException) {
				// An unrecognised LEVEL string falls back to LEVEL3, so only events at LEVEL3 or
				// above are logged.
				level = DEFAULT_TRACE_LEVEL;
			}
			format = properties["FORMAT"].String;
		}

		public override int Deinit(EmitterDeinitFlags deinitflags)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == EmitterStatus.INITIALISED) {
					log.Close();
					emitterStatus = EmitterStatus.NOT_INITIALISED;
				}
				return 0;
			}
		}

		public override int Init(EmitterInitFlags initflags, TracerEvent info)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == EmitterStatus.INITIALISED) {
					return 0;
				}

                GetProperties();
                try {
                    // If the log cannot be opened with this source, the emitter stays
                    // uninitialised, so every later Output returns -1.
                    log = new EventLog("Application", ".", CTF_EVENT_SOURCE);
                    emitterStatus |= EmitterStatus.INITIALISED;
                } catch (ArgumentException)
                {
                    return -1;
                }
			}
			return 0;
		}

		public override int Output(EmitterOutputFlags writeflags, TracerEvent data)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == 0) {
					return -1;
				}
				// Events below the configured level are dropped but still reported as success.
				if (level > data.Level) {
					return 0;
				}
				System.Text.StringBuilder mess = new System.Text.StringBuilder("");
				EventLogEntryType entryType;
				// LEVEL3 and higher give Error, LEVEL2 gives Warning, lower levels give
				// Information.
				if (data.Level >= TraceLevel.LEVEL3) {
					entryType = EventLogEntryType.Error;
				} else if (data.Level == TraceLevel.LEVEL2) {
					entryType = EventLogEntryType.Warning;
				} else {
					entryType = EventLogEntryType.Information;
				}
				mess.AppendFormat("CommandLine = {0}\n", data.CommandLine);
				mess.AppendFormat("ProcessId = {0}\n", data.ProcessId.ToString(numberFormat));
				mess.AppendFormat("Component = {0}\n", data.ComponentName);
				mess.AppendFormat("Event = {0}", data.EventId);
				string eventData = FormatTraceRecord(data);
				if (eventData != null) {
					mess.AppendFormat("\nEvent Data = {0}", eventData);
				}
				try {
					log.WriteEntry(mess.ToString(), entryType, data.EventId);
				} catch (Exception) {
					return -1;
				}
			}
			return 0;
		}
	}
}
