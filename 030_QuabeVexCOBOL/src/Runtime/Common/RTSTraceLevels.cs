namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Trace levels (CTFTraceLevel values) at which the runtime writes its own events: an event
    /// is written when the tracer's level is at or below the event's level.
    /// </summary>
    internal static class RTSTraceLevels
    {
        internal const uint Info = (uint)CTFTraceLevel.Info;
        internal const uint Basic = (uint)CTFTraceLevel.Info;
    }

    /// <summary>Trace level of the library-routine (API) entry and exit events.</summary>
    internal static class RTSTraceFlags_Level
    {
        internal const uint API = (uint)CTFTraceLevel.Info;
    }

    /// <summary>Trace level of the standard library-routine events.</summary>
    internal static class TraceLevels
    {
        internal const uint Standard = (uint)CTFTraceLevel.Info;
    }
}
