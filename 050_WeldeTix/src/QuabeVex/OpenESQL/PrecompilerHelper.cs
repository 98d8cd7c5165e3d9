/*
 * Bridges a precompiler to an SQL runtime object. The first call to any public method builds the
 * runtime and its support object once, and every later call reuses them. preCompHelp turns an
 * opcode into one of several actions: compile-time processing, a syntax check, connect, disconnect
 * or SQLDA allocation, and returns 0 or -1. preCompParamDetails fills one SQLDA slot with a
 * placeholder value that suits its SQL type. Failure text is kept between calls so
 * preCompGetString("ERRORMESSAGE") can return it after a failed preCompHelp.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Security;
using System.Security.Permissions;

namespace QuabeVex.OpenESQL
{
	[GuidAttribute("4F84D87C-6DCE-40CD-855B-CF1CCE063B79")]
	public class PrecompilerHelper : IPrecompilerHelper
	{

		/// <summary>
		/// pch doubles as the "initialised" flag: checkRTS creates pch and rts together only while
		/// pch is null.
		/// </summary>
		private ExecADOSupport pch; 
		private	IXLETEC rts;
		/// <summary>
		/// Last failure message; success never clears it, so a later ERRORMESSAGE query may return
		/// an older failure.
		/// </summary>
		private string errorText;

		/// <summary>
		/// Tell the runtime how to initialise a param
		/// </summary>
		public void preCompParamDetails(Int16 i, Int16  sqltype, Int16  sqllen)
		{
			// Makes sure rts exists before any sqlaset call below.
			checkRTS();

			// A type code not listed here matches no case and leaves the slot unset.
			switch ((SQLDA.SQLTYPE) sqltype){
				case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
				case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
				case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_CHARVARYING:
				case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
				case SQLDA.SQLTYPE.SQL_TYP_LONG:
				case SQLDA.SQLTYPE.SQL_TYP_NLONG:
					// Varying-length types get a one-space placeholder whatever sqllen is.
					rts.sqlasetvstring(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_CHAR:
				case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
				case SQLDA.SQLTYPE.SQL_TYP_CSTR:
				case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
					// Fixed-length types get a placeholder padded to the full length: sqllen 10
					// gives ten blanks; a negative sqllen makes the string constructor throw.
					rts.sqlasetvstringfixed(1, i, sqltype, sqllen, new string(' ', sqllen), 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
				case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
					rts.sqlasetvstringfixed(1, i, sqltype, sqllen, new string(' ', sqllen), 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_WCHAR:
				case SQLDA.SQLTYPE.ESQL_WCHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_WVARCHAR:
				case SQLDA.SQLTYPE.ESQL_WVARCHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR:
				case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR_NULL:
					rts.sqlasetvstring(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_VARGRAPH:
				case SQLDA.SQLTYPE.ESQL_NVARGRAPH:
				case SQLDA.SQLTYPE.ESQL_GRAPHIC:
				case SQLDA.SQLTYPE.ESQL_NGRAPHIC:
					rts.sqlasetvstring(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_VARCHAR:
				case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
					rts.sqlasetvstring(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_LONGRAPH:
				case SQLDA.SQLTYPE.ESQL_NLONGRAPH:
					rts.sqlasetvstring(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
				case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
					rts.sqlasetvstring(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;
	
				case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
				case SQLDA.SQLTYPE.ESQL_OBJECT_STR:
				case SQLDA.SQLTYPE.ESQL_OBJECT_BYTE:
					// Object types also get the one-space string as their placeholder.
					rts.sqlasetvobject(1, i, sqltype, sqllen, " ", 0, IXLETEC.Session_id);
					break;
					
				case SQLDA.SQLTYPE.ESQL_DATE_REC:
				case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
					// Dates use 1900-01-01 at midnight as the placeholder.
					rts.sqlasetvtimestamp(1, i, sqltype, sqllen, new DateTime(1900, 1, 1), 0, IXLETEC.Session_id);
					break;
	
				case SQLDA.SQLTYPE.ESQL_TIME_REC:
				case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
					// Time and timestamp placeholders add 12:00:00 to the same date.
					rts.sqlasetvtimestamp(1, i, sqltype, sqllen, new DateTime(1900, 1, 1, 12, 0, 0), 0, IXLETEC.Session_id);
					break;
	
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
					rts.sqlasetvtimestamp(1, i, sqltype, sqllen, new DateTime(1900, 1, 1, 12, 0, 0), 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_TINYINT:
				case SQLDA.SQLTYPE.ESQL_TINYINT_NULL:
					// Every numeric type from here on starts at zero, with the matching width
					// passed to its setter.
					rts.sqlasetvtiny(1, i, sqltype, sqllen, 0, 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_SMALLINT:
				case SQLDA.SQLTYPE.ESQL_SMALLINT_NULL:
					rts.sqlasetvsmall(1, i, sqltype, sqllen, 0, 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_INTEGER:
				case SQLDA.SQLTYPE.ESQL_INTEGER_NULL:
					rts.sqlasetvint(1, i, sqltype, sqllen, 0, 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_BIGINT:
				case SQLDA.SQLTYPE.ESQL_BIGINT_NULL:
					rts.sqlasetvbigint(1, i, sqltype, sqllen, 0, 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_REAL:
				case SQLDA.SQLTYPE.ESQL_REAL_NULL:
					rts.sqlasetvsingle(1, i, sqltype, sqllen, 0.0F, 0, IXLETEC.Session_id);
					break;

				case SQLDA.SQLTYPE.ESQL_DOUBLE:
				case SQLDA.SQLTYPE.ESQL_DOUBLE_NULL:
					rts.sqlasetvdouble(1, i, sqltype, sqllen, 0.0, 0, IXLETEC.Session_id);
					break;

				// Decimal and all the display-numeric variants share the decimal setter, starting
				// at 0.
				case SQLDA.SQLTYPE.ESQL_DECIMAL:
				case SQLDA.SQLTYPE.ESQL_DECIMAL_NULL:
				case SQLDA.SQLTYPE.ESQL_UDISP_UNSIGN:
				case SQLDA.SQLTYPE.ESQL_NUDISP_UNSIGN:
				case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_SEP:
				case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_SEP:
				case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_SEP:
				case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_SEP:
				case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_INC:
				case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_INC:
				case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_INC:
				case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_INC:
					rts.sqlasetvdecimal(1, i, sqltype, sqllen, 0, 0, IXLETEC.Session_id);
					break;
			}
		}

		private void checkRTS()
		{
			// Check that we have our 'backdoor connection' thing established...
			if (pch == null){
				// Runs once: the runtime is initialised, then a default SQLDA of 100 entries is
				// allocated, which ADO_INIT_SQLDA can replace.
				pch = new ExecADOSupport();
				rts = new IXLETEC();
				rts.rts_initialise();
				// Create also an SQLDA for processing entire SQLDA containing several variables
				rts.sqlaaloc(1, 100, 0, IXLETEC.Session_id);
			}
		}

		/// <summary>
		/// The initial call, passing in opcode and SQL string
		/// </summary>
		public int preCompHelp(int opInt, string opString, string sourcecode)
		{
			// Stays 0 for an opcode with no case, so unknown operations report success.
			int retVal = 0;
			try {
				checkRTS();

				// The variouus operations
                switch ((ADO_Operation)opInt)
                {
                    case ADO_Operation.ADO_CHECK_ADO:
                        {
                            retVal = pch.CompileTimeProcessing(opInt, opString, sourcecode, rts);
                            break;
                        }
                    case ADO_Operation.ADO_PROGRAM_BOUNDARY:
                        {
                            retVal = pch.CompileTimeProcessing(opInt, opString, sourcecode, rts);
                            break;
                        }
                    case ADO_Operation.ADO_CHECK_SQL:
                        {
                            // Returns straight away; errorText is copied from the runtime only
                            // when the check fails.
                            retVal = rts.SyntaxCheck(opString, sourcecode);
                            if (retVal != 0) {
                                errorText = rts.SQLMessage;
                            }

                            return retVal;
                        }
                    // Builds e.g. "connect to db1 user u1" from sourcecode "db1" and opString
                    // "u1"; an empty opString drops the user clause.
                    case ADO_Operation.ADO_CONNECT:
                        {
                            // This is the connect you see in the precompiler
                            if (opString=="")
                                rts.currentConnection = rts.CreateConnection("connect to " + sourcecode, 1);
                            else
                                rts.currentConnection = rts.CreateConnection("connect to " + sourcecode + " user " + opString, 1);
                            // A null connection is reported as -1 with no errorText set.
                            if (rts.currentConnection == null)
                                return -1;
                            return 0;

                        }
                    case ADO_Operation.ADO_DISCONNECT:
                        {
                            rts.doDisconnect("DISCONNECT", IXLETEC.Session_id);
                            break;
                        }
                    case ADO_Operation.ADO_INIT_SQLDA:
                        {
                            // A non-numeric or out-of-range size such as "40000" makes Int16.Parse
                            // throw, and the general handler below turns that into -1.
                            rts.sqlaaloc(1, Int16.Parse(opString), 0, IXLETEC.Session_id);
                            break;
                        }
                }
			}
			catch(CompileTimeCheckingNotPossibleException){
				// When compile-time checking is not possible the call counts as success and
				// errorText is left as it was.
				retVal = 0;}
			catch(Exception e2){
				// Any other exception becomes -1, and its message is kept for preCompGetString.
				errorText = e2.Message + "\n";
				retVal = -1;}

			return retVal;
		}

		/// <summary>
		/// Returns the stored error for the exact, case-sensitive key ERRORMESSAGE; every other key
		/// is passed to pch.
		/// </summary>
		public string preCompGetString(string key)
		{
			checkRTS();
			if (key == "ERRORMESSAGE")
				return errorText + '\n';

			return pch.GetString(key);
		}

	}
}
