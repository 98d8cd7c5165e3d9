using System;
using System.Collections.Specialized;
using System.Diagnostics;
using QuabeVex.COBOL.Debugging;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Provides static methods and properties to query the runtime platform.
    /// </summary>
    [CLSCompliant(false)]
    public class RuntimePlatformTuneables
    {
        /// <summary>
        /// Runtime tuneable
        /// </summary>
        public class RuntimeTuneables
        {
            #region Fields
            /// <summary>
            /// The name
            /// </summary>
            public string Name;
            /// <summary>
            /// The tuneable default value
            /// </summary>
            public object DefaultValue;
            /// <summary>
            /// Backing store for Value; only the Value setter writes it, so every store also raises
            /// ValueChanged.
            /// </summary>
            private object _Value;
            /// <summary>
            /// Has the value changed
            /// </summary>
            public bool ValueChanged;
            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            public object Value
            {
                get { return _Value; }
                // Any assignment, even of the same value, marks the tuneable as changed;
                // GetBoolTuneable with a default and the single_threaded/thread_safe_rts
                // reconciliation rely on this flag.
                set
                {
                    _Value = value;
                    ValueChanged = true;
                }
            }
            #endregion
            #region Constructor
            /// <summary>
            /// Initializes a new instance of the <see cref="RuntimeTuneables"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            /// <param name="defaultValue">The default value.</param>
            public RuntimeTuneables(string name, object defaultValue)
            {
                this.Name = name;
                // Assigning through Value sets ValueChanged, so it is cleared again at the end of
                // the constructor; a freshly built tuneable always reports unchanged.
                this.Value = defaultValue;
                this.DefaultValue = defaultValue;
                // Must stay after the Value assignment above, or a default would look like a
                // configured setting.
                this.ValueChanged = false;
            }
            #endregion
        }
        #region Fields       
        /// <summary>
        /// Specifies mfCobol file locking. This is the default for Windows.
        /// </summary>
        public const int LOCKMODE_MF = 0;
        /// <summary>
        /// Specifies DOS2OS locking method.
        /// </summary>
        public const int LOCKMODE_DOS2OS = 1;
        /// <summary>
        /// Specifies ILang locking method. This is the default on all other platforms.
        /// </summary>
        public const int LOCKMODE_ILANG = 2;

        /// <summary>
        /// Accepted spellings for charset_encoding, compared after upper-casing the configured
        /// text, so "utf8" and "Utf8" both match.
        /// </summary>
        private const string CP_ANSI_STR = "ANSI";
        private const string CP_OEM_STR = "OEM";
        private const string CP_UTF8_STR = "UTF8";

        /// <summary>
        /// Codes returned by Charset_Encoding; getCharSetEncodingValue maps the strings above onto
        /// these in the same order.
        /// </summary>
        internal const int CP_ANSI = 0;
        internal const int CP_OEM = 1;
        internal const int CP_UTF8 = 2;

        /// <summary>
        /// All cached values below are written once by the static constructor from the tuneables
        /// table and never change afterwards, so later edits to tuneables[i].Value have no effect
        /// on these properties.
        /// </summary>
        private static readonly bool _single_Threaded;
        private static readonly bool _runUnitPerThread;
        private static readonly bool _error_On_Duplicate_Entry_Point;
        private static readonly int _charset_Encoding;
        private static readonly bool _install_UnhandledExceptionHandler;
        private static readonly bool _isCharset_EncodingDefined;
        private static readonly string _printer_Defaults;
        private static readonly bool _setAppconfigEnvironmentVariables;
        private static readonly Common.ReaderWriterLockStyle _addressMapLockStyle;
        private static readonly bool _thread_Safe_Rts;
        private static readonly bool _case_Sensitivity;
        private static readonly bool _entry_point_mapper_alias_exists_error;
        private static readonly bool _entry_point_mapper_disable_auto_aliasing;
        private static readonly bool _ansi_Mode;
        /// <summary>
        /// Holds one of the LOCKMODE_ constants; the lock code compares it to those constants, and
        /// any other value takes the default branches there.
        /// </summary>
        private static readonly ushort _lock_Mode;
        private static readonly bool _search_All_Loaded_Assemblies;
        private static readonly bool _remote_64bit_Access;
        private static readonly bool _reflection_Emit_Call;
        private static readonly bool _printer_Redirection;
        private static readonly bool _printer_Raw_Redirection;
        private static readonly bool _search_Path_For_Assemblies;
        private static readonly bool _mfpm_External_Data31;

        private static readonly ushort _profile_Behavior;
        private static readonly ushort _performance_Counter_Style;
        
        private static readonly bool _native_cancel;
        private static readonly bool _linux_ro_record_lock;

        /// <summary>
        /// -1 means "not set"; any other value comes from configuration unchecked.
        /// </summary>
        private static readonly short _current_year;
        private static readonly short _current_month;
        private static readonly short _current_day;
        private static readonly short _current_hour;
        private static readonly short _current_minute;
        private static readonly short _current_second;
        private static readonly bool _datewarp_dynamic;
        private static readonly bool _timewarp_dynamic;

        private static readonly bool _solbenor_external_data;

        private static readonly bool _command_line_arguments_unquoted;

        /// <summary>
        /// Stores all the tuneables and their default values
        /// </summary>
        public static readonly RuntimeTuneables[] tuneables = new RuntimeTuneables[]
        {
            new RuntimeTuneables("lock_mode", (ushort)(RuntimePlatform.IsWindows ? LOCKMODE_DOS2OS : LOCKMODE_ILANG)),
            new RuntimeTuneables("isam_block_size", (ushort)0),
            new RuntimeTuneables("skip_on_lock", false),
            new RuntimeTuneables("case_sensitivity", false),
            new RuntimeTuneables("noretry_on_decl", false),
            new RuntimeTuneables("ansi_mode", true),
            new RuntimeTuneables("single_threaded", false),
            new RuntimeTuneables("rununit_per_thread", false),
            new RuntimeTuneables("thread_safe_rts", true),
            new RuntimeTuneables("assemblyload_dependencies_from_currentdirectory", true),
            new RuntimeTuneables("search_all_loaded_assemblies", false),
            new RuntimeTuneables("remote_64bit_access", false),
            new RuntimeTuneables("reflection_emit_call", true),
            new RuntimeTuneables("entry_point_mapper_alias_exists_error", false),
            new RuntimeTuneables("entry_point_mapper_disable_auto_aliasing", false),
            new RuntimeTuneables("charset_encoding", CP_ANSI_STR),
            new RuntimeTuneables("printer_redirection", false),
            new RuntimeTuneables("printer_defaults", String.Empty),
            new RuntimeTuneables("printer_raw_redirection", false),
            new RuntimeTuneables("address_map_lock_style", "serial"),
            new RuntimeTuneables("search_path_for_assemblies", true),
            new RuntimeTuneables("mfpm_external_data31", false),
            new RuntimeTuneables("set_appconfig_environment_variables", true),
            new RuntimeTuneables("error_on_duplicate_entry_point", false),
            new RuntimeTuneables("install_unhandled_exception_handler", !System.Diagnostics.Debugger.IsAttached),
            new RuntimeTuneables("profile_behavior", (ushort)0),
            new RuntimeTuneables("performance_counter_style", (ushort)0),
            new RuntimeTuneables("native_cancel", true),
            new RuntimeTuneables("linux_ro_record_lock", true),
            new RuntimeTuneables("current_year", (short)-1),
            new RuntimeTuneables("current_month", (short)-1),
            new RuntimeTuneables("current_day", (short)-1),
            new RuntimeTuneables("current_hour", (short)-1),
            new RuntimeTuneables("current_minute", (short)-1),
            new RuntimeTuneables("current_second", (short)-1),
            new RuntimeTuneables("datewarp_dynamic", false),
            new RuntimeTuneables("timewarp_dynamic", false),
            new RuntimeTuneables("solbenor_external_data", false),
            new RuntimeTuneables("command_line_arguments_unquoted", false)
        };
        #endregion
        #region Properties
        /// <summary>
        /// Gets a value indicating whether case sensitivity of Cobol names has been enabled.
        /// This corresponds to the Case_Sensitivity Runtime Tuneable.
        /// </summary>
        /// <value><c>True</c> if Case sensitivity enabled; otherwise <c>false</c>.</value>
        public static bool Case_Sensitivity
        {
            get { return _case_Sensitivity; }
        }

        /// <summary>
        /// Gets the file lock mode. See RuntimePlatformTuneables contants for more information.
        /// This corresponds to the lock_mode Runtime Tuneable.
        /// </summary>
        /// <value><c>LOCKMODE_MF</c>, <c>LOCKMODE_DOS2OS</c> or <c>LOCK_MODE_ILANG</c></value>
        public static ushort Lock_Mode
        {
            get { return _lock_Mode; }
        }

        /// <summary>
        /// Gets a value indicating whether ansi compilation is enabled.
        /// This corresponds to the ansi_mode Runtime Tuneable.
        /// </summary>
        /// <value><c>True</c> if Ansi compilation enabled; otherwise <c>false</c>.</value>
        public static bool Ansi_Mode
        {
            get { return _ansi_Mode; }
        }

        /// <summary>
        /// Gets a value indicating whether run-unit management is single-threaded or multi-threaded. You must adhere to
        /// the value specified by this tuneable in your applications. <c>False</c> indicates that your application is 
        /// capable of managing a run-unit for each thread, and <c>true</c> indicates your application is limited to
        /// a single run-unit.
        /// This corresponds to the single_threaded Runtime Tuneable.
        /// </summary>
        /// <value><c>True</c> if single-threaded; otherwise <c>false</c>.</value>
        public static bool Single_Threaded
        {
            get { return _single_Threaded; }
        }

        /// <summary>
        /// Gets a value indicating whether each run-unit is to managed by a separate thread or if
        /// run-units are to be allocated to thread on an as needed basis
        /// </summary>
        /// <value><c>True</c> if each thread gets its own run-unit;otherwise <c>false</c>.</value>
        public static bool RunUnitPerThread
        {
            get { return _runUnitPerThread; }
        }

        /// <summary>
        /// Gets a value indicating whether thread safe run-time is enabled.
        /// This corresponds to the thread_safe_rts Runtime Tuneable.
        /// </summary>
        /// <value><c>True</c> if thread safe rts; otherwise <c>false</c>.</value>
        public static bool Thread_Safe_Rts
        {
            get { return _thread_Safe_Rts; }
        }


        /// <summary>
        /// Gets a value indicating whether to search for assembly files that are referenced by the 
        /// .NET assembly - default true. If set false, only .NET/Princeton will search for dependent
        /// assemblies in the current directory. Begining with .NET Framework 4.8, the runtime will no longer 
        /// search for dependent assemblies in the current directory. If your application depends on such 
        /// behavior you can use application configuration file to configure the probing behavior.
        /// This corresponds to the assemblyload_dependencies_from_currentdirectory Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if search application current directory; otherwise <c>false</c>.</value>
        public static bool AssemblyLoad_Dependencies_From_CurrentDirectory
        {
            // Unlike the cached properties, this reads the table on every call.
            get
            {
                // For cloud and SQL Server, never search current directory for assembly load
                if (HostedGlobal.IsCloudServicesRunning || HostedGlobal.IsSQLServer)
                {
                    return false;
                }

                return GetBoolTuneable("assemblyload_dependencies_from_currentdirectory");
            }
        }

        /// <summary>
        /// Gets a value indicating whether to search all assemblies for program entry points. Many entry points may make 
        /// it difficult to determine which entry point has been called as each entry point search is done by increasing
        /// an assembly sequence number.
        /// This corresponds to the search_all_loaded_assemblies Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if search all loaded assemblies to resolve external program entry points; otherwise <c>false</c>.</value>
        public static bool Search_All_Loaded_Assemblies
        {
            get { return _search_All_Loaded_Assemblies; }
        }

        /// <summary>
        /// Gets a value that controls remote access to data from 64 bit enviroments.
        /// This corresponds to the remote_64bit_access Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> allow 64 remote access; otherwise <c>false</c>.</value>
        public static bool Remote_64bit_Access
        {
            get { return _remote_64bit_Access; }
        }

        /// <summary>
        /// Gets a value indicating whether to use the Reflection Emit method of making cross language calls
        /// rather than the dynamic method.
        /// This corresponds to the reflection_emit_call Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if reflection emit method; otherwise <c>false</c>.</value>
        public static bool Reflection_Emit_Call
        {
            get { return _reflection_Emit_Call; }
        }

        /// <summary>
        /// Gets a value indicating whether to cause a run time error when an external program entry point
        /// exists in more than one assembly. The run time default is to call the entry point in the highest numbered
        /// CLI assembly.
        /// This corresponds to the Entry_point_mapper_alias_exists_error Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if run time error on duplicate entry point detected.</value>
        public static bool Entry_point_mapper_alias_exists_error
        {
            get { return _entry_point_mapper_alias_exists_error; }
        }

        /// <summary>
        /// Gets a value indicating whether the entry point mapper should automatically alias entry points
        /// The Reverse map is always built which has all mappings, the forward map only has aliases which can be 
        /// statically named by the compiler. In the case that the runtime 
        /// <c>False</c> if disabled
        /// This corresponds to the entry_point_mapper_disable_auto_aliasing Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if enabled; otherwise <c>false</c> - default false</value>
        public static bool Entry_point_mapper_disable_auto_aliasing
        {
            get { return _entry_point_mapper_disable_auto_aliasing; }
        }

        /// <summary>
        /// Gets a value the lock type to be used by the address map.
        /// This corresponds to the address_map_lock_style Runtime Tuneable.
        /// </summary>        
        /// <value>Specifies one of the reader/writer lock styles.</value>
        public static Common.ReaderWriterLockStyle GetAddressMapLockStyle()
        {
            return _addressMapLockStyle;
        }

        /// <summary>
        /// Gets a value indicating whether charset encoding was specified on the command line
        /// </summary>        
        /// <value><c>True</c> if user specified otherwise <c>false</c> - default false</value>
        public static bool IsCharset_EncodingDefined()
        {
            return _isCharset_EncodingDefined;
        }
        
        /// <summary>
        /// Gets a value used to determine which codepage should be used by the default ACP codepage of the system"/>.
        /// This corresponds to the charset_encoding Runtime Tuneable.
        /// </summary>        
        /// <value>Specifies one of the code pages CP_ANSI, CP_OEM or CP_UTF8</value>
        public static int Charset_Encoding
        {
            get { return _charset_Encoding; }
        }

        /// <summary>
        /// Converts the charset_encoding string to a CP_ code; any text other than the three
        /// accepted names throws, and because this runs in the static constructor that surfaces as
        /// a TypeInitializationException on first use of the class.
        /// </summary>
        private static int getCharSetEncodingValue()
        {
            // A null value here would throw before the comparison; the default is "ANSI" and
            // configuration only replaces it with a setting's string.
            String charEncoding = GetStringTuneable("charset_encoding").ToUpper();
            if (charEncoding.CompareTo(CP_ANSI_STR) == 0)
            {
                return CP_ANSI;
            }
            else if (charEncoding.CompareTo(CP_OEM_STR) == 0)
            {
                return CP_OEM;
            }
            else if (charEncoding.CompareTo(CP_UTF8_STR) == 0)
            {
                return CP_UTF8;
            }
            // default is CP_ANSI - but should never get to here     
            throw new Exception("Invalid setting for charset_encdoing tunable");
        }

        /// <summary>
        /// Gets a value indicating whether text printers can be directed to files and user
        /// applications.
        /// This corresponds to the printer_redirection Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if printer redirection enabled; otherwise <c>false</c> - default false</value>
        public static bool Printer_Redirection
        {
            get { return _printer_Redirection; }
        }

        /// <summary>
        /// Gets a value indicating whether text printers route raw character data directly to the printer
        /// This corresponds to the printer_raw_redirection Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if printer raw redirection enabled; otherwise <c>false</c> - default false</value>
        public static bool Printer_Raw_Redirection
        {
            get { return _printer_Raw_Redirection; }
        }

        /// <summary>
        /// Gets the printer defaults
        /// This corresponds to the printer_defaults Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if printer redirection enabled; otherwise <c>empty</c> - default empty</value>
        public static string Printer_Defaults
        {
            get { return _printer_Defaults; }
        }

        /// <summary>
        /// Gets a value indicating whether when searching for a callcobol call by not path and not fully 
        /// qualifiied name, whether the the runtime should look in the current directory.
        /// This corresponds to the search_path_for_assemblies Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if search path for assemblies will take affect; otherwise <c>false</c> - default true</value>
        public static bool Search_Path_For_Assemblies
        {
            get { return _search_Path_For_Assemblies; }
        }
        /// <summary>
        /// Gets a value indicating whether the external data area returned by the entry point mapper 
        /// accept the remaining 4 bytes from the EXTFH structure prtor to being modified by iamex version 3.1
        /// This corresponds to the mfpm_external_data31 Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if external data areas contains the remaining 4 bytes from the EXTFH structure</value>
        public static bool Mfpm_External_Data31
        {
            get { return _mfpm_External_Data31; }
        }

        /// <summary>
        /// Gets a value indicating whether the system should setup environment variables based on the app.config file
        /// settings
        /// This corresponds to the set_appconfig_environment_variables Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if the runtime should set environment variables base on app.config</value>
        public static bool SetAppconfigEnvironmentVariables
        {
            get { return _setAppconfigEnvironmentVariables; }
        }

        /// <summary>
        /// Gets a value indicating whether to issue a fatal exception when a duplicace program entry point is found
        /// Value true: error, false: warning
        /// This corresponds to the error_on_duplicate_entry_point Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if the runtime should set error condition base</value>
        public static bool Error_On_Duplicate_Entry_Point
        {
            get { return _error_On_Duplicate_Entry_Point; }
        }
        /// <summary>
        /// Gets a value indicating whether to install an unhandled exception handler, which in turn
        /// will open additional dialogs when a exception occurs.
        /// This corresponds to the install_unhandled_exception_handler Runtime Tuneable.
        /// </summary>        
        /// <value><c>True</c> if the to install unhandled exception handler</value>
        public static bool Install_UnhandledExceptionHandler()
        {
            return _install_UnhandledExceptionHandler;
        }
       
        /// <summary>
        /// Gets a value which controlss different profiling modes.
        /// This corresponds to the profile_behavior Runtime Tuneable.
        /// </summary>        
        /// <value>Bitflags; bit0: inclusive, bit1: exclusive, bit 3 dump, bit 4: enable</value>
        public static ushort Profile_Behavior
        {
            get { return _profile_Behavior; }
        }

        /// <summary>
        /// Gets which performance counters the runtime keeps: bit 0 the global instance, bit 1 one
        /// per application domain; 0 (the default) none.
        /// This corresponds to the performance_counter_style Runtime Tuneable.
        /// </summary>
        public static ushort Performance_Counter_Style
        {
            get { return _performance_Counter_Style; }
        }

        /// <summary>
        /// Gets a value indicating whether to use native or managed Run Unit cancel processing.
        /// This corresponds to the native_cancel Runtime Tuneable.
        /// </summary>
        /// <value><c>True</c> for native, <c>false</c> for managed</value>
        public static bool Native_Cancel
        {
            get { return _native_cancel; }
        }
        /// <summary>
        /// Gets a value indicating whether to allow locking the FileStream of an opened read only file
        /// This allowed in Windows, but is not in Linux. However, UNIX programmers may expect it to be
        /// able to do this, thus the tuneable.
        /// This corresponds to the linux_ro_record_lock Runtime Tuneable.
        /// </summary>
        /// <value><c>True</c> if readonly files can be locked, <c>false</c> if readonly files cannot.</value>
        public static bool Linux_ro_record_lock
        {
            get { return _linux_ro_record_lock; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify what the value of Current Year will be.
        /// This corresponds to the current_year Runtime Tuneable.
        /// </summary>        
        /// <value><c>-1</c> if not set or a value > 1999</value>
        public static short current_year
        {
            get { return _current_year; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify what the value of Current Month will be.
        /// This corresponds to the current_month Runtime Tuneable.
        /// </summary>        
        /// <value><c>-1</c> if not set or a value > 1 &lt;= 999</value>
        public static short current_month
        {
            get { return _current_month; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify what the value of Current Day will be.
        /// This corresponds to the current_day Runtime Tuneable.
        /// </summary>        
        /// <value><c>-1</c> if not set or a value > 1 &lt;= 31</value>
        public static short current_day
        {
            get { return _current_day; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify what the value of Current Hour will be.
        /// This corresponds to the current_hour Runtime Tuneable.
        /// </summary>        
        /// <value><c>-1</c> if not set or a value > 0 &lt;= 24</value>
        public static short current_hour
        {
            get { return _current_hour; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify what the value of Current Minute will be.
        /// This corresponds to the current_minute Runtime Tuneable.
        /// </summary>        
        /// <value><c>-1</c> if not set or a value > -1 &lt;= 60</value>
        public static short current_minute
        {
            get { return _current_minute; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify what the value of Current Second will be.
        /// This corresponds to the current_second Runtime Tuneable.
        /// </summary>        
        /// <value><c>-1</c> if not set or a value > -1 &lt;= 60</value>
        public static short current_second
        {
            get { return _current_second; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify if Datewarp should be calculated dynamically.
        /// This corresponds to the datewarp_dynamic Runtime Tuneable.
        /// </summary>        
        /// <value><c>true</c> use the current date for datewarp calculation, <c>false</c> use the saved value in NTHISTORY.cbr.</value>
        public static bool datewarp_dynamic
        {
            get { return _datewarp_dynamic; }
        }

        /// <summary>
        /// Runtime Tuneable used to specify if Timewarp should be calculated dynamically.
        /// This corresponds to the timewarp_dynamic Runtime Tuneable.
        /// </summary>        
        /// <value><c>true</c> use the current time for timewarp calculation, <c>false</c> use the saved value in NTHISTORY.cbr.</value>
        public static bool timewarp_dynamic
        {
            get { return _timewarp_dynamic; }
        }

        /// <summary>
        /// Indicates that, unlike standard .NET, any DB Data ACCEPTed as alphanumeric is not "trimmed" (VS2008 SP1). This tunes the runtime to 
        /// handle this solbenor external db data with trailing spaces, rather than remvoe trailing spaces as per .NET
        /// This corresponds to the solbenor_external_data Runtime Tuneable.
        /// <value><c>True</c> handle DB Data LOB fields with trailing spaces, when LOB column is accepted into alphanumeric.</value>
        /// </summary>        
        /// <value><c>True</c> enabled; <c>false</c> disabled.</value>
        public static bool solbenor_external_data
        {
            get { return _solbenor_external_data; }
        }

        /// <summary>
        /// Used to specify if unquoted command line arguments should be allowed, which is SOLBENOR compatible behavior
        /// This corresponds to the command_line_arguments_unquoted Runtime Tuneable.
        /// </summary>
        /// <value><c>true</c> allow unquoted command line arguments, <c>false</c> command line arguments must be quoted to be recognosed as such.</value>
        public static bool command_line_arguments_unquoted
        {
            get { return _command_line_arguments_unquoted; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gets a value of the specified Runtime Tuneable.
        /// If the Runtime Tuneable is not set, the default value is returned.
        /// </summary>
        /// <param name="tuneableName">The name of the Runtime Tuneable for which to retrieve the value.
        /// The name of the tuneable to search for is not case sensitive</param>
        /// <returns>The value or name of the value of the tuneable</returns>
        public static string GetStringTuneable(string tuneableName)
        {
            // An unknown name yields index -1 and the array access throws
            // IndexOutOfRangeException; a name whose value has another type throws
            // InvalidCastException.
            return (string)tuneables[GetRuntimeTuneableIndex(tuneableName)].Value;
        }
        
        /// <summary>
        /// Gets a value of the specified Runtime Tuneable.
        /// If the Runtime Tuneable is not set, the default value is returned.
        /// </summary>
        /// <param name="tuneableName">The name of the Runtime Tuneable for which to retrieve the value.
        /// The name of the tuneable to search for is not case sensitive</param>
        /// <returns>The value or name of the value of the tuneable</returns>
        public static ushort GetUShortTuneable(string tuneableName)
        {
            // The unboxing cast needs a boxed ushort exactly; the defaults for lock_mode and
            // profile_behavior are boxed as ushort for this reason.
            return (ushort)tuneables[GetRuntimeTuneableIndex(tuneableName)].Value;
        }

        /// <summary>
        /// Gets a value of the specified Runtime Tuneable.
        /// If the Runtime Tuneable is not set, the default value is returned.
        /// </summary>
        /// <param name="tuneableName">The name of the Runtime Tuneable for which to retrieve the value.
        /// The name of the tuneable to search for is not case sensitive</param>
        /// <returns>The value or name of the value of the tuneable</returns>
        public static short GetShortTuneable(string tuneableName)
        {
            // The unboxing cast needs a boxed short; the current_ date and time defaults are boxed
            // as short for this reason.
            return (short)tuneables[GetRuntimeTuneableIndex(tuneableName)].Value;
        }

        /// <summary>
        /// Gets a value of the specified Runtime Tuneable.
        /// If the Runtime Tuneable is not set, the default value is returned.
        /// </summary>
        /// <param name="tuneableName">The name of the Runtime Tuneable for which to retrieve the value.
        /// The name of the tuneable to search for is not case sensitive</param>
        /// <returns><c>true</c> if tuneable set to true, <c>false</c> if tuneable is set to false or tuneableName doesn't exist</returns>
        public static bool GetBoolTuneable(string tuneableName)
        {
            // Throws for unknown names (index -1) rather than returning false.
            return (bool)tuneables[GetRuntimeTuneableIndex(tuneableName)].Value;
        }


        /// <summary>
        /// Gets the boolean value of a runtime tuneable.
        /// </summary>
        /// <param name="tuneableName">Name of the tuneable.</param>
        /// <param name="defaultValue">The default value to return if the tuneable is not set</param>
        /// <returns>The default value or the value of the tuneable</returns>
        public static bool GetBoolTuneable(string tuneableName, bool defaultValue)
        {
            // The tuneable must exist; an unknown name throws here rather than returning
            // defaultValue.
            RuntimeTuneables tuneable = tuneables[GetRuntimeTuneableIndex(tuneableName)];

            // Returns the caller's default whenever configuration did not set the tuneable,
            // ignoring the table default.
            if (!tuneable.ValueChanged)
            {
                return defaultValue;
            }
            return (bool)tuneable.Value;
        }
        /// <summary>
        /// Linear search by exact ordinal match, so names are case sensitive; returns -1 when not
        /// found.
        /// </summary>
        public static int GetRuntimeTuneableIndex(string tuneableName)
        {
            for (int i = 0; i < tuneables.Length; i++)
            {
                // CompareTo is culture-aware; an exact match still returns 0 regardless of
                // culture.
                if (tuneables[i].Name.CompareTo(tuneableName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Overlays configuration values on the table defaults, converting each string to the type
        /// of the current default; unknown keys are skipped.
        /// </summary>
        private static void InitialiseTuneables()
        {
            //Check Application config
            NameValueCollection settings = RuntimePlatform.GetConfigurationSection(ConfigSectionId.RUNTIME_TUNABLES);

            if (settings != null)
            {
                // Enumerating a NameValueCollection yields its keys; "" + key turns each into a
                // string, so a null key becomes the empty string.
                foreach (var key in settings)
                {
                    try
                    {
                        int tuneableIndex = RuntimePlatformTuneables.GetRuntimeTuneableIndex("" + key);
                        if (tuneableIndex != -1)
                        {
                            // The value's runtime type chooses the conversion; after the ushort
                            // branch the value is still a ushort, so the separate "if" below falls
                            // through its chain without converting again.
                            if (tuneables[tuneableIndex].Value is ushort)
                            {
                                // Convert.ToUInt16 throws OverflowException for negative or
                                // too-large numbers, and the default stays.
                                tuneables[tuneableIndex].Value = Convert.ToUInt16(settings["" + key]);
                            }
                            if (tuneables[tuneableIndex].Value is short)
                            {
                                tuneables[tuneableIndex].Value = Convert.ToInt16(settings["" + key]);
                            }
                            else if (tuneables[tuneableIndex].Value is bool)
                            {
                                // Convert.ToBoolean accepts only "True"/"False" (any case);
                                // anything else is a FormatException and the default stays.
                                tuneables[tuneableIndex].Value = Convert.ToBoolean(settings["" + key]);
                            }
                            else if (tuneables[tuneableIndex].Value is string)
                            {
                                tuneables[tuneableIndex].Value = settings["" + key];
                            }
                            else if (tuneables[tuneableIndex].Value is char)
                            {
                                tuneables[tuneableIndex].Value = Convert.ToChar(settings["" + key]);
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // Do nothing - if tuneable is in wrong format, default will be applied
                    }
                    catch (OverflowException)
                    {
                        // Do nothing - if tuneable is out of range, default will be applied
                    }
                }
                // When only single_threaded is configured, thread_safe_rts is set to its opposite
                // so the pair passes the check at the end of the static constructor.
                RuntimePlatformTuneables.RuntimeTuneables thread_safe_rts = tuneables[GetRuntimeTuneableIndex("thread_safe_rts")];
                RuntimePlatformTuneables.RuntimeTuneables single_threaded = tuneables[GetRuntimeTuneableIndex("single_threaded")];
                // When both are configured, the configured values are kept as given.
                if (single_threaded.ValueChanged && !thread_safe_rts.ValueChanged)
                {
                    if (((bool)single_threaded.Value) == true)
                    {
                        single_threaded.Value = true;
                        thread_safe_rts.Value = false;
                    }
                    else
                    {
                        single_threaded.Value = false;
                        thread_safe_rts.Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once on first use; an invalid configured charset_encoding or
        /// address_map_lock_style, or an invalid thread mode pair, makes the whole class unusable
        /// for the process.
        /// </summary>
        static RuntimePlatformTuneables()
        {
            
            // Under SQL Server configuration is never read and every value is the table default.
            if (!HostedGlobal.IsSQLServer)
            {
                InitialiseTuneables();
            }

            _single_Threaded = GetBoolTuneable("single_threaded");
            _runUnitPerThread = GetBoolTuneable("rununit_per_thread");
            _error_On_Duplicate_Entry_Point = GetBoolTuneable("error_on_duplicate_entry_point");
            _charset_Encoding = getCharSetEncodingValue();
            _install_UnhandledExceptionHandler = GetBoolTuneable("install_unhandled_exception_handler");
            // True only when configuration supplied charset_encoding, even if it equals the
            // default "ANSI".
            _isCharset_EncodingDefined = tuneables[GetRuntimeTuneableIndex("charset_encoding")].ValueChanged;
            _printer_Defaults = GetStringTuneable("printer_defaults");
            _setAppconfigEnvironmentVariables = GetBoolTuneable("set_appconfig_environment_variables");
            // Matched in lower case, so "Serial" and "SERIAL" are accepted; anything else throws.
            switch ((GetStringTuneable("address_map_lock_style")).ToLower())
            {
                case "none":
                    _addressMapLockStyle = Common.ReaderWriterLockStyle.None;
                    break;
                case "serial":
                    _addressMapLockStyle = Common.ReaderWriterLockStyle.Serial;
                    break;
                case "cpulock":
                    _addressMapLockStyle = Common.ReaderWriterLockStyle.CpuLock;
                    break;
                case "system":
                    _addressMapLockStyle = Common.ReaderWriterLockStyle.System;
                    break;
                default:
                    
                    throw new ArgumentException("unknown address_map_lock_style style");
            }

            _thread_Safe_Rts = GetBoolTuneable("thread_safe_rts");
            _case_Sensitivity = GetBoolTuneable("case_sensitivity");
            _entry_point_mapper_alias_exists_error = GetBoolTuneable("entry_point_mapper_alias_exists_error");
            _entry_point_mapper_disable_auto_aliasing = GetBoolTuneable("entry_point_mapper_disable_auto_aliasing");
            _ansi_Mode = GetBoolTuneable("ansi_mode");
            _lock_Mode = GetUShortTuneable("lock_mode");
            _search_All_Loaded_Assemblies = GetBoolTuneable("search_all_loaded_assemblies");
            _remote_64bit_Access = GetBoolTuneable("remote_64bit_access");
            _reflection_Emit_Call = GetBoolTuneable("reflection_emit_call");
            _printer_Redirection = GetBoolTuneable("printer_redirection");
            _printer_Raw_Redirection = GetBoolTuneable("printer_raw_redirection");
            _search_Path_For_Assemblies = GetBoolTuneable("search_path_for_assemblies");
            _mfpm_External_Data31 = GetBoolTuneable("mfpm_external_data31");
            _profile_Behavior = GetUShortTuneable("profile_behavior");
            _performance_Counter_Style = GetUShortTuneable("performance_counter_style");
            _native_cancel = GetBoolTuneable("native_cancel");
            _linux_ro_record_lock = GetBoolTuneable("linux_ro_record_lock");

            _current_year = GetShortTuneable("current_year");
            _current_month = GetShortTuneable("current_month");
            _current_day = GetShortTuneable("current_day");
            _current_hour = GetShortTuneable("current_hour");
            _current_minute = GetShortTuneable("current_minute");
            _current_second = GetShortTuneable("current_second");
            _datewarp_dynamic = GetBoolTuneable("datewarp_dynamic");
            _timewarp_dynamic = GetBoolTuneable("timewarp_dynamic");

            _solbenor_external_data = GetBoolTuneable("solbenor_external_data");
            _command_line_arguments_unquoted = GetBoolTuneable("command_line_arguments_unquoted");

            // Both false is rejected; the defaults (thread_safe_rts true, single_threaded false)
            // pass.
            if (_thread_Safe_Rts == false && _single_Threaded == false)
            {
                throw new ArgumentException("thread_safe_rts==false, single_threaded==false invalid");
            }
        }
        #endregion
    }
}
