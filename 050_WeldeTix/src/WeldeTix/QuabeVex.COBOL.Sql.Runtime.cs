using System;
using System.IO;
using System.Configuration;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using QuabeVex.COBOL.Runtime;
using Microsoft.Win32;
using System.Text;

namespace WeldeTix
{
    public partial class WeldeTix
    {
        #region "Data"
            /// <summary>
            /// Opens the in-process context connection under the fixed name "CONTEXT". No user,
            /// password or catalog lookup is involved, and the connection is made read-only by
            /// default for cursors.
            /// </summary>
            public Connection CreateContextConnection()
            {
                string conname = "CONTEXT";
                string UserID=null;
                // This text is passed in the slot that CreateConnection passes the ADO.NET
                // connection string in, so it acts as the connection string and not as a password.
                string Password="context connection=TRUE";
                string conspec="";
                string cursoropt = "";
                string assembly = null;

                // A null result means the connection could not be created; nothing is registered
                // in that case.
                Connection con= Connection.CreateConnection2(conname, Password, conspec, cursoropt,  UserID, assembly, autocommit, IsolationLevel.Unspecified, errorHandler, factory, this);
                if (con != null)
                {
                    // From esqlversion '3' on, connection names are keyed in upper case so that
                    // lookups ignore case; older versions keep the name as written.
                    if (esqlversion >= '3')
                    // Convert string into upper case.
                    {
                        connections.Add(conname.ToUpper(),con);
                    }
                    else
                    {
                        connections.Add(conname,con);
                    }
                    // Cursors opened without an explicit option are read-only for the context
                    // connection.
                    defcursor_ro = true;
                    con.isContextConnection = true;
                    // SetUserData is looked up by reflection in the runtime assembly. If the
                    // method is not found, publishing the connection is skipped without raising an
                    // error.
                    System.Reflection.MethodInfo objMethodInfo = typeof(QuabeVex.COBOL.Program.Reference).Assembly.GetType("QuabeVex.COBOL.Runtime.SessionAPI").GetMethod("SetUserData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                    if (objMethodInfo != null)
                    {
                        // The cast requires dbConnection to be a SqlConnection; any other provider
                        // type raises InvalidCastException here.
                        objMethodInfo.Invoke(null, new object[] {currentInstance, "QuabeVex.Runtime.ActiveSqlConnection", (SqlConnection)con.dbConnection} );
                    }
                }
                return con;
            }
            
            /// <summary>
            /// Parses a CONNECT statement, resolves the provider and connection string, and
            /// registers the new connection under its name. Returns null after setting an SQL error
            /// (or with cs null) on any failure; on success the connection also becomes current.
            /// </summary>
            public Connection CreateConnection(string sqlText)
            {
                // first parse the connect string
                string conName = "";
                string UserID = "";
                string Password = "";
                bool Prompt = false;
                bool UseDSN = true;
                string conspec = "";
                bool toCalled = false;
                bool databaseclause = false;
                int offset = 0;
      
                // Tokens are consumed left to right. Clauses that take a value read the next token
                // themselves, so the token at the bottom of the loop is always the start of the
                // next clause.
                string token = Util.parse(sqlText, ref offset, true);
                while(!(string.IsNullOrEmpty(token)))
                {
                    switch(token.ToUpper())
                    {
                    case "CONNECT":
                        token = Util.parse(sqlText, ref offset, true);
                        switch(token.ToUpper())
                        {
                        // After TO, the next token names the catalog entry. A later USING is then
                        // read as the password and not as a connection string.
                        case "TO":
                            toCalled = true;
                            token = Util.parse(sqlText, ref offset, true);
                            conspec = token;

                            break;
                        case "WITH":
                            token = Util.parse(sqlText, ref offset, true);
                            if(token.ToUpper() == "PROMPT")
                            {
                                Prompt = true;
                            }
                            break;
                        // DSN and USING right after CONNECT give a literal connection string, so
                        // the catalog lookup is skipped.
                        case "DSN":
                            conspec = Util.parse(sqlText, ref offset, true);
                            UseDSN = false;
                            break;
                        case "USING":
                            conspec = Util.parse(sqlText, ref offset, true);
                            UseDSN = false;
                            break;
                        // Any other token right after CONNECT is taken as the user id, as in
                        // "CONNECT scott/tiger".
                        default:
                            UserID = token;
                            break;
                        }
                        break;
                    case "AS":
                        conName = Util.parse(sqlText, ref offset, true);
                        break;
                    // AT both names the connection and, for catalog connections, is later added as
                    // the Initial Catalog.
                    case "AT":
                        databaseclause = true;
                        conName = Util.parse(sqlText, ref offset, true);
                        break;
                    case "USER":
                        UserID = Util.parse(sqlText, ref offset, true);
                        break;
                    // Each separator appends "/" plus the next token to the user id. For example,
                    // "USER scott BY tiger" and "scott.tiger" both give "scott/tiger", which is
                    // split into user and password below.
                    case ".":
                        UserID = UserID + "/" + Util.parse(sqlText, ref offset, true);
                        break;
                    case "/":
                        UserID = UserID + "/" + Util.parse(sqlText, ref offset, true);
                        break;
                    case "\\":
                        UserID = UserID + "/" + Util.parse(sqlText, ref offset, true);
                        break;
                    case "BY":
                        UserID = UserID + "/" + Util.parse(sqlText, ref offset, true);
                        break;
                    // Without a preceding TO, USING introduces the connection string; with TO, it
                    // introduces the password.
                    case "USING":
                        if (toCalled)
                        {
                            UserID = UserID + "/" + Util.parse(sqlText, ref offset, true);
                        }
                        else
                            conspec = Util.parse(sqlText, ref offset, true);
                        break;
                    case "WITH":
                        token = Util.parse(sqlText, ref offset, true);
                        if (token.ToUpper() == "PROMPT")
                        {
                            Prompt = true;
                        }
                        break;
                    }
                    token = Util.parse(sqlText, ref offset, true);
                }
                // The offset is reset because the parse of sqlText is finished.
                offset = 0;
                if (Prompt)
                    Prompt = false; // We don't know what to prompt in the new connection UI
                string adoconnect = conspec;
                string DBUserID = UserID;
                string DBPassword = Password;
                string DBAssembly = "";
                // cls and factory are cleared so that values from an earlier connect cannot leak
                // into this one.
                cls = "";
                factory = null;
                if (UserID != "")
                {
                    // The user id is split at the first '.', or at the first '/' if there is no
                    // '.'. For "scott/tiger", DBUserID is "scott" and DBPassword is "tiger". For
                    // "scott/", the password stays empty because the separator is the last
                    // character.
                    int i = UserID.IndexOf('.');
                    if (i < 0)
                    {
                        i = UserID.IndexOf('/');
                    }
                    if (i < 0)
                    {
                        DBUserID = UserID;
                    }
                    else
                    {
                        DBUserID = UserID.Substring(0, i);
                        if (i < (UserID.Length - 1))
                        {
                            DBPassword = UserID.Substring(i + 1);
                        }
                    }
                }
                // A bare "/" splits into an empty user and an empty password; it is kept as the
                // user id "/" so the provider still receives it.
                if (DBUserID.Length == 0 && DBPassword.Length == 0 && UserID == "/")
                {
                    DBUserID = UserID;
                }
                if (UseDSN)
                {
                    // The catalog path. GetFactoryInfo sets factory and csb. It returns "" when
                    // the entry is not found and null when editing the connection string failed.
                    adoconnect = GetFactoryInfo(conspec, DBUserID, DBPassword);   
                    // cs is null only when the catalog file could not be loaded; the error is
                    // already set by LoadConnectionStrings.
                    if (this.cs == null)
                    {
                        return null;
                    }
                    // Null marks that no explicit assembly was given for a catalog connection.
                    // This is distinct from the "" used when none was found in a literal
                    // connection string.
                    DBAssembly = null;
                    if (databaseclause == true)
                    {
                        // For example, "Server=x" with "AT SALES" becomes "Server=x;Initial
                        // Catalog=SALES".
                        adoconnect = adoconnect + ";Initial Catalog=";
                        adoconnect = adoconnect + conName;
                    }
                }
                else
                {
                    // Literal connection string: the runtime-only keys ASSEMBLY=, CONNECTIONCLASS=
                    // and FACTORY= are matched case-insensitively and removed before the rest is
                    // handed to the provider.
                    string [] tokens = conspec.Split(new char [] {';'}, StringSplitOptions.RemoveEmptyEntries);
                    offset = 0;
                    foreach (string str in tokens)
                    {
                        string s = str.ToUpper();
                        if (s.StartsWith("ASSEMBLY="))
                        {
                            DBAssembly = str.Substring(9);
                             try
                            {
                                 // Length+1 also removes the ';' that follows the segment, when
                                 // there is one.
                                 adoconnect = adoconnect.Remove(adoconnect.IndexOf(str), Math.Min(str.Length+1, adoconnect.Length - adoconnect.IndexOf(str)));
                            }
                            catch (Exception)
                            {
                                 errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", DBAssembly);     
                                 return null;
                            }
                        }
                        else if (s.StartsWith("CONNECTIONCLASS="))
                        {
                            cls = str.Substring(16);
                             try
                            {
                                 adoconnect = adoconnect.Remove(adoconnect.IndexOf(str), Math.Min(str.Length+1, adoconnect.Length - adoconnect.IndexOf(str)));
                            }
                            catch (Exception)
                            {
                                 errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", cls);     
                                 return null;
                            }
                        }
                        else if (s.StartsWith("FACTORY="))
                        {
                            // FACTORY= takes the provider assembly name. The provider is
                            // registered from it, and csb is loaded with the remaining connection
                            // string.
                            cls = str.Substring(8);
                            try
                            {
                                adoconnect = adoconnect.Remove(adoconnect.IndexOf(str), Math.Min(str.Length + 1, adoconnect.Length - adoconnect.IndexOf(str)));
                                GetFactoryInfo(adoconnect, DBUserID, DBPassword, cls); 
                                // factory stays null when registration failed; ProcessException
                                // has already reported the cause.
                                if (factory == null)
                                {
                                    return null;
                                }
                               
                            }
                            catch (Exception)
                            {
                                errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", cls);
                                return null;
                            }
                        }
                        else
                        {
                            // Scanning stops at the first other segment once both an assembly and
                            // a class have been found. Any later FACTORY= segment is then left in
                            // the connection string.
                            if (DBAssembly != "" && cls != "")
                            {
                                break;
                            }
                        }
                    }
                }
                if (esqlversion >= '3')
                {
                    // The name is upper-cased before the duplicate check so that it matches the
                    // keys stored in connections.
                    conName = conName.ToUpper();
                }
                // Connection names must be unique. A second connect with the same name fails with
                // -19707 and leaves the existing connection open.
                if (connections.ContainsKey(conName))
                {
                    errorHandler.setSQLError(-19707, "IM001", "IDS_SQL_MSG_E707");        
                    return null;
                }
                // An empty connection string means the catalog entry was not found or the literal
                // string held only runtime keys.
                if (adoconnect == "")
                {
                    errorHandler.setSQLError(-19703, "IM001", "IDS_SQL_MSG_E701b", conspec);        
                    return null;
                }
                // A literal string without FACTORY= never sets factory, so it fails here with
                // -19703.
                if (this.factory == null)
                {
                    errorHandler.setSQLError(-19703, "IM001", "IDS_SQL_MSG_E703");        
                    return null;
                }
                // 0 is not a defined IsolationLevel value (Unspecified is -1), so an unset field
                // is mapped to Unspecified before use.
                if (Isolation == 0)
                {
                    Isolation = IsolationLevel.Unspecified;
                }
                Connection con = Connection.CreateConnection2(conName, adoconnect, DBUserID, DBPassword,  DBAssembly, cls, autocommit, Isolation, errorHandler, factory, this);
                if (con != null)
                {
                    if (esqlversion >= '3')
                    // Convert string into upper case.
                    {
                        connections.Add(conName.ToUpper(),con);
                    }
                    else
                    {
                        connections.Add(conName,con);
                    }
                    // The current connection changes only when creation succeeded; a failed
                    // connect leaves the previous one current.
                    currentConName=conName;
                }
                return con;
            }

            /// <summary>
            /// Returns true if MFSqlUnderAzure is exactly "true", or if AZURE_DRIVE_DEV_PATH names
            /// an existing directory. Otherwise it requires all four role variables to be set, with
            /// RoleInstanceID starting with RoleDeploymentID. Any exception counts as false.
            /// </summary>
            bool RunningInAzure()
            {
                // We are checking for an environment variable that we set in our server side bin file. If set the we assume that we are running in Azure.
                try
                {
                    string value = System.Environment.GetEnvironmentVariable("MFSqlUnderAzure");
                    // The comparison is case-sensitive; "TRUE" does not match.
                    if (value != null && value == "true")
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    // We just swallow the exception
                }
   
                try
                {
                    string value = System.Environment.GetEnvironmentVariable("AZURE_DRIVE_DEV_PATH");
                    if (value != null)
                    {
                        if (Directory.Exists(value))
                        {
                            return true;
                        }
                    }
                    // The follow are variables set by the azure drive
                    string _RoleName = System.Environment.GetEnvironmentVariable("RoleName");
                    if (_RoleName == null)
                    {
                        // RoleName is not Azure Drive variable
                        return false;
                    }

                    string _RdRoleRoot = System.Environment.GetEnvironmentVariable("RdRoleRoot");
                    if (_RdRoleRoot == null)
                    {
                        // RdRoleRoot is not Azure Drive variable
                        return false;
                    }

                    string _RoleInstanceID = System.Environment.GetEnvironmentVariable("RoleInstanceID");
                    if (_RoleInstanceID == null)
                    {
                        // RoleInstanceID is not Azure Drive variable
                        return false;
                    }

                    string _RoleDeploymentID = System.Environment.GetEnvironmentVariable("RoleDeploymentID");
                    if (_RoleDeploymentID == null)
                    {
                        // _RoleDeploymentID is not Azure Drive variable
                        return false;
                    }

                    // StartsWith here uses the current culture. For example, deployment "abc" with
                    // instance "abc.Role_IN_0" passes.
                    if (!_RoleInstanceID.StartsWith(_RoleDeploymentID))
                    {
                        // _RoleInstanceID does not start with _RoleDeploymentID 
                        return false;
                    }

                    // All of the above tests have passed and so we assume that we are probably running in Azure.
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
             
            // --- Connection Catalog

            /// <summary>
            /// The connection catalog. We try to load the connection catalog file
            /// using machine configuration mapping. This will allow the user to place the file
            /// where we can find it.
            /// </summary>
            private void LoadConnectionStrings()
            {
                // The catalog is loaded at most once per instance. A failed load leaves cs null,
                // so the next call tries again.
                if (this.cs == null)
                {
                    bool m32;
                    // This tests the bitness of the process, not of the machine. A 32-bit process
                    // on a 64-bit system reads the 32 file.
                    if (IntPtr.Size == 4)
                    {
                        m32= true;      // 32 bit machine
                    }
                    else
                    {
                        m32=false;      // 64 bit machine
                    }

                    string datastore_location = Environment.GetEnvironmentVariable(ENVVAR_NET_CORE_CONFIG_LOCATION);
                    // The configured folder is used only if it exists. If the expected file is
                    // missing there, the file of the same name in the working directory is used
                    // instead.
                    if (datastore_location != null && Directory.Exists(datastore_location))
                    {
                        // If the last char is a "\" then remove it.
                        if (datastore_location.EndsWith("\\"))
                        {
                            datastore_location = datastore_location.Substring(0, datastore_location.Length - 1);
                        }
                        if (m32)
                        {
                            // 32 bit machine
                            datastore_location = datastore_location + "\\netcoreconnections32.config";
                            if (!File.Exists(datastore_location))
                            {
                                datastore_location = ".\\netcoreconnections32.config";
                            }
                        }
                        else
                        {
                            // 64 bit machine
                            datastore_location = datastore_location + "\\netcoreconnections64.config";
                            if (!File.Exists(datastore_location))
                            {
                                datastore_location = ".\\netcoreconnections64.config";
                            }
                        }
                    }
                    else
                    {
                        if (m32)
                        {
                            // 32 bit machine
                            datastore_location = ".\\netcoreconnections32.config";
                        }
                        else
                        {
                            // 64 bit machine
                            datastore_location = ".\\netcoreconnections64.config";
                        }
                    }

                    // Try to apply the configuration file mapping
                    try
                    {
                        System.Configuration.ConfigurationFileMap fileMap = new System.Configuration.ConfigurationFileMap();
                        // The catalog is opened as a machine configuration file, so only its
                        // connectionStrings section is read here.
                        fileMap.MachineConfigFilename = datastore_location;
                        this.config = ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                        // A missing file gives an empty collection and not null. Lookups then find
                        // nothing, and the caller reports the entry as not found and not as a load
                        // failure.
                        if (this.config.HasFile == true)
                        {
                            this.cs = this.config.ConnectionStrings.ConnectionStrings;
                        }
                        else
                        {
                            this.cs = new ConnectionStringSettingsCollection();
                        }
                    }
                    catch
                    {
                        // Any failure to parse or open the file leaves cs null and sets -21038.
                        this.cs = null;
                        errorHandler.setSQLError(-21038, "IM001", "IDS_CANNOT_LOAD_CONNECTION_CATALOG");        
                    }
                }
            }
            
            /// <summary>
            /// Resolves a catalog entry named DSN. It registers the entry's provider, loads its
            /// connection string into csb and applies the user and password. Returns "" if the
            /// catalog is unavailable or the entry is unknown, and null if editing the string
            /// raised.
            /// </summary>
            private string GetFactoryInfo(string DSN, string UserID, string Password)
            {   
                LoadConnectionStrings();
                if (this.cs == null)
                {
                    return "";
                }

                // Apply the connection catalog to the connection string builder.
                System.Configuration.ConnectionStringSettings item = System.Configuration.ConfigurationManager.ConnectionStrings[DSN];
                string dbprovider = " ";
                if (item != null)
                {
                    dbprovider = item.ProviderName;
                }
                else
                {
                    item = cs[DSN];
                    if (item != null)
                    {
                        dbprovider = item.ProviderName;
                    }
                    else
                    {
                        return "";
                    }
                }
                // factory and csb are replaced only when registration succeeded; otherwise the
                // previous builder is reused.
                if (RegisterFactory(dbprovider))
                {
                    factory = DbProviderFactories.GetFactory(GetInvariantName(dbprovider));
                    csb = factory.CreateConnectionStringBuilder();
                }
                csb.ConnectionString = item.ConnectionString;
                // cls records the provider assembly name, which CreateConnection2 receives.
                cls = dbprovider;
                string name = " ";
                try
                {
                    if (UserID != "")
                    {
                        name = "User ID";
                        // An existing key is removed and added again so the given value replaces
                        // the catalog value under the same spelling. "User ID" is preferred over
                        // "UID".
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                            csb.Add(name, UserID);
                        }
                        else
                        {
                            name = "UID";
                            if (csb.ContainsKey(name))
                            {
                                csb.Remove(name);
                                csb.Add(name, UserID);
                            }
                            else
                            {
                                // When neither spelling exists, ODBC gets UID and PWD and every
                                // other provider gets User ID and Password.
                                if (dbprovider == "System.Data.Odbc")
                                {
                                    name = "UID";
                                    csb.Add(name, UserID);
                                }
                                else
                                {
                                    name = "User ID";
                                    csb.Add(name, UserID);
                                }
                            }
                        }
                    }
                    if (Password != "")
                    {
                        name = "Password";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                            csb.Add(name, Password);
                        }
                        else
                        {
                            name = "PWD";
                            if (csb.ContainsKey(name))
                            {
                                csb.Remove(name);
                                csb.Add(name, Password);
                            }
                            else
                            {
                                if (dbprovider == "System.Data.Odbc")
                                {
                                    name = "PWD";
                                    csb.Add(name, Password);
                                }
                                else
                                {
                                    name = "Password";
                                    csb.Add(name, Password);
                                }
                            }
                        }
                    }
                    //  DB2: we remove these properties as the current provider does not recognize them.
                    if (dbprovider.ToUpper().StartsWith("IBM.DATA.DB2"))
                    {
                        name = "DelimIdent";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "UseIsnullSP";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "executionMode";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "captureMode";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "allowDynamicSQL";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "capturedOnly";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "enableDynamicSQLReplacement";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "maxNonParmSQL";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        // DB2/400
                        name = "sqlLiteralSubstitution";
                        object value;
                        // These two are removed only when they hold NOT_SET and OFF; any other
                        // value is passed on to the provider.
                        if (csb.TryGetValue(name, out value))
                        {
                            if (value.ToString() == "NOT_SET")
                            {
                                csb.Remove(name);
                            }
                        }
                        name = "traceLevel";
                        if (csb.TryGetValue(name, out value))
                        {
                            if (value.ToString() == "OFF")
                            {
                                csb.Remove(name);
                            }
                        }
                    }
                    // For DDTEK.DB2 providers these two keys are always removed.
                    if (dbprovider.ToUpper().StartsWith("DDTEK.DB2"))
                    {
                        name = "Catalog Includes Synonyms";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                        name = "Throttle Collections Data";
                        if (csb.ContainsKey(name))
                        {
                            csb.Remove(name);
                        }
                    }
                }
                catch (Exception)
                {
                    //Actual exception is not used
                    return null;
                }
                return csb.ConnectionString;
            }

            /// <summary>
            /// Registers the provider named by cls and loads con into a fresh builder. On failure
            /// the exception is handed to errorHandler and factory may stay null, which the caller
            /// checks.
            /// </summary>
            private void GetFactoryInfo(string con, string UserID, string Password, string cls)
            {   
                string dbprovider = cls;
                try
                {
                    if (RegisterFactory(dbprovider))
                    {
                        factory = DbProviderFactories.GetFactory(GetInvariantName(dbprovider));
                        csb = factory.CreateConnectionStringBuilder();
                    }
                }
                catch (Exception e)
                {
                    errorHandler.ProcessException(e);
                    return;
                }
                // This line is outside the try, so csb must already exist when registration
                // failed.
                csb.ConnectionString = con;
                return;
            }
            
            /// <summary>
            /// Loads the provider assembly by name and registers its factory under the namespace of
            /// the first type deriving directly from DbProviderFactory. Returns false if the static
            /// Instance member yields null.
            /// </summary>
            public bool RegisterFactory(string dbprovider)
            {
                bool status = false;
                string providerName = "";
                object[] args = null;
                object instance = null;
                Type[] t = AppDomain.CurrentDomain.Load(dbprovider).GetTypes();
                BindingFlags getFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField | BindingFlags.GetProperty;
                Type type1 = null;
                foreach (Type cT in t)
                {
                    // Only a direct base type counts; a factory that derives through an
                    // intermediate class is not found.
                    if (cT.BaseType == typeof(DbProviderFactory))
                    {
                        providerName = cT.Namespace;
                        type1 = cT;
                        break;
                    }
                }
                // When no factory type exists, type1 stays null and the InvokeMember call below
                // raises.
                if (providerName != "")
                {
                    args = new object[0];
                }

                // Reads the public static Instance field or property, which ADO.NET providers
                // expose as their singleton.
                instance = type1.InvokeMember("Instance", getFlags, null, type1, args);
                if (instance != null)
                {
                    // Registering again under the same name replaces the earlier entry, so
                    // repeated connects are allowed.
#if !NETFRAMEWORK
                    // The .NET Framework has no RegisterFactory: it takes its factories from the
                    // system.data section of the configuration (DbProviderFactories).
                    DbProviderFactories.RegisterFactory(providerName, (DbProviderFactory)instance);
#endif
                    status = true;
                }
                return status;
            }

            /// <summary>
            /// Returns the invariant name by the same scan RegisterFactory uses, so the two always
            /// agree; it returns "" when no factory type exists.
            /// </summary>
            public string GetInvariantName(string dbprovider)
            {
                string InvariantName = "";
                Type[] t = AppDomain.CurrentDomain.Load(dbprovider).GetTypes();
                foreach (Type cT in t)
                {
                    if (cT.BaseType == typeof(DbProviderFactory))
                    {
                        InvariantName = cT.Namespace;
                        break;
                    }
                }
                return InvariantName;
            }

            // --- End Connection Catalog

            #endregion

            #region VARIABLES
            
            ///The following are runtime support routines for variables:
            ///adoagetvstring
            ///adoagetvbytearray
            ///adoagetvobject
            ///adoagetvsmallint
            ///adoagetvinteger
            ///adoagetvreal
        /// <summary>
        /// These entry points are coded upon a decision to keep code size
        /// to the minimum, e.g. by having one-line wrapper methods around
        /// shared methods of this class.
        /// 
        /// Each entry point checks the SQLCODE to see 
        /// if it may process.
        /// </summary>
        #region adoagetvobjstr
        public void adoagetvobjstr(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , Int16 sqltype
              , int sqllen
              , ref string sqldata
              , ref Int16 sqlind
              , int arraysize
              )
        {
            // SQLCODE 100 means no row was fetched, so the caller's variables are left as they
            // are.
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return;
            }
            // An indicator of -1 from sqlagetind leaves the data unchanged.
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return;
            }
            // A returned 1 is reported to the caller as 0, and no data is read.
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return;
            }

            try
            {
                // A provider exception during the read becomes a -1 fetch-aborted error, and
                // sqldata keeps its old value.
                string val = (string)sqlagetvstring(sqlda_id, newIndex, sqltype, sqllen, ref sqlind);

                sqldata = val;
            }
            catch (Exception)
            {
                // we catch DbException from the provider but we want to generate our own
                // error here
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
            }
            return;
        }
        #endregion

        /// <summary>
        /// Fetches a column as bytes. sqldata is null on every early return.
        /// </summary>
        public void adoagetvobjbyte(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , Int16 sqltype
              , int sqllen
              , out byte[] sqldata
              , ref Int16 sqlind
              , int arraysize
        )
        {
            // The out parameter must be assigned before any return.
            sqldata = null;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return;
            }

            try
            {
                object val = sqlagetvobject(sqlda_id, newIndex, sqltype, sqllen);
                if (val is string strval)
                {
                    // A string value is encoded with Encoding.Default, which is UTF-8 on .NET 6.
                    // Any other non-byte[] value fails the cast and is reported as fetch aborted.
                    val = System.Text.Encoding.Default.GetBytes(strval);
                }
                sqldata = (byte[])val;
            }
            catch (Exception)
            {
                // we catch DbException from the provider but we want to generate our own
                // error here
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
            }
            return;
        }

		/// <summary>
		/// Reverses the two bytes on little-endian hosts and is a no-op on big-endian ones. For
		/// example, 0x0102 becomes 0x0201, while 0xFFFF (indicator -1) and 0 are unchanged.
		/// </summary>
		internal UInt16 swap_bytes(UInt16 s)
		{
			if(BitConverter.IsLittleEndian)
			{
				return( (UInt16)((s & 0xFF) << 8 | s >> 8 & 0xFF));
			}
			else
				return s;
		}
        /// <summary>
        /// Wrapper that writes the indicator into the program variable with its bytes swapped.
        /// </summary>
        public string adoagetvstring(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i= 0;
            string sqldata=  adoagetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public string adoagetvstring(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
			// The value returned when nothing is fetched is a single space; adoagetvstringdata
			// returns "" in the same cases.
			string rtn=" ";
        	if (SQLCode == SQLCode_h.SQLNODATA)
        	{
        		return rtn;
        	}
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype,sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            // Unlike adoagetvobjstr, provider exceptions are not caught here and reach the caller.
            rtn= (string)sqlagetvstring(sqlda_id, newIndex, sqltype, sqllen, ref sqlind);
			return rtn;
		}
        
        public object adoagetvstringdata(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
    		object rtn="";
        	if (SQLCode == SQLCode_h.SQLNODATA)
        	{
        		return rtn;
        	}
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype,sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            rtn= sqlagetvstring(sqlda_id, newIndex, sqltype, sqllen, ref sqlind);
            return rtn;
        }
        
        public Boolean adoagetvbool(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            Boolean sqldata = adoagetvbool(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public Boolean adoagetvbool(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            Boolean rtn = false;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            rtn = sqlagetvbool(sqlda_id, newIndex, sqltype, sqllen);

            return rtn;
        }
        
        public SByte adoagetvbyte(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            SByte sqldata = adoagetvbyte(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public SByte adoagetvbyte(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            SByte rtn = 0;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }
            rtn = sqlagetvtiny(sqlda_id, newIndex, sqltype, sqllen);
            return rtn;
        }

        public byte[] adoagetvbytearray(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            byte[] sqldata = adoagetvbytearray(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public byte[] adoagetvbytearray(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            byte[] ByteArrayVal = null;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return ByteArrayVal;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return ByteArrayVal;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return ByteArrayVal;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return ByteArrayVal;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return ByteArrayVal;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return ByteArrayVal;
            }
            try
            {
                ByteArrayVal = (byte[])sqlagetvobject(sqlda_id, newIndex, sqltype, sqllen);
            }
            catch (Exception)
            {
                // we catch DbException from the provider but we want to generate our own
                // error here
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return ByteArrayVal;
            }

            return ByteArrayVal;
        }
        
        public /*System.SByte*/sbyte adoagetvtinyint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            sbyte sqldata = adoagetvtinyint(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public byte adoagetvutinyint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            byte sqldata = (byte)adoagetvtinyint(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
            // This wrapper stores the indicator without swap_bytes, unlike adoagetvtinyint.
            sqlind.Put2Comp5((UInt16)i);
            return sqldata;
        }
        public byte adoagetvutinyint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            // The cast reinterprets the bits; for example, -1 becomes 255.
            return (byte)adoagetvtinyint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
        }
        public sbyte adoagetvtinyint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            sbyte rtn = 0;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }
            rtn = sqlagetvtiny(sqlda_id, newIndex, sqltype, sqllen);
            return rtn;
        }
        
        public /*System.UInt16*/ ushort adoagetvusmallint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            ushort sqldata = (ushort)adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public Int16 adoagetvsmallint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            short sqldata = adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
            // This wrapper stores the indicator without swap_bytes, unlike adoagetvusmallint.
            sqlind.Put2Comp5((UInt16)i);
            return sqldata;
        }
        public ushort adoagetvusmallint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            // The cast reinterprets the bits; for example, -1 becomes 65535.
            return (ushort)adoagetvsmallint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
        }
        public Int16 adoagetvsmallint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            Int16 rtn = 0;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            rtn = rtn = sqlagetvsmall(sqlda_id, newIndex, sqltype, sqllen);
            return rtn;
        }
        
        public Int32 adoagetvinteger(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            int sqldata = adoagetvinteger(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public /* System.UInt32 */ uint adoagetvuinteger(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            // The cast reinterprets the bits; for example, -1 becomes 4294967295.
            uint sqldata = (uint)adoagetvinteger(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
            sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public uint /* System.UInt32 */ adoagetvuinteger(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            return (uint)adoagetvinteger(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
        }
        public Int32 adoagetvinteger(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            Int32 rtn = 0;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            rtn = sqlagetvint(sqlda_id, newIndex, sqltype, sqllen);

            return rtn;
        }
        
        public Int64 adoagetvbigint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            Int64 sqldata = adoagetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public UInt64 adoagetvubigint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            // The cast reinterprets the bits; -1 becomes UInt64.MaxValue.
            UInt64 sqldata = (UInt64)adoagetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
            sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public UInt64 adoagetvubigint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            return (UInt64)adoagetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
        }
        public Int64 adoagetvbigint(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            Int64 rtn = 0;
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            //To determine the address of the data buffer used to hold data, 
            //the ESQL runtime support performs a lookup of the SQLDA. 
            //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
            //passed to the runtime support. 
            //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
            //The value of SQLDATA pointer of this array item is read and the 
            //ESQL runtime support uses that address to write a data value.
            Int16 newIndex = correctVarIndex(sqlvar_index);
            if (newIndex < 0)
            {
                if (newIndex == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, newIndex, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            rtn = sqlagetvbigint(sqlda_id, newIndex, sqltype, sqllen);
            return rtn;
        }
        
        public Object adoagetvobject(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            Object sqldata = adoagetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return sqldata;
        }
        public Object adoagetvobject(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , ref Int16 sqlind
              , int arraysize
              )
        {
            Object rtn = null;

            // After a CONNECT or calls 1000 to 1002, the index is used as given without
            // correctVarIndex.
            Int16 temp_index = sqlvar_index;
            
            if (SQLCode == SQLCode_h.SQLNODATA)
            {
                return rtn;
            }
            if (!(lastCall == SQLA_CONNECT
                || (lastCall >= 1000 && lastCall <= 1002)))
            {
                //To determine the address of the data buffer used to hold data, 
                //the ESQL runtime support performs a lookup of the SQLDA. 
                //The lookup is based on SQLDA-ID and SQLVAR-INDEX input arguments 
                //passed to the runtime support. 
                //The entry in the SQLVAR array at element SQLVAR-INDEX will define the data buffer. 
                //The value of SQLDATA pointer of this array item is read and the 
                //ESQL runtime support uses that address to write a data value.
                temp_index = correctVarIndex(sqlvar_index);
            }
            if (temp_index < 0)
            {
                if (temp_index == -100)
                {
                    return rtn;
                }
                if (errorHandler.SQLCode < 0)
                {
                    return rtn;
                }
                // 25501 SQL statement aborted. 
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return rtn;
            }
            sqlind = sqlagetind(sqlda_id, temp_index, sqltype, sqllen);
            if (sqlind == -1)
            {
                return rtn;
            }
            if (sqlind == 1)
            // sqlind is null
            {
                sqlind = 0;
                return rtn;
            }

            // This may return null for a fetched value; callers must handle that.
            rtn = sqlagetvobject(sqlda_id, temp_index, sqltype, sqllen);

            return rtn;

        }
        
        /// <summary>
        /// Wrapper that writes the indicator with its bytes swapped, as the other Reference
        /// overloads do.
        /// </summary>
        public float/* System.Single */ adoagetvreal(
              Int16 sqlda_id
              , Int16 sqlvar_index
              , short sqltype
              , int sqllen
              , QuabeVex.COBOL.Program.Reference sqlind
              , int arraysize
              )
        {
            Int16 i = 0;
            float rtn = adoagetvreal(sqlda_id, sqlvar_index, sqltype, sqllen, ref i, arraysize);
			sqlind.Put2Comp5(swap_bytes((UInt16)i));
            return rtn;
        }
        #endregion
    }
}
