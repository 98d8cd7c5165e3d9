/*
 * Provides callable entry points that set up and query shared test-case, description, globals and
 * test-results data areas, each bound by name as external data. Every public entry point runs the
 * same wrapper: enter the run unit, allocate a 72-byte local block, run the init routine, set or
 * clear the caller-supplied linkage, run one private step that leaves its result in _MF_RETTEMP,
 * and call ProgramExit in a finally block. The init routine resets the 2632-byte working storage
 * and statusCode once per instance, or again after _MF_CANCEL. It also rebinds the four external
 * areas on every call. statusCode is the numeric state kept across calls on one instance: the
 * date-time and mask steps set it, and several entry points return it. The Is… predicates each
 * test one byte or a short field at a fixed offset of a caller-given array, and some of them
 * address a 1024-entry table with a 77336-byte stride.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.QUADARO.@internal {
    [global::QuabeVex.COBOL.Info.Settings(49155, 7172, 0), global::QuabeVex.COBOL.Info.Charset("ASCII"), global::QuabeVex.COBOL.Info.Callable]
    public partial class quadaro_init: global::QuabeVex.COBOL.Program.IObjectControl {
        private int firstWorkValue;
        private int secondWorkValue;
        /// <summary>
        /// Instance-wide status that persists between calls. First-time init sets it to 0, the mask
        /// test clears it, and the date-time step stores CBL_DATETIME's return in it.
        /// quadaro_setup_pli, quadaro_finish_pli and quadaro_init_es return it, so they report
        /// whatever the last of those steps left.
        /// </summary>
        internal long statusCode;
        /// <summary>
        /// Backing store for the _MF_CONTROL property; the property passes the reference through
        /// unchanged in both directions.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
        /// <summary>
        /// Zero means the next entry must reset working storage. The init routine sets it to 1, and
        /// the constructor and _MF_CANCEL put it back to 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// Per-instance working storage of 2632 bytes, created by the constructor. The first-time
        /// init fills it with spaces and then writes 'n' into byte 0, the byte that
        /// mfinit_init_completed tests.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Shared read-only literal pool. Steps copy fixed slices from it (two-byte pairs at 0 and
        /// 2, four bytes at 16, eight bytes at 20, two bytes at 28). Predicates compare against
        /// slices from 4, 222, 223, 225, 228, 230 and 234, so every one of these offsets must match
        /// the pool's layout.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        /// <summary>
        /// Exposes the runtime control object required by IObjectControl; the getter and setter add
        /// no checks.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            } }
        /// <summary>
        /// Writes the caller's return code, set by MFU_SET_TESTCASE_RETC, as a native-order 32-bit
        /// COMP-5 value at offset 2694 of the MFU-GLOBALS area, then returns 0. The four bytes at
        /// 2694-2697 lie well inside the 268318 bytes requested for that area.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LCDATA.returnCode, _MF_LCDATA.globalsBytes, 2694 + _MF_LCDATA.globalsIndex);
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        /// <summary>
        /// Copies exactly 128 bytes from the caller's buffer into the shared
        /// MFU-MD-TESTCASE-DESCRIPTION area, which is the length requested for it at bind time. If
        /// fewer than 128 bytes remain after the caller's index, Buffer.BlockCopy throws
        /// ArgumentException before copying, and the exception leaves through the entry point's
        /// finally.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.descriptionSourceBytes, _MF_LCDATA.descriptionSourceIndex, _MF_LCDATA.descriptionBytes, _MF_LCDATA.descriptionIndex, 128);
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        /// <summary>
        /// Copies the 31-byte MFU-MD-TESTCASE area out to the caller's buffer at its index. The
        /// target must have room for 31 bytes, or Buffer.BlockCopy throws without writing anything.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.testcaseBytes, _MF_LCDATA.testcaseIndex, _MF_LCDATA.testcaseTargetBytes, _MF_LCDATA.testcaseTargetIndex, 31);
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        /// <summary>
        /// Cancels two named programs, so under COBOL CANCEL rules their next call starts from
        /// initial state. It then looks up procedure-pointer handles for four named routines,
        /// stores each with Comp5.Store64bit into the local block at offset 56, and returns the
        /// instance statusCode instead of a fixed 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Control.Cancel("cassub", this);
            global::QuabeVex.COBOL.Program.Control.Cancel("mvssplpb", this);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("casout64", this), _MF_LCDATA._MF_LCBLOCK, 56);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("cassub64", this), _MF_LCDATA._MF_LCBLOCK, 56);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("mvssplpb64", this), _MF_LCDATA._MF_LCBLOCK, 56);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("mvscatpb64", this), _MF_LCDATA._MF_LCBLOCK, 56);
            _MF_LCDATA._MF_RETTEMP = statusCode;
            return true;
        }
        /// <summary>
        /// Reruns the pointer-width detection, which rewrites the two-byte field at 1532 and the
        /// digit at 2898 in the results area for the current process, then returns 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            _MF_PERFORM_1534734_4(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        /// <summary>
        /// Returns 1 when working-storage byte 0 holds 'n' (ASCII 110) and 0 otherwise. The
        /// first-time init writes 'n' there, so a fresh instance, or one just reset by _MF_CANCEL,
        /// answers 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            if (_MF_ADDR[0] == 110) {
                _MF_LCDATA._MF_RETTEMP = 1L;
            }
            else {
                _MF_LCDATA._MF_RETTEMP = 0L;
            }
            return true;
        }
        /// <summary>
        /// Reports statusCode without changing any shared data; on a fresh instance this is the 0
        /// written by first-time init.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            _MF_LCDATA._MF_RETTEMP = statusCode;
            return true;
        }
        /// <summary>
        /// Blanks the one-byte indicator at offset 8457 of the results area with a space, then
        /// tests it for 'P' (ASCII 80) through IsPliSupportAvailable. It writes a console warning
        /// when that test is false and returns statusCode in either case.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1534734_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 8457, (byte)32, 1);
            if (!IsPliSupportAvailable(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex)) {
                global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine("WARNING: PL/I support not available for use");
            }
            _MF_LCDATA._MF_RETTEMP = statusCode;
            return true;
        }
        /// <summary>
        /// Chooses values from IntPtr.Size. With 4-byte pointers it copies literal bytes 0-1 to
        /// offset 1532 and writes '4' (52) to 2898; with any other size it copies literal bytes 2-3
        /// and writes '8' (56). Example: in a 64-bit process IntPtr.Size is 8, so 1532 receives the
        /// pair that IsBitism64 matches and 2898 becomes 56, which makes IsPointerSize64 true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1534734_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            if (global::System.IntPtr.Size == 4) {
                Buffer.BlockCopy(_MF_LITBLOCK, 0, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 1532, 2);
                _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 2898)] = 52;
            }
            else {
                Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 1532, 2);
                _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 2898)] = 56;
            }
        }
        /// <summary>
        /// Writes 'n' (ASCII 110) to offset 1546 of the results area, so IsFlag1546Set returns
        /// false afterwards because it accepts only 'y' or 'Y'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1534734_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1546)] = 110;
        }
        /// <summary>
        /// Tests whether every bit of a four-byte literal mask is also set in four bytes of the
        /// local block. The mask goes to bytes 48-51 and the value under test is copied from 22-25
        /// to 40-43. The mask is saved as a big-endian uint and ANDed byte by byte with the test
        /// value; offset 1545 of the results area becomes 'y' only if the AND left the mask
        /// unchanged. Example: mask 00 00 00 03 against 00 00 00 07 gives 3 &amp; 7 = 3, equal, so
        /// the flag is set. Against 00 00 00 01 it gives 1, so 1545 keeps its old value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1534734_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 48, _MF_LITBLOCK, 16, 4);
            // Copies in place within the same local block; source bytes 22-25 and target bytes
            // 40-43 do not overlap, so the order of the copy does not matter.
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 22, _MF_LCDATA._MF_LCBLOCK, 40, 4);
            ref _MF_LCTYPE_1 localData = ref _MF_LCDATA;
            byte[] bytes;
            var _MF_TEMP_1 = _MF_LCDATA._MF_LCBLOCK;
            // Builds the mask big-endian, so bytes 01 02 03 04 give 0x01020304. The uint
            // arithmetic keeps a leading byte of 0x80 or more from producing a negative value.
            localData.savedMask = ((((((uint)(_MF_TEMP_1[48]) << 8) + _MF_TEMP_1[49]) << 8) + _MF_TEMP_1[50]) << 8) + _MF_TEMP_1[51];
            int _MF_SUB_1 = 0;
            int _MF_COM_1 = 4;
            // Runs for _MF_SUB_1 = 0, 1, 2, 3, replacing byte 48+i with (byte 48+i AND byte 40+i).
            // Bytes 40-43 are only read.
            while (_MF_COM_1 > _MF_SUB_1) {
                byte[] block = _MF_LCDATA._MF_LCBLOCK;
                int position = 48 + _MF_SUB_1;
                bytes = block;
                block[position] = ((byte)(((uint)(bytes[position]) & (uint)(_MF_LCDATA._MF_LCBLOCK[40 + _MF_SUB_1]))));
                _MF_SUB_1 = 1 + _MF_SUB_1;
            }
            // Cleared whatever the outcome of the comparison below, so a later quadaro_finish_pli
            // on this instance reports 0 after this test.
            statusCode = 0L;
            _MF_TEMP_1 = _MF_LCDATA._MF_LCBLOCK;
            // Rebuilds the ANDed bytes with int arithmetic. In the default unchecked context a
            // leading byte of 0x80 or more wraps to a negative int, and the (int) cast on
            // savedMask wraps the same way, so identical bit patterns still compare equal.
            if (((((((_MF_TEMP_1[48]) << 8) + _MF_TEMP_1[49]) << 8) + _MF_TEMP_1[50]) << 8) + _MF_TEMP_1[51] == (int)_MF_LCDATA.savedMask) {
                _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1545)] = 121;
            }
        }
        /// <summary>
        /// Fills the 17-byte date-time field at offset 1490 of the results area through
        /// CBL_DATETIME with function 0. It keeps the call's return in statusCode and writes a
        /// warning for any nonzero value. The literal copies and zeroing that follow run in either
        /// case, so bytes 1507-1523 are initialised even when the call fails.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1534734_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            _MF_LCDATA.dateTimeFunction = 0U;
            // The Reference spans exactly bytes 1490-1506, which ends immediately before the run
            // written below starting at 1507.
            statusCode = global::QuabeVex.COBOL.Runtime.DateTimeAPI.CBL_DATETIME(_MF_LCDATA.dateTimeFunction, new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.resultsBytes, (_MF_LCDATA.resultsIndex + 1490), 17, -1744830464));
            if (statusCode != 0L) {
                global::QuabeVex.COBOL.Program.ConsoleIO.WriteLine("WARNING: CBL_DATETIME failed on init");
            }
            // Bytes 1507-1523 are written as one contiguous 17-byte run: eight literal bytes, two
            // literal bytes, five zero bytes at 1517-1521, then the same two-byte literal again at
            // 1522-1523.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 1507, _MF_LITBLOCK, 20, 8);
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 1515, _MF_LITBLOCK, 28, 2);
            _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1517)] = 0;
            _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1518)] = 0;
            _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1519)] = 0;
            _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1520)] = 0;
            _MF_LCDATA.resultsBytes[(_MF_LCDATA.resultsIndex + 1521)] = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 1522, _MF_LITBLOCK, 28, 2);
        }
        /// <summary>
        /// Stores the caller's value in initOption before running step 16, so that step can read it
        /// from the local data. The result is whatever _MF_RETTEMP holds afterwards, which stays at
        /// the struct default of 0 unless the step sets it.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long beu(uint e) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                // ProgramEnter comes first because its run-unit thread is what
                // AllocateLocalStorage draws the 72-byte local block from and what ProgramExit
                // receives in finally. If ProgramEnter itself throws, ProgramExit still runs with
                // the default value.
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                // Must run before any step. On the instance's first entry it resets working
                // storage, and on every entry it binds the four external areas that the steps
                // address by fixed offsets.
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                // This entry point receives no buffer, so both caller-linkage pairs are cleared.
                // Only MFU_GET_TESTCASE and MFU_SET_TESTCASE_DESCRIPTION fill one of them.
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_LCDATA.initOption = e;
                if (_MF_PERFORM_1534734_16(ref _MF_LCDATA)) {
                }
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            // Read after the finally block, so an exception thrown by a step skips this return and
            // propagates to the caller once ProgramExit has run.
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Runs the PL/I availability check under the standard wrapper and returns the statusCode
        /// that step reports; a failed check produces only a console warning, not a different
        /// result.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long quadaro_setup_pli() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_15(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Returns the current statusCode through step 14. Beyond the per-call init and binding it
        /// changes nothing, so two calls in a row return the same value.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long quadaro_finish_pli() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_14(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Runs step 13 under the standard enter, init and exit wrapper and returns what that step
        /// leaves in _MF_RETTEMP, or 0 from the struct default.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long mfinit_apimode() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_13(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Because the init routine runs before the test, the first call on a fresh instance writes
        /// the 'n' it then reads and so returns 1.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long mfinit_init_completed() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_12(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Recomputes the pointer-width fields in the results area for the running process, which
        /// is useful after the area has been overwritten, and returns 0.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long quadaro_init_bitism_reset() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_11(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Cancels the named helper programs and collects procedure-pointer handles through step
        /// 10, returning statusCode so a prior date-time failure stays visible.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long quadaro_init_es() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_10(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Binds the caller's Reference (its byte array and start index) as the copy target, so
        /// step 9 writes the 31-byte test-case area into it. The Reference's own length is not
        /// consulted.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long MFU_GET_TESTCASE(global::QuabeVex.COBOL.Program.Reference e) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Reference reference = e;
                _MF_LCDATA.testcaseTargetBytes = reference.Bytes;
                _MF_LCDATA.testcaseTargetIndex = reference.Index;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_PERFORM_1534734_9(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Binds the caller's Reference as the copy source for step 8, which reads a fixed 128
        /// bytes from its index whatever length the caller's data has.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long MFU_SET_TESTCASE_DESCRIPTION(global::QuabeVex.COBOL.Program.Reference e) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                global::QuabeVex.COBOL.Program.Reference reference = e;
                _MF_LCDATA.descriptionSourceBytes = reference.Bytes;
                _MF_LCDATA.descriptionSourceIndex = reference.Index;
                _MF_PERFORM_1534734_8(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Passes the signed return code through local data to step 7, which writes it into
        /// MFU-GLOBALS; the entry point itself returns 0.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable]
        public long MFU_SET_TESTCASE_RETC(int e) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            global::QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try {
                _MF_RUTHREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTHREAD, 72);
                _MF_INITDAT_00176B0E(ref _MF_LCDATA);
                _MF_LCDATA.testcaseTargetBytes = null;
                _MF_LCDATA.testcaseTargetIndex = 0;
                _MF_LCDATA.descriptionSourceBytes = null;
                _MF_LCDATA.descriptionSourceIndex = 0;
                _MF_LCDATA.returnCode = e;
                _MF_PERFORM_1534734_7(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        /// <summary>
        /// Tests offset 80 for lowercase 'y' (ASCII 121) only; unlike the two-case flag tests
        /// below, an uppercase 'Y' gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag80Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 80)] == 121);
        }
        /// <summary>
        /// True when offset 1528 holds 'y' (121) or 'Y' (89); any other byte, including a space or
        /// zero, gives false. The lowercase test runs first and the uppercase test only if it
        /// fails.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1528Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1528)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1528)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// True when the two bytes at 1532 equal literal bytes 0-1, the pair written by the
        /// pointer-width step when IntPtr.Size is 4.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsBitism32(byte[] _MF_ADDR, int _MF_ADDO) {
            return (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 1532, _MF_LITBLOCK, 0, 2) == 0);
        }
        /// <summary>
        /// Matches literal bytes 2-3, the pair the pointer-width step writes when IntPtr.Size is
        /// not 4, so after that step exactly one of IsBitism32 and IsBitism64 holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsBitism64(byte[] _MF_ADDR, int _MF_ADDO) {
            return (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 1532, _MF_LITBLOCK, 2, 2) == 0);
        }
        /// <summary>
        /// Accepts five codes at offset 1534: 'y', 'Y', 'd', 'D' and lowercase 'c' (121, 89, 100,
        /// 68, 99). Uppercase 'C' is not among them. The checks run in that order and stop at the
        /// first match.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1534Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1534)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1534)] == 89);
                if (!(_MF_RET)) {
                    _MF_RET = (_MF_ADDR[(_MF_ADDO + 1534)] == 100);
                    if (!(_MF_RET)) {
                        _MF_RET = (_MF_ADDR[(_MF_ADDO + 1534)] == 68);
                        if (!(_MF_RET)) {
                            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1534)] == 99);
                        }
                    }
                }
            }
            return _MF_RET;
        }
        /// <summary>
        /// Offsets 1535-1565 are a run of one-byte flags, each with its own helper applying the
        /// same 'y' or 'Y' rule. The exception is 1539, which has a blank test instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1535Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1535)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1535)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1536Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1536)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1536)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1537Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1537)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1537)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1538Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1538)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1538)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// True only for a space (ASCII 32); a zero byte or any printable character counts as not
        /// blank.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1539Blank(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1539)] == 32);
        }
        /// <summary>
        /// Same two-case rule at 1540. Flags 1540-1565 continue the run without gaps.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1540Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1540)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1540)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1541Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1541)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1541)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1542Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1542)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1542)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1543Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1543)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1543)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1544Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1544)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1544)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Reads the byte that the mask test sets to 'y', so this returns true after a successful
        /// mask match. A failed match leaves the earlier value, which may also read true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1545Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1545)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1545)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Reads the byte that step 2 overwrites with 'n', after which this returns false until
        /// something writes 'y' or 'Y' again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1546Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1546)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1546)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1547Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1547)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1547)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1548Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1548)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1548)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1549Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1549)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1549)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1550Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1550)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1550)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1551Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1551)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1551)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1552Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1552)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1552)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1553Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1553)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1553)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1554Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1554)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1554)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1555Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1555)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1555)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1556Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1556)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1556)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1557Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1557)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1557)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1558Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1558)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1558)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1559Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1559)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1559)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1560Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1560)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1560)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1561Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1561)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1561)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1562Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1562)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1562)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1563Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1563)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1563)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1564Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1564)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1564)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1565Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1565)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1565)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Accepts only lowercase 'y' at 1566, ending the run of two-case flags.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1566Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1566)] == 121);
        }
        /// <summary>
        /// Accepts only uppercase 'Y' (89) at 1567, the reverse of the 1566 test above; a lowercase
        /// 'y' here gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1567Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1567)] == 89);
        }
        /// <summary>
        /// Space test for the byte at 1568, the same rule as the 1539 blank test.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1568Blank(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1568)] == 32);
        }
        /// <summary>
        /// True only for lowercase 'r' (ASCII 114) at 1571; 'R' does not match.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1571R(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1571)] == 114);
        }
        /// <summary>
        /// Offsets 1572-1577 are each tested for lowercase 'v' (ASCII 118) by separate helpers; an
        /// uppercase 'V' never matches.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1572V(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1572)] == 118);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1573V(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1573)] == 118);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1574V(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1574)] == 118);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1575V(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1575)] == 118);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1576V(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1576)] == 118);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1577V(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1577)] == 118);
        }
        /// <summary>
        /// Lowercase 'y' only, at 1578.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1578Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1578)] == 121);
        }
        /// <summary>
        /// Two-case rule at 1580; 1581 follows with the same rule.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1580Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1580)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1580)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1581Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1581)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1581)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Two-case flags at 1841 and 1842.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1841Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1841)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1841)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1842Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1842)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1842)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Space test for the byte at 1847.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField1847Blank(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1847)] == 32);
        }
        /// <summary>
        /// Two-case flags at 1848 and 1849.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1848Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1848)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1848)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag1849Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 1849)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 1849)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// True when offset 2898 holds '8' (ASCII 56), the digit the pointer-width step writes when
        /// IntPtr.Size is not 4. The other digit that step writes, '4', gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsPointerSize64(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 2898)] == 56);
        }
        /// <summary>
        /// Two-case flags at 3154 and 3155.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3154Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 3154)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 3154)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3155Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 3155)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 3155)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// True only when the byte at 3157 is the digit '2' (ASCII 50).
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField3157Two(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3157)] == 50);
        }
        /// <summary>
        /// Two-case flag at 3158.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3158Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 3158)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 3158)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Offsets 3160-3163 each accept lowercase 'y' only.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3160Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3160)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3161Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3161)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3162Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3162)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3163Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3163)] == 121);
        }
        /// <summary>
        /// Two-case flag at 3164, between single-case tests on either side.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3164Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 3164)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 3164)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Lowercase 'y' only, at 3165.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3165Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3165)] == 121);
        }
        /// <summary>
        /// Uppercase 'Y' only, at 3167; 3170 below uses the same uppercase-only rule.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3167Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3167)] == 89);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3170Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 3170)] == 89);
        }
        /// <summary>
        /// Lowercase 'y' only, at 6131.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag6131Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 6131)] == 121);
        }
        /// <summary>
        /// Lowercase 'y' only, at 6408, immediately before the 'u' test at 6409.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag6408Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 6408)] == 121);
        }
        /// <summary>
        /// True only for lowercase 'u' (ASCII 117) at 6409.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField6409U(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 6409)] == 117);
        }
        /// <summary>
        /// Lowercase 'y' only, at 6938.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag6938Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 6938)] == 121);
        }
        /// <summary>
        /// True only for lowercase 'l' (ASCII 108) at 7384.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField7384L(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 7384)] == 108);
        }
        /// <summary>
        /// Accepts the digits '1', '2' or '3' (49, 50, 51); '0', '4' or a space give false.
        /// Example: a byte of 50 fails the first comparison and passes the second.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsLevel7756InRange(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 7756)] == 49);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 7756)] == 50);
                if (!(_MF_RET)) {
                    _MF_RET = (_MF_ADDR[(_MF_ADDO + 7756)] == 51);
                }
            }
            return _MF_RET;
        }
        /// <summary>
        /// Offsets 8012 and 8013 each accept lowercase 'y' only.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8012Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8012)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8013Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8013)] == 121);
        }
        /// <summary>
        /// True only for lowercase 'n' (ASCII 110) at 8014.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField8014N(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8014)] == 110);
        }
        /// <summary>
        /// Two-case flags at 8015 and 8016.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8015Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8015)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8015)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8016Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8016)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8016)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Two-case flag at 8097.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8097Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8097)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8097)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Offsets 8178-8180 form a run of two-case flags.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8178Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8178)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8178)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8179Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8179)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8179)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8180Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8180)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8180)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Two-case flag at 8440; 8451 below follows the same rule.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8440Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8440)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8440)] == 89);
            }
            return _MF_RET;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8451Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RET;
            _MF_RET = (_MF_ADDR[(_MF_ADDO + 8451)] == 121);
            if (!(_MF_RET)) {
                _MF_RET = (_MF_ADDR[(_MF_ADDO + 8451)] == 89);
            }
            return _MF_RET;
        }
        /// <summary>
        /// Lowercase 'y' only, at 8456, immediately before the PL/I indicator.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8456Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8456)] == 121);
        }
        /// <summary>
        /// True only for 'P' (ASCII 80) at 8457. The PL/I setup step blanks this byte to a space
        /// just before calling this test.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsPliSupportAvailable(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8457)] == 80);
        }
        /// <summary>
        /// Offsets 8458-8461 each accept lowercase 'y' only.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8458Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8458)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8459Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8459)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8460Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8460)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8461Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8461)] == 121);
        }
        /// <summary>
        /// True only for lowercase 'a' (ASCII 97) at 8462.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsField8462A(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8462)] == 97);
        }
        /// <summary>
        /// Offsets 8463-8465 each accept lowercase 'y' only.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8463Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8463)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8464Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8464)] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8465Set(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8465)] == 121);
        }
        /// <summary>
        /// Table predicates from here on address one of 1024 entries spaced 77336 bytes apart: the
        /// field is at base offset + index * 77336. An index outside 0-1023 throws
        /// COBOLSubscriptOverflowException before any byte is read. Example: index 2 at base 8566
        /// reads from 8566 + 154672 = 163238.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryCode8566(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8566;
            index = _MF_SUB_1;
            // The index is zero-based, so 1024 is rejected. The last valid entry, 1023, starts at
            // 8566 + 79114728 = 79123294, which is within the 79365058 bytes requested for
            // MFU-TEST-RESULTS.
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // Compares this entry's field at 8566 with the literal slice starting at 222.
            return (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(bytes, baseOffset + (index * 77336), _MF_LITBLOCK, 222, 2, 1) == 0);
        }
        /// <summary>
        /// Tests the entry field at 8568 against the literal slice starting at 225.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryCode8568First(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8568;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(bytes, baseOffset + (index * 77336), _MF_LITBLOCK, 225, 3, 1) == 0);
        }
        /// <summary>
        /// Tests the same entry field at 8568 as the predicate above, but against the literal slice
        /// starting at 223. The two predicates are independent checks of one field.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryCode8568Second(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8568;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(bytes, baseOffset + (index * 77336), _MF_LITBLOCK, 223, 3, 2) == 0);
        }
        /// <summary>
        /// True only for the digit '1' (ASCII 49) at entry offset 8571.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntry8571One(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8571;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 49);
        }
        /// <summary>
        /// True only for the digit '6' (ASCII 54) at entry offset 8572.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntry8572Six(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8572;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 54);
        }
        /// <summary>
        /// Digit '1' test at entry offset 8574; 8575 below uses the same test.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntry8574One(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8574;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 49);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntry8575One(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8575;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 49);
        }
        /// <summary>
        /// Lowercase 'y' only, at entry offset 8576.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8576Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8576;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        /// <summary>
        /// Two-case 'y' or 'Y' test at entry offset 8577, computed once into position after the
        /// bounds check. The helpers for 8578-8588 and 12166-12167 repeat this shape.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8577Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8577;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8578Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8578;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8579Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8579;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8580Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8580;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8581Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8581;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        /// <summary>
        /// Two-case entry flag at 8583; the helpers for 8584-8588 continue the run.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8583Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8583;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8584Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8584;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8585Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8585;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8586Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8586;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8587Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8587;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag8588Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 8588;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        /// <summary>
        /// Two-case entry flags at 12166 and 12167.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag12166Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 12166;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag12167Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 12167;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            byte[] entryBytes;
            int position;
            bool result;
            position = (baseOffset + (index * 77336));
            entryBytes = bytes;
            result = (entryBytes[position] == 121);
            if (!(result)) {
                result = (entryBytes[position] == 89);
            }
            return result;
        }
        /// <summary>
        /// Lowercase 'y' only, at entry offset 12300.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag12300Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 12300;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        /// <summary>
        /// Entry offsets 76073-76075 each accept lowercase 'y' only.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag76073Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 76073;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag76074Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 76074;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag76075Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 76075;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        /// <summary>
        /// Measured from 8566, the lowest base these table predicates use, offset 85206 is byte
        /// 76640 of each 77336-byte entry. For index 1023 it lies at 79199934 of the results area.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag85206Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 85206;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag85207Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 85207;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        /// <summary>
        /// Compares the entry field at 85208 with the literal slice starting at 228.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryCode85208(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 85208;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(bytes, baseOffset + (index * 77336), _MF_LITBLOCK, 228, 2) == 0);
        }
        /// <summary>
        /// Measured from 8566, offset 85901 is byte 77335, the last byte of each entry. For index
        /// 1023 it is byte 79200629, the final byte of the table.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryFlag85901Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] bytes;
            int baseOffset;
            int index;
            bytes = _MF_ADDR;
            baseOffset = _MF_ADDO + 85901;
            index = _MF_SUB_1;
            if ((((index >= 1024) || (index < 0)))) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return (bytes[(baseOffset + (index * 77336))] == 121);
        }
        /// <summary>
        /// Tests the 255-byte working-storage field at 296, which ends at 550 inside the 2632-byte
        /// block. It tries three alternatives in order: the literal at 4 repeated across the whole
        /// field, the literal slice at 230, then the literal slice at 234. The first match ends the
        /// checks.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsWorkField296Default() {
            bool _MF_RET;
            _MF_RET = (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 296, _MF_LITBLOCK, 4, 255, 1) == 0);
            if (!(_MF_RET)) {
                _MF_RET = (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 296, _MF_LITBLOCK, 230, 255, 4) == 0);
                if (!(_MF_RET)) {
                    _MF_RET = (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 296, _MF_LITBLOCK, 234, 255, 1) == 0);
                }
            }
            return _MF_RET;
        }
        /// <summary>
        /// Runs at the start of every entry point. The reset block runs only while _MF_FIRST_TIME_1
        /// is 0, that is once per instance or after _MF_CANCEL. The external-area lookups run every
        /// time because each call gets new local data. The lengths requested (31, 128, 268318,
        /// 79365058 bytes) are the bounds that the steps' fixed offsets rely on.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00176B0E(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                // Set before the reset work, so later entries on this instance skip the block.
                _MF_FIRST_TIME_1 = 1;
                // Fills all 2632 bytes of working storage with spaces; byte 0 then becomes 'n',
                // the value mfinit_init_completed tests.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)32, 2632);
                _MF_ADDR[0] = 110;
                firstWorkValue = 0;
                secondWorkValue = 0;
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 2608, (byte)32, 20);
                statusCode = 0L;
            }
            // External data is shared by name within the run unit, so every caller binding
            // MFU-MD-TESTCASE sees the same 31 bytes. A write through one entry point is visible
            // to later calls.
            global::QuabeVex.COBOL.Program.Reference reference = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-MD-TESTCASE", 31, this);
            _MF_LCDATA.testcaseBytes = reference.Bytes;
            _MF_LCDATA.testcaseIndex = reference.Index;
            reference = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-MD-TESTCASE-DESCRIPTION", 128, this);
            _MF_LCDATA.descriptionBytes = reference.Bytes;
            _MF_LCDATA.descriptionIndex = reference.Index;
            reference = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
            _MF_LCDATA.globalsBytes = reference.Bytes;
            _MF_LCDATA.globalsIndex = reference.Index;
            reference = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.resultsBytes = reference.Bytes;
            _MF_LCDATA.resultsIndex = reference.Index;
        }
        /// <summary>
        /// Clears the first-time flag so the next entry re-blanks working storage and resets
        /// statusCode. The external areas and their contents are not touched here.
        /// </summary>
        public void _MF_CANCEL() {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        /// <summary>
        /// Only allocates the 2632-byte working storage. Nothing is bound or initialised until an
        /// entry point runs the init routine.
        /// </summary>
        public quadaro_init() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[2632];
        }
        /// <summary>
        /// Per-call state. Each entry point creates a new value, and the steps receive it by ref,
        /// so within one call they share one copy and nothing carries over to the next call. Each
        /// byte-array and index pair locates data inside a larger buffer rather than owning it.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            /// <summary>
            /// MFU-MD-TESTCASE area, 31 bytes from testcaseIndex.
            /// </summary>
            public byte[] testcaseBytes;
            public int testcaseIndex;
            /// <summary>
            /// MFU-MD-TESTCASE-DESCRIPTION area, 128 bytes from descriptionIndex.
            /// </summary>
            public byte[] descriptionBytes;
            public int descriptionIndex;
            /// <summary>
            /// MFU-GLOBALS area, 268318 bytes; the return-code step writes four bytes at offset
            /// 2694 of it.
            /// </summary>
            public byte[] globalsBytes;
            public int globalsIndex;
            /// <summary>
            /// MFU-TEST-RESULTS area, 79365058 bytes; every fixed offset used by the steps and
            /// predicates here is counted from resultsIndex.
            /// </summary>
            public byte[] resultsBytes;
            public int resultsIndex;
            /// <summary>
            /// Caller buffer bound only by MFU_GET_TESTCASE; null in every other entry point.
            /// </summary>
            public byte[] testcaseTargetBytes;
            public int testcaseTargetIndex;
            /// <summary>
            /// Caller buffer bound only by MFU_SET_TESTCASE_DESCRIPTION; null in every other entry
            /// point.
            /// </summary>
            public byte[] descriptionSourceBytes;
            public int descriptionSourceIndex;
            /// <summary>
            /// Copied from beu's argument; left at 0 by every other entry point.
            /// </summary>
            public uint initOption;
            /// <summary>
            /// Copied from MFU_SET_TESTCASE_RETC's argument and written to MFU-GLOBALS by step 7.
            /// </summary>
            public int returnCode;
            /// <summary>
            /// Set to 0 by the date-time step immediately before it is passed to CBL_DATETIME.
            /// </summary>
            public uint dateTimeFunction;
            public int reserved;
            /// <summary>
            /// Big-endian copy of the mask taken before the AND loop, used for the equality test
            /// that follows it.
            /// </summary>
            public uint savedMask;
            /// <summary>
            /// The 72-byte local block from AllocateLocalStorage. The mask test uses bytes 22-25,
            /// 40-43 and 48-51, and the handle stores in step 10 write bytes 56-63.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            /// <summary>
            /// Value each entry point returns; it stays at the struct default of 0 when the step
            /// run does not set it.
            /// </summary>
            public long _MF_RETTEMP;
        }
    }
}
