namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Values are implicit integers; String ignores the static visualiser, while
    /// StringWithVisualiser falls back to plain text when no visualiser expression exists.
    /// </summary>
    public enum FormatSpecifier : int
    {
        None = 0,
        Hex = 1,
        Decimal = 2,
        /// <summary>
        /// Formats whole variable as a string.
        /// Does not use static variable visualiser.
        /// </summary>
        String = 3,
        /// <summary>
        /// Formats variables according to their 
        /// usage(s) in the program. If there 
        /// is no static variable visualiser 
        /// expression, it uses plain text string formatting.  
        /// </summary>
        StringWithVisualiser = 4,
        // The name under which the debug adapter (084) reads the default.
        DefaultFormat = None,        
    }
}
