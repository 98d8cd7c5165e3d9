/*
 * Registers a cleanup hook and, when the run unit ends, frees native session data. The first call
 * to b registers ILGRTS_HOOK as an exit procedure through CBL_EXIT_PROC. When the run unit calls
 * that hook, it reads the current session id and passes it to CleanUpSessData in ODBCRW32.DLL.
 * Both entry points share the 8-byte working block, the Inited flag, the session id and
 * returnCode. Each entry point runs _MF_INITDAT_00000004 before its paragraph, inside a
 * ProgramEnter/ProgramExit pair.
 */
#pragma warning disable 0162
namespace QuabeVex.COBOL.Sql.VLoadrts
{
    #region COBOL Source File - sqlVLoadrts.cbl
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    [QuabeVex.COBOL.Info.Settings(16387, 3076, 0)]
    [QuabeVex.COBOL.Info.Callable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001")]
    public class LOADRTS : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Becomes 1 once registration has been attempted, so later calls to b do not register the
        /// hook again; only the first-time branch of _MF_INITDAT_00000004 resets it to 0.
        /// </summary>
        private byte Inited_00000429;
        private long SessId_00000492;
        /// <summary>
        /// Both entry points return this: the CBL_EXIT_PROC result from b, and the CleanUpSessData
        /// result from the hook.
        /// </summary>
        internal int returnCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [System.Runtime.CompilerServices.SpecialName]
        internal void _MF_DUMMY() { }


        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_4_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] block = _MF_WSBLOCK;
            // The id is read when the hook runs, so cleanup targets the session that is current at
            // run-unit exit.
            SessId_00000492 = QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
            try
            {
                // The finally block is empty, so an exception from the native call passes to
                // ILGRTS_HOOK, whose own finally still calls ProgramExit.
                returnCode = Module.CleanUpSessData(SessId_00000492);
            }
            finally
            { }
            return true;
        }
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_4_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] block = _MF_WSBLOCK;
            if (0 == Inited_00000429)
            {
                // Stores the handle of this instance's ILGRTS-HOOK entry in bytes 1 to 4, where
                // the run unit reads the callback.
                QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer32Handle("ILGRTS-HOOK", this), block, 1);
                // paragraph is used as callback
                block[0] = (byte)3;
                block[5] = (byte)127;
                // Passes byte 0 by reference and a view of bytes 1 to 5 as the parameter.
                returnCode = QuabeVex.COBOL.Runtime.RunUnitAPI.CBL_EXIT_PROC(ref block[0], new QuabeVex.COBOL.Program.Reference(block, 1, 5, -1744830464));
                // Set whatever CBL_EXIT_PROC returned; the caller sees that status only through
                // returnCode.
                Inited_00000429 = (byte)1;
            }
            return true;
        }


        // PROGRAM-ID: LOADRTS

        [QuabeVex.COBOL.Info.Callable]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "WigL")]
        public int b(long WigL)
        {
            _MF_LCTYPE_1 z_MF_LCDATA = default(_MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;

            try
            {
                _MF_thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00000004(ref z_MF_LCDATA);
                z_MF_LCDATA.WigL = WigL;
                if (! _MF_PERFORM_4_2 (ref z_MF_LCDATA) ) {
                    ;
                }
            }
            finally
            {
                // Runs even if initialisation or registration throws, so every successful
                // ProgramEnter is paired with an exit.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return returnCode;
        }

        // PROGRAM-ID: ILGRTS-HOOK

        /// <summary>Exit procedure registered with the run unit. It calls the native
        /// cleanup routine for the current session.</summary>
        [QuabeVex.COBOL.Info.Callable]
        public int ILGRTS_HOOK()
        {
            _MF_LCTYPE_1 z_MF_LCDATA = default(_MF_LCTYPE_1);
            QuabeVex.COBOL.Program.RunUnitThread _MF_thread = null;

            try
            {
                _MF_thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00000004(ref z_MF_LCDATA);
                if (! _MF_PERFORM_4_1 (ref z_MF_LCDATA) ) {
                    ;
                }
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
            }
            return returnCode;
        }
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public long WigL;
        }


        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] block = _MF_WSBLOCK;

            // True after construction and after each _MF_CANCEL, so a cancelled program refills
            // the block and clears the flag, and its next b call registers again.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Fills all 8 bytes with ASCII spaces before byte 5 is overwritten.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(block, 0, (byte)32, 8);
                block[5] = (byte)65;
                Inited_00000429 = (byte)0;
                SessId_00000492 = (long)0;
                returnCode = 0;
            }

        }

        /// <summary>
        /// Clears only the first-time flag; the reset happens lazily on the next entry.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public LOADRTS()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[8];
        }
        static LOADRTS()
        {
            // Registers the type with the runtime control before any instance is used.
            QuabeVex.COBOL.Program.Control.Init(typeof(QuabeVex.COBOL.Sql.VLoadrts.LOADRTS).TypeHandle);
            for (; ; )
            {
                return;
            }

        }
    }
    #endregion
    internal class Module
    {
        /// <summary>
        /// With SetLastError, Marshal.GetLastWin32Error reports the Win32 error code left by this
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ODBCRW32.DLL", EntryPoint = "CleanUpSessData", SetLastError = true)]
        public static extern int CleanUpSessData(long sessionId);
    }
}
#pragma warning restore 0162
