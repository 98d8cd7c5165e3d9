namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Not a bitmask - function
    /// have to decode in MS_REMOTEGETEXPRESSIONEX
    /// </summary>
    public enum ExpressionDetailFlags
    {
        /// <summary>
        /// Values are tested as whole codes, not as individual bits.
        /// </summary>
        DEFAULT = 0,
        EBCDIC = 0x0001,
        STRING = 0x0002, // Whether this is just a plain old string or an array of chars
    }
}
