namespace WeldeTix
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
	using CobolHalf = System.Int16;
	using CobolFull = System.Int32;
    using System.Data;
    using Microsoft.Win32;
    using QuabeVex.COBOL.FileHandler;
    using stringCS = System.String;
    using CobolDecimal = System.Decimal;
     
               
#if ADO_OPERATION_DUPLICATE // ADO_Operation is built from 003_WeldeTix/src/ADO_Operation.cs
    public enum ADO_Operation
    {
        ADO_TRACE,          // 0x00
        ADO_CHECK_ADO,      // 0x01
        ADO_PROGRAM_BOUNDARY,       // 0x02
        ADO_CHECK_SQL,      // 0x03
        ADO_EXECUTE_SQL,    // 0x04
        ADO_CONNECT,        // 0x05
        ADO_DISCONNECT,     // 0x06
        ADO_INIT_SQLDA,     // 0x07
        ADO_GET_DB_TYPE,    // 0x08
    };
#endif
    

    [ClassInterface(ClassInterfaceType.None)]    
    [Guid ("FF294DDB-C177-4E76-B4AE-EF20EBE5C698"), ComVisible(true)]
    public class PrecompilerHelper : IPrecompilerHelper
    {
        private ExecADOSupport pch;
        private WeldeTix rts;
        private short statNo = 0;
        private stringCS errorText;
        private stringCS sqlstate;
        // Just to future proof, handle value generation for dates, timestamps.
        private stringCS generateHvValue(int sqllen)
        {
            stringCS hvValue = new string(' ',sqllen);
            if( sqllen == 19 )
                hvValue = "1900-01-01 10:11:12";
            else if (sqllen > 19)
                hvValue = "1900-01-01 10:11:12" + hvValue.Substring(19);
            else if (sqllen == 10)
                hvValue = "1900-01-01";
            else if (sqllen >= 10)
                hvValue = "1900-01-01" + hvValue.Substring(10);
            return hvValue;
        }

        /// <summary>
        /// Puts a sample value of the right kind into entry i of descriptor 1, so a statement with
        /// host variables can be checked or explained. Types not listed here, and the no-value
        /// group, keep whatever value the entry already has.
        /// </summary>
        public void preCompParamDetails(short i, short sqltype, int sqllen)
        {
            checkRTS();
            switch ((SQLDA.SQLTYPE)sqltype)
            {
                case SQLDA.SQLTYPE.ESQL_CHAR:
                case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_CHARVARYING:
                case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
                case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
                case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                case SQLDA.SQLTYPE.SQL_TYP_CSTR:
                case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
                case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    // Character types share the date-shaped filler, so a CHAR column compared with
                    // a date still parses during the check.
                    rts.adoasetv((Int16)1, i, sqltype, sqllen, generateHvValue(sqllen), (Int16)0, 1 );
                    break;
                case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    rts.adoasetv((Int16)1, i, sqltype, sqllen, "10:11:12", (Int16)0, 1);
                    break;
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                    rts.adoasetv((Int16)1, i, sqltype, sqllen, generateHvValue(sqllen), (Int16)0, 1);
                    break;
                    // For time stamp we can do do straight character assignment because legacy uses blanks as padding
                    // Just overwrite space positions with what we need and the rest of our space assignment will order up
                case SQLDA.SQLTYPE.ESQL_VARGRAPH:
                case SQLDA.SQLTYPE.ESQL_VARGRAPH_NULL:
                case SQLDA.SQLTYPE.ESQL_GRAPHIC:
                case SQLDA.SQLTYPE.ESQL_GRAPHIC_NULL:
                case SQLDA.SQLTYPE.ESQL_VARCHAR:
                case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
                case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_LONGRAPH:
                case SQLDA.SQLTYPE.ESQL_LONGRAPH_NULL:
                case SQLDA.SQLTYPE.SQL_TYP_LONG:    // Variable, null terminated pic x streams
                case SQLDA.SQLTYPE.SQL_TYP_NLONG:   // Where the length has a length indicator
                case SQLDA.SQLTYPE.ESQL_WCHAR:
                case SQLDA.SQLTYPE.ESQL_WCHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_WVARCHAR:
                case SQLDA.SQLTYPE.ESQL_WVARCHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR:
                case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR_NULL:
                    // Variable and graphic strings get a single blank instead of a length-sized
                    // value.
                    rts.sqlasetvstring((Int16)1, i, sqltype, sqllen, " ", 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_OBJECT_STR:
                case SQLDA.SQLTYPE.ESQL_OBJECT_BYTE:
                case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
                    rts.sqlasetvobject((Int16)1, i, sqltype, sqllen, " ", 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_DATE_REC:
                case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
                    rts.sqlasetvtimestamp((Int16)1, i, sqltype, sqllen, new DateTime(1900, 1, 1), 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_TIME_REC:
                case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
                    rts.sqlasetvtimestamp((Int16)1, i, sqltype, sqllen, new DateTime(1900, 1, 1, 12, 0, 0), 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
                    rts.sqlasetvtimestamp((Int16)1, i, sqltype, sqllen, new DateTime(1900, 1, 1, 12, 0, 0), 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC:
                case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL:
                case SQLDA.SQLTYPE.ESQL_LONGVARBINARY:
                case SQLDA.SQLTYPE.ESQL_LONGVARBINARY_NULL:
                case SQLDA.SQLTYPE.ESQL_BINARY:
                case SQLDA.SQLTYPE.ESQL_BINARY_NULL:
                case SQLDA.SQLTYPE.ESQL_VARBINARY:
                case SQLDA.SQLTYPE.ESQL_VARBINARY_NULL:
                case SQLDA.SQLTYPE.SQL_TYP_NTBSTR:      // Double byte cstrings
                case SQLDA.SQLTYPE.SQL_TYP_NNTBSTR:
                case SQLDA.SQLTYPE.SQL_TYP_LSTR:        // Pascal Strings
                case SQLDA.SQLTYPE.SQL_TYP_NLSTR:
                    // No value assignment for these types
                    break;
                case SQLDA.SQLTYPE.ESQL_TIMESPAN_REC:
                case SQLDA.SQLTYPE.ESQL_TIMESPAN_REC_NULL:
                    rts.sqlasetvtimespan((Int16)1, i, sqltype, sqllen, new TimeSpan(0,0,0), 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_TIMESPAN_OFFSET_REC:
                case SQLDA.SQLTYPE.ESQL_TIMESPAN_OFFSET_REC_NULL:
                    rts.sqlasetvdatetimeoffset((Int16)1, i, sqltype, sqllen, new DateTimeOffset(1900, 1, 1, 12, 0, 0, 0, new TimeSpan(0, 0, 0)), 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_TINYINT:
                case SQLDA.SQLTYPE.ESQL_TINYINT_NULL:
                    rts.sqlasetvtiny((Int16)1, i, sqltype, sqllen, 0, 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_SMALLINT:
                case SQLDA.SQLTYPE.ESQL_SMALLINT_NULL:
                    rts.sqlasetvsmall((Int16)1, i, sqltype, sqllen, 0, 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_INTEGER:
                case SQLDA.SQLTYPE.ESQL_INTEGER_NULL:
                    rts.sqlasetvint((Int16)1, i, sqltype, sqllen, 0, 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_BIGINT:
                case SQLDA.SQLTYPE.ESQL_BIGINT_NULL:
                    rts.sqlasetvbigint((Int16)1, i, sqltype, sqllen, 0L, 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_REAL:
                case SQLDA.SQLTYPE.ESQL_REAL_NULL:
                    rts.sqlasetvsingle((Int16)1, i, sqltype, sqllen, 0f, 0);
                    break;
                case SQLDA.SQLTYPE.ESQL_DOUBLE:
                case SQLDA.SQLTYPE.ESQL_DOUBLE_NULL:
                    rts.sqlasetvdouble((Int16)1, i, sqltype, sqllen, 0d, 0);
                    break;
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
                    rts.sqlasetvdecimal((Int16)1, i, sqltype, sqllen, 0m, 0);
                    break;
                //Any other types will require a new case
            }
        }
        //lazy init of libs
        private void checkRTS()
        {
            if (this.pch == null)
            {
                rts = new WeldeTix(-11L, "xyzzy", false, "N");

                //only count non-static sqlda's:
                statNo = 0;

                pch = new ExecADOSupport(rts.errorHandler);
                rts.sqlaaloc(1, 100, 0, rts.Session_id);
            }
        }

        /// <summary>
        /// COM entry point for the precompiler, where opInt is an ADO_Operation value. Failures are
        /// not thrown. They return -1 and leave the text for preCompGetString("ERRORMESSAGE"). A
        /// value with no case, including ADO_TRACE, returns 0.
        /// </summary>
        public int preCompHelp(int opInt, stringCS opString, stringCS sourcecode )
        {
            int res = 0;

            try
            {
                checkRTS();
                switch ((ADO_Operation)opInt)
                {
                    case ADO_Operation.ADO_CHECK_ADO:
                        res = pch.CompileTimeProcessing(opInt, opString, sourcecode, rts);
                        break;
                    case ADO_Operation.ADO_PROGRAM_BOUNDARY:
                        // Never actually does anything, but here for compatibility
                        res = pch.CompileTimeProcessing(opInt, opString, sourcecode, rts);
                        break;
                    case ADO_Operation.ADO_CHECK_SQL:
                        // opString carries the "Y" or "N" has-parameters flag. SQLSTATE is
                        // captured only when the check fails, so a later success leaves the
                        // previous state readable.
                        res = rts.SyntaxCheck(opString, sourcecode);
                        if (res != 0)
                        {
                            errorText = rts.SQLMessage;
                            sqlstate = rts.SQLState;
                        }
                        return res;
                    case ADO_Operation.ADO_EXECUTE_SQL:
                        res = rts.ExecuteSQL(sourcecode);
                        if (res != 0)
                        {
                            errorText = rts.SQLMessage;
                        }
                        return res;
                    case ADO_Operation.ADO_CONNECT:
                        // An empty opString connects with no user clause, and any other value is
                        // added as a quoted user name.
                        if (opString == "")
                        {
                            rts.currentConnection = rts.CreateConnection("connect to " + sourcecode);
                        }
                        else
                        {
                            rts.currentConnection = rts.CreateConnection("connect to " + sourcecode + " user '" + opString + "'");
                        }
                        // When the connection fails, the error is taken from the runtime instead
                        // of being thrown, so res carries the real SQLCode rather than -1.
                        if (rts.currentConnection == null)
                        {
                            errorText = rts.SQLMessage;
                            res = rts.SQLCode;
                            break;
                        }
                        // Commit any changes we made in trying BIND again
                        rts.currentConnection.CommitTransaction(false, rts.errorHandler);
                        errorText = rts.SQLMessage;
                        res = rts.SQLCode;
                        return res;
                    case ADO_Operation.ADO_DISCONNECT:
                        // Commit any changes
                        rts.currentConnection.CommitTransaction(false, rts.errorHandler);
                        // The commit above runs on the current connection first. Without a
                        // connection, this case throws and ends as -1.
                        rts.doDisconnect("DISCONNECT");
                        break;
                    case ADO_Operation.ADO_INIT_SQLDA:
                        // The return value from SQLCA is managed inside of rts calls..
                        rts.sqlaaloc(1, Int16.Parse(opString), ++statNo, rts.Session_id);
                        break;
                    case ADO_Operation.ADO_GET_DB_TYPE:
                        if (rts.currentConnection != null)
                        {
                            // The codes are 1 Oracle, 2 DB2, 3 SQL Server, 4 Postgres, 5 MySQL and
                            // 0 any other DBMS. -1 means there is no connection.
                            switch (rts.currentConnection.dbmsType)
                            {
                                case DBMSType.DBMS_Oracle:
                                    return 1;
                                case DBMSType.DBMS_DB2:
                                    return 2;
                                case DBMSType.DBMS_MSSqlServer:
                                    return 3;
                                case DBMSType.DBMS_Postgres:
                                    return 4;
                                case DBMSType.DBMS_MYSQL:
                                    return 5;
                                default:
                                    return 0;
                            }
                        }
                        return -1;
                }
            }
            catch (CompileTimeCheckingNotPossibleException e)
            {
                // When a statement cannot be checked at compile time, it counts as success and
                // returns 0.
                Object outval=e.Message;
                res = 0;
            }
            catch (Exception e)
            {
                errorText = e.Message+"\n";
                res = -1;
            }

            return res;
        }

        public stringCS preCompGetString(stringCS key)
        {
            checkRTS();
            if (key == "ERRORMESSAGE")
            {
                // A newline is always appended. Before any error has been stored, this returns
                // just "\n".
                return errorText+"\n";
            }
            else if (key == "SQLSTATE")
            {
                return sqlstate; // As sqlstates are returned by ADO.NET we have accurate sqlstates to return in only this case
            }
            else if( key == "BACKGROUNDCOMPILE")
            {
                // The setting is read from the current user's hive. If the key is missing, it is
                // created with BackgroundCompile set to 0, so later calls find it.
                stringCS subKey = "Software\\QuabeVex\\Visual COBOL\\9.0\\GarraZoUI.Connect";
                // Open key is ok, set key is read/write
                RegistryKey myKey = Registry.CurrentUser.OpenSubKey(subKey);
                if (myKey == null)
                {
                    // If the key doesn't exist create it and set a default value
                    myKey = Registry.CurrentUser.CreateSubKey(subKey);
                    myKey.SetValue("BackgroundCompile", 0, RegistryValueKind.DWord);
                }
                
               // The stored value must be a DWORD, because the cast to int does not convert other
               // registry kinds.
               return ((int)myKey.GetValue("BackgroundCompile",0)).ToString();
            }
            else
            {
                // Any other key is answered by the ADO support object created in checkRTS.
                return pch.GetString(key);
            }
        }
    }
}
