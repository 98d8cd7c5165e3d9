/*
 * Inspects installed ADO.NET data providers and imports named connection strings into a
 * machine-level, per-user or shared configuration file. Main records the caller's administrator
 * role and process bitness, then dispatches on the argument count and a keyword. Six of the nine
 * commands write a result file under BinPath, either a BinaryFormatter-serialized Hashtable or an
 * XML provider table, and print its path. PROVIDEREXISTS and GETCONNSTRINGFROMHASH print their
 * answer directly, and TESTCONNECTION reports only through the exit code. With no command,
 * loadConnectionStrings fills the shared config, AzureConfig and cs fields, and Main imports an
 * XML file of connection strings into them. Hard failures print the exception message and set
 * Environment.ExitCode to -1, while lesser problems go through WriteLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Text;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using QuataZa;
using System.Transactions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

namespace GalneLor
{
    class Program
    {

        /// <summary>
        /// Configuration opened by loadConnectionStrings for the System and User kinds. Main adds
        /// imported entries to it and saves it, so it must be loaded before the import loop runs.
        /// </summary>
        private static System.Configuration.Configuration config;
        /// <summary>
        /// Configuration for the Azure kind, kept apart from config. Main chooses between the two
        /// by DSNType both when adding entries and when saving.
        /// </summary>
        private static System.Configuration.Configuration AzureConfig;
        /// <summary>
        /// Connection strings already present in whichever file was loaded. Main looks up each
        /// imported name here and skips names that already exist. It falls back to an empty
        /// collection when the section cannot be read.
        /// </summary>
        private static System.Configuration.ConnectionStringSettingsCollection cs;
        static private bool is64bitProcess;
        /// <summary>
        /// Set in Main before any command runs. WriteLog uses it to choose between the Windows
        /// event log and stdout.
        /// </summary>
        static private bool isAdminUser;
        static private bool is64bitOS;
        /// <summary>
        /// Derived from IntPtr.Size in Main, where 8 bytes means a 64-bit process. It selects the
        /// 32 or 64 per-user connection file.
        /// </summary>
        static private Bitness bitness;
        private enum DSNKind { System, User, Azure};
        /// <summary>
        /// Defaults to System. Main switches it to User or Azure when the second argument is USER
        /// or AZURE, compared case-insensitively.
        /// </summary>
        static private DSNKind DSNType;
        /// <summary>
        /// Every output file name is appended directly to this value with no separator, so the
        /// files land inside that folder only if the value ends with a directory separator.
        /// </summary>
        readonly static string BinPath = QuataZaCommon.LOC_APP_DATA_MF;
        private enum Bitness { _32bit, _64bit }
        /// <summary>
        /// Runtime version string reported for assemblies built against CLR 4. Any other value of
        /// ImageRuntimeVersion selects the _v2 user file.
        /// </summary>
        private const string CLR_4_VERSION_STRING = "v4.0.30319";

        /// <summary>
        /// Loads the configuration that the import will write to, chosen by dsnType. System uses
        /// the running framework's machine configuration, User a per-user file, and Azure a shared
        /// file; missing User and Azure files are first created from a template. On any failure it
        /// prints the message, sets ExitCode to -1 and returns normally, so Main still goes on to
        /// the import.
        /// </summary>
        private static void loadConnectionStrings(bool is64bitOS, DSNKind dsnType, bool _32bit)
        {
            try
            {
                switch (dsnType)
                {
                    case DSNKind.System:
                        {
                            config = ConfigurationManager.OpenMachineConfiguration();
                            cs = config.ConnectionStrings.ConnectionStrings;
                            break;
                        }
                    case DSNKind.User:
                        {
                            // User files live under the local application data folder, one per
                            // process bitness and runtime. For example, a 64-bit process running a
                            // CLR 4 build opens QuabeVex\UserConnections64_v4.config.
                            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

                            if (_32bit)
                            {
                                if (Assembly.GetExecutingAssembly().ImageRuntimeVersion != CLR_4_VERSION_STRING)
                                {
                                    // Replace swaps backslashes for the platform separator, so on
                                    // Windows the path is unchanged.
                                    path += @"\QuabeVex\UserConnections32_v2.config".Replace('\\', Path.DirectorySeparatorChar);
                                }
                                else
                                {
                                    path += @"\QuabeVex\UserConnections32_v4.config".Replace('\\', Path.DirectorySeparatorChar);

                                }
                            }
                            else
                            {
                                if (Assembly.GetExecutingAssembly().ImageRuntimeVersion != CLR_4_VERSION_STRING)
                                {
                                    path += @"\QuabeVex\UserConnections64_v2.config".Replace('\\', Path.DirectorySeparatorChar);

                                }
                                else
                                {
                                    path += @"\QuabeVex\UserConnections64_v4.config".Replace('\\', Path.DirectorySeparatorChar);

                                }
                            }
                            ConfigurationFileMap fileMap = new ConfigurationFileMap();
                            // Mapping the file as the machine configuration lets a plain file be
                            // opened, edited and saved through the Configuration API.
                            fileMap.MachineConfigFilename = path;
                            config = System.Configuration.ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                            // HasFile is false when the mapped file does not exist yet, and the
                            // returned object then has no file behind it.
                            if (!config.HasFile)
                            {
                                //file does not exist - it will be created ready to be filled
                                ConfigurationFileMap mapTemplate = new ConfigurationFileMap();
                                // The template is read from the common application data folder,
                                // shared by every user, while the copy made from it is per user.
                                string pathTemplate = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                                pathTemplate += @"\QuabeVex\conntemplate.config".Replace('\\', Path.DirectorySeparatorChar);
                                mapTemplate.MachineConfigFilename = pathTemplate;
                                config = System.Configuration.ConfigurationManager.OpenMappedMachineConfiguration(mapTemplate);
                                // Full mode writes every setting of the template into the new
                                // per-user file.
                                config.SaveAs(path, ConfigurationSaveMode.Full);
                                // Adds a full-control rule on the new file for the account of the
                                // current Windows identity, on top of the rules the file already
                                // has.
                                NTAccount everyone = (NTAccount)WindowsIdentity.GetCurrent().User.Translate(typeof(NTAccount));
                                FileSecurity fileSecurity = File.GetAccessControl(path);
                                fileSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                                File.SetAccessControl(path, fileSecurity);


                                // Reopened through fileMap so that config is bound to the new
                                // per-user file. The object read from the template would otherwise
                                // point at the template path when Main saves.
                                config = System.Configuration.ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                            }
                            // If the connectionStrings section cannot be read, cs becomes an empty
                            // collection so that Main's name lookups still have a collection to
                            // query.
                            try
                            {
                                cs = config.ConnectionStrings.ConnectionStrings;
                            }
                            catch
                            {
                                cs = new System.Configuration.ConnectionStringSettingsCollection();
                            }

                            break;
                        }
                    case DSNKind.Azure:
                        {
                            String path, pathTemplate;
                            // Azure connections are kept in one file in the common application
                            // data folder, shared by all users of the machine.
                            path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

                            path += @"\QuabeVex\AzureConnections.config".Replace('\\', Path.DirectorySeparatorChar);
                            ConfigurationFileMap fileMap = new ConfigurationFileMap();
                            fileMap.MachineConfigFilename = path;
                            AzureConfig = System.Configuration.ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                            if (!AzureConfig.HasFile)
                            {
                                //file does not exist - it will be created ready to be filled
                                ConfigurationFileMap mapTemplate = new ConfigurationFileMap();
                                pathTemplate = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                                pathTemplate += @"\QuabeVex\azureconntemplate.config".Replace('\\', Path.DirectorySeparatorChar);
                                mapTemplate.MachineConfigFilename = pathTemplate;
                                AzureConfig = System.Configuration.ConfigurationManager.OpenMappedMachineConfiguration(mapTemplate);
                                bool exists = AzureConfig.HasFile;
                                AzureConfig.SaveAs(path, ConfigurationSaveMode.Full);
                                // The builtin Users group is resolved from its well-known SID
                                // rather than by a name string. The group is given Modify rights
                                // on the new shared file, which lets its members write it.
                                NTAccount users = (NTAccount)new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount));
                                FileSecurity fileSecurity = File.GetAccessControl(path);
                                fileSecurity.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.Modify, AccessControlType.Allow));
                                File.SetAccessControl(path, fileSecurity);


                                // Reopened from fileMap so that AzureConfig is tied to the new
                                // file and not to the template.
                                AzureConfig = System.Configuration.ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                            }
                            try
                            {
                                cs = AzureConfig.ConnectionStrings.ConnectionStrings;
                            }
                            catch
                            {
                                cs = new System.Configuration.ConnectionStringSettingsCollection();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Errors here are reported only through stdout and the exit code; the caller gets
                // no other signal.
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Opens and closes a connection to check that a connection string works with the named
        /// provider. The outcome is reported only through Environment.ExitCode: 0 when the
        /// connection reached the Open state, -1 otherwise. The message of any exception, including
        /// a failed Open or an unknown provider, is printed.
        /// </summary>
        private static void Test_Connection(string cs, string provider)
        {
            // Declared outside the try so the using statement below can assign it.
            DbConnection conn = null;
            try
            {
                DbProviderFactory dbProvFact;
                using (TransactionScope scope = new TransactionScope()) //workaround for ADO.NET data provider for DB2
                {
                    dbProvFact = DbProviderFactories.GetFactory(provider);
                }
                //some hacks to remove proprietary connection string parameters
                if (provider.ToUpper().StartsWith("IBM.DATA.DB2"))
                {
                    cs = cs.Replace("DelimIdent=True;", "");
                    cs = cs.Replace("UseIsnullSP=False;", "");
                    cs = cs.Replace("DelimIdent=False;", "");
                    cs = cs.Replace("UseIsnullSP=True;", "");
                    cs = cs.Replace("executionMode=DYNAMIC;", "");
                    cs = cs.Replace("captureMode=OFF;", "");
                    cs = cs.Replace("allowDynamicSQL=False;", "");
                    cs = cs.Replace("capturedOnly=False;", "");
                    cs = cs.Replace("enableDynamicSQLReplacement=False;", "");
                    cs = cs.Replace("maxNonParmSQL=-1;", "");
                    cs = cs.Replace("sqlLiteralSubstitution=NOT_SET;", "");
                    cs = cs.Replace("traceLevel=OFF;", "");
                    // This form without the semicolon catches the key when it is the last one in
                    // the string and has no trailing separator.
                    cs = cs.Replace("traceLevel=OFF", "");
                    cs = cs.Replace("allowDynamicSQL=True;", "");
                    cs = cs.Replace("capturedOnly=True;", "");
                    cs = cs.Replace("enableDynamicSQLReplacement=True;", "");
                }
                // Prefix tests go through ToUpper, so the provider name match is case-insensitive,
                // while the replacements themselves are not.
                if (provider.ToUpper().StartsWith("DDTEK.DB2"))
                {
                    cs = cs.Replace("Throttle Collections Data=True;", "");
                    cs = cs.Replace("Catalog Includes Synonyms=False;", "");
                }
                //some hacks to remove proprietary connection string parameters
                if (provider.ToUpper().StartsWith("ORACLE.MANAGEDDATAACCESS.CLIENT"))
                {
                    cs = cs.Replace("CONTEXT CONNECTION=False;", "");
                    cs = cs.Replace("CONTEXT CONNECTION=True;", "");
                }
                // The using block disposes the connection even when Open throws.
                using (conn = dbProvFact.CreateConnection())
                {
                    conn.ConnectionString = cs;
                    conn.Open();
                    // The else branch sets -1 when Open returns without leaving the connection in
                    // the Open state.
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                        Environment.ExitCode = 0;
                    }
                    else
                    {
                        Environment.ExitCode = -1;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Writes the table of registered ADO.NET providers from DbProviderFactories to
        /// providers.xml under BinPath and prints the file's path. The schema is included so the
        /// file can be read back into a DataTable. The path is printed even if writing failed, so
        /// it is no proof that the file is current.
        /// </summary>
        private static void Get_Providers()
        {
            try
            {
                string strPathToCheck = BinPath;
                // A failure to create the folder is only logged; the write below then fails and is
                // logged in its turn.
                CreatePathIfNotExist(strPathToCheck);
                string providerslocation = strPathToCheck + "providers.xml";
                try
                {
                    System.Data.DataTable table =DbProviderFactories.GetFactoryClasses();
                    table.WriteXml(providerslocation, System.Data.XmlWriteMode.WriteSchema);
                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider list XML file" + "\r\n\r\n" + ex.Message, false);
                }

                Console.Write(providerslocation);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Prints True or False, the text of a bool, for whether a provider can be resolved. For
        /// system.data.oledb, matched case-insensitively, the OLE DB provider named by strProvider2
        /// is tried in an OleDbConnectionStringBuilder. For any other value, strProvider1 itself
        /// must be an invariant name known to DbProviderFactories, and strProvider2 plays no part.
        /// </summary>
        private static void ProviderExists(string strProvider1,string strProvider2)
        {
           
            bool exists = false;
            try
            {
                if (strProvider1.ToLower() == "system.data.oledb")
                {
                    try
                    {
                        // The builder is only constructed. Getting through without an exception
                        // counts as found, and any exception as not found.
                        OleDbConnectionStringBuilder oleb = new OleDbConnectionStringBuilder("Provider=" + strProvider2); 
                        exists = true;
                    }
                    catch { }
                }
                else
                {
                    try {
                        // The factory is not used further; only whether GetFactory throws decides
                        // the answer.
                        using (TransactionScope scope = new TransactionScope()) //workaround for ADO.NET data provider for DB2
                        {
                            DbProviderFactory dbProvFact = DbProviderFactories.GetFactory(strProvider1);
                            exists = true;
                        }
                    }
                    catch { }
                }
                // Output has no trailing newline, so the caller reads exactly "True" or "False".
                Console.Write(exists.ToString());
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Serializes the keys and values exposed by a provider's connection string builder into
        /// factory.bin under BinPath as a Hashtable, then prints the file's path. GETOLEFACTORY and
        /// GETODBCFACTORY write the same file name, so each call replaces what the previous one
        /// wrote.
        /// </summary>
        private static void Get_Factory(string strProvider)
        {
            try
            {
                CreatePathIfNotExist(BinPath);
                string strPathToFactoryBIN = BinPath + "factory.bin";
                try
                {

                    DbProviderFactory dbProvFact;
                    using (TransactionScope scope = new TransactionScope()) //workaround for ADO.NET data provider for DB2
                    {
                        dbProvFact = DbProviderFactories.GetFactory(strProvider);
                    }
                    // Whatever keys this builder exposes become the contents of factory.bin.
                    DbConnectionStringBuilder dd = dbProvFact.CreateConnectionStringBuilder();
                    // For npgsql and MySql.Data.MySqlClient, an empty key list is filled by
                    // reading each public property name of the builder as a keyword and writing
                    // the value back, which adds the name to Keys. Names that are not keywords
                    // throw and are skipped by the empty catch.
                    if ((strProvider.Equals("npgsql", StringComparison.CurrentCultureIgnoreCase)) || (strProvider.Equals("MySql.Data.MySqlClient", StringComparison.CurrentCultureIgnoreCase)))
                    {
                        if (dd.Keys.Count == 0)
                        {
                            for (int i = 0; i < dd.GetType().GetProperties().Length; i++)
                            {
                                object[] args = new object[2];

                                args[0] = dd.GetType().GetProperties()[i].Name;

                                try
                                {
                                    // The npgsql path asks TryGetValue first, so only names the
                                    // builder already recognises are copied. The MySql path reads
                                    // the indexer directly and copies only non-null values.
                                    if (!strProvider.Equals("MySql.Data.MySqlClient", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        object outv = new object();
                                        if (dd.TryGetValue(args[0].ToString(), out outv))
                                        {
                                            args[1] = dd[args[0].ToString()]; //deliberately cause exception if the property doesn't exist
                                            dd[args[0].ToString()] = args[1];
                                        }
                                    }
                                    else
                                    {
                                        if (dd[args[0].ToString()] != null)
                                        {
                                            args[1] = dd[args[0].ToString()]; //deliberately cause exception if the property doesn't exist
                                            dd[args[0].ToString()] = args[1];
                                        }
                                    }
                                }
                                catch
                                {
                                }

                            }
                        }
                    }
                    //Formatter   
                    IFormatter formatter = new BinaryFormatter();

                    //Stream

                    Stream stream = new FileStream(strPathToFactoryBIN, FileMode.Create, FileAccess.Write, FileShare.None);

                    // Keys and values are copied into a plain Hashtable so the file holds the
                    // settings rather than the builder object. Builder keys are unique, so Add
                    // meets no duplicates.
                    Hashtable h = new Hashtable();
                    foreach (string key in dd.Keys)
                    {
                        h.Add(key, dd[key]);
                    }


                    //put the keys and values into a hashtable and serialise it on to disk 
                    formatter.Serialize(stream, h);

                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider factory BIN file" + "\r\n\r\n" + ex.Message, false);
                }

                // The path is printed even when the inner catch logged a failure, so the file may
                // be missing or left over from an earlier call.
                Console.Write(strPathToFactoryBIN);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }
        /// <summary>
        /// Lists the system ODBC data source names from HKLM\Software\ODBC\ODBC.INI\ODBC Data
        /// Sources into a Hashtable that maps each name to itself. The table is serialized to
        /// ODBCDSNS.bin under BinPath and the path is printed. A missing key at any level leaves
        /// the table empty, and the empty table is still written.
        /// </summary>
        private static void Get_ODBC_SYS_DSN_List()
        {
            string strPathToDSNHashBIN;
            // Instantiate a new Hashtable.  
            Hashtable h = new Hashtable();

            try
            {

                CreatePathIfNotExist(BinPath);
                strPathToDSNHashBIN = BinPath + "ODBCDSNS.bin";
                try
                {
                    // A 32-bit process on 64-bit Windows is redirected to the 32-bit view of this
                    // hive, so the data sources listed match the process bitness.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("Software");
                    if (key != null)
                    {
                        key = key.OpenSubKey("ODBC");
                        if (key != null)
                        {
                            key = key.OpenSubKey("ODBC.INI");
                            if (key != null)
                            {
                                key = key.OpenSubKey("ODBC Data Sources");
                                if (key != null)
                                {
                                    // Only value names are kept; the data stored in each value is
                                    // not read.
                                    foreach (string name in key.GetValueNames())
                                    {
                                        h.Add(name, name);
                                    }
                                }
                                try
                                {
                                    key.Close();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    //Formatter   
                    IFormatter formatter = new BinaryFormatter();

                    //Stream

                    Stream stream = new FileStream(strPathToDSNHashBIN, FileMode.Create, FileAccess.Write, FileShare.None);

                    // Written even when empty, so a successful run always leaves a file for the
                    // caller.
                    formatter.Serialize(stream, h);

                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider ODBC DSN BIN file" + "\r\n\r\n" + ex.Message, false);
                }

                Console.Write(strPathToDSNHashBIN);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }

        }

        /// <summary>
        /// Same output as Get_Factory, but for an OLE DB provider. The builder is created directly
        /// with Provider set to strProvider, so its keys come from OleDbConnectionStringBuilder
        /// rather than from a factory.
        /// </summary>
        private static void Get_OLE_Factory(string strProvider)
        {
            try
            {
                CreatePathIfNotExist(BinPath);
                string strPathToFactoryBIN = BinPath + "factory.bin";

                try
                {

                    DbConnectionStringBuilder dd = new OleDbConnectionStringBuilder("Provider=" + strProvider);

                    IFormatter formatter = new BinaryFormatter();

                    Stream stream = new FileStream(strPathToFactoryBIN, FileMode.Create, FileAccess.Write, FileShare.None);
                    // Instantiate a new Hashtable.  
                    Hashtable h = new Hashtable();
                    // Each keyword the builder holds, including the Provider set above, becomes
                    // one table entry.
                    foreach (string key in dd.Keys)
                    {
                        h.Add(key, dd[key]);
                    }
                    formatter.Serialize(stream, h);

                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider factory BIN file" + "\r\n\r\n" + ex.Message, false);
                }

                Console.Write(strPathToFactoryBIN);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// ODBC counterpart of Get_OLE_Factory. It writes the keywords of an
        /// OdbcConnectionStringBuilder into the same factory.bin.
        /// </summary>
        private static void Get_ODBC_Factory(string strProvider)
        {
            try
            {
                CreatePathIfNotExist(BinPath);
                string strPathToFactoryBIN = BinPath + "factory.bin";

                try
                {

                    // Keys will include the Provider keyword given here along with whatever keys
                    // the ODBC builder holds of its own.
                    DbConnectionStringBuilder dd = new OdbcConnectionStringBuilder("Provider=" + strProvider);

                    IFormatter formatter = new BinaryFormatter();

                    Stream stream = new FileStream(strPathToFactoryBIN, FileMode.Create, FileAccess.Write, FileShare.None);
                    // Instantiate a new Hashtable.  
                    Hashtable h = new Hashtable();
                    foreach (string key in dd.Keys)
                    {
                        h.Add(key, dd[key]);
                    }
                    formatter.Serialize(stream, h);

                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider factory BIN file" + "\r\n\r\n" + ex.Message, false);
                }

                Console.Write(strPathToFactoryBIN);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Parses strConnString into the keyword set of the provider's connection string builder,
        /// serializes the result to connhash.bin under BinPath and prints the path. Keywords the
        /// builder rejects are dropped silently, so the file holds only what the provider accepted,
        /// plus the builder's own keys.
        /// </summary>
        private static void Get_Populated_Conn_HashTable(string strProvider, string strConnString)
        {
            try
            {
                CreatePathIfNotExist(BinPath);
                string strPathToConnHashBIN = BinPath + "connhash.bin";
                DbProviderFactory dbProvFact;
                using (TransactionScope scope = new TransactionScope()) //workaround for ADO.NET data provider for DB2
                {
                    dbProvFact = DbProviderFactories.GetFactory(strProvider);

                }
                DbConnectionStringBuilder connectionStringBuilder = dbProvFact.CreateConnectionStringBuilder();

                string strKeyName;
                string strValue = "";
                char[] cToken1 = { ';' };
                char[] cToken2 = { '=' };
                // Splits on every ';' with no quote handling. For "Server=a;Password=x=y;" the
                // pieces are "Server=a", "Password=x=y" and an empty trailing piece.
                string[] tokens1 = strConnString.Split(cToken1);
                if (!(strConnString == ""))
                {
                    foreach (string sPart in tokens1)
                    {
                        // With at most two parts, only the first '=' separates key from value, so
                        // "Password=x=y" gives key "Password" and value "x=y". A piece without
                        // '=', such as the empty trailing one, is skipped.
                        string[] parts = sPart.Split(cToken2, 2);
                        if (parts.Length < 2)
                        {
                            continue;
                        }
                        strKeyName = parts[0];
                        strValue = parts[1];
                        // Removing an existing key first means the Add below replaces any earlier
                        // or default value, so a repeated keyword keeps its last value.
                        if (connectionStringBuilder.ContainsKey(strKeyName))
                        {
                            try
                            {
                                connectionStringBuilder.Remove(strKeyName);
                            }
                            catch
                            {
                            }
                        }
                        // Every single quote is removed, not only enclosing ones: "'ab'c'" becomes
                        // "abc".
                        strValue = strValue.Replace("'", "");

                        try
                        {
                            // Add can throw for a keyword the provider does not support or a value
                            // it cannot convert, and such pairs are skipped.
                            connectionStringBuilder.Add(strKeyName, strValue);
                        }
                        catch
                        {
                        }
                    }
                }

                try
                {
                    //Formatter   
                    IFormatter formatter = new BinaryFormatter();

                    //Stream

                    Stream stream = new FileStream(strPathToConnHashBIN, FileMode.Create, FileAccess.Write, FileShare.None);
                    // Instantiate a new Hashtable.  
                    Hashtable h = new Hashtable();
                    // Only the builder's keys are written, so keywords rejected above are absent
                    // from the file.
                    foreach (string key in connectionStringBuilder.Keys)
                    {
                        h.Add(key, connectionStringBuilder[key]);
                    }

                    //put the keys and values into a hashtable and serialise it on to disk 
                    formatter.Serialize(stream, h);

                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider factory BIN file" + "\r\n\r\n" + ex.Message, false);
                }

                Console.Write(strPathToConnHashBIN);


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Reverses Get_Populated_Conn_HashTable. It reads a serialized Hashtable from strHashFile,
        /// deletes the file and applies each entry to the provider's connection string builder. It
        /// then prints the resulting connection string without a newline.
        /// </summary>
        private static void Get_ConnString_From_Hash(string strProvider, string strHashFile)
        {

            try
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder limits deserialization to the types HashtableBinder admits. Any other
                // type in the file raises SerializationException, which the outer catch reports
                // with ExitCode -1.
                formatter.Binder = new HashtableBinder();
                Stream stream = new FileStream(strHashFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                Hashtable dd;
                dd = (Hashtable)formatter.Deserialize(stream);
                stream.Close();
                // The file is removed once read, so it can be consumed only once. A failed delete
                // is ignored and the string is still produced.
                if (File.Exists(strHashFile))
                {
                    try
                    {
                        File.Delete(strHashFile);
                    }
                    catch { }
                }
                DbProviderFactory dbProvFact;
                using (TransactionScope scope = new TransactionScope()) //workaround for ADO.NET data provider for DB2
                {
                    dbProvFact = DbProviderFactories.GetFactory(strProvider);

                }
                DbConnectionStringBuilder connectionStringBuilder = dbProvFact.CreateConnectionStringBuilder();
                foreach (string key in dd.Keys)
                {
                    try
                    {
                        //change setting if we can
                        if (connectionStringBuilder.ContainsKey(key))
                        {
                            if (connectionStringBuilder[key] != dd[key])
                            {
                                connectionStringBuilder[key] = dd[key];
                            }
                        }
                        else
                        {
                            connectionStringBuilder.Add(key, dd[key]);
                        }
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }


                }


                // ConnectionString is composed by the builder from its keys, so quoting and
                // formatting follow the provider's builder and not the hash file.
                Console.Write(connectionStringBuilder.ConnectionString);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        private static void Get_Version(string DbProviderQualifiedAssemName)
        {
            string strPathToVersionBIN;
            Hashtable h = new Hashtable();

            try
            {

                CreatePathIfNotExist(BinPath);
                strPathToVersionBIN = BinPath + "PROVIDERVER.bin";
                try
                {
                    // Type.GetType needs an assembly-qualified name to find types outside the core
                    // library and this assembly. With throwOnError false, an unresolved name
                    // yields null and GetAssembly then throws ArgumentNullException. The inner
                    // catch logs it, so no new file is written while the path is still printed.
                    System.Reflection.Assembly ass = System.Reflection.Assembly.GetAssembly(Type.GetType(DbProviderQualifiedAssemName, false));
                    if (ass != null)
                    {
                        Version v = ass.GetName().Version;
                        h.Add(v.ToString(), v.ToString());
                    }

                    //Formatter   
                    IFormatter formatter = new BinaryFormatter();

                    //Stream

                    Stream stream = new FileStream(strPathToVersionBIN, FileMode.Create, FileAccess.Write, FileShare.None);

                    formatter.Serialize(stream, h);

                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    //can't write it - log it
                    WriteLog("Error saving provider version BIN file" + "\r\n\r\n" + ex.Message, false);
                }

                Console.Write(strPathToVersionBIN);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Entry point. It dispatches on argument count, checking the longer forms first: three or
        /// more arguments (TESTCONNECTION as the third, or GETFACTORYCONNSTRING,
        /// GETCONNSTRINGFROMHASH or PROVIDEREXISTS as the first), then two or more, then exactly
        /// one. Anything else is an import, where args[0] is an XML file of connection strings and
        /// an optional args[1] of USER or AZURE picks the target file. Keywords match
        /// case-insensitively under the invariant culture.
        /// </summary>
        static void Main(string[] args)
        {

            try
            {
                WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                isAdminUser = pricipal.IsInRole(WindowsBuiltInRole.Administrator);
                // The ProgramFiles(x86) variable is defined on 64-bit Windows, so its presence
                // marks a 64-bit OS.
                is64bitOS = (Environment.GetEnvironmentVariable("ProgramFiles(x86)") != null);
                // Pointer size is 8 bytes only in a 64-bit process; a 32-bit process on a 64-bit
                // OS still gives 4.
                is64bitProcess = (IntPtr.Size == 8);
                if (is64bitProcess)
                {
                    bitness = Bitness._64bit;
                }
                else
                {
                    bitness = Bitness._32bit;
                }
                DSNType = DSNKind.System;
                if (args.Length > 2)
                {
                    // TESTCONNECTION is the third argument, after the connection string and the
                    // provider invariant name, unlike the other commands, where the keyword comes
                    // first.
                    if (args[2].Equals("TESTCONNECTION", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Test_Connection(args[0], args[1]);
                        return;
                    }
                    if (args[0].Equals("GETFACTORYCONNSTRING", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_Populated_Conn_HashTable(args[1], args[2]);
                        return;
                    }
                    if (args[0].Equals("GETCONNSTRINGFROMHASH", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_ConnString_From_Hash(args[1], args[2]);
                        return;
                    }

                    if (args[0].Equals("PROVIDEREXISTS", StringComparison.InvariantCultureIgnoreCase))
                    {

                        ProviderExists(args[1],args[2]);
                        return;
                    }
                }
                if (args.Length > 1)
                {
                    // Checked before the commands below, so with two arguments DSNType is set even
                    // when args[0] is a command; only the import uses it. For example, "conns.xml
                    // AZURE" imports into AzureConnections.config.
                    if (args[1].Equals("USER", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DSNType = DSNKind.User;
                    }
                    if (args[1].Equals("AZURE", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DSNType = DSNKind.Azure;
                    }
                    if (args[0].Equals("GETFACTORY", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_Factory(args[1]);
                        return;
                    }
                    if (args[0].Equals("GETOLEFACTORY", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_OLE_Factory(args[1]);
                        return;
                    }
                    if (args[0].Equals("GETODBCFACTORY", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_ODBC_Factory(args[1]);
                        return;
                    }
                    if (args[0].Equals("GETVERSION", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Get_Version(args[1]);
                        return;
                    }

                }
                // A call that matches no command, including one with no arguments at all, falls
                // through to the import.
                if (args.Length == 1)
                {
                    if (args[0].Equals("GETPROVIDERS", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_Providers();
                        return;
                    }
                    if (args[0].Equals("GETODBCSYSDSNLIST", StringComparison.InvariantCultureIgnoreCase))
                    {

                        Get_ODBC_SYS_DSN_List();
                        return;
                    }
                    
                }



                // Loading happens only for the import, after every command has returned, so the
                // commands never touch the configuration files.
                loadConnectionStrings(is64bitOS, DSNType, bitness == Bitness._32bit);


                // With no arguments the name stays a single space, which File.Exists does not
                // accept, so the run logs a missing file and ends.
                string strImportFile = " ";

                if (args.Length != 0)
                {
                    strImportFile = args[0];
                }
                if (!File.Exists(strImportFile))
                {
                    //File not found
                    WriteLog("File " + strImportFile + " not found", false);
                    // The missing file is reported only through WriteLog; ExitCode is not set
                    // here.
                    return;
                }
                DataTable _dtImportedConStrings = new DataTable();
                // ReadXml builds the columns from the file, so the loop below depends on their
                // order in it rather than on their names.
                _dtImportedConStrings.ReadXml(strImportFile);

                for (int i = 0; i < _dtImportedConStrings.Rows.Count; i++)
                {
                    String _ProviderName = (_dtImportedConStrings.Rows[i][0]) as String; //Provider Name
                    String _ConString = (_dtImportedConStrings.Rows[i][1]) as String; //Connection String
                    String _ProviderInvariantName = (_dtImportedConStrings.Rows[i][2]) as String; //Provider Invariant Name
                    //Check if the Data Provider is correctly installed first - otherwise entire update transaction would be lost
                    if (_dtImportedConStrings.Columns.Count == 4) //encrypted
                    {
                        _ConString = Crypto.Decrypt(_ConString, "<encryption-key>");
                    }
                    bool _blnProviderFound = false;
                    try
                    {
                        // Only whether GetFactory throws matters; the factory is not kept.
                        using (TransactionScope scope = new TransactionScope()) //workaround for ADO.NET data provider for DB2
                        {
                            DbProviderFactory _dbProvFact = DbProviderFactories.GetFactory(_ProviderInvariantName);

                        }

                        _blnProviderFound = true;
                    }

                    catch
                    {
                        WriteLog("DbProviderFactor " + _ProviderInvariantName + " not installed", true);
                        // break ends the whole loop, so rows after an uninstalled provider are not
                        // imported, while rows added before it are still saved below.
                        break;
                    }
                    if (_blnProviderFound)
                    {
                        // Lookup is by the text of column 0, and a null result means the name is
                        // new.
                        if (cs[_dtImportedConStrings.Rows[i][0].ToString()] == null)
                        {
                            //Now add the Connection String
                            try
                            {
                                {

                                    // The provider invariant name from column 2 is stored as the
                                    // entry's providerName.
                                    ConnectionStringSettings dv = new ConnectionStringSettings(_dtImportedConStrings.Rows[i][0].ToString(), _ConString, _dtImportedConStrings.Rows[i][2].ToString());
                                    if (DSNType == DSNKind.Azure)
                                    {
                                        AzureConfig.ConnectionStrings.ConnectionStrings.Add(dv);
                                    }
                                    else
                                    {
                                        config.ConnectionStrings.ConnectionStrings.Add(dv);
                                    }
                                }
                                // The continue statements only move on to the next row. A failed
                                // add is logged as a warning with the message shortened by
                                // DisplayError.
                                continue;
                            }
                            catch (System.Exception ex)
                            {
                                string strExcep = DisplayError(ex.ToString());
                                WriteLog("Import failed for ConnectionString " + _dtImportedConStrings.Rows[i][0].ToString() + " Error = " + strExcep, true);
                                continue;
                            }

                        }
                        else
                        {
                            // Connection String already exists - do nothing
                            //retain old connection setting
                            WriteLog("Import ignored - ConnectionString " + _dtImportedConStrings.Rows[i][0].ToString() + " already exists", true);
                            continue;
                        }



                    }
                }
                //Save the Key/Value pair to the Machine Config
                try
                {
                    // Saved once after the loop, so all accepted rows go in a single write.
                    // Minimal mode with forceSaveAll true writes the file even when nothing
                    // changed.
                    if (DSNType == DSNKind.Azure)
                    {
                        AzureConfig.Save(ConfigurationSaveMode.Minimal, true);
                    }
                    else
                    {
                        config.Save(ConfigurationSaveMode.Minimal, true);

                    }
                }
                catch (System.Exception sx)
                {
                    WriteLog("Error saving Machine.Config - try running as Administrator" + "\r\n\r\n" + sx.Message, false);
                    // Rethrown after logging so that the outer catch prints the message and sets
                    // ExitCode to -1.
                    throw;
                }

            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
                Environment.ExitCode = -1;
                return;
            }
        }

        /// <summary>
        /// Reports a message as a warning or an error. Administrators get an entry in the
        /// Application event log under source GalneLor, with the source created on first use.
        /// Others get the message on stdout, prefixed "GalneLor WARNING " or "GalneLor ERROR " and
        /// with no trailing newline, so several messages run together.
        /// </summary>
        public static void WriteLog(string errmsg, bool warning)
        {
            try
            {
                string strErr;
                // Creating an event source needs administrator rights, and the event log path is
                // taken only when isAdminUser is set.
                if (isAdminUser)
                {
                    try
                    {
                        if (!System.Diagnostics.EventLog.SourceExists("GalneLor"))
                        {
                            EventLog.CreateEventSource("GalneLor", "Application");
                        }

                        if (warning)
                        {
                            EventLog.WriteEntry("GalneLor", errmsg, EventLogEntryType.Warning);
                        }
                        else
                        {
                            EventLog.WriteEntry("GalneLor", errmsg, EventLogEntryType.Error);
                        }
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        // Only Win32Exception is caught here. Other exceptions reach the outer
                        // catch, which prints the message and sets ExitCode to -1.
                        strErr = ex.Message;
                        System.Console.Write("Critical import error = " + strErr);
                    }
                }
                else
                {
                    //not admin - write to stdout and let the user handle it

                    StringBuilder sb = new StringBuilder("GalneLor ");
                    if (warning)
                    {
                        sb.Append("WARNING ");
                    }
                    else
                    {
                        sb.Append("ERROR ");
                    }
                    sb.Append(errmsg);
                    System.Console.Write(sb.ToString());
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
                return;
            }
        }
        /// <summary>
        /// Shortens an exception's ToString text to its first line and, when that line holds
        /// exactly one colon, to the part after the colon. For "System.InvalidOperationException:
        /// bad\r\n   at ..." the first line splits into two parts and " bad" is returned with its
        /// leading space. A first line with two or more colons is returned whole.
        /// </summary>
        public static string DisplayError(string sa)
        {
            // Returned as a single space if sa is null and Split throws.
            String message = " ";
            char[] cToken1 = { '\r' };
            char[] cToken2 = { ':' };
            try
            {
                message = sa.Split(cToken1)[0];
                string[] tokens1 = message.Split(cToken2);
                if (tokens1.Length == 2)
                {
                    message = tokens1[1];
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Environment.ExitCode = -1;
            }
            return message;
        }

        /// <summary>
        /// Creates output folders on demand. A failure is logged as a warning, using the inner
        /// exception's message when there is one, and the caller carries on, so a later write into
        /// the same folder fails and is logged there.
        /// </summary>
        private static void CreatePathIfNotExist(string strPathToCheck)
        {
            //create the path to the shared settings store
            try
            {
                if (!Directory.Exists(strPathToCheck))
                {
                    Directory.CreateDirectory(strPathToCheck);
                }
            }
            catch (System.Exception ex)
            {
                // The folder was not created due to other reasons.
                if (ex.InnerException != null)
                {
                    WriteLog("Unable to create path: " + strPathToCheck + ": " + ex.InnerException.Message.ToString(), true);
                }
                else
                {
                    WriteLog("Unable to create path: " + strPathToCheck + ": " + ex.Message.ToString(), true);
                }
                return;
            }
        }

        /// <summary>
        /// Restricts what BinaryFormatter may create when Get_ConnString_From_Hash reads a hash
        /// file. Each type named in the stream is resolved from its name and assembly. Anything
        /// unresolved or outside the allowed list throws SerializationException, which stops the
        /// whole deserialization.
        /// </summary>
        private sealed class HashtableBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // throwOnError false makes an unknown name return null, which then gets the same
                // SerializationException as a type that is not allowed.
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == null || !IsAllowed(t))
                {
                    throw new SerializationException("Type not permitted: " + typeName);
                }
                return t;
            }

            /// <summary>
            /// Arrays are judged by their element type, recursively: string[][] reduces to string[]
            /// and then to string, which passes. Any enum and any primitive type passes, whatever
            /// assembly it comes from.
            /// </summary>
            private static bool IsAllowed(Type t)
            {
                if (t.IsArray)
                {
                    return IsAllowed(t.GetElementType());
                }
                return t == typeof(Hashtable) || t == typeof(object) || t == typeof(string) || t.IsPrimitive || t.IsEnum
                    || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(DBNull);
            }
        }
    }
}
