/*
 * Provides two callable entry points, main and quadaro_minproc_cpandcall, that each fill a
 * per-call linkage struct and run one perform routine against it. main stores the caller's two
 * byte buffers with their offsets and a length, while quadaro_minproc_cpandcall stores the bytes
 * and index of a single Reference. Both first call _MF_INITDAT, which zeroes long_1 only on the
 * first entry after construction or _MF_CANCEL, and on every entry binds the MFU-TEST-RESULTS
 * external block into the struct. Each entry wraps its work in ProgramEnter and ProgramExit and
 * returns the struct's _MF_RETTEMP.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using QuabeVex.COBOL.Program;

    [QuabeVex.COBOL.Info.SettingsAttribute(49155, 7172, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.CallableAttribute()]
    public partial class quadaro_minproc_runner : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Instance state that outlives single calls; it is reset to 0 only when _MF_FIRST_TIME_1
        /// is 0.
        /// </summary>
        internal System.Int64 long_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

        /// <summary>
        /// First-entry flag: 0 after the constructor or _MF_CANCEL, and set to 1 by the first
        /// _MF_INITDAT call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _MF_FIRST_TIME_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            get
            {
                return _MF_control;
            }

            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            set
            {
                _MF_control = value;
            }

        }

        /// <summary>
        /// Stores the arguments in the linkage struct and runs _MF_PERFORM_1270235_2; the by_ref
        /// and ref_mod pairs are a buffer plus a start offset, as the Reference pairs are in the
        /// other entry point.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long main(byte[] by_ref_1, int ref_mod_1, int ref_len_1, byte[] by_ref_2, int ref_mod_2)
        {
            // A fresh struct per call, so two entries never share linkage values.
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = default;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Must follow ProgramEnter and come before the linkage fields are set, because it
                // also writes by_ref_3 and int_2 into the struct.
                _MF_INITDAT(ref _MF_LCDATA);
                // Clears the linkage slot used by quadaro_minproc_cpandcall, so this entry point
                // does not see a reference left by an earlier call.
                _MF_LCDATA.reference_2 = null;
                _MF_LCDATA.int_1 = 0;
                _MF_LCDATA.by_ref_1 = by_ref_1;
                _MF_LCDATA.ref_mod_1 = ref_mod_1;
                _MF_LCDATA.ref_len_1 = ref_len_1;
                _MF_LCDATA.by_ref_2 = by_ref_2;
                _MF_LCDATA.ref_mod_2 = ref_mod_2;
                // The perform result is not used; main's result comes only from _MF_RETTEMP.
                if (!_MF_PERFORM_1270235_2(ref _MF_LCDATA))
                {
                }

            }
            finally
            {
                // Runs even when the perform throws, so every ProgramEnter is paired with a
                // ProgramExit.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }

            // Read after the finally block; it stays 0 from the default struct unless the perform
            // routine stores a value.
            return _MF_LCDATA._MF_RETTEMP;
        }

        [QuabeVex.COBOL.Info.CallableAttribute()]
        public long quadaro_minproc_cpandcall(QuabeVex.COBOL.Program.Reference reference_1)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD = default;
            try
            {
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT(ref _MF_LCDATA);
                // Unpacks the Reference into bytes plus index, the same buffer-and-offset form the
                // struct uses for the external block.
                QuabeVex.COBOL.Program.Reference reference_2 = reference_1;
                _MF_LCDATA.reference_2 = reference_2.Bytes;
                _MF_LCDATA.int_1 = reference_2.Index;
                _MF_PERFORM_1270235_1(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        // Initialize data
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_INITDAT(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Only the first entry after construction or _MF_CANCEL resets long_1; later entries
            // keep its value.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                long_1 = 0L;
            }

            // Runs on every entry, so each call's struct gets the current binding of the external
            // block.
            QuabeVex.COBOL.Program.Reference reference_1 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.by_ref_3 = reference_1.Bytes;
            _MF_LCDATA.int_2 = reference_1.Index;
        }

        // Canml
        public void _MF_CANCEL()
        {
            // Re-arms the first-entry reset, so the next entry zeroes long_1 again.
            _MF_FIRST_TIME_1 = 0;
        }

        // Program entry/constructor
        public quadaro_minproc_runner()
        {
            _MF_FIRST_TIME_1 = 0;
        }

        // Static constructor
        static quadaro_minproc_runner()
        {
            // Runs once per type, before any instance is created or any entry point is called.
            QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_minproc_runner).TypeHandle);
        }

        /// <summary>
        /// Per-call linkage data; by_ref_3 and int_2 hold the external block, and the other pairs
        /// hold the caller's arguments.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public System.Byte[] by_ref_3;
            public System.Int32 int_2;
            public System.Byte[] reference_2;
            public System.Int32 int_1;
            public System.Byte[] by_ref_1;
            public System.Int32 ref_mod_1;
            public System.Int32 ref_len_1;
            public System.Byte[] by_ref_2;
            public System.Int32 ref_mod_2;
            public System.Int64 _MF_RETTEMP;
        }

    }
}
