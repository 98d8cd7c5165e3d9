/*
 * Opens database connections for embedded SQL and reads fetched column values out of descriptor
 * areas into typed host variables. CreateConnection tokenizes a CONNECT statement and then either
 * resolves a named data source or takes an inline provider string. Named sources come from a
 * catalog that LoadConnectionStrings merges from up to three config files. CreateConnection
 * registers the result in connections under its name, and CreateContextConnection does the same
 * for the in-process context connection. The getters share one sequence: stop when SQLCode is 100,
 * map the variable index with correctVarIndex, read the null indicator with sqlagetind, then call
 * the typed sqlagetv* reader; each overload taking a Reference runs the ref Int16 overload and
 * stores the indicator through Put2Comp5.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using Microsoft.SqlServer.Server;
using QuabeVex.COBOL.Program;
using crossc;
using QuabeVex.COBOL.Sql.Esqlsql;
using QuabeVex.COBOL.Sql;
using QuabeVex.COBOL.Sql.BidiHelper;



// WeldeTix
namespace WeldeTix
{
	public partial class WeldeTix
	{
		/// <summary>
		/// Builds the connection named CONTEXT from the fixed string context connection=TRUE with
		/// no user or password, registers it, marks it as the context connection and sets
		/// defcursor_ro. Unlike CreateConnection it runs no CONNECT parser and leaves
		/// currentConName alone. When CreateConnection2 yields null, nothing is registered and null
		/// is returned.
		/// </summary>
		public Connection CreateContextConnection()
		{
			string connectionName = "CONTEXT";
			string userID = null;
							
			Connection dbcon = Connection.CreateConnection2(connectionName, "context connection=TRUE", "", "", userID, null, autocommit, IsolationLevel.Unspecified, this.errorHandler, this.factory, this);
				
			if (dbcon != null) 
			{
				// esqlversion is compared as a character, so from version '3' on the connections
				// table is keyed by the upper-cased name; CreateConnection applies the same rule,
				// so both paths store names alike for a given version.
				if (esqlversion >= '3')
				{
					connections.Add(connectionName.ToUpper(), dbcon);
				}
				else
				{
					connections.Add(connectionName, dbcon);
				}
				defcursor_ro = true;
				dbcon.isContextConnection = true;

				// Store the current SqlConnection in the session data store
				System.Type hackType = typeof(QuabeVex.COBOL.Program.Reference)
					.Assembly.GetType("QuabeVex.COBOL.Runtime.SessionAPI");
				// SessionAPI is looked up by name in the assembly that defines Reference, and
				// SetUserData is bound as a public static method; when that method is absent the
				// connection is still returned but nothing is stored.
				System.Reflection.MethodInfo hackMethod = hackType.GetMethod("SetUserData",
					System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
				// The cast to SqlConnection throws InvalidCastException if dbConnection holds any
				// other connection type.
				if (hackMethod != null)
					hackMethod.Invoke(null, new object[] { currentInstance, "QuabeVex.Runtime.ActiveSqlConnection", (SqlConnection)dbcon.dbConnection });
			}

			return dbcon;
		}		

		// connect to database

		public Connection CreateConnection(string sqlText)
		{
			// Parses a CONNECT statement, resolves the provider and connection string, registers
			// the new connection under its name and makes it current. It sets an SQL error and
			// returns null for a duplicate name, an empty source or a missing factory. It also
			// returns null when no connection catalog could be loaded.
			string connectionName = "";
			string userID = "";
			string database = "";
			bool databaseMode = false;
			bool usenetdriver = true;
			
			int offset = 0; // parse offset for connect statement. Needs to retain position after usage
			
			// first look for specified connection source
			// (this shouldn't be in separate loop as AS may be specified after target provider)

			bool atMode = false;

			// Tokens are consumed in any order until Util.parse yields an empty token, and each
			// keyword takes the following token as its operand. Example: CONNECT U1 BY P1 AS C1
			// USING D1 sets userID to U1 and then U1/P1, sets connectionName to C1, and, since
			// databaseMode is still false, sets database to D1.
			while (true) 
			{
				// get the next token
				string parsed = Util.parse(sqlText, ref offset, true);
				if (string.IsNullOrEmpty(parsed))
					break;

				// Tokens that match no case are skipped.
				switch (parsed.ToUpper()) 
				{
					case "CONNECT":
						parsed = Util.parse(sqlText, ref offset, true);
						// The token right after CONNECT picks the form. TO makes later USING
						// clauses supply a password. DSN and USING name the database and turn off
						// the net driver path. WITH discards its operand, and anything else is
						// taken as the user ID.
						switch (parsed.ToUpper())
						{
							case "TO":
								databaseMode = true;
								parsed = Util.parse(sqlText, ref offset, true);
								database = parsed;
								break;

							case "WITH":
								Util.parse(sqlText, ref offset, true);
								break;

							case "DSN":
								database = Util.parse(sqlText, ref offset, true);
								usenetdriver = false;
								break;

							case "USING":
								database = Util.parse(sqlText, ref offset, true);
								usenetdriver = false;
								break;

							default:
								userID = parsed;
								break;
						}
						break;

					case "AS":
						connectionName = Util.parse(sqlText, ref offset, true);
						break;

					case "AT":
						atMode = true;
						connectionName = Util.parse(sqlText, ref offset, true);
						break;

					case "USER":
						userID = Util.parse(sqlText, ref offset, true);
						break;

					// A separator token appends the next token to userID after a slash, so user
					// and password reach the split below as one string.
					case ".":
					case "/":
					case @"\":
					case "BY":
						userID = userID + '/' + Util.parse(sqlText, ref offset, true);
						break;

					// After CONNECT TO the USING operand is a password; otherwise it names the
					// database and, unlike CONNECT USING, keeps the net driver path.
					case "USING":
						if (databaseMode)
							userID = userID + '/' + Util.parse(sqlText, ref offset, true);
						else
							database = Util.parse(sqlText, ref offset, true);
						break;

					case "WITH":
						Util.parse(sqlText, ref offset, true);
						break;
				}
			}


			string constr = "";
			string source = database;
			string acsourceusr = "";
			string acsourcepwd = "";

			// cls and factory are fields, cleared here so that the later null check on factory
			// passes only when this call resolved one.
			cls = "";
			factory = null;

			// Address the source Username/Password seperately
			if (userID != "") {
				// A dot is searched before a slash, so U1.P1/X gives user U1 and password P1/X; a
				// separator as the last character leaves the password empty, so U1/ gives user U1
				// and no password.
				int loc = userID.IndexOf('.');
				if (loc < 0) 
					loc = userID.IndexOf('/');
				if (loc < 0)
					acsourceusr = userID;
				else {
					acsourceusr = userID.Substring(0,loc);
					if (loc < (userID.Length - 1)) 
						acsourcepwd = userID.Substring(loc+1);
				}

			}
					
			// A bare slash splits into two empty parts, so it is kept whole as the user name.
			if ((acsourceusr.Length == 0) && (acsourcepwd.Length == 0) && (userID == "/"))
					acsourceusr = userID;

			// default to Net Driver
			if (usenetdriver) 
			{
				// GetFactoryInfo returns the catalog connection string with credentials applied
				// and sets factory, csb and cls, loading the catalog on first use. A null cs
				// afterwards means there is no catalog. A name missing from both lists comes back
				// as an empty string, which the empty source check below rejects.
				source = GetFactoryInfo(database, acsourceusr, acsourcepwd);
				if (cs == null) 
					return null;

				constr = null;
				// With AT, the connection name also becomes the initial catalog: Data Source=S1
				// with AT DB1 becomes Data Source=S1;Initial Catalog=DB1, and DB1 is still the key
				// in connections.
				if (atMode) {
					source = source + ";Initial Catalog=";
					source = source + connectionName;
				}
			} 
			else 
			{
				// Get ASSEMBLY and source if we have not already

				String[] scparams = database.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
				// source starts as a copy of database. Each ASSEMBLY=, CONNECTIONCLASS= or
				// FACTORY= entry is cut from it together with the one character after it, so the
				// provider's own settings remain. Example: ASSEMBLY=A1;Server=S1; sets constr to
				// A1 and leaves Server=S1; as source.
				offset = 0; 		// resued variable assume previously ran ok

				foreach (string cs1 in scparams) 
				{
					string cu = cs1.ToUpper();
					if (cu.StartsWith("ASSEMBLY=")) 
					{
						constr = cs1.Substring("ASSEMBLY=".Length);
						try {
						// When the entry is last with no trailing semicolon, the removal runs past
						// the end of source and throws, which is reported as an error and ends the
						// connect with null.
						source = source.Remove(source.IndexOf(cs1),cs1.Length + 1);
						} catch (Exception) {errorHandler.setSQLError(-19701,"IM001","IDS_SQL_MSG_E701c", constr); return null;}
					}
					else 
						if (cu.StartsWith("CONNECTIONCLASS=")) 
					{
						cls = cs1.Substring("CONNECTIONCLASS=".Length);
						try {
						source = source.Remove(source.IndexOf(cs1),cs1.Length + 1);
						} catch (Exception ) {errorHandler.setSQLError(-19701,"IM001","IDS_SQL_MSG_E701c", cls); return null;}
					}
					else 
						if (cu.StartsWith("FACTORY=")) 
					{
						// FACTORY= stores the provider name in cls and builds factory and csb at
						// once from source as it stands at this point in the loop.
						cls = cs1.Substring("FACTORY=".Length);
						try {
						source = source.Remove(source.IndexOf(cs1),cs1.Length + 1);
						GetFactoryInfo(source, acsourceusr, acsourcepwd, cls);
						if (factory == null) return null;
						} catch (Exception ) {errorHandler.setSQLError(-19701,"IM001","IDS_SQL_MSG_E701c", cls); return null;}
					}
					else
						if ((constr != "") && (cls != ""))
						break;
				}
				
			}
			// case sensitive
			if (esqlversion >= '3')
			{
				// Upper-casing before the duplicate check means that from version '3' names
				// differing only in case count as the same connection.
				connectionName = connectionName.ToUpper();
			}	// Check for duplicate connection
			if (connections.ContainsKey(connectionName))
			{
				errorHandler.setSQLError(-19707, "IM001", "IDS_SQL_MSG_E707");
				return null;
			}

			// Set/Check connection source values
			if (source == "") 
			{
				errorHandler.setSQLError(-19703,"IM001","IDS_SQL_MSG_E701b", database);
				return null;
			}

			if (factory == null) 
			{
				errorHandler.setSQLError(-19703, "IM001", "IDS_SQL_MSG_E703");
				return null;
			}

			// Zero is not a member of IsolationLevel, so an unset Isolation is mapped to
			// Unspecified before it is passed on.
			if (Isolation == 0)
			{
				Isolation = IsolationLevel.Unspecified;
			}	

			// On the net driver path constr is null and cls holds the provider name. On the string
			// path constr holds the ASSEMBLY value and cls holds the class or factory name.
			Connection dbcon = Connection.CreateConnection2(connectionName, source, acsourceusr, acsourcepwd, constr, cls, autocommit, Isolation, this.errorHandler, this.factory, this);
				
			if (dbcon != null) 
			{
				if (esqlversion >= '3')
				{
					connections.Add(connectionName.ToUpper(), dbcon);
				}
				else
				{
					connections.Add(connectionName, dbcon);
				}

				//Save Current Connection name
				currentConName = connectionName;
			}
			return dbcon;
		}

		/// <summary>
		/// Reports true in three cases. MFSqlUnderAzure is exactly true, compared case-sensitively.
		/// AZURE_DRIVE_DEV_PATH names an existing directory. Or RoleName, RdRoleRoot,
		/// RoleInstanceID and RoleDeploymentID are all set and the instance ID begins with the
		/// deployment ID. A failure in the first check is ignored and the rest still run; a failure
		/// in the later checks gives false.
		/// </summary>
		private bool RunningInAzure()
		{
			// Check for environment indicator
			try
			{
				string sqlazure = Environment.GetEnvironmentVariable("MFSqlUnderAzure");
				if (sqlazure != null) 
				{
					if (sqlazure == "true")
						return true;
				}
			}
			catch
			{
				// ignore
			}

			// Check local machine
			try
			{
				
				string azureDevPath = Environment.GetEnvironmentVariable("AZURE_DRIVE_DEV_PATH");
				if (azureDevPath != null)
				{
					if (System.IO.Directory.Exists(azureDevPath))
						return true;
				}

				string rolename = Environment.GetEnvironmentVariable("RoleName");
				if (rolename == null)
					return false;

				string azureRoot = Environment.GetEnvironmentVariable("RdRoleRoot");
				if (azureRoot == null)
					return false;

				string InstanceID = Environment.GetEnvironmentVariable("RoleInstanceID");
				if (InstanceID == null)
					return false;

				string DeploymentID = Environment.GetEnvironmentVariable("RoleDeploymentID");
				if (DeploymentID == null)
					return false;

				// For example, deployment ID D1 with instance ID D1.R0 passes, while instance ID
				// X1 fails.
				if (!InstanceID.StartsWith(DeploymentID))
					return false;

				return true;
			}
			catch (Exception)
			{
				return false;
			}				 
		}


		// Read in datasource info from App.config if not already loaded
		private void LoadConnectionStrings()
		{
			// Runs only while cs is null, so a loaded catalog is reused by later connects, and
			// when no file is found the next connect tries again. Entries are merged in precedence
			// order: AzureConnections.config, then the per-user file, then machine.config. Each
			// later file adds only names not already present.
			if (cs == null)
			{
				bool isXP;
				// A four-byte pointer means a 32-bit process, which selects
				// UserConnections32_v4.config; any other size selects the 64-bit file.
				if (IntPtr.Size == 4)
				{
					isXP = true;
				}
				else
				{
					isXP = false;
				}

				bool isAzure = RunningInAzure();

				string fnAzure;
				string azureAppRoot;
				// Under Azure the file is taken from the MF_AZURE_APPROOT folder when that
				// variable is set, and otherwise as a bare file name; elsewhere it lives under the
				// common application data folder.
				if (isAzure)
				{
					// Use the env var override first
					azureAppRoot = Environment.GetEnvironmentVariable("MF_AZURE_APPROOT");
					if (azureAppRoot != null)
						fnAzure = System.IO.Path.Combine(azureAppRoot, "AzureConnections.config");
					else
						fnAzure = @"AzureConnections.config";
				}
				else
				{
					fnAzure = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
						@"QuabeVex\AzureConnections.config");
				}

				string userDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				if (isXP)
				{
					userDir += "\\QuabeVex\\UserConnections32_v4.config";
				}
				else
				{
					userDir += "\\QuabeVex\\UserConnections64_v4.config";
				}

				try
				{
					// Each file is opened as a mapped machine configuration; HasFile is false when
					// the mapped file does not exist, so a missing file contributes nothing.
					ConfigurationFileMap fileMap = new ConfigurationFileMap();
					fileMap.MachineConfigFilename = fnAzure;
					config = ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
					if (config.HasFile)
					{
						cs = config.ConnectionStrings.ConnectionStrings;
					}
					else
					{
						cs = null;
					}

					// Under Azure only AzureConnections.config is read.
					if (!isAzure)
					{
						fileMap = new ConfigurationFileMap();
						fileMap.MachineConfigFilename = userDir;
						config = ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
						if (config.HasFile)
						{
							if (cs == null)
							{
								cs = config.ConnectionStrings.ConnectionStrings;
							}
							else
							{
								// cs[ct.Name] is null for a name not yet present, so on duplicate
								// names the earlier file wins.
								foreach (ConnectionStringSettings ct in config.ConnectionStrings.ConnectionStrings)
								{
									if (cs[ct.Name] == null)
									{
										cs.Add(ct);
									}
								}
							}
						}

						// OpenMachineConfiguration reads the runtime's machine.config, the last
						// and lowest-precedence source.
						config = ConfigurationManager.OpenMachineConfiguration();
						if (config.HasFile)
						{
							if (cs == null)
							{
								cs = config.ConnectionStrings.ConnectionStrings;
							}
							else
							{
								foreach (ConnectionStringSettings ct in config.ConnectionStrings.ConnectionStrings)
								{
									if (cs[ct.Name] == null)
									{
										cs.Add(ct);
									}
								}
							}
						}
					}


				}
				catch
				{
					// Any failure discards the partial catalog, so callers see no catalog at all.
					cs = null;

					errorHandler.setSQLError(-21038, "IM001", "IDS_CANNOT_LOAD_CONNECTION_CATALOG");
				}
			}
		}

		// Get Factory name, ctype and connection string for an entry in the DSN table
		private string GetFactoryInfo(string DSN, string UserID, string Password)
		{
			// Resolves DSN to a provider and connection string and returns that string with the
			// given credentials and provider-specific adjustments applied. It sets the factory,
			// csb and cls fields as it goes. Returns an empty string when there is no catalog or
			// the name is unknown, and null when the builder rejects a change.
			LoadConnectionStrings();
			if (cs == null)
				return "";

			// Get from the data source
			ConnectionStringSettings sect = System.Configuration.ConfigurationManager.ConnectionStrings[DSN];

			// The provider name comes from the application's own connectionStrings section when it
			// has the name, and otherwise from the merged catalog.
			string ss = " ";

			if (sect != null) 
			{
				ss = sect.ProviderName;
			}
			else 
			{
				sect = (ConnectionStringSettings)cs[DSN];

				if (sect != null) 
				{
					ss = sect.ProviderName;
				}
				else
				{
					return "";
				}
			}

			// GetFactory sits outside the try below, so a provider name that is not registered
			// throws out of this method.
			factory = DbProviderFactories.GetFactory(ss);

			csb = factory.CreateConnectionStringBuilder();
			// The connection string prefers the catalog entry. So when both the application config
			// and the catalog hold the name, the provider comes from the first and the string from
			// the second.
			ConnectionStringSettings catalogEntry = (ConnectionStringSettings)cs[DSN];
			csb.ConnectionString = (catalogEntry != null) ? catalogEntry.ConnectionString : sect.ConnectionString;

			cls = ss;

			String keyword = " ";
			try
			{

				// UserID and Password - for Odbc revert to UID and PWD
				if (UserID != "") 
				{
					// An existing User ID or UID key is replaced. With neither present, UID is
					// added for System.Data.Odbc and User ID for every other provider. An empty
					// UserID leaves the stored credentials untouched.
					keyword = "User ID";
					if (csb.ContainsKey(keyword))
					{
						csb.Remove(keyword);
						csb.Add(keyword, UserID);
					}
					else 
					{
						keyword = "UID";
						if (csb.ContainsKey(keyword))
						{
							csb.Remove(keyword);
							csb.Add(keyword, UserID);
						}
						else 
						{
							// UID available only on Odbc. Check other providers first before defaulting to UID.
							if (ss == "System.Data.Odbc")
							{
								keyword = "UID";
								csb.Add(keyword, UserID);
							}
							else
							{
								keyword = "User ID";
								csb.Add(keyword, UserID);
							}
						}
					}


				}

				if (Password != "") 
				{
					// Passwords follow the same rule using Password and PWD.
					keyword = "Password";
					if (csb.ContainsKey(keyword))
					{
						csb.Remove(keyword);
						csb.Add(keyword, Password);
					}
					else 
					{
						keyword = "PWD";

						if (csb.ContainsKey(keyword))
						{
							csb.Remove(keyword);
							csb.Add(keyword, Password);
						}
						else
						{
							// PWD available only on Odbc. Check other providers first before defaulting to PWD.
							if (ss == "System.Data.Odbc")
							{
								keyword = "PWD";
								csb.Add(keyword, Password);
							}
							else
							{
								keyword = "Password";
								csb.Add(keyword, Password);
							}
						}
					}
				}
				// For the provider prefix tested here, these keywords are removed when present.
				// sqlLiteralSubstitution is removed only when it is NOT_SET and traceLevel only
				// when it is OFF; other values are kept.
				if (ss.ToUpper().StartsWith("IBM.DATA.DB2"))
				{
					keyword = "DelimIdent";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "UseIsnullSP";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "executionMode";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "captureMode";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "allowDynamicSQL";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "capturedOnly";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "enableDynamicSQLReplacement";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "maxNonParmSQL";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "sqlLiteralSubstitution";
					object cb;
					if (csb.TryGetValue(keyword, out cb) && cb.ToString() == "NOT_SET")
						csb.Remove(keyword);
					keyword = "traceLevel";
					if (csb.TryGetValue(keyword, out cb) && cb.ToString() == "OFF")
						csb.Remove(keyword);
				}
				// For this second provider prefix, both keywords are removed whenever present.
				if (ss.ToUpper().StartsWith("DDTEK.DB2"))
				{
					
					keyword = "Catalog Includes Synonyms";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
					keyword = "Throttle Collections Data";
					if (csb.ContainsKey(keyword))
						csb.Remove(keyword);
				}

			}
			catch (Exception ) { return null; }		// probably indicates invalid keywords in connection string

			// The builder rebuilds its string from its keys, so the result reflects the removals
			// and additions above rather than the catalog text.
			return csb.ConnectionString;
		}

		// Get Factory name, ctype and connection string for a provided connection string
		private void GetFactoryInfo(string con, string UserID, string Password, string cls)
		{
			// Serves the FACTORY= form: builds factory and csb for the given provider name and
			// loads con into csb unchanged. Failures there go to errorHandler.ProcessException; if
			// GetFactory throws, factory keeps its earlier null, which CreateConnection then
			// rejects. An invalid con throws from the assignment below, outside the try.
			string ss = cls;

			try 
			{
				factory = DbProviderFactories.GetFactory(ss);

				csb = factory.CreateConnectionStringBuilder();
			}
			catch (Exception ex) {errorHandler.ProcessException(ex); return;}

			csb.ConnectionString = con;
			return;
		}

		/// <summary>
		/// Loads the assembly named by dbprovider and returns the namespace of the first type whose
		/// direct base class is DbProviderFactory, or an empty string when there is none. Types
		/// deriving further down are not matched, and a name that cannot be loaded throws from
		/// Load.
		/// </summary>
		public String GetInvariantName(string dbprovider)
		{
			string invname = "";
			foreach (Type ci in AppDomain.CurrentDomain.Load(dbprovider).GetTypes())
			{
				if (ci.BaseType == typeof(System.Data.Common.DbProviderFactory))
				{
					invname = ci.Namespace;
					break;
				}
			}
			return invname;
		}
		/// <summary>
		/// Copies a fetched column into sqldata as a string. sqldata keeps its incoming value on
		/// every early return: at end of data (SQLCode 100), for an index correctVarIndex rejects,
		/// or for a null indicator. A failed conversion records the fetch-aborted error instead of
		/// throwing.
		/// </summary>
		public void adoagetvobjstr(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen,
			ref String sqldata, ref Int16 sqlind, Int32 arraysize)
		{
			if (this.SQLCode == 100)
			{
				return;

			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				// -100 returns quietly. Any other negative index sets the fetch-aborted error,
				// unless errorHandler already holds a negative SQLCode, so an earlier error is not
				// overwritten.
				if (varIndex == -100)
				{
					return;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return ;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			// An indicator of -1 goes back to the caller as is, with no value read.
			if (sqlind == -1)
			{
				return;
				
			}
			
			// Indicator 1 becomes 0 for the caller and no value is read, so the host variable is
			// left unchanged.
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return;
				
			}
			
			try {
				// sqlind is passed by ref, so sqlagetvstring can change the indicator the caller
				// sees.
				String tmp = (String)sqlagetvstring(sqlda_id, varIndex, sqltype, sqllen, ref sqlind);
				sqldata = tmp;
				
			}
			catch (Exception)
			{
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				
			}			
		}

		/// <summary>
		/// Same steps as adoagetvobjstr, but for a byte array. sqldata is set to null first because
		/// it is an out parameter, so every early return hands back null.
		/// </summary>
		public void adoagetvobjbyte(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen,
			out byte[] sqldata, ref Int16 sqlind, Int32 arraysize)
		{
			sqldata = null;
			if (this.SQLCode == 100)
			{
				return;

			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return ;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return;
				
			}
			
			try {
				Object tmp = sqlagetvobject(sqlda_id, varIndex, sqltype, sqllen);
				// A string result is turned into bytes with Encoding.Default, whose encoding
				// depends on the runtime and machine. Any other result that is not a byte array
				// fails the cast below and is reported as a fetch error.
				if (tmp is String)
				{
					String x = (String)tmp;
					tmp = Encoding.Default.GetBytes(x);
				}
				sqldata = (byte[])tmp;
				
			}
			catch (Exception)
			{
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				
			}			
		}

		/// <summary>
		/// Swaps the two bytes on little-endian hosts and returns the value unchanged on big-endian
		/// ones. Example: 1 (0x0001) becomes 0x0100, while -1 (0xFFFF) and 0 stay the same.
		/// </summary>
		internal UInt16 swap_bytes(UInt16 s)
		{
			if (BitConverter.IsLittleEndian)
			{
				return (UInt16)((((UInt16)s & 0x00ff) << 8) | (((UInt16)s >> 8) & 0x00ff));
			}
			else
			{
				return s;
			}
		}

		/// <summary>
		/// Runs the ref overload with a local indicator, then stores that indicator into sqlind
		/// through Put2Comp5 after swap_bytes.
		/// </summary>
		public String adoagetvstring(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			String retval = adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)swap_bytes((ushort)sqlindtmp) );
			return retval;
		
		}

		/// <summary>
		/// Returns a single space, not null or empty, on every early path; unlike adoagetvobjstr,
		/// an exception from the reader or the cast is not caught here.
		/// </summary>
		public String adoagetvstring(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			String sqldata = " ";
			if (this.SQLCode == 100)
			{
				return sqldata;

			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = (string)sqlagetvstring(sqlda_id, varIndex, sqltype, sqllen, ref sqlind); 
			return sqldata;		

		}

		/// <summary>
		/// Same steps as the ref adoagetvstring, but the default is an empty string and the
		/// reader's result is returned as an object without a cast.
		/// </summary>
		public Object adoagetvstringdata(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			Object sqldata = "";
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = sqlagetvstring(sqlda_id, varIndex, sqltype, sqllen, ref sqlind); 
			return sqldata;		

		}

		// bool

		public bool adoagetvbool(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			bool retval = adoagetvbool(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)swap_bytes((ushort)sqlindtmp) );
			return retval;		
		}

		/// <summary>
		/// Returns false on every early path, so only sqlind or SQLCode tell a false column from a
		/// missing one.
		/// </summary>
		public bool adoagetvbool(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			bool sqldata = false;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = (bool)sqlagetvbool(sqlda_id, varIndex, sqltype, sqllen); 
			return sqldata;		
			
		}

		// Byte

		public sbyte adoagetvbyte(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			sbyte retval = adoagetvbyte(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5((ushort)swap_bytes((ushort)sqlindtmp));
			return retval;
		}

		/// <summary>
		/// Follows the same steps as adoagetvtinyint below, returning 0 on every early path.
		/// </summary>
		public sbyte adoagetvbyte(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			sbyte sqldata = (sbyte)0;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = (sbyte)sqlagetvtiny(sqlda_id, varIndex, sqltype, sqllen); 
			return sqldata;		
			
		}

		// Byte Array (Binary)

		public byte[] adoagetvbytearray(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			byte[] retval = adoagetvbytearray(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5((ushort)swap_bytes((ushort)sqlindtmp));
			return retval;
		}

		public byte[] adoagetvbytearray(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			// Returns null on every early path and after a failed cast, which records the
			// fetch-aborted error.
			byte[] sqldata = null;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			try {
				sqldata = (byte[])sqlagetvobject(sqlda_id, varIndex, sqltype, sqllen); 
			}
			catch (Exception) {
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				
				return sqldata;
			}
			return sqldata;		
			
		}

		// tinyint

		public sbyte adoagetvtinyint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			sbyte retval = adoagetvtinyint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5((ushort)swap_bytes((ushort)sqlindtmp));
			return retval;
		}

		/// <summary>
		/// Reads through the signed tinyint getter and reinterprets the bits, so -1 becomes 255.
		/// </summary>
		public byte adoagetvutinyint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			byte retval = (byte)adoagetvtinyint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5((ushort)sqlindtmp);
			return retval;
		}

		public byte adoagetvutinyint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			return (byte)adoagetvtinyint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
		}

		/// <summary>
		/// Returns 0 on every early path, so a real zero and a missing value differ only in sqlind
		/// and SQLCode.
		/// </summary>
		public sbyte adoagetvtinyint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			sbyte sqldata = (sbyte)0;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = (sbyte)sqlagetvtiny(sqlda_id, varIndex, sqltype, sqllen); 
			
			return sqldata;		
			
		}

		// smallint

		public UInt16 adoagetvusmallint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			// The signed result is reinterpreted under default unchecked arithmetic, so -2 becomes
			// 65534.
			Int16 sqlindtmp = 0;
			UInt16 retval = (UInt16)adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)swap_bytes((ushort)sqlindtmp) );
			return retval;
		}

		public short adoagetvsmallint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			short retval = adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)sqlindtmp );
			return retval;
		}

		public UInt16 adoagetvusmallint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			return (UInt16)adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
		}

		/// <summary>
		/// Returns 0 on every early path; the value itself comes from sqlagetvsmall.
		/// </summary>
		public short adoagetvsmallint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			short sqldata = (short)0;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = sqldata = sqlagetvsmall(sqlda_id, varIndex, sqltype, sqllen);  
			return sqldata;		
			
		}

		// int

		public int adoagetvinteger(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			int retval = adoagetvinteger(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)swap_bytes((ushort)sqlindtmp) );
			return retval;
		}

		public UInt32 adoagetvuinteger(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			// The cast reinterprets the bits under default unchecked arithmetic, so -1 becomes
			// 4294967295.
			UInt32 retval = (UInt32)adoagetvinteger(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)swap_bytes((ushort)sqlindtmp) );
			return retval;
		}

		public UInt32 adoagetvuinteger(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			return (UInt32)adoagetvinteger(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
		}

		/// <summary>
		/// Same sequence as the other getters, with the value read by sqlagetvint and 0 returned on
		/// every early path.
		/// </summary>
		public int adoagetvinteger(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			int sqldata = (int)0;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = sqlagetvint(sqlda_id, varIndex, sqltype, sqllen);  
			return sqldata;		
			
		}
		// bigint

		public Int64 adoagetvbigint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			Int64 retval = adoagetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5( (ushort)swap_bytes((ushort)sqlindtmp) );
			return retval;
		
		}

		public UInt64 adoagetvubigint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, Reference sqlind, Int32 arraysize)
		{
			Int16 sqlindtmp = 0;
			// The signed value is converted on return, so -1 becomes 18446744073709551615 under
			// default unchecked arithmetic.
			Int64 retval = adoagetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlindtmp, arraysize);
			sqlind.Put2Comp5((ushort)swap_bytes((ushort)sqlindtmp));
			return (UInt64)retval;

		}

		public UInt64 adoagetvubigint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			return (UInt64)adoagetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
		}

		/// <summary>
		/// Returns 0 on every early path; the value itself comes from sqlagetvbigint.
		/// </summary>
		public Int64 adoagetvbigint(short sqlda_id, short sqlvar_index, short sqltype, Int32 sqllen, ref Int16 sqlind, Int32 arraysize)
		{
			Int64 sqldata = (Int64)0;
			if (this.SQLCode == 100)
			{
				return sqldata;
				
			}
			short varIndex = correctVarIndex(sqlvar_index);
			
			if (varIndex < 0)
			{
				if (varIndex == -100)
				{
					return sqldata;
				}
				if (errorHandler.SQLCode >= 0)
				{
					errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				}
				
				return sqldata;

			}
			sqlind = sqlagetind(sqlda_id, varIndex, sqltype, sqllen);
			if (sqlind == -1)
			{
				return sqldata;
				
			}
			
			if (sqlind == 1)
			{
				sqlind = 0; // ESQLIC: no action for NULL object/structs
				return sqldata;
				
			}
			
			sqldata = sqlagetvbigint(sqlda_id, varIndex, sqltype, sqllen);  
			return sqldata;		
			
		}

	} //Class
} //Namespace
