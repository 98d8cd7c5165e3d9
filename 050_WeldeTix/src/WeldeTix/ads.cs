/*
 * Reads single values from a Statement's current result as typed .NET values, and tokenizes
 * statement text with one token of lookahead. Each typed getter picks its source from the
 * statement type, dialect and flags: a command parameter, the live data reader, or the current row
 * of the cached data set. If the value already has the target type it is returned as is; otherwise
 * its string form is parsed. A failed parse sets badData and returns a fallback, so a caller can
 * check getbadData after each read. Util holds a string and a current token: lex advances,
 * accept/option/peek test or consume the upper-cased token, and captureTo/skipTo move over runs of
 * tokens.
 */
using System;                      // for Int16 
using System.Collections;          // for Hashtable 
using System.Reflection;
using System.Runtime.InteropServices; // for extern visible types 
using System.Data;              // For SQLData Interface. 
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

namespace WeldeTix
{
    public partial class Statement
    {
        #region ADO_GetValue

        /// <summary>
        /// Returns item sqlvar_index of the current result as a float. The index selects either a
        /// command parameter or a column, depending on which source the switch below picks.
        /// </summary>
        public float GetSingle(Int16 sqlvar_index)
        {
            // Cleared first so the flag describes only this read and never a failure left over
            // from an earlier getter.
            badData = false;

            Object value;

            // There are three possible sources: the command's parameter at this index, the open
            // DataReader, or row CurrentRow of the first table in StatementDataSet. The DataReader
            // is used only when no data set has been filled.
            switch (statType)
            {
                // Cursors from static procedures read the command parameter when IXLETEC.lastCall
                // is 26, and the current row otherwise.
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                // For these statement types the reader is used only in the MAINFRAME dialect, for
                // a singleton, and with a reader present. In every other case the value comes from
                // the command parameter at this index.
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                case StatementType.plsql: if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    // A statement flagged isOracleReturning reads the parameter at this index
                    // instead of a row column.
                    if (isOracleReturning)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }

            // Unboxing needs the exact type, so a boxed double or decimal skips this shortcut and
            // goes through text. For example, a double 2.5 becomes "2.5" and then parses to 2.5f
            // under the current culture.
            if (value is float) return (float)value;

            // A database null gives text that does not parse, and a null parameter value makes
            // ToString throw. Both cases are caught, set badData and return 0.
            try
            {
                return Single.Parse((value.ToString()));
            }
            catch (Exception )
            {
                badData = true;
                return (float)0.0;
            }
        } // GetSingle

        /// <summary>
        /// Returns item sqlvar_index as a double. It picks the source exactly as GetSingle does,
        /// and only the conversion at the end differs.
        /// </summary>
        public double GetDouble(Int16 sqlvar_index)
        {
            badData = false;
            Object value;

            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                case StatementType.plsql: if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }


            // A boxed float goes through its text rather than a widening cast. For example, 0.1f
            // prints as "0.1" and parses to the double 0.1, not 0.10000000149011612.
            if (value is double) return (double)value;

            try
            {
                // Parsing uses the current culture, so the decimal separator must match the one in
                // the provider's text.
                return Double.Parse((value.ToString()));
            }
            catch (Exception )
            {
                badData = true;
                return (double)0.0;
            }
        } // GetDouble

        /// <summary>
        /// Returns item sqlvar_index as a Decimal. Unlike the other getters, on Oracle connections
        /// it tries typed reader reads before falling back to the untyped GetValue.
        /// </summary>
        public Decimal GetDecimal(Int16 sqlvar_index)
        {
            Object value= null;
            badData = false;
            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                        if (StatementDataSet == null)
                        {
                            try
                            {
                                value = null;
                                // Inside these try blocks, each break leaves the enclosing switch
                                // with value already set. The GetValue call below runs only when
                                // both typed reads fail or the database is not Oracle.
                                if (connection.dbmsType == DBMSType.DBMS_Oracle)
                                {
                                    try
                                    {
                                        // A column the provider types as string is kept as text
                                        // and converted by Decimal.Parse at the end of the method.
                                        if (DataReader.GetFieldType(sqlvar_index) == typeof(string))
                                        {
                                            value = DataReader.GetString(sqlvar_index);
                                            break;
                                        }
                                        // If the decimal read throws, control reaches the
                                        // GetDouble attempt below, which gives up precision to
                                        // keep the value readable.
                                        value = DataReader.GetDecimal(sqlvar_index);
                                        break;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        value = DataReader.GetDouble(sqlvar_index);
                                        break;
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Reached on connections other than Oracle, or on Oracle when both
                                // typed reads threw.
                                value = DataReader.GetValue(sqlvar_index);
                            }
                            catch (Exception )
                            {
                                // A failure of the untyped read too ends the method at once with
                                // badData set, and no parsing is attempted.
                                badData = true;
                                return (Decimal)0;
                            }
                        }
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                // Unlike the other getters, a MAINFRAME singleton with no DataReader reads the
                // data set row here rather than the command parameter.
                case StatementType.plsql: if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton)
                        {
                            if (DataReader != null)
                            {
                                try
                                {
                                    value = null;
                                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                                    {
                                        try
                                        {
                                            if (DataReader.GetFieldType(sqlvar_index) == typeof(string))
                                            {
                                                value = DataReader.GetString(sqlvar_index);
                                                break;
                                            }
                                            value = DataReader.GetDecimal(sqlvar_index);
                                            break;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            value = DataReader.GetDouble(sqlvar_index);
                                            break;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    value = DataReader.GetValue(sqlvar_index);
                                }
                                catch (Exception )
                                {
                                    badData = true;
                                    return (Decimal)0;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // This lookup is guarded because CurrentRow or the index may
                                    // fall outside the cached table, and such a failure becomes
                                    // badData with 0.
                                    value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                                }
                                catch (Exception )
                                {
                                    badData = true;
                                    return (Decimal)0;
                                }
                            }
                        }
                        else
                            value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                        {
                            try
                            {
                                value = null;
                                if (connection.dbmsType == DBMSType.DBMS_Oracle)
                                {
                                    try
                                    {
                                        if (DataReader.GetFieldType(sqlvar_index) == typeof(string))
                                        {
                                            value = DataReader.GetString(sqlvar_index);
                                            break;
                                        }
                                        value = DataReader.GetDecimal(sqlvar_index);
                                        break;
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        value = DataReader.GetDouble(sqlvar_index);
                                        break;
                                    }
                                    catch
                                    {
                                    }
                                }
                                value = DataReader.GetValue(sqlvar_index);
                            }
                            catch (Exception )
                            {
                                badData = true;
                                return (Decimal)0;
                            }
                        }
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }

            if (value is Decimal) return (Decimal)value;

            // The explicit cast throws for values outside Decimal's range or for NaN. For example,
            // 1e30 exceeds the decimal maximum of about 7.9e28, so the result is badData and 0.
            if (value is double)  
                try
                {
                    return (Decimal)(double)value;
                }
                catch (Exception )
                {
                    badData = true;
                    return (Decimal)0;
                }
            
            try
            {
                // Text such as "12.50" parses to 12.50m and keeps its scale. Non-numeric text, or
                // a null value whose ToString throws, ends in badData and 0.
                return Decimal.Parse((value.ToString()));
            }
            catch (Exception )
            {
                badData = true;
                return (Decimal)0;
            }
        } // GetDecimal

        /// <summary>
        /// Returns item sqlvar_index as a DateTime. It picks the source as GetSingle does.
        /// </summary>
        public DateTime GetTimestamp(Int16 sqlvar_index)
        {
            badData = false;

            Object value;

            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                case StatementType.plsql: if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }

            if (value is DateTime) return (DateTime)value;
            
            try
            {
                // Parsing follows the current culture's date order, so "03/04/2020" may come back
                // as either March 4 or April 3.
                return DateTime.Parse((value.ToString()));
            }
            catch (Exception )
            {
                badData = true;
                // The fallback is the fixed text 01/01/0001, parsed the same way. Month and day
                // are equal, so the date order does not matter.
                return DateTime.Parse((("01/01/0001").ToString()));
            }
        } // GetTimestamp

        /// <summary>
        /// Returns item sqlvar_index as a DateTimeOffset. It picks the source as GetSingle does.
        /// </summary>
        public DateTimeOffset GetDateTimeOffset(Int16 sqlvar_index)
        {
            badData = false;

            Object value;

            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                case StatementType.plsql: if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }

            // A plain DateTime from the provider does not match here. It goes through its text,
            // and because that text carries no offset, the machine's local offset is applied.
            if (value is DateTimeOffset) return (DateTimeOffset)value;

            try
            {
                return DateTimeOffset.Parse((value.ToString()));
            }
            catch (Exception )
            {
                badData = true;
                // The fallback text has no offset either, so it too is read with the local offset.
                return DateTimeOffset.Parse((("01/01/0001").ToString()));
            }
        }// GetDateTimeOffset

        /// <summary>
        /// Returns item sqlvar_index as a TimeSpan. It picks the source as GetSingle does, except
        /// that the default branch wraps the reader call in a try.
        /// </summary>
        public TimeSpan GetTimeSpan(Int16 sqlvar_index)
        {
            badData = false;

            Object value;

            switch (statType)
            {
                case StatementType.staticProcedureCursor:
                    if (IXLETEC.lastCall == 26)
                    {                        
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                        if (StatementDataSet == null)
                            value = DataReader.GetValue(sqlvar_index);
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    break;
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                case StatementType.plsql: if (IXLETEC.dialect == DIALECT.MAINFRAME && isSingleton && DataReader != null)
                        value = DataReader[sqlvar_index];
                    else
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    break;
                default:
                    if (isOracleReturning)
                    {
                        value = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                    }
                    else
                    {
                        if (StatementDataSet == null)
                        {
                            // The catch repeats the same reader call, so an exception from that
                            // second call leaves the method instead of setting badData.
                            try
                            {
                                value = DataReader.GetValue(sqlvar_index);
                            }
                            catch (Exception )
                            {
                                value = DataReader.GetValue(sqlvar_index);
                            }
                        }
                        else
                            value = StatementDataSet.Tables[0].Rows[CurrentRow][sqlvar_index];
                    }
                    break;
            }

            if (value is TimeSpan) return (TimeSpan)value;

            try
            {
                // Text such as "01:30:00" parses to 90 minutes. The text of a full date and time
                // does not parse, so it takes the fallback.
                return TimeSpan.Parse((value.ToString()));
            }
            catch (Exception )
            {
                badData = true;
                // The fallback is one second rather than zero.
                return new TimeSpan(0, 0, 1);
            }

        } // GetTimeSpan

        #endregion

        /// <summary>
        /// Returns a provider-specific Oracle object for a ROWID, BFILE, BLOB, CLOB or NCLOB item.
        /// The reader's methods are invoked by name through reflection, so this code needs no
        /// compile-time reference to the provider's reader type. Any other esqlType leaves the
        /// result null.
        /// </summary>
        public Object getOracleObject(Int16 sqlvar_index, SQLDA.SQLTYPE esqlType)
        {
            Object oret = null;
            try
            {
                if (DataReader != null)
                {
                    // A read-only cursor uses the plain getters. For an updatable cursor, the LOB
                    // types use the ForUpdate getters, which take an extra Int32 argument passed
                    // here as 0. NCLOB shares the CLOB getters in both branches.
                    if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY) {
                        switch (esqlType) {
                            case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                                oret = DataReader.GetType().InvokeMember("GetOracleString", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                                oret = DataReader.GetType().InvokeMember("GetOracleBFile", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                                oret = DataReader.GetType().InvokeMember("GetOracleBlob", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                                oret = DataReader.GetType().InvokeMember("GetOracleClob", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                                oret = DataReader.GetType().InvokeMember("GetOracleClob", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                        }
                    } else {
                        switch (esqlType) {
                            case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                                oret = DataReader.GetType().InvokeMember("GetOracleString", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                                oret = DataReader.GetType().InvokeMember("GetOracleBFile", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                                oret = DataReader.GetType().InvokeMember("GetOracleBlobForUpdate", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index, Convert.ToInt32(0) });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                                oret = DataReader.GetType().InvokeMember("GetOracleClobForUpdate", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index, Convert.ToInt32(0) });
                                break;
                            case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                                oret = DataReader.GetType().InvokeMember("GetOracleClobForUpdate", BindingFlags.InvokeMethod, null, DataReader, new Object[] { sqlvar_index, Convert.ToInt32(0) });
                                break;
                        }
                    }
                    
                } else
                {
                    // Without a reader, the object is taken from the command parameter at this
                    // index.
                    oret = ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value;
                }
                return oret;
            }
            catch (Exception e)
            {
                // Any failure, including a missing method on a different provider's reader, is
                // reported as a managed-provider requirement unless the connection already uses
                // that provider's prefix. In that case the original exception is passed on. The
                // method returns null if ProcessException returns.
                if (connection.oraclePrefix != "Oracle.ManagedDataAccess.")
                    errorHandler.ProcessException(new OpenESQLException(-9999, "IDS_STR_ORACLE_MANAGED_PROVIDER_REQUIRED", "IM999"));
                else
                    errorHandler.ProcessException(e);
                return null;
            }
        }

        /// <summary>
        /// Reports whether a result can be read. Parameter-based statement types always answer
        /// true. Otherwise the answer depends on the reader, the server cursor state, or the cached
        /// data set.
        /// </summary>
        public bool HasData()
        {
            switch (statType)
            {
                case StatementType.dynamicSelect:
                case StatementType.execStoredProcedure:
                case StatementType.getSpecial:
                case StatementType.plsql: 
                    return true;
                default:
                    // With no data set filled, only an open reader counts as data.
                    if (StatementDataSet == null)
                    {
                        if (DataReader == null) return false;
                        return !DataReader.IsClosed;
                    }
                    else if ((isServerSideCursor) && (connection.dbmsType == DBMSType.DBMS_MSSqlServer))
                    {
                        // For a SQL Server server-side cursor, a nonzero handle counts as an open
                        // cursor.
                        if (cursorHandle != 0)
                            return true;
                        else
                            return false;
                    }
                    else if ((isServerSideCursor) && (connection.dbmsType == DBMSType.DBMS_Postgres))
                    {
                        if (this.closed == true)
                            return false;
                        return true;
                    }
                    // For any other cached data set, the answer is true whenever it holds at least
                    // one table, including an empty one.
                    if (StatementDataSet.Tables.Count > 0 && StatementDataSet.Tables[0].Rows.Count >= 0)
                    {
                        return true;
                    }
                    return false;
            }
        }

        /// <summary>
        /// Exposes the flag left by the most recent typed getter. A caller needs to read it right
        /// after the getter, because the next getter clears it.
        /// </summary>
        public bool getbadData
        {
            get { return badData; }
        }

        /// <summary>
        /// Runs sp_cursorfetch on the server cursor identified by cursorHandle through the shared
        /// aux_cmd. The call passes a return-value parameter, the handle and three integer inputs.
        /// The reader it opens is closed without reading any rows, so the call is made only for its
        /// effect on the server cursor.
        /// </summary>
        private void resetRowsetCursorPosition()
        {
        // The connection is first handed back to its owner when smart cursors are on or the
        // database is Postgres. The & evaluates both operands, so the dbmsType test runs even when
        // there is no owner.
        if (connection.connectionOwner != null &
            (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres))
            connection.connectionOwner.ReleaseConnection(this);

        aux_cmd.CommandText = "sp_cursorfetch";
        aux_cmd.CommandType = CommandType.StoredProcedure;
        // aux_cmd is shared, so parameters left from an earlier use must be cleared. Otherwise
        // they would be sent along with these five.
        aux_cmd.Parameters.Clear();
        IDbDataParameter p;

        p = aux_cmd.CreateParameter();
        p.DbType = DbType.Int32;
        p.Direction = ParameterDirection.ReturnValue;
        p.Value = cursorHandle;
        aux_cmd.Parameters.Add(p);
        p = aux_cmd.CreateParameter();
        p.DbType = DbType.Int32;
        p.Direction = ParameterDirection.Input;
        p.Value = cursorHandle;
        aux_cmd.Parameters.Add(p);
        p = aux_cmd.CreateParameter();
        p.DbType = DbType.Int32;
        p.Direction = ParameterDirection.Input;
        p.Value = 1;
        aux_cmd.Parameters.Add(p);
        p = aux_cmd.CreateParameter();
        p.DbType = DbType.Int32;
        p.Direction = ParameterDirection.Input;
        p.Value = 0;
        aux_cmd.Parameters.Add(p);
        p = aux_cmd.CreateParameter();
        p.DbType = DbType.Int32;
        p.Direction = ParameterDirection.Input;
        p.Value = 1;
        aux_cmd.Parameters.Add(p);

        try
        {
            // Under ADO.NET providers such as SqlClient, a command on a connection with an open
            // transaction must carry that transaction, or execution throws.
            aux_cmd.Transaction = connection.dbTransaction;
            IDataReader rdr_1 = aux_cmd.ExecuteReader();
            rdr_1.Close();
        }
        catch (Exception e)
        {
            // Errors go to the statement's error handler together with this statement and are not
            // rethrown here.
            errorHandler.ProcessException(e, this);
        }
        }
    }
    /// <summary>
    /// Tokenizer and small recursive-descent helper over a single string. It always holds the
    /// current token in two forms: as written and upper-cased.
    /// </summary>
    [ComVisibleAttribute(false)]
    public class Util
    {
        /// <summary>
        /// Source text. ind is the scan position just past the current token.
        /// </summary>
        private string theString;
        private int ind;
        private string token;
        /// <summary>
        /// Upper-cased copy of token, used for keyword tests so that callers must pass keywords in
        /// upper case.
        /// </summary>
        private string uc_token;
        /// <summary>
        /// Scan position where the current token's parse began, before any leading whitespace.
        /// captureTo and skipTo use it to slice or rewind.
        /// </summary>
        private int lastInd;
        /// <summary>
        /// Counts '?' markers consumed by acceptHostVar and optionHostVar.
        /// </summary>
        private int paramCount;
        public static int min(int x, int y)
        {
            if (x < y) return x;
            else
                return y;
        }

        /// <summary>
        /// Source of the localized message texts used in the exceptions below.
        /// </summary>
        private Error MsgLookup = new Error();
        /// <summary>
        /// Returns the next token of s starting at i, and leaves i just past it. At end of input it
        /// returns an empty string. Whitespace is skipped first.
        /// </summary>
        public static string parse(string s, ref int i, bool stripQuotes)
        {
            StringBuilder s2 = new StringBuilder("");
            int len = s.Length;
            char c;

            if (i >= len) return s2.ToString();

            while (true)
            {
                if (!System.Char.IsWhiteSpace(s[i]))
                    break;

                i++;
                if (i >= len) return s2.ToString();
            }

            // A quoted token runs to the next matching quote, with no escape for doubled quotes.
            // For example, 'it''s' comes back as 'it' and then 's' on the next call.
            if (s[i] == '\"' || s[i] == '\'')
            {
                char delim = s[i++];
                if (!stripQuotes)
                    s2.Append(delim);

                // An opening quote as the last character returns just the quote, or an empty
                // string when stripping, instead of throwing.
                if (i >= len) return s2.ToString();

                while (s[i] != delim)
                {
                    s2.Append(s[i++]);

                    // Running out of input before the closing quote throws the syntax-check
                    // message.
                    if (i >= len)
                    {
                        Error error = new Error();
                        throw new Exception(error.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL"));
                    }
                }
                if (!stripQuotes)
                    s2.Append(delim);
                i = i + 1;
            }
            else
            {
                // Identifiers start with a letter, digit, @, _ or #, and may continue with $, '.'
                // and '-'. For example, "tab.col-1," yields "tab.col-1", while "-5" yields "-"
                // first.
                c = s[i++];

                // identifier tokens can have '.' or '-' in them 
                if (System.Char.IsLetterOrDigit(c) || c == '@' || c == '_' || c == '#')
                {
                    s2.Append(c);
                    if (i >= len) return s2.ToString();

                    c = s[i];
                    while (System.Char.IsLetterOrDigit(c) || c == '@' || c == '_' || c == '#'
                                || c == '$' || c == '.' || c == '-')
                    {
                        s2.Append(c);
                        i = i + 1;
                        if (i >= len) return s2.ToString();
                        c = s[i];
                    }

                    return s2.ToString();
                }

                // Any other character is a token of its own, so "<=" comes back as "<" followed by
                // "=".
                s2.Append(c);
            }

            return s2.ToString();
        }
        /// <summary>
        /// Case-sensitive test of whether t appears in s at position i. It answers false, instead
        /// of throwing, when t would run past the end: matches("SEL", 1, "ELX") is false.
        /// </summary>
        public static bool matches(string s, int i, string t)
        {
            if ((i + t.Length) > s.Length) return false;

            for (int j = 0; j < t.Length; j++)
            {
                if (s[i + j] != t[j]) return false;
            }

            return true;
        }

        /// <summary>
        /// Skips spaces and returns either a double-quoted run including both quotes, or the run up
        /// to the next space. On return, i is past what was taken. With no closing quote, the scan
        /// runs past the end and throws.
        /// </summary>
        public static string extractString(string s, ref int i)
        {
            while (s[i] == ' ') i++;
            int startInd = i;
            if (s[i++] == '\"')
            {
                while (s[i++] != '\"') ;
            }
            else
            {
                while (i < s.Length && s[i] != ' ') i++;
            }
            return s.Substring(startInd, i - startInd);
        }

        /// <summary>
        /// Builds a parser and reads the first token, so Token and UC_Token are valid as soon as it
        /// returns.
        /// </summary>
        public static Util InitParser(string str)
        {
            Util p = new Util(str);

            p.lex();
            return p;
        }

        public Util(string s)
        {
            ind = 0;
            theString = s;
        }

        /// <summary>
        /// lastInd must be saved before parse moves ind, because captureTo and skipTo rely on it
        /// pointing at the start of the current token.
        /// </summary>
        private void lex()
        {
            lastInd = ind;
            token = parse(theString, ref ind, false);
            uc_token = token.ToUpper();
        }

        public string Token
        {
            get { return token; }
        }

        public string UC_Token
        {
            get { return uc_token; }
        }

        public int ParamCount
        {
            get { return paramCount; }
        }

        /// <summary>
        /// Consumes the current token only if it equals s, and throws the unexpected-token message
        /// otherwise. s must be upper case: accept("from") never matches.
        /// </summary>
        public void accept(string s)
        {
            if (uc_token == s)
            {
                lex();
            }
            else
            {
                throw (new Exception(String.Format(
                (MsgLookup.GetString("IDS_SQL_MSG_UNEXPECTED_TOKEN")), token.ToString())));
            }
        }

        /// <summary>
        /// Joins alternatives with " or " for error messages and cuts off once the text passes 30
        /// characters. For example, SELECT, INSERT, UPDATE, DELETE reach 36 characters at the
        /// fourth item and give "SELECT or INSERT or UPDATE or DELETE...".
        /// </summary>
        private string flatten(string[] sa)
        {
            int count = 0;
            StringBuilder s = new StringBuilder();
            foreach (string s2 in sa)
            {
                if (count > 0)
                {
                    s.Append(" or ");
                }
                s.Append(s2);
                count++;
                if (s.Length > 30)
                {
                    s.Append("...");
                    break;
                }
            }
            return s.ToString();
        }

        /// <summary>
        /// A token wrapped in double quotes is accepted whatever it contains. Otherwise it must
        /// start with a letter, @, # or _, and may also contain digits, $ and '.'. '-' is refused,
        /// so the token "a-b" fails here.
        /// </summary>
        private bool isSQLIdent(string s)
        {
            int len = s.Length;

            if (len == 0)
                return false;

            if (len > 1 && s[0] == '\"' && s[s.Length - 1] == '\"')
                return true;

            if (!Char.IsLetter(s[0]) && s[0] != '@' && s[0] != '#' && s[0] != '_')
                return false;

            foreach (char c in s)
            {
                if (!Char.IsLetterOrDigit(c) && c != '@' && c != '#' && c != '$' && c != '_' && c != '.')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns s unchanged when it already passes isSQLIdent, and otherwise wraps it in double
        /// quotes. For example, order line becomes "order line".
        /// </summary>
        public string makeSQLIdent(string s)
        {
            if (isSQLIdent(s))
                return s;

            StringBuilder nameString = new StringBuilder();
            nameString.Append('\"');
            nameString.Append(s);
            nameString.Append('\"');
            return nameString.ToString();
        }

        /// <summary>
        /// A COBOL name must start with a letter and may contain only letters, digits and hyphens:
        /// "WS-NAME" passes and "WS_NAME" fails.
        /// </summary>
        private bool isCOBOLIdent(string s)
        {
            int len = s.Length;

            if (len == 0)
                return false;

            if (!Char.IsLetter(s[0]))
                return false;

            foreach (char c in s)
            {
                if (!Char.IsLetterOrDigit(c) && c != '-')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the current token as written and moves to the next one, without checking it.
        /// </summary>
        public string accept()
        {
            string s = token;
            lex();
            return s;
        }

        public string UC_accept()
        { 
            string s = UC_Token;
            lex();
            return s;
        }

        /// <summary>
        /// Consumes the token when it matches one of the upper-case alternatives, and returns that
        /// alternative's position. For example, accept("ASC", "DESC") on desc returns 1. With no
        /// match it throws, listing the alternatives through flatten.
        /// </summary>
        public int accept(params string[] sa)
        {
            int result = 0;
            foreach (string s2 in sa)
            {
                if (uc_token == s2)
                {
                    lex();
                    return result;
                }
                result++;
            }

            Error error = new Error();
            throw (new Exception(String.Format(
                (error.GetString("IDS_SQL_MSG_WRONG_TOKEN")),
                flatten(sa), token.ToString())));
        }

        public string acceptCOBOLIdent()
        {
            if (isCOBOLIdent(token))
            {
                string s = token;
                lex();
                return s;
            }
            else
            {
                throw (new Exception(String.Format(
                    (MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_COBOL_TOKEN")),
                    token.ToString())));
            }
        }

        /// <summary>
        /// Returns the identifier with one pair of surrounding double quotes removed, so the token
        /// "My Col" yields My Col.
        /// </summary>
        public string acceptSQLIdent()
        {
            if (isSQLIdent(token))
            {
                string s = token;
                lex();
                return unquoteIdent(s);
            }
            else
            {
                throw (new Exception(String.Format(
                   (MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_SQL_TOKEN")),
                    token.ToString())));
            }
        }

        /// <summary>
        /// Accepts an optional sign and then the number. parse always returns '+' and '-' as
        /// separate tokens, so "-42" and "- 42" both give -42.
        /// </summary>
        public int acceptInt()
        {
            bool neg;
            int result;

            try
            {
                neg = false;
                // option returns 0 for '+', 1 for '-' and -1 when there is no sign, and only the
                // '-' case negates.
                int t = option(new string[] { "+", "-" });
                if (t == 0)
                {
                    neg = false;
                }
                else
                {
                    if (t == 1) neg = true;
                }
                result = Int32.Parse(token);
                if (neg) result = -result;
                lex();
                return (result);
            }
            catch (Exception e)
            {
                // Any failure, including a number too big for Int32 such as 3000000000, is
                // replaced by the expected-int message for the current token. A sign consumed
                // before the failure stays consumed.
                string s = e.Message;
                throw (new Exception(String.Format(
                        (MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_INT")), token.ToString())));
            }
        }

        /// <summary>
        /// Maps an upper-cased type word to a System.Type and consumes it. BYTE must be followed by
        /// ARRAY, so "byte array" yields byte[].
        /// </summary>
        public System.Type acceptType()
        {
            System.Type t;

            switch (uc_token)
            {
                case "BOOLEAN": t = typeof(System.Boolean); break;
                case "SBYTE": t = typeof(System.SByte); break;
                case "INT16": t = typeof(System.Int16); break;
                case "INT32": t = typeof(System.Int32); break;
                case "INT64": t = typeof(System.Int64); break;
                case "DATETIME": t = typeof(System.DateTime); break;
                case "DECIMAL": t = typeof(System.Decimal); break;
                case "SINGLE": t = typeof(System.Single); break;
                case "DOUBLE": t = typeof(System.Double); break;
                case "STRING": t = typeof(System.String); break;
                case "OBJECT": t = typeof(System.Object); break;
                case "BYTE":
                    lex();
                    if (uc_token == "ARRAY")
                    {
                        t = typeof(System.Byte[]);
                    }
                    else
                    {
                        Error error = new Error();
                        throw (new Exception(String.Format(
                        (error.GetString("IDS_SQL_MSG_EXPECTED_ARRAY")),
                        token.ToString())));
                    }
                    break;
                default:
                        Error error1 = new Error();
                        throw (new Exception(String.Format(
                        (error1.GetString("IDS_SQL_MSG_EXPECTED_TYPE")),
                        token.ToString())));
            }
            // Consumes the type word, or ARRAY in the two-word case.
            lex();
            return (t);
        }

        /// <summary>
        /// Accepts a host-variable marker. A '?' is consumed and counted in paramCount. A ':' is
        /// consumed, along with a directly following second ':', and the variable name is left as
        /// the current token. Anything else throws.
        /// </summary>
        public void acceptHostVar()
        {
            switch (token)
            {
                case ":":
                    break;
                case "?":
                    paramCount++;
                    lex();
                    return;
                default:
                    throw (new Exception(String.Format(
                        (MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_HVAR")),
                        token.ToString())));
            }
            lex();
            if (token == ":")
                lex();
        }

        /// <summary>
        /// Same marker handling as acceptHostVar, except that a non-marker returns false without
        /// consuming anything.
        /// </summary>
        public bool optionHostVar()
        {
            switch (token)
            {
                case ":":
                    break;
                case "?":
                    paramCount++;
                    lex();
                    return true;
                default:
                    return false;
            }
            lex();
            if (token == ":")
                lex();
            return true;
        }

        /// <summary>
        /// Consumes the token only if it matches the upper-case s, and reports whether it did.
        /// </summary>
        public bool option(string s)
        {
            if (uc_token == s)
            {
                lex();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests the current token without consuming it.
        /// </summary>
        public bool peek(string s)
        {
            if (uc_token == s)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the position of the matching alternative after consuming it, or -1 when none
        /// matches, leaving the token in place.
        /// </summary>
        public int option(params string[] sa)
        {
            int result = 0;

            foreach (string s in sa)
            {
                if (uc_token == s)
                {
                    lex();
                    return result;
                }
                result++;
            }
            return -1;
        }

        /// <summary>
        /// lex never strips quotes, so an empty token occurs only at the end of input. A quoted
        /// empty value comes back as '' and does not count as the end.
        /// </summary>
        public bool atEnd()
        {
            if (token == "")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Removes one pair of surrounding double quotes. s must be non-empty.
        /// </summary>
        public string unquoteIdent(string s)
        {
            if (s[0] == '\"' && s[s.Length-1] == '\"')
                return s.Substring(1, s.Length - 2);
            return s;

        } // unquoteIdent

        /// <summary>
        /// Same as unquoteIdent, but for single-quoted values.
        /// </summary>
        public string unquoteValue(string s)
        {
            if (s[0] == '\'' && s[s.Length - 1] == '\'')
                return s.Substring(1, s.Length - 2);
            return s;
        } // unquoteValue

        /* Skip to next token.
         * Do NOT accept(). This is useful for
         * skipping over a block.
         */
        public void skipTo(string s)
        {
            // Advances until the current token equals s or the input ends, leaving that token
            // current.
            while (!this.atEnd())
            {
                if (UC_Token == s) break;
                this.lex();
            }
            // Moving ind back to lastInd returns the scan position to the start of the current
            // token, so the next lex reads that same token again.
            ind = lastInd;
        }

        /* Move input cursor to the end
         * of the token(s) of interest.
         * Can be used to compile the tokens
         * of interest into a non-parsed form.
         * 
         * Inputs: two versions - string, array of strings.
         *   1) string variable
         *   2) stoping token (look-ahead)
         * 
         *   OR
         * 
         *   1) array of strings
         *   2) stop whenever any one string matches (incoming) token
         */
        public string captureTo(string s)
        {
                  // Returns the source text from the start of the current token up to the start of
                  // the stop token, which stays current. For example, with "SET x = 1 WHERE y"
                  // after accepting SET, captureTo("WHERE") returns " x = 1", including its
                  // leading space.
                  int beginInd = lastInd;
                    for (; ; )
                    {
                        if (this.atEnd()) break;
                        if (UC_Token == s) break;
                        this.lex();
                    }
                    return theString.Substring(beginInd, this.lastInd - beginInd);
        }

        /// <summary>
        /// Stops at the first token that equals any of the upper-case alternatives. An empty string
        /// in sa names the end of input explicitly, although the loop also stops at the end without
        /// it.
        /// </summary>
        public string captureTo(params string[] sa)
        {
            int beginInd = lastInd;
            bool done = false;
            for (; ; )
            {
                foreach(string s in sa)
                {
                    if ((s == "") && (this.atEnd())) 
                    { 
                        done = true;
                        break;
                    }
                    if (UC_Token == s)
                    {
                        done = true;
                        break;
                    }
                }
                if (done || this.atEnd())
                    break;
                this.lex();
            }

            // The slice runs from the start of the first captured token to the position where the
            // stop token's parse began, so any whitespace before the stop token is included.
            return theString.Substring(beginInd, this.lastInd - beginInd);
        }

        private void GetMsg()
        {
        }
    }
}
