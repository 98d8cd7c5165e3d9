/*
 * Wraps one ADO.NET database connection for embedded SQL. It is created either by opening a new
 * connection through a provider factory (CreateConnection2) or by wrapping a connection the caller
 * already opened (BindConnection). Both paths then run initConnection, which picks the parameter
 * placeholder style and the DBMS kind and, in manual-commit mode, begins a transaction. The
 * wrapper holds one current transaction, which commit, rollback, AutoCommit and
 * TransactionIsolation replace. It also keeps a table of Statement objects keyed by program,
 * object and section; statements get the transaction when created, and FindStatement re-points
 * them at the current one.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;


namespace QuabeVex.OpenESQL
{
	/// <summary>
	///  enum type that defines the DBMS types
	/// </summary>
	[ComVisible(false)]
	public enum DBMSType 
	{
		/// <summary>
		/// Of these members, initConnection assigns only DB2, Oracle, MSSqlServer, Access and
		/// Unknown.
		/// </summary>
		DBMS_Access         =0,
		DBMS_DB2            = 1,
		DBMS_Informix       = 2,
		DBMS_Ingres         = 3,
		DBMS_Oracle         = 4,
		DBMS_MSSqlServer    = 5,
		DBMS_SQLAnywhere    = 6,
		DBMS_SybaseSqlServer= 7,
		DBMS_XDB            = 8,
		DBMS_Unknown        = 9
	}

	[ComVisible(false)]
	public class Connection 
	{
		/// <summary>
		/// Kept apart from dbConnection.ConnectionString. CreateConnection2 stores it without a
		/// trailing semicolon, and initConnection searches it to guess the DBMS for ODBC and OLE DB
		/// providers.
		/// </summary>
		private string		connectionString = null;
		private IDbConnection	dbConnection     = null;
		/// <summary>
		/// The current transaction, or null when none is open. Commit, rollback, AutoCommit and
		/// TransactionIsolation replace this object, so FindStatement re-points cached statements
		/// that still hold an older one.
		/// </summary>
		private IDbTransaction  dbTransaction    = null;
		private string		name         = null;
		/// <summary>
		/// True means no transaction is kept open between calls. False means CommitTransaction,
		/// RollbackTransaction and the property setters begin a new transaction after ending one,
		/// so work runs inside a transaction.
		/// </summary>
		private bool autoCommitMode;	
		/// <summary>
		/// Unspecified makes every BeginTransaction call use the provider's default level; any
		/// other value is passed explicitly.
		/// </summary>
		private IsolationLevel isolationLevel = IsolationLevel.Unspecified;
		/// <summary>
		/// Statement objects keyed by StatementKey(progID, objectID, section). CreateStatement
		/// fills it, and RemoveStatement and PurgeAllStatements empty it.
		/// </summary>
		public  Hashtable statements = null;
		/// <summary>
		/// Set by initConnection from the provider: true for the Oracle and SQL Server clients,
		/// which use prefixed named placeholders, and false where '?' placeholders are used.
		/// </summary>
		private bool namedParams = false;
		private string paramPrefix = "";
		public string providerNamespace;
		internal Assembly providerAssembly;
		internal string connectionClassPartialName;
		private string adapterClassPartialName;
		/// <summary>
		/// Cursor handle table, created once by initConnection and only when the connection is
		/// open. GetCursor and RemoveCursor depend on it, so they require a connection that
		/// initConnection saw open.
		/// </summary>
		public Cursor curNm = null;		
		/// <summary>
		/// Factory for the connection's provider, set by both creation paths and used by
		/// CreateDataAdaptor.
		/// </summary>
		private DbProviderFactory conFactory;
		/// <summary>
		/// Set only by CreateConnection2, and only for SqlClient connections, to the first two
		/// characters of the server version.
		/// </summary>
		public string serverVersion;    
		public DBMSType dbmsType = DBMSType.DBMS_Unknown;


		/// <summary>
		/// Private, so instances come only from BindConnection and CreateConnection2, which fill
		/// the fields before initConnection runs.
		/// </summary>
		private Connection()
		{
		}

		// called from CreateConnection and BindConnection
		private static void initConnection(Connection c, long session_id)
		{

			// A connection that is not open is left unconfigured: it keeps the Unknown type,
			// positional parameters, no cursor table and no transaction.
			if (c.DbConnection.State == System.Data.ConnectionState.Open)
			{
				// The provider is identified by the namespace of the concrete connection type; for
				// example, SqlConnection gives "System.Data.SqlClient".
				c.providerNamespace = c.DbConnection.GetType().Namespace;
				IXLETEC.adotrace('4',"\t\t\t\tProvider = <" +
					c.providerNamespace + ">", session_id);

				switch (c.providerNamespace)
				{
					case "IBM.Data.DB2":
						c.dbmsType = DBMSType.DBMS_DB2;

						c.namedParams = false; // false means "?" is used as placeholders
						c.paramPrefix = "";
						break;

					// OLE DB leaves dbmsType at its initial Unknown, so the connection string
					// check below decides the DBMS.
					case "System.Data.OleDb":
						c.namedParams = false;
						c.paramPrefix = "";
						break;

					case "System.Data.Odbc":
						c.dbmsType = DBMSType.DBMS_Unknown;
						c.namedParams = false;
						c.paramPrefix = "";
						break;

					case "Oracle.DataAccess.Client":
						c.dbmsType = DBMSType.DBMS_Oracle;
						c.namedParams = true;
						c.paramPrefix = ":p";
						break;

					case "System.Data.OracleClient":
						c.dbmsType = DBMSType.DBMS_Oracle;
						c.namedParams = true;
						c.paramPrefix = ":p";
						break;

					case "System.Data.SqlClient" :
						c.dbmsType = DBMSType.DBMS_MSSqlServer;
						c.namedParams = true;
	// MSSql can use ? or @parmname as placeholders. server ignores ? if the parameter has a name
	// therefore always use @parmname
						c.paramPrefix = "@p";
						break;

					default:
						c.dbmsType = DBMSType.DBMS_Unknown;
						c.namedParams = false; 
						c.paramPrefix = "";
						break;
				}

				// Bind a new cursor object to this connection.
				if (c.curNm == null)
				{
					// The cursor object is created once per Connection and kept on later calls.
					Cursor cur = new Cursor();
					c.curNm = cur;
				}

				// In manual-commit mode a transaction must be open before statements run. If
				// BindConnection already supplied one, it is kept and no new one is begun.
				if (c.dbTransaction == null && !c.AutoCommit)
				{
					IXLETEC.adotrace('4',"\t\t\t\tBeginTransaction", session_id);
					if (c.isolationLevel == IsolationLevel.Unspecified) 
					{
						c.dbTransaction = c.dbConnection.BeginTransaction();
					}
					else 
					{
						c.dbTransaction = c.dbConnection.BeginTransaction(c.isolationLevel);
					}
				}

				// For ODBC and OLEDB, need to find out the DBMS from the connection string.
				if (c.dbmsType == DBMSType.DBMS_Unknown)
				{
					// Upper-casing makes the search case-insensitive, so "Driver={SQL Server}"
					// finds "SQL SERVER" at index 8 and selects MSSqlServer. The checks run in
					// order, so a string containing both ORACLE and DB2 is taken as Oracle, and
					// one matching none stays Unknown.
					string validStr = c.connectionString.ToUpper();

					if (validStr.IndexOf("ORACLE") > 0 ||
						validStr.IndexOf("ORAOLEDB") > 0 ||
						validStr.IndexOf("MSDAORA") > 0)
					{
						c.dbmsType = DBMSType.DBMS_Oracle;
					}
					else
						if (validStr.IndexOf("DB2") > 0 ||
						validStr.IndexOf("IBMDADB2") > 0)
					{
						c.dbmsType = DBMSType.DBMS_DB2;
					}
					else
						if (validStr.IndexOf("SQL SERVER") > 0 ||
						validStr.IndexOf("SQLOLEDB") > 0)
					{
						c.dbmsType = DBMSType.DBMS_MSSqlServer;
					}
					else
						if (validStr.IndexOf("ACCESS") > 0 ||
						validStr.IndexOf("JET.OLEDB") > 0)
					{
						c.dbmsType = DBMSType.DBMS_Access;
					}
				} // end of setting DBMSType
			}
		}	// END of initConnection
		


        // called from SQLCAConnect, after a connection has been created and opened by the user
        public static Connection BindConnection(
            string Name, IDbConnection conn, IDbTransaction tran,
            bool autocommit, IsolationLevel isolationLevel, Error errorHandler, long session_id)
        {
			string connectionClassPartialName="";

            Connection c = new Connection();
            c.dbConnection = conn;
            c.connectionString = conn.ConnectionString;
			c.name = Name;
            c.statements = new Hashtable();
			c.autoCommitMode = autocommit;
			c.isolationLevel = isolationLevel;
			// set last, so that if an exception occurs BEGIN TRAN isn't needed
			c.dbTransaction = tran;
			c.providerAssembly = conn.GetType().Assembly;
			c.connectionClassPartialName = connectionClassPartialName;

			c.connectionClassPartialName = conn.GetType().FullName;
			char [] splitchar = { '.' };
			string [] str = c.connectionClassPartialName.Split(splitchar);
			//takes the first three parts of the connection class name, or its one-part namespace, for getFactory
			//System.Data.SqlClient.SqlConnection         ("System.Data.SqlClient")
			//IBM.Data.DB2.DB2Connection                  ("IBM.Data.DB2")        
			try
			{
				// The factory name is taken from the first three namespace parts of the connection
				// type. For example, System.Data.SqlClient.SqlConnection gives
				// "System.Data.SqlClient", and Npgsql.NpgsqlConnection gives "Npgsql". A type name
				// with no namespace throws, which reports the error and returns null.
				string provider = str.Length == 2 ? str[0] : str[0] + "." + str[1] + "." + str[2];
				c.conFactory = DbProviderFactories.GetFactory(provider);
			}
			catch(Exception e)
			{
				errorHandler.ProcessException(e);
				return null;
			}
			
			// Strips the 10-character "Connection" suffix from the full type name, so
			// System.Data.SqlClient.SqlConnection gives System.Data.SqlClient.SqlDataAdapter.
			c.adapterClassPartialName = c.connectionClassPartialName.Substring(0, c.connectionClassPartialName.Length -10) + "DataAdapter";

			// The caller's transaction is already stored, so initConnection begins a new one only
			// when tran is null and autocommit is false.
			initConnection(c, session_id);
			return c;
		}	//End of BindConnection

        // creates and opens a connection through the given provider factory
        public static Connection CreateConnection2(
            string Name, string ConnectionString, string UserID, string Password,
            string ass, string cls, bool autocommit, IsolationLevel isolationLevel,
            Error errorHandler, DbProviderFactory factory, long session_id)
		{
			Connection c = new Connection();

			// A trailing semicolon is removed, so "Server=a;Database=b;" is stored as
			// "Server=a;Database=b".
			if (ConnectionString[ConnectionString.Length-1] == ';')
			{
				ConnectionString = ConnectionString.Substring(0, ConnectionString.Length -1);
			}
			c.connectionString = ConnectionString;
            c.name = Name;
            c.statements = new Hashtable();
            c.autoCommitMode = autocommit;
            c.isolationLevel = isolationLevel;
            c.connectionClassPartialName = cls;
            c.conFactory = factory;

            //*** create connection
            c.dbConnection = factory.CreateConnection();
            c.dbConnection.ConnectionString = c.ConnectionString;
            // The traced string goes through MaskPassword, so password values are replaced before
            // the trace line is written.
            IXLETEC.adotrace('4', "\t\t\t\tConnection.Open , OpenString = <" +
                MaskPassword(c.DbConnection.ConnectionString) + ">", session_id);
            try
            {
                //*** Open connection
                c.DbConnection.Open();

                // If Open returns but the state is not Open, the method returns null without
                // reporting an error.
                if (c.DbConnection.State == System.Data.ConnectionState.Open)
                {
                    // The actual type name replaces the cls argument, so the SqlClient check below
                    // uses what the factory really created.
                    c.connectionClassPartialName = c.DbConnection.GetType().ToString();
                    if (c.connectionClassPartialName == "System.Data.SqlClient.SqlConnection")
                    {
                        SqlConnection sc = (SqlConnection)c.DbConnection;
                        // For a version string such as "15.00.2000" this keeps "15".
                        c.serverVersion = sc.ServerVersion.Substring(0, 2);
                    }
					// initConnection runs after serverVersion is set and may begin a transaction
					// on the new connection.
					initConnection(c, session_id);
                    c.providerAssembly = c.dbConnection.GetType().Assembly;
                    return c;
                }
                else
                    return null;
			}
            catch (DbException e)
            {
                // Provider errors and other failures both go to the error handler, and the caller
                // gets null instead of an exception.
                errorHandler.ProcessException(e);
                return null;
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e);
                return null;
            }
        }	//End of CreateConnection2

        // hides password values of a connection string before it is traced
        private static string MaskPassword(string connString)
        {
            try
            {
                // DbConnectionStringBuilder parses the string into key/value pairs and matches
                // keys without regard to case, so "pwd" and "PASSWORD" are masked as well.
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connString;
                foreach (string key in new string[] { "Password", "PWD" })
                {
                    if (builder.ContainsKey(key))
                        builder[key] = "*****";
                }
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                // If the string cannot be parsed, an empty string is traced rather than the
                // unmasked original.
                return "";
            }
        }

        
        public string ConnectionString
		{
			get
			{
				return connectionString;
			}
		}

		public IDbConnection DbConnection
		{
			get
			{
				return dbConnection;
			}
			set
			{
				dbConnection = value;
			}
		}

		public IDbTransaction DbTransaction
		{
			get
			{
				return dbTransaction;
			}
			set
			{
				dbTransaction = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public bool NamedParams
		{
			get
			{
				return namedParams;
			}
			set
			{
				namedParams = value;
			}
		}

        public string ParamPrefix
        {
            get
            {
                return paramPrefix;
            }
            set
            {
                paramPrefix = value;
            }
        }

        public void Close(Error errorHandler)
        {
            // The rollback also closes and drops every cached statement. In manual-commit mode
            // RollbackTransaction then begins a fresh transaction, which the block below rolls
            // back and disposes before the connection is closed. In autocommit mode it leaves
            // dbTransaction null, so only the connection is closed.
            if (DbTransaction != null)
            {
                try
                {
                    RollbackTransaction(true, errorHandler);
                }
                catch (Exception e)
                {
                    errorHandler.ProcessException(e);
                }
            }
            // Errors from rollback, close or dispose are passed to errorHandler rather than thrown
            // from here.
            try
            {
                if (dbTransaction != null)
                {
                    IXLETEC.adotrace('4', "\t\t\tClose", IXLETEC.Session_id);
                    IXLETEC.adotrace('4', "\t\t\t\tTransaction.Rollback", IXLETEC.Session_id);
                    dbTransaction.Rollback();
                    IXLETEC.adotrace('4', "\t\t\t\tTransaction.Dispose", IXLETEC.Session_id);
                    dbTransaction.Dispose();
                }
                IXLETEC.adotrace('4', "\t\t\t\tConnection.Close", IXLETEC.Session_id);
                dbConnection.Close();
                IXLETEC.adotrace('4', "\t\t\t\tConnection.Dispose", IXLETEC.Session_id);
                dbConnection.Dispose();
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e);
            }
        }

        // called from SQLCAReleaseConnection
        // Set references to DB connection objects to null, to avoid resource leaks
        public void Unbind(bool purgeAllStatements, Error errorHandler)
        {
            // Only the references are dropped. The connection and transaction are neither closed
            // nor rolled back here, so their lifetime stays with whoever created them.
            if (purgeAllStatements)
                PurgeAllStatements(errorHandler);
            try
            {
                dbConnection = null;
                dbTransaction = null;
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e);
            }
        }

        public Statement CreateStatement(StatementType statType, string SQLText, string progID, int objectID, int section, int timeout, SQLDA sqlda, Error errorHandler)
        {
            Statement s;

            // The statement receives the transaction that is current at creation. FindStatement
            // re-points it later if a commit or rollback has replaced that transaction.
            s = new Statement(statType, this, dbTransaction, SQLText, timeout, progID, objectID, section, sqlda, errorHandler);
            // The key is progID, objectID and section joined with a separator, so different
            // triples give different keys. Hashtable.Add throws when the key already exists.
            statements.Add(StatementKey(progID, objectID, section), s);
            return s;
        }

        // builds the statements table key from program, object and section
        private static string StatementKey(string progID, int objectID, int section)
        {
            // The NUL separator keeps the fields apart; for example, ("AB", 1, 23) gives
            // "AB\01\023" while ("AB", 12, 3) gives "AB\012\03".
            return progID + "\0" + objectID.ToString() + "\0" + section.ToString();
        }


        public int GetCursor(string cursorNm, string pgmNm)
        {
            int curHandle;
            curHandle = curNm.GetHandle(cursorNm, pgmNm);
            return curHandle;
        }

        public int GetCursor(string cursorNm, string pgmNm, string serverVer)
        {
            int curHandle;
            curHandle = curNm.GetHandle(cursorNm, pgmNm, serverVer);
            return curHandle;
        }

        public void RemoveCursor(string cursorNm, string pgmNm)
        {
            curNm.RemoveHandle(cursorNm, pgmNm);
        }

        public IDbDataAdapter CreateDataAdaptor()
        {
            IDbDataAdapter adap;
            // The adapter comes from the same factory as the connection, so it belongs to the same
            // provider.
            adap = conFactory.CreateDataAdapter();
            return adap;
        }

        public Statement FindStatement(string progID, int objectID, int section)
        {
            if (statements.ContainsKey(StatementKey(progID, objectID, section)))
            {
                Statement s = (Statement)statements[StatementKey(progID, objectID, section)];
				// A cached statement may still hold a transaction that has since been committed or
				// rolled back. Reassigning it keeps the statement on the current transaction, or
				// on none in autocommit mode.
				if (!Object.ReferenceEquals(s.Transaction, dbTransaction))
				{
					s.Transaction = dbTransaction;
				}

                return s;
            }
            return null;
        }

        public void RemoveStatement(string progID, int objectID, Int16 section, Error errorHandler, long session_id)
        {
            // A missing key does nothing; a statement that is found is closed before it is removed
            // from the table.
            if (statements.ContainsKey(StatementKey(progID, objectID, section)))
            {
                Statement s = (Statement)statements[StatementKey(progID, objectID, section)];
                s.Close(errorHandler, session_id);
                statements.Remove(StatementKey(progID, objectID, section));
            }
        }

        public bool AutoCommit
        {
            get
            {
                return autoCommitMode;
            }
            set
            {
                // Switching to autocommit commits and clears the open transaction, and switching
                // to manual begins one if none is open. Setting true with no transaction, or false
                // with one already open, changes only the flag.
                if (value == true)
                {
                    if (dbTransaction != null)
                    {
                        IXLETEC.adotrace('4', "\t\t\t\tAutocommit, Transaction.Commit", IXLETEC.Session_id);
                        dbTransaction.Commit();
                        dbTransaction = null;
                    }
                }
                else
                    if (dbTransaction == null)
                {
                    IXLETEC.adotrace('4', "\t\t\t\tBeginTransaction", IXLETEC.Session_id);
                    if (isolationLevel == IsolationLevel.Unspecified)
                    {
                        dbTransaction = dbConnection.BeginTransaction();
                    }
                    else
                    {
                        dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                    }
                }
                autoCommitMode = value;
            }

        }

        public void BeginTransaction(Error errorHandler)
        {
            // Acts only in autocommit mode with no open transaction; in manual mode the call does
            // nothing. The transaction begun here lasts until CommitTransaction or
            // RollbackTransaction, which clear it again in autocommit mode.
            if (autoCommitMode && dbTransaction == null)
            {
                {
                    IXLETEC.adotrace('4', "\t\t\t\tBeginTransaction", IXLETEC.Session_id);
                    if (isolationLevel == IsolationLevel.Unspecified)
                    {
                        dbTransaction = dbConnection.BeginTransaction();
                    }
                    else
                    {
                        dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                    }
                }
            }

        }

        public IsolationLevel TransactionIsolation
        {
            get
            {
                return isolationLevel;
            }
            // Even setting the current level again commits any pending work. In autocommit mode no
            // transaction is begun here, and the new level is used by the next BeginTransaction
            // call.
            set
            {
                if (dbTransaction != null) // commit current one, meaning all you'd done so far 
                {
                    IXLETEC.adotrace('4', "\t\t\t\tTransaction.Commit", IXLETEC.Session_id);
                    dbTransaction.Commit();
                    dbTransaction = null;
                }
                // set new value of isolationLevel
                isolationLevel = value;
                if (autoCommitMode == false) // create new transaction with this isolationLevel
                {
                    IXLETEC.adotrace('4', "\t\t\t\tBeginTransaction", IXLETEC.Session_id);
                    if (isolationLevel == IsolationLevel.Unspecified)
                    {
                        dbTransaction = dbConnection.BeginTransaction();
                    }
                    else
                    {
                        IXLETEC.adotrace('4', "\t\t\t\tBeginTransaction, isolation level = " + isolationLevel.ToString(), IXLETEC.Session_id);
                        dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                    }
                }
            }
        }

        private void PurgeAllStatements(Error errorHandler)
        {
            // Each statement is closed, with errors routed to errorHandler, and then the table is
            // cleared in one step, since removing entries inside the foreach would break the
            // enumeration.
            foreach (Statement s in statements.Values)
            {
                s.Close(errorHandler, IXLETEC.Session_id);
            }
            statements.Clear();
        }

        // Called by implicitCommitRollback, with purgeAllStatements = true
        public void Rebind(bool purgeAllStatements, IDbTransaction tran, Error errorHandler)
        {
            if (purgeAllStatements)
            {
                PurgeAllStatements(errorHandler);
            }

            try
            {
                // Only the reference is replaced: the previous transaction is neither committed
                // nor rolled back here. Cached statements are re-pointed the next time
                // FindStatement returns them.
                dbTransaction = tran;
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e);
            }
        }

        public void CommitTransaction(bool purgeAllStatements, Error errorHandler)
        {
            if (purgeAllStatements)
            {
                PurgeAllStatements(errorHandler);
            }

            // With no open transaction, nothing is committed or begun; only the optional purge
            // takes place.
            if (dbTransaction != null)
            {
                {
                    IXLETEC.adotrace('4', "\t\t\tCommitTransaction", IXLETEC.Session_id);
                    IXLETEC.adotrace('4', "\t\t\t\tTransaction.Commit", IXLETEC.Session_id);
                    dbTransaction.Commit();
                    // In manual-commit mode a new transaction starts at once, so the next
                    // statements again run inside one. In autocommit mode the reference is
                    // cleared.
                    if (!autoCommitMode)
                    {
                        IXLETEC.adotrace('4', "\t\t\t\tNOT autocommit, BeginTransaction", IXLETEC.Session_id);
                        if (isolationLevel == IsolationLevel.Unspecified)
                        {
                            dbTransaction = dbConnection.BeginTransaction();
                        }
                        else
                        {
                            dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                        }
                    }
                    else
                    {
                        dbTransaction = null;
                    }
                }
            }
        }
        public void RollbackTransaction(bool purgeAllStatements, Error errorHandler)
        {
            if (purgeAllStatements)
            {
                PurgeAllStatements(errorHandler);
            }

            IXLETEC.adotrace('4', "\t\t\tRollbackTransaction", IXLETEC.Session_id);
            IXLETEC.adotrace('4', "\t\t\t\tTransaction.Rollback", IXLETEC.Session_id);
            // Unlike CommitTransaction, rollback in manual-commit mode begins a new transaction
            // even when none was open.
            if (dbTransaction != null)
                dbTransaction.Rollback();
            if (!autoCommitMode)
            {
                IXLETEC.adotrace('4', "\t\t\t\tNOT autocommit, BeginTransaction", IXLETEC.Session_id);
                if (isolationLevel == IsolationLevel.Unspecified)
                {
                    dbTransaction = dbConnection.BeginTransaction();
                }
                else
                {
                    dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                }
            }
            else
            {
                dbTransaction = null;
            }
        }

    }

}
