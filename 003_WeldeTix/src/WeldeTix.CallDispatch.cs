/*
 * Dispatches one embedded-SQL runtime request, chosen by call_type, against the current connection
 * and reports the outcome through errorHandler instead of a return value. Before the main switch
 * it bumps the connection stamp, honours abortStatement, runs pending temp-table cleanup, clears
 * or keeps diagnostics and, when UsingES is set and no connection exists, binds one from
 * CICSXType's GetConnection member. Call types at or above SQLA_TYPE_ADO_BEGIN go to adoxcall. In
 * MAINFRAME DBRM mode the member is resolved, and when CheckPlan returns 1 the SQL text is
 * rewritten into a "{call ...}" procedure call, which may turn the request into SQLA_EXECSP. The
 * switch then finds, creates, executes, fetches, closes or removes Statement objects keyed by
 * (currentProg, currentObject, usSection), and stores statementForData and closeOnStop.
 */
using System;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;
using QuabeVex.COBOL.SqlSQLParserInterface;
using System.Text;
using System.Transactions;
using Microsoft.Win32;

//
//  WeldeTix class
//

namespace WeldeTix
{
    public partial class WeldeTix
    {
        /// <summary>
        /// call_type picks the branch, usSection is the third part of the statement key, and the
        /// two sqlda ids index SQLDAs. Many branches treat an id of 0 as "no descriptor" by testing
        /// it against 0, but SQLDAs[0] is still read whenever an id is 0. Nothing is returned:
        /// every outcome is left in errorHandler, in SQLCode, or in fields such as
        /// statementForData, closeOnStop, lastCall and firstTime.
        /// </summary>
        public void sqlxcall(short call_type, short usSection, short input_sqlda_id, short output_sqlda_id)
        {
            // The stamp grows on every call that has a connection, including calls that return at
            // once because abortStatement is set. A temp table created further down records the
            // stamp value it was created under.
            if (currentConnection != null)
                currentConnection.stamp++;

            // This return comes after the stamp bump but before diagnostics are cleared, so the
            // SQLCODE and diagnostics from the previous call stay as they were.
            if (abortStatement)
            {
                return;
            }

            // Cleanup flagged on the connection runs once, at the start of the next call, before
            // that call does any work. Clearing the flag right after stops the same rollback
            // actions from repeating on the calls that follow.
            if (currentConnection != null && currentConnection.needGttCleanup)
            {
                doGttRollbackActions();
                currentConnection.needGttCleanup = false;
            }

            // Diagnostics, diagRowCount and the error state are wiped only when
            // checkAndClearDiagnostics was set and this call is not GET DIAGNOSTICS. In every
            // other case the current code is pushed instead, so a GET DIAGNOSTICS request still
            // sees what the previous statement left behind.
            if (call_type != SQLA_GET_DIAGNOSTICS && checkAndClearDiagnostics)
            {
                diagRowCount = 0;
                ErrorHandler.diagnostics.Clear();
                ErrorHandler.Reset();
            }
            else
                errorHandler.PushSqlCode();

            // The flag is cleared on every call, so a clear that was asked for happens at most
            // once, on the first call after the flag was set.
            checkAndClearDiagnostics = false;

            // This text can be replaced further down by doAt, by the generated procedure call, or
            // by replaceParams in the branches that substitute host variables.
            String sqlText = getSQLText();
            // The counter skips the two values starting at SQLA_CURSORID, the three starting at
            // SQLA_TYPE_FORUSEDONNEXT and SQLA_FORUSEDONNEXT_DB2. The range tests depend on those
            // constants being numbered in a row. The execute branches read the counter: when
            // procob is set and the count is below 2, they clear the row counts.
            if ((call_type < SQLA_CURSORID || call_type > SQLA_CURSORID + 1) &&
                (call_type < SQLA_TYPE_FORUSEDONNEXT || call_type > SQLA_TYPE_FORUSEDONNEXT + 2) &&
                call_type != SQLA_FORUSEDONNEXT_DB2)
                xCallIterationCount++;

            // Both descriptors are looked up before dispatch. inSqlDA is also what the singleton
            // and ref-cursor Fetch calls receive, and outSqlDA is passed only to doFetch.
            SQLDA inSqlDA = SQLDAs[input_sqlda_id];
            SQLDA outSqlDA = SQLDAs[output_sqlda_id];
            DbConnection esDBConnection;
            DbTransaction esCurrentTransaction;
            String pkgPathSetting;
            // This branch applies only when UsingES is set and no connection is current. The
            // connection comes from the CICSX instance, and no transaction is passed along with
            // it.
            if (UsingES && currentConnection == null)
            {
                esDBConnection = null;
                esCurrentTransaction = null;
                pkgPathSetting = null;
                // Without a loaded CICSX assembly there is no way to get a connection, so -19709
                // is reported and the call ends before any SQL work.
                if (CICSXAssembly == null)
                {
                    errorHandler.setSQLError(-19709, "IM001", "IDS_SQL_MSG_E709");
                    return;
                }
                // The routine value is passed as the only argument to GetConnection, which is
                // called through reflection. A non-null result is cast to DbConnection inside the
                // try block, so a failed cast falls into the same catch as a failed invoke.
                if (esGetUserSqlConnectionRtn != null)
                {
                    try
                    {
                        object obj;
                        Object[] argValues = new Object[1];
                        argValues[0] = esGetUserSqlConnectionRtn;
                        obj = CICSXType.InvokeMember(
                                "GetConnection",
                                BindingFlags.InvokeMethod,
                                null,
                                CICSXInstance,
                                argValues);
                        if (obj != null)
                            esDBConnection = (DbConnection)obj;
                    }
                    catch (Exception)
                    {
                        String msg = "";
                        msg = String.Format(
                            errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E708"),
                            this.ES_RegionName);
                        errorHandler.setSQLError(
                            -19708,
                            "IM001",
                            msg);
                        return;
                    }
                }

                // A null routine and a call that returned null both end here with the same -19708
                // error, so no connection is bound and the dispatch stops.
                if (esDBConnection == null)
                {
                    {
                        String msg = "";
                        msg = String.Format(
                            errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E708"),
                            this.ES_RegionName);
                        errorHandler.setSQLError(
                        -19708,
                        "IM001",
                        msg);
                        return;
                    }
                }

                // The second entry of ES_Properties is taken as the connection name. The
                // esqlversion test is a char comparison, so any version character from '3' upward
                // makes the name uppercase. This keeps it matching how names are stored for later
                // connection lookups.
                string conName = (string)(ES_Properties[1]);
                // conName has to be same case as what is inside SQL.
                // Upper case and lower case preprocessor setting still
                // applies only to embedded SQL tokens inside SQLCA.
                // If the name doesn't have to be quoted, we need the name to be in all upper case.
                if (esqlversion >= '3')
                {
                    conName = conName.ToUpper();
                }
                // The connection is bound with a null transaction, the current autocommit setting
                // and Unspecified isolation. It becomes current and is stored under conName only
                // when BindConnection returns a connection and SQLCode is not negative.
                Connection newCon = Connection.BindConnection(
                    conName,
                    esDBConnection,
                    esCurrentTransaction,
                    autocommit,
                    System.Data.IsolationLevel.Unspecified,
                    true,
                    this);
                if (newCon != null && errorHandler.SQLCode >= 0)
                {
                    connections.Add(conName, newCon);
                    currentConnection = newCon;
                    currentConName = conName;
                }
                // Only one setting is applied, tried in a fixed order: package path first, then
                // package set, then application plan. For each one a non-empty ES_ property wins
                // over its environment variable, and the next kind is tried only when the previous
                // value is still null. For example, ES_PackagePath "" plus ES_DB_PACKAGE_PATH
                // unset falls through to the package set.
                if (usedbrm == USEDBRM.MAINFRAME && UsingES)
                {
                    // encode does not use package path, packageset or application plan
                    if (ES_PackagePath != "")
                    {
                        pkgPathSetting = ES_PackagePath;
                    }
                    else
                    {
                        pkgPathSetting = Environment.GetEnvironmentVariable(
                            "ES_DB_PACKAGE_PATH");
                    }
                    if (pkgPathSetting != null)
                    {
                        setCurrentPackagePath(newCon, pkgPathSetting);
                    }
                    else
                    {
                        if (ES_PackageSet != "")
                        {
                            pkgPathSetting = ES_PackageSet;
                        }
                        else
                        {
                            pkgPathSetting = Environment.GetEnvironmentVariable(
                                "ES_DB_PACKAGESET");
                        }
                        if (pkgPathSetting != null)
                        {
                            setCurrentPackageset(newCon, pkgPathSetting);
                        }
                        else
                        {
                            if (ES_ApplicationPlan != "")
                            {
                                pkgPathSetting = ES_ApplicationPlan;
                            }
                            else
                            {
                                pkgPathSetting = Environment.GetEnvironmentVariable(
                                    "ES_DB_APPLICATION_PLAN");
                            }
                            if (pkgPathSetting != null)
                            {
                                setApplicationPlan(newCon, pkgPathSetting);
                            }
                        }
                    }
                }
            }
            else if (currentConnection == null)
            {
                if (connections.Count > 0 && currentConName != null && currentConName.Length > 0)
                {
                    currentConnection = connections[currentConName];
                }
            }

            // These are recorded before any branch. The rewrite further down may overwrite
            // lastCall, and the SQLA_EXECSP branch reads it to tell an SQLID query apart from a
            // real procedure call.
            lastSection = usSection;
            lastCall = call_type;

            /* ADO.NET Interface */
            if (call_type >= SQLA_TYPE_ADO_BEGIN)
            {
                adoxcall(call_type, usSection, input_sqlda_id, output_sqlda_id);
                return ;
            }

            // AT DATABASE processing
            if (atDBFlag == true)
            {
                atDBFlag = false;
                sqlText = doAt(sqlText);
            }

            Statement s;

            // In MAINFRAME DBRM mode the connection keeps the SQL text. When pidPlanName differs
            // from the member last used on the connection, the DBRM is looked up again. It goes
            // through the plan lookup or the path lookup, depending on bindMode, and any other
            // mode falls back to setConnMemberAndToken.
            if (currentConnection != null && usedbrm == USEDBRM.MAINFRAME)
            {
                currentConnection.SQLText = sqlText;
                if (String.Compare(pidPlanName, currentConnection.member) != 0)
                {
                    // different program or plan from any previous operation on this connection
                    switch (currentConnection.bindMode)
                    {
                        case BINDMODE.USEPLAN:
                            FindDBRM(currentConnection, currentConnection.planLookup);
                            break;
                        case BINDMODE.USEPATH:
                            FindDBRM(currentConnection, currentConnection.pathLookup);
                            break;
                        default:
                            setConnMemberAndToken(currentConnection);
                            break;
                    }
                }
                // currentProg is the first part of every FindStatement, CreateStatement and
                // RemoveStatement key below. With a package-set binding, this call's statements
                // are therefore stored under the program name with the trimmed schema appended.
                if (currentConnection.szSchema != null && currentConnection.bindMode == BINDMODE.USEPACKAGESET)
                {
                    currentProg += currentConnection.szSchema.TrimEnd();
                }
                // rc starts at 0, so call types not listed below never trigger the rewrite.
                // PREPARE only checks that CheckPlan is not negative and discards the value, so it
                // is never rewritten. Any negative CheckPlan result reports -19808, drops
                // pendingCursorOptions and ends the call.
                short rc = 0;
                switch (call_type)
                {
                    case SQLA_PREPARE:
                        if (CheckPlan(currentConnection) < 0)
                        {
                            errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                            pendingCursorOptions = null;
                            return;
                        }
                        break;
                    case SQLA_OPEN_WITH_RETURN:
                    case SQLA_OPEN_WITH_HOLD:
                    case SQLA_OPEN:
                    case SQLA_FETCH:
                    case SQLA_CURRENT:
                    case SQLA_INSERT_NON_ATOMIC:
                    case SQLA_TYPE_SET_HOSTVAR_SQLID:
                        rc = CheckPlan(currentConnection);
                        if (rc < 0)
                        {
                            errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                            pendingCursorOptions = null;
                            return;
                        }
                        break;
                    default:
                        // leave other SQL requests alone for now
                        break;

                }
                // When rc is 1, the request becomes a call to a procedure named from the schema,
                // member, connection token and section, with one "?" marker per input host
                // variable. For example, schema "SCH  ", member "PGM1 ", token "TK", section 5 and
                // an input SQLDA with sqld 2 give "{call SCH.[PGM1TK$5] (?,?)}". Any pending
                // cursor options text comes in front of it.
                if (rc == 1)
                {

                    // create "call" statement that is equivalent to an Operation for DBRM of RunUnit Term Mode
                    //
                    StringBuilder sb = new StringBuilder();
                    // All three name parts are needed to build the procedure name. If any is null,
                    // the request fails with -19808 and the pending cursor options are dropped.
                    if (currentConnection.szSchema == null || currentConnection.szMember == null || currentConnection.conToken == null)
                    {
                        errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                        pendingCursorOptions = null;
                        return;
                    }
                    if (pendingCursorOptions != null)
                            sb.Append(pendingCursorOptions);
                    sb.Append("{call ");
                    sb.Append(currentConnection.szSchema.TrimEnd());
                    sb.Append(".[");
                    sb.Append(currentConnection.szMember.TrimEnd());
                    sb.Append(currentConnection.conToken.TrimEnd());
                    sb.Append("$");
                    sb.Append(usSection.ToString());
                    sb.Append("]");
                    // SQLA_CURRENT gets one more marker after the input markers. It is ",?" when
                    // input_sqlda_id is above 0, or a bare "?" when SQLDAs[0] is used. For
                    // example, id 0 with sqld 0 yields " (?)".
                    if (SQLDAs[input_sqlda_id] != null)
                    {
                        sb.Append(" (");
                        for (int idx = 0; idx < SQLDAs[input_sqlda_id].sqld; idx++)
                        {
                            if (idx > 0)
                                sb.Append(",");
                            sb.Append("?");
                        }
                        if (call_type == SQLA_CURRENT)
                        {
                            if (input_sqlda_id > 0)
                                sb.Append(",?");
                            else
                            {
                                sb.Append("?");
                            }
                        }
                        sb.Append(")");
                    }
                    else
                    {
                        if (call_type == SQLA_CURRENT)
                        {
                            sb.Append("?");
                        }
                    }
                    sb.Append("}");
                    sqlText = sb.ToString();
                    // This flag tells the SQLA_EXECSP branch that the text was generated here. In
                    // MAINFRAME dialect, together with an output SQLDA, it makes the procedure
                    // call a singleton.
                    sqlStatementReplaced = true;
                    // rc can be 1 only for the call types in the second list above. The OPEN,
                    // FETCH and non-atomic INSERT kinds keep their call_type and run the generated
                    // text through their own branch. SQLA_CURRENT and SQLA_TYPE_SET_HOSTVAR_SQLID
                    // become SQLA_EXECSP, and lastCall keeps which request it really was.
                    switch (call_type)
                    {
                        case SQLA_OPEN_WITH_RETURN:
                        case SQLA_OPEN_WITH_HOLD:
                        case SQLA_OPEN:
                        case SQLA_FETCH:
                        case SQLA_INSERT_NON_ATOMIC:
                            break;
                        default:
                            // for all of these - just call the procedure
                            // SQLA_SINGLETON_RETURNING
                            // SQLA_CURRENT
                            // for SQLA_CURRENT, we'll call procedure and do fetch
                            if (call_type == SQLA_TYPE_SET_HOSTVAR_SQLID)
                                lastCall = SQLA_TYPE_SET_HOSTVAR_SQLID;
                            else
                            if (call_type == SQLA_CURRENT)
                                lastCall = SQLA_CURRENT;
                            else
                                lastCall = SQLA_EXECSP;  // last call was single step open with stored procedure
                            call_type = SQLA_EXECSP;
                            break;
                    }
                    // The pending options are used by at most one rewrite, then cleared.
                    pendingCursorOptions = null;
                   
                }
            }

            // firstTime is true only when a connection exists and no statement is yet registered
            // under this key. If the lookup throws, firstTime counts as false. CLOSE and the
            // execute error path use firstTime to decide whether to drop a failed statement.
            try {
                if (currentConnection == null) {
                    firstTime = false;
                } else {
                /* Check to see if a previous statement was initialized, and set the firstTime */
                /* to true if it was not initialized.  Otherwise set it to false.              */
                    if ((s = currentConnection.FindStatement(currentProg, currentObject, usSection)) == null) {
                        firstTime = true;
                    } else {
                        firstTime = false;
                    }
                }
            } catch (Exception) {
                firstTime = false;
            }

            int i;
            switch (call_type) {
                
                // AT DATABASE only sets a flag. The database clause is applied to the text of the
                // next call, through doAt near the top of the method.
                case SQLA_ATDB:
                    atDBFlag = true;
                    break;

                // Every call type in this list is reported as not implemented with -20000.
                // SQLA_TERM uses the same message key but sets SQLCODE 0, so it ends without an
                // error.
                case SQLA_EMIT:
                case SQLA_BIND:
                case SQLA_RTREE:
                case SQLA_SQLCA:
                case SQLA_FORWARD:
                case SQLA_IMMED:
                case SQLA_GETLITLEN:
                case SQLA_GETSTRLIT:
                case SQLA_SQLDA_BLOCK:
                case SQLA_SQLDA_GETSIZE:
                case SQLA_SQLDA_BIND:
                case SQLA_SQLDA_FETCH:
                case SQLA_SQLDA_CURSOR:
                case SQLA_SQLDA_MAP:
                case SQLA_SQLDA_SETLENGTH:
                case SQLA_TYPE_ALLOCSQLDA:       // new call for SQLDA api
                case SQLA_TYPE_USESQLDA:         // new call for SQLDA api
                case SQLA_TYPE_GETSQLDA:         // new call for SQLDA api
                case SQLA_TYPE_FETCH_USING:      // new call for SQLDA api
                case SQLA_TYPE_GETSQType:          // new call for SQLDA api
                case SQLA_TYPE_GETSQLDatasize:
                case SQLA_TYPE_GETSQName:
                case SQLA_TYPE_SQLDA_SAVE_REF:
                case SQLA_TYPE_FILE:               // file declaration
                    errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
                    break;
                case SQLA_TERM:
                    errorHandler.setSQLError(0, "IM001", "IDS_ODBC_NOTIMP");
                    break;
                // When an input SQLDA is given, host variables are substituted into the text
                // before it is handed on. SET DIRECTIVE and GET DIAGNOSTICS below follow the same
                // pattern.
                case SQLA_SET_OPTION:
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    doSetOption(sqlText);
                    break;
                case SQLA_TYPE_SET_DIRECTIVE:
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    doSetDirective(sqlText);
                    break;
                case SQLA_GET_DIAGNOSTICS:
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    doGetDiagnostics(sqlText);
                    break;

                /* Call the implementation routine for each API */
                case SQLA_CLOSE:
                // CLOSE fails with -19519 and SQLSTATE 24000 when no statement exists for the
                // section or when it is already closed. The flag passed to Close tells whether
                // this is the WITH RETURN variant.
                case SQLA_CLOSE_WITH_RETURN:
                    if (currentConnection == null) {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if ((s = currentConnection.FindStatement(currentProg, currentObject, usSection)) == null) {
                        errorHandler.setSQLError(-19519, "24000", "IDS_SQL_MSG_E519");
                        break;
                    }
                    if (s.closed) {
                        errorHandler.setSQLError(-19519, "24000", "IDS_SQL_MSG_E519");
                        break;
                    }
                    // definable by server - if close cursor will close all cursors
                    // for a connection
                    s.Close(call_type == SQLA_CLOSE_WITH_RETURN);
                    // After the close, a statement of type allocatedCursor is removed. Other
                    // closed statements stay registered, so a later OPEN of the same section finds
                    // and reuses them rather than creating them again.
                    if ((SQLCode < 0 && firstTime) || s.statType == StatementType.allocatedCursor) {
                        currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                    }
                    break;

                case SQLA_COMMIT:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // Commit is refused with -19984 on an ES connection whose region type is SQR.
                    if (currentConnection != null && currentConnection.isEsConnection && ES_RegionType == (int)ES_CONN_TYPE.SQR)
                    {
                        errorHandler.setSQLError(-19984, "IM001", "IDS_SQL_MSG_E984");
                        break;
                    }
                    // if procob and dynamicrules is B, we could commit a 
                    // txn we didn't start, but the next call to dosql will
                    // restart it
                    doGttCommitActions();
                    doCommit(sqlText);
                    if (currentConnection != null)
                    {
                        // without holdoption, all temp tables survive
                        foreach (TempTable tt in currentConnection.tempTables.Values)
                        {
                            tt.doNotDropOnRollback = true;
                        }
                    }
                    break;

                case SQLA_ROLLBACK:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // ROLLBACK is refused on an SQR ES connection in the same way as COMMIT. Here
                    // the temp-table rollback actions run after doRollback, the opposite order
                    // from COMMIT.
                    if (currentConnection != null && currentConnection.isEsConnection && ES_RegionType == (int)ES_CONN_TYPE.SQR)
                    {
                        errorHandler.setSQLError(-19984, "IM001", "IDS_SQL_MSG_E984");
                        break;
                    }
                    doRollback(sqlText);
                    if (currentConnection != null)
                    {
                        doGttRollbackActions();
                    }
                    break;

                case SQLA_SAVEPOINT:
                case SQLA_SAVEPOINTUNIQUE:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // The savepoint text is passed whole. The call type alone decides whether the
                    // savepoint is Unique or NonUnique.
                    if (call_type == SQLA_SAVEPOINTUNIQUE)
                        currentConnection.setNamedSavepoint(sqlText, Connection.spType.Unique);
                    else // SQLA_SAVEPOINT
                        currentConnection.setNamedSavepoint(sqlText, Connection.spType.NonUnique);
                    break;
                case SQLA_ROLLBACK_SAVEPOINT:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // Trailing spaces and newlines are trimmed so the name matches the stored
                    // savepoint. RELEASE below passes its text untrimmed.
                    sqlText = sqlText.TrimEnd(' ', '\n');
                    currentConnection.rollbackToNamedSavepoint(sqlText);
                    break;

                case SQLA_RELEASE_SAVEPOINT:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    currentConnection.releaseSavepoint(sqlText);
                    break;

                case SQLA_TYPE_EXPLICITCONNECT:
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    // A new connection becomes current only when CreateConnection returns one. It
                    // then takes the current init_setting. If the connect fails, the previous
                    // current connection stays.
                    Connection con = CreateConnection(sqlText);
                    if (con != null)
                    {
                        currentConnection = con;
                        currentConnection.init_setting = init_setting;
                    }
                    break;

                case SQLA_TYPE_RELEASE:
                    // Unlike the other branches, RELEASE substitutes parameters even when
                    // input_sqlda_id is 0.
                    sqlText = replaceParams(sqlText, input_sqlda_id);
                    doDisconnect(sqlText);
                    break;

                // BEGIN, SET AUTOCOMMIT and SET ISOLATION pass the raw text straight to their
                // handlers, without host-variable substitution.
                case SQLA_TYPE_BEGIN:
                    doBeginTransaction(sqlText);
                    break;

                case SQLA_TYPE_SET_AUTOCOMMIT:
                    doAutoCommit(sqlText);
                    break;

                case SQLA_TYPE_SET_ISOLATION:
                    doSetIsolation(sqlText);
                    break;

                case SQLA_EXECSP:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // A rewritten SET HOST VARIABLE = CURRENT SQLID arrives here with lastCall set
                    // by the rewrite. When the connection already holds an SQLID, that value is
                    // returned and nothing runs on the server. It goes in as a fresh SQLParam at
                    // index 0 of the output SQLDA, which is then marked as holding its own data.
                    if (lastCall == SQLA_TYPE_SET_HOSTVAR_SQLID
                            && currentConnection.currentSqlId.Length != 0)
                    {
                        string sqlId = null;
                        sqlId = currentConnection.currentSqlId;
                        if (output_sqlda_id > 0)
                        {
                            if (sqlId == null)
                                sqlId = " ";
                            SQLParam sqlParam;
                            SQLDA tmpSqlda;
                            tmpSqlda = SQLDAs[output_sqlda_id];
                            sqlParam = new SQLParam();
                            sqlParam.sqldata = sqlId;
                            tmpSqlda.SQLParams[0] = sqlParam;
                            tmpSqlda.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;
                        }
                        break;
                    }
                    // The first input host variable is taken as the candidate procedure name, but
                    // only when an input SQLDA is given and it has room for at least one variable.
                    // Otherwise the candidate is cleared.
                    if (input_sqlda_id != 0 && SQLDAs[input_sqlda_id].sqln > 0)
                    {
                        prospectiveProcname = SQLDAs[input_sqlda_id].SQLParams[0].sqldata;
                    }
                    else
                    {
                        prospectiveProcname = null;
                    }

                    // statement could already exist if there are saved cursors from previous run if for a stored procedure
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    if (s == null) {
                        s = currentConnection.CreateStatement(StatementType.procedureCall, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);

                    } else if (s.procNameParam >= 0) {
                        // we're resetting procname - locators don't exist yet - so clear them
                        // clear out saved cursors as well
                        s.locators.Clear();
                        currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                        s = currentConnection.CreateStatement(StatementType.procedureCall, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                    }

                    if (s == null) {
                        break;
                    }
                    if (s.cmd == null) {
                            currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                            s = currentConnection.CreateStatement(StatementType.procedureCall, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                    }

                    // When binding fails, the statement is recorded in closeOnStop and is not
                    // executed.
                    s.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix);

                    if (SQLCode < 0)
                    {
                        closeOnStop = s;
                        break;
                    }
                    // A generated procedure call with an output SQLDA and no cursor name is
                    // treated as a singleton. This is what triggers the one-row fetch after
                    // execution.
                    if (dialect == DIALECT.MAINFRAME)
                    {
                        if (sqlStatementReplaced && output_sqlda_id > 0 &&
                            s.statType == StatementType.procedureCall &&
                            s.cursorName == null)
                        {
                            s.isSingleton = true;
                        }
                    }
                    // Inside SqlClr the session is pushed before Execute and popped after it, so
                    // Execute runs with this instance as the active session. The procedure always
                    // runs read-only and forward-only.
                    if (runningInSqlClr)
                    {
                        GetRts.PushSession(this);
                    }
                    s.Execute(StatementConcurrency.SQL_CONCUR_READ_ONLY, StatementScrolloption.SQL_CURSOR_FORWARD_ONLY);
                    if (runningInSqlClr)
                    {
                        GetRts.PopSession(this);
                    }
                    if (sqlclrDisplay && !runningInSqlClr)
                    {
                        currentConnection.printDiag();
                    }

                    /*
                     * extract values from the parameters
                     */
                    String paramstring;
                    // Each message string is parsed as "prefix:number:value". The number is a
                    // 1-based parameter position, and the rest of the string becomes that
                    // parameter's value. For example, "X:2:ABC" sets Parameters[1] to "ABC", and a
                    // value may itself contain colons. The loop runs until the message source
                    // returns null, and it reads from the server side inside SqlClr and from the
                    // client side otherwise.
                    if (runningInSqlClr)
                    {
                        paramstring = currentConnection.getMessageServer();
                    }
                    else
                    {
                        paramstring = currentConnection.getMessageClient();
                    }

                    while (paramstring != null)
                    {
                        int idx1 = paramstring.IndexOf(':');
                        paramstring = paramstring.Substring(idx1 + 1);
                        idx1 = paramstring.IndexOf(':');
                        int paramNo = Int32.Parse(paramstring.Substring(0, idx1));
                        paramstring = paramstring.Substring(idx1 + 1);
                        ((SqlParameter)s.cmd.Parameters[paramNo-1]).Value = paramstring;
                        if (runningInSqlClr)
                        {
                            paramstring = currentConnection.getMessageServer();
                        }
                        else
                        {
                            paramstring = currentConnection.getMessageClient();
                        }
                    }
                    // need to bind outSqlDA if SP had outvars
                    if (output_sqlda_id != 0)
                    {
                        statementForData = s;
                        if (s.isSingleton == true)
                        {
                            s.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, "", inSqlDA);
                            if (procob)
                            {
                                s.rowsFetched = errorHandler.sqlErrD[2];
                            }
                            ++arrayCount;
                            closeOnStop = s;
                        }
                    }
                    // closeOnStop ends up pointing at the executed statement whether or not a row
                    // was fetched.
                    closeOnStop = s;
                    break;

                case SQLA_IS_PROCEDURE:
                    // The first input host variable holds a count, given as int or short. Any
                    // other type reports -19423, but the shift below still runs.
                    Object vo = inSqlDA.SQLParams[0].sqldata;
                    if (vo is int)
                    {
                        forCount = (int)vo;
                    } 
                    else if (vo is short)
                    {
                        forCount = (short)vo;
                    } else
                    {
                        errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423A");
                    }
                    // sqld is lowered only the first time doneForCorrection is still false. That
                    // flag is shared with SQLA_TYPE_FETCH_API_BEGIN, so whichever of the two runs
                    // first does the one reduction.
                    if (!doneForCorrection)
                    {
                        doneForCorrection = true;
                        inSqlDA.sqld--;  // for correction for synch varnums
                    }
                    // need to pull leading varnum off
                    for (i = 0; i < inSqlDA.sqld; i++)
                    {
                        SQLParam dest, src;
                        dest = inSqlDA.SQLParams[i];
                        src = inSqlDA.SQLParams[i+1];
                        dest.sqllen = src.sqllen;
                        dest.sqldata = src.sqldata;
                        dest.sqlnull = src.sqlnull;
                        dest.sqlnullable = src.sqlnullable;
                        dest.sqlprec = src.sqlprec;
                        dest.sqlscale = src.sqlscale;
                        dest.sqltype = src.sqltype;
                        dest.sqlcolname = null;
                    }
                    break;

                case SQLA_TYPE_FETCH_API_BEGIN:
                    // Here the count sits in the last described variable rather than the first.
                    // Hiding it only needs sqld to be lowered by one, with no shifting. Once
                    // either count path has run, this branch does nothing.
                    if (doneForCorrection)
                    {
                        break;
                    }
                    Object o = inSqlDA.SQLParams[inSqlDA.sqld - 1].sqldata;
                    if (o is int)
                    {
                        forCount = (int)o;
                    }
                    else if (o is short)
                    {
                        forCount = (short)o;
                    }
                    else
                    {
                        errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423A");
                    }
                    doneForCorrection = true;
                    inSqlDA.sqld--;  // remove varnum from description
                    break;

                case SQLA_ASSOCIATE:
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    doAssociate(sqlText);
                    break;

                case SQLA_TYPE_ALLOCATE:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // Any statement already registered for the section is closed and removed
                    // first, so doAllocate starts with a free key.
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    if (s != null) {
                        s.Close();
                        currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                    }
                    doAllocate(usSection, input_sqlda_id, sqlText);
                    break;

                case SQLA_PREPARE:
                    if (currentConnection == null) {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // PREPARE always ends with a fresh dynamicSQL statement, and any earlier
                    // statement for the section is removed first. An output SQLDA asks for a
                    // describe and makes the statement the data source.
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    if (s == null) {
                        s = currentConnection.CreateStatement(StatementType.dynamicSQL, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                    } else {
                        currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                        s = currentConnection.CreateStatement(StatementType.dynamicSQL, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                    }
                    if (output_sqlda_id != 0) {
                        s.Describe(sqlText);
                        statementForData = s;
                    }
                    break;

                case SQLA_TYPE_DESCRIBE:
                    if (currentConnection == null) {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // Describe runs only when no result metadata is cached, using the statement's
                    // stored text. A missing statement leaves statementForData unchanged and sets
                    // no error.
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    if (s != null) {
                        if (s.resultSetMetadata == null) {
                            s.Describe(s.SQLText);
                        }
                        statementForData = s;
                    }
                    break;

                case SQLA_GET_CONNECTION:
                    {
                        if (sqlText == null) {
                            errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
                            break;
                        }
                        if (input_sqlda_id != 0)
                            sqlText = replaceParams(sqlText, input_sqlda_id);
                        // The text is split on delim, and the first "=" token is found. What
                        // follows selects the value: "CURRENT CONNECTION" gives the connection
                        // name, and "CURRENT DATABASE" gives a fixed DBMS label, or OTHER for
                        // unlisted types. Both give NONE when there is no connection.
                        string[] strarr = sqlText.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                        int pos = 0;
                        string outputvar = null;
                        foreach (string s1 in strarr) {
                            if (s1 == "=")
                                break;
                            pos++;
                        }
                        if (strarr[pos] == "=")
                        {
                            pos++;
                            if (strarr[pos].ToUpper() == "CURRENT")
                            {
                                pos++;
                                if (strarr[pos].ToUpper() == "CONNECTION")
                                {
                                    if (currentConnection == null)
                                        outputvar = "NONE";
                                    else
                                        outputvar = currentConnection.name;
                                }
                                else if (strarr[pos].ToUpper() == "DATABASE")
                                {
                                    if (currentConnection == null)
                                        outputvar = "NONE";
                                    else if (currentConnection.dbmsType == DBMSType.DBMS_DB2)
                                        outputvar = "DB2";
                                    else if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                        outputvar = "SQLSERVER";
                                    else if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                                        outputvar = "ORACLE";
                                    else if (currentConnection.dbmsType == DBMSType.DBMS_Postgres)
                                        outputvar = "POSTGRESQL";
                                    else if (currentConnection.dbmsType == DBMSType.DBMS_MYSQL)
                                        outputvar = "MYSQL";
                                    else
                                        outputvar = "OTHER";
                                }
                                else
                                {
                                    // The other CURRENT keywords need a connection. A break here
                                    // leaves the whole case, so the output SQLDA is not written.
                                    // SQLID falls back to getSessionUser when no SQLID has been
                                    // set, and an unknown keyword leaves outputvar null.
                                    if (currentConnection == null)
                                    {
                                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                                        break;
                                    }
                                    if (strarr[pos].ToUpper() == "PACKAGESET")
                                        outputvar = currentConnection.currentPackageset;
                                    else if (strarr[pos].ToUpper() == "PACKAGE")
                                        outputvar = currentConnection.currentPackagePath;
                                    else if (strarr[pos].ToUpper() == "SQLID")
                                    {
                                        if (currentConnection.currentSqlId.Length != 0)
                                            outputvar = currentConnection.currentSqlId;
                                        else
                                            outputvar = currentConnection.getSessionUser();
                                    }
                                }
                            }
                            else
                            {
                                if (currentConnection == null)
                                {
                                    errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                                    break;
                                }
                                // Without CURRENT after "=", APPLICATION returns the connection's
                                // szPlan. OPTION reads one more token to pick the option to
                                // report.
                                if (strarr[pos].ToUpper() == "APPLICATION")
                                    outputvar = currentConnection.szPlan;
                                else if (strarr[pos].ToUpper() == "OPTION")
                                {
                                    pos++;
                                    switch (strarr[pos].ToUpper()) {
                                        case "DATE":
                                            // The stored option character maps to a format name. A
                                            // blank or any unlisted character gives DEFAULT, and
                                            // '3', for instance, yields "JIS". TIME below uses the
                                            // same table.
                                            switch (currentConnection.dateOption) {
                                                case ' ':
                                                    outputvar = "DEFAULT";
                                                    break;
                                                case '1':
                                                    outputvar = "USA";
                                                    break;
                                                case '2':
                                                    outputvar = "EUR";
                                                    break;
                                                case '3':
                                                    outputvar = "JIS";
                                                    break;
                                                case '4':
                                                    outputvar = "ODBC";
                                                    break;
                                                case '5':
                                                    outputvar = "EXTERNAL";
                                                    break;
                                                case '6':
                                                    outputvar = "ISO";
                                                    break;
                                                default:
                                                    outputvar = "DEFAULT";
                                                    break;
                                            } 
                                            break;
                                        case "TIME":
                                            switch (currentConnection.timeOption)
                                            {
                                                case ' ':
                                                    outputvar = "DEFAULT";
                                                    break;
                                                case '1':
                                                    outputvar = "USA";
                                                    break;
                                                case '2':
                                                    outputvar = "EUR";
                                                    break;
                                                case '3':
                                                    outputvar = "JIS";
                                                    break;
                                                case '4':
                                                    outputvar = "ODBC";
                                                    break;
                                                case '5':
                                                    outputvar = "EXTERNAL";
                                                    break;
                                                case '6':
                                                    outputvar = "ISO";
                                                    break;
                                                default:
                                                    outputvar = "DEFAULT";
                                                    break;
                                            } 
                                            break;
                                        case "DATEDELIM":
                                            // The delimiter and separator options are returned as
                                            // the text of the stored value.
                                            outputvar = currentConnection.dateDelimOption.ToString();
                                            break;
                                        case "TIMEDELIM":
                                            outputvar = currentConnection.timeDelimOption.ToString();
                                            break;
                                        case "TSTAMPSEP":
                                            outputvar = currentConnection.tstampSepOption.ToString();
                                            break;
                                        case "DETECTDATE":
                                            // A detectDateOption outside the three listed modes
                                            // leaves outputvar null, which becomes a single space
                                            // below.
                                            switch (currentConnection.detectDateOption) {
                                                case DetectDateMode.None:
                                                    outputvar = "OFF";
                                                    break;
                                                case DetectDateMode.Client:
                                                    outputvar = "CLIENT";
                                                    break;
                                                case DetectDateMode.Server:
                                                    outputvar = "SERVER";
                                                    break;
                                            }
                                            break;
                                    }

                                }
                            }
                    }
                    // The answer goes into a fresh SQLParam at index 0 of the output SQLDA. A null
                    // answer is sent as a single space, so the host variable is always overwritten
                    // when an output SQLDA is given.
                    if (output_sqlda_id > 0)
                    {
                            if (outputvar == null)
                                outputvar = " ";
                            SQLParam sqlParam;
                            SQLDA tmpSqlda;
                            tmpSqlda = SQLDAs[output_sqlda_id];
                            sqlParam = new SQLParam();
                            sqlParam.sqldata = outputvar;
                            tmpSqlda.SQLParams[0] = sqlParam;
                            tmpSqlda.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;
                        }
                    break;
                    }
                // Code to handle when host variable is used in SET statements
                case SQLA_TYPE_SET_HOSTVAR_SETLOCAL_SCHEMA:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (sqlText == null)
                    {
                        errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
                        break;
                    }
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    // The fourth token must be "=" and the fifth holds the value. If the fourth
                    // token is anything else, nothing is set and no error is reported. USER or
                    // SESSION_USER becomes the current Windows identity name, and any other value
                    // is unquoted.
                    string[] temp = sqlText.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    if (temp[3] == "=")
                    {
                        if (temp[4].ToUpper() == "USER" || temp[4].ToUpper() == "SESSION_USER")
                            sqlText = WindowsIdentity.GetCurrent().Name;
                        else
                            sqlText = UnquoteValue(temp[4]);
                        setCurrentPackageset(currentConnection, sqlText);
                    }
                    break;
                case SQLA_TYPE_SET_HOSTVAR_SETLOCAL_PATH:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (sqlText == null)
                    {
                        errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
                        break;
                    }
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    // Here "=" is expected as the fifth token. Every token after it is joined with
                    // nothing in between, so the delimiter characters are dropped, and the result
                    // is unquoted before it becomes the package path.
                    string[] temp1 = sqlText.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    if (temp1[4] == "=")
                    {
                        StringBuilder pathBuilder = new StringBuilder();
                        for (int j = 5; j < temp1.Length; j++)
                        {
                            pathBuilder.Append(temp1[j]);
                        }
                        sqlText = UnquoteValue(pathBuilder.ToString());
                        setCurrentPackagePath(currentConnection, sqlText);
                    }
                    break;
                case SQLA_TYPE_SET_HOSTVAR_SETLOCAL_APPLICATION:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (sqlText == null)
                    {
                        errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
                        break;
                    }
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    // APPLICATION parses like PATH but one token earlier: "=" is the fourth token,
                    // and the value is the joined tokens from the fifth onward.
                    string[] temp2 = sqlText.Split(delim, StringSplitOptions.RemoveEmptyEntries);
                    if (temp2[3] == "=")
                    {
                        StringBuilder planBuilder = new StringBuilder();
                        for (int j = 4; j < temp2.Length; j++)
                        {
                            planBuilder.Append(temp2[j]);
                        }
                        sqlText = UnquoteValue(planBuilder.ToString());
                        setApplicationPlan(currentConnection, sqlText);
                    }
                    break;
                case SQLA_TYPE_SET_HOSTVAR_SQLID:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // With no SQLID held on the connection, the text is run as an ordinary
                    // statement through the execute branch. Otherwise the held SQLID is written to
                    // index 0 of the output SQLDA, and nothing runs on the server.
                    if (currentConnection.currentSqlId.Length == 0)
                    {
                        goto case SQLA_EXECIMMD;
                    }
                    if (output_sqlda_id > 0)
                    {
                        string sqlId = currentConnection.currentSqlId;
                        if (sqlId == null)
                            sqlId = " ";
                        SQLParam sqlParam;
                        SQLDA tmpSqlda;
                        tmpSqlda = SQLDAs[output_sqlda_id];
                        sqlParam = new SQLParam();
                        sqlParam.sqldata = sqlId;
                        tmpSqlda.SQLParams[0] = sqlParam;
                        tmpSqlda.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;
                    }
                    break;
                case SQLA_SET_CURRENTSCHEMA_HOSTVAR:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (sqlText == null)
                    {
                        errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
                        break;
                    }
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    // The host-variable form of SET CURRENT SCHEMA is handled by
                    // doSetCurrentSqlid. The literal form below goes to doSetCurrentSchema.
                    doSetCurrentSqlid(sqlText);

                    break;
                case SQLA_SET_CURRENTSCHEMA:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (sqlText == null)
                    {
                        errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
                        break;
                    }
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    doSetCurrentSchema(sqlText);
                    break;

                case SQLA_RELEASE_ALL:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // Every statement is closed but stays registered, and the temp tables are
                    // removed. SQLID and schema are cleared and dynamicrules is set back to "B".
                    foreach (Statement statm in currentConnection.statements.Values)
                    {
                        statm.Close();
                    }
                    doGttRemoveAll();
                    currentConnection.currentSqlId = "";
                    currentConnection.currentSchema = "";
                    currentConnection.dynamicrules = "B";            /* for safety set the dynamicrules to B as RELEASE ALL makes packagepath and packageset empty */
                    break;

                case SQLA_TYPE_RELEASE_MEMORY:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // Unlike RELEASE ALL, this empties the statement dictionary after closing and
                    // disposing each statement, and clears dynamicrules. It also closes and
                    // reopens the database connection. Outside autocommit mode the transaction is
                    // reset, because the reopened connection no longer carries the old one.
                    doGttPurgeAll();
                    currentConnection.currentSqlId = "";
                    currentConnection.currentSchema = "";
                    currentConnection.dynamicrules = "";
                    foreach (Statement statm in currentConnection.statements.Values)
                    {
                        statm.Close();
                        statm.Dispose();
                    }
                    currentConnection.statements.Clear();

                    currentConnection.dbConnection.Close();
                    currentConnection.dbConnection.Open();
                    if (!currentConnection.autoCommitMode)
                        currentConnection.ResetTransaction(errorHandler);
                    break;

                case SQLA_COMMIT_ALL:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // COMMIT ALL and ROLLBACK ALL differ only in the flag given to Syncpoint: true
                    // commits, false rolls back.
                    Syncpoint(true);
                    break;

                case SQLA_ROLLBACK_ALL:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    Syncpoint(false);
                    break;

                case SQLA_TYPE_ORACLE_ALLOCOBJ:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // After the dbmsType check, AllocateOracleObject runs in either case. It gets
                    // the type from the first input host variable's COBOLType and the value from
                    // its data, and the result is stored in OracleObjectId.
                    if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
                    {
                        errorHandler.setSQLError(-19568, "IM001", "IDS_STR_NOT_ORACLE");
                    }
                    OracleObjectId = currentConnection.AllocateOracleObject((SQLDA.SQLTYPE)(inSqlDA.SQLParams[0].COBOLType), (int)inSqlDA.SQLParams[0].sqldata);
                    break;

                case SQLA_TYPE_ORACLE_FREEOBJ:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
                    {
                        errorHandler.setSQLError(-19568, "IM001", "IDS_STR_NOT_ORACLE");
                    }
                    break;

                case SQLA_TYPE_ORACLE_REFCURSDATA:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
                    {
                        errorHandler.setSQLError(-19568, "IM001", "IDS_STR_NOT_ORACLE");
                    }
                    // The first input host variable must be a pointer type. Its data is the handle
                    // used to find the cursor statement. One row is fetched into inSqlDA, and the
                    // statement becomes the data source; a missing statement sets no error.
                    if (inSqlDA.SQLParams[0].COBOLType == (short)SQLDA.SQLTYPE.APOINTER)
                    {
                        s = currentConnection.GetOracleCursorStatement((int)inSqlDA.SQLParams[0].sqldata);
                        if (s != null)
                        {
                            s.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, "", inSqlDA);
                            if (procob)
                            {
                                s.rowsFetched = errorHandler.sqlErrD[2];
                            }
                            statementForData = s;
                        }
                    }
                    else
                    {
                        errorHandler.setSQLError(-19569, "IM001", "IDS_STR_BAD_HV_TYPE");
                    }
                    break;
                case SQLA_EXECIMMD:
                case SQLA_EXECUTE:
                case SQLA_INSERT_ATOMIC:
                case SQLA_INSERT_NON_ATOMIC:
                case SQLA_INSERT_ROWSET_ATOMIC:
                case SQLA_INSERT_ROWSET_NONATOMIC:
                case SQLA_PLSQL:
                case SQLA_TYPE_EXECIMMD_USINGDESCRIPTOR:
                case SQLA_DML_RETURNING:
                case SQLA_CURRENT:
                case SQLA_ORACLE_RETURNING:
                    // Under procob the row counts are cleared only while xCallIterationCount is
                    // below 2. The SQLA_OPEN branch clears them on every call.
                    if (procob && xCallIterationCount < 2)
                    {
                        errorHandler.ClearNumRows();
                    }
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    // For a new section the statement type is chosen in this order. An output
                    // SQLDA makes it a singleton, except for PL/SQL. Otherwise EXECUTE IMMEDIATE
                    // makes it dynamic SQL, PL/SQL makes it plsql, and anything else makes it a
                    // non-query.
                    if (s == null)
                    {
                        if (output_sqlda_id != 0 && call_type != SQLA_PLSQL)
                        {
                            s = currentConnection.CreateStatement(StatementType.singleton, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                            s.isSingleton = true;
                        }
                        else if (call_type == SQLA_EXECIMMD)
                        {
                            s = currentConnection.CreateStatement(StatementType.dynamicSQL, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                        }
                        else if (call_type == SQLA_PLSQL)
                        {
                            s = currentConnection.CreateStatement(StatementType.plsql, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                        }
                        else 
                        {
                            s = currentConnection.CreateStatement(StatementType.nonQuery, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                        }
                    }
                    else if (s.SQLText != sqlText && call_type == SQLA_EXECIMMD)
                    {
                        currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                        s = currentConnection.CreateStatement(StatementType.dynamicSQL, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                    }
                    if (call_type == SQLA_INSERT_ATOMIC && s != null)
                    {
                        s.isAtomic = true;
                    }
                    if (s == null)
                    {
                        break;
                    }

                    // && binds tighter than ||, so this block runs when there is no output SQLDA
                    // (PL/SQL excepted) or when arrayCount is negative. For example, EXECUTE with
                    // output id 0 runs here. A singleton with output id 3 and arrayCount 0 skips
                    // this block and goes straight to the Fetch below.
                    if (output_sqlda_id == 0 && call_type != SQLA_PLSQL || arrayCount < 0)
                    {
                        if (call_type == SQLA_ORACLE_RETURNING)
                        {
                            s.isOracleReturning = true;
                            // The returning values start after the input values. For example, an
                            // input sqld of 5 and an output sqld of 2 put the first returning
                            // parameter at 3.
                            s.firstReturningParam = SQLDAs[input_sqlda_id].sqld - SQLDAs[output_sqlda_id].sqld;
                        }
                        // SQLA_CURRENT binds parameters even without an input SQLDA, in which case
                        // SQLDAs[0] is bound.
                        if (input_sqlda_id > 0 || call_type == SQLA_CURRENT)
                        {
                            s.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix);
                        }
                        if (SQLCode >= 0)
                        {
                            if (s.isTempTable)
                            {
                                // Temp-table names are compared in uppercase. Creating a name
                                // already on the connection reports -601 with SQLSTATE 42710
                                // before anything runs.
                                s.tempTableName = s.tempTableName.ToUpper();
                                if (currentConnection.tempTables.ContainsKey(s.tempTableName))
                                {
                                    errorHandler.setSQLError(-601, "42710", "IDS_DUPLICATE_TEMP_TABLE");
                                    break;
                                }
                            }
                            // EXECUTE IMMEDIATE is executed without a separate Prepare step. Other
                            // statements are prepared once and then reuse that preparation.
                            if (!s.isPrepared && call_type != SQLA_EXECIMMD)
                            {
                                s.Prepare();
                            }
                            if (runningInSqlClr)
                            {
                                GetRts.PushSession(this);
                            }
                            s.Execute(StatementConcurrency.SQL_CONCUR_READ_ONLY, StatementScrolloption.SQL_CURSOR_FORWARD_ONLY);
                            if (runningInSqlClr)
                            {
                                GetRts.PopSession(this);
                            }
                            if (sqlclrDisplay && !runningInSqlClr)
                            {
                                currentConnection.printDiag();
                            }
                            // A temp table is registered only after it is created without error.
                            // It records its on-commit option and the connection stamp current at
                            // creation.
                            if (s.isTempTable && errorHandler.SQLCode >= 0)
                            {
                                currentConnection.tempTables.Add(
                                    s.tempTableName,
                                    new TempTable(
                                        s.tempTableName,
                                        s.onCommitOption,
                                        false,
                                        currentConnection.stamp));
                            }

                        }
                    }
                    if (SQLCode >= 0)
                    {
                        switch (call_type)
                        {
                            // RETURNING statements become both the data source and the statement
                            // to close later, with no fetch here.
                            case SQLA_DML_RETURNING:
                            case SQLA_ORACLE_RETURNING:
                                statementForData = s;
                                closeOnStop = s;
                                break;

                            default:
                                // With an output SQLDA one row is fetched right after execution. A
                                // fetch error leaves this inner switch before closeOnStop and
                                // arrayCount are updated.
                                if (output_sqlda_id != 0)
                                {
                                    statementForData = s;
                                    if (call_type != SQLA_ORACLE_RETURNING)
                                    {
                                        s.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, "", inSqlDA);
                                        if (errorHandler.SQLCode < 0)
                                            break;
                                        if (procob)
                                        {
                                            s.rowsFetched = errorHandler.sqlErrD[2];
                                        }
                                        closeOnStop = s;
                                    }
                                    ++arrayCount;
                                }
                                else
                                {
                                    // Without an output SQLDA the statement is closed after
                                    // execution, singletons included.
                                    s.Close(); /* also close singleton stmts */
                            
                                    if (sqlText.StartsWith("/*DROPTEMPTAB"))
                                    {
                                        int wordlength = 14;   // /*DROPTEMPTAB 
                                        while(sqlText[wordlength] != ' ')
                                            wordlength ++;
                                        String dropTempTable = sqlText.Substring(14, wordlength - 14).ToUpper();
                                        currentConnection.tempTables.Remove(dropTempTable);
                                                
                                    }
                                    // close cursor for a positioned update if there is one
                                    if (s.statType == StatementType.positionedUpdate && s.relatedStatement.statType == StatementType.allocatedCursor)
                                    {
                                        currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // is error is due to 918, we want to keep because we may be in retry loop
                        // if we got a syntax or fetch-only error, we want to remove statement
                        // from list and close it - can't fall through to bottom this way
                        if (firstTime || nist )
                        {
                            s.Close();
                            currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                        }
                    }
                    break;

                // Each fetch variant passes its direction to doFetch, which finds the statement by
                // section. SQLA_FETCH_PREV maps to the prior-rowset direction, not the prior-row
                // one.
                case SQLA_FETCH_PRIOR:
                    doFetch(usSection, FetchType.SQL_FETCH_PRIOR, inSqlDA, outSqlDA);
                    break;

                case SQLA_FETCH_PREV:  // prior rowset
                    doFetch(usSection, FetchType.SQL_FETCH_PRIOR_ROWSET, inSqlDA, outSqlDA);
                    break;

                case SQLA_FETCH_LAST:
                case SQLA_FETCH_LAST_CURSOR:
                    doFetch(usSection, FetchType.SQL_FETCH_LAST, inSqlDA, outSqlDA);
                    break;

                case SQLA_FETCH_FIRST:
                case SQLA_FETCH_FIRST_CURSOR:
                    doFetch(usSection, FetchType.SQL_FETCH_FIRST, inSqlDA, outSqlDA);
                    break;

                case SQLA_FETCH_NEXT:
                case SQLA_FETCH_NEXT_CURSOR:
                    doFetch(usSection, FetchType.SQL_FETCH_NEXT, inSqlDA, outSqlDA);
                    break;

                case SQLA_FETCH_REL:
                case SQLA_FETCH_REL_CURSOR:
                    doFetch(usSection, FetchType.SQL_FETCH_RELATIVE, inSqlDA, outSqlDA);
                    break;

                case SQLA_FETCH_ABS:
                case SQLA_FETCH_ABS_CURSOR:
                {
                    string commentoption = sqlText.Substring(sqlText.IndexOf("/*") + 2,
                        sqlText.IndexOf("*/") - sqlText.IndexOf("/*") - 2);
                    if (commentoption.Trim().EndsWith("R"))
                    {
                        doFetch(usSection, FetchType.SQL_FETCH_RELATIVE, inSqlDA, outSqlDA);
                    }
                    else if (commentoption.Trim().EndsWith("A"))
                    {
                        doFetch(usSection, FetchType.SQL_FETCH_ABSOLUTE, inSqlDA, outSqlDA);
                    }
                    break;
                }
                case SQLA_NEXTRESULT:
                    doNextResult(usSection);
                    break;

                case SQLA_SWITCH_CURSOR_OPTIONS:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // In MAINFRAME dialect with MAINFRAME DBRM, the options are only stored. They
                    // are put in front of the next generated procedure call and cleared there.
                    if (dialect == DIALECT.MAINFRAME && usedbrm == USEDBRM.MAINFRAME)
                    {
                        pendingCursorOptions = sqlText;
                        if (sqlText.StartsWith("/*") && sqlText.IndexOf("*/") > 0 &&
                            sqlText.IndexOf(" rowset", StringComparison.OrdinalIgnoreCase) > 0 &&
                            sqlText.IndexOf("*/") > sqlText.IndexOf(" rowset", StringComparison.OrdinalIgnoreCase))
                        {
                            isRowsetCursor = true;
                        }
                        if (sqlText.IndexOf("/*") >= 0 && sqlText.IndexOf("*/") > 0)
                        {
                            if (sqlText.IndexOf(" scroll", StringComparison.OrdinalIgnoreCase) > 0 &&
                                sqlText.IndexOf("*/") > sqlText.IndexOf(" scroll", StringComparison.OrdinalIgnoreCase))
                            {
                                isScrollCursor = true;
                            } 
                            if (sqlText.IndexOf(" keyset", StringComparison.OrdinalIgnoreCase) > 0 &&
                                sqlText.IndexOf("*/") > sqlText.IndexOf(" keyset", StringComparison.OrdinalIgnoreCase))
                            {
                                isScrollCursor = true;
                            } 
                            if (sqlText.IndexOf(" static", StringComparison.OrdinalIgnoreCase) > 0 &&
                                sqlText.IndexOf("*/") > sqlText.IndexOf(" static", StringComparison.OrdinalIgnoreCase))
                            {
                                isScrollCursor = true;
                            } 
                            if (sqlText.IndexOf(" dynamic", StringComparison.OrdinalIgnoreCase) > 0 &&
                                sqlText.IndexOf("*/") > sqlText.IndexOf(" dynamic", StringComparison.OrdinalIgnoreCase))
                            {
                                isScrollCursor = true;
                            }
                        }
                        break;
                    }
                    // Outside that mode the options go straight to the registered statement. If
                    // there is none, -19514 is reported with SQLSTATE 24000.
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    if (s == null)
                    {
                        errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                        break;
                    }
                    s.SetDynamicCursorOptions(sqlText, errorHandler, inSqlDA);
                    break;

                case SQLA_TYPE_SET_CURSOR_OPTIONS:
                    if (currentConnection == null)
                    {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                        break;
                    }
                    // This form always applies the options to the registered statement, whatever
                    // the dialect or DBRM mode.
                    s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                    if (s == null)
                    {
                        errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                        break;
                    }

                    s.SetDynamicCursorOptions(sqlText, errorHandler, inSqlDA);
                    break;

                case SQLA_OPEN: {
                        if (procob)
                        {
                            errorHandler.ClearNumRows();
                        }
                        if (currentConnection == null)
                        {
                            errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                            break;
                        }

                        /* Remove previously opened static cursor statement from the statement list */
                        /* if it exist.                                                              */

                        s = currentConnection.FindStatement(currentProg, currentObject, usSection);
                        // A cursor already open on the section is an error under nist, ansi92 or
                        // checkdupcursor. Otherwise it is closed and reused with its existing
                        // statement object.
                        if (s != null && !s.closed) {
                            if (nist || ansi92 || checkdupcursor)
                            {
                                errorHandler.setSQLError(-19516, "24000", "IDS_SQL_MSG_E516");
                                break;
                            }
                            s.Close();
                        }
                        // A new static-cursor statement is created only when nothing is registered
                        // for the section. A statement left registered by an earlier close is
                        // reused.
                        if (s == null) {
                            s = currentConnection.CreateStatement(StatementType.staticCursor, sqlText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
                        }
                        if (s == null) {
                            break;
                        }
                        // The scroll option in the text is applied before binding. Execute then
                        // uses the instance-level concurrency and scroll option rather than the
                        // fixed read-only, forward-only pair used by the execute branch.
                        doSetScrolloption(sqlText);
                        s.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix);
                        s.openRowCount = 0;
                        s.useCount++;
                        if (!s.isPrepared ) {
                            s.Prepare();
                        }
                        if (runningInSqlClr)
                        {
                            GetRts.PushSession(this);
                        }
                        s.Execute(instConcurrency, instScrolloption);
                        if (runningInSqlClr)
                        {
                            GetRts.PopSession(this);
                        }
                        if (sqlclrDisplay && !runningInSqlClr)
                        {
                            currentConnection.printDiag();
                        }
                        // A failed open closes the statement and removes it, so the next OPEN
                        // starts from a new statement.
                        if (SQLCode < 0)
                        {
                            s.Close();
                            currentConnection.RemoveStatement(currentProg, currentObject, usSection);
                            break;
                        }
                        /* For a Cursor with Return of rowset cursor */
                        if (s.paramModes != null)
                        {
                            for (int idx = 0; idx < s.paramModes.Length; idx++)
                            {
                                char mode = s.paramModes[idx];
                                if (mode == 'B' || mode == 'O')
                                {
                                    statementForData = s;
                                    idx = s.paramModes.Length;
                                }
                            }
                        }
                    }
                    break;
                    

                case SQLA_SET_CONCURRENCY:
                    doSetConcurrency(sqlText);
                    break;

                // SET CONNECTION substitutes host variables before switching, and SET CONCURRENCY
                // and SET SCROLLOPTION pass their text as is.
                case SQLA_TYPE_SER:
                    if (input_sqlda_id != 0)
                        sqlText = replaceParams(sqlText, input_sqlda_id);
                    doSetConnection(sqlText);
                    break;

                case SQLA_SET_SCROLLOPTION:
                    doSetScrolloption(sqlText);
                    break;

                // Both user-defined type declarations are accepted and do nothing, with no error.
                case SQLA_TYPE_UDT_BINARY:
                case SQLA_TYPE_UDT_LOCATOR:
                    break;

                default:
                    // Any call type with no case above is reported as not implemented with -20000.
                    errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
                    break;
            }
        }
    }
}
