/*
 * Holds a SQL assistant's user options, its ADO.NET connection and the DataTables its screens
 * edit, and turns the user's choices into SQL text. The constructor loads options from a per-user
 * .config file, seeded from a template, or sets defaults; UpdateRegistry and UpdateCursor save
 * them back. ListDataSources merges connection strings and recreates the table, column, catalog
 * and DSN-info tables that ConnectDsn then fills, so it must run first. GetTables and GetColumns
 * fill tblInfo and colInfo, AddColumnsToQuery and AddWhereToQuery mark choices, BuildQuery writes
 * a SELECT, and RunQuery and RunNonQuery execute statements on the connection or on an in-memory
 * DataSet.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;

namespace QuataZa {
    public class OpenESQLSettings : GlobalizedObject {
		/// <summary>
		/// Starts true on every new instance, so the constructor's registry and config block runs
		/// exactly once per object; it is cleared as the block begins.
		/// </summary>
		private bool getRegistry=true;
        /// <summary>
        /// Reused by LoadConnectionStrings for each file it opens, so after a load it refers to the
        /// last configuration read, not to the one the first connection strings came from.
        /// </summary>
        private System.Configuration.Configuration config;
        /// <summary>
        /// Merged connection-string collection; null means not loaded or nothing found.
        /// LoadConnectionStrings fills it only while it is null, which is why both ListDataSources
        /// overloads null it first, and ConnectDsn looks DSN names up here before falling back to
        /// the application's own config.
        /// </summary>
        private ConnectionStringSettingsCollection cs;
        /// <summary>
        /// Entry chosen by the DSN overload of ConnectDsn; GetTables and GetColumns branch on its
        /// ProviderName, so they need that overload to have run.
        /// </summary>
        private ConnectionStringSettings connStringSettings;
        /// <summary>
        /// Connection-string builder made from the current factory by CreateConnection, which edits
        /// the user and password keys through it.
        /// </summary>
        private DbConnectionStringBuilder b;
        /// <summary>
        /// Table list with the TBL shape from CreateTbl; recreated by ListDataSources and appended
        /// to by the GetTables overloads.
        /// </summary>
        private DataTable tblInfo;
        /// <summary>
        /// Column list with the COL shape; GetColumns clears and refills it, so it holds the
        /// columns of one table at a time.
        /// </summary>
        private DataTable colInfo;
        private DataTable dataTypeInfo;
        /// <summary>
        /// WHERE and ORDER BY rows with the WHERE shape; created on first use by AddWhereToQuery
        /// and read by BuildWhere, so it stays null until a condition is added.
        /// </summary>
        private DataTable whereInfo;
        /// <summary>
        /// Provider factory set by either ConnectDsn overload; CreateConnection and the command
        /// builder depend on it being set first.
        /// </summary>
        private DbProviderFactory fx;
        private string DSN;
        private bool isConnected = false;
        public DbConnection cn;
        /// <summary>
        /// Names returned by the last ListDataSources call; slots not filled hold a single space.
        /// </summary>
        public string[] listDsn;
        /// <summary>
        /// Sixteen correlation names, filled by GetConfig from the keys Correlation Name 01 to 16,
        /// or set to A through P by the constructor's defaults.
        /// </summary>
        public string[] corrName = new string[16];
		/// <summary>
		/// Next selection sequence for colSelSeq, shared by both AddColumnsToQuery overloads; 0
		/// means no columns are selected.
		/// </summary>
		private int nextSeq = 0;
		/// <summary>
		/// Holds the configured MaxRows while the constructor parks MaxRows at -1;
		/// RunningUnderAssistant copies it back.
		/// </summary>
		private int copyMaxrows = 0;
        /// <summary>
        /// Set by GetTables when the provider is one of the Oracle clients and read later by
        /// GetColumns to choose a fallback type name.
        /// </summary>
        private bool oracleProvider = false;
        /// <summary>
        /// Column counter fed to GenerateHV for fallback names such as Col-3; the connection
        /// overload of GetColumns resets it to 1, the DataSet overload does not.
        /// </summary>
        private int cIx = 1;
        /// <summary>
        /// Raw integers from the config file that GetConfig maps onto HvPrefix and GenIV.
        /// </summary>
        private int HvIX;
        private int IvIX;
        private int MaxHostVarLth;
        private int GenLthVarChars;
        private int AutoConnect;
        private int GenDeclareSection;
        private int GenGroupName;
        private int GenTableSection;
        private int GenValClause;
        private int GroupLevel;
        private int LevelIncr;
        private int LongVarSize;
        private String CopybookExt;
        private String DataSource;
        private String HostVarPrefix;
        private String groupName;
        private String IndVarSuffix;
        /// <summary>
        /// Set to the same three bytes by the defaults branch of the constructor and by GetConfig.
        /// </summary>
        public byte[] LineTerm;
        public int GenSp;
        public bool GenUpdate;
        /// <summary>
        /// Command builder from the connected provider's factory; ConnectDsn fills in QuotePrefix
        /// and QuoteSuffix when the provider leaves them empty, and EncloseVar quotes names through
        /// it.
        /// </summary>
        public DbCommandBuilder dbc;
        /// <summary>
        /// The last connection string built and assigned by ConnectDsn, including any user ID and
        /// password CreateConnection inserted.
        /// </summary>
        public string ConnectionInfo;
        /// <summary>
        /// Set by the constructor from the registry; it lets PL/I output and the XDB mode be saved
        /// with their own codes in UpdateRegistry.
        /// </summary>
        public bool UsingEd = false;
        /// <summary>
        /// Subkey of HKEY_LOCAL_MACHINE that the constructor opens to decide UsingEd.
        /// </summary>
        private string edRegKey = @"Software\QuabeVex\Visual COBOL\9.0\COBOL\Environment";
        private RegistryKey key;
        private const string AZURE_CONNECTIONS_PATH = "";
        /// <summary>
        /// Path map of the per-user options file, kept so UpdateRegistry can name the missing file
        /// in its message.
        /// </summary>
        private ExeConfigurationFileMap fileMap;
        /// <summary>
        /// Options file opened by GetConfig or RefreshConfig; HasFile tells whether it exists on
        /// disk.
        /// </summary>
        private System.Configuration.Configuration userConfig;
        private static readonly string gAzureRuntime = "Microsoft.WindowsAzure.ServiceRuntime, Version=1.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";

        /// <summary>
        /// Loads options through GetConfig and, when no options file exists, assigns built-in
        /// defaults and returns; otherwise it keeps the loaded MaxRows aside and sets MaxRows to -1
        /// so queries load every row until RunningUnderAssistant restores it.
        /// </summary>
        public OpenESQLSettings() {
            if (getRegistry == true) {
                getRegistry = false;
                // The registry key is opened read-only and closed straight after the one value is
                // read; a missing key leaves UsingEd false.
                key = Registry.LocalMachine.OpenSubKey(edRegKey);
                if (key == null) {
                    UsingEd = false;
                } else {
                    // GetValue returns the supplied default, a single space, when the value is
                    // absent, so only a present value other than one space sets UsingEd; the cast
                    // assumes the stored value is a string.
                    if ((string)key.GetValue( @"MFPLI_PRODUCT_DIR", " ") == " ") {
                        UsingEd = false;
                    } else { 
                        UsingEd = true;
                    }
                    key.Close();
                }

                // GetConfig may copy the template into the user folder; when neither file exists
                // it returns without reading anything, which the HasFile test below detects.
                GetConfig();
                if (!userConfig.HasFile) {
                    // Defaults used when no options file exists; the early return below keeps
                    // MaxRows at 50 and leaves copyMaxrows at 0.
                    Mode = TypeMode.AdoNet;
                    StartDocked = false;
                    AutoCatalog = false;
                    PromptExit = false;
                    MaxRows = 50;
                    HvPrefix = TypePrefix.Tbl;
                    GenIV = IndVarPlacement.AtEnd;
                    QualifyTbls = false;
                    EncloseNames = false;
                    UseSqlState = false;
                    GenInterface = false;
                    TypeVar = TypeVariables.Standard;
                    Use49 = false;
                    TypeGen = TypeStmts.ExecSql;
                    TypeSpGen = TypeSP.TSQL;
                    CodeGen = QueryCase.AsIs;
                    OutputLang = GenLang.COBOL;
                    MaxHostVarLth = 30;
                    GenLthVarChars = 0;
                    AutoConnect = 0;
                    GenSp = 0;
                    GenDeclareSection = 0;
                    GenGroupName = 1;
                    GenTableSection = 1;
                    GenValClause = 0;
                    GroupLevel = 1;
                    LevelIncr = 2;
                    ListTblNameSeq = true;
                    LongVarSize = 1;
                    UserName = "%";
                    Password = "%";
                    Qualifier = "%";
                    Owner = "%";
                    TblName = "%";
                    CopybookExt = "CPY";
                    CursorName = "CSR1";
                    DataSource = "%";
                    HostVarPrefix = "&TBL";
                    GroupName = TypeGroup.DclTbl;
                    OtherGroup = " ";
                    IndVarSuffix = "NULL";
                    SpName = "SP_CSR1";
                    LineTerm = new byte[] { 0x0D, 0x0A, 0x00 };
                    // Replaces the array from the field initializer with sixteen one-letter names,
                    // A through P.
                    corrName = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P" };
                    return;
                }
            }
            // Reached when options were loaded from a file. MaxRows -1 makes RunQuery and
            // GetDataTypes load every row; for example a stored 50 moves to copyMaxrows and
            // MaxRows reads -1 until RunningUnderAssistant puts 50 back.
            copyMaxrows = MaxRows;
            MaxRows = -1;
        }
        /// <summary>
        /// Restores the row limit saved by the constructor and clears BatchFlg so a failed
        /// ConnectDsn shows the login dialog. After the defaults branch copyMaxrows is 0, so
        /// MaxRows becomes 0 and the limited RunQuery path adds no rows.
        /// </summary>
        public void RunningUnderAssistant() {
            MaxRows = copyMaxrows;
            BatchFlg = false;
        }
        /// <summary>
        /// Switches the AdoNet mode to ODBC and leaves ODBC and XDB as they are.
        /// </summary>
        public void RunningUnderEclipse() {
            if (Mode == TypeMode.AdoNet) {
                Mode = TypeMode.ODBC;
            }
        }
        /// <summary>
        /// Writes the current options into the per-user config file's appSettings and returns true
        /// on success. Before saving it adjusts the live properties: PL/I output with UsingEd
        /// forces ODBC mode, and ODBC mode forces ExecSql generation, so the object changes as well
        /// as the file.
        /// </summary>
        public bool UpdateRegistry() {
            RefreshConfig();
            string NewValue = " ";
            // Without a file, even after RefreshConfig tried the template, nothing can be saved;
            // the message names the expected path.
            if (!userConfig.HasFile) {
                NewValue = fileMap.ExeConfigFilename + " not found - saving options not possible";
                MessageBox.Show(NewValue, "OpenESQL Assistant");
                return false;
            }
            if (UsingEd && OutputLang == GenLang.PLI) {
                Mode = TypeMode.ODBC;
            }
            if (Mode == TypeMode.ODBC) {
                TypeGen = TypeStmts.ExecSql;
            }
            char[] trimChars = { ' ' };
            bool b;
            // Every key written here must already exist in the file: Settings gives null for a
            // missing key, the resulting exception is caught, ErrMsg gets its message and false is
            // returned, and Save at the end is not reached, so the file stays as it was.
            try {
                userConfig.AppSettings.Settings["Qualify Tables"].Value = QualifyTbls.ToString();
                userConfig.AppSettings.Settings["Enclose Names"].Value = EncloseNames.ToString();
                userConfig.AppSettings.Settings["Use SQLSTATE"].Value = UseSqlState.ToString();
                userConfig.AppSettings.Settings["Gen Interface Code"].Value = GenInterface.ToString();
                // Enum values are stored as digit strings that GetConfig maps back. XDB is saved
                // as 2 only when UsingEd; otherwise it is saved as 1, which GetConfig reads as
                // AdoNet.
                switch (Mode) {
                    case TypeMode.ODBC: NewValue = "0"; break;
                    case TypeMode.AdoNet: NewValue = "1"; break;
                    case TypeMode.XDB:
                        if (UsingEd) {
                            NewValue = "2";
                        } else {
                            NewValue = "1";
                        }
                        break;
                }
                userConfig.AppSettings.Settings["Mode"].Value = NewValue;
                switch (TypeVar) {
                    case TypeVariables.Standard: NewValue = "0"; break;
                    case TypeVariables.SqlType: NewValue = "1"; break;
                    case TypeVariables.Object: NewValue = "2"; break;
                }
                userConfig.AppSettings.Settings["Use SQLTYPE"].Value = NewValue;
                userConfig.AppSettings.Settings["Use 49"].Value = Use49.ToString();
                userConfig.AppSettings.Settings["Start Docked"].Value = StartDocked.ToString();
                userConfig.AppSettings.Settings["Prompt on Exit"].Value = PromptExit.ToString();
                switch (TypeGen) {
                    case TypeStmts.ExecSql: NewValue = "0"; break;
                    case TypeStmts.ExecADO_Disconnected: NewValue = "1"; break;
                    case TypeStmts.ExecADO_Connected: NewValue = "2"; break;
                }
                userConfig.AppSettings.Settings["Type generation"].Value = NewValue;
                switch (TypeSpGen) {
                    case TypeSP.TSQL: NewValue = "0"; break;
                    case TypeSP.SQLCLR: NewValue = "1"; break;
                }
                userConfig.AppSettings.Settings["Type SP generation"].Value = NewValue;
                userConfig.AppSettings.Settings["Auto catalog"].Value = AutoCatalog.ToString();
                userConfig.AppSettings.Settings["List Table Name sequence"].Value = ListTblNameSeq.ToString();
                switch (HvPrefix) {
                    case TypePrefix.None: NewValue = "0"; break;
                    case TypePrefix.Tbl: NewValue = "1"; break;
                    case TypePrefix.Alpha: NewValue = "2"; break;
                }
                userConfig.AppSettings.Settings["Type Host Variable Prefix"].Value = NewValue;
                switch (GenIV) {
                    case IndVarPlacement.AtEnd: NewValue = "0"; break;
                    case IndVarPlacement.AfterHost: NewValue = "1"; break;
                    case IndVarPlacement.None: NewValue = "2"; break;
                }
                userConfig.AppSettings.Settings["Generate Indicator Vars"].Value = NewValue;
                switch (CodeGen) {
                    case QueryCase.AsIs: NewValue = "0"; break;
                    case QueryCase.Uppercase: NewValue = "1"; break;
                    case QueryCase.Lowercase: NewValue = "2"; break;
                }
                userConfig.AppSettings.Settings["Case"].Value = NewValue;
                // PL/I is saved as 1 only when UsingEd; without it the value saved is 0, which
                // GetConfig reads back as COBOL.
                switch (OutputLang) {
                    case GenLang.COBOL: NewValue = "0"; break;
                    case GenLang.PLI:
                        if (UsingEd) {
                            NewValue = "1";
                        } else {
                            NewValue = "0";
                        }
                        break;
                }
                userConfig.AppSettings.Settings["Output language"].Value = NewValue;
                // The two fixed group names are saved as literal text and clear OtherGroup; Other
                // saves the OtherGroup text itself. GetConfig reverses this, so an Other value
                // spelled DCL+TBL or +TBL reloads as the fixed choice.
                switch (GroupName) {
                    case TypeGroup.DclTbl:
                        NewValue = "DCL+TBL";
                        OtherGroup = " ";
                        break;
                    case TypeGroup.Tbl: 
                        NewValue = "+TBL";
                        OtherGroup = " ";
                        break;
                    case TypeGroup.Other: 
                        NewValue = OtherGroup.TrimEnd(trimChars); 
                        break;
                }
                userConfig.AppSettings.Settings["Group Name"].Value = NewValue;

                // The password goes under the key Use and the user ID under Userid, the keys
                // GetConfig reads; trailing spaces are trimmed before saving.
                userConfig.AppSettings.Settings["Use"].Value = Password.TrimEnd(trimChars);
                userConfig.AppSettings.Settings["Qualifier"].Value = Qualifier.TrimEnd(trimChars);
                userConfig.AppSettings.Settings["Userid"].Value = UserName.TrimEnd(trimChars);
                userConfig.AppSettings.Settings["Schema Name"].Value = Owner.TrimEnd(trimChars);
                // Saves MaxRows as it stands, which is -1 between construction and
                // RunningUnderAssistant when options came from a file.
                userConfig.AppSettings.Settings["Maximum Rows"].Value = MaxRows.ToString();
                userConfig.AppSettings.Settings["Maximum host var length"].Value = MaxHostVarLth.ToString();
                userConfig.Save();
                b = true;
            } catch (Exception e) {
                ErrMsg = e.Message;
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Removes the rows but keeps the columns, so later GetTables calls can append without
        /// recreating the table; does nothing before ListDataSources has created it.
        /// </summary>
        public void ClearListTbls() {
            if (tblInfo != null) {
                tblInfo.Rows.Clear();
            }
        }

        /// <summary>
        /// Empties the WHERE and ORDER BY rows; a null table means none were ever added.
        /// </summary>
        public void ClearWhere() {
            if (whereInfo != null) {
                whereInfo.Rows.Clear();
            }
        }

        /// <summary>
        /// Saves the cursor and stored-procedure names, trimmed of trailing spaces, under the keys
        /// Cursor Name and SP_CSR1, then sets the properties to the untrimmed arguments. The
        /// properties change only after Save succeeds; any failure, including a missing key or
        /// file, sets ErrMsg and returns false.
        /// </summary>
        public bool UpdateCursor(String CurName, String spName) {
            try {
                RefreshConfig();
                userConfig.AppSettings.Settings["Cursor Name"].Value = CurName.TrimEnd(new char[] { ' ' });
                userConfig.AppSettings.Settings["SP_CSR1"].Value = spName.TrimEnd(new char[] { ' ' });
                userConfig.Save();
                CursorName = CurName;
                SpName = spName;
                return true;
            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
        }

        #region User Options

        /// <summary>
        /// DefaultValue attributes only tell a property grid which value counts as the default; the
        /// values themselves come from the constructor or GetConfig. Category sets the grid section
        /// each option appears in.
        /// </summary>
        [Category("General"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(TypeMode.AdoNet)]
        public TypeMode Mode {
            get;
            set;
        }
        [Category("General"),
        DefaultValue(false)]
        public bool StartDocked {
            get;
            set;
        }
        [Category("General"),
        DefaultValue(false)]
        public bool PromptExit {
            get;
            set;
        }
        [Category("General"),
        DefaultValue(false)]
        public bool AutoCatalog {
            get;
            set;
        }
        [Category("General"),
        DefaultValue(true)]
        public bool ListTblNameSeq {
            get;
            set;
        }
        [Category("General"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(QueryCase.AsIs)]
        public QueryCase CodeGen {
            get;
            set;
        }
        [Category("General"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(GenLang.COBOL)]
        public GenLang OutputLang {
            get;
            set;
        }
        [Category("Query"),
		DefaultValue(false)]
        public bool QualifyTbls {
            get;
            set;
        }
        [Category("Query"),
		DefaultValue(false)]
        public bool EncloseNames {
            get;
            set;
        }
        [Category("Query"),
		DefaultValue(true)]
        public bool UseSqlState {
            get;
            set;
        }
        [Category("Query"),
		DefaultValue(false)]
        public bool GenInterface {
            get;
            set;
        }
        /// <summary>
        /// -1 means load every row; a positive value caps the rows RunQuery adds to QueryResults.
        /// </summary>
        [Category("Query"),
        DefaultValue(50)]
        public int MaxRows {
            get;
            set;
        }
        [Category("Query"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(TypeStmts.ExecSql)]
        public TypeStmts TypeGen {
            get;
            set;
        }
        [Category("Query"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(TypeSP.TSQL)]
        public TypeSP TypeSpGen {
            get;
            set;
        }
        [Category("DCLGEN"),
        DefaultValue(false)]
        public bool Use49 {
            get;
            set;
        }
        [Category("DCLGEN"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(TypeVariables.Standard)]
        public TypeVariables TypeVar {
            get;
            set;
        }
        [Category("DCLGEN"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(TypeGroup.DclTbl)]
        public TypeGroup GroupName {
            get;
            set;
        }
        /// <summary>
        /// Free text used as the group name when GroupName is Other; UpdateRegistry saves it in
        /// place of a fixed name.
        /// </summary>
        [Category("DCLGEN"),
        DefaultValue(" ")]
        public string OtherGroup {
            get;
            set;
        }
        [Category("DCLGEN"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(TypePrefix.Tbl)]
        public TypePrefix HvPrefix {
            get;
            set;
        }
        [Category("DCLGEN"),
        TypeConverter(typeof(EnumDescConverter)),
        DefaultValue(IndVarPlacement.AtEnd)]
        public IndVarPlacement GenIV {
            get;
            set;
        }
        /// <summary>
        /// Restriction filters where % means no restriction; GetTables trims a trailing % from
        /// them, changing the stored values.
        /// </summary>
        [Category("Restrict Tables"),
        DefaultValue("%")]
        public string Qualifier {
            get;
            set;
        }
        [Category("Restrict Tables"),
        DefaultValue("%")]
        public string Owner {
            get;
            set;
        }
        [Category("Restrict Tables"),
        DefaultValue("%")]
        public string TblName {
            get;
            set;
        }
        [Category("Logon"),
        DefaultValue("%")]
        public string UserName {
            get;
            set;
        }
        /// <summary>
        /// PasswordPropertyText masks the value in a property grid; % means no password, and
        /// CreateConnection then leaves the connection string's own password in place.
        /// </summary>
        [Category("Logon"),
        DefaultValue("%"),
        PasswordPropertyText(true)]
        public string Password {
            get;
            set;
        }
        /// <summary>
        /// Properties marked Browsable(false) hold runtime state and are hidden from the property
        /// grid.
        /// </summary>
        [Browsable(false)]
        public DataTable TblInfo {
            get { return tblInfo; }
            set { tblInfo = value; }
        }
        [Browsable(false)]
        public DataTable ColInfo {
            get { return colInfo; }
            set { colInfo = value; }
        }
        [Browsable(false)]
        public DataTable DataTypeInfo {
            get { return dataTypeInfo; }
            set { dataTypeInfo = value; }
        }
        [Browsable(false)]
        public bool IsConnected {
            get { return isConnected; }
            set { isConnected = value; }
        }
        /// <summary>
        /// DataSet set by GetTables(DataSet); the XML overloads of RunQuery and RunNonQuery read
        /// and change its tables.
        /// </summary>
        [Browsable(false)]
        public DataSet DSName {
            get;
            set;
        }
        [Browsable(false)]
        public DataTable CatInfo {
            get;
            set;
        }
        [Browsable(false)]
        public DataTable DsnInfo {
            get;
            set;
        }
        [Browsable(false)]
        public DataTable ListTbls {
            get;
            set;
        }
        [Browsable(false)]
        public DataTable ListCols {
            get;
            set;
        }
        [Browsable(false)]
        public DataTable QueryResults {
            get;
            set;
        }
        [Browsable(false)]
        public DataTable ParmInfo {
            get;
            set;
        }
        /// <summary>
        /// Set by the DataSet and DataTable overloads of GetTables and cleared by the connection
        /// overload, so callers can tell which source the table list came from.
        /// </summary>
        [Browsable(false)]
        public bool IsXML {
            get;
            set;
        }
        /// <summary>
        /// Set when RunNonQuery changes DSName, so the DataSet can be written back later.
        /// </summary>
        [Browsable(false)]
        public bool XMLHasChanges {
            get;
            set;
        }
        [Browsable(false)]
        public WizTypes TypeWiz {
            get;
            set;
        }
        /// <summary>
        /// Last error or status text; RunNonQuery also reports row counts here on success.
        /// </summary>
        [Browsable(false)]
        public string ErrMsg {
            get;
            set;
        }
        [Browsable(false)]
        public string CblFileName {
            get;
            set;
        }
        [Browsable(false)]
        public string CursorName {
            get;
            set;
        }
        [Browsable(false)]
        public string SpName {
            get;
            set;
        }
        [Browsable(false)]
        public string NxInstallDir {
            get;
            set;
        }
        [Browsable(false)]
        public string ConnectInfo {
            get;
            set;
        }
        [Browsable(false)]
        public string ProviderName {
            get;
            set;
        }
        [Browsable(false)]
        public string ProcedureName {
            get;
            set;
        }
        [Browsable(false)]
        public string ContextConnection {
            get;
            set;
        }
        [Browsable(false)]
        public string Query {
            get;
            set;
        }
        [Browsable(false)]
        public string IdentityParmNm {
            get;
            set;
        }
        [Browsable(false)]
        public string IdentityType {
            get;
            set;
        }
        [Browsable(false)]
        public bool ReturnIdentity {
            get;
            set;
        }
        [Browsable(false)]
        public bool UseTransactionScope {
            get;
            set;
        }
        [Browsable(false)]
        public string SelectStm {
            get;
            set;
        }
        [Browsable(false)]
        public string WhereStm {
            get;
            set;
        }
        [Browsable(false)]
        public ArrayList UsedParms {
            get;
            set;
        }
        [Browsable(false)]
        public ArrayList ColumnInfo {
            get;
            set;
        }
        [Browsable(false)]
        public bool IsConnectedToSQLServer {
            get;
            set;
        }
        /// <summary>
        /// When true, ConnectDsn returns false on a failed open instead of prompting for
        /// credentials.
        /// </summary>
        [Browsable(false)]
        public bool BatchFlg {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Name of the DSN the last successful ConnectDsn(dsn, id, password) opened.
        /// </summary>
        [Browsable(false)]
        public string ConnectedDSN {
            get { return DSN; }
            set { DSN = value; } 
        }

        /// <summary>
        /// Returns the names of the merged connection strings, optionally only SQL Server ones:
        /// entries with the SqlClient provider, or OleDb entries whose Provider= value starts with
        /// SQLOLEDB, SQLNCLI or MSOLEDBSQL. It counts matches in one pass and fills a fixed-size
        /// array in a second, so both passes must apply the same test or the second would index
        /// past the end. Returns null when no connection strings load.
        /// </summary>
        public string[] ListDataSources(bool onlySqlServer) {
            // Forces LoadConnectionStrings to reread the files, since it does nothing while cs is
            // set.
            cs = null;
            LoadConnectionStrings();
            if (cs == null) {
                return null;
            }
            int i = 0;
            string[] subValue;
            if (onlySqlServer) {
                foreach (ConnectionStringSettings css in cs) {
                    switch (css.ProviderName) {
                        case "System.Data.SqlClient":
                            i++;
                            break;
                        case "System.Data.OleDb":
                            // Example: Provider=SQLNCLI11;Data Source=srv splits on ; into
                            // Provider=SQLNCLI11 and Data Source=srv; the first part splits on =
                            // to give SQLNCLI11, which matches. A part starting with a space, as
                            // in ; Provider=..., fails StartsWith and is not counted.
                            subValue = css.ConnectionString.Split(new char[] { ';' });
                            for (int k = 0; k < subValue.Length; k++) {
                                if (subValue[k].StartsWith("Provider=")) {
                                    string[] argValue12 = subValue[k].Split(new char[] { '=' });
                                    if (argValue12[1].StartsWith("SQLOLEDB") || argValue12[1].StartsWith("SQLNCLI") ||
                                    argValue12[1].StartsWith("MSOLEDBSQL")) {
                                        i++;
                                    }
                                }
                            }
                            break;
                    }
                }
            } else {
                i = cs.Count;
            }
            listDsn = new string[i];
            for (int k = 0; k < i; k++) {
                listDsn[k] = " ";
            }
            i = 0;
            foreach (ConnectionStringSettings css in cs) {
                if (onlySqlServer) {
                    switch (css.ProviderName) {
                        case "System.Data.SqlClient":
                            listDsn[i] = css.Name;
                            i++;
                            break;
                        case "System.Data.OleDb":
                            subValue = css.ConnectionString.Split(new char[] { ';' });
                            for (int k = 0; k < subValue.Length; k++) {
                                if (subValue[k].StartsWith("Provider=")) {
                                    string[] argValue12 = subValue[k].Split(new char[] { '=' });
                                    if (argValue12[1].StartsWith("SQLOLEDB") || argValue12[1].StartsWith("SQLNCLI") ||
                                    argValue12[1].StartsWith("MSOLEDBSQL")) {
                                        listDsn[i] = css.Name;
                                        i++;
                                    }
                                }
                            }
                            break;
                    }
                } else {
                    listDsn[i] = css.Name;
                    i++;
                }
            }

            // Recreating these discards any table, column, catalog and DSN information from an
            // earlier connection; ConnectDsn adds rows to CatInfo and DsnInfo, so it needs them to
            // exist.
            tblInfo = CreateTbl("TBL");
            colInfo = CreateTbl("COL");
            CatInfo = CreateTbl("DATA");
            DsnInfo = CreateTbl("DSNINFO");

            return listDsn;
        }

        /// <summary>
        /// Returns true when the process looks like it runs in an Azure role. MFSqlUnderAzure set
        /// to exactly true decides at once; otherwise an AZURE_DRIVE_DEV_PATH naming an existing
        /// directory does, and failing both, RoleName, RdRoleRoot, RoleInstanceID and
        /// RoleDeploymentID must all be set with the instance ID starting with the deployment ID.
        /// Any exception counts as not in Azure.
        /// </summary>
        private bool RunningInAzure()
        {
            try
            {
                var azureCobolEnv = Environment.GetEnvironmentVariable("MFSqlUnderAzure");
                if (azureCobolEnv != null && azureCobolEnv == "true")
                {
                    return true;
                }
            }
            catch
            {
            }

            try
            {
                var cloud9Env = Environment.GetEnvironmentVariable("AZURE_DRIVE_DEV_PATH");
                if (cloud9Env != null)
                {
                    if (System.IO.Directory.Exists(cloud9Env))
                    {
                        return true;
                    }
                }

                var roleName = Environment.GetEnvironmentVariable("RoleName");
                if (roleName == null)
                {
                    return false;
                }

                var rdRoleRoot = Environment.GetEnvironmentVariable("RdRoleRoot");
                if (rdRoleRoot == null)
                {
                    return false;
                }

                var roleInstanceId = Environment.GetEnvironmentVariable("RoleInstanceID");
                if (roleInstanceId == null)
                {
                    return false;
                }

                var roleDeploymentId = Environment.GetEnvironmentVariable("RoleDeploymentID");
                if (roleDeploymentId == null)
                {
                    return false;
                }

                // Example: RoleDeploymentID d1 with RoleInstanceID d1.Web_IN_0 passes; an instance
                // ID from another deployment returns false.
                if (!roleInstanceId.StartsWith(roleDeploymentId))
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills cs only while it is null. The first source is AzureConnections.config, under
        /// MF_AZURE_APPROOT or the working folder when in Azure, else under the common application
        /// data folder; outside Azure the per-user file for the process bitness and then
        /// machine.config are merged in. A later source adds only names not already present, so on
        /// duplicate names the earlier file wins. Any exception leaves cs null.
        /// </summary>
        void LoadConnectionStrings()
        {
            if (cs == null)
            {
                // IntPtr.Size is 4 in a 32-bit process, which selects UserConnections32_v4.config
                // over the 64-bit file.
                var is32 = (IntPtr.Size == 4);
                string machinePath;
                var isAzure = RunningInAzure();
                if (isAzure)
                {
                    var machinePrivatePath = Environment.GetEnvironmentVariable("MF_AZURE_APPROOT");
                    if (machinePrivatePath != null)
                    {
                        machinePath = Path.Combine(machinePrivatePath, "AzureConnections.config");
                    }
                    else
                    {
                        machinePath = "AzureConnections.config";
                    }
                }
                else
                {
                    // The Replace calls turn the backslashes in these fixed relative paths into
                    // the platform's separator before they are joined.
                    machinePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"QuabeVex\AzureConnections.config".Replace('\\', Path.DirectorySeparatorChar));
                }

                var localApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (is32)
                {
                    localApplicationData += @"\QuabeVex\UserConnections32_v4.config".Replace('\\', Path.DirectorySeparatorChar);
                }
                else
                {
                    localApplicationData += @"\QuabeVex\UserConnections64_v4.config".Replace('\\', Path.DirectorySeparatorChar);
                }

                try
                {
                    var fileMap = new ConfigurationFileMap();
                    fileMap.MachineConfigFilename = machinePath;

                    // OpenMappedMachineConfiguration treats the mapped file as the machine config;
                    // HasFile is false when it does not exist, so a missing file simply
                    // contributes nothing.
                    config = ConfigurationManager.OpenMappedMachineConfiguration(fileMap);
                    if (config.HasFile)
                    {
                        cs = config.ConnectionStrings.ConnectionStrings;
                    }
                    else
                    {
                        cs = null;
                    }

                    if (!isAzure)
                    {
                        var fileMap2 = new ConfigurationFileMap();
                        fileMap2.MachineConfigFilename = localApplicationData;

                        config = ConfigurationManager.OpenMappedMachineConfiguration(fileMap2);
                        if (config.HasFile)
                        {
                            if (cs == null)
                            {
                                cs = config.ConnectionStrings.ConnectionStrings;
                            }
                            else
                            {
                                // Merging by name: a user entry named like one already loaded is
                                // skipped, so the machine-wide AzureConnections file takes
                                // precedence over the user file.
                                foreach (ConnectionStringSettings css in config.ConnectionStrings.ConnectionStrings)
                                {
                                    if (cs[css.Name] == null)
                                    {
                                        cs.Add(css);
                                    }
                                }
                            }
                        }

                        config = ConfigurationManager.OpenMachineConfiguration();
                        if (config.HasFile)
                        {
                            if (cs == null)
                            {
                                cs = config.ConnectionStrings.ConnectionStrings;
                            }
                            else
                            {
                                foreach (ConnectionStringSettings css in config.ConnectionStrings.ConnectionStrings)
                                {
                                    if (cs[css.Name] == null)
                                    {
                                        cs.Add(css);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure while opening or merging drops everything loaded so far, and
                    // callers see null.
                    cs = null;
                }
            }
        }

        /// <summary>
        /// Second ListDataSources form: all names, only OleDb entries, or only OleDb entries whose
        /// Provider= value starts with DB2OLEDB or IBMDADB2. The first pass counts every OleDb
        /// entry even with onlyDB2, so the array can be longer than the DB2 matches: three OleDb
        /// entries with one DB2 give a three-slot array holding one name and two single spaces.
        /// onlyDB2 has no effect unless onlyOleDb is true.
        /// </summary>
        public string[] ListDataSources(bool onlyOleDb, bool onlyDB2) {
            cs = null;
            LoadConnectionStrings();
            if (cs == null) {
                return null;
            }

            int i = 0;
            string[] subValue;
            if (onlyOleDb) {
                foreach (ConnectionStringSettings css in cs) {
                    if (css.ProviderName == "System.Data.OleDb") {
                        i++;
                    }
                }
            } else {
                i = cs.Count;
            }
            listDsn = new string[i];
            for (int k = 0; k < i; k++) {
                listDsn[k] = " ";
            }
            i = 0;
            foreach (ConnectionStringSettings css in cs) {
                if (onlyOleDb) {
                    if (css.ProviderName == "System.Data.OleDb") {
                        if (onlyDB2) {
                            subValue = css.ConnectionString.Split(new char[] { ';' });
                            for (int k = 0; k < subValue.Length; k++) {
                                if (subValue[k].StartsWith("Provider=")) {
                                    string[] argValue12 = subValue[k].Split(new char[] { '=' });
                                    if (argValue12[1].StartsWith("DB2OLEDB") || argValue12[1].StartsWith("IBMDADB2")) {
                                        listDsn[i] = css.Name;
                                        i++;
                                    }
                                }
                            }
                        }
                        else {
                            listDsn[i] = css.Name;
                            i++;
                        }
                    }
                }
                else {
                    listDsn[i] = css.Name;
                    i++;
                }
            }

            // As in the other overload, these are recreated for the connection that follows.
            tblInfo = CreateTbl("TBL");
            colInfo = CreateTbl("COL");
            CatInfo = CreateTbl("DATA");
            DsnInfo = CreateTbl("DSNINFO");
            
            return listDsn;
        }

        /// <summary>
        /// Returns an empty DataTable whose name, columns and primary key depend on typeTbl; an
        /// unrecognised key gives a table with no columns. Callers add rows by position with object
        /// arrays, so column order here is a contract. Arrays shorter than the column list leave
        /// the trailing autoincrement key to be generated; GetTables passes six values and tblIx
        /// numbers the rows 1, 2, 3.
        /// </summary>
        public DataTable CreateTbl(string typeTbl) {
            // Create a new DataTable.
            DataTable table = new DataTable();

            switch (typeTbl) {
                case "TBL":
                    // Positions: 0 tblSchema, 1 tblName, 2 tblAlias, 3 tblSel, 4 colInx, 5
                    // tblColsSel; the GetTables overloads put the object type at position 2.
                    table.TableName = "ListTbls";
                    // Declare DataColumn variable.
                    DataColumn column;

                    // Create new DataColumn, set DataType, ColumnName and add to DataTable.    
                    column = new DataColumn("tblSchema");
                    // AllowDBNull false makes Rows.Add throw for a null or DBNull value here, and
                    // MaxLength 130 rejects longer names.
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    // Add the Column to the DataColumnCollection.
                    table.Columns.Add(column);

                    // Create second column.
                    column = new DataColumn("tblName");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("tblAlias");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("tblSel");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colInx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("tblColsSel");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("tblIx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = 1;
                    column.AutoIncrementStep = 1;
                    column.Unique = true;
                    table.Columns.Add(column);
                    // tblIx is the key AddColumnsToQuery reads and BuildQuery matches against
                    // colTblix.
                    table.PrimaryKey = new DataColumn[] { table.Columns["tblIx"] };
                    break;

                case "COL":
                    // Twenty-one columns; GetColumns supplies twenty values by position (2
                    // colName, 3 colOrigName, 4 colType, 7 colPrec, 8 colScale, 9 sqlType, 11
                    // colTblix, 15 isIdentity, 16 isKey, 18 colSelSeq, 19 colRemarks) and colIx is
                    // generated.
                    table.TableName = "ListCols";
                    column = new DataColumn("colSel");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colReqd");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colName");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colOrigName");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colType");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("hvName");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("ivName");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colPrec");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colScale");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("sqlType");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("hasDefault");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colTblix");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colSortSeq");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colSortDir");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colSortUseInt");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("isIdentity");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("isKey");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("isFunc");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Boolean");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colSelSeq");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colRemarks");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 80;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("colIx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = 1;
                    column.AutoIncrementStep = 1;
                    column.Unique = true;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["colIx"] };
                    break;
                case "DATA":
                    // Catalog of provider data types, one row per type, with the six positions
                    // ConnectDsn and GetDataTypes fill; only typeName must be non-null.
                    table.TableName = "CatInfo";
                    column = new DataColumn("typeName");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("creParms");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("litPrefix");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("litSuffix");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("maxScale");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("minScale");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);
                    break;
                case "CRITERIA":
                    // criIx is not generated, so callers must give each row a distinct index or
                    // Rows.Add throws on the primary key.
                    table.TableName = "ListCriteria";
                    column = new DataColumn("andorFlg");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("leftParmFlg");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("leftParm");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 64;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("operFlg");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("rightParmFlg");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("rightParm");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 64;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("criIx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.AutoIncrement = false;
                    column.Unique = true;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["criIx"] };
                    break;
                case "WHERE":
                    // Positions match AddWhereToQuery: whereSeq, groupCd, andOr, whereCol,
                    // whereValue, whereSort. whereSeq is unique, so a second row with the same
                    // sequence throws, which AddWhereToQuery turns into false; andOr is limited to
                    // three characters.
                    table.TableName = "ListWhere";
                    column = new DataColumn("whereSeq");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.AutoIncrement = false;
                    column.Unique = true;
                    table.Columns.Add(column);

                    column = new DataColumn("groupCd");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("andOr");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 3;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("whereCol");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 64;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("whereValue");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("whereSort");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["whereSeq"] };
                    break;
                case "JOIN":
                    // joinIx is supplied by the caller and must be unique.
                    table.TableName = "JoinData";
                    column = new DataColumn("joinIx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.AutoIncrement = false;
                    column.Unique = true;
                    table.Columns.Add(column);

                    column = new DataColumn("joinTable");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["joinIx"] };
                    break;
                case "SORT":
                    table.TableName = "ListOrderBy";
                    column = new DataColumn("sortSeq");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = true;
                    table.Columns.Add(column);

                    column = new DataColumn("sortDir");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("sortColNm");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("sortIntNm");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["sortSeq"] };
                    break;
                case "SELECT":
                    table.TableName = "ListSelect";
                    column = new DataColumn("selectSeq");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.Unique = true;
                    table.Columns.Add(column);

                    column = new DataColumn("selectDir");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int16");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("selectColNm");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 130;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("selectIntNm");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["selectSeq"] };
                    break;

                case "PARMS":
                    // parmIx is generated; parmName and parmSize may be null.
                    table.TableName = "ListParms";
                    column = new DataColumn("typeParm");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 10;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("parmName");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 30;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("dataType");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 30;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("parmSize");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.MaxLength = 10;
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("parmIx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = 1;
                    column.AutoIncrementStep = 1;
                    column.Unique = true;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["parmIx"] };
                    break;
                case "DSNINFO":
                    // Label and value pairs ConnectDsn adds from the provider's
                    // DataSourceInformation; dsnIx starts at 1 and steps by the default of 1.
                    table.TableName = "DsnInfo";
                    column = new DataColumn("dsnDesc");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("dsnValue");
                    column.AllowDBNull = true;
                    column.DataType = System.Type.GetType("System.String");
                    column.Unique = false;
                    table.Columns.Add(column);

                    column = new DataColumn("dsnIx");
                    column.AllowDBNull = false;
                    column.DataType = System.Type.GetType("System.Int32");
                    column.AutoIncrement = true;
                    column.AutoIncrementSeed = 1;
                    column.Unique = true;
                    table.Columns.Add(column);
                    table.PrimaryKey = new DataColumn[] { table.Columns["dsnIx"] };
                    break;
            }
            return table;
        }

        /// <summary>
        /// Opens the named connection string with the given credentials, % meaning keep those in
        /// the string. On an ArgumentException or DbException it returns false in batch mode;
        /// otherwise it shows ConnectForm prefilled with the stored user and password and retries
        /// once with what was entered. After opening it fills CatInfo with the provider's data
        /// types and DsnInfo with its data-source information, and sets quote characters; returns
        /// IsConnected.
        /// </summary>
        public bool ConnectDsn(String dsn, String id, String password) {
            isConnected = false;

            // Looks in the merged collection from ListDataSources first, else in the application's
            // own config; a miss reloads the application's connectionStrings section from disk and
            // tries once more there.
            if (cs != null) {
                connStringSettings = cs[dsn];
            } else {
                connStringSettings = System.Configuration.ConfigurationManager.ConnectionStrings[dsn];
            }

            if (connStringSettings == null) { 
                ConfigurationManager.RefreshSection("connectionStrings");
                connStringSettings = ConfigurationManager.ConnectionStrings[dsn];
                if (connStringSettings == null) {
                    ErrMsg = "Error: DSN " + dsn + " not cataloged ";
                    return isConnected;
                }
            }

            // GetFactory needs the provider's invariant name to be registered; CreateConnection
            // then uses fx to make a fresh cn and the connection string.
            fx = DbProviderFactories.GetFactory(connStringSettings.ProviderName);
            String cStr = CreateConnection(connStringSettings.ConnectionString, connStringSettings.ProviderName, id, password);
            try { 
                cn.ConnectionString = cStr;
                ConnectionInfo = cStr;
                ProviderName = connStringSettings.ProviderName;
                cn.Open();
            } catch (ArgumentException xe) {
                ErrMsg = xe.Message;
                if (BatchFlg) {
                   return false;
                }

                ConnectForm cf = new ConnectForm();
                cf.Text = cf.Text + " DSN=" + dsn;
                cf.Password = Password;
                cf.User = UserName;
                cf.Error = ErrMsg;
                // The retry below catches only DbException; other failures on the second open
                // propagate to the caller.
                if (cf.ShowDialog() == DialogResult.OK) {
                    try {
                        cStr = CreateConnection(connStringSettings.ConnectionString, connStringSettings.ProviderName, cf.User, cf.Password);
                        cn.ConnectionString = cStr;
                        ConnectionInfo = cStr;
                        cn.Open();
                        // Entered credentials replace UserName and Password only after the second
                        // open succeeds, so a later UpdateRegistry saves them.
                        Password = cf.Password;
                        UserName = cf.User;
                        ProviderName = connStringSettings.ProviderName;
                    } catch (DbException de) {
                        ErrMsg = de.Message;
                        return false;
                    }
                } else { 
                    return false;
                }
            } catch (DbException dbe) {
                ErrMsg = dbe.Message;
                if (BatchFlg) {
                    return false;
                }

                ConnectForm cf = new ConnectForm();
                cf.Text = cf.Text + " DSN=" + dsn;
                cf.Password = Password;
                cf.User = UserName;
                cf.Error = dbe.Message;
                if (cf.ShowDialog() == DialogResult.OK) {
                    try { 
                        cStr = CreateConnection(connStringSettings.ConnectionString, connStringSettings.ProviderName, cf.User, cf.Password);
                        cn.ConnectionString = cStr;
                        ConnectionInfo = cStr;
                        cn.Open();
                        Password = cf.Password;
                        UserName = cf.User;
                        ProviderName = connStringSettings.ProviderName;
                    } catch (DbException de) {
                        ErrMsg = de.Message;
                        return false;
                    }
                } else {
                    return false;
                }
            }
                
            DataTable dt = null;
            DataTable dtConn = null;
            if (cn.State == System.Data.ConnectionState.Open) {
                ConnectedDSN = dsn;
                isConnected = true;
                // The command builder gives EncloseVar provider quoting and comes from the same
                // factory as the connection.
                dbc = fx.CreateCommandBuilder();
                try {
                    dtConn = cn.GetSchema(DbMetaDataCollectionNames.DataSourceInformation);
                    // Npgsql connections take their type list from pg_catalog through GetDataTypes
                    // and return here, before DsnInfo is filled or quote characters are chosen.
                    if (connStringSettings.ProviderName.StartsWith("Npgsql")) { 
                        GetDataTypes(this.CatInfo);
                        return isConnected;
                    }
                    dt = cn.GetSchema(DbMetaDataCollectionNames.DataTypes);
                } catch (Exception e) {
                    ErrMsg = e.Message;
                    return isConnected;
                }

                string providerName;
                // Any provider name beginning IBM.Data.DB2 is treated as one for the switch below.
                if (connStringSettings.ProviderName.StartsWith("IBM.Data.DB2")) {
                    providerName = "IBM.Data.DB2";
                } else {
                    providerName = connStringSettings.ProviderName;
                }
                int typ = -999;
                // Each DataTypes row becomes a six-value CatInfo row: type name, creation
                // parameters, literal prefix and suffix, maximum and minimum scale. For SqlClient
                // the creation parameters stay null and the provider type number is read instead.
                foreach (DataRowView drv in dt.DefaultView) {
                    Object[] argValue = new Object[6];
                    try {
                        argValue[0] = drv[0];
                        switch (providerName) {
                        case "IBM.Data.DB2":
                        case "IBM.Data.DB2.9.1.0":
                            argValue[1] = drv["CREATE_PARAMS"];
                            argValue[2] = drv["LITERAL_PREFIX"];
                            argValue[3] = drv["LITERAL_SUFFIX"];
                            argValue[4] = drv["MAXIMUM_SCALE"];
                            argValue[5] = drv["MINIMUM_SCALE"];
                            break;
                        case "System.Data.SqlClient":
                            typ = (int)drv[DbMetaDataColumnNames.ProviderDbType];
                            argValue[2] = drv[DbMetaDataColumnNames.LiteralPrefix];
                            argValue[3] = drv[DbMetaDataColumnNames.LiteralSuffix];
                            argValue[4] = drv[DbMetaDataColumnNames.MaximumScale];
                            argValue[5] = drv[DbMetaDataColumnNames.MinimumScale];
                            break;
                        default:
                            argValue[1] = drv[DbMetaDataColumnNames.CreateParameters];
                            argValue[2] = drv[DbMetaDataColumnNames.LiteralPrefix];
                            argValue[3] = drv[DbMetaDataColumnNames.LiteralSuffix];
                            argValue[4] = drv[DbMetaDataColumnNames.MaximumScale];
                            argValue[5] = drv[DbMetaDataColumnNames.MinimumScale];
                            break;
                        }
                        // For SqlClient, provider types 31 and 32 get the literal prefixes {d' and
                        // {t' in place of what the schema reports.
                        if (providerName == "System.Data.SqlClient") {
                            if (typ == 31) {
                                argValue[2] = "{d'";
                            }
                            if (typ == 32) { 
                                argValue[2] = "{t'";
                            }
                        }
                    } catch (Exception) {
                        // If reading a row by the standard names fails, only CREATE_PARAMS is
                        // tried by its literal name; if that also fails the exception leaves the
                        // method.
                        argValue[1] = drv["CREATE_PARAMS"];
                    }
                    CatInfo.Rows.Add(argValue);
                }
            }
            string pName = " ";
            // Adds sixteen label and value rows per DataSourceInformation row and keeps the
            // product name to pick quote characters. A missing column stops the loop and returns
            // IsConnected with the rows added so far.
            foreach (DataRowView drv in dtConn.DefaultView) {
                Object[] argValue = new Object[2];
                try {
                    argValue[0] = "Product Name";
                    argValue[1] = drv[DbMetaDataColumnNames.DataSourceProductName];
                    pName = (string)argValue[1];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Product Version";
                    argValue[1] = drv[DbMetaDataColumnNames.DataSourceProductVersion];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Composite Identifier Separator Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.CompositeIdentifierSeparatorPattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Group By Behavior";
                    argValue[1] = drv[DbMetaDataColumnNames.GroupByBehavior];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Identifier Case";
                    argValue[1] = drv[DbMetaDataColumnNames.IdentifierCase];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Identifier Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.IdentifierPattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Order By Columns In Select";
                    argValue[1] = drv[DbMetaDataColumnNames.OrderByColumnsInSelect];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Parameter Marker Format";
                    argValue[1] = drv[DbMetaDataColumnNames.ParameterMarkerFormat];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Parameter Marker Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.ParameterMarkerPattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Parameter Name Max Length";
                    argValue[1] = drv[DbMetaDataColumnNames.ParameterNameMaxLength];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Parameter Name Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.ParameterNamePattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Quoted Identifier Case";
                    argValue[1] = drv[DbMetaDataColumnNames.QuotedIdentifierCase];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Quoted Identifier Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.QuotedIdentifierPattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Statement Separator Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.StatementSeparatorPattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "String Literal Pattern";
                    argValue[1] = drv[DbMetaDataColumnNames.StringLiteralPattern];
                    DsnInfo.Rows.Add(argValue);
                    argValue[0] = "Supported Join Operators";
                    argValue[1] = drv[DbMetaDataColumnNames.SupportedJoinOperators];
                    DsnInfo.Rows.Add(argValue);
                } catch (Exception e) {
                    ErrMsg = e.Message;
                    return isConnected;
                }
            }
            // Only when the builder reports an empty quote prefix: ACCESS gets backticks,
            // MICROSOFT SQL SERVER brackets, any other product name double quotes; the comparison
            // is on the upper-cased product name.
            if (dbc.QuotePrefix == "") {
                switch (pName.ToUpper()) {
                    case "ACCESS":
                        dbc.QuotePrefix = "`";
                        dbc.QuoteSuffix = "`";
                        break;
                    case "MICROSOFT SQL SERVER":
                        dbc.QuotePrefix = "[";
                        dbc.QuoteSuffix = "]";
                        break;
                    default:
                        dbc.QuotePrefix = "\"";
                        dbc.QuoteSuffix = "\"";
                        break;

                }
            }
            return isConnected;
        }

        /// <summary>
        /// Fills catInfo for Npgsql connections from pg_catalog.pg_type, base types only and
        /// excluding category A, ordered by type and name. The reader is loaded only when MaxRows
        /// is -1; otherwise QueryResults stays an empty table and no rows are added. Query errors
        /// are swallowed.
        /// </summary>
        private void GetDataTypes(DataTable catInfo) {
            string Query = "SELECT typname ,typtype ,typcategory ,typlen FROM pg_catalog.pg_type ";
            Query += "WHERE (typtype = 'b' AND typcategory <> 'A') ORDER BY typtype, typname ";
            IDbCommand cmd = cn.CreateCommand();
            cmd.CommandText = Query;
            try {
                IDataReader dr = cmd.ExecuteReader();
                QueryResults = new DataTable();
                if (MaxRows == -1) {
                    QueryResults.Load(dr);
                }
                dr.Close();

            } catch (Exception e) { 
                string xnln = e.Message;
            }
            // typlen goes into both scale columns; categories D and S get a single quote as
            // literal prefix and suffix, others a single space. A row that fails to convert is
            // still added with whatever values were set.
            foreach (DataRowView drv in QueryResults.DefaultView) {
                Object[] argValue = new Object[6];
                try {
                    argValue[0] = drv[0];
                    argValue[4] = drv[3];
                    argValue[5] = drv[3];
                    string typeCategory = (string)drv[2];
                    if (typeCategory == "D" || typeCategory == "S") {
                        argValue[2] = "'";
                        argValue[3] = "'";
                    } else {
                        argValue[2] = " ";
                        argValue[3] = " ";
                    }
                } catch (Exception e) {
                    string xnln = e.Message;
                }
                catInfo.Rows.Add(argValue);
            }

        }
        /// <summary>
        /// This overload opens with a raw connection string and provider. It does not set connStringSettings, dbc,
        /// CatInfo or DsnInfo, so GetTables and GetColumns need the DSN overload first.
        /// </summary>
        public bool ConnectDsn(String ConnectString, string Provider) {
            // Exceptions other than DbException, such as an unregistered provider name, are not
            // caught here and reach the caller.
            isConnected = false;

            
            try {
                fx = DbProviderFactories.GetFactory(Provider);
                // Unlike the DSN overload, the connection is made directly with the given string
                // and no credential editing.
                cn = fx.CreateConnection();
                cn.ConnectionString = ConnectString;
                ConnectionInfo = ConnectString;
                cn.Open();
            } catch (DbException dbe) {
                ErrMsg = dbe.Message;
                return false;
            }
            if (cn.State == ConnectionState.Open) {
                isConnected = true;
            }
            return isConnected;
        }

        /// <summary>
        /// Builds the connection string with the given credentials and, as a side effect, replaces
        /// cn with a new unopened connection from fx and stores the builder in b. % or an empty
        /// value leaves the string's own user or password untouched. An existing User ID or UID
        /// key, or Password or PWD, is replaced; otherwise ODBC gets UID or PWD and other providers
        /// User ID or Password.
        /// </summary>
        private string CreateConnection(string connectionString, string provider, string id, string password) {
            b = fx.CreateConnectionStringBuilder();
            b.ConnectionString = connectionString;
            string userId = id;
            string enteredPassword = password;

            if (userId == "%") {
                userId = "";
            }
            if (enteredPassword == "%") { enteredPassword = ""; }

            cn = fx.CreateConnection();
            string searchKey = " ";

            // Example: an ODBC string with UID=old and id bob has UID replaced by bob; a SqlClient
            // string with no user key gets User ID=bob added.
            if (userId != "") {
                searchKey = "User ID";
                if (b.ContainsKey(searchKey)) {
                    b.Remove(searchKey);
                    b.Add(searchKey, userId);
                }
                else {
                    searchKey = "UID";
                    if (b.ContainsKey(searchKey)) {
                        b.Remove(searchKey);
                        b.Add(searchKey, userId);
                    }
                    else {
                        switch (provider) {
                            case "System.Data.Odbc":
                                searchKey = "UID";
                                b.Add(searchKey, userId);
                                break;
                            default:
                                searchKey = "User ID";
                                b.Add(searchKey, userId);
                                break;
                        }
                    }
                }
            }
            if (enteredPassword != "") {
                searchKey = "Password";
                if (b.ContainsKey(searchKey)) {
                    b.Remove(searchKey);
                    b.Add(searchKey, enteredPassword);
                }
                else {
                    searchKey = "PWD";
                    if (b.ContainsKey(searchKey)) {
                        b.Remove(searchKey);
                        b.Add(searchKey, enteredPassword);
                    }
                    else {
                        switch (provider) {
                            case "System.Data.Odbc":
                                searchKey = "PWD";
                                b.Add(searchKey, enteredPassword);
                                break;
                            default:
                                searchKey = "Password";
                                b.Add(searchKey, enteredPassword);
                                break;
                        }
                    }
                }
            }
            // For IBM.Data.DB2 providers, the listed key=value; pairs are cut from the built
            // string by exact text match, including the trailing semicolon; traceLevel=OFF is also
            // removed without one, which covers it being last. A pair spelled differently stays.
            string ConnectString = b.ConnectionString;
            if (provider.ToUpper().StartsWith("IBM.DATA.DB2")) {
                ConnectString = ConnectString.Replace("DelimIdent=True;", "");
                ConnectString = ConnectString.Replace("UseIsnullSP=False;", "");
                ConnectString = ConnectString.Replace("DelimIdent=False;", "");
                ConnectString = ConnectString.Replace("UseIsnullSP=True;", "");
                ConnectString = ConnectString.Replace("executionMode=DYNAMIC;", "");
                ConnectString = ConnectString.Replace("captureMode=OFF;", "");
                ConnectString = ConnectString.Replace("allowDynamicSQL=False;", "");
                ConnectString = ConnectString.Replace("capturedOnly=False;", "");
                ConnectString = ConnectString.Replace("enableDynamicSQLReplacement=False;", "");
                ConnectString = ConnectString.Replace("maxNonParmSQL=-1;", "");
                ConnectString = ConnectString.Replace("sqlLiteralSubstitution=NOT_SET;", "");
                ConnectString = ConnectString.Replace("traceLevel=OFF;", "");
                ConnectString = ConnectString.Replace("traceLevel=OFF", "");
                ConnectString = ConnectString.Replace("allowDynamicSQL=True;", "");
                ConnectString = ConnectString.Replace("capturedOnly=True;", "");
                ConnectString = ConnectString.Replace("enableDynamicSQLReplacement=True;", "");
            }

            return ConnectString;
        }

        /// <summary>
        /// Closes cn when it is open and clears dataTypeInfo, so the next GetColumns rereads the
        /// DataTypes schema. With cn present but not open, isConnected keeps its value and is
        /// returned as is.
        /// </summary>
        public bool Disconnect() {
            if (cn == null)
            {
                isConnected = false;
            }
            else if (cn.State == ConnectionState.Open) {
                cn.Close();
                isConnected = false;
            }
            dataTypeInfo = null;

            return isConnected;
        }

        /// <summary>
        /// Reads the connection's tables through GetSchema("Tables") and appends one row per table
        /// to tblInfo, returning it. Owner or Qualifier and TblName become restrictions unless they
        /// are %, after a trailing % is trimmed from the properties themselves; TblName CUST%
        /// becomes CUST and is passed as an exact name. Needs the DSN overload of ConnectDsn, since
        /// it reads connStringSettings.
        /// </summary>
        public DataTable GetTables() {
            this.IsXML = false;
            this.XMLHasChanges = false;
            string[] argValue = new string[4];
            string dbbProduct = cn.DataSource;
            bool noRestrictions = false;
            oracleProvider = false;
            string dbVersion = cn.ServerVersion;
            string providerName;
            if (connStringSettings.ProviderName.StartsWith("IBM.Data.DB2")) {
                providerName = "IBM.Data.DB2";
            } else {
                providerName = connStringSettings.ProviderName;
            }

            // Restriction positions 1, 2 and 3 carry schema, table name and table type, the type
            // being TABLE or BASE TABLE by provider. Oracle clients take a two-slot array of
            // upper-cased owner and table, Npgsql lower-cases, and ODBC against ACCESS uses no
            // restrictions.
            switch (providerName) {
                case "IBM.Data.DB2":
                    if (Qualifier != "%" || TblName != "%") {
                        if (Qualifier != "%") { Qualifier = Qualifier.TrimEnd(new char[] { '%' }); }
                        if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                        argValue = new string[4];
                        if (Owner != "%") {
                            argValue[1] = Qualifier;
                        }
                        if (TblName != "%") {
                            argValue[2] = TblName;
                        }
                    }
                    argValue[3] = "TABLE";
                    break;
                case "System.Data.Odbc":
                    if (dbbProduct != "ACCESS") {
                        if (Owner != "%" || TblName != "%") {
                            if (Owner != "%") { Owner = Owner.TrimEnd(new char[] { '%' }); }
                            if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                            argValue = new string[4];
                            if (Owner != "%") {
                                argValue[1] = Owner;
                            }
                            if (TblName != "%") {
                                argValue[2] = TblName;
                            }
                        }
                    }
                    else {
                        noRestrictions = true;
                    }
                    argValue[3] = "TABLE";
                    break;
                case "Npgsql":
                    if (Owner == "%" && TblName == "%") {
                        noRestrictions = true;
                    } else {
                        if (Owner != "%") { Owner = Owner.TrimEnd(new char[] { '%' }); }
                        if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                        if (Owner != "%") {
                            argValue[1] = Owner.ToLower();
                        }
                        if (TblName != "%") {
                            argValue[2] = TblName.ToLower();
                        }
                    }
                    argValue[3] = "BASE TABLE";
                    break;
                case "Oracle.DataAccess.Client":
                case "Oracle.ManagedDataAccess.Client":
                case "System.Data.OracleClient":
                    if (Owner != "%" || TblName != "%")
                    {
                        if (Owner != "%") { Owner = Owner.TrimEnd(new char[] { '%' }); }
                        if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                        argValue = new string[2];
                        if (Owner != "%")
                        {
                            argValue[0] = Owner.ToUpper();
                        }
                        if (TblName != "%")
                        {
                            argValue[1] = TblName.ToUpper();
                        }
                    } else {
                        noRestrictions = true;
                    }
                    oracleProvider = true;
                    break;
                case "System.Data.SqlClient":
                    if (Owner != "%" || TblName != "%") {
                        if (Owner != "%") { Owner = Owner.TrimEnd(new char[] { '%' }); }
                        if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                        if (Owner != "%") {
                            argValue[1] = Owner;
                        }
                        if (TblName != "%") {
                            argValue[2] = TblName;
                        }
                    }
                    argValue[3] = "BASE TABLE";
                    break;
                case "MySql.Data.MySqlClient":
                    if (Owner != "%" || TblName != "%") {
                        if (Owner != "%") { Owner = Owner.TrimEnd(new char[] { '%' }); }
                        if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                        if (Owner != "%") {
                            argValue[1] = Owner;
                        }
                        if (TblName != "%") {
                            argValue[2] = TblName;
                        }
                    }
                    argValue[3] = "BASE TABLE";
                    break;
                default:
                    argValue[3] = "TABLE";
                    if (Owner != "%" || TblName != "%")
                    {
                        if (Owner != "%") { Owner = Owner.TrimEnd(new char[] { '%' }); }
                        if (TblName != "%") { TblName = TblName.TrimEnd(new char[] { '%' }); }
                        if (Owner != "%")
                        {
                            argValue[1] = Owner;
                        }
                        if (TblName != "%")
                        {
                            argValue[2] = TblName;
                        }
                    }
                    break;
            }
            DataTable dt = null;
            // If the restricted call throws, the unrestricted one is tried; if that fails too the
            // connection is closed, ErrMsg is set and null is returned.
            if (noRestrictions) {
                dt = cn.GetSchema("Tables");
            } else {
                 try {
                    dt = cn.GetSchema("Tables", argValue);
                } catch (Exception) {
                    try {
                        dt = cn.GetSchema("Tables");
                    } catch (Exception e) {
                        Disconnect();
                        ErrMsg = e.Message;
                        return dt;
                    }
                }
            }

            // Sort columns follow each provider's schema layout; for ODBC a missing TABLE_SCHEM
            // column falls back to sorting by name only.
            switch (providerName) {
                case "System.Data.Odbc":
                    try {
                        dt.DefaultView.Sort = "TABLE_SCHEM ASC, TABLE_NAME ASC";
                    } catch (Exception) {
                        dt.DefaultView.Sort = "TABLE_NAME ASC";
                    }
                    break;
                case "IBM.Data.DB2":
                    dt.DefaultView.Sort = "TABLE_SCHEMA ASC, TABLE_NAME ASC";
                    break;
                case "System.Data.OracleClient":
                case "Oracle.DataAccess.Client":
                case "Oracle.ManagedDataAccess.Client":
                    dt.DefaultView.Sort = "OWNER ASC, TABLE_NAME ASC";
                    break;
                default:
                    dt.DefaultView.Sort = "TABLE_SCHEMA ASC, TABLE_NAME ASC";
                    break;
            }
            foreach (DataRowView drv in dt.DefaultView) {
                string name;
                string type;
                string schema;
                bool skipSystemTables = false;
                // Oracle rows are read by column name and rows of TYPE System are skipped; other
                // providers are read by position, 1 schema, 2 name, 3 type. An empty schema
                // becomes <no schema>, which GetColumns treats as no schema.
                if (oracleProvider) {
                    name = (string)drv["TABLE_NAME"];
                    type = (string)drv["TYPE"];
                    schema = (string)drv["OWNER"];
                    if (type == "System") {
                        skipSystemTables = true;
                    }
                }
                else {
                    name = (string)drv[2];
                    type = (string)drv[3];
                    schema = drv[1].ToString();
                    if (schema == "") { schema = "<no schema>"; }
                }
                // Position 2 carries the table type into tblAlias; tblSel starts false and the two
                // counters at 0.
                Object[] argValue1 = new Object[6];
                argValue1[0] = schema;
                argValue1[1] = name;
                argValue1[2] = type;
                argValue1[3] = false;
                argValue1[4] = 0;
                argValue1[5] = 0;
                if (!skipSystemTables) {
                    tblInfo.Rows.Add(argValue1);
                }
            }
            return tblInfo;
        }

        /// <summary>
        /// Lists each DataTable of an XML-loaded DataSet with type XML and &lt;no schema&gt;, keeps
        /// the DataSet in DSName for the XML query methods and sets IsXML. Rows are appended to any
        /// already present.
        /// </summary>
        public DataTable GetTables(DataSet ds) {
            foreach (DataTable table in ds.Tables) {
                string name = table.TableName;
                string type = "XML";
                string schema = "<no schema>";
                Object[] argValue1 = new Object[6];
                argValue1[0] = schema;
                argValue1[1] = name;
                argValue1[2] = type;
                argValue1[3] = false;
                argValue1[4] = 0;
                argValue1[5] = 0;
                tblInfo.Rows.Add(argValue1);
            }
            DSName = ds;
            IsXML = true;

            return tblInfo;
        }

        /// <summary>
        /// Appends one row per input row, reading the string columns name, type and schema by name;
        /// a missing column or a DBNull value makes the cast throw. Sets IsXML as the DataSet
        /// overload does.
        /// </summary>
        public DataTable GetTables(DataTable dt) {
            foreach (DataRowView drv in dt.DefaultView) {
                string name = (string)drv["name"];
                string type = (string)drv["type"];
                string schema = (string)drv["schema"];
                Object[] argValue1 = new Object[6];
                argValue1[0] = schema;
                argValue1[1] = name;
                argValue1[2] = type;
                argValue1[3] = false;
                argValue1[4] = 0;
                argValue1[5] = 0;
                tblInfo.Rows.Add(argValue1);
            }
            IsXML = true;

            return tblInfo;
        }

        /// <summary>
        /// Same as the DataTable overload of GetTables, except the existing rows are cleared first,
        /// so the result holds only the input rows.
        /// </summary>
        public DataTable GetTable1(DataTable dt) {
            tblInfo.Clear();
            foreach (DataRowView drv in dt.DefaultView) {
                string name = (string)drv["name"];
                string type = (string)drv["type"];
                string schema = (string)drv["schema"];
                Object[] argValue1 = new Object[6];
                argValue1[0] = schema;
                argValue1[1] = name;
                argValue1[2] = type;
                argValue1[3] = false;
                argValue1[4] = 0;
                argValue1[5] = 0;
                tblInfo.Rows.Add(argValue1);
            }
            IsXML = true;

            return tblInfo;
        }

        /// <summary>
        /// Selects or deselects every column of one table for the query. The table is found by
        /// exact schema and name in tblInfo; no match or more than one returns false. Columns are
        /// loaded through GetColumns only if colInfo is empty. With addAllCols, key columns also
        /// become ORDER BY rows through AddWhereToQuery.
        /// </summary>
        public bool AddColumnsToQuery(string tableName, string schemaName, bool addAllCols) {
            int tblIx 	= 0;
            bool b;
		// Set the Table Indicator
            DataRow tbl;
            // EscapeFilter doubles single quotes so a name such as O'Brien does not break the
            // Select filter.
            string stblSch = "tblSchema = '" + EscapeFilter(schemaName) + "' AND tblName = '" + EscapeFilter(tableName) + "'";
            DataRow[] subRows2 = tblInfo.Select(stblSch);
            if (subRows2.Length == 1) {
                tbl = subRows2[0];
                tblIx = (int)tbl["tblIx"];
                tbl["tblSel"] = addAllCols;
            } else {
                return false;
            }
		
		if (colInfo.Rows.Count == 0) {
		    // The table name goes in unquoted; GetColumns applies EncloseVar itself.
		    colInfo = GetColumns(tableName, tblIx, " ", schemaName);
        }
        int nextSel = 1;
        // Example: a table with columns A, B, C in row order gives colSelSeq 1, 2, 3 and leaves
        // nextSeq at 4; deselecting sets each to 0 and nextSeq to 0.
        foreach (DataRowView drv in colInfo.DefaultView) {
            if ((int)drv["colTblix"] == tblIx) {
                drv["colSel"] = addAllCols;
                if (addAllCols)
                {
                    drv["colSelSeq"] = nextSel;
                    ++nextSel;
                    nextSeq = nextSel;
                }
                else
                {
                    drv["colSelSeq"] = 0;
                    nextSeq = 0;
                }
            }
        }

		// With nothing selected, the WHERE and ORDER BY rows no longer apply and are dropped.
		if (nextSeq == 0 && whereInfo != null) {
		    whereInfo.Rows.Clear();
        }
        // Each key column in colInfo gets sequence and sort number gp and an empty value, which
        // AddWhereToQuery stores as a single space, so BuildWhere leaves it out of WHERE but uses
        // it for ORDER BY. The first call, with sequence 1, clears earlier rows. Example: keys ID
        // and CODE give ORDER BY ID, CODE.
        if (addAllCols)
        {
            string sels = "isKey = true";
            short gp = 0;
            DataRow[] subRows3 = colInfo.Select(sels);
            foreach (DataRow drv in subRows3)
            {
                ++gp;
                string columnName = (string)drv["colName"];
                AddWhereToQuery(gp, 0, "", columnName, "", "", gp);
            }
        }
        b = true;
        return b;
        }

        /// <summary>
        /// Selects or deselects one column by its colName and returns whether any row had that
        /// name. nextSeq rises before the table lookup, so a selected column takes the next number:
        /// from 0, the first pick gets 1 and the second 2. Deselected columns get 0 and the rest
        /// keep their numbers; BuildQuery sorts by colSelSeq, so gaps do not matter.
        /// </summary>
        public bool AddColumnsToQuery(string tableName, string schemaName, string colName, bool addCol) {
            int tblIx 	= 0;
            bool retVal;

            if (addCol)
            {
                ++nextSeq;
            }

		// Set the Table Indicator
            DataRow tbl;
            string stblSch = "tblSchema = '" + EscapeFilter(schemaName) + "' AND tblName = '" + EscapeFilter(tableName) + "'";
            DataRow[] subRows2 = tblInfo.Select(stblSch);
            if (subRows2.Length == 1) {
                tbl = subRows2[0];
                tblIx = (int)tbl["tblIx"];
            } else {
                return false;
            }
		
		if (colInfo.Rows.Count == 0) {
		    colInfo = GetColumns(tableName, tblIx, " ", schemaName);
        }

        // The match is on colName alone across all rows of colInfo, and colName may already carry
        // an alias prefix or quotes added by GetColumns.
        string sels = "colName = '" + EscapeFilter(colName) + "'";
        bool foundCol = false; 
        DataRow[] subRows3 = colInfo.Select(sels);
        foreach (DataRow drv in subRows3) {
            foundCol = true;
            drv["colSel"] = addCol;
            if (addCol) {
                drv["colSelSeq"] = nextSeq;
            } else {
                drv["colSelSeq"] = 0;
            }
        }
        // Recomputes the table's flag from the whole column list: nothing selected clears tblSel,
        // resets nextSeq and drops WHERE and ORDER BY rows; otherwise tblSel is set. tbl is always
        // assigned here because the lookup above returns on no match.
        subRows3 = colInfo.Select("colSel = true");
		if (subRows3.Length == 0) { 
            tbl["tblSel"] = false;
		    nextSeq = 0; 
            if (whereInfo != null) {
                whereInfo.Rows.Clear();
            }
        } else {
            tbl["tblSel"] = true;
        }

		retVal = foundCol;
		return retVal;
        }

        /// <summary>
        /// Appends one WHERE or ORDER BY row, creating the table on first use. Sequence 1 clears
        /// earlier rows, so callers rebuild the list by adding from 1 upward. Operator and value
        /// are stored joined by a space: = and 'A' give = 'A', which BuildWhere writes after the
        /// column name. A sort above 0 makes the column an ORDER BY key. A duplicate sequence or a
        /// value breaking a column limit returns false.
        /// </summary>
        public bool AddWhereToQuery(Int16 Seq, Int16 Group, String Connector, String Column, String Op, String Value,
          Int16 Sort) {
            if (whereInfo == null) { whereInfo = CreateTbl("WHERE"); }
            if (Seq == 1 && whereInfo.Rows.Count > 0 ) { whereInfo.Rows.Clear(); }

            Object[] argValue1 = new Object[6];
		    argValue1[0] = Seq;
		    argValue1[1] = Group;
            argValue1[2] = Connector;
            argValue1[3] = Column;
            argValue1[4] = Op + " " + Value;
            argValue1[5] = Sort;
            try {
                whereInfo.Rows.Add(argValue1); 
            } catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites every row with the given sequence; returns false when the table does not exist,
        /// nothing matched or a value breaks a column rule.
        /// </summary>
        public bool UpdateWhereInQuery(Int16 Seq, Int16 Group, String Connector, String Column, String Op, String Value, Int16 Sort) {
            if (whereInfo == null) { return false; }
            bool found = false;
		    string sels = "whereSeq = " + Seq.ToString();
            DataRow[] subRows3 = null;
            try {
                subRows3 = whereInfo.Select(sels);
                foreach (DataRow drv in subRows3) {
                    drv["groupCd"] = Group;
                    drv["andOr"] = Connector;
                    drv["whereCol"] = Column;
                    drv["whereValue"] = Op + " " + Value;
                    drv["whereSort"] = Sort;
                    found = true;
		        }
            } catch (System.Exception) { return false; }
		    return found;
        }

        /// <summary>
        /// Removes the row with the given sequence; the others keep their numbers, which BuildWhere
        /// uses only for ordering.
        /// </summary>
        public bool DropWhereFromQuery(Int16 Seq) {
            if (whereInfo == null) { return false; }
            bool found = false;
		    string sels = "whereSeq = " + Seq.ToString();
            DataRow[] subRows3 = null;
            try {
                subRows3 = whereInfo.Select(sels);
                foreach (DataRow drv in subRows3) {
                    whereInfo.Rows.Remove(drv);
                    found = true;
		        }
            } catch (System.Exception) { return false; }
		    return found;
        }
	
        /// <summary>
        /// listInfo is a column name optionally followed by an operator, as in NAME = 'X'. With
        /// isWhere, rows for that column with sort 0 whose stored value starts with the operator
        /// are removed; otherwise every row for that column with a sort above 0 is removed. Returns
        /// whether any row was removed.
        /// </summary>
        public bool DropWhereFromQuery(string listInfo, bool isWhere) {
            if (whereInfo == null) { return false; }
            string[] words = listInfo.Split(' ');
            string searchVal = words[0];
            string searchType = " ";
            string value = " ";
            if (words.Length > 1) {
                searchType = words[1];
            }

            bool found = false;
		    string sels = "whereCol = '" + searchVal + "'";
            DataRow[] subRows3 = null;
            try {
                subRows3 = whereInfo.Select(sels);
                foreach (DataRow drv in subRows3) {
                    if (isWhere) {
                        Int16 whereSort = (Int16) drv["whereSort"];
                        value = (string) drv["whereValue"];
                        if (whereSort == 0 && value.StartsWith(searchType) ) {
                            whereInfo.Rows.Remove(drv);
                            found = true;
                        }
                    } else {
                        Int16 whereSort = (Int16)drv["whereSort"];
                        if (whereSort > 0) {
                            whereInfo.Rows.Remove(drv);
                            found = true;
                        }
                    }
		        }
            } catch (System.Exception) { return false; }
		    return found;
        }

        /// <summary>
        /// Builds SELECT with the selected columns in colSelSeq order, each passed through
        /// EncloseVar and separated by commas. The FROM table is the selected table whose tblIx
        /// equals colTblix of the last column listed; if none matches, schema and name stay single
        /// spaces. Example: NAME then ID from dbo.CUST gives SELECT NAME, ID FROM dbo.CUST plus any
        /// WHERE and ORDER BY. With no columns the result is just SELECT.
        /// </summary>
        public string BuildQuery()
        {
            string schName = " ";
            string tblName = " ";
            StringBuilder query = new StringBuilder("SELECT ");
            int numCols = 0;
            int tblId = 0;
            string sels = "colSel = true";

            DataRow[] colsInQuery = colInfo.Select(sels, "colSelSeq");
            foreach (DataRow drv in colsInQuery)
            {
                if (numCols > 0)
                {
                    query.Append(", ");
                }
                numCols++;
                string selColName = (string)drv["colName"];
                tblId = (int)drv["colTblix"];
                selColName = EncloseVar(selColName);
                query.Append(selColName);
            }
            sels = "tblSel = true";
            DataRow[] tblsInQuery = tblInfo.Select(sels);
            foreach (DataRow drv in tblsInQuery)
            {
                int selTblId = (int)drv["tblIx"];
                if (selTblId == tblId)
                {
                    schName = EncloseVar((string)drv["tblSchema"]);
                    tblName = EncloseVar((string)drv["tblName"]);
                }
            }
            if (numCols > 0)
            {
                query.Append(" FROM ");
                query.Append(schName);
                query.Append(".");
                query.Append(tblName);
                BuildWhere(query);
            }
            return query.ToString();
        }

        /// <summary>
        /// Appends WHERE from rows with sequence above 0 in sequence order, and ORDER BY from rows
        /// with sort above 0 in sort order. Consecutive rows in one group are joined by their
        /// andOr; a new group closes the bracket and opens another after its andOr. The first
        /// written row's andOr is not used. Example: A = 1 and B &gt; 2 in group 1, then OR C &lt;
        /// 3 in group 2, give WHERE (A = 1 AND B &gt; 2 ) OR ( C &lt; 3), spacing aside.
        /// </summary>
        private void BuildWhere(StringBuilder sb) {
            if (whereInfo == null) { return; }
            int rows = 0;
            Int16 oldGrp = 0;
            string connect = " WHERE (";
            DataRow[] rowList = whereInfo.Select("whereSeq > 0", "whereSeq");
            foreach (DataRow rows1 in rowList)
            {
                string columnName = EncloseVar((string)rows1["whereCol"]);
                Int16 whereGroup = (Int16)rows1["groupCd"];
                string andOr = (string)rows1["andOr"];
                string wValue = (string)rows1["whereValue"];
                // A row whose stored value is blank, such as a key row kept only for ORDER BY, is
                // left out of the WHERE clause.
                if (wValue.Trim().Length != 0) {
                    sb.Append(connect);
                    if (rows > 0)
                    {
                        if (oldGrp == whereGroup)
                        {
                            sb.Append(" ");
                            sb.Append(andOr);
                        }
                        else
                        {
                            sb.Append(" ) ");
                            sb.Append(andOr);
                            sb.Append(" (");
                        }
                        sb.Append(" ");
                    }
                    oldGrp = whereGroup;
                    sb.Append(columnName);
                    sb.Append(" ");
                    sb.Append(wValue);
                    rows++;
                    connect = " ";
                }
            }

            if (rows > 0) { sb.Append(")"); }
            // ORDER BY keys carry no direction, so each sorts in the database's default ascending
            // order.
            connect= " ORDER BY ";
            rowList = whereInfo.Select("whereSort > 0", "whereSort");
            foreach (DataRow rows1 in rowList)
            {
                string columnName = EncloseVar((string)rows1["whereCol"]);
                sb.Append(connect);
                sb.Append(columnName);
                connect = ", ";
            }
        }

		/// <summary>
		/// Quotes a name through the command builder when it contains a space or EncloseNames is
		/// on; otherwise returns it unchanged. A dotted name is split and its first two parts are
		/// quoted separately, so with brackets dbo.MY COL becomes [dbo].[MY COL]. Any exception
		/// from quoting, such as no command builder yet, returns the name unchanged.
		/// </summary>
		public string EncloseVar(String var) {
			string response;
			if (EncloseName(var) || EncloseNames)
			{
				try {
					string[] values = var.Split('.');
					if (values.Length > 1) {
					response = dbc.QuoteIdentifier(values[0]) + "." + dbc.QuoteIdentifier(values[1]);
					} else {
					response = dbc.QuoteIdentifier(var);
					}
				}
				catch (Exception) { 
					response = var;
				}
			}
			else {
				response = var;
			}
			return response;
		}

        /// <summary>
        /// Reads one table's columns into colInfo, clearing it first. It runs SELECT * with
        /// SchemaOnly, plus KeyInfo except for OleDb, to get the reader's schema table; if that
        /// fails it falls back to GetSchema("Columns") with schema and name restrictions and marks
        /// onlyReader. Each column gets a resolved type name, precision, scale and type code, host
        /// and indicator names from GenerateHV, and for SqlClient a Label extended property. Needs
        /// the DSN overload of ConnectDsn.
        /// </summary>
        public DataTable GetColumns(string itemsel, int colTblIx, string alias, string schemaName) {
            string[] restrictCols = new string[4];
            colInfo.Clear();
		    DataTable dtsel;

            string itemnm = EncloseVar(itemsel);

            string ColQuery;
            // <no schema> comes from GetTables and means the name is used alone.
            if (String.IsNullOrEmpty(schemaName) || schemaName == "<no schema>") {
                ColQuery = "SELECT * FROM " + itemnm;
            } else { 
                ColQuery = "SELECT * FROM " + schemaName + "." + itemnm;
            }
            IDbCommand schCmd;
            // This reader is named fx and hides the provider factory field within this method.
            IDataReader fx;
            bool onlyReader = false;
            schCmd = cn.CreateCommand();
            schCmd.CommandText = ColQuery;
            try
            {
                if (connStringSettings.ProviderName == "System.Data.OleDb")
                {
                    fx = schCmd.ExecuteReader(CommandBehavior.SchemaOnly);
                }
                else
                {
                    fx = schCmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
                }
                dtsel = fx.GetSchemaTable();
                fx.Close();
            } catch (Exception e) {
                onlyReader = true;
                ErrMsg = e.Message;
                restrictCols[0] = null;
                if (String.IsNullOrEmpty(schemaName)) {
                    restrictCols[1] = null;
                } else {
                    restrictCols[1] = schemaName;
                }
                restrictCols[2] = itemnm;
                restrictCols[3] = null;
                dtsel = cn.GetSchema("Columns", restrictCols);
            }

		    // The DataTypes schema is cached until Disconnect clears it; Npgsql does without it
		    // because its type names come from the column schema.
		    if (dataTypeInfo == null && connStringSettings.ProviderName != "Npgsql") {
                dataTypeInfo = cn.GetSchema("DataTypes");
            }

            // inCol names schema-table columns by role: 0 name, 1 type, 2 size, 3 precision, 4
            // scale, 5 provider type code, 6 nullability, 9 key; a null at 5 or 9 leaves provType
            // 0 or isKey false. convCol names the DataTypes columns holding a type name, the
            // provider type code and the column size.
            string[] inCol = new string[10];
            string[] convCol = new string[3];
            string dataSrc;
            if (connStringSettings.ProviderName.StartsWith("IBM.Data.DB2")) {
                dataSrc = "IBM.Data.DB2";
            } else {
                dataSrc = connStringSettings.ProviderName;
            }
            switch (dataSrc) {
                case "System.Data.Odbc":
                    inCol[0] = "ColumnName";
                    inCol[1] = "DataType";
                    inCol[2] = "ColumnSize";
                    inCol[3] = "NumericPrecision";
                    inCol[4] = "NumericScale";
                    inCol[5] = "ProviderType";
                    inCol[6] = "AllowDBNull";
                    inCol[7] = null;
                    inCol[8] = "IsUnique";
                    inCol[9] = "IsKey";
                    convCol[0] = "TypeName";
                    convCol[1] = "ProviderDbType";
                    convCol[2] = "ColumnSize";
                    break;
                case "IBM.Data.DB2":
                case "IBM.Data.DB2.9.1.0":
                    inCol[0] = "ColumnName";
                    inCol[1] = "DataType";
                    inCol[2] = "ColumnSize";
                    inCol[3] = "NumericPrecision";
                    inCol[4] = "NumericScale";
                    inCol[5] = "ProviderType";
                    inCol[6] = "AllowDBNull";
                    inCol[7] = null;
                    inCol[8] = "IsUnique";
                    inCol[9] = "IsKey";
                    convCol[0] = "SQL_TYPE_NAME";
                    convCol[1] = "PROVIDER_TYPE";
                    convCol[2] = "COLUMN_SIZE";
                    break;
                case "System.Data.OleDb":
                    // The fallback GetSchema table for OleDb uses information-schema names and has
                    // no key column, so isKey stays false.
                    if (onlyReader) {
                        inCol[0] = "COLUMN_NAME";
                        inCol[1] = "DATA_TYPE";
                        inCol[2] = "CHARACTER_MAXIMUM_LENGTH";
                        inCol[3] = "NUMERIC_PRECISION";
                        inCol[4] = "NUMERIC_SCALE";
                        inCol[5] = "DATA_TYPE";
                        inCol[6] = "IS_NULLABLE";
                        inCol[7] = null;
                        inCol[8] = null;
                        inCol[9] = null;
                        convCol[0] = "TypeName";
                        convCol[1] = "ProviderDbType";
                        convCol[2] = "ColumnSize";
                    } else {
                        inCol[0] = "ColumnName";
                        inCol[1] = "DataType";
                        inCol[2] = "ColumnSize";
                        inCol[3] = "NumericPrecision";
                        inCol[4] = "NumericScale";
                        inCol[5] = "ProviderType";
                        inCol[6] = "AllowDBNull";
                        inCol[7] = null;
                        inCol[8] = "IsUnique";
                        inCol[9] = "IsKey";
                        convCol[0] = "TypeName";
                        convCol[1] = "ProviderDbType";
                        convCol[2] = "ColumnSize";
                    }
                    break;
                case "System.Data.SqlClient":
                    inCol[0] = "ColumnName";
                    inCol[1] = "DataTypeName";
                    inCol[2] = "ColumnSize";
                    inCol[3] = "NumericPrecision";
                    inCol[4] = "NumericScale";
                    inCol[5] = "ProviderType";
                    inCol[6] = "AllowDBNull";
                    inCol[7] = null;
                    inCol[8] = "IsUnique";
                    inCol[9] = "IsKey";
                    convCol[0] = "TypeName";
                    convCol[1] = "ProviderDbType";
                    convCol[2] = "ColumnSize";
                    break;
                case "Npgsql":
                    inCol[0] = "ColumnName";
                    inCol[1] = "ProviderType";
                    inCol[2] = "ColumnSize";
                    inCol[3] = "NumericPrecision";
                    inCol[4] = "NumericScale";
                    inCol[5] = null;
                    inCol[6] = "AllowDBNull";
                    inCol[7] = null;
                    inCol[8] = "IsUnique";
                    inCol[9] = "IsKey";
                    convCol[0] = "TypeName";
                    convCol[1] = "ProviderType";
                    convCol[2] = "ColumnSize";
                    break;
                default:
                    inCol[0] = "ColumnName";
                    inCol[1] = "DataType";
                    inCol[2] = "ColumnSize";
                    inCol[3] = "NumericPrecision";
                    inCol[4] = "NumericScale";
                    inCol[5] = "ProviderType";
                    inCol[6] = "AllowDBNull";
                    inCol[7] = null;
                    inCol[8] = "IsUnique";
                    inCol[9] = "IsKey";
                    convCol[0] = "TypeName";
                    convCol[1] = "ProviderDbType";
                    convCol[2] = "ColumnSize";
                    break;
            }
            // cIx numbers the columns from 1 in ordinal order; GenerateHV uses it when a name
            // exceeds 30 characters.
            cIx = 1;
            if (dataSrc == "System.Data.OleDb" && onlyReader)
            {
                dtsel.DefaultView.Sort = "ORDINAL_POSITION ASC";
            } else {
                dtsel.DefaultView.Sort = "ColumnOrdinal ASC";
            }
            foreach (DataRowView drv in dtsel.DefaultView)  {
                object[] argValue1 = new Object[20];
                argValue1[15] = false;
                // With an alias the name becomes alias.column before quoting, e.g. T1.NAME;
                // position 3 keeps the plain column name.
                if (alias == " ")
                {
                    argValue1[2] = drv[inCol[0]] ;
                }
                else
                {
                    argValue1[2] = alias.TrimEnd(new char[] { ' ' }) + "." + drv[inCol[0]]?.ToString();
                }
                argValue1[2] = EncloseVar(Convert.ToString(argValue1[2]));
                argValue1[3] = drv[inCol[0]];
                argValue1[4] = drv[inCol[1]];
                 string sqlDf = " ";
                string converted = " ";
                string typeName;
                sqlDf = drv[inCol[1]].ToString();
                int provType = 0;
                if (inCol[5] != null) {
                    provType = Convert.ToInt32(drv[inCol[5]]);
                    argValue1[9] = provType;
                }
                // SqlClient and Npgsql report a type name directly and an IsIdentity flag. Other
                // providers look the provider type code up in the DataTypes schema; the first
                // matching row gives the name and a fallback size, and no match gives a single
                // space, or SMALLINT when GetTables saw an Oracle provider.
                switch (connStringSettings.ProviderName) {
                    case "System.Data.SqlClient":
                    case "Npgsql":
                        typeName = sqlDf;
                        argValue1[15] = drv["IsIdentity"];
                        break;
                    default:
                        string CompareDf = convCol[1] + " = " + provType.ToString();
                        DataRow[] rows = dataTypeInfo.Select(CompareDf);
                        string largest = " ";
                        foreach (DataRow drw in rows) {
                            if (largest == " ") {
                                largest = drw[convCol[0]] as string;
                                converted = drw[convCol[2]].ToString();
                            }
                        }
                        if (largest == " " && oracleProvider) {
                            largest = "SMALLINT";
                        }
                        typeName = largest;
                        break;
                }

                // OLE DB, Npgsql and DB2 names are then refined from the .NET type plus the
                // provider code, e.g. an OleDb System.String with code 200 becomes VARCHAR; codes
                // not listed keep the earlier name.
                if (connStringSettings.ProviderName == "System.Data.OleDb") {
                    switch (sqlDf.ToUpper()) {
                        case "SYSTEM.STRING":
                            if (provType == 129) { typeName = "CHAR"; }
                            if (provType == 130) { typeName = "GRAPHIC"; }
                            if (provType == 200) { typeName = "VARCHAR"; }
                            if (provType == 202) { typeName = "VARGRAPHIC"; }
                            if (provType == 203) { typeName = "DBCLOB"; }
                            break;
                        case "SYSTEM.BYTE[]":
                            if (provType == 128) { typeName = "BINARY"; }
                            if (provType == 204) { typeName = "VARBINARY"; }
                            if (provType == 205) { typeName = "BLOB"; }
                            break;
                    }
                }
                if (connStringSettings.ProviderName == "Npgsql") {
                    switch (sqlDf.ToUpper()) {
                        case "INT2":
                            typeName = "smallint";
                            break;
                        case "INT4":
                            typeName = "int";
                            break;
                        case "INT8":
                            typeName = "bigint";
                            break;
                        case "FLOAT4":
                            typeName = "real";
                            break;
                        case "FLOAT8":
                            typeName = "double";
                            break;
                        case "BPCHAR":
                            typeName = "char";
                            break;
                    }
                }

                if (connStringSettings.ProviderName.StartsWith("IBM.Data.DB2")) {
                    switch (sqlDf.ToUpper()) {
                        case "SYSTEM.BYTE[]":
                            if (provType == 15) { typeName = "BINARY"; }
                            if (provType == 16) { typeName = "VARBINARY"; }
                            if (provType == 22) { typeName = "BLOB"; }
                            break;
                        case "SYSTEM.STRING":
                            if (provType == 12) { typeName = "CHAR"; }
                            if (provType == 13) { typeName = "VARCHAR"; }
                            if (provType == 18) { typeName = "GRAPHIC"; }
                            if (provType == 19) { typeName = "VARGRAPHIC"; }
                            if (provType == 21) { typeName = "CLOB"; }
                            if (provType == 23) { typeName = "DBCLOB"; }
                            if (provType == 26) { typeName = "XML"; }
                            break;
                        case "SYSTEM.DATE TIME":
                        case "SYSTEM.DATETIME":
                            switch (provType) {
                                case 9:
                                    typeName = "DATE";
                                    break;
                                case 11:
                                    typeName = "TIMESTAMP";
                                    break;
                            }
                            break;
                        case "SYSTEM.DATETIMEOFFSET":
                            typeName = "TIMESTAMP WITH TIME ZONE";
                            break;
                        case "SYSTEM.TIMESPAN":
                            typeName = "TIME";
                            break;
                        case "SYSTEM.INT16":
                            typeName = "SMALLINT";
                            break;
                        case "SYSTEM.INT32":
                            typeName = "INT";
                            break;
                        case "SYSTEM.INT64":
                            typeName = "BIGINT";
                            break;
                        case "SYSTEM.DOUBLE":
                            if (provType == 27) { typeName = "REAL"; } else { typeName = "FLOAT"; }
                            break;
                        case "SYSTEM.DECIMAL":
                            if (provType == 7) { typeName = "DECIMAL"; } else { typeName = "DECFLOAT"; }
                            break;
                    }
                }

                sqlDf = typeName;
                argValue1[4] = sqlDf;
                bool isFunction = false;
                argValue1[10] = isFunction;
                // Precision goes to position 7 and scale to 8, chosen by type name. SqlClient
                // MONEY and SMALLMONEY get scale 4 when the schema gives a scale; SqlClient
                // DATETIME2 gets precision 26 for scale 6 and 27 otherwise; DATETIME gets 23;
                // types not listed take the reported size with scale 0.
                switch (sqlDf.ToUpper()) {
                    case "MONEY":
                    case "SMALLMONEY":
                        argValue1[7] = drv[inCol[3]];
                        if (Convert.IsDBNull(drv[inCol[4]])) {
                            argValue1[8] = 0;
                        } else {
                            argValue1[8] = drv[inCol[4]];
                            if (connStringSettings.ProviderName == "System.Data.SqlClient")
                            {
                                argValue1[8] = 4;
                            }
                        }
                        break;
                    case "NUMBER":
                    case "DECIMAL":
                    case "NUMERIC":
                    case "CURRENCY":
                    case "BINARY_FLOAT":
                    case "DECFLOAT":
                        argValue1[7] = drv[inCol[3]];
                        if (Convert.IsDBNull(drv[inCol[4]])) {
                            argValue1[8] = 0;
                        } else {
                            argValue1[8] = drv[inCol[4]];
                        }
                        break;
                    case "SMALLINT":
                    case "INT":
                    case "INTEGER":
                    case "BIGINT":
                        argValue1[7] = drv[inCol[3]];
                        argValue1[8] = 0;
                        break;
                    case "DATETIME2":
                        if (dataSrc == "System.Data.SqlClient")
                        {
                            argValue1[8] = drv[inCol[4]];
                            provType = Convert.ToInt32(argValue1[8]);
                            if (provType == 6)
                            {
                                argValue1[7] = "26";
                            } else {
                                argValue1[7] = "27";
                            }
                        } else {
                            argValue1[7] = "27";
                            argValue1[8] = "0";
                        }
                        break;
                    case "DATETIMEOFFSET":
                        argValue1[7] = "36";
                        argValue1[8] = "0";
                        break;
                    case "TIME":
                        if (dataSrc == "System.Data.SqlClient") {
                            argValue1[7] = "16";
                        } else {
                            argValue1[7] = drv[inCol[2]];
                        }
                        argValue1[8] = "0";
                        break;
                    case "DATETIME":
                        argValue1[7] = "23";
                        argValue1[8] = "0";
                        break;
                    case "DATE":
                        argValue1[8] = "0";
                        if (dataSrc == "System.Data.OracleClient")
                        {
                            argValue1[7] = "19";
                        } else if (dataSrc == "Npgsql") {
                            argValue1[7] = 10;
                        } else {
                            argValue1[7] = drv[inCol[2]];
                        }
                        break;
                    case "TIMESTAMP":
                    case "TIMESTAMP WITH TIME ZONE":
                        argValue1[8] = "0";
                        if (dataSrc == "Npgsql") {
                            argValue1[7] = 29;
                        } else {
                            argValue1[7] = drv[inCol[2]];
                        }
                        break;
                    case "TEXT":
                        if (dataSrc == "Npgsql") {
                            argValue1[7] = "1000000";
                        } else {
                            argValue1[7] = drv[inCol[2]];
                        }
                        argValue1[8] = "0";
                        break;
                    case " ":
                        argValue1[7] = "0";
                        argValue1[8] = "0";
                        break;
                    default:
                        argValue1[7] = drv[inCol[2]];
                        argValue1[8] = "0";
                        break;
                }
                // Position 9 gets a fixed type code per upper-cased type name, 0 for names not
                // listed; this replaces the provider code stored earlier.
                argValue1[9] = 0;
                switch (sqlDf.ToUpper()) {
                    case "CHAR": 
                        argValue1[9] = 1;
                        break;
                    case "NUMERIC":
                        argValue1[9] = 2;
                        break;
                    case "MONEY": case "SMALLMONEY": case "DECIMAL": case "CURRENCY":
                    case "BINARY_FLOAT":
                        argValue1[9] = 3;
                        break;
                    case "INT": case "INTEGER":
                        argValue1[9] = 4;
                        break;
                    case "SMALLINT":
                        argValue1[9] = 5;
                        break;
                    case "FLOAT":
                        argValue1[9] = 6;
                        break;
                    case "REAL":
                        argValue1[9] = 7;
                        break;
                    case "DOUBLE": case "BINARY_DOUBLE":
                        argValue1[9] = 8;
                        break;
                    case "DATE":
                        argValue1[9] = 9;
                        break;
                    case "DATETIMEOFFSET":
                        argValue1[9] = -155;
                        break;
                    case "TIME":
                        if (dataSrc == "System.Data.SqlClient") {
                            argValue1[9] = -154;
                        } else {
                            argValue1[9] = 10;
                        }
                        break;
                    case "DATETIME": case "DATETIME2": case "TIMESTAMP":
                    case "TIMESTAMP WITH LOCAL TIME ZONE":
                    case "TIMESTAMP WITH TIME ZONE":
                    case "SMALLDATETIME":
                        argValue1[9] = 11;
                        break;
                    case "VARCHAR": case "VARCHAR2":
                        argValue1[9] = 12;
                        break;
                    case "NUMBER":
                        argValue1[9] = 13;
                        break;
                    case "RAW":
                        argValue1[9] = 15;
                        break;
                    case "LONG RAW":
                        argValue1[9] = 110;
                        break;
                    case "LONGVARCHAR": case "LONGCHAR": case "TEXT":
                        argValue1[9] = -1;
                        break;
                    case "BINARY":
                        argValue1[9] = -2;
                        break;
                    case "VARBINARY":
                        argValue1[9] = -3;
                        break;
                    case "LONGVARBINARY": case "LONGBINARY": case "IMAGE":
                        argValue1[9] = -4;
                        break;
                    case "BIGINT":
                        argValue1[9] = -5;
                        break;
                    case "TINYINT":
                        argValue1[9] = -6;
                        break;
                    case "BIT":
                        argValue1[9] = -7;
                        break;
                    case "NCHAR":
                        argValue1[9] = -8;
                        break;
                    case "NVARCHAR":
                        argValue1[9] = -9;
                        break;
                    case "NTEXT": case "NCLOB":
                        argValue1[9] = -10;
                        break;
                    case "ROWID":
                        argValue1[9] = -30;
                        break;
                    case "UNIQUEIDENTIFIER":
                        argValue1[9] = -11;
                        break;
                    case "GRAPHIC":
                        argValue1[9] = -95;
                        break;
                    case "VARGRAPHIC":
                        argValue1[9] = -96;
                        break;
                    case "LONGVARGRAPHIC":
                        argValue1[9] = -97;
                        break;
                    case "BLOB":
                        argValue1[9] = -98;
                        break;
                    case "CLOB":
                        argValue1[9] = -99;
                        break;
                    case "DBCLOB":
                        argValue1[9] = -350;
                        break;
                    case "XML":
                        argValue1[9] = -152;
                        break;
                    case "XMLTYPE":
                        argValue1[9] = -152;
                        break;
                }
                // A DBNull size is replaced by the size found in the DataTypes lookup, which is a
                // single space when there was none.
                if (Convert.IsDBNull(argValue1[7]))
                {
                    argValue1[7] = converted;
                }
                string origName = (string)drv[inCol[0]];
                string ColName = itemsel;
                argValue1[0] = false;
                // Nullability counts only if the schema gives a Boolean; an information-schema
                // text value leaves the column treated as not nullable.
                object xValue = drv[inCol[6]];
                bool nullable = false;
                if ( xValue.GetType().FullName == "System.Boolean" )
                {
                    nullable = Convert.ToBoolean(xValue);
                    argValue1[1] = nullable;
                }

                string colRoot = GenerateHV(origName, ColName, cIx, alias);
                string ivNm = " ";
                bool isIdentity = (bool)argValue1[15];
                bool isKey = false;
                if (inCol[9] != null) {
                    isKey = (bool)drv[inCol[9]];
                }
                // Nullable and identity columns are marked not required. Nullable non-identity
                // columns get an indicator name, the root plus -NULL for COBOL or _NULL for PL/I,
                // falling back to Col-n-NULL over 30 characters: a 27-character root with cIx 7
                // gives 32 characters, so Col-7-NULL is used. Identity columns get no indicator.
                if (nullable || isIdentity)
                {
                    argValue1[1] = false;
                    if (!isIdentity)
                    {
                        switch(OutputLang)
                        {
                            case GenLang.COBOL:
                                ivNm = colRoot + "-NULL";
                                if (ivNm.Length > 30)
                                {
                                    ivNm = "Col-" + cIx.ToString("g") + "-NULL";
                                }
                                break;
                            case GenLang.PLI:
                                ivNm = colRoot + "_NULL";
                                if (ivNm.Length > 30)
                                {
                                    ivNm = "Col_" + cIx.ToString("g") + "_NULL";
                                }
                                break;
                        }
                    }
                } else {
                    argValue1[1] = true;
                }
                // For SqlClient provider type 29 the stored type becomes geography, geometry or
                // hierarchyid according to how the type name ends.
                if (dataSrc == "System.Data.SqlClient")
                {
                    if (provType == 29)
                    {
                        if (sqlDf.EndsWith("geography")) { argValue1[4] = "geography"; }
                        if (sqlDf.EndsWith("geometry")) { argValue1[4] = "geometry"; }
                        if (sqlDf.EndsWith("hierarchyid")) { argValue1[4] = "hierarchyid"; }
                    }
                }
                argValue1[5] = colRoot;
                argValue1[6] = ivNm;
                argValue1[11] = colTblIx;
                argValue1[12] = 0;
                argValue1[13] = 0;
                argValue1[14] = 0;
                argValue1[16] = isKey;
                argValue1[17] = false;
                argValue1[18] = 0;
                string labelValue = " ";
                // For SqlClient, one Label extended property is read per column, by table and
                // column name through the system views when there is no schema, or through
                // fn_listextendedproperty with one. Values go in as parameters; only the first row
                // is used, and any error leaves the label a single space.
                if (dataSrc == "System.Data.SqlClient")
                {
                    StringBuilder ExtProp;
                    bool withSchema = !String.IsNullOrEmpty(schemaName);
                    if (!withSchema)
                    {
                        ExtProp = new StringBuilder("SELECT t.name, c.name, ep.name, value FROM sys.extended_properties AS ep ");
                        ExtProp.Append("INNER JOIN sys.tables AS t ON ep.major_id = t.object_id ");
                        ExtProp.Append("INNER JOIN sys.columns AS c ON ep.major_id = c.object_id AND ep.minor_id = c.column_id ");
                        ExtProp.Append("WHERE class = 1 and t.name = @tblName");
                        ExtProp.Append(" and c.name = @colName");
                        ExtProp.Append(" and ep.name = 'Label'");
                    }
                    else
                    {
                        ExtProp = new StringBuilder(" select objtype, objname, name, value from fn_listextendedproperty(NULL, 'schema', @schName");
                        ExtProp.Append(", 'table', @tblName");
                        ExtProp.Append(", 'column', @colName");
                        ExtProp.Append(")");
                    }
                    ColQuery = ExtProp.ToString();
                    schCmd = cn.CreateCommand();
                    schCmd.CommandText = ColQuery;
                    try
                    {
                        if (withSchema)
                        {
                            AddParameter(schCmd, "@schName", schemaName.TrimEnd(new char[] { ' ' }));
                        }
                        AddParameter(schCmd, "@tblName", ColName.TrimEnd(new char[] { ' ' }));
                        AddParameter(schCmd, "@colName", origName.TrimEnd(new char[] { ' ' }));
                        fx = schCmd.ExecuteReader();
                        Object[] argValuePropSch = new Object[4];
                        if (fx.Read())
                        {
                            fx.GetValues(argValuePropSch);
                            string propName = Convert.ToString(argValuePropSch[2]);
                            if (propName == "Label")
                            {
                                labelValue = Convert.ToString(argValuePropSch[3]);
                            }
                        }
                        fx.Close();
                    }
                    catch (Exception)
                    {
                        labelValue = " ";
                    }
                }
                // The label lands in colRemarks, whose 80-character limit applies at Rows.Add.
                argValue1[19] = labelValue;
                colInfo.Rows.Add(argValue1);
                cIx++;
            }
            
            return colInfo;
        } 

        /// <summary>
        /// Fills colInfo from a DataTable of the DataSet instead of a connection. Each .NET column
        /// type maps to a fixed type code and size, e.g. System.Int32 to code 4 and size 4,
        /// System.DateTime to 11 and 23; strings use the column's MaxLength. Nullable columns get
        /// indicator names ending -NULL whatever the output language. cIx is not reset, so fallback
        /// names continue the previous numbering.
        /// </summary>
        public DataTable GetColumns(string itemsel, DataSet ds, int colTblIx, string alias) {
            colInfo.Clear();

            DataColumnCollection column = ds.Tables[itemsel].Columns;

            foreach (DataColumn dc in column)
            {
                object[] argValue = new Object[20];
                // A single space or an empty alias means no prefix.
                if (alias == " " || alias == "")
                {
                    argValue[2] = dc.ColumnName;
                }
                else
                {
                    argValue[2] = alias.TrimEnd(new char[] { ' ' }) + "." + dc.ColumnName;
                }
                
                argValue[3] = dc.ColumnName;
                argValue[4] = dc.DataType;
                string sqlDf = dc.DataType.ToString();
                argValue[8] = 0;
                int provType = 0;
                switch (sqlDf.ToUpper()) {
				    case "SYSTEM.INT32": case "SYSTEM.UINT32":
					    provType = 4;
					    argValue[7] = 4;
					    break;
				    case "SYSTEM.INT16": case "SYSTEM.UINT16":
					    provType = 5;
					    argValue[7] = 2;
					    break;
				    case "SYSTEM.INT64": case "SYSTEM.UINT64":
					    provType = -5;
					    argValue[7] = 8;
					    break;
				    case "SYSTEM.BYTE": case "SYSTEM.SBYTE":
					    provType = -2;	// BINARY
					    argValue[7] = 1;
					    break;
				    case "SYSTEM.DECIMAL":
					    provType = 3;
					    argValue[7] = 18;
					    break;
				    case "SYSTEM.SINGLE":
					    provType = 6;
					    argValue[7] = 4;
					    break;
				    case "SYSTEM.DOUBLE":
					    provType = 8;
					    argValue[7] = 8;
					    break;
				    case "SYSTEM.BOOLEAN":
					    argValue[7] = 1;
					    break;
				    case "SYSTEM.DATETIME":
					    provType = 11;
					    argValue[7] = "23" ;
					    argValue[8] = "0";
					    break;
				    case "SYSTEM.STRING":
					    provType = 1;
					    argValue[7] = dc.MaxLength;
					    break;
				    default:
					    argValue[7] = dc.MaxLength;
					    break;
				}
				
                string origName = dc.ColumnName;
                // The owning DataTable's string form is used as the table part of generated
                // host-variable names.
                string ColName = dc.Table.ToString();
                string Description = " ";
                argValue[0] = false;
                string colRoot = GenerateHV(origName, ColName, cIx, alias);
                string ivNm = " ";
                if (dc.AllowDBNull)
                {
                    argValue[1] = false;
                    ivNm = colRoot + "-NULL";
                } else {
                    argValue[1] = true;
                }
                argValue[5] = colRoot;
                argValue[6] = ivNm;
			    argValue[9] = provType;
			    argValue[10] = false;
			    argValue[11] = colTblIx;
			    argValue[12] = 0;
			    argValue[13] = 0;
			    argValue[14] = 0;
			    argValue[15] = false;
			    argValue[16] = false;
			    argValue[17] = false;
			    argValue[18] = 0;
			    argValue[19] = Description;
                colInfo.Rows.Add(argValue);
            }
            return colInfo;
        }

        /// <summary>
        /// Runs a query inside the given transaction and stores the result in QueryResults. With
        /// MaxRows -1 the reader is loaded whole. Otherwise columns are named ColumnName plus
        /// ordinal, e.g. ID0 and NAME1, so repeated names from a join do not collide; DBNull
        /// becomes &lt;null&gt; and byte arrays &lt;binary data&gt;; and only the first MaxRows
        /// rows are added, though the reader is read to the end. Errors set ErrMsg and return
        /// false.
        /// </summary>
        public bool RunQuery(string sqlQuery, DbTransaction dbtTrans) {
            if (cn.State != ConnectionState.Open) {
                ErrMsg = "Connection not open";
                return false;
            }
            try { 
                DbCommand cmd = cn.CreateCommand();
                cmd.Transaction = dbtTrans;
			    cmd.CommandText = sqlQuery;
			    IDataReader reader =  cmd.ExecuteReader();
                QueryResults = new DataTable();
                if (MaxRows == -1) {
                    QueryResults.Load(reader);
                    reader.Close();
                } else {
                    Object[] values = new Object[reader.FieldCount];
                    foreach (DataRow row in reader.GetSchemaTable().Select()) {
                        DataColumn c = new DataColumn((string)row["ColumnName"] + row["ColumnOrdinal"]);
                        QueryResults.Columns.Add(c);
                    }
                    int rows = 0;
                    while (reader.Read()) {
                        reader.GetValues(values);
                        if (rows < MaxRows) {
                            rows++;
                            for (int i = 0; i < values.Length; i++) {
                                if (Convert.IsDBNull(values[i])) {
                                    values[i] = "<null>";
                                }
                                if (values[i] is byte[]) {
                                    values[i] = "<binary data>";    
                                }
                            }
                            QueryResults.Rows.Add(values);
                        }
                    }
                    reader.Close();
                }

            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
                
            return true;
        }

        /// <summary>
        /// Same as the transaction overload, with no transaction set on the command.
        /// </summary>
        public bool RunQuery(string sqlQuery) {
            if (cn.State != ConnectionState.Open)
            {
                ErrMsg = "Connection not open";
                return false;
            }
            try { 
                DbCommand cmd = cn.CreateCommand();
			    cmd.CommandText = sqlQuery;
			    IDataReader reader =  cmd.ExecuteReader();
                QueryResults = new DataTable();
                if (MaxRows == -1) {
                    QueryResults.Load(reader);
                    reader.Close();
                } else {
                    Object[] values = new Object[reader.FieldCount];
                    foreach (DataRow row in reader.GetSchemaTable().Select()) {
                        DataColumn c = new DataColumn((string)row["ColumnName"] + row["ColumnOrdinal"]);
                        QueryResults.Columns.Add(c);
                    }
                    int rows = 0;
                    while (reader.Read()) {
                        reader.GetValues(values);
                        if (rows < MaxRows) {
                            rows++;
                            for (int i = 0; i < values.Length; i++) {
                                if (Convert.IsDBNull(values[i])) {
                                    values[i] = "<null>";
                                }
                                if (values[i] is byte[]) {
                                    values[i] = "<binary data>";    
                                }
                            }
                            QueryResults.Rows.Add(values);
                        }
                    }
                    reader.Close();
                }

            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
                
            return true;
        }

        /// <summary>
        /// Returns an open reader with no command timeout, 0, or null with ErrMsg set. The caller
        /// owns the reader and must close it; QueryResults is left untouched.
        /// </summary>
        public IDataReader RunQuery(string sqlQuery, bool justReader) {
            IDataReader reader = null;
            if (cn.State != ConnectionState.Open) {
                ErrMsg = "Connection not open";
                return reader;
            }
            try {
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = sqlQuery;
                cmd.CommandTimeout = 0;
                reader = cmd.ExecuteReader();
            }
            catch (Exception e) {
                ErrMsg = e.Message;
                return null;
            }
            return reader;
        }

         /// <summary>
         /// Runs a simple SELECT against an in-memory DataSet. Tokens are split on single spaces:
         /// the token after FROM names the table, tokens after WHERE up to ORDER form a
         /// DataTable.Select filter, and tokens after ORDER BY form the sort. Example: SELECT A
         /// FROM T WHERE X = 1 ORDER BY A selects from T with filter X = 1 and sort A. Result
         /// columns are the selected listColumns in colSelSeq order, read by colName.
         /// </summary>
         public bool RunQuery(string sqlQuery, DataSet dsn, DataTable listColumns) {
            QueryResults = new DataTable();
            int nCol = 0;
            ArrayList cNames = new ArrayList();
            char[] trimChars = { ' ' };
            string tblName = " ";
            object[] values;
            string[] tokens = sqlQuery.Split(trimChars);
            string Where;
            string OrderBy;

            string sels = "colSel = true";
            DataRow[] subRows2 = listColumns.Select(sels, "colSelSeq");
            foreach (DataRow drv in subRows2) {
                string colName = (string) drv["colName"];
                // This DataColumn named cn hides the connection field inside the loop.
                DataColumn cn = new DataColumn(colName);
                QueryResults.Columns.Add(cn);
                cNames.Add(colName);
                nCol++;
            }
            values = new Object[nCol];

            Where = "";
            OrderBy = ""; 
            nCol = 0;
            while (nCol < tokens.Length) {
                if (tokens[nCol].ToUpper() == "FROM") {
                    tblName = tokens[nCol + 1];
                }
                // Only the exact upper-case token ORDER ends the filter, while the ORDER BY test
                // below ignores case.
                if (tokens[nCol].ToUpper() == "WHERE") {
                    for (int j = nCol+1; j < tokens.Length; j++)
                    if (tokens[j] == "ORDER") {
                        j = tokens.Length;
                    } else {
                        Where = Where + tokens[j] + " ";
                    }
                }

                if (tokens[nCol].ToUpper() == "ORDER" && tokens[nCol + 1].ToUpper() == "BY") {
                    for (int j = nCol + 2; j < tokens.Length; j++) {
                        OrderBy = OrderBy + tokens[j] + " ";
                    }
                } 

                nCol++;
            }
            
            try {
			    // A missing table gives null from the Tables indexer; the resulting exception is
			    // caught and returns false.
			    DataRow[] rcnt = dsn.Tables[tblName].Select(Where, OrderBy);
                foreach (DataRow drv in rcnt) {
                    for (int j = 0; j < cNames.Count; j++) {
                        values[j] = drv[(string) cNames[j]];
                    }
                    QueryResults.Rows.Add(values);
                }
            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
            return true;
         }

        /// <summary>
        /// Executes one statement in its own transaction, committing on success and rolling back on
        /// any exception. QueryType must be a boxed QueryTypes; for update, insert and delete the
        /// row count goes into ErrMsg as status text, e.g. Rows updated = 3.
        /// </summary>
        public bool RunNonQuery(string sqlQuery, Object QueryType) {
            if (cn.State != ConnectionState.Open) {
                ErrMsg = "Connection not open";
                return false;
            }
            DbTransaction trans  = cn.BeginTransaction();

            try { 
                DbCommand cmd = cn.CreateCommand();
			    cmd.CommandText = sqlQuery;
                cmd.Transaction = trans;
			    int cCnt =  cmd.ExecuteNonQuery();
                switch ((QueryTypes)QueryType) {
                    case QueryTypes.UpdateTbl:
                        ErrMsg = "Rows updated = " + cCnt.ToString();
                        break;
                    case QueryTypes.InsertInto:
                        ErrMsg = "Rows inserted = " + cCnt.ToString();
                        break;
                    case QueryTypes.DeleteFrom:
                        ErrMsg = "Rows deleted = " + cCnt.ToString();
                        break; 
                }

                trans.Commit();
            } catch (Exception e) {
                ErrMsg = e.Message;
                trans.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs a statement within the caller's transaction and leaves commit or rollback to
        /// CommitTrans or RollbackTrans.
        /// </summary>
        public bool RunNonQuery(string sqlQuery, DbTransaction trans) {
            try {
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = sqlQuery;
                cmd.Transaction = trans;
                cmd.ExecuteNonQuery();
            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts a transaction on cn for use with the transaction overloads of RunQuery and
        /// RunNonQuery.
        /// </summary>
        public DbTransaction CreateTrans() {
            return cn.BeginTransaction(); 
        }

        /// <summary>
        /// Reports a failed commit through ErrMsg and false instead of an exception; RollbackTrans
        /// does the same for rollback.
        /// </summary>
        public bool CommitTrans(DbTransaction trans) {
            try {
                trans.Commit();
            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
            return true;
        }

        public bool RollbackTrans(DbTransaction trans) {
            try {
                trans.Rollback();
            } catch (Exception e) {
                ErrMsg = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies an UPDATE, INSERT or DELETE to the in-memory DSName by parsing the statement,
        /// then accepts the changes and sets XMLHasChanges. The token after FROM, UPDATE or INTO
        /// names the table, and everything after WHERE is the filter. New values go to the selected
        /// listColumns in colSelSeq order, so the statement must list them in that order.
        /// </summary>
        public bool RunNonQuery(string sqlQuery, Object QueryType, DataTable listColumns) {
			string Where = "";
            int rowsAffected = 0;
            ArrayList cNames = new ArrayList();
            ArrayList columnValues = new ArrayList();
            char[] trimChars = { ' ' };
            string tblName = " ";
			bool foundWhere = false;
            string sels = "colSel = true";
            string[] tokens = sqlQuery.Split(trimChars);
            DataRow[] subRows2 = listColumns.Select(sels, "colSelSeq");
            foreach (DataRow drv in subRows2) {
                string colName = (string)drv["colName"];
                cNames.Add(colName);
            }

            tokens = sqlQuery.Split(trimChars);
            rowsAffected = 0;
            // Before WHERE, the token after each = is a new value with a trailing comma trimmed.
            // Example: UPDATE T SET A = 1, B = 'x' WHERE ID = 5 gives values 1 and 'x', quotes
            // kept, table T and filter ID = 5.
            for (int j = 0; j < tokens.Length; j++) {
                if (!foundWhere) {
                    if (tokens[j] == "=") {
                        string val = tokens[j + 1];
                        val = val.TrimEnd(new char[] { ',' });
                        columnValues.Add(val);
                    }
                }
                if (tokens[j].ToUpper() == "FROM" || tokens[j].ToUpper() == "UPDATE" || tokens[j].ToUpper() == "INTO") {
                    tblName = tokens[j + 1];
                }
                if (tokens[j].ToUpper() == "WHERE") {
                    foundWhere = true;
                    for (int k = j+1; k < tokens.Length; k++) {
                        Where = Where + tokens[k] + " ";
                    }
                }
            }

            // For INSERT each token after VALUES is a value with a leading ( and trailing , or )
            // trimmed: VALUES (1, 'x') gives 1 and 'x'.
            if ((QueryTypes)QueryType == QueryTypes.InsertInto) {
                bool columnValue = false;
                char[] rem = { ',', ')' };
                for (int j = 0; j < tokens.Length; j++) {
                    if (columnValue) {
                        string val = tokens[j];
                        val = val.TrimStart(new char[] { '(' });
                        val = val.TrimEnd(rem);
                        columnValues.Add(val);
                    } else {
                        if (tokens[j].ToUpper() == "VALUES") {
                            columnValue = true;
                        }
                    }
                }
            }

			switch( (QueryTypes)QueryType )
			{
				case QueryTypes.UpdateTbl:
				try {
					rowsAffected = 0;
					// An empty filter makes Select return every row, so an UPDATE or DELETE
					// without WHERE affects the whole table.
					DataRow[] rcnt = DSName.Tables[tblName].Select(Where);
					foreach (DataRow drv in rcnt) {
						for (int j = 0; j < cNames.Count; j++) {
							drv[(string) cNames[j]] = columnValues[j];
						}
						rowsAffected++;
					}
					ErrMsg = "Rows updated = " + rowsAffected.ToString();
					// AcceptChanges commits the edits inside the DataSet itself; XMLHasChanges
					// tells the caller to write it back.
					DSName.AcceptChanges();
					this.XMLHasChanges = true;
				} catch (Exception e) {
					ErrMsg = e.Message;
					return false;
				}
				break;
				
				case QueryTypes.InsertInto:
				try {
					rowsAffected = 0;

					DataRow dr = DSName.Tables[tblName].NewRow();
					for (int j = 0; j < cNames.Count; j++) {
						dr[(string) cNames[j]] = columnValues[j];
					}
					DSName.Tables[tblName].Rows.Add(dr);
					rowsAffected++;
					ErrMsg = "Rows inserted = " + rowsAffected.ToString();
					DSName.AcceptChanges();
					this.XMLHasChanges = true;
				} catch (Exception e) {
					ErrMsg = e.Message;
					return false;
				}
				break;

				case QueryTypes.DeleteFrom:
				try {
					rowsAffected = 0;
					DataRow[] rcnt = DSName.Tables[tblName].Select(Where);
					foreach (DataRow drv in rcnt)
					{
						rowsAffected++;
						// Delete marks the row, and AcceptChanges below removes it from the table.
						drv.Delete();
					}
					ErrMsg = "Rows deleted = " + rowsAffected.ToString();
					DSName.AcceptChanges();
					this.XMLHasChanges = true;
				} catch (Exception e) {
					ErrMsg = e.Message;
					return false;
				}
				break;
				
			}

			return true;
		}

		/// <summary>
		/// Returns the text before the first (, e.g. VARCHAR(20) gives VARCHAR; a ( at position 0,
		/// or none at all, returns the input.
		/// </summary>
		public string TrimString(string inString) {
		string t = inString;
		int l = inString.IndexOf('(');
		
		if (l > 0) {
		    t = inString.Substring(0, l);
		}
		
		return t;
		}
		
	    /// <summary>
	    /// Returns the text between the first ( and the final character, which is taken to be ),
	    /// e.g. VARCHAR(20) gives 20 and DECIMAL(10,2) gives 10,2; returnSchema is not read.
	    /// </summary>
	    public string TrimString(String inString, Boolean returnSchema) {
	    string t = inString;
		int l = inString.IndexOf('(');
			
		if (l > 0) {
		    int slen = inString.Length - l - 2;
			t = inString.Substring(l+1, slen);
			}
		return t;
		}
		

		/// <summary>
		/// Returns curValue when bit 0x10 of flag is set; otherwise VARCHAR, or CLOB when bit 0x80
		/// is set.
		/// </summary>
		private String CheckFlag(long flag, String curValue) {
			String newValue = curValue;

			if ((flag & 0x00000010) == 0x00000010) {
				return newValue;
			}

			newValue =("VARCHAR") ;
			if ((flag & 0x00000080) == 0x00000080) {
				newValue =("CLOB");
			}
			return newValue;
		}

        /// <summary>
        /// Builds a host-variable name from column and table names for the output language, capped
        /// at 30 characters with fallbacks. COBOL turns underscores into hyphens; PL/I keeps names
        /// as they are. HvPrefix None uses the column alone, Tbl prefixes the table, and Alpha
        /// prefixes the alias or A.
        /// </summary>
        public string GenerateHV(string col, string tbl, int cIx, string alias) {
            string column = " ";
            string table = " ";
            string response = " ";
            GenLang tst = OutputLang;
            switch (tst) {
                case GenLang.COBOL:
                    column = col.Replace('_','-');
                    // A table name containing apostrophes loses them and any $, is trimmed, and
                    // has spaces and underscores turned into hyphens; otherwise underscores and
                    // dots become hyphens and $ becomes a space, trimmed at the end.
                    if (tbl.Contains("'")) {
                        table = tbl.Replace('\'', ' ');
                        table = table.Replace('$', ' ');
                        table = table.TrimStart(new char[] { ' ' });
                        table = table.TrimEnd(new char[] { ' ' });
                        table = table.Replace(' ', '-');
                        table = table.Replace('_', '-');
                    } else {
                        table = tbl.Replace('_', '-');
                        table = table.Replace('.', '-');
                        table = table.Replace('$', ' ');
                        table = table.TrimEnd(new char[] { ' ' });
                    }
                    switch (HvPrefix) {
                        case TypePrefix.None:
                            response = column.Replace(' ', '-');
                            if (response.Length > 30) {
                                response = "Col-" + cIx.ToString("g");
                            }
                            break;
                        // Example: table SALES_HISTORY_DETAIL and column SHIPPING_ADDRESS give
                        // SALES-HISTORY-DETAIL-SHIPPING-ADDRESS, 37 characters, so with cIx 5 the
                        // result is SALES-HISTORY-DETAIL-Col-5; if that still exceeded 30, Col-5.
                        case TypePrefix.Tbl:
                            response = table.Replace(' ', '-') + "-" + column.Replace(' ', '-');
                            if (response.Length > 30) {
                                response = table.Replace(' ', '-') + "-Col-" + cIx.ToString("g");
                                if (response.Length > 30) {
                                    response = "Col-" + cIx.ToString("g");
                                }
                            }
                            break;
                        case TypePrefix.Alpha:
                            if (alias == " ") {
                                response = "A-" + column.Replace(' ', '-');
                            } else {
                                response = alias + "-" + column.Replace(' ', '-');
                            }
                            if (response.Length > 30) {
                                response = (alias == " " ? "A" : alias) + "-Col-" + cIx.ToString("g");
                            }
                            break;
                    }
                    break;

                // PL/I names keep underscores and dots and join parts with underscores, under the
                // same 30-character fallbacks.
                case GenLang.PLI:
	                column = col;
                    table = tbl;
                    switch (HvPrefix) {
                        case TypePrefix.None:
                            response = column;
                            if (response.Length > 30) {
                                response = "Col_" + cIx.ToString("g");
                            }
                            break;
                        case TypePrefix.Tbl:
                            response = table + "_" + column;
                            if (response.Length > 30) {
                                response = table + "_Col_" + cIx.ToString("g");
                                if (response.Length > 30) {
                                    response = "Col_" + cIx.ToString("g");
                                }
                            }
                            break;
                        case TypePrefix.Alpha:
                            if (alias == " ") {
                                response = "A_" + column;
                            } else {
                                response = alias + "_" + column;
                            }
                            if (response.Length > 30) {
                                response = (alias == " " ? "A" : alias) + "_Col_" + cIx.ToString("g");
                            }
                            break;
                    }
                    break;
            }
            return response;
        }

        /// <summary>
        /// Opens the per-user options file and, if it is missing but the template in the common
        /// application data folder exists, saves the template to the user path and reopens it. No
        /// property is reloaded; UpdateRegistry and UpdateCursor call it before writing.
        /// </summary>
        public void RefreshConfig() {
            ExeConfigurationFileMap fm;
            StringBuilder localApp = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            localApp.Append(@"\QuabeVex\openesqlassistant.config".Replace('\\', Path.DirectorySeparatorChar));
            fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = localApp.ToString();
            userConfig = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            if (!userConfig.HasFile) {
                localApp = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                localApp.Append(@"\QuabeVex\oesqlassttemplate.config".Replace('\\', Path.DirectorySeparatorChar));
                if (File.Exists(localApp.ToString())) {
                    fm = new ExeConfigurationFileMap();
                    fm.ExeConfigFilename = localApp.ToString();
                    userConfig = ConfigurationManager.OpenMappedExeConfiguration(fm, ConfigurationUserLevel.None);
                    // SaveAs writes the template's content to the user path, and the reopen makes
                    // later Save calls target that user file instead of the template.
                    userConfig.SaveAs(fileMap.ExeConfigFilename);
                    userConfig = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                }
                return;
            }
        }

        /// <summary>
        /// Opens the per-user options file the same way as RefreshConfig, then reads the options
        /// into the properties and fields. With no user file and no template it returns at once,
        /// and the constructor applies defaults. Each key read here must exist: a missing one gives
        /// null from Settings, and the exception propagates to the caller.
        /// </summary>
        public void GetConfig() {
            ExeConfigurationFileMap fm;
            StringBuilder localApp = new StringBuilder(Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData));
            localApp.Append(@"\QuabeVex\openesqlassistant.config".Replace('\\', Path.DirectorySeparatorChar));
            fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = localApp.ToString();
            userConfig = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            if (!userConfig.HasFile) {
                localApp = new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                localApp.Append(@"\QuabeVex\oesqlassttemplate.config".Replace('\\', Path.DirectorySeparatorChar));
                if (File.Exists(localApp.ToString())) {
                    fm = new ExeConfigurationFileMap();
                    fm.ExeConfigFilename = localApp.ToString();
                    userConfig = ConfigurationManager.OpenMappedExeConfiguration(fm, ConfigurationUserLevel.None);
                    userConfig.SaveAs(fileMap.ExeConfigFilename);
                    userConfig = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                } else {
                    return;
                }
            }

            int valInt;
            if (userConfig.HasFile) {
                // Convert.ToBoolean accepts True or False in any letter case; other text throws.
                QualifyTbls = Convert.ToBoolean(userConfig.AppSettings.Settings["Qualify Tables"].Value);
                EncloseNames = Convert.ToBoolean(userConfig.AppSettings.Settings["Enclose Names"].Value);
                UseSqlState = Convert.ToBoolean(userConfig.AppSettings.Settings["Use SQLSTATE"].Value);
                GenInterface = Convert.ToBoolean(userConfig.AppSettings.Settings["Gen Interface Code"].Value);
                valInt = Convert.ToInt32(userConfig.AppSettings.Settings["Mode"].Value);
                // Codes are the ones UpdateRegistry writes; a number outside them falls back to a
                // default choice, here AdoNet.
                switch (valInt) {
                    case 0: Mode = TypeMode.ODBC; break;
                    case 1: Mode = TypeMode.AdoNet; break;
                    case 2: Mode = TypeMode.XDB; break;
                    default: Mode = TypeMode.AdoNet; break;
                }

                valInt = Convert.ToInt32(userConfig.AppSettings.Settings["Use SQLTYPE"].Value);
                switch (valInt) {
                    case 0: TypeVar = TypeVariables.Standard; break;
                    case 1: TypeVar = TypeVariables.SqlType; break;
                    case 2: TypeVar = TypeVariables.Object; break;
                    default: TypeVar = TypeVariables.Standard; break;
                }
                Use49 = Convert.ToBoolean(userConfig.AppSettings.Settings["Use 49"].Value);
                StartDocked = Convert.ToBoolean(userConfig.AppSettings.Settings["Start Docked"].Value);
                PromptExit = Convert.ToBoolean(userConfig.AppSettings.Settings["Prompt on Exit"].Value);
                valInt = Convert.ToInt32(userConfig.AppSettings.Settings["Type generation"].Value);
                switch (valInt) {
                    case 0: TypeGen = TypeStmts.ExecSql; break;
                    case 1: TypeGen = TypeStmts.ExecADO_Disconnected; break;
                    case 2: TypeGen = TypeStmts.ExecADO_Connected; break;
                    default: TypeGen = TypeStmts.ExecSql; break;
                }
                valInt = Convert.ToInt32(userConfig.AppSettings.Settings["Type SP generation"].Value);
                switch (valInt) {
                    case 0: TypeSpGen = TypeSP.TSQL; break;
                    case 1: TypeSpGen = TypeSP.SQLCLR; break;
                    default: TypeSpGen = TypeSP.TSQL; break;
                }

                AutoCatalog = Convert.ToBoolean(userConfig.AppSettings.Settings["Auto catalog"].Value);
                ListTblNameSeq = Convert.ToBoolean(userConfig.AppSettings.Settings["List Table Name sequence"].Value);
                HvIX = Convert.ToInt32(userConfig.AppSettings.Settings["Type Host Variable Prefix"].Value);
                // An unknown code here selects no prefix.
                switch (HvIX) {
                    case 0: HvPrefix = TypePrefix.None; break;
                    case 1: HvPrefix = TypePrefix.Tbl; break;
                    case 2: HvPrefix = TypePrefix.Alpha; break;
                    default: HvPrefix = TypePrefix.None; break;
                }
                IvIX = Convert.ToInt32(userConfig.AppSettings.Settings["Generate Indicator Vars"].Value);
                switch (IvIX) {
                    case 0: GenIV = IndVarPlacement.AtEnd; break;
                    case 1: GenIV = IndVarPlacement.AfterHost; break;
                    case 2: GenIV = IndVarPlacement.None; break;
                    default: GenIV = IndVarPlacement.AtEnd; break;
                }
                valInt = Convert.ToInt32(userConfig.AppSettings.Settings["Case"].Value);
                switch (valInt) {
                    case 0: CodeGen = QueryCase.AsIs; break;
                    case 1: CodeGen = QueryCase.Uppercase; break;
                    case 2: CodeGen = QueryCase.Lowercase; break;
                    default: CodeGen = QueryCase.AsIs; break;
                }

                valInt = Convert.ToInt32(userConfig.AppSettings.Settings["Output language"].Value);
                switch (valInt) {
                    case 0: OutputLang = GenLang.COBOL; break;
                    case 1: OutputLang = GenLang.PLI; break;
                    default: OutputLang = GenLang.COBOL; break;
                }

                // Reverses UpdateRegistry's group-name encoding: DCL+TBL and +TBL select the fixed
                // choices, and any other text becomes OtherGroup.
                groupName = userConfig.AppSettings.Settings["Group Name"].Value.TrimEnd(new char[] { ' ' });
                switch (groupName) {
                    case "DCL+TBL": 
                        GroupName = TypeGroup.DclTbl;
                        OtherGroup = " ";
                        break;
                    case "+TBL": 
                        GroupName = TypeGroup.Tbl;
                        OtherGroup = " ";
                        break;
                    default: 
                        GroupName = TypeGroup.Other;
                        OtherGroup = groupName;
                        break;
                }

            } 

			// The user ID and password use the keys Userid and Use, the same ones UpdateRegistry
			// writes.
			UserName = userConfig.AppSettings.Settings["Userid"].Value.TrimEnd(new char[] {' '});
            Password = userConfig.AppSettings.Settings["Use"].Value.TrimEnd(new char[] { ' ' });
            Qualifier = userConfig.AppSettings.Settings["Qualifier"].Value.TrimEnd(new char[] { ' ' });
            Owner = userConfig.AppSettings.Settings["Schema Name"].Value.TrimEnd(new char[] { ' ' });
            TblName = userConfig.AppSettings.Settings["Table Name"].Value.TrimEnd(new char[] { ' ' });
            MaxRows = Convert.ToInt32(userConfig.AppSettings.Settings["Maximum Rows"].Value);
            MaxHostVarLth = Convert.ToInt32(userConfig.AppSettings.Settings["Maximum host var length"].Value);

            GenLthVarChars = Convert.ToInt32(userConfig.AppSettings.Settings["Gen Lth Field for Varchar"].Value);
            AutoConnect = Convert.ToInt32(userConfig.AppSettings.Settings["Automatically Connect"].Value);
            GenSp = Convert.ToInt32(userConfig.AppSettings.Settings["Gen SP"].Value);
            GenDeclareSection = Convert.ToInt32(userConfig.AppSettings.Settings["Generate Declare Section"].Value);
            GenGroupName = Convert.ToInt32(userConfig.AppSettings.Settings["Generate Group Name"].Value);
            GenTableSection = Convert.ToInt32(userConfig.AppSettings.Settings["Generate Table Section"].Value);
            GenValClause = Convert.ToInt32(userConfig.AppSettings.Settings["Generate Value Clause"].Value);
            GroupLevel = Convert.ToInt32(userConfig.AppSettings.Settings["Group Level"].Value);
            LevelIncr = Convert.ToInt32(userConfig.AppSettings.Settings["Level Increment"].Value);
            LongVarSize = Convert.ToInt32(userConfig.AppSettings.Settings["Long Varchar Size"].Value);
            CopybookExt = userConfig.AppSettings.Settings["Copybook Extension"].Value.TrimEnd(new char[] { ' ' });
            CursorName = userConfig.AppSettings.Settings["Cursor Name"].Value.TrimEnd(new char[] { ' ' });
            DataSource = userConfig.AppSettings.Settings["Data Source"].Value.TrimEnd(new char[] { ' ' });
            HostVarPrefix = userConfig.AppSettings.Settings["Host Variable Prefix"].Value.TrimEnd(new char[] { ' ' });
            IndVarSuffix = userConfig.AppSettings.Settings["Indicator Var Suffix"].Value.TrimEnd(new char[] { ' ' });
            SpName = userConfig.AppSettings.Settings["SP_CSR1"].Value.TrimEnd(new char[] { ' ' });
            // Keys for the sixteen correlation names, read in order into corrName[0] through
            // corrName[15].
            string[] CorrNames = { "Correlation Name 01",
                "Correlation Name 02",
                "Correlation Name 03",
                "Correlation Name 04",
                "Correlation Name 05",
                "Correlation Name 06",
                "Correlation Name 07",
                "Correlation Name 08",
                "Correlation Name 09",
                "Correlation Name 10",
                "Correlation Name 11",
                "Correlation Name 12",
                "Correlation Name 13",
                "Correlation Name 14",
                "Correlation Name 15",
                "Correlation Name 16"};
            for (int i = 0; i < 16; i++) {
                corrName[i] = userConfig.AppSettings.Settings[CorrNames[i]].Value.TrimEnd(new char[] { ' ' });
            }
            LineTerm = new byte[] { 0x0D, 0x0A, 0x00 };

        }

        /// <summary>
        /// Returns true when the name contains a space, e.g. ORDER DATE, which makes EncloseVar
        /// quote it.
        /// </summary>
        public bool EncloseName(string s) {
            string x = s;
            for (int k = 0; k < x.Length; k++) {
                if (x[k] == ' ') {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes for a DataTable.Select string literal, so O'Brien becomes
        /// O''Brien; null passes through.
        /// </summary>
        private static string EscapeFilter(string value) {
            if (value == null) {
                return value;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Creates the parameter through the command so it works with any provider; the names used
        /// in this class take the @ form SqlClient expects.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, string value) {
            IDbDataParameter parm = cmd.CreateParameter();
            parm.ParameterName = name;
            parm.Value = value;
            cmd.Parameters.Add(parm);
        }
    }
}
