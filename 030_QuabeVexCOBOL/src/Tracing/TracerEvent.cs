using System;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Tracing {

    /// <summary>
    /// A structure defining a trace message.
    /// </summary>
    public class TracerEvent {
        /// <summary>The flag of an event that is output whatever the tracer's level.</summary>
        public const TracerEventControl ForceOutput = TracerEventControl.Forced;

        /// <summary>
        /// Various flags to indicate status of this trace event.
        /// </summary>
        public TracerEventControl Flags;
        /// <summary>
        /// The date and time of this trace event.
        /// </summary>
        public DateTime Date;
        /// <summary>
        /// The number of data items in this trace event.
        /// </summary>
        public int DataCount;
        /// <summary>
        /// The ID of the component this trace event came from.
        /// </summary>
        public int ComponentId;
        /// <summary>
        /// The ID of this event within the component.
        /// </summary>
        public int EventId;
        /// <summary>
        /// The level of this trace event.
        /// </summary>
        public TraceLevel Level;
        /// <summary>
        /// The ID of the process this trace event came from.
        /// </summary>
        public int ProcessId;
        /// <summary>
        /// The ID of the thread this trace event came from.
        /// </summary>
        public int ThreadId;
        /// <summary>
        /// The ID of the application domain this event came from.
        /// </summary>
        public int AppDomainId;
        /// <summary>
        /// The application name this trace event came from.
        /// </summary>
        public string AppName;
        /// <summary>
        /// The command line of this event came from.
        /// </summary>
        public string CommandLine;
        /// <summary>
        /// The name of the operating system the application is running on.
        /// </summary>
        public string OSName;
        /// <summary>
        /// The machine name this trace event came from.
        /// </summary>
        public string MachineName;
        /// <summary>
        /// The name of the component this trace event came from.
        /// </summary>
        public string ComponentName;
        /// <summary>
        /// The actual data to be traced in this event.
        /// </summary>
        public BaseTraceDescriptor[] DataItems;
        /// <summary>
        /// The run unit id this trace event came from.
        /// </summary>
        public RunUnitInfo RuInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name='flags'>Event flags</param>
        /// <param name='level'>Event level</param>
        /// <param name='count'>Data item count</param>
        /// <param name='eventId'>Event ID</param>
        /// <param name='componentId'>Component ID</param>
        /// <param name='items'>Event data</param>
        [System.Obsolete("Use TracerEvent ctor with RunUnitInfo")]
        public TracerEvent(TracerEventControl flags, TraceLevel level, int count, int eventId, int componentId,
                                        BaseTraceDescriptor[] items) : this(flags, level, count, eventId, componentId, items, null) {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name='flags'>Event flags</param>
        /// <param name='level'>Event level</param>
        /// <param name='count'>Data item count</param>
        /// <param name='eventId'>Event ID</param>
        /// <param name='componentId'>Component ID</param>
        /// <param name='items'>Event data</param>
        /// <param name='runUnitId'>Run unit id</param>
        [System.Obsolete("Use TracerEvent ctor with RunUnitInfo")]
        public TracerEvent(TracerEventControl flags, TraceLevel level, int count, int eventId, int componentId,
                                        BaseTraceDescriptor[] items, long runUnitId) : this(flags, level, count, eventId, componentId, items, null) {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name='flags'>Event flags</param>
        /// <param name='level'>Event level</param>
        /// <param name='count'>Data item count</param>
        /// <param name='eventId'>Event ID</param>
        /// <param name='componentId'>Component ID</param>
        /// <param name='items'>Event data</param>
        /// <param name='runUnitInfo'>Run unit Info</param>
        public TracerEvent(TracerEventControl flags, TraceLevel level, int count, int eventId, int componentId,
                                        BaseTraceDescriptor[] items, RunUnitInfo runUnitInfo) {
            // DataCount is stored as given and is not checked against the length of items.
            Flags = flags;
            Level = level;
            DataCount = count;
            EventId = eventId;
            ComponentId = componentId;
            DataItems = items;
            // With no run unit info, the current run unit's info is used, so the obsolete
            // overloads, including the one taking runUnitId, always end up here; the runUnitId
            // value is ignored.
            if (runUnitInfo == null) {
                runUnitInfo = RunUnit.GetCurrentRunUnit().RuInfo;
            }
            RuInfo = runUnitInfo;
        }

        /// <summary>
        /// Method CreateTracerEvent.
        /// <param name='tracer'> Tracer for which this method is called for</param> 
        /// <param name='flags'>Event flags</param>
        /// <param name='level'>Event level</param>
        /// <param name='eventId'>Event ID</param>
        /// <param name='items'>Event data</param>
        /// </summary>
        public TracerEvent CreateTracerEvent(ITracer tracer, TracerEventControl flags, TraceLevel level, int eventId,
                                        TraceDescriptor[] items) {
            // The new event takes the process, thread, date and run unit details from this event
            // but the component ID and name from tracer; the flags and level arguments are not
            // used, the result is always Active and Always.
            return new TracerEvent(TracerEventControl.Active, TraceLevel.Always, items.Length, eventId, tracer.Id, items, RuInfo) {
                AppDomainId = AppDomainId,
                AppName = AppName,
                CommandLine = CommandLine,
                Date = Date,
                MachineName = MachineName,
                OSName = OSName,
                ProcessId = ProcessId,
                ThreadId = ThreadId,
                RuInfo = RuInfo,
                ComponentName = tracer.Name
            };
        }
    }
}
