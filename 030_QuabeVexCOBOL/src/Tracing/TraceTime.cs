namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies the time in 
    /// reference to tracing outputs 
    /// for a tracer object.
    /// </summary>
    public enum TraceTime
    {
        /// <summary>
        /// Specifies local time. 
        /// </summary>
        Local = 0x0,

        /// <summary>
        /// Specifies UTC time.
        /// </summary>
        UTC = 0x1,

        // the spellings the tracing parts use
        LOCAL = Local,
        Coordinated = UTC,
        Default = Local
    }
}
