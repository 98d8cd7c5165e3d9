/*
 * Exposes four callable entry points, and each one works the same way: it enters the run unit with
 * ProgramEnter, allocates a 4120-byte local block, runs the shared initializer, copies its
 * arguments into a per-call _MF_LCTYPE_1 struct, runs one _MF_PERFORM routine and returns that
 * struct's _MF_RETTEMP. ProgramExit sits in a finally block, so the run unit is left even when a
 * step throws. The fields debugState, debugTimeout and debugResult keep their values between
 * calls. In the code here, the start, stop and wait-poll entries return 0, and btl returns the
 * current debugResult.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using static QuabeVex.COBOL.Program.Control;
    
    [CallableAttribute()]
    [SettingsAttribute(49155, 7172, 0)]
    [CharsetAttribute("ASCII")]
    public partial class quadaro_debugstart : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// debugState, debugTimeout and debugResult get the values 0, 50 and 0 only when
        /// _MF_FIRST_TIME_1 is 0 at initialization.
        /// </summary>
        private int debugState;
        
        private int debugTimeout;
        
        /// <summary>
        /// It is internal rather than private, so any code in the assembly can set it, and btl
        /// hands back whatever it holds.
        /// </summary>
        internal long debugResult;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        
        /// <summary>
        /// A value of 0 means the instance fields still need their starting values;
        /// _MF_INITDAT_00133FFA sets it to 1 and _MF_CANCEL puts it back to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            set
            {
                this._MF_control = value;
            }
        }
        
        /// <summary>
        /// Records the array and index of e and the length t in the local struct, then runs
        /// _MF_PERFORM_1261562_4, which yields debugResult.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long btl(QuabeVex.COBOL.Program.Reference e, int t)
        {
            _MF_LCTYPE_1 localData = default;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = null;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // ProgramEnter must run first because the allocation takes the thread it returns.
                localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD, 4120);
                // Initialization runs before the arguments are copied, so the external data is
                // bound on every call while the defaults apply only on the first call.
                _MF_INITDAT_00133FFA(ref localData);
                QuabeVex.COBOL.Program.Reference _MF_USAGEARG = e;
                localData.argBytes = _MF_USAGEARG.Bytes;
                localData.argOffset = _MF_USAGEARG.Index;
                localData.recordBytes = null;
                localData.recordOffset = 0;
                localData.argLength = t;
                this._MF_PERFORM_1261562_4(ref localData);
            }
            finally
            {
                // _MF_THREAD is still null here if ProgramEnter itself threw.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
            // The perform routines write _MF_RETTEMP through a ref to this local struct, so their
            // result is visible here after exit.
            return localData._MF_RETTEMP;
        }
        
        /// <summary>
        /// Stores e in waitPollValue with both reference fields cleared; _MF_PERFORM_1261562_3
        /// returns 0 for any e.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long quadaro_debugwaitpoll(int e)
        {
            _MF_LCTYPE_1 localData = default;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = null;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD, 4120);
                _MF_INITDAT_00133FFA(ref localData);
                localData.argBytes = null;
                localData.argOffset = 0;
                localData.recordBytes = null;
                localData.recordOffset = 0;
                localData.waitPollValue = e;
                this._MF_PERFORM_1261562_3(ref localData);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
            return localData._MF_RETTEMP;
        }
        
        /// <summary>
        /// Binds e as the record buffer with length t; the result is 0 for any input.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long quadaro_start_live_record(QuabeVex.COBOL.Program.Reference e, uint t)
        {
            _MF_LCTYPE_1 localData = default;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = null;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD, 4120);
                _MF_INITDAT_00133FFA(ref localData);
                localData.argBytes = null;
                localData.argOffset = 0;
                QuabeVex.COBOL.Program.Reference _MF_USAGEARG = e;
                localData.recordBytes = _MF_USAGEARG.Bytes;
                localData.recordOffset = _MF_USAGEARG.Index;
                localData.recordLength = t;
                this._MF_PERFORM_1261562_2(ref localData);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
            return localData._MF_RETTEMP;
        }
        
        /// <summary>
        /// Uses the same argument setup as quadaro_start_live_record but runs
        /// _MF_PERFORM_1261562_1, and it also returns 0.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long quadaro_stop_live_record(QuabeVex.COBOL.Program.Reference e, uint t)
        {
            _MF_LCTYPE_1 localData = default;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = null;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD, 4120);
                _MF_INITDAT_00133FFA(ref localData);
                localData.argBytes = null;
                localData.argOffset = 0;
                QuabeVex.COBOL.Program.Reference _MF_USAGEARG = e;
                localData.recordBytes = _MF_USAGEARG.Bytes;
                localData.recordOffset = _MF_USAGEARG.Index;
                localData.recordLength = t;
                this._MF_PERFORM_1261562_1(ref localData);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
            return localData._MF_RETTEMP;
        }
        
        /// <summary>
        /// Each _MF_PERFORM routine writes its result into the caller's struct and returns true,
        /// and the callers ignore that bool.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Wait-poll has no debugger session to wait for here and reports zero.
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        /// <summary>
        /// Tests the byte 1543 positions past _MF_ADDO against ASCII 'y' (121) and then 'Y' (89),
        /// so either case counts as yes and any other byte does not; the array must reach index
        /// _MF_ADDO + 1543 or the read throws.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsFlagYes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_cnd = (_MF_ADDR[_MF_ADDO + 1543] == 121);
            if (!_MF_cnd)
            {
                _MF_cnd = (_MF_ADDR[_MF_ADDO + 1543] == 89);
            }
            return _MF_cnd;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // debugResult is 0 after the first initialization, and calling _MF_CANCEL and then any
            // entry point sets it back to 0.
            _MF_LCDATA._MF_RETTEMP = this.debugResult;
            return true;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Because of this guard, a second btl call sees whatever debugResult holds and does
            // not reset it to 0.
            if ((_MF_FIRST_TIME_1 == 0))
            {
                _MF_FIRST_TIME_1 = 1;
                this.debugState = 0;
                this.debugTimeout = 50;
                this.debugResult = 0;
            }
            // The item is looked up by name on every call, and its array and index are stored in
            // the struct, not in the instance.
            QuabeVex.COBOL.Program.Reference _MF_data = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.testResultsBytes = _MF_data.Bytes;
            _MF_LCDATA.testResultsOffset = _MF_data.Index;
        }
        
        /// <summary>
        /// Registers the type handle with Control.Init once, before any instance is created or
        /// static member used.
        /// </summary>
        static quadaro_debugstart()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_debugstart).TypeHandle);
        }
        /// <summary>
        /// Clears only the first-time flag, so the fields keep their values until the next entry
        /// call's initializer sets them to 0, 50 and 0.
        /// </summary>
        public void _MF_CANCEL()
        {
            _MF_FIRST_TIME_1 = 0;
        }
        
        /// <summary>
        /// Carries per-call working data by ref through the initializer and a perform; fields an
        /// entry does not use stay null or 0.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] testResultsBytes;
            public int testResultsOffset;
            public byte[] argBytes;
            public int argOffset;
            public int argLength;
            public int waitPollValue;
            public byte[] recordBytes;
            public int recordOffset;
            public uint recordLength;
            public byte[] _MF_LCBLOCK;
            public long _MF_RETTEMP;
        }
    }
}
