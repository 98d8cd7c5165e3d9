/*
 * Sends formatted trace events to an attached debugger's output. Init loads the level, defaulting
 * to the DEBUG setting, and a format holding time, component, event, level and data placeholders;
 * Output drops events below that level and logs the formatted line under the event id and level
 * name; Deinit only clears the initialised flag.
 */
using System;
using System.Diagnostics;

namespace QuabeVex.COBOL.Tracing
{
	// Emitter defined for all platforms
	class IdeEmitter : BaseEmitter, IEmitter
	{
		const TraceLevel DEFAULT_TRACE_LEVEL = TraceLevel.LEVEL0;
		const string DEFAULT_TRACE_FORMAT = "$(TIME) $(COMPONENT) $(EVENT) $(LEVEL)$(DATA)";

		TraceLevel level;  // Display everything by default

		internal IdeEmitter(IConsolidatedTracing consolidatedTracing) : base(consolidatedTracing, "IDEDBG")
		{
			properties.Add("LEVEL", new EmitterProperty("DEBUG", true));
			properties.Add("FORMAT", new EmitterProperty(DEFAULT_TRACE_FORMAT, true));
		}

		private void GetProperties()
		{
			GetBaseProperties();
			string traceLevel = properties["LEVEL"].String;
			try {
				level = ConsolidatedTracing.GetTraceLevel(traceLevel);
			} catch (System.FormatException) {
				// An unrecognised LEVEL string falls back to LEVEL0.
				level = DEFAULT_TRACE_LEVEL;
			}
			format = properties["FORMAT"].String;
		}

		public override int Deinit(EmitterDeinitFlags deinitflags)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == EmitterStatus.INITIALISED) {
					// No resources are held, so only the flag is cleared; a later Init reloads the
					// properties.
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
				emitterStatus |= EmitterStatus.INITIALISED;
			}
			return 0;
		}

		public override int Output(EmitterOutputFlags writeflags, TracerEvent data)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == 0) {
					return -1;
				}
				if (level > data.Level) {
					return 0;
				}
				string line = FormatTraceRecord(data) + "\n";
				if (line != null) {
					// Without an attached debugger the formatted line is discarded, yet Output
					// still returns 0.
					if (Debugger.IsAttached) {
						Debugger.Log(data.EventId, data.Level.ToString(), line);
					}
				}
			}
			return 0;
		}
	}
}
