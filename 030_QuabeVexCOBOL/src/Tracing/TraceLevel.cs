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

        // the spellings the tracing parts use
        DEBUG = Debug,
        INFO = Info,
        WARN = Warn,
        ERROR = Error,
        FATAL = Fatal,
        Information = Info,
        LEVEL0 = Debug,
        LEVEL1 = Info,
        LEVEL2 = Warn,
        LEVEL3 = Error,
        Level1 = Info,

        /// <summary>
        /// The highest level of the ordered range: a tracer at this level lets every event through.
        /// </summary>
        Verbose = Fatal,

        /// <summary>
        /// An event that is output whatever level a tracer has.
        /// </summary>
        Always = Fatal,

        /// <summary>
        /// Specifies no tracing messages. 
        /// </summary>
        None = -1,
        NONE = None
    }
}
