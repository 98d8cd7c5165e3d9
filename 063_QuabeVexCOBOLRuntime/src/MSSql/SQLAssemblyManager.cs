/*
 * Finds a SQL Server connection for a run unit and uses it to load CLR assemblies registered in
 * the database. It also provides a stored procedure that creates the runtime's tables.
 * GetConnection prefers a connection saved in the run unit's user data and otherwise makes a new
 * in-process context connection, opening either one when it is not already open. LoadNamedAssembly
 * borrows that connection to look up an assembly's CLR name in sys.assemblies. Afterwards it
 * leaves a shared connection open for its owner and disposes only a connection it created.
 * CreateTables runs a resource script, with '#' lines removed by SQLConfiguration.removeComments,
 * on its own context connection.
 */
namespace QuabeVex.COBOL.Runtime.MSSql
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using Microsoft.SqlServer.Server;
    using QuabeVex.COBOL.Runtime.Common;

    /// <summary>
    /// Static helpers used only while running inside SQL Server, where SqlContext is available and
    /// "context connection=true" reaches the calling session.
    /// </summary>
    internal class SQLAssemblyManager
    {
        /// <summary>
        /// Names of the SQL Server CLR permission sets, with UNKNOWN as the first, zero-valued
        /// member.
        /// </summary>
        internal enum SQLPermSet
        {
            UNKNOWN,
            SAFE,
            EXTERNAL_ACCESS,
            UNSAFE
        }

        static void debugMessage(String msg)
        {
        }

        static void debugMessage(Exception e)
        {
        }

        static void dumpConnectionInfo(SqlConnection connection)
        {
            if (connection == null)
            {
                debugMessage("Connection is null");
            }
            else
            {
                debugMessage("Connection state is " + connection.State.ToString());
                debugMessage("Connection string is " + connection.ConnectionString);
            }
        }

        /// <summary>
        /// Prefers a connection saved on the run unit, whether a SqlConnection or the dbConnection
        /// field of an WeldeTix.Connection; otherwise opens a new context connection.
        /// disposeRequired is true only for that new connection, and isOpenESQLConnection only for
        /// a saved one.
        /// </summary>
        internal static SqlConnection GetConnection(RunUnit runUnit, out bool isOpenESQLConnection, out bool disposeRequired)       
        {
            // With no run unit passed, the thread's current run unit is used; that may also be
            // null, and then only the context connection branch below applies.
            if (runUnit == null)
            {
                runUnit = RunUnit.GetCurrentRunUnit();
            }

            SqlConnection connection = null;
            isOpenESQLConnection = false;
            disposeRequired = false;

            if (runUnit != null)
            {
                object data = null;
                // The run unit's user data under this key may hold either a SqlConnection directly
                // or a wrapper object that carries one.
                if (runUnit.TryGetUserData("QuabeVex.Runtime.ActiveSqlConnection", out data))
                {
                    connection = data as SqlConnection;

                    // Need to go further we may have a ESQL context?
                    if (connection == null)
                    {
                        if (data != null)
                        {
                            // The wrapper is recognised by its full type name and read through
                            // reflection, not by a typed cast.
                            if (data.GetType().FullName.CompareTo("WeldeTix.Connection") == 0)
                            {
                                try
                                {
                                    // GetField with only a name finds public fields; a non-public
                                    // dbConnection yields null and the lookup is logged and
                                    // abandoned.
                                    FieldInfo fi = data.GetType().GetField("dbConnection");
                                    if (fi == null)
                                    {
                                        debugMessage("Could not find dbConnection field on " + data.GetType().ToString());
                                    }
                                    else
                                    {
                                        data = fi.GetValue(data);

                                        // If the field holds something other than a SqlConnection,
                                        // connection stays null and the code falls through to a
                                        // new context connection.
                                        connection = data as SqlConnection;
                                    }
                                }
                                catch (Exception e)
                                {
                                    debugMessage(e);
                                }
                            }
                        }
                    }
                    // Reached with a non-null connection only when the saved data produced one, so
                    // these flags mark it as borrowed: callers must not close or dispose it.
                    if (connection != null)
                    {
                        isOpenESQLConnection = true;
                        disposeRequired = false;
                    }
                }
            }

            // Vanilla connection when no run unit data is saved

            if (connection == null)
            {
                // At this point connection can no longer be null, so the method always returns an
                // object even when opening fails below.
                connection = new SqlConnection("context connection=true");
                disposeRequired = true;
            }

            try
            {
                if (connection != null)
                {
                    // Both a borrowed and a new connection are opened here if they are not already
                    // open.
                    if (connection.State != ConnectionState.Open)
                    {
                        // The state before Open is kept so a failed Open can be told apart from
                        // one that changed the state before throwing; either way the exception is
                        // swallowed and the connection is returned as is.
                        ConnectionState state = connection.State;
                        try
                        {
                            connection.Open();
                        }
                        catch (Exception e)
                        {
                            // no state change means that the open wasn't valid for some reason

                            if (connection.State == state)
                            {
                                // still broken
                                debugMessage("no change in state.. due to exception (State=" + connection.State.ToString() + ")");
                                debugMessage(e);
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                debugMessage(e);
            }
            return connection;
        }

        /// <summary>
        /// Returns the Assembly whose sys.assemblies name equals the given string, or null outside
        /// SQL Server, when no row matches, or when the query or load fails.
        /// </summary>
        internal static Assembly LoadNamedAssembly(RunUnit runUnit, String assembly)
        {
            if (SqlContext.IsAvailable)
            {
                bool disposeRequired = false;
                bool isOpenESQLConnection = false;
                // Only have environment options when run in SQLSERVER
                SqlConnection connection = GetConnection(runUnit, out isOpenESQLConnection, out disposeRequired);
                if (connection == null)
                {
                    debugMessage("Sorry no connection available for load of " + assembly);
                    return (null);
                }

                try
                {
                    SqlParameter name = new SqlParameter("@Assembly", assembly);

                    // The name goes in as a parameter, so it is matched as data and not spliced
                    // into the SQL text.
                    SqlCommand query = new SqlCommand("SELECT clr_name FROM sys.assemblies WHERE name=@Assembly");
                    query.Parameters.Add(name);
                    query.Connection = connection;

                    try
                    {
                        using (SqlDataReader reader = query.ExecuteReader())
                        {
                            // Each row's clr_name is passed to Assembly.Load, and the first one
                            // that loads is returned. A FileLoadException moves on to the next
                            // row, while any other load error falls to the outer catches and ends
                            // the search with null.
                            foreach (DbDataRecord record in reader)
                            {
                                try
                                {
                                    // Returning from here still runs the reader's Dispose and the
                                    // finally block below, so connection cleanup happens on
                                    // success too.
                                    return (Assembly.Load(record.GetString(0)));
                                }
                                catch(FileLoadException)
                                {
                                }
                            }
                        }
                    }
                    catch (SqlException e)
                    {
                        debugMessage(e);
                    }
                    catch (Exception e)
                    {
                        debugMessage(e);
                    }
                }
                finally
                {
                    // Cleanup depends on the flags from GetConnection: only a connection that was
                    // not borrowed from the run unit is closed.
                    try
                    {
                        // Closed only when it was not shared, so the saved
                        // connection is left open for its owner.
                        if (!isOpenESQLConnection)
                        {
                            connection.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        debugMessage(e);
                    }
                    // Try and avoid ESQL attempting to close our connection.
                    if (isOpenESQLConnection && connection.State != ConnectionState.Open)
                    {
                        try
                        {
                            connection.Open();
                        }
                        catch
                        {
                        }
                    }
                    // it was free standing we need to dispose it!
                    if (disposeRequired)
                    {
                        connection.Dispose();
                    }
                }
            }
            return (null);
        }
    }

    /// <summary>
    /// Holds a SQL CLR stored procedure that creates the runtime's tables in the current database.
    /// </summary>
    public class Setup
    {
        [Microsoft.SqlServer.Server.SqlProcedure]
        public static void CreateTables()
        {
            using (SqlConnection connection =
            new SqlConnection("context connection=true"))
            {
                try
                {
                    connection.Open();
                    // The script comes from the MSSQLResource resources with '#' comment lines
                    // stripped, and it is sent as a single batch.
                    SqlCommand command = new SqlCommand(SQLConfiguration.removeComments(MSSQLResource.setup_rts_tables));
                    command.Connection = connection;

                    command.ExecuteNonQuery();
                }
                catch (InvalidOperationException e)
                {
                    // Failures are reported to the client as message text through SqlContext.Pipe
                    // and are not rethrown, so the procedure call itself completes.
                    SqlContext.Pipe.Send(e.ToString());
                }
                catch (SqlException e)
                {
                    SqlContext.Pipe.Send(e.ToString());
                }
            }
        }
    }
}
