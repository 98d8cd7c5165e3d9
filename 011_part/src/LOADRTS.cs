    /*
     * Exposes two callable entry points that each wrap their work in Control.ProgramEnter and
     * Control.ProgramExit and then return the instance field a. ProgramExit sits in a finally
     * block, so it runs even when the body throws. ILGRTS_HOOK reads the current session id and
     * passes it to the native CleanUpSessData export, storing the result in a. b copies its
     * argument into a per-call local struct before running its perform step. Both return whatever
     * a holds when the body finishes.
     */
    using QuabeVex.COBOL.Program;
    
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
    [QuabeVex.COBOL.Info.CallableAttribute]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class LOADRTS : IObjectControl
    {
        private byte Inited_00000834;
        /// <summary>
        /// Overwritten on every ILGRTS_HOOK call with the session id current at that moment.
        /// </summary>
        private long SessId_0000089D;
        /// <summary>
        /// Shared result slot returned by both entry points, so a value set by one call persists
        /// into later calls on the same instance.
        /// </summary>
        internal long a;
        
        [QuabeVex.COBOL.Info.CallableAttribute]
        public long b(long WigL)
        {
            _MF_LCTYPE_1 _LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _RUCOOKIE = default(RunUnitThread);
            try
            {
                _RUCOOKIE = Control.ProgramEnter(this);
                _MF_INITDAT_0000040F(ref _LCDATA);
                // Initialize parameter _LCDATA.WigL
                _LCDATA.WigL = WigL;
                // The struct goes by ref, so the perform step sees the WigL value copied just
                // above.
                _MF_PERFORM_1039_2(ref _LCDATA);
            }
            finally
            {
                // If ProgramEnter throws, the cookie passed here is still the default value.
                Control.ProgramExit(_RUCOOKIE);
            }
            
            return a;
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        [QuabeVex.COBOL.Info.CallableAttribute]
        public long ILGRTS_HOOK()
        {
            _MF_LCTYPE_1 _LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _RUCOOKIE = default(RunUnitThread);
            try
            {
                _RUCOOKIE = Control.ProgramEnter(this);
                _MF_INITDAT_0000040F(ref _LCDATA);
                _MF_PERFORM_1039_1(ref _LCDATA);
            }
            finally
            {
                Control.ProgramExit(_RUCOOKIE);
            }
            
            return a;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1039_1(ref _MF_LCTYPE_1 _LCDATA)
        {
            {
                // The id is fetched again on each call rather than cached.
                SessId_0000089D = QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
                try
                {
                    // The native int result widens implicitly to long, so a negative value keeps
                    // its sign.
                    a = Module.CleanUpSessData(SessId_0000089D);
                }
                finally
                {
                }
            }
            // ILGRTS_HOOK ignores this return value and reads a instead.
            return true;
        }
        
        public void _MF_CANCEL()
        {
            if( _MF_FIRST_TIME_1 != 0 )
            {
              _MF_FIRST_TIME_1 = 0;
            }
        }
        
        public LOADRTS()
        {
            _MF_FIRST_TIME_1 = 0;
            // Each instance gets its own fresh 16-byte block.
            _MF_WSBLOCK = new byte[ 16 ];
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        internal void _MF_DUMMY()
        {
        }
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public long WigL;
        }
        
        static LOADRTS()
        {
            // Runs once for the type, before the first instance is created or any static member is
            // used.
            Control.Init(typeof(LOADRTS).TypeHandle);
        }
    }
    
    internal class Module
    {
        
        /// <summary>
        /// Because SetLastError is true, Marshal.GetLastWin32Error can read the native error code
        /// after a call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBCRW64.DLL" ,
             EntryPoint="CleanUpSessData",
             CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl,
             SetLastError=true)]
        public static extern int CleanUpSessData(long sessionId);
    }
