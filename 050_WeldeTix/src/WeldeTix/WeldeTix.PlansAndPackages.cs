// mfSQLrunTime.cs
// Runtime for .Net COBOL


using System;
using System.Text;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Security.Principal;


namespace WeldeTix
{
    public partial class WeldeTix
    {
        /// <summary>
        /// Handles SET [CURRENT] SCHEMA statements by storing a schema name on the current
        /// connection. Tokens are skipped up to SCHEMA or CURRENT_SCHEMA, an optional '=' is
        /// consumed, and when the value token starts with a single quote its first and last
        /// characters are dropped. For example, "SET CURRENT SCHEMA = 'PAYROLL'" stores PAYROLL.
        /// USER or SESSION_USER store the connection's session user, and DEFAULT stores an empty
        /// string. setDynamicQualifier later prefers a non-empty currentSchema as the qualifier
        /// under dynamic rules R.
        /// </summary>
        private void doSetCurrentSchema(string SQLText)
        {
            int pos = 0;

            // Skip words up to and incliding SCHEMA

            string word = Util.parse(SQLText, ref pos, true).ToUpper();

            // Each token is upper-cased before the test, so keyword matching ignores case. The
            // loop stops only when one of these two keywords is read.
            while (word != "SCHEMA" && word != "CURRENT_SCHEMA")
                word = Util.parse(SQLText, ref pos, true).ToUpper();

            // Skip an optional '='
            word = Util.parse(SQLText, ref pos, true);
            if (word == "=")
                word = Util.parse(SQLText, ref pos, true);

            // Remove quotes, if they exist

            if (word.StartsWith("'"))
                word = word.Substring(1, word.Length - 2);

            // Keywords are compared upper-cased, but the default branch stores the token in its
            // original case, so 'Payroll' is stored as Payroll.
            switch (word.ToUpper())
            {
                case "USER":
                case "SESSION_USER":
                    this.currentConnection.currentSchema = this.currentConnection.getSessionUser();
                    break;

                case "DEFAULT":
                    // An empty schema counts as none set. setDynamicQualifier then falls back to
                    // currentSqlId, or keeps the qualifier it has already chosen.
                    this.currentConnection.currentSchema = "";
                    break;

                default:
                    this.currentConnection.currentSchema = word;
                    break;
            }

        }



        /// <summary>
        /// Makes the named entry of connections the current one. When esqlversion is '3' or higher
        /// the name is upper-cased first, the same folding doBind and doDisconnect apply to their
        /// keys. currentConnection is assigned before the existence check, so an unknown name
        /// leaves no connection current and records SQL error -19702. currentConName keeps its
        /// previous value in that case.
        /// </summary>
        private void setCurrentConnection(string name)
        {
            if (this.esqlversion >= '3')
                name = name.ToUpper();

            Connection newCurrentConnection = null;
            if (this.connections.ContainsKey(name))
                newCurrentConnection = this.connections[name];
            this.currentConnection = newCurrentConnection;
            if (newCurrentConnection == null)
            {
                this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            this.currentConName = newCurrentConnection.name;

        }


        /// <summary>
        /// Strips an optional leading AT &lt;name&gt; clause from a statement. When the first token
        /// is AT, the next token names the connection to switch to, and the text from the parse
        /// position onward is returned. Otherwise the text comes back unchanged and the current
        /// connection stays as it is. For "AT DB2B SELECT 1", DB2B becomes current and the
        /// remainder after DB2B is returned.
        /// </summary>
        private string doAt(string SQLText)
        {
            int pos = 0;
            string word = Util.parse(SQLText, ref pos, true);
            if (word.ToUpper() != "AT")
                return SQLText;
            word = Util.parse(SQLText, ref pos, true);

            // The previous connection is kept in savedConnection before the switch, because
            // setCurrentConnection overwrites currentConnection (with null if the name is
            // unknown).
            this.savedConnection = this.currentConnection;
            this.setCurrentConnection(word);

            return SQLText.Substring(pos);
        }

        /// <summary>
        /// Handles SET CONNECTION &lt;name&gt;. Text that does not start with those two keywords is
        /// ignored and records no error. The third token goes to setCurrentConnection, which folds
        /// its case and reports unknown names.
        /// </summary>
        private void doSetConnection(string SQLText)
        {
            int pos = 0;
            string word = Util.parse(SQLText, ref pos, true);
            if (word.ToUpper() != "SET")
                return;
            word = Util.parse(SQLText, ref pos, true);
            if (word.ToUpper() != "CONNECTION")
                return;
            word = Util.parse(SQLText, ref pos, true);

            this.setCurrentConnection(word);
        }


        /// <summary>
        /// Removes trailing blanks only, leaving tabs and other whitespace, and never returns an
        /// empty string. "AB  " becomes "AB", while "   " or "" become a single space.
        /// </summary>
        public static string TrimTrailingSpaces(string s)
        {

            char[] charsToTrim = { ' ' };
            s = s.TrimEnd(charsToTrim);

            // Hack to work around .net weirdness

            if (s.Length == 0)
                s = " ";

            return s;
        }


        /// <summary>
        /// Registers a connection and transaction created outside this runtime under a name, so
        /// later statements can run on it. Four tokens are read, and the fourth becomes the key
        /// unless it is TO, in which case the key stays empty. The empty key is the entry
        /// doDisconnect falls back to after a named connection is dropped.
        /// </summary>
        private void doBind(IDbConnection conn, IDbTransaction tran, string sqlText)
        {
            string key = "";

            // CONNECTION TO :name USING CONNECTION = :conn;

            int pos = 0;
            string word = Util.parse(sqlText, ref pos, true);
            word = Util.parse(sqlText, ref pos, true);
            word = Util.parse(sqlText, ref pos, true);  // Skip Bind
            word = Util.parse(sqlText, ref pos, true);  // Skip To
            if (word.ToUpper() != "TO")
                key = word;

            // Folded to upper case like setCurrentConnection does, so later lookups by the same
            // name match.
            if (this.esqlversion >= '3')
                key = key.ToUpper();

            // A name that is already registered is rejected with -19707, and the existing entry is
            // left untouched.
            if (!this.connections.ContainsKey(key))
            {
                Connection newConnection = Connection.BindConnection(key, conn, tran, this.autocommit, System.Data.IsolationLevel.Unspecified, false, this);
                // BindConnection can signal failure through errorHandler as well as by returning
                // null, so both are checked before the entry is added and made current.
                if (newConnection != null && this.errorHandler.SQLCode >= 0)
                {
                    this.connections.Add(key, newConnection);
                    // Make the newly bound connection the default connection
                    this.currentConnection = newConnection;
                    this.currentConName = key;
                }
            }

            else
                this.errorHandler.setSQLError(-19707, "IM001", "IDS_SQL_MSG_E707");
        }


        /// <summary>
        /// Ends one connection, all connections, or the current one. Leading CONNECT, RESET and
        /// DISCONNECT words are skipped in any order, and the next token chooses the branch. ALL
        /// closes everything. An empty token, CURRENT or DEFAULT close the current connection. Any
        /// other word is taken as a connection name.
        /// </summary>
        public void doDisconnect(string sqlText)
        {
            Connection conn = null;

            string word = "";
            int pos = 0;

            // Skip words for connect, rest and disconnect

            word = Util.parse(sqlText, ref pos, true);
            string u = word.ToUpper();
            while (u == "CONNECT" || u == "RESET" || u == "DISCONNECT")
            {
                word = Util.parse(sqlText, ref pos, true);
                u = word.ToUpper();
            }

            switch (u)
            {
                case "ALL":

                    // Terminate all connections

                    foreach (Connection c in this.connections.Values)
                    {

                        foreach (Statement s in c.statements.Values)
                        {
                            switch (s.statType)
                            {
                                case StatementType.staticCursor:
                                    break;
                                case StatementType.dynamicCursor:
                                    break;
                            }
                        }

                        // Connections are closed inside the loop but removed only afterwards with
                        // Clear, since changing a Dictionary while its Values are being enumerated
                        // throws.
                        c.Close(this.errorHandler);
                    }

                    this.connections.Clear();
                    this.currentConnection = null;
                    this.currentConName = "";
                    break;

                case "":
                case "CURRENT":
                case "DEFAULT":

                    // Terminate current connection

                    if (this.currentConnection == null)
                    {
                        // With no connection current, SQL error -19702 is recorded and nothing is
                        // closed.
                        this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
                        break;
                    }

                    foreach (Statement st in this.currentConnection.statements.Values)
                    {
                        switch (st.statType)
                        {
                            case StatementType.staticCursor:
                                break;
                            case StatementType.dynamicCursor:
                                break;
                        }
                    }

                    // The entry is removed from connections before it is closed. Unlike the named
                    // branch, no other connection becomes current afterwards.
                    this.connections.Remove(this.currentConnection.Name);

                    this.currentConnection.Close(this.errorHandler);
                    this.currentConnection = null;
                    this.currentConName = "";

                    break;

                default:

                    // Find connection by name specified in sqltext

                    string name = word;

                    // Folded the same way as the keys stored by doBind and setCurrentConnection.
                    if (this.esqlversion >= '3')
                        name = name.ToUpper();
                    if (this.connections.ContainsKey(name))
                        conn = this.connections[name];
                    if (conn != null)
                    {
                        foreach (Statement s in conn.statements.Values)
                        {
                            switch (s.statType)
                            {
                                case StatementType.staticCursor:
                                    break;
                                case StatementType.dynamicCursor:
                                    break;
                            }
                        }

                        this.connections.Remove(name);
                        conn.Close(this.errorHandler);

                        // After a named connection is dropped, the current connection is chosen
                        // again, whether or not the dropped one was current. The entry under the
                        // empty key (as doBind registers when no name follows) wins; otherwise
                        // none is current. For example, with entries "" and "DB2A", disconnecting
                        // DB2A makes the "" entry current.
                        if (this.connections.ContainsKey(""))
                        {
                            this.currentConnection = this.connections[""];
                            if (this.currentConnection == null)
                                this.currentConName = "";
                            else
                                this.currentConName = this.currentConnection.name;
                        }

                        else
                        {
                            this.currentConnection = null;
                            this.currentConName = "";
                        }

                        // When running inside SQL CLR, a connection registered as CONTEXT is used
                        // if no default entry was found.
                        if (this.currentConnection == null && this.runningInSqlClr && this.connections.ContainsKey("CONTEXT"))
                        {
                            this.currentConnection = this.connections["CONTEXT"];
                            if (this.currentConnection == null)
                                this.currentConName = "";
                            else
                                this.currentConName = currentConnection.name;
                        }
                    }

                    else
                        this.errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", name);
                    break;
            }
        }


        // RDMS specific section ---------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------------------

        public short CheckPlan(Connection c)
        {
            // Prepares the plan or path lookup for a connection. Returns 0 when it does not apply
            // (null connection, no SQLText, or usedbrm not MAINFRAME), -1 on failure and 1 when
            // ready. USEPATH is judged by whether szSchema got set, since FindDBRM returns 0 even
            // when no row matches. USEPACKAGESET needs no lookup here. Otherwise a missing plan
            // name defaults to pidPlanName and the plan table is loaded. A NOTSET connection then
            // switches to USEPLAN and searches that table.
            if (c == null)
                return 0;

            if (c.SQLText == null)
                return 0;

            if (this.usedbrm != USEDBRM.MAINFRAME)
                return 0;

            if (c.bindMode == BINDMODE.USEPATH)
            {
                this.FindDBRM(c, c.pathLookup);
                if (c.szSchema == null)
                    return -1;
                else
                    return 1;
            }

            if (c.bindMode == BINDMODE.USEPACKAGESET)
                return 1;

            if (c.bindMode == BINDMODE.USEPLAN)
            {
                if (c.szSchema == null)
                {
                    if (this.FindDBRM(c, c.planLookup) < 0)
                        return -1;
                }
            }

            // Reached only by modes other than USEPATH and USEPACKAGESET, since those have already
            // returned.
            if (c.szPlan == null)
            {
                c.szPlan = this.pidPlanName;
                if (LoadPathOrPlan(c, BINDMODE.USEPLAN) < 0)
                    return -1;
                if (c.bindMode == BINDMODE.NOTSET)
                {
                    c.bindMode = BINDMODE.USEPLAN;
                    if (FindDBRM(c, c.planLookup) < 0)
                        return -1;
                }
            }

            return 1;
        }


        /// <summary>
        /// Runs the stored procedure that describes a plan, a package path or a package set, and
        /// caches its rows on the connection as planLookup, pathLookup or packagesetLookup. The
        /// first result set must carry a return code in column 0; the second holds the rows.
        /// Returns -1 for an unsupported mode, an exception while executing, or a code that means
        /// not found, and 0 once the table is loaded. It records no SQL error itself;
        /// setApplicationPlan and setCurrentPackagePath report -19808.
        /// </summary>
        public short LoadPathOrPlan(Connection c, BINDMODE which)
        {
            // Execute mf_GetPlanDetails or mf_GetPathDetails proc and load results into
            // c.planLookup or c.pathLookup
            string valueString;
            int paramSize;
            string paramName;
            switch (which)
            {
                case BINDMODE.USEPLAN:
                    valueString = "SYSIBM.mf_GetPlanDetails";
                    paramName = c.szPlan;
                    paramSize = SQLA_SAVTRAN;
                    break;
                case BINDMODE.USEPATH:
                    valueString = "SYSIBM.mf_GetPathDetails";
                    paramName = c.currentPackagePath;
                    // The provider is detected from the connection's type name. Any type whose
                    // name contains OLEDB gets a 4096-character parameter, and other types get
                    // size -1.
                    if (c.dbConnection.GetType().ToString().ToUpper().Contains("OLEDB"))
                        paramSize = 4096;
                    else
                        paramSize = -1;
                    break;
                case BINDMODE.USEPACKAGESET:
                    valueString = "SYSIBM.mf_GetPathDetails";
                    // The packageset name is trimmed and wrapped in double quotes. It goes to the
                    // same path procedure, in the quoted form AddToPath gives path entries.
                    paramName = "\"" + c.currentPackageset.TrimEnd() + "\"";
                    if (c.dbConnection.GetType().ToString().ToUpper().Contains("OLEDB"))
                        paramSize = 4096;
                    else
                        paramSize = -1;
                    break;
                default:
                    return -1;
            }

            DbCommand cmd = (DbCommand)c.dbConnection.CreateCommand();
            DbDataReader reader = null;

            cmd.CommandText = valueString;
            // The command joins c.dbTransaction when one is open, because ADO.NET providers such
            // as SqlClient reject commands on a connection with an active local transaction unless
            // Transaction is set to it.
            cmd.CommandType = CommandType.StoredProcedure;

            // Check if there is an existing transaction to use.
            if (c.dbTransaction != null)
                cmd.Transaction = (DbTransaction)c.dbTransaction;
            else
                cmd.Transaction = null;

            DbParameter param = cmd.CreateParameter();
            // The parameter name is derived from the procedure name and then remapped.
            // SYSIBM.mf_GetPlanDetails gives @mf_GetPlanDetails, which becomes @planName, and the
            // path procedure ends up as @currentpath.
            param.ParameterName = "@" + valueString.Substring(valueString.LastIndexOf(".") + 1);
            switch (param.ParameterName)
            {
                case "@mf_GetPlanDetails":
                    param.ParameterName = "@planName";
                    break;
                case "@mf_GetPathDetails":
                    param.ParameterName = "@currentpath";
                    break;
            }

            // Trailing blanks are trimmed, so a padded plan name such as "PAYPLAN  " is sent as
            // PAYPLAN.
            param.Value = paramName.TrimEnd();
            param.DbType = DbType.String;
            param.Size = paramSize;

            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            try
            {
                reader = cmd.ExecuteReader();
            }

            catch (Exception)
            {
                return -1;
            }

            // No rows, a NULL status, or a status of 0 all count as not found and return -1.
            if (!reader.HasRows)
            {
                reader.Close();
                cmd.Dispose();
                return -1;
            }
            else
            {
                if (reader.Read())
                {
                    if (Convert.IsDBNull(reader[0]))
                    {
                        reader.Close();
                        cmd.Dispose();
                        return -1;
                    }

                    else if (Convert.ToInt32(reader[0]) == 0)
                    {
                        reader.Close();
                        cmd.Dispose();
                        return -1;
                    }
                }
                else
                {
                    reader.Close();
                    cmd.Dispose();
                }
            }

            // The detail rows come from the second result set.
            reader.NextResult();

            // return code  >  0 means found; clear any other data results that might be waiting
            switch (which)
            {
                case BINDMODE.USEPLAN:
                    // A fresh table replaces any earlier one, and DataTable.Load reads the
                    // reader's current result set. FindDBRM expects the columns name, contoken,
                    // schema, qualifier and dynamicrules.
                    c.planLookup = new DataTable();
                    c.planLookup.Load(reader);
                    break;
                case BINDMODE.USEPATH:
                    c.pathLookup = new DataTable();
                    c.pathLookup.Load(reader);
                    break;
                case BINDMODE.USEPACKAGESET:
                    c.packagesetLookup = new DataTable();
                    c.packagesetLookup.Load(reader);
                    break;
            }

            reader.Close();
            cmd.Dispose();

            return 0;
        }


        /// <summary>
        /// Looks up the row for the running program in a plan, path or packageset table, and copies
        /// its schema, consistency token, qualifier and dynamic rules onto the connection. The
        /// filter matches name to the trimmed pidPlanName and contoken to pidConToken, doubling
        /// single quotes as DataTable.Select expressions require. Returns -1 and clears szSchema
        /// and conToken when the table is null or a row cannot be read. Otherwise it returns 0,
        /// even when no row matches, and the earlier schema, qualifier and rules then stay as they
        /// were.
        /// </summary>
        public short FindDBRM(Connection c, DataTable plan)
        {
            this.setConnMemberAndToken(c);

            if (plan != null)
            {
                string filter = "name = '" + c.szMember.Replace("'", "''") + "' AND contoken = '" + (pidConToken ?? "").Replace("'", "''") + "'";
                try
                {
                    // If several rows match, each one overwrites the fields, so the last match
                    // wins.
                    foreach (DataRow row in plan.Select(filter))
                    {
                        // A DBNull column value fails the string cast and lands in the catch
                        // below.
                        c.szSchema = (string)row["schema"];
                        c.conToken = (string)row["contoken"];
                        c.qualifier = (string)row["qualifier"];
                        c.dynamicrules = (string)row["dynamicrules"];
                        // The trimmed qualifier becomes the cached currentQualifier, which
                        // setDynamicQualifier may still override under rules R.
                        c.currentQualifier = c.qualifier.Trim();
                    }
                }

                catch (Exception)
                {
                    c.szSchema = null;
                    c.conToken = null;
                    return -1;
                }

                return 0;
            }
            else
            {
                c.szSchema = null;
                c.conToken = null;
                return -1;
            }
        }

        /// <summary>
        /// Refreshes the lookup keys from the program's identity fields. member and szMember get
        /// pidPlanName without trailing spaces, while conToken is copied as is.
        /// </summary>
        public void setConnMemberAndToken(Connection c)
        {
            // Strip trailing spaces. All members should be padded with trailing spaces but this routine may be called before they are set up.
            // Without it fetching the cursor won't work.

            c.member = this.pidPlanName.TrimEnd(' ');
            c.conToken = this.pidConToken;
            c.szMember = this.pidPlanName.TrimEnd(' ');
        }


        /// <summary>
        /// Works out the bind mode again after a plan, path or packageset change, checking path
        /// first, then packageset, then plan, then none. A path, or a loaded plan table, is
        /// searched with FindDBRM. A packageset is not searched here; szSchema gets a marker
        /// instead, so "COLL1   " gives [PKG:COLL1]. With none of these set, the mode returns to
        /// NOTSET and CheckPlan is called with SQLText cleared.
        /// </summary>
        public void resetDBRMLookup(Connection c)
        {
            if (c.currentPackagePath == null)
            {
                if (c.currentPackageset != null)
                {
                    c.bindMode = BINDMODE.USEPACKAGESET;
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
        /// Ends the unit of work on the current connection: it commits when p_commit is true and
        /// rolls back otherwise, and does nothing when no connection is current. Statements are
        /// closed before the transaction ends. On commit only those without isHold are closed; on
        /// rollback all are. Temporary tables are handled through doGttCommitActions and
        /// doNotDropOnRollback on commit, and through needGttCleanup on rollback. The database
        /// commit or rollback is issued here only when UsingES is false.
        /// </summary>
        public void Syncpoint(bool p_commit)
        {
            if (currentConnection == null)
                return;

            if (p_commit)
            {
                // On Commit

                this.doGttCommitActions();
                foreach (Statement stmt in currentConnection.statements.Values)
                {
                    // NIST test expects these to be closed.
                    if (!stmt.isHold)
                        stmt.Close();
                }

                // GTT rows for HOLD cursors MUST survive
                foreach (TempTable gtt in currentConnection.tempTables.Values)
                    gtt.doNotDropOnRollback = true;
            }

            else
            {
                // On Rollback

                foreach (Statement stmt in currentConnection.statements.Values)
                    stmt.Close();
                currentConnection.needGttCleanup = true;
            }

            if (!this.UsingES)
            {
                if (p_commit)
                    currentConnection.CommitTransaction(false, this.errorHandler);
                else
                    currentConnection.RollbackTransaction(false, this.errorHandler);
            }
        }



        /// <summary>
        /// Works out the qualifier for dynamic SQL from the bind mode. NOTSET takes QualValue and
        /// implies rules R. The other modes reload qualifier and dynamicrules from their lookup
        /// table through FindDBRM, loading the packageset table first if it is missing. Under rules
        /// R, a non-empty currentSchema wins, then a non-empty currentSqlId. For example, NOTSET
        /// with QualValue PROD, an empty schema and currentSqlId ADM gives ADM; with both empty it
        /// stays PROD.
        /// </summary>
        public void setDynamicQualifier(Connection c)
        {
            c.currentQualifier = "";        // NB This is used as a cache, must call this routine every time BINDMODE is altered.

            switch (c.bindMode)
            {
                case BINDMODE.NOTSET:
                    c.currentQualifier = this.QualValue;
                    c.dynamicrules = "R";           // Implied setting
                    break;
                case BINDMODE.USEPLAN:
                    // If no row matches, currentQualifier stays empty and dynamicrules keeps its
                    // previous value.
                    FindDBRM(c, c.planLookup);       // Just need the proper dynamicrules
                    break;
                case BINDMODE.USEPATH:
                    FindDBRM(c, c.pathLookup);       // Just need the proper dynamicrules
                    break;
                case BINDMODE.USEPACKAGESET:
                    // Sometimes (when routines are defined with this mode) this table won't be loaded since they use an XA connection object. 

                    if (c.packagesetLookup == null)
                        LoadPathOrPlan(c, BINDMODE.USEPACKAGESET);

                    FindDBRM(c, c.packagesetLookup); // Just need the proper dynamicrules
                    break;
            }

            if (c.dynamicrules == "R")
            {
                if (c.currentSchema.Length != 0)
                    c.currentQualifier = c.currentSchema;
                else
                {
                    if (c.currentSqlId.Length != 0)
                        c.currentQualifier = c.currentSqlId;
                }
            }
        }

        /// <summary>
        /// Changes the package set and works out the bind mode again. The cached packageset table
        /// is always dropped. An empty string and null both clear the set, and null also clears
        /// szSchema. The value is stored untrimmed; resetDBRMLookup and LoadPathOrPlan trim it
        /// where they use it.
        /// </summary>
        public void setCurrentPackageset(Connection c, string newValue)
        {
            c.packagesetLookup = null;
            if (newValue != null)
            {
                if (newValue.Length == 0)
                    c.currentPackageset = null;
                else
                    c.currentPackageset = newValue;
            }
            else
            {
                c.currentPackageset = null;
                c.szSchema = null;
            }

            resetDBRMLookup(c);        // use packageset, plan, or neither
        }


        /// <summary>
        /// Sets or clears the application plan. Single quotes become blanks before trimming, so
        /// 'PAYPLAN' gives PAYPLAN and '' clears the plan. The old plan table is disposed, and
        /// packageset, path and schema are cleared so that only the plan is left to search. A plan
        /// that LoadPathOrPlan cannot load records -19808 and stops. Only a loaded plan reaches
        /// resetDBRMLookup.
        /// </summary>
        public void setApplicationPlan(Connection c, string newValue)
        {
            bool resetValue = false;
            newValue = newValue.Replace('\'', ' ').Trim();

            if (String.Compare(newValue, "") == 0)
                resetValue = true;

            if (c.planLookup != null)
            {
                c.planLookup.Dispose();
                c.planLookup = null;
            }

            if (resetValue)
                c.szPlan = null;

            else
                c.szPlan = newValue;

            c.currentPackageset = null;
            c.szSchema = null;
            c.currentPackagePath = null;

            if (c.szPlan != null)
            {
                if (LoadPathOrPlan(c, BINDMODE.USEPLAN) < 0)
                {
                    this.errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                    return;
                }

                resetDBRMLookup(c); // set search to either plan or neither
            }
        }


        /// <summary>
        /// Rebuilds the package path from a comma- or blank-separated list. Quotes become blanks
        /// and the text is split on '=', ',' and spaces. CURRENT PACKAGE inserts the existing
        /// package path, and CURRENT followed by any other word inserts currentPath. USER or
        /// SESSION_USER insert the Windows account name, and any other word is added quoted by
        /// AddToPath. An empty value clears the path, so resetDBRMLookup falls back to packageset
        /// or plan.
        /// </summary>
        public void setCurrentPackagePath(Connection c, string newValue)
        {
            bool resetValue = false;
            StringBuilder sb = new StringBuilder();
            char[] delimiters = new char[] { '=', ',', ' ' };

            newValue = newValue.Replace('\'', ' ').Trim();

            if (string.Compare(newValue, "") == 0)
                resetValue = true;

            string[] side = newValue.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            // The old path is read during this loop, before it is overwritten below. For example,
            // with a path of "A" and newValue 'B', CURRENT PACKAGE, the tokens B, CURRENT and
            // PACKAGE give "B","A".
            for (int i = 0; i < side.Length; i++)
            {
                if (string.Compare(side[i].ToUpper(), "CURRENT") == 0)
                {
                    // i is advanced so that the word after CURRENT is used here and not added as a
                    // path entry of its own.
                    i++;
                    if (string.Compare(side[i].ToUpper(), "PACKAGE") == 0)
                    {
                        if (sb.Length > 0 && !string.IsNullOrEmpty(c.currentPackagePath))
                            sb.Append(",");
                        sb.Append(c.currentPackagePath);
                    }
                    else
                    {
                        if (sb.Length > 0 && !string.IsNullOrEmpty(c.currentPath))
                            sb.Append(",");
                        sb.Append(c.currentPath);
                    }
                }
                else
                    if (string.Compare(side[i].ToUpper(), "USER") == 0 || string.Compare(side[i].ToUpper(), "SESSION_USER") == 0)
                        AddToPath(sb, WindowsIdentity.GetCurrent().Name);
                else
                    AddToPath(sb, side[i]);
            }

            // Now done with previous setting

            if (c.pathLookup != null)
            {
                c.pathLookup.Dispose();
                c.pathLookup = null;
            }

            if (resetValue)
                c.currentPackagePath = null;

            else
            {
                c.currentPackagePath = sb.ToString();
                // A path the procedure does not recognise records -19808 and returns before
                // resetDBRMLookup. The new path string has already been stored at that point.
                if (c.currentPackagePath != null && LoadPathOrPlan(c, BINDMODE.USEPATH) < 0)
                {
                    this.errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                    return;
                }
            }

            resetDBRMLookup(c); // set search to either path, plan or neither
        }




        /// <summary>
        /// Appends one entry to a comma-separated path, wrapping it in double quotes unless it
        /// already starts with one. With "A" already in sb, adding B gives "A","B", and adding "C"
        /// keeps its existing quotes.
        /// </summary>
        public void AddToPath(StringBuilder sb, string a)
        {
            if (sb.Length > 0)
                sb.Append(",");

            // Only If the sqid starts with " then leave alone else quote
            if (a.StartsWith("\""))
                sb.Append(a);

            else
            {
                // db2 will upper case for us.
                sb.Append("\"");
                sb.Append(a);
                sb.Append("\"");
            }
        }


        /// <summary>
        /// Checks SQL text against the current connection and returns SQLCode. On Oracle, DROP
        /// returns 0 unchecked. SELECT, INSERT, UPDATE, DELETE, MERGE and CREATE run as EXPLAIN
        /// PLAN with parameters replaced in the text. Everything else is opened with
        /// CommandBehavior.SchemaOnly. The temporary statement is created under PROGID, 0, 0 with
        /// SQLDAs[1]. On both the success and failure paths it is removed again and the transaction
        /// is rolled back.
        /// </summary>
        public int SyntaxCheck(string hasParams, string sourcecode)
        {
            bool oracleDML = false;
            Statement stmt1 = null;
            IDataReader dbReader = null;
            try
            {
                this.errorHandler.Reset();

                if (this.currentConnection == null)
                    throw new Exception(this.errorHandler.MsgLookup.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL"));

                if (this.currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    string sql = sourcecode.ToUpper().Trim();

                    // Ignore DROP since we'd need to clean up after EXPLAIN PLAN
                    if (sql.StartsWith("DROP"))
                        return 0;

                    if (sql.StartsWith("SELECT") || sql.StartsWith("INSERT") ||
                        sql.StartsWith("UPDATE") || sql.StartsWith("DELETE") ||
                        sql.StartsWith("MERGE") || sql.StartsWith("CREATE"))

                    {
                        oracleDML = true;
                        // EXPLAIN PLAN parses the statement without running it, but it writes rows
                        // to the plan table, which the later rollback discards.
                        sourcecode = "explain plan for " + sourcecode;
                        sourcecode = this.replaceParams(sourcecode, 1);
                    }
                }

                stmt1 = this.currentConnection.CreateStatement(StatementType.singleton, sourcecode, "PROGID", 0, 0, 0, this.SQLDAs[1]);
                // Parameters are bound from SQLDAs[1] only when the caller passes "Y"; the Oracle
                // EXPLAIN form has them replaced in the text instead.
                if (hasParams == "Y" && !oracleDML)
                    stmt1.BindParameters(this.SQLDAs[1], this.currentConnection.NamedParams, this.currentConnection.ParamPrefix);
                if (this.currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    // The EXPLAIN PLAN statement has to execute fully to be checked, so SchemaOnly
                    // is not used for it.
                    if (oracleDML)
                        dbReader = stmt1.cmd.ExecuteReader();
                    else
                        dbReader = stmt1.cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                }
                else
                    dbReader = stmt1.cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                if (!oracleDML)
                {
                    int x = dbReader.FieldCount;
                    int y = dbReader.RecordsAffected;
                }

                // Each cleanup step has its own try, so one failure does not skip the steps after
                // it.
                if (!dbReader.IsClosed)
                    dbReader.Close();
                try
                {
                    stmt1.cmd.Cancel();
                }
                catch (Exception e)
                {
                    string error = e.Message;
                }
                try
                {
                    stmt1.cmd.Dispose();
                }
                catch (Exception e)
                {
                    string error = e.Message;
                }
                try
                {
                    stmt1.Close();
                }
                catch (Exception e)
                {
                    string error = e.Message;
                }

                // Removed with the same key values that CreateStatement was given.
                this.currentConnection.RemoveStatement("PROGID", 0, 0);
                try
                {
                    // The rollback undoes anything the check left in the transaction; errors from
                    // the rollback itself are ignored.
                    this.currentConnection.RollbackTransaction(true,this.errorHandler);
                }
                catch (Exception e)
                {
                    string error = e.Message;
                }
            }

            catch (Exception e)
            {
                // The error goes to ErrorHandler.ProcessException before cleanup, and any failures
                // during cleanup are swallowed.
                ErrorHandler.ProcessException(e);
                try
                {
                    if (dbReader != null && !dbReader.IsClosed)
                        dbReader.Close();
                    if (stmt1 != null)
                    {
                        stmt1.cmd.Dispose();
                        stmt1.Close();
                    }
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
                if (this.currentConnection != null)
                {
                    this.currentConnection.RemoveStatement("PROGID", 0, 0);
                    this.currentConnection.RollbackTransaction(true,this.errorHandler);
                }
            }

            return this.SQLCode;
        }

        /// <summary>
        /// Runs one non-query statement on the current connection, commits it, and returns SQLCode.
        /// Pending work is committed before the error state is reset, so only this statement's
        /// outcome is reported. A failure is passed to ErrorHandler.ProcessException and rolled
        /// back. On both paths the temporary PROGID statement is removed afterwards.
        /// </summary>
        public int ExecuteSQL(string sourcecode)
        {
            try
            {
                this.currentConnection.CommitTransaction(true, this.errorHandler);
                this.errorHandler.Reset();
                sourcecode = sourcecode.Trim();
                if (this.currentConnection == null)
                    throw new Exception(this.errorHandler.MsgLookup.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL"));

                Statement stmt1 = this.currentConnection.CreateStatement(StatementType.nonQuery, sourcecode, "PROGID", 0, 0, 0, this.SQLDAs[1]);
                stmt1.cmd.ExecuteNonQuery();

                try
                {
                    this.currentConnection.CommitTransaction(true, this.errorHandler);
                }
                catch (Exception e)
                {
                    string msg = e.Message;
                    // Ignore any error. Can't rollback immediately after a commit
                }
            }

            catch (Exception e)
            {
                ErrorHandler.ProcessException(e);
                if (this.currentConnection != null)
                    this.currentConnection.RollbackTransaction(true, this.errorHandler);
            }

            if (this.currentConnection != null)
                this.currentConnection.RemoveStatement("PROGID", 0, 0);
            return this.SQLCode;
        }

        /// <summary>
        /// Detaches the wrapper whose dbConnection is the same object as Connection, telling Unbind
        /// whether NIST or ANSI-92 behaviour is on. The loop breaks right after Remove, because
        /// enumerating a Dictionary further after changing it throws. No connection is current
        /// afterwards, even if the unbound one was not current. A null or unknown connection
        /// changes nothing.
        /// </summary>
        public void UnBind(DbConnection Connection)
        {
            if (Connection != null)
            {
                foreach (Connection c in this.connections.Values)
                {
                    if (c.dbConnection == Connection)
                    {
                        this.connections.Remove(c.Name);
                        c.Unbind(this.nist || this.ansi92, this.errorHandler);
                        this.currentConnection = null;
                        this.currentConName = "";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Makes current the wrapper of the given DbConnection, matched by reference. A null or
        /// unregistered connection leaves no connection current.
        /// </summary>
        public void SwitchEsConnection(DbConnection conn, object[] args)
        {
            if (conn == null)
            {
                this.currentConnection = null;
                this.currentConName = "";
                return;
            }
            foreach (Connection c in this.connections.Values)
            {
                if (c.dbConnection == conn)
                {
                    this.currentConnection = c;
                    this.currentConName = c.name;
                    return;
                }
            }

            this.currentConnection = null;
            this.currentConName = "";
        }

        // Called at process termination:
        // -- to close the connection to the mainframe 
        // -- to release all resources 
        internal void rtsCleanup()
        {

            // Connections whose init_setting is 'P' are rolled back before they are closed. Every
            // connection is closed, and the dictionary is cleared only after the loop.
            foreach (Connection c in this.connections.Values)
            {
                if (c.init_setting == 'P')
                    c.RollbackTransaction(false, errorHandler);
                c.Close(errorHandler);
            }

            this.connections.Clear();
            this.currentConnection = null;
            this.currentConName = "";
        }


        public enum REGION_TYPE
        {
            CICS,
            JCL,
            IMS,
            Unknown,
            NotRunningUnderES
        };

        internal enum EBCDIC_Mode
        {
            convert_EBCDIC_to_ASCII,
            convert_ASCII_to_EBCDIC,
            convert_EBCDIC_to_ASCII_fixed,
            convert_ASCII_to_EBCDIC_fixed,
            convert_DBCS_EBCDIC_to_DBCS_PC,
            convert_DBCS_PC_to_DBCS_EBCDIC
        };
    }
}
