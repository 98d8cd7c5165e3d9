/*
 * Exposes two callable entry points that share one pattern. Each creates a zeroed local-storage
 * struct, enters the run unit with ProgramEnter and runs one perform step. ProgramExit is then
 * called in a finally before the struct's result code is returned. bp only sets that code to 0.
 * MFU_MAN_GETTESTDATA also reads the session user data stored under "mfu.testdata", casts it to
 * MFUTestData and hands it out through its out parameter, again with code 0. The instance holds no
 * state of its own besides the runtime's object control.
 */
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace QuabeVex.COBOL.QUADARO.@internal
{
    #region Program quadaro_api_man

    [global::QuabeVex.COBOL.Info.CallableAttribute()]
    [global::QuabeVex.COBOL.Info.SettingsAttribute(49155,7172,0)]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class quadaro_api_man : global::QuabeVex.COBOL.Program.IObjectControl 
    {
        #region Region for fields

        #region Field _MF_control

        /// <summary>
        /// Runtime object-control slot, read and written only through the _MF_CONTROL property that
        /// IObjectControl requires.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
        #endregion

        #endregion

        #region Property for ObjectControl
        /// <summary>
        /// Used by the .Net infrastructure.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        #endregion
        #region Program Section

        #region Program section

        /// <summary>
        /// Body of MFU_MAN_GETTESTDATA: fetches the object the session holds under "mfu.testdata"
        /// into the caller's local storage and sets the result code to 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Initializing Working Storage and Local Storage
            object userData = null;

            // "INVOKE" - file: API/quadaro_api_man.cbl:(225,7)
            userData = global::QuabeVex.COBOL.Runtime.SessionAPI.CBL_MANAGED_SESSION_GET_USERDATA("mfu.testdata");
            // A plain C# cast: null user data gives a null td, while an object of another type
            // throws InvalidCastException. That exception leaves the entry point after its finally
            // has run ProgramExit.
            _MF_LCDATA.td = (global::QuabeVex.COBOL.QUADARO.MFUTestData)userData;

            // "MOVE" - file: API/quadaro_api_man.cbl:(226,7)
            _MF_LCDATA._MF_RETTEMP = (global::System.Int64)0;
            return true;
        }

        #endregion

        #region Program section

        /// <summary>
        /// Body of bp: clears the result code to 0 and does nothing else.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1267_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // "MOVE" - file: API/quadaro_api_man.cbl:(220,7)
            _MF_LCDATA._MF_RETTEMP = (global::System.Int64)0;
            return true;
        }

        #endregion

        #endregion

        #region Local Storage for program quadaro_api_man

        /// <summary>
        /// Per-call local storage, passed by ref so each step writes into its entry point's own
        /// instance. A fresh default per call means td starts null and the code 0, so nothing
        /// carries over between calls.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Filled only by the GETTESTDATA step; bp leaves it null.
            /// </summary>
            public global::QuabeVex.COBOL.QUADARO.MFUTestData td;
            public global::System.Int64 _MF_RETTEMP;

        }
        #endregion

        #region Externalized attributes
        /// <summary>
        /// Main entry-point for module <c>quadaro_api_man</c>.
        /// </summary>

        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public global::System.Int64 bp()
        {

            // Local Storage and WS-BLOCK initialization
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);

            // Declared before the try so the finally can use it; if ProgramEnter itself throws,
            // ProgramExit receives this default value.
            global::QuabeVex.COBOL.Program.RunUnitThread RunUnitThread_7172 = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                RunUnitThread_7172 = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // The reset method has an empty body here, so the zeroed local storage stays as it
                // is.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);

                // The step's boolean is tested but has no effect; what matters is the code it
                // stored in _MF_RETTEMP.
                if (this._MF_PERFORM_1267_2(ref _MF_LCDATA))
                {

                }
            }
            finally
            {
                // Runs even when the step throws, so every successful ProgramEnter is matched by
                // one ProgramExit.
                global::QuabeVex.COBOL.Program.Control.ProgramExit(RunUnitThread_7172);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Entry-point for module <c>quadaro_api_man</c>.
        /// </summary>

        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public global::System.Int64 MFU_MAN_GETTESTDATA(out global::QuabeVex.COBOL.QUADARO.MFUTestData td)
        {

            // Local Storage and WS-BLOCK initialization
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);

            global::QuabeVex.COBOL.Program.RunUnitThread RunUnitThread_7172 = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                RunUnitThread_7172 = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000004F3(ref _MF_LCDATA);

                // Fills _MF_LCDATA.td from session storage while inside the run unit; td itself is
                // assigned only after the try/finally completes normally.
                if (this._MF_PERFORM_1267_1(ref _MF_LCDATA))
                {

                }
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(RunUnitThread_7172);
            }

            // Passes the object found in session storage, possibly null, to the caller; the code
            // returned with it is 0.
            td = (global::QuabeVex.COBOL.QUADARO.MFUTestData)_MF_LCDATA.td;
            return _MF_LCDATA._MF_RETTEMP;
        }

        #endregion
        // ---------------------------------------------------------------------
        // Used to reset WORKING-STORAGE and LOCAL-STORAGE.
        // ---------------------------------------------------------------------
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_000004F3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
        }

        // ---------------------------------------------------------------------
        // CANCEL indicates that the next call to the same entrypoint should
        // be processed as if the data was never initialized. All Level-78
        // declarations are still set to their original values.
        // ---------------------------------------------------------------------
        /// <summary>
        /// Part of the .Net infrastructure.
        /// </summary>
        public void _MF_CANCEL()
        {
        }

        /// <summary>
        /// Program Constructor.
        /// </summary>
        public quadaro_api_man()
        {
        }
        #region Static constructor
        static quadaro_api_man()
        {
            #region Repository
            // Registers the type with the runtime once, before the first instance is made or a
            // static member is used.
            global::QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_api_man).TypeHandle);
            #endregion
        }

        #endregion
    }

    #endregion

}

#pragma warning restore 1591
