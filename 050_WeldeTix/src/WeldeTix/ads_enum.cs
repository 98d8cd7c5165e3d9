using System.Runtime.InteropServices;

namespace WeldeTix
{
    /// <summary>
    /// Operation codes are assigned explicitly, so adding or reordering members keeps existing
    /// values.
    /// </summary>
    [ComVisibleAttribute(false)]
    public enum ADO_Operation
    {
        ADO_CHECK_ADO = 1,
        ADO_CHECK_SQL = 2,
        ADO_PROGRAM_BOUNDARY = 3,
        ADO_CONNECT = 4,
        ADO_DISCONNECT = 5,
        ADO_INIT_SQLDA = 6,
        ADO_EXECUTE_SQL = 7,
        JDBC_SET_JNDI = 8,
	JDBC_SET_JNDIENC = 9,
        ADO_GET_DB_TYPE = 10
    }
    [ComVisibleAttribute(false)]
    internal enum AdoCursorMode
    {
        /// <summary>
        /// SQL Server cursor strategies for sp_cursoropen, from no statement caching through cached
        /// statements with default, NOLOCK or forced locking.
        /// </summary>
        Unoptimized = 0, // ADO will send different sp_cursoropen calls for different search conditions in the same 
        Optimized = 1, // Ado will cache a sp_cursoropen SQL statement per search condition size
        OptimizedNoLock = 2, // Ado will cache a sp_cursoropen SQL statement per search condition size, but use with NOLOCK option
        OptimizedForceLock = 3, // Ado will cache a sp_cursoropen SQL statement per search condition size, force lock
    }

    /// <summary>
    /// Each value is the character code of a single-character setting, so a byte from a character
    /// flag casts straight to a member.
    /// </summary>
    [ComVisibleAttribute(false)]
    public enum BEHAVIOR : byte
    {
        OLD = (byte)' ',
        MAINFRAME = (byte)'1',
        ANSI = (byte)'2'
    }

    [ComVisibleAttribute(false)]
    public enum BINDMODE : byte
    {
        /// <summary>
        /// Character codes like BEHAVIOR. NOTSET is '0', not zero.
        /// </summary>
        NOTSET = (byte)'0',
        USEPLAN = (byte)'1',
        USEPATH = (byte)'2',
        USEPACKAGESET = (byte)'3'
    }
}
