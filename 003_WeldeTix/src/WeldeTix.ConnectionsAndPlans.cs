/*
 * Handles connection and plan statements for an embedded-SQL runtime by reading the statement text
 * token by token with Util.parse. It binds, rebinds, switches and disconnects the named
 * connections held in the connections dictionary, and sets per-connection options such as
 * timeouts, date and time formats, schema and SQLID. The shared state is currentConnection and
 * currentConName, which setCurrentConnection, doBind and doDisconnect keep in step. The second
 * half works out plan metadata: LoadPathOrPlan runs a stored procedure and caches a lookup
 * DataTable on the connection, and FindDBRM picks the matching row. CheckPlan, resetDBRMLookup and
 * setDynamicQualifier decide which lookup applies, and Syncpoint closes statements before
 * committing or rolling back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;

namespace WeldeTix
{
    public partial class WeldeTix
    {
        /*
         * parse the prepare/execute SQLtext to pass connection or host variable
         */

        void doRebind(string sqlText, IDbTransaction trans)
        {
            // Util.parse returns the next token and moves start past it. The first three tokens
            // are dropped without checking them, so the fourth token is always read as the
            // connection name, whatever keywords came before it.
            string conName = "";
            int start = 0;
            Connection conn = null;
            Util.parse(sqlText, ref start, true);// remove REBIND
            Util.parse(sqlText, ref start, true);// remove CONNECTION
            Util.parse(sqlText, ref start, true);// remove TO 
            conName = Util.parse(sqlText, ref start, true);/* rebind to connection or host variable */
            // WITH, CURRENT or DEFAULT in the name position, in any case, rebind the current
            // connection instead of looking one up by name.
            if (conName.ToUpper() == "WITH" || conName.ToUpper() == "CURRENT" || conName.ToUpper() == "DEFAULT")
            {
                if (currentConnection != null)
                {
                    // The first argument is true when either nist or ansi92 mode is on.
                    currentConnection.Rebind(nist || ansi92, trans, errorHandler);
                }
                else
                {
                    // With no current connection there is nothing to rebind, so only error -19702
                    // is recorded.
                    errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
                }
            }
            else
            {
                // esqlversion is compared as a character. From '3' upward, names are uppercased
                // here and also in doBind, setCurrentConnection and doDisconnect, so keys stored
                // and looked up agree: "mydb" and "MYDB" name the same connection.
                if (esqlversion >= '3')
                {// ADO.NET uppercases non quoted names on SP6 as if by rule
                    conName = conName.ToUpper();
                }

                if (connections.ContainsKey(conName))
                {
                    conn = (Connection)connections[conName];
                }
                if (conn != null)
                {
                    conn.Rebind(nist || ansi92, trans, errorHandler);
                }
                else
                {
                    // An unknown name leaves every connection untouched and records -19701, with
                    // the name as the message argument.
                    errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", conName);
                }
            }
        }

        /// <summary>
        /// Turns option text into a positive timeout, or returns -1 after recording -19103 with a
        /// message built from the option name and the raw text. For example, "30" gives 30, while
        /// "0", "-5" and "abc" each give -1. Callers store the result directly, so a rejected value
        /// becomes -1 in the target property.
        /// </summary>
        int LegalTimeValue(String s, String option)
        {
            int value = -1;
            string emsg;
            // TryParse fails on non-numeric text and on numbers outside the Int32 range, so both
            // take this error path.
            if (!int.TryParse(s, out value))
            {
                emsg = String.Format(errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E103b"), option, s);
                errorHandler.setSQLError(-19103, "IM001", emsg);
                return -1;
            }
            // Zero and negative values are rejected the same way as unparsable text.
            if (value < 0 || value > int.MaxValue || value == 0)
            {
                emsg = String.Format(errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E103b"), option, s);
                errorHandler.setSQLError(-19103, "IM001", emsg);
                return -1;
            }
            return value;
        }

        void doSetOption(string SQLText)
        {
            // Expects SET, two more keywords, an option name and a value. The three leading tokens
            // are skipped without checking, and only the option name is uppercased.
            int start = 0;
            string option;
            Util.parse(SQLText, ref start, true);// remove SET
            Util.parse(SQLText, ref start, true);// remove ESQL-OC
            Util.parse(SQLText, ref start, true);// remove SQLSERVER
            String val = Util.parse(SQLText, ref start, true).ToUpper();// variable name
            switch (val)
            {
                case "LOGINTIME":
                    option = val;
                    val = Util.parse(SQLText, ref start, true);// set login timeout
                    // An invalid value still assigns, so LoginTimeout becomes -1 along with the
                    // recorded error.
                    LoginTimeout = LegalTimeValue(val, option);
                    break;
                case "QUERYTIME":
                    option = val;
                    val = Util.parse(SQLText, ref start, true);// set query timeout
                    // StatementTimeout follows the same rule: for example, QUERYTIME 0 leaves it
                    // at -1.
                    StatementTimeout = LegalTimeValue(val, option);
                    break;
                case "APPLICATION":
                    // The application name and host tokens keep their original case, since only
                    // the option name was uppercased.
                    ApplicationID = Util.parse(SQLText, ref start, true);// set application name
                    break;
                case "HOST":
                    WorkstationID = Util.parse(SQLText, ref start, true);// set host description
                    break;
                default:
                    // An unrecognised option name changes no property and records -19103.
                    errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                    break;
            }
        }

        /*
         * handle set directives per ODBC connection
         * will process SET SQLSERVER DIRECTIVE (DATE | TIME ) = ( DEFAULT | EXTERNAL | USA | EUR | JIS | ISO )
         * will process SET SQLSERVER DIRECTIVE ( DATEDELIM | TIMEDELIM | TSTAMPSEP ) = '<option>'
         * will process SET SQLSERVER DIRECTIVE ( DETECTDATE ) = ( CLIENT | SERVER | OFF )
         * will process SET SQLSERVER DIRECTIVE ( DIALECT ) = MAINFRAME | NONE
         */
        void doSetDirective(string SQLText)
        {
            // Skips three leading tokens without checking, then reads a directive name and its
            // value. Every branch below writes to currentConnection, so a current connection must
            // exist before this is called.
            int start = 0;
            Util.parse(SQLText, ref start, true);// remove SET
            Util.parse(SQLText, ref start, true);// remove SQLSERVER
            Util.parse(SQLText, ref start, true);// remove DIRECTIVE

            /* read set variable name and option */
            string setVarName = Util.parse(SQLText, ref start, true).ToUpper();
            // The value is uppercased. A lone "=" token is skipped, so "DATE = USA" and "DATE USA"
            // both read USA.
            string setVarOption = Util.parse(SQLText, ref start, true).ToUpper();
            if (setVarOption == "=")
            {
                setVarOption = Util.parse(SQLText, ref start, true).ToUpper();
            }

            switch (setVarName)
            {
                case "DATE":
                    // Format codes: a blank for DEFAULT, then '1' to '6' for USA, EUR, JIS, ODBC,
                    // EXTERNAL and ISO. ODBC is accepted here although the header comment above
                    // does not list it.
                    switch (setVarOption)
                    {
                        case "DEFAULT":
                            currentConnection.dateOption = ' ';
                            break;
                        case "USA":
                            currentConnection.dateOption = '1';
                            break;
                        case "EUR":
                            currentConnection.dateOption = '2';
                            break;
                        case "JIS":
                            currentConnection.dateOption = '3';
                            break;
                        case "ODBC":
                            currentConnection.dateOption = '4';
                            break;
                        case "EXTERNAL":
                            currentConnection.dateOption = '5';
                            break;
                        case "ISO":
                            currentConnection.dateOption = '6';
                            break;
                        default:
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                            break;
                    }
                    break;

                case "TIME":
                    // TIME uses the same code table as DATE, written to timeOption.
                    switch (setVarOption)
                    {
                        case "DEFAULT":
                            currentConnection.timeOption = ' ';
                            break;
                        case "USA":
                            currentConnection.timeOption = '1';
                            break;
                        case "EUR":
                            currentConnection.timeOption = '2';
                            break;
                        case "JIS":
                            currentConnection.timeOption = '3';
                            break;
                        case "ODBC":
                            currentConnection.timeOption = '4';
                            break;
                        case "EXTERNAL":
                            currentConnection.timeOption = '5';
                            break;
                        case "ISO":
                            currentConnection.timeOption = '6';
                            break;
                        default:
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                            break;
                    }
                    break;

                case "DATEDELIM":
                    {
                        // A delimiter must be exactly one non-control character. Because the value
                        // was uppercased, a letter delimiter such as "x" is stored as 'X'.
                        if (setVarOption.Length == 1 && !Char.IsControl(setVarOption[0]))
                        {
                            currentConnection.dateDelimOption = setVarOption[0];
                        }
                        else
                        {
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                        }
                        break;
                    }

                case "TIMEDELIM":
                    {
                        // Same one-character rule as DATEDELIM, applied to the time delimiter.
                        if (setVarOption.Length == 1 && !Char.IsControl(setVarOption[0]))
                        {
                            currentConnection.timeDelimOption = setVarOption[0];
                        }
                        else
                        {
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                        }
                        break;
                    }

                case "TSTAMPSEP":
                    {
                        // Same one-character rule, applied to the separator stored in
                        // tstampSepOption.
                        if (setVarOption.Length == 1 && !Char.IsControl(setVarOption[0]))
                        {
                            currentConnection.tstampSepOption = setVarOption[0];
                        }
                        else
                        {
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                        }
                        break;
                    }

                case "DETECTDATE":
                    // CLIENT, SERVER and OFF map to the DetectDateMode values Client, Server and
                    // None.
                    switch (setVarOption)
                    {
                        case "CLIENT":
                            currentConnection.detectDateOption = DetectDateMode.Client;
                            break;
                        case "SERVER":
                            currentConnection.detectDateOption = DetectDateMode.Server;
                            break;
                        case "OFF":
                            currentConnection.detectDateOption = DetectDateMode.None;
                            break;
                        default:
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                            break;

                    }
                    break;

                case "DIALECT":
                    // MAINFRAME turns hcossEnabled on and NONE turns it off. Any other value
                    // records -19103 and leaves the flag as it was.
                    switch (setVarOption)
                    {
                        case "MAINFRAME":
                            currentConnection.hcossEnabled = true;
                            break;
                        case "NONE":
                            currentConnection.hcossEnabled = false;
                            break;
                        default:
                            errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                            break;
                    }
                    break;

                default:
                    // An unknown directive name records -19103, and the value token is ignored.
                    errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
                    break;
            }
        }

        /*
        * handle set directives per ODBC connection
        * will process SET SQLSERVER DIRECTIVE CURRENT_SQLID | CURRENT_SCHEMA ...
        */

        void doSetCurrentSqlid(string SQLText)
        {
            // Skips four tokens without checking, then takes the next one as the SQLID value.
            // Unlike doSetCurrentSchema, no "=" token is skipped here.
            int start = 0;
            Util.parse(SQLText, ref start, true);// remove SET
            Util.parse(SQLText, ref start, true);// remove SQLSERVER
            Util.parse(SQLText, ref start, true);// remove DIRECTIVE
            Util.parse(SQLText, ref start, true);// remove SQLID
            /* read set variable name and option */
            string setVarOption = Util.parse(SQLText, ref start, true);
            // A value starting with a quote loses its first and last characters, so "'PAYROLL'"
            // becomes "PAYROLL". Its case is kept, because only the comparison below is
            // uppercased.
            if (setVarOption.StartsWith("'"))
            {
                setVarOption = setVarOption.Substring(1, setVarOption.Length - 2);
            }
            switch (setVarOption.ToUpper())
            {
                case "USER":
                case "SESSION_USER":
                    // USER and SESSION_USER clear the SQLID to empty. setDynamicQualifier treats
                    // an empty SQLID as not set.
                    currentConnection.currentSqlId = "";
                    break;

                default:
                    currentConnection.currentSqlId = setVarOption;
                    break;

            }

        }



        /// <summary>
        /// Sets currentSchema from text such as SET CURRENT SCHEMA = 'X' or SET CURRENT_SCHEMA X.
        /// Tokens are skipped until SCHEMA or CURRENT_SCHEMA appears, so any number of leading
        /// words is accepted.
        /// </summary>
        void doSetCurrentSchema(string SQLText)
        {
            int start = 0;
            string setVarOption;
            // Find SCHEMA
            string setVarName = Util.parse(SQLText, ref start, true).ToUpper();
            while (setVarName != "SCHEMA" && setVarName != "CURRENT_SCHEMA")
            {
                setVarName = Util.parse(SQLText, ref start, true).ToUpper();
            }

            setVarOption = Util.parse(SQLText, ref start, true);
            // An optional "=" is skipped, and surrounding quotes are removed the same way as in
            // doSetCurrentSqlid.
            if (setVarOption == "=")
            {
                setVarOption = Util.parse(SQLText, ref start, true);
            }
            if (setVarOption.StartsWith("'"))
            {
                setVarOption = setVarOption.Substring(1, setVarOption.Length - 2);
            }
            switch (setVarOption.ToUpper())
            {
                case "USER":
                case "SESSION_USER":
                    // USER and SESSION_USER resolve to the session user reported by the
                    // connection, rather than clearing the value as the SQLID case does.
                    currentConnection.currentSchema = currentConnection.getSessionUser();
                    break;

                case "DEFAULT":
                    // DEFAULT empties the schema, so setDynamicQualifier falls back to the SQLID
                    // when dynamic rules are "R".
                    currentConnection.currentSchema = "";
                    break;

                default:
                    currentConnection.currentSchema = setVarOption;
                    break;

            }
        }

        /// <summary>
        /// Makes the named connection current. The same uppercasing rule as the rest of the file
        /// applies, so the lookup matches the stored keys.
        /// </summary>
        void setCurrentConnection(string name)
        {
            if (esqlversion >= '3')
            {// ADO.NET uppercases non quoted names on SP6 as if by rule
                name = name.ToUpper();
            }

            Connection conn = null;
            if (connections.ContainsKey(name))
            {
                conn = (Connection)connections[name];
            }
            // currentConnection is assigned even when the lookup fails, so an unknown name leaves
            // no current connection while currentConName keeps its old text.
            currentConnection = conn;
            if (conn == null)
            {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
            }
            else
            {
                // The name is copied from the connection object, not from the token, so it matches
                // the stored form.
                currentConName = conn.name;
            }
        }

        /// <summary>
        /// Handles a leading AT &lt;name&gt; prefix. Without AT, the text is returned unchanged.
        /// With AT, the previous connection is kept in savedConnection, the named connection is
        /// made current, and the text after the name is returned for further processing.
        /// </summary>
        string doAt(string SQLText)
        {
            int start = 0;
            string conName = "";
            conName = Util.parse(SQLText, ref start, true);// remove first
            if (conName.ToUpper() != "AT")
            {
                return SQLText;
            }
            conName = Util.parse(SQLText, ref start, true);// connection name
            savedConnection = currentConnection;
            setCurrentConnection(conName);
            // The remainder is returned even if the name was unknown; in that case
            // currentConnection is null and -19702 has been recorded.
            return SQLText.Substring(start);
        }
        /// <summary>
        /// Acts only on text that begins with SET CONNECTION; anything else returns without an
        /// error or any state change.
        /// </summary>
        void doSetConnection(string SQLText)
        {
            int start = 0;
            String conName;
            conName = Util.parse(SQLText, ref start, true);// remove SET
            if (conName.ToUpper() != "SET")
            {
                return;
            }
            conName = Util.parse(SQLText, ref start, true);// remove CONNECTION
            if (conName.ToUpper() != "CONNECTION")
            {
                return;
            }
            conName = Util.parse(SQLText, ref start, true);// connection name
            setCurrentConnection(conName);
        }

        /// <summary>
        /// Removes trailing blanks only, so tabs and other whitespace stay. The result is never
        /// empty: "AB  " gives "AB", and "   " or "" gives a single space.
        /// </summary>
        public static string TrimTrailingSpaces(string s)
        {
            char[] charsToTrim = { ' ' };
            s = s.TrimEnd(charsToTrim);
            if (s.Length == 0)
            {
                s = " ";
            }
            return s;
        }


        /*
          * parse the prepare/execute SQLtext to pass connection or host variable
          */
        void doBind(IDbConnection conn, IDbTransaction tran, String sqlText)
        {
            // Wraps an existing IDbConnection and transaction as a named connection. BIND,
            // CONNECTION and one more token are skipped. If the next token is TO, the name stays
            // empty, which registers the unnamed connection under the key "".
            string conName = "";
            int start = 0;
            Util.parse(sqlText, ref start, true);/* remove BIND*/
            Util.parse(sqlText, ref start, true);/* remove CONNECTION */
            Util.parse(sqlText, ref start, true);
            string token = Util.parse(sqlText, ref start, true);
            if (token.ToUpper() != "TO")
            {
                conName = token;/* named connection */
            }
            if (esqlversion >= '3')
            {// ADO.NET uppercases non quoted names on SP6 as if by rule
                conName = conName.ToUpper();
            }
            // A name already in the dictionary is refused with -19707, and the existing connection
            // is kept.
            if (connections.ContainsKey(conName))
            {
                errorHandler.setSQLError(-19707, "IM001", "IDS_SQL_MSG_E707");
                return;
            }
            // The new wrapper takes this instance's autocommit setting and an unspecified
            // isolation level.
            Connection c = Connection.BindConnection(conName, conn, tran, this.autocommit,
                System.Data.IsolationLevel.Unspecified, false, this);
            // The connection is registered and made current only when a wrapper came back and no
            // negative SQLCode was recorded during binding.
            if (c != null && errorHandler.SQLCode >= 0)
            {
                connections.Add(conName, c);
                currentConnection = c;
                currentConName = conName;
            }
        }

        /*
        * parse the prepare/execute SQLtext to pass connection or host variable
        */
        public void doDisconnect(string sqlText)
        {
            // Removes one connection, the current one, the context connection or all of them, and
            // closes what it removes. Each branch then decides which connection, if any, becomes
            // current.
            string conName = "";
            int start = 0;
            Connection conn = null;
            // Leading CONNECT, RESET and DISCONNECT tokens are all skipped, so forms such as
            // CONNECT RESET and DISCONNECT ALL reach the same target token.
            do
            {
                conName = Util.parse(sqlText, ref start, true);
            } while (conName.ToUpper() == "CONNECT" || conName.ToUpper() == "RESET" || conName.ToUpper() == "DISCONNECT");

            switch (conName.ToUpper())
            {
                case "ALL":
                    // ALL closes every connection, empties the dictionary and leaves no current
                    // connection.
                    foreach (Connection c in connections.Values)
                    {
                        foreach (Statement stat in c.statements.Values)
                        {
                            switch (stat.statType)
                            {
                                case StatementType.staticCursor:
                                    break;
                                case StatementType.dynamicCursor:
                                    break;
                                default:
                                    break;
                            }
                        }
                        c.Close(errorHandler);
                    }
                    connections.Clear();
                    currentConnection = null;
                    currentConName = "";
                    break;

                case "CURRENT":
                case "DEFAULT":
                // An empty target token, meaning no name was given, is treated like CURRENT and
                // DEFAULT.
                case "":
                    if (currentConnection != null)
                    {
                        foreach (Statement stat in currentConnection.statements.Values)
                        {
                            switch (stat.statType)
                            {
                                case StatementType.staticCursor:
                                    break;
                                case StatementType.dynamicCursor:
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The connection is removed from the dictionary before it is closed, and
                        // nothing else becomes current afterwards.
                        connections.Remove(currentConnection.Name);
                        currentConnection.Close(errorHandler);
                        currentConnection = null;
                        currentConName = "";
                    }
                    else
                    {
                        // With no current connection, nothing is closed and only -19702 is
                        // recorded.
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
                    }
                    break;

                // Before closing the context connection, any pending result sets are streamed to
                // the caller through SqlContext.Pipe, which is used when running inside SQL
                // Server.
                case "CONTEXT":
                    if (connections.ContainsKey(conName))
                    {
                        conn = (Connection)connections[conName];
                    }
                    if (conn != null)
                    {
                        // If noRsLocators is set, each result set locator's rows are sent as a
                        // real result set. Otherwise a single result set with one descriptor row
                        // per locator is sent.
                        if (conn.resultsetLocators.Count > 0)
                        {
                            if (noRsLocators)
                            {
                                List<Statement> rsLocatorsDone = new List<Statement>();
                                foreach (Statement rsloc in conn.resultsetLocators)
                                {
                                    // Each locator's server cursor is fetched into its DataReader.
                                    // A locator that ends up with no reader sends nothing and is
                                    // not added to the list of locators to close.
                                    rsloc.doServerCursorFetch(SQLA_SAVTRAN, null, null);
                                    IDataReader dr = rsloc.DataReader;
                                    if (dr != null)
                                    {
                                        DataTable st = dr.GetSchemaTable();
                                        int fc = dr.FieldCount;
                                        int cnt = 0;
                                        // The metadata array has one slot fewer than FieldCount
                                        // because the last column is left out of what is sent.
                                        SqlMetaData[] s = new SqlMetaData[fc - 1];
                                        foreach (DataRow row in st.Rows)
                                        {
                                            SqlDbType typ = (SqlDbType)row["ProviderType"];
                                            string fName = (string)row["ColumnName"];
                                            // A ROWSTAT column in the last schema position gets no
                                            // metadata entry, matching the column that is dropped
                                            // from each row.
                                            if (fName == "ROWSTAT" && cnt == (st.Rows.Count - 1))
                                            {
                                                // skip rowstat 
                                                continue;
                                            }
                                            switch (typ)
                                            {
                                                case SqlDbType.Binary:
                                                case SqlDbType.Char:
                                                case SqlDbType.NChar:
                                                case SqlDbType.NVarChar:
                                                case SqlDbType.VarBinary:
                                                case SqlDbType.VarChar:
                                                    // Lengths above 8000 become -1, which SqlMetaData
                                                    // treats as MAX. For example, a column reporting a
                                                    // size of 2147483647 is sent as a MAX type.
                                                    int size = (int)row["ColumnSize"];
                                                    if (size > 8000)
                                                    {
                                                        size = -1;
                                                    }
                                                    s[cnt] = new SqlMetaData(fName, typ, size);
                                                    break;
                                                case SqlDbType.Decimal:
                                                case SqlDbType.Time:
                                                case SqlDbType.DateTime2:
                                                case SqlDbType.DateTimeOffset:
                                                    // The schema table gives precision and scale as
                                                    // short values, so each is unboxed as short and then
                                                    // narrowed to byte.
                                                    byte prec = (byte)(short)row["NumericPrecision"];
                                                    byte scale = (byte)(short)row["NumericScale"];
                                                    s[cnt] = new SqlMetaData(fName, typ, prec, scale);
                                                    break;
                                                default:
                                                    s[cnt] = new SqlMetaData(fName, typ);
                                                    break;
                                            }
                                            cnt++;
                                        }
                                        SqlDataRecord rec = new SqlDataRecord(s);
                                        // SendResultsStart fixes the shape of the outgoing result
                                        // set from rec's metadata. Every row that follows reuses
                                        // the same record.
                                        SqlContext.Pipe.SendResultsStart(rec);
                                        {
                                            object[] values = new object[fc];
                                            {
                                                object[] values1 = new object[fc - 1];
                                                while (true)
                                                {
                                                    // When the reader runs out, it is closed and the
                                                    // cursor is fetched again with 2. Rows from a new
                                                    // reader keep streaming into the same result set,
                                                    // and the loop ends when no reader comes back or the
                                                    // new reader is empty.
                                                    if (!dr.Read())
                                                    {
                                                        dr.Close();
                                                        dr.Dispose();
                                                        rsloc.doServerCursorFetch(2, null, null);
                                                        dr = rsloc.DataReader;
                                                        if (dr == null)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if (!dr.Read())
                                                            {
                                                                dr.Close();
                                                                dr.Dispose();
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    dr.GetValues(values);
                                                    // Only the first fc - 1 values are copied, dropping
                                                    // the last column so the row matches the metadata
                                                    // built above.
                                                    Array.Copy(values, 0, values1, 0, fc - 1);
                                                    rec.SetValues(values1);
                                                    SqlContext.Pipe.SendResultsRow(rec);
                                                }
                                                SqlContext.Pipe.SendResultsEnd();
                                                rsLocatorsDone.Add(rsloc);
                                            }
                                        }
                                    }
                                }
                                // Locators whose rows were sent are closed and disposed only after
                                // every locator has been handled.
                                foreach (Statement rsloc in rsLocatorsDone)
                                {
                                    rsloc.Close();
                                    rsloc.Dispose();
                                }
                            }
                            else
                            {
                                // Descriptor mode sends one row per locator with its statement and
                                // cursor handles, holdability, scroll and concurrency modes, and
                                // declared and server-side cursor names. The names are limited to
                                // 32 characters.
                                SqlDataRecord rec = new SqlDataRecord(
                                    new SqlMetaData("MF$RS$LOC$StatHandle", SqlDbType.Int),
                                    new SqlMetaData("MF$RS$LOC$CurHandle", SqlDbType.Int),
                                    new SqlMetaData("MF$RS$LOC$Holdable", SqlDbType.Bit),
                                    new SqlMetaData("MF$RS$LOC$CursorType", SqlDbType.SmallInt),
                                    new SqlMetaData("MF$RS$LOC$Concurrency", SqlDbType.SmallInt),
                                    new SqlMetaData("MF$RS$LOC$DeclaredName", SqlDbType.NVarChar, 32),
                                    new SqlMetaData("MF$RS$LOC$ActualName", SqlDbType.NVarChar, 32)
                                    );

                                SqlContext.Pipe.SendResultsStart(rec);
                                foreach (Statement rsloc in conn.resultsetLocators)
                                {
                                    rec.SetInt32(0, rsloc.statementHandle);
                                    rec.SetInt32(1, rsloc.cursorHandle);
                                    rec.SetBoolean(2, rsloc.isHold);
                                    rec.SetInt16(3, (short)rsloc.scrollOptMode);
                                    rec.SetInt16(4, (short)rsloc.concurrencyMode);
                                    rec.SetString(5, rsloc.cursorName);
                                    rec.SetString(6, rsloc.cursorNameAtServer);
                                    SqlContext.Pipe.SendResultsRow(rec);
                                }
                                SqlContext.Pipe.SendResultsEnd();
                            }
                        }

                        // Cursor statements that still have an open reader hand it to the client
                        // with Pipe.Send before being closed. Statements of other types are not
                        // closed here, but the statement dictionary is cleared afterwards either
                        // way.
                        foreach (Statement stat in conn.statements.Values)
                        {
                            switch (stat.statType)
                            {
                                case StatementType.cursor:
                                case StatementType.staticCursor:
                                case StatementType.dynamicCursor:
                                    if (stat.DataReader != null && !stat.DataReader.IsClosed)
                                    {
                                        SqlDataReader sdr = (SqlDataReader)(stat.DataReader);
                                        SqlContext.Pipe.Send(sdr);
                                    }
                                    stat.Close(false, true);
                                    break;
                                default:
                                    break;
                            }
                        }
                        conn.statements.Clear();
                        connections.Remove(conName);
                        conn.Close(errorHandler);
                        // After the context connection is dropped, the unnamed connection becomes
                        // current if one exists; otherwise, if it was current, there is none.
                        if (connections.ContainsKey(""))
                        {
                            currentConnection = connections[""];
                            currentConName = "";
                        }
                        else if (currentConnection == conn)
                        {
                            currentConnection = null;
                            currentConName = "";
                        }
                    }
                    else
                    {
                        errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", conName);
                    }
                    break;

                default:
                    // A named connection follows the same uppercasing rule as elsewhere. Once it
                    // is closed, the current connection is reset even if the closed one was not
                    // current.
                    if (esqlversion >= '3')
                    {// ADO.NET uppercases non quoted names on SP6 as if by rule
                        conName = conName.ToUpper();
                    }
                    if (connections.ContainsKey(conName))
                    {
                        conn = (Connection)connections[conName];
                    }
                    if (conn != null)
                    {
                        foreach (Statement stat in conn.statements.Values)
                        {
                            switch (stat.statType)
                            {
                                case StatementType.staticCursor:
                                    break;
                                case StatementType.dynamicCursor:
                                    break;
                                default:
                                    break;
                            }
                        }
                        connections.Remove(conName);
                        conn.Close(errorHandler);
                        // After the removal, the unnamed connection stored under "" becomes
                        // current if there is one; otherwise there is no current connection.
                        if (connections.ContainsKey(""))
                        {
                            currentConnection = connections[""];
                            if (currentConnection == null)
                            {
                                currentConName = "";
                            }
                            else
                            {
                                currentConName = currentConnection.name;
                            }
                        }
                        else
                        {
                            currentConnection = null;
                            currentConName="";
                        }
                        // Inside SQL CLR, when nothing is current, the connection stored under
                        // CONTEXT becomes current if it is registered.
                        if (currentConnection == null && runningInSqlClr)
                        {
                            if (this.connections.ContainsKey("CONTEXT"))
                            {
                                currentConnection = this.connections["CONTEXT"];
                                if (currentConnection == null)
                                {
                                    currentConName = "";
                                }
                                else
                                {
                                    currentConName = currentConnection.name;
                                }

                            }
                        }
                    }
                    else
                    {
                        // An unknown name records -19701 and changes nothing.
                        errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", conName);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns 0 when no plan check applies (no connection, no SQLText, or usedbrm not
        /// MAINFRAME), -1 when a lookup fails, and 1 when the connection has a usable plan, path or
        /// package set.
        /// </summary>
        public short CheckPlan(Connection c)
        {
            if (c == null)
            {
                return 0;
            }
            if (c.SQLText == null)
            {
                return 0;
            }
            if (this.usedbrm != USEDBRM.MAINFRAME)
            {
                return 0;
            }

            if (c.bindMode == BINDMODE.USEPATH)
            {
                // In path mode, success is judged by whether szSchema was set, not by FindDBRM's
                // return value. FindDBRM returns 0 even when no row matched.
                this.FindDBRM(c, c.pathLookup);
                if (c.szSchema == null)
                {
                    return -1;
                }
                return 1;
            }
            else
            {
                // Package-set mode returns 1 without any lookup; setDynamicQualifier loads and
                // searches the package set later.
                if (c.bindMode == BINDMODE.USEPACKAGESET)
                {
                    return 1;
                }
                // for USEPLAN or NOTSET
                if (c.bindMode == BINDMODE.USEPLAN)
                {
                    // In plan mode, a lookup is made only when no schema has been found yet. A
                    // null planLookup makes FindDBRM return -1.
                    if (c.szSchema == null && this.FindDBRM(c, c.planLookup) < 0)
                    {
                        return -1;
                    }
                }
                // With no plan named, the plan defaults to pidPlanName and its lookup is loaded. A
                // connection still in NOTSET is then switched to USEPLAN and matched against that
                // table.
                if (c.szPlan == null)
                {
                    // No plan designated yet - use pidPlanName
                    c.szPlan = pidPlanName;
                    if (this.LoadPathOrPlan(c, BINDMODE.USEPLAN) < 0)
                    {
                        return -1;
                    }
                    if (c.bindMode == BINDMODE.NOTSET)
                    {
                        c.bindMode = BINDMODE.USEPLAN;
                        if (this.FindDBRM(c, c.planLookup) < 0)
                        {
                            return -1;
                        }
                    }
                }
                return 1;
            }
        }

        /// <summary>
        /// Calls the stored procedure chosen by which, passing the plan name, package path or
        /// quoted package set. It caches the second result set as the connection's lookup table for
        /// that mode. Returns 0 on success and -1 on any failure, without recording an SQL error.
        /// </summary>
        public short LoadPathOrPlan(Connection c, BINDMODE which)
        {
            string sp;
            string planName;
            int size;
            string parmName;
            switch (which)
            {
                case BINDMODE.USEPLAN:
                    sp = "SYSIBM.mf_GetPlanDetails";
                    planName = c.szPlan;
                    // In plan mode, the SQLA_SAVTRAN constant is used as the parameter size.
                    size = SQLA_SAVTRAN;
                    parmName = "@planName";
                    break;
                case BINDMODE.USEPATH:
                    sp = "SYSIBM.mf_GetPathDetails";
                    planName = c.currentPackagePath;
                    // Path and package-set parameters are sized 4096 when the provider's type name
                    // contains OLEDB, and -1 otherwise.
                    if (c.dbConnection.GetType().ToString().ToUpper().Contains("OLEDB"))
                    {
                        size = 4096;
                    }
                    else
                    {
                        size = -1;
                    }
                    parmName = "@currentpath";
                    break;
                case BINDMODE.USEPACKAGESET:
                    sp = "SYSIBM.mf_GetPathDetails";
                    // The package set is trimmed of trailing whitespace and wrapped in double
                    // quotes, so "COLL1  " is sent as "\"COLL1\"".
                    planName = "\"" + c.currentPackageset.TrimEnd() + "\"";
                    if (c.dbConnection.GetType().ToString().ToUpper().Contains("OLEDB"))
                    {
                        size = 4096;
                    }
                    else
                    {
                        size = -1;
                    }
                    parmName = "@currentpath";
                    break;
                default:
                    return -1;
            }
            DbCommand planCmd = (DbCommand)(c.dbConnection.CreateCommand());
            DbDataReader planReader = null;

            planCmd.CommandText = sp;
            planCmd.CommandType = CommandType.StoredProcedure;
            // The command joins the connection's open transaction when there is one.
            if (c.dbTransaction != null)
            {
                planCmd.Transaction = (DbTransaction)(c.dbTransaction);
            }
            else
            {
                planCmd.Transaction = null;
            }
            DbParameter p = planCmd.CreateParameter();
            p.ParameterName = parmName;
            p.Value = planName.TrimEnd();
            p.DbType = DbType.String;
            p.Size = size;
            p.Direction = ParameterDirection.Input;
            planCmd.Parameters.Add(p);
            try
            {
                // Any exception from the call is swallowed and reported only through the -1
                // return.
                planReader = planCmd.ExecuteReader();
            }
            catch (Exception e)
            {
                return -1;
            }

            // The first result set must contain a row whose first column is neither DBNull nor 0;
            // otherwise the reader and command are released and -1 is returned.
            if (planReader.HasRows == false)
            {
                planReader.Close();
                planCmd.Dispose();
                return -1;
            }
            if (planReader.Read())
            {
                object obj = planReader[0];
                if (Convert.IsDBNull(obj))
                {
                    planReader.Close();
                    planCmd.Dispose();
                    return -1;
                }
                else
                {
                    if (Convert.ToInt32(obj) == 0)
                    {
                        planReader.Close();
                        planCmd.Dispose();
                        return -1;
                    }
                }
            }
            else
            {// why would this happen?
                planReader.Close();
                planCmd.Dispose();
            }
            // The lookup rows come from the second result set. DataTable.Load reads the reader's
            // current result set into the table for the chosen mode, replacing any earlier table.
            planReader.NextResult();
            switch (which)
            {
                case BINDMODE.USEPLAN:
                    c.planLookup = new DataTable();
                    c.planLookup.Load(planReader);
                    break;
                case BINDMODE.USEPATH:
                    c.pathLookup = new DataTable();
                    c.pathLookup.Load(planReader);
                    break;
                case BINDMODE.USEPACKAGESET:
                    c.packagesetLookup = new DataTable();
                    c.packagesetLookup.Load(planReader);
                    break;
            }

            planReader.Close();
            planCmd.Dispose();
            return 0;
        }
        /// <summary>
        /// Sets the member and token from the pid values, then selects the rows of plan whose name
        /// equals szMember and whose contoken equals pidConToken. Single quotes are doubled for the
        /// filter syntax, so a member O'K is written as 'O''K'.
        /// </summary>
        public short FindDBRM(Connection c, DataTable plan)
        {
            setConnMemberAndToken(c);
            if (plan != null)
            {
                string lookForRow = "name = '" + (c.szMember ?? "").Replace("'", "''") + "' AND contoken = '" + (pidConToken ?? "").Replace("'", "''") + "'";
                try
                {
                    // Each matching row overwrites the connection fields, so the last match wins.
                    // When nothing matches, the earlier schema, qualifier and dynamic rules stay
                    // as they were, and 0 is still returned.
                    foreach (DataRow row in plan.Select(lookForRow))
                    {
                        c.szSchema = (string)row["schema"];
                        c.conToken = (string)row["contoken"];
                        c.qualifier = (string)row["qualifier"];
                        c.dynamicrules = (string)row["dynamicrules"];
                        // The qualifier in effect is the row's qualifier with surrounding
                        // whitespace removed.
                        c.currentQualifier = c.qualifier.Trim();
                    }
                }
                catch (Exception e)
                {
                    // Any failure while filtering or casting, such as a DBNull column, clears the
                    // schema and token and returns -1.
                    c.szSchema = null;
                    c.conToken = null;
                    return -1;
                }
                return 0;
            }
            // A missing lookup table clears the schema and token and returns -1.
            c.szSchema = null;
            c.conToken = null;
            return -1;
        }

        /// <summary>
        /// member and szMember both get pidPlanName with trailing blanks removed, and conToken gets
        /// pidConToken unchanged.
        /// </summary>
        public void setConnMemberAndToken(Connection c)
        {
            c.member = pidPlanName.TrimEnd(' ');
            c.conToken = pidConToken;
            c.szMember = pidPlanName.TrimEnd(' ');
        }

        /// <summary>
        /// Chooses the bind mode by priority: a package path first, then a package set, then an
        /// already loaded plan table, and otherwise NOTSET. For path and plan modes it refreshes
        /// the matched row at once.
        /// </summary>
        public void resetDBRMLookup(Connection c)
        {
            if (c.currentPackagePath == null)
            {
                if (c.currentPackageset != null)
                {
                    c.bindMode = BINDMODE.USEPACKAGESET;
                    // In package-set mode, szSchema is set to a "[PKG:...]" marker built from the
                    // trimmed package set, rather than a looked-up schema.
                    c.szSchema = "[PKG:" + c.currentPackageset.TrimEnd() + "]";
                }
                else
                {
                    if (c.planLookup != null)
                    {
                        c.bindMode = BINDMODE.USEPLAN;
                        this.FindDBRM(c, c.planLookup);
                    }
                    else
                    {
                        c.bindMode = BINDMODE.NOTSET;
                        // Because SQLText is cleared first, CheckPlan returns 0 at its SQLText
                        // test.
                        c.SQLText = null;
                        this.CheckPlan(c);
                    }
                }
            }
            else
            {
                c.bindMode = BINDMODE.USEPATH;
                this.FindDBRM(c, c.pathLookup);
            }

        }


        /// <summary>
        /// Ends the unit of work on the current connection; p_commit selects commit over rollback.
        /// With no current connection it returns without doing anything.
        /// </summary>
        public void Syncpoint(bool p_commit)
        {
            if (currentConnection == null)
            {// not sure if OK - I think this ok in UsingES - checked for array fetch only
                return;
            }
            if (p_commit)
            {
                // On commit, temporary-table commit actions run first. Then only non-holdable
                // statements are closed, and temp tables are marked so a later rollback will not
                // drop them.
                doGttCommitActions();
                // close the non-holdable statements on the commit only
                {
                    foreach (Statement s in currentConnection.statements.Values)
                    {
                        if (!s.isHold)
                        {
                            s.Close();
                        }
                    }
                    foreach (TempTable tt in currentConnection.tempTables.Values)
                    {
                        tt.doNotDropOnRollback = true;
                    }
                }
            }
            else
            {
                // close all statements, gtt's will be dropped later
                {
                    // On rollback, every statement is closed, and needGttCleanup is set so
                    // temporary tables are dropped later.
                    foreach (Statement s in currentConnection.statements.Values)
                    {
                        s.Close();
                    }
                    currentConnection.needGttCleanup = true;
                }
            }
            // With UsingES set, statements and temp tables are handled as above, but no commit or
            // rollback is issued on the connection.
            if (this.UsingES)
            {
                return;
            }
            if (p_commit)
            {
                currentConnection.CommitTransaction(false, this.errorHandler);
            }
            else
            {
                currentConnection.RollbackTransaction(false, this.errorHandler);
            }
        }

        /// <summary>
        /// Works out the qualifier for dynamic SQL. It starts from an empty qualifier, then takes
        /// one from the bind mode's lookup row, or from QualValue with rules "R" when no mode is
        /// set.
        /// </summary>
        public void setDynamicQualifier(Connection c)
        {
            c.currentQualifier = "";

            switch (c.bindMode)
            {
                case BINDMODE.NOTSET:
                    c.currentQualifier = QualValue;
                    c.dynamicrules = "R";
                    break;
                case BINDMODE.USEPLAN:
                    this.FindDBRM(c, c.planLookup);
                    break;
                case BINDMODE.USEPATH:
                    this.FindDBRM(c, c.pathLookup);
                    break;
                case BINDMODE.USEPACKAGESET:
                    // The package-set lookup is loaded on first use and kept until
                    // setCurrentPackageset discards it.
                    if (c.packagesetLookup == null)
                    {
                        this.LoadPathOrPlan(c, BINDMODE.USEPACKAGESET);
                    }
                    this.FindDBRM(c, c.packagesetLookup);
                    break;
            }
            // Under dynamic rules "R", a non-empty schema overrides the looked-up qualifier, and a
            // non-empty SQLID is used only when the schema is empty. For example, schema "" and
            // SQLID "PAYROLL" give "PAYROLL".
            if (c.dynamicrules == "R")
            {
                if (c.currentSchema.Length > 0)
                {
                    c.currentQualifier = c.currentSchema;
                    return;
                }
                if (c.currentSqlId.Length > 0)
                {
                    c.currentQualifier = c.currentSqlId;
                }
            }
        }

        /// <summary>
        /// Any cached package-set lookup is discarded first, so the next setDynamicQualifier
        /// reloads it. An empty string and null both clear the package set, but only null also
        /// clears szSchema.
        /// </summary>
        public void setCurrentPackageset(Connection c, string newValue)
        {
            c.packagesetLookup = null;
            if (newValue != null)
            {
                if (newValue.Length == 0)
                {
                    c.currentPackageset = null;
                }
                else
                {
                    c.currentPackageset = newValue;
                }
            }
            else
            {
                c.currentPackageset = null;
                c.szSchema = null;
            }
            // The mode is chosen again from the new state: for example, clearing the package set
            // with no path falls back to the plan table or to NOTSET.
            this.resetDBRMLookup(c);
        }


        public void setApplicationPlan(Connection c, string newValue)
        {
            bool makeItNull = false;

            newValue.Replace('\'', ' ');
            // if they set the value to '', we're supposed to make it NULL
            if (String.Compare(newValue, "") == 0)
            {
                makeItNull = true;
            }

            // Any previous plan lookup table is disposed, so a new plan always starts without a
            // cached table.
            if (c.planLookup != null)
            {
                c.planLookup.Dispose();
                c.planLookup = null;
            }
            if (makeItNull == true)
            {
                c.szPlan = null;
            }
            else
            {
                c.szPlan = newValue;
            }
            // Setting a plan clears the package set, schema and package path. resetDBRMLookup will
            // then choose plan mode, since neither path nor package set remains.
            c.currentPackageset = null;
            c.szSchema = null;
            c.currentPackagePath = null;
            if (c.szPlan != null)
            {
                // If the plan cannot be loaded, -19808 is recorded and the method returns with
                // szPlan set but planLookup null.
                if (this.LoadPathOrPlan(c, BINDMODE.USEPLAN) < 0)
                {
                    this.errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                    return;
                }
                // With the plan table now loaded, this switches to USEPLAN and matches the member.
                // An empty value skips the load and reset, leaving szPlan null.
                resetDBRMLookup(c);
            }
        }

    }


}
