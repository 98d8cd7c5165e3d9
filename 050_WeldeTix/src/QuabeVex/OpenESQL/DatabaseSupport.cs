/*
 * Declares numeric enums for the OpenESQL layer: operation codes, cursor scroll, concurrency and
 * sensitivity options, fetch directions and statement kinds. StatementType is the one passed to
 * Connection.CreateStatement to say what kind of Statement to build.
 */
using System.Data;
using System.Runtime.InteropServices;

namespace QuabeVex.OpenESQL
{
	[ComVisible(false)]
	public enum ADO_Operation
	{
		ADO_CHECK_ADO = 1,
		ADO_CHECK_SQL = 2,
		ADO_PROGRAM_BOUNDARY = 3,
		ADO_CONNECT = 4,
		ADO_DISCONNECT = 5,
		ADO_INIT_SQLDA = 6
	}

	[ComVisible(false)]
	public enum StatementScrolloption
	{
		SQL_CURSOR_FORWARD_ONLY = 0x00000000,
		SQL_CURSOR_STATIC = 0x00000001,
		SQL_CURSOR_KEYSET_DRIVEN = 0x00000002,
		SQL_CURSOR_DYNAMIC = 0x00000003,

		/// <summary>
		/// These two continue after the four hex values 0 to 3, so every member of this enum has a
		/// distinct value.
		/// </summary>
		SQL_CURSOR_SCROLL = 4,
		SQL_CURSOR_UNSPECIFIED = 5
	}


	[ComVisible(false)]
	public enum StatementConcurrency
	{
		SQL_CONCUR_READ_ONLY = 0,
		SQL_CONCUR_LOCK = 1,
		SQL_CONCUR_ROWVER = 2,
		SQL_CONCUR_VALUES = 3,
		SQL_CONCUR_UNSPECIFIED = 4
	}

	[ComVisible(false)]
	public enum StatementSensitivity
	{
		SQL_SENSITIVE = 0,
		SQL_INSENSITIVE = 1,
		SQL_UNKNOWN = 2
	}

	[ComVisible(false)]
	public enum FetchType
	{
		SQL_FETCH_NEXT = 0,
		SQL_FETCH_FIRST = 1,
		SQL_FETCH_LAST = 2,
		SQL_FETCH_PRIOR = 3,
		SQL_FETCH_ABSOLUTE = 4,
		SQL_FETCH_RELATIVE = 5
	}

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
		singleton = 7
		
	}

}
