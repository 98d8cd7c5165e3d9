/*
 * Manages the package path kept on each connection, runs compile-time syntax checks and one-off
 * statements on the current connection, and finds, switches or closes connections held in the
 * connections dictionary. setCurrentPackagePath builds a comma-separated list of quoted entries
 * through AddToPath, then drops the connection's cached lookup and reloads it. SyntaxCheck and
 * ExecuteSQL both create their statement under the key "PROGID", 0, 0 with descriptor SQLDAs[1],
 * and remove it again afterwards. Both report only through SQLCode after resetting errorHandler.
 * UnBind, SwitchEsConnection and rtsCleanup share currentConnection and currentConName, and always
 * set or clear the two together.
 */
namespace WeldeTix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Resources;
    using System.Security.Principal;
    using System.Text;
    using Microsoft.Win32;
    using QuabeVex.COBOL.Runtime;
    using CobolDecimal = System.Decimal;
    using stringCS = System.String;
    using CobolHalf = System.Int16;
    using CobolFull = System.Int32;


    public partial class WeldeTix
    {
        internal enum EBCDIC_Mode
        {
            convert_EBCDIC_to_ASCII = 0,
            convert_ASCII_to_EBCDIC = 1,
            convert_EBCDIC_to_ASCII_fixed = 2,
            convert_ASCII_to_EBCDIC_fixed = 3,
            convert_DBCS_EBCDIC_to_DBCS_PC = 4,
            convert_DBCS_PC_to_DBCS_EBCDIC = 5
        };

        // for managing the package path we maintain two paths,  this is the one for COBOL/.NET programs
        public void setCurrentPackagePath(Connection c, stringCS newValue)
        {
            bool resetPath = false;
            StringBuilder pathBuilder = new StringBuilder();
            char[] delimiterChars = { '=', ',', ' ' };
            // Single quotes become spaces, so quoted names split like bare ones. Only an input
            // that is exactly empty resets the path. An input of only quotes or spaces yields no
            // tokens, so it stores an empty path and still calls LoadPathOrPlan.
            newValue = newValue.Replace('\'', ' ');
            if (string.Compare(newValue, "") == 0)
            {
                resetPath = true;
            }

            // Example: with c.currentPackagePath "\"COLLA\"", the input "CURRENT PACKAGE, 'COLLB',
            // USER" gives the tokens CURRENT, PACKAGE, COLLB and USER. The result is
            // "COLLA","COLLB" followed by the quoted Windows account name.
            string[] paths = (newValue).Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < paths.Length; i++)
            {
                if (string.Compare(paths[i].ToUpper(), "CURRENT") == 0)
                {
                    // The word after CURRENT is taken here and skipped by the loop. PACKAGE copies
                    // the existing package path, and any other word copies c.currentPath.
                    i++;
                    if (string.Compare(paths[i].ToUpper(), "PACKAGE") == 0)
                    {
                        // Existing paths are appended as stored, without new quotes. A comma is
                        // added only when both the builder and the copied path are non-empty.
                        if (pathBuilder.Length > 0 && !string.IsNullOrEmpty(c.currentPackagePath))
                        {
                            pathBuilder.Append(",");
                        }
                        pathBuilder.Append(c.currentPackagePath);
                    }
                    else
                    {
                        if (pathBuilder.Length > 0 && !string.IsNullOrEmpty(c.currentPath))
                        {
                            pathBuilder.Append(",");
                        }
                        pathBuilder.Append(c.currentPath);
                    }
                }
                else if (string.Compare(paths[i].ToUpper(), "USER") == 0 || string.Compare(paths[i].ToUpper(), "SESSION_USER") == 0)
                {
                    AddToPath(pathBuilder, WindowsIdentity.GetCurrent().Name);
                }
                else
                {
                    AddToPath(pathBuilder, paths[i]);
                }
            }

            // The cached lookup belongs to the old path, so it is disposed before the path changes
            // and is rebuilt by LoadPathOrPlan.
            if (c.pathLookup != null)
            {
                c.pathLookup.Dispose();
                c.pathLookup = null;
            }
            if (resetPath)
            {
                c.currentPackagePath = null;
            }
            else
            {
                c.currentPackagePath = pathBuilder.ToString();
                // now change over to the new path and bind other entries
                if (c.currentPackagePath != null)
                {
                    // On a load failure the error -19808 is recorded and the method returns before
                    // resetDBRMLookup. The new path string stays stored on the connection.
                    if (LoadPathOrPlan(c, BINDMODE.USEPATH) < 0)
                    {
                        errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
                        return;
                    }
                }
            }
            // flush last used
            resetDBRMLookup(c);
        }

        // add to the current path we want to use for DBRM lookup exactly one level deep
        public void AddToPath(StringBuilder sb, stringCS a)
        {
            if (sb.Length > 0)
            {
                sb.Append(",");
            }
            // A token that already starts with a double quote is taken as it is. Any other token
            // is wrapped, so AddToPath(sb, "A") on an empty builder gives "A" in quotes.
            if (a.StartsWith("\""))
            {
                sb.Append(a);
            }
            else
            {
                sb.Append("\"");
                sb.Append(a);
                sb.Append("\"");
            }
        }

        /// <summary>
        /// Returns SQLCode, which is 0 unless errorHandler recorded an error after its reset.
        /// PrecompilerHelper then reads SQLMessage and SQLState from that recorded error.
        /// </summary>
        public int SyntaxCheck(stringCS hasParams, stringCS sourcecode)
        {
            bool isQuery = false;
            Statement s = null;
            IDataReader r = null;
            try
            {
                errorHandler.Reset();
                // With no connection, the thrown message goes through the catch below and becomes
                // the SQL error. No rollback is tried there, because the connection is null.
                if (currentConnection == null)
                {
                    throw new Exception(errorHandler.MsgLookup.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL"));
                }
                if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    string temp = sourcecode.ToUpper().Trim();
                    // Drop not supported via explain so ignore for now
                    if (temp.StartsWith("DROP"))
                    {
                        // On Oracle, DROP returns 0 right away, before any statement is created.
                        return 0;
                    }
                    // Not all statements can be explained so handle select, insert, update, delete, create 
                    if (temp.StartsWith("SELECT") || temp.StartsWith("INSERT") || temp.StartsWith("UPDATE") ||
                        temp.StartsWith("DELETE") || temp.StartsWith("MERGE") || temp.StartsWith("CREATE"))
                    {
                        // isQuery is only ever set on Oracle. It marks a statement that runs as
                        // EXPLAIN PLAN with its parameters replaced in the text, so descriptor 1
                        // is not bound for it.
                        isQuery = true;
                        // Add explain plan for and replace parameters
                        sourcecode = "explain plan for " + sourcecode;
                        sourcecode = this.replaceParams(sourcecode, 1);
                    }
                }
                // Descriptor 1 holds the sample host-variable values. Parameters are bound from it
                // only when the caller passes "Y".
                s = currentConnection.CreateStatement(StatementType.singleton, sourcecode, "PROGID", 0, 0, 0, SQLDAs[1]);
                if (hasParams == "Y" && !isQuery)
                {
                    s.BindParameters(SQLDAs[1], currentConnection.NamedParams, currentConnection.ParamPrefix);
                }
                // Query we can't handle with CommandBehavior so execute reader normally (Oracle)
                if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    if (isQuery)
                    {
                        r = s.cmd.ExecuteReader();
                    }
                    else
                    {
                        // Other statements are asked only for their result schema, so the DBMS
                        // parses them without returning rows.
                        r = s.cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                    }
                }
                else
                {
                    r = s.cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                }
                if (!isQuery)
                {
                    // FieldCount and RecordsAffected are read into locals that are then discarded.
                    Object fieldCount = r.FieldCount;
                    Object recordsAffected = r.RecordsAffected;
                }
                // Try and release any locks, ignore any failures when trying to do so
                if (!r.IsClosed)
                {
                    r.Close();
                }
                // Each cleanup step has its own try, so a failure in cancel, dispose or close does
                // not skip the steps after it or change SQLCode.
                try
                {
                    s.cmd.Cancel();
                }
                catch (Exception ex)
                {
                    Object cancelErr = ex.Message;
                }
                try
                {
                    s.cmd.Dispose();
                }
                catch (Exception ex)
                {
                    Object disposeErr = ex.Message;
                }
                try
                {
                    s.Close();
                }
                catch (Exception ex)
                {
                    Object statementCloseErr = ex.Message;
                }
                // Removing the "PROGID" statement lets the next check create a new one under the
                // same key.
                currentConnection.RemoveStatement("PROGID", 0, 0);
                try
                {
                    // The rollback with true undoes anything the check did on the connection, and
                    // its failures are ignored.
                    currentConnection.RollbackTransaction(true, errorHandler);
                }
                catch (Exception e)
                {
                    Object traceValue = e.Message;
                }
            }
            catch (Exception e)
            {
                // ProcessException records the failure, so SQLCode, SQLMessage and SQLState
                // describe it.
                this.ErrorHandler.ProcessException(e);
                try
                {
                    if (r != null && !r.IsClosed)
                    {
                        r.Close();
                    }
                    if (s != null)
                    {
                        s.cmd.Dispose();
                        s.Close();
                    }
                }
                catch (Exception ex)
                {
                    Object cleanupErr = ex.Message;
                }
                if (currentConnection != null)
                {
                    try
                    {
                        currentConnection.RemoveStatement("PROGID", 0, 0);
                    }
                    catch (Exception ex)
                    {
                        Object removeErr = ex.Message;
                    }
                    // This rollback is outside any try, so a failure here goes up to the caller.
                    currentConnection.RollbackTransaction(true, errorHandler);
                }
            }

            return SQLCode;
        }

        public int ExecuteSQL(stringCS sourcecode)
        {
            try
            {
                if (currentConnection != null)
                {
                    // Pending work is committed before errorHandler is reset, so SQLCode reflects
                    // only the statement run here.
                    currentConnection.CommitTransaction(true, errorHandler);
                }
                errorHandler.Reset();
                sourcecode = sourcecode.Trim();
                if (currentConnection == null)
                {
                    throw new Exception(errorHandler.MsgLookup.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL"));
                }
                Statement s = currentConnection.CreateStatement(StatementType.nonQuery, sourcecode, "PROGID", 0, 0, 0, SQLDAs[1]);
                s.cmd.ExecuteNonQuery();
                try
                {
                    currentConnection.CommitTransaction(true, errorHandler);
                }
                catch (Exception e)
                {
                    Object traceValue = e.Message;
                }
            }
            catch (Exception e)
            {
                this.ErrorHandler.ProcessException(e);
                if (currentConnection != null)
                {
                    currentConnection.RollbackTransaction(true, errorHandler);
                }
            }
            // The "PROGID" statement is removed after both success and failure, as long as a
            // connection exists.
            if (currentConnection != null)
            {
                currentConnection.RemoveStatement("PROGID", 0, 0);
            }

            return SQLCode;
        }

        /* For ADO.NET's "System.Data" support:
         * 
         *      we extract the DbConnection that is to be UnBinded
         *      we clean up all of the statements within that connection
         *      then we close the DbConnection 
         */
        public void UnBind(DbConnection conn )
        {
            if( conn != null)
            {
                // Connections are matched by reference to the DbConnection object.
                foreach (Connection c in connections.Values) 
                {
                    if( c.dbConnection == conn )
                    {
                        // The loop breaks right after the dictionary is changed, because going on
                        // with foreach over a changed collection throws. currentConnection is
                        // cleared even when the unbound connection was not the current one. With
                        // no match, nothing changes.
                        connections.Remove(c.Name);
                        c.Unbind(nist || ansi92, errorHandler);
                        currentConnection = null;
                        currentConName = "";
                        break;
                    }
                  
                }
            }
        }

        /* Switch to the connection that wraps the given DbConnection;
         *   the current connection is cleared when there is none.  
         */
        public void SwitchEsConnection( DbConnection conn, object[] args )
        {
            if (conn == null)
            {
                currentConnection = null;
                currentConName = "";
                return;
            }
            // The first connection wrapping the same DbConnection object becomes current. When
            // none does, the current connection is cleared, the same as for null.
            foreach (Connection c in connections.Values)
            {
                if (c.dbConnection == conn)
                {
                    currentConnection = c;
                    currentConName = c.name;
                    return;
                }
            }
            currentConnection = null;
            currentConName = "";
        }

        internal void rtsCleanup()
        {
            foreach (Connection c in connections.Values)
            {
                // Only connections whose init_setting is 'P' are rolled back before closing. The
                // others are closed as they stand.
                if (c.init_setting == 'P')
                {
                    c.RollbackTransaction(false, errorHandler);
                }
                c.Close(errorHandler);
            }
            // The dictionary is cleared after the loop, not inside it, so the enumeration stays
            // valid.
            connections.Clear();
            currentConnection = null;
            currentConName = "";
        }

#region regiontype
        // For Entity Services enabled run-units, note if we are executing in CICS, JCL, or another environment..
        public enum REGION_TYPE
        {
            CICS = 0,
            JCL  = 1,
            IMS  = 2,
            Unknown = 3,
            NotRunningUnderES = 4
        }
#endregion
    }
}
