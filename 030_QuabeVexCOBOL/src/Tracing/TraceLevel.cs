namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies level of a tracing message.
    /// </summary>
    public enum TraceLevel
    {
        /// <summary>
        /// Specifies debug level tracing messages.
        /// </summary>
        Debug = 0x0,

        /// <summary>
        /// Specifies info level tracing messages.
        /// </summary>
        Info = 0x1,

        /// <summary>
        /// Specifies warn level tracing messages.
        /// </summary>
        Warn = 0x2,

        /// <summary>
        /// Specifies error level tracing messages.
        /// </summary>
        Error = 0x3,

        /// <summary>
        /// Specifies fatal level tracing messages.
        /// </summary>
        Fatal = 0x4,

        /// <summary>
        /// Specifies no tracing messages. 
        /// </summary>
        None = -1
    }
}
