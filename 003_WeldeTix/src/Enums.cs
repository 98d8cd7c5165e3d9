using System.Data;


namespace WeldeTix 
{
    using System.Runtime.InteropServices;

	// Common to std sql precompiler and ado.net precompiler
	// ADONET tests for string exists in this enum
	// and DAL layer. TAke care if this changes.
	[ComVisibleAttribute(false)]
	public enum BINDMODE : byte
	{
		NOTSET = (byte)'0',
		USEPLAN = (byte)'1',
		USEPATH = (byte)'2',
		USEPACKAGESET = (byte)'3'
	}

	// Common to std sql precompiler and ado.net precompiler
	[ComVisibleAttribute(false)]
	public enum CONCURRENCY : byte
	{
		LOCK = (byte)'0',
		OPTIMISTIC = (byte)'1',
		OPTCC = (byte)'2',
		OPTCCVAL = (byte)'3',
		PESSIMISTIC = (byte)'4'
	}

	// Only used by ADO.NET precompiler
	[ComVisibleAttribute(false)]
	public enum SCROLLTYPE : byte
	{
		FORWARD = (byte)'0',
		DYNAMIC = (byte)'1',
		KEYSET = (byte)'2',
		STATIC = (byte)'3',
		FASTFORWARD = (byte)'4',
		IC_FH = (byte)'5',   /* index seq cursor with freehand sql */
		SCROLL = (byte)'6'	
	}

	// Common to std sql precompiler and ado.net precompiler
	[ComVisibleAttribute(false)]
	public enum BEHAVIOR : byte
	{
		/// <summary>
		/// OLD is a blank character, which makes an unset blank option field read as the old
		/// behaviour.
		/// </summary>
		OLD = (byte)' ',
		MAINFRAME = (byte)'1',
		ANSI = (byte)'2'
	}

	// Common to std sql precompiler and ado.net precompiler
	[ComVisibleAttribute(false)]
	public enum DIALECT : byte
	{
		DEFAULT = (byte)' ',
		MAINFRAME = (byte)'1'
	}

	// Only used by std sql precompiler
	[ComVisibleAttribute(false)]
	public enum USEDBRM : byte
	{
		NONE = (byte)' ',
		MAINFRAME = (byte)'1',
		ACCESS = (byte)'2'
	}

	// Only used by std sql precompiler
	[ComVisibleAttribute(false)]
	public enum TARGETDB : byte
	{
		NONE = (byte)'0',
		MSSQLSERVER = (byte)'1',
		ORACLE7 = (byte)'2',
		ORACLEOCI = (byte)'3',
		INFORMIX = (byte)'4',
		SYBASE = (byte)'5',
		DB2 = (byte)'6',
		POSTGRES = (byte)'7',
		MYSQL = (byte)'8'
	}

    /// <summary>
    /// Cursor specification - from Parser perspective
    /// </summary>
    [ComVisible(false)]
    public enum FetchType
    {
        SQL_FETCH_NEXT = 0,
        SQL_FETCH_FIRST,
        SQL_FETCH_LAST,
        SQL_FETCH_PRIOR,
        SQL_FETCH_ABSOLUTE,
        SQL_FETCH_RELATIVE,
        SQL_FETCH_PRIOR_ROWSET
    }

    /// <summary>
    /// Statement Types - for mapping
    /// DBMS statements to the required Target DBMS Statement (e.g. Oracle->SQLServer)
    /// </summary>

    [ComVisible(false)]
    public enum StatementType
    {
        staticCursor = 0,

        staticProcedureCursor = 1,

        procedureCall = 2,

        dynamicSQL = 3,

        dynamicCursor = 4,

        nonQuery = 5,

        positionedUpdate = 6,

        singleton = 7,

        getSpecial = 8,

        allocatedCursor = 9,

        plsql = 10,

        refcursor = 11,

        // Statement kinds that the statement code tests for beside the ones above.
        staticQuery = 12,

        dynamicQuery = 13,

        dynamicSelect = 14,

        dynamicStatement = 15,

        execStoredProcedure = 16,

        query = 17,

        autoLockingCursor = 18

    }
    /// <summary>
    /// SCROLL Options for opening cursor - from SQLSetStmtAttr()
    /// </summary>
    [ComVisible(false)]
    public enum StatementScrolloption
    {
        SQL_CURSOR_FORWARD_ONLY = 0,
        SQL_CURSOR_KEYSET_DRIVEN,
        SQL_CURSOR_DYNAMIC,
        SQL_CURSOR_STATIC,
        SQL_CURSOR_SCROLL,
        SQL_CURSOR_FAST_FORWARD,
        SQL_CURSOR_UNSPECIFIED,
        SQL_CURSOR_DATASET,
        // no scroll option given
        SQL_UNDEFINED = SQL_CURSOR_UNSPECIFIED,
        SQL_CURSOR_DEFAULT = SQL_CURSOR_UNSPECIFIED
    }

    /// <summary>
    /// Concurrency options - from SQLSetStmtAttr()
    /// </summary>
    [ComVisible(false)]
    public enum StatementConcurrency
    {
        /// <summary>
        /// Numbering starts at 1. A zero value is not a valid member.
        /// </summary>
        SQL_CONCUR_READ_ONLY = 1,
        SQL_CONCUR_LOCK,
        SQL_CONCUR_ROWVER,
        SQL_CONCUR_VALUES,
        SQL_CONCUR_UNSPECIFIED
    }

    /// <summary>
    /// Sensitivity options - from SQLSetStmtAttr()
    /// </summary>
    [ComVisible(false)]
    public enum StatementSensitivity
    {
        SQL_SENSITIVE = 0,
        SQL_INSENSITIVE,
        SQL_UNKNOWN
    }
}
