namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Matching of breakpoint. You can break on a program name, source line, paragraph name or expression.
    /// </summary>
    public enum LOCATION_STYLE : byte
    {
        /// <summary>
        /// The program style
        /// </summary>
        PROGRAM = 0,
        /// <summary>
        /// The source
        /// </summary>
        SOURCE = 1,
        /// <summary>
        /// The name
        /// </summary>
        NAME = 64, // 0x40
        /// <summary>
        /// The expression
        /// </summary>
        EXPRESSION = 128, // 0x80
    }
}
