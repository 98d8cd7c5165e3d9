/*
 * Enforces a time limit on a test that runs on a separate thread, and can stop that test early
 * when an abort marker file exists. All entry points share one 472-byte working-storage block, and
 * each entry call gets fresh local data. The pointers that _MF_PERFORM_1270235_0 stores at
 * working-storage offsets 4, 12 and 20 are later read back by _MF_PERFORM_1270235_2, so the
 * storing step must run first. quadaro_thr_guard then sleeps in a countdown and polls the finish
 * flag at byte 56, which quadaro_thr_endguard sets. If the countdown runs out or an abort marker
 * is found, it interrupts guardedThread, waits five seconds for it to end, and then reports a
 * failure and aborts it.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Runtime;


    [CharsetAttribute("ASCII")]
    [SettingsAttribute(49155, 7684, 0)]
    [CallableAttribute]
    public partial class quadaro_runner_timeout : IObjectControl
    {
        /// <summary>
        /// The thread-creation settings from here to threadStackSize are passed unchanged to
        /// CBL_THREAD_CREATE in _MF_PERFORM_1270235_1. They are reset on first initialisation,
        /// where the flags become 3 and the others become 0.
        /// </summary>
        private uint threadParamSize;
        private uint threadFlags;
        private int threadPriority;
        private uint threadStackSize;
        /// <summary>
        /// The length of one guard sleep. It is also the divisor that turns the stored timeout into
        /// a number of sleeps, and it is 0 until _MF_PERFORM_1270235_0 loads it from the first
        /// argument.
        /// </summary>
        private uint sleepInterval;
        /// <summary>
        /// This is the thread that the guard interrupts, joins and possibly aborts once the wait
        /// ends.
        /// </summary>
        private System.Threading.Thread guardedThread;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            set
            {
                this._MF_control = value;
            }
        } /* _MF_CONTROL */

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// The shared working storage, used by offset: 0 holds the timeout, 4, 12 and 20 hold
        /// argument pointers, 28 holds the fourth argument, 32 holds the thread handle, 56 is the
        /// finish flag, 57 holds the wait result, 104 holds the thread name, 136 is the active
        /// marker and 144 receives the copied text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// These constant bytes are read only by offset: the byte at 0 is appended after the copied
        /// text, and the 70 bytes from offset 1 form the failure message passed to
        /// MFU_ASSERT_FAIL_Z.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK = new byte[]
        {
            116, 104, 114, 101, 97, 100, 32, 97,
            98, 111, 114, 116, 101, 100, 32, 98,
            121, 32, 116, 104, 101, 32, 114, 117,
            110, 110, 101, 114, 32, 105, 110, 32,
            32, 32, 32, 32, 32, 32, 32, 32,
            1, 111, 32, 82, 69, 65, 83, 79,
            78, 32, 102, 111, 114, 32, 116, 104,
            101, 32, 97, 98, 111, 114, 116, 0,
            0, 0, 0, 0, 0, 0, 0, 0
        };
        /// <summary>
        /// Holds the per-call local state: a byte array plus an offset for each argument and for
        /// the external globals, the guard countdown, the last status, a 5136-byte local block and
        /// the value the entry point returns.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] globalsBytes;
            public int globalsOffset;
            public byte[] arg1Bytes;
            public int arg1Offset;
            public byte[] arg2Bytes;
            public int arg2Offset;
            public byte[] testFileBytes;
            public int testFileOffset;
            public uint testFileLength;
            public byte[] arg3Bytes;
            public int arg3Offset;
            public byte[] arg4Bytes;
            public int arg4Offset;
            /// <summary>
            /// Starts at 0 because each entry point creates this struct as default. If neither
            /// count branch in the guard assigns it, the wait loop runs zero times.
            /// </summary>
            public uint loopCount;
            public long statusCode;
            public byte[] _MF_LCBLOCK;
            /// <summary>
            /// This value is returned by the public entry point once the perform routine finishes.
            /// </summary>
            public long _MF_RETTEMP;
        }

        /// <summary>
        /// Runs the guard itself. It restores the argument views, builds a text field, works out
        /// how many sleeps to allow, then sleeps in a loop. It returns early with 0 as soon as the
        /// finish flag is set; otherwise it falls through to interrupting the guarded thread.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1270235_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                _MF_PERFORM_1270235_2(ref _MF_LCDATA);
                {
                    byte[] _MF_ADDR = _MF_WSBLOCK;
                    int _MF_ADDO = 144;
                    byte[] altlist_ADDR = _MF_LCDATA.arg2Bytes;
                    int altlist_ADDO = _MF_LCDATA.arg2Offset + 23;
                    // The number of bytes to scan is stored as a 32-bit value at offset 103 of the
                    // second argument. The text itself starts at offset 23.
                    int altlist_LENGTH = (int)Comp5.Load32bitU(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset + 103, 4);
                    int retind = 0;
                    int idx_1 = 0;
                    // This scan stops at the first space. For example, with "AB CD" and a length
                    // of 5, idx_1 ends at 2; with no space present it ends at the full length, and
                    // with a length of 0 it stays 0.
                    if (0 != altlist_LENGTH)
                    {
                        do
                        {
                            if (32 == altlist_ADDR[altlist_ADDO + idx_1])
                            {
                                break;
                            }
                            idx_1 = 1 + idx_1;
                        }
                        while (altlist_LENGTH > idx_1);
                    }
                    // The copy is capped at the 325 bytes available from working-storage offset
                    // 144. The retind counter tracks how much has been written so far.
                    int len = 325 - retind;
                    if (idx_1 < len) len = idx_1;
                    Alphanumeric.CopyBlock(_MF_ADDR, _MF_ADDO + retind, altlist_ADDR, altlist_ADDO, len);
                    retind = len + retind;
                    // After the copied text, one constant byte is appended whenever there is still
                    // room. This also happens when nothing was copied.
                    if (325 > retind)
                    {
                        Alphanumeric.CopyBlock(_MF_ADDR, _MF_ADDO + retind, _MF_LITBLOCK, 0, 1);
                        retind = 1 + retind;
                    }
                }
                // When the unlimited flag is set, the countdown becomes uint.MaxValue, so in
                // practice only the finish flag or an abort marker ends the wait.
                if (isUnlimited(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset))
                {
                    _MF_LCDATA.loopCount = uint.MaxValue;
                }
                else
                {
                    // The timeout was copied to offset 0 from offset 3596 of the second argument.
                    int timeoutValue = Comp5.Load32bitS(_MF_WSBLOCK, 0, 4);
                    uint interval = sleepInterval;
                    if (interval != 0U)
                    {
                        // The division is integer division, so the timeout must be in the same
                        // unit as sleepInterval. For example, 1999 / 500 gives 3 sleeps. When the
                        // interval is 0, the count stays 0 and no sleep happens.
                        _MF_LCDATA.loopCount = (uint)(timeoutValue / (int)interval);
                    }
                }
                // The loop counts down a local copy, so _MF_LCDATA.loopCount keeps the starting
                // value.
                uint REG_count = _MF_LCDATA.loopCount;
                while (true)
                {
                    if (0U == REG_count)
                    {
                        break;
                    }
                    // The finish flag is checked only after each sleep. A finished test can
                    // therefore be noticed up to one interval late.
                    _MF_LCDATA.statusCode = ThreadingAPI.CBL_THREAD_SLEEP(sleepInterval);
                    // The finish flag is set by quadaro_thr_endguard. Returning here skips the
                    // interrupt below, so a test that finished in time is never disturbed.
                    if (isFinished())
                    {
                        _MF_LCDATA._MF_RETTEMP = 0L;
                        return true;
                    }
                    if (isAbortCheckEnabled(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset))
                    {
                        // The loaded instance is cached in _MF_CIPTR_1 on first use, so later loop
                        // passes reuse it.
                        if (_MF_CIPTR_1 == null)
                        {
                            _MF_CIPTR_1 = Control.Load(typeof(quadaro_runner_timeout).TypeHandle, this);
                        }
                        quadaro_runner_timeout runner = (quadaro_runner_timeout)_MF_CIPTR_1;
                        // The marker file name sits at globals offset 2048, and its length is
                        // stored as 32 bits at offset 2303. The length is passed by reference and
                        // written back afterwards.
                        uint nameLength = Comp5.Load32bitU(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 2303, 4);
                        _MF_LCDATA.statusCode = runner.quadaro_abort_test_now(
                            new Reference(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 2048, 255, -1744830464),
                            ref nameLength);
                        Comp5.Store32bit((int)nameLength, _MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 2303);
                        // quadaro_abort_test_now returns 1 when the marker file exists. Any
                        // non-zero value stops the wait early and goes straight to the interrupt.
                        if (0L != _MF_LCDATA.statusCode) break;
                    }
                    REG_count--;
                }
                // The code reaches this point only when the countdown has run out or an abort
                // marker was found. The interrupt wakes the test thread if it is blocked, and
                // quadaro_thr_runner catches the resulting ThreadInterruptedException.
                guardedThread.Interrupt();
                // Any exception from the join or from the failure report is swallowed, so the
                // guard always goes on to return a status.
                try
                {
                    // This is the five-second grace period. If the interrupted thread ends within
                    // it, no failure is reported and the thread is not aborted.
                    if (!guardedThread.Join(5000))
                    {
                        if (_MF_CIPTR_2 == null)
                        {
                            _MF_CIPTR_2 = Control.Load(typeof(quadaro_api_msg).TypeHandle, this);
                        }
                        quadaro_api_msg apiMsg = (quadaro_api_msg)_MF_CIPTR_2;
                        // The failure message is copied into its own 70-byte buffer before it is
                        // passed to MFU_ASSERT_FAIL_Z.
                        byte[] message = new byte[70];
                        Alphanumeric.CopyBlock(message, 0, _MF_LITBLOCK, 1, 70);
                        _MF_LCDATA.statusCode = apiMsg.MFU_ASSERT_FAIL_Z(new Reference(message, 0, 70, -1744830464));
                        // Any exception from Thread.Abort is ignored, so the failure report above
                        // still stands as the result.
                        try
                        {
                            guardedThread.Abort();
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
                catch (System.Exception)
                {
                }
                // The guard returns the last status it recorded, which may come from the sleep,
                // the abort check or the failure report.
                _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.statusCode;
            }
            return true;
        }

        /// <summary>
        /// Sets the finish flag, but only while the active marker at byte 136 is 'n'. Outside a run
        /// the marker is 'y', so a late call changes nothing. It returns the status, which is 0
        /// after initialisation.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1270235_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                {
                    ref byte LS_23077_12_0 = ref (_MF_WSBLOCK[56]);
                    byte LS_23077_12_5 = (byte)'n';
                    if (_MF_WSBLOCK[136] == LS_23077_12_5)
                        LS_23077_12_0 = (byte)'y';
                }
                _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.statusCode;
            }
            return true;
        }

        /// <summary>
        /// Turns the 64-bit pointers stored at working-storage offsets 4, 12 and 20 back into
        /// argument views, and points the fourth argument at offset 28. Both the guard and the
        /// runner depend on these having been stored earlier.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                Reference TEMP_Reference_32 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 4, 8), 0, this);
                _MF_LCDATA.arg1Bytes = TEMP_Reference_32.Bytes;
                _MF_LCDATA.arg1Offset = TEMP_Reference_32.Index;
            }
            {
                Reference TEMP_Reference_31 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 12, 8), 0, this);
                _MF_LCDATA.arg2Bytes = TEMP_Reference_31.Bytes;
                _MF_LCDATA.arg2Offset = TEMP_Reference_31.Index;
            }
            {
                Reference TEMP_Reference_30 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 20, 8), 0, this);
                _MF_LCDATA.arg3Bytes = TEMP_Reference_30.Bytes;
                _MF_LCDATA.arg3Offset = TEMP_Reference_30.Index;
            }
            {
                // The fourth argument is not stored as a pointer: its 4 bytes were copied into
                // working storage, so the view points at that copy.
                _MF_LCDATA.arg4Bytes = _MF_WSBLOCK;
                _MF_LCDATA.arg4Offset = 28;
            }
        }

        /// <summary>
        /// Runs the guarded work on its own thread, using the same restored argument views as the
        /// guard.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1270235_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            {
                try
                {
                    // A ThreadInterruptedException thrown by either call ends the work here
                    // without propagating, and the current status is still returned.
                    _MF_PERFORM_1270235_2(ref _MF_LCDATA);
                    _MF_PERFORM_1270235_3(ref _MF_LCDATA);
                }
                catch (System.Threading.ThreadInterruptedException)
                {
                }
                _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.statusCode;
            }
            return true;
        }

        /// <summary>
        /// Checks whether the file named in the globals exists, and returns 1 if it does and 0
        /// otherwise, including on any error status.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1270235_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            {
                // The first 16 bytes are zeroed to receive the file details, and the next 1024 are
                // filled with spaces for the name.
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 0, 16);
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 16, 32, 1024);
                {
                    byte[] tosize_ADDR = _MF_LCDATA.globalsBytes;
                    int tosize_ADDO = _MF_LCDATA.globalsOffset + 2048;
                    int value = (int)Comp5.Load32bitU(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 2303, 4);
                    // The name is moved with the length stored in the globals into the 1024-byte
                    // field of spaces.
                    Alphanumeric.MoveAlphaToAlpha(tosize_ADDR, tosize_ADDO, _MF_LCDATA._MF_LCBLOCK, 16, value, 1024);
                }
                _MF_LCDATA.statusCode = FileAPI.CBL_CHECK_FILE_EXIST(
                    new Reference(_MF_LCDATA._MF_LCBLOCK, 16, 1024, -1744830464),
                    new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 16, -1744830464));
                // CBL_CHECK_FILE_EXIST reports success as 0, so the result is inverted here into 1
                // meaning the file exists.
                if (0L == _MF_LCDATA.statusCode)
                {
                    _MF_LCDATA._MF_RETTEMP = 1L;
                }
                else
                {
                    _MF_LCDATA._MF_RETTEMP = 0L;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates a thread named by the 32 bytes at working-storage offset 104 and stores its
        /// handle at offset 32. It then waits on that handle, and the wait result goes to offset
        /// 57.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // The create status is overwritten by the wait status, so only the result of the
                // wait remains in statusCode.
                _MF_LCDATA.statusCode = ThreadingAPI.CBL_THREAD_CREATE(
                    new Reference(_MF_WSBLOCK, 104, 32, -1744830464),
                    Reference.getNull(),
                    threadParamSize,
                    threadFlags,
                    threadPriority,
                    threadStackSize,
                    new Reference(_MF_WSBLOCK, 32, 8, -1627389952));
                _MF_LCDATA.statusCode = ThreadingAPI.CBL_THREAD_WAIT(
                    (nint)Comp5.Load64bitU(_MF_WSBLOCK, 32, 8),
                    new Reference(_MF_WSBLOCK, 57, 8, -1627389952));
            }
        }

        /// <summary>
        /// Prepares a run: it stores the argument pointers for _MF_PERFORM_1270235_2, clears the
        /// finish flag and handle, and loads the timeout and sleep interval.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // Marking the run as active lets quadaro_thr_endguard set the finish flag.
                _MF_WSBLOCK[136] = (byte)'n';
                Comp5.Store64bit(
                    Reference.GetPointer64(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 0, this),
                    _MF_WSBLOCK,
                    4);
                Comp5.Store64bit(
                    Reference.GetPointer64(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset, 0, this),
                    _MF_WSBLOCK,
                    12);
                Comp5.Store64bit(
                    Reference.GetPointer64(_MF_LCDATA.arg3Bytes, _MF_LCDATA.arg3Offset, 0, this),
                    _MF_WSBLOCK,
                    20);
                // The fourth argument is copied by value, unlike the first three, which are stored
                // as pointers.
                Buffer.BlockCopy(_MF_LCDATA.arg4Bytes, _MF_LCDATA.arg4Offset, _MF_WSBLOCK, 28, 4);
                threadParamSize = 0;
                // Clearing the finish flag here stops a result from an earlier run from ending
                // this run's guard at once.
                _MF_WSBLOCK[56] = (byte)'n';
                // The timeout is read as a 32-bit value from offset 3596 of the second argument,
                // and the guard later divides it by sleepInterval.
                Comp5.Store32bit(
                    (int)Comp5.Load32bitU(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset + 3596, 4),
                    _MF_WSBLOCK,
                    0);
                // Zeroing the handle ensures that no stale handle from an earlier run remains at
                // offset 32.
                Comp5.Store64bit(0L, _MF_WSBLOCK, 32);
                // The sleep interval is read as a 4-byte display number at offset 8452 of the
                // first argument.
                sleepInterval = (uint)Display.Load32bitU(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset + 8452, 4);
            }
        }

        /// <summary>
        /// This public entry binds the three caller references as argument views and packs the
        /// integer into its own 4-byte block, then runs the main perform routine. ProgramExit runs
        /// in the finally block even when that routine throws.
        /// </summary>
        [CallableAttribute]
        public long aoz(Reference arg1, Reference arg2, Reference arg3, int arg4)
        {
            _MF_LCTYPE_1 lcData = default;
            RunUnitThread runUnit = default;
            try
            {
                runUnit = Control.ProgramEnter(this);
                lcData._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 5136);
                _MF_INITDAT_001361DB(ref lcData);
                Reference TEMP_Reference_41 = arg1;
                lcData.arg1Bytes = TEMP_Reference_41.Bytes;
                lcData.arg1Offset = TEMP_Reference_41.Index;
                TEMP_Reference_41 = arg2;
                lcData.arg2Bytes = TEMP_Reference_41.Bytes;
                lcData.arg2Offset = TEMP_Reference_41.Index;
                lcData.testFileBytes = null;
                lcData.testFileOffset = 0;
                TEMP_Reference_41 = arg3;
                lcData.arg3Bytes = TEMP_Reference_41.Bytes;
                lcData.arg3Offset = TEMP_Reference_41.Index;
                // The integer gets a fresh 4-byte array on each call, so the stored value does not
                // depend on the caller's memory.
                byte[] arg4Block = new byte[4];
                lcData.arg4Bytes = arg4Block;
                lcData.arg4Offset = 0;
                Comp5.Store32bit(arg4, arg4Block, 0);
                _MF_PERFORM_1270235_9(ref lcData);
            }
            finally
            {
                Control.ProgramExit(runUnit);
            }

            return lcData._MF_RETTEMP;
        }
        /// <summary>
        /// This is the public entry that returns 1 when the abort marker file exists and 0
        /// otherwise. The length passed by reference is handed back unchanged by the check.
        /// </summary>
        [CallableAttribute]
        public long quadaro_abort_test_now(Reference testFile, ref uint testFileLength)
        {
            _MF_LCTYPE_1 lcData = default;
            RunUnitThread runUnit = default;
            try
            {
                runUnit = Control.ProgramEnter(this);
                lcData._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 5136);
                _MF_INITDAT_001361DB(ref lcData);
                lcData.arg1Bytes = null;
                lcData.arg1Offset = 0;
                lcData.arg2Bytes = null;
                lcData.arg2Offset = 0;
                Reference TEMP_Reference_352 = testFile;
                lcData.testFileBytes = TEMP_Reference_352.Bytes;
                lcData.testFileOffset = TEMP_Reference_352.Index;
                lcData.arg3Bytes = null;
                lcData.arg3Offset = 0;
                lcData.arg4Bytes = null;
                lcData.arg4Offset = 0;
                lcData.testFileLength = testFileLength;
                _MF_PERFORM_1270235_8(ref lcData);
            }
            finally
            {
                Control.ProgramExit(runUnit);
            }

            testFileLength = lcData.testFileLength;
            return lcData._MF_RETTEMP;
        }
        /// <summary>
        /// This is the public entry for the guarded work: it clears every argument view and calls
        /// _MF_PERFORM_1270235_7, which restores them from working storage.
        /// </summary>
        [CallableAttribute]
        public long quadaro_thr_runner()
        {
            _MF_LCTYPE_1 lcData = default;
            RunUnitThread runUnit = default;
            try
            {
                runUnit = Control.ProgramEnter(this);
                lcData._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 5136);
                _MF_INITDAT_001361DB(ref lcData);
                lcData.arg1Bytes = null;
                lcData.arg1Offset = 0;
                lcData.arg2Bytes = null;
                lcData.arg2Offset = 0;
                lcData.testFileBytes = null;
                lcData.testFileOffset = 0;
                lcData.arg3Bytes = null;
                lcData.arg3Offset = 0;
                lcData.arg4Bytes = null;
                lcData.arg4Offset = 0;
                _MF_PERFORM_1270235_7(ref lcData);
            }
            finally
            {
                Control.ProgramExit(runUnit);
            }

            return lcData._MF_RETTEMP;
        }
        /// <summary>
        /// This is the public entry that sets the finish flag. It returns 0 unless a status was
        /// recorded during the call.
        /// </summary>
        [CallableAttribute]
        public long quadaro_thr_endguard()
        {
            _MF_LCTYPE_1 lcData = default;
            RunUnitThread runUnit = default;
            try
            {
                runUnit = Control.ProgramEnter(this);
                lcData._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 5136);
                _MF_INITDAT_001361DB(ref lcData);
                lcData.arg1Bytes = null;
                lcData.arg1Offset = 0;
                lcData.arg2Bytes = null;
                lcData.arg2Offset = 0;
                lcData.testFileBytes = null;
                lcData.testFileOffset = 0;
                lcData.arg3Bytes = null;
                lcData.arg3Offset = 0;
                lcData.arg4Bytes = null;
                lcData.arg4Offset = 0;
                _MF_PERFORM_1270235_6(ref lcData);
            }
            finally
            {
                Control.ProgramExit(runUnit);
            }

            return lcData._MF_RETTEMP;
        }
        /// <summary>
        /// This is the public entry for the guard loop. It returns 0 when the test finished in
        /// time; otherwise it returns the last status recorded before and during the interrupt.
        /// </summary>
        [CallableAttribute]
        public long quadaro_thr_guard()
        {
            _MF_LCTYPE_1 lcData = default;
            RunUnitThread runUnit = default;
            try
            {
                runUnit = Control.ProgramEnter(this);
                lcData._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 5136);
                _MF_INITDAT_001361DB(ref lcData);
                lcData.arg1Bytes = null;
                lcData.arg1Offset = 0;
                lcData.arg2Bytes = null;
                lcData.arg2Offset = 0;
                lcData.testFileBytes = null;
                lcData.testFileOffset = 0;
                lcData.arg3Bytes = null;
                lcData.arg3Offset = 0;
                lcData.arg4Bytes = null;
                lcData.arg4Offset = 0;
                _MF_PERFORM_1270235_5(ref lcData);
            }
            finally
            {
                Control.ProgramExit(runUnit);
            }

            return lcData._MF_RETTEMP;
        }

        /// <summary>
        /// Returns true when byte 56 is either a lower-case or an upper-case y.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool isFinished()
        {
            bool _MF_EXP_RESULT;
            {
                _MF_EXP_RESULT = _MF_WSBLOCK[56] == 121;
                if (!(_MF_EXP_RESULT))
                {
                    _MF_EXP_RESULT = _MF_WSBLOCK[56] == 89;
                }
            }
            return (_MF_EXP_RESULT);
        }

        /// <summary>
        /// Returns true when the byte at offset 1849 of the given area is a lower-case or
        /// upper-case y.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool isUnlimited(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_EXP_RESULT;
            {
                int index_OFF = (_MF_ADDO + 1849);
                {
                    _MF_EXP_RESULT = _MF_ADDR[index_OFF] == 121;
                    if (!(_MF_EXP_RESULT))
                    {
                        _MF_EXP_RESULT = _MF_ADDR[index_OFF] == 89;
                    }
                }
            }
            return (_MF_EXP_RESULT);
        }

        /// <summary>
        /// Returns true when the byte at offset 8180 of the given area is a lower-case or
        /// upper-case y. This enables the marker-file check on each guard loop pass.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool isAbortCheckEnabled(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_EXP_RESULT;
            {
                int index_OFF = (_MF_ADDO + 8180);
                {
                    _MF_EXP_RESULT = _MF_ADDR[index_OFF] == 121;
                    if (!(_MF_EXP_RESULT))
                    {
                        _MF_EXP_RESULT = _MF_ADDR[index_OFF] == 89;
                    }
                }
            }
            return (_MF_EXP_RESULT);
        }

        /// <summary>
        /// Compares the byte at offset 6 with the character '6'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool isCodeSix(byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool _MF_EXP_RESULT;
            {
                int index_OFF = (_MF_ADDO + 6);
                {
                    _MF_EXP_RESULT = (_MF_ADDR[index_OFF] == 54);
                }
            }
            return (_MF_EXP_RESULT);
        }

        /// <summary>
        /// Resets the first-time flag, so the next entry call initialises working storage again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (1 == this._MF_FIRST_TIME_1)
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        } /* _MF_CANCEL */

        /// <summary>
        /// Runs at the start of every entry point. Working storage and the thread settings are
        /// initialised once under a monitor, while the globals view and a zero status are set on
        /// every call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // Holding the monitor keeps two threads from both seeing the first-time flag as 0
                // and initialising the shared block twice.
                bool lockTaken = false;
                QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
                if (0 == _MF_FIRST_TIME_1)
                {
                    _MF_FIRST_TIME_1 = 1;
                    {
                        // The whole 472-byte block is filled with spaces before the constant text
                        // is copied in.
                        Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 472);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 72, _MF_LITBLOCK, 71, 32);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 104, _MF_LITBLOCK, 103, 32);
                        threadParamSize = 0;
                        threadFlags = 3;
                        threadPriority = 0;
                        threadStackSize = 0;
                        // Marking the run as inactive at start-up means quadaro_thr_endguard has
                        // no effect until _MF_PERFORM_1270235_0 sets this marker to 'n'.
                        _MF_WSBLOCK[136] = (byte)'y';
                        sleepInterval = 0;
                        guardedThread = null;
                    }
                }
                QuabeVex.COBOL.Program.Threading.MonitorExit(this);

                // Every call binds the shared external area named MFU-GLOBALS, 268318 bytes long,
                // which holds the marker file name and its length.
                Reference TEMP_Reference_502 =
                    ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
                _MF_LCDATA.globalsBytes = TEMP_Reference_502.Bytes;
                _MF_LCDATA.globalsOffset = TEMP_Reference_502.Index;
                _MF_LCDATA.statusCode = 0L;
            }
        }

        /// <summary>
        /// The first-time flag starts at 0 so that the first entry call initialises the new
        /// 472-byte working storage.
        /// </summary>
        public quadaro_runner_timeout() /* Constructor */
        {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[472];
        }
    }
}
