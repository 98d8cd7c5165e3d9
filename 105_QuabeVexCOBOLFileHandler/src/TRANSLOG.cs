/*
 * Drives a logging file through byte-stream file creation, memory allocation and calls to
 * GARDELIO.EXTFH, and prints diagnostics when an operation fails. Each public entry point builds a
 * fresh linkage record, binds its Reference arguments into numbered linkage slots, runs one
 * paragraph method, and calls Control.ProgramExit in a finally block before returning the
 * returnCode field. Paragraph methods return a bool that callers test with `!`: false lets the
 * caller carry on, true ends that chain. State that outlives a call sits in instance fields
 * (returnCode, the transaction counters, the create-file settings and the _MF_WSBLOCK byte block
 * that file and memory calls address by offset), so calls on one instance see each other's
 * results. TLOGWRTE, TLOGDLTE and TLOGREWR differ only in the code 1, 2 or 3 they put in exceptLen
 * before the same paragraph runs.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;


namespace QuabeVex.COBOL.FileHandler
{
    [DebugIDYFile("G:\\BUILD\\XFH\\fh\\src\\xfh\\TRANSLOG.idy")]
    [Settings(16387, 2052, 0)]
    public partial class TRANSLOG : IObjectControl
    {
        private uint bytesCount;
        /// <summary>
        /// Set by _MF_PERFORM_TRANSLOG_15 to (entryCount - entryIndex) * 12.
        /// </summary>
        private uint shuffleLength;
        /// <summary>
        /// Set by _MF_PERFORM_TRANSLOG_15 to (entryIndex - 1) * 12.
        /// </summary>
        private uint skipLength;
        private uint bytesOffset;
        private uint recordLength;
        private uint entryCount;
        private uint skipIndex;
        private uint entryIndex;
        private uint entrySize;
        private uint workIndex;
        private uint workLength;
        private UInt64 txId;
        private UInt64 txPosition;
        /// <summary>
        /// Reset to 0 by TLOGMAIN's paragraph and after a successful file create.
        /// </summary>
        private UInt64 txBaseSequence;
        /// <summary>
        /// Reset to 0 together with txBaseSequence, on the same two paths.
        /// </summary>
        private UInt64 txCount;
        private UInt64 txOffset;
        private uint readLength;
        private uint writeLength;
        /// <summary>
        /// Set to 3 + 128 = 131 before CBL_CREATE_FILE; passed by ref, so the call can change it.
        /// </summary>
        private byte createAccessMode;
        private byte createLockMode;
        private byte createDevice;
        /// <summary>
        /// Holds 1, 2 or 3 depending on which of TLOGWRTE, TLOGDLTE or TLOGREWR started the call,
        /// and keeps that value after the call ends.
        /// </summary>
        private byte exceptLen;
        private byte fileFlags;
        private uint exceptOffset;
        private uint exceptCount;
        private uint bufferLength;
        /// <summary>
        /// Byte count for CBL_ALLOC_MEM; _MF_PERFORM_TRANSLOG_37 reads it but does not set it, so
        /// it must hold the wanted size beforehand.
        /// </summary>
        private uint memorySize;
        /// <summary>
        /// Always zeroed just before CBL_ALLOC_MEM.
        /// </summary>
        private uint memoryFlags;
        /// <summary>
        /// Shared result of the last runtime call; every public entry point returns it, and
        /// paragraphs branch on it, so each call overwrites what the previous one left.
        /// </summary>
        private int returnCode;
        private ObjectControl _MF_control;
        /// <summary>
        /// Handed by ref to Control.Load for GARDELIO, so whatever Load stores there stays on this
        /// instance between calls.
        /// </summary>
        private IObjectControl _MF_CIPTR_1;
        /// <summary>
        /// Nonzero marks that _MF_WSBLOCK is registered; _MF_CANCEL tests and clears it.
        /// </summary>
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// Working bytes shared by the file and memory calls, which address it by offset: 1072 and
        /// 704 for EXTFH, 80 and 8 for CBL_CREATE_FILE, 32 for CBL_ALLOC_MEM.
        /// </summary>
        private byte[] _MF_WSBLOCK;
        static private readonly byte[] _MF_LITBLOCK;
        public virtual ObjectControl _MF_CONTROL
        {
            get
            { return _MF_control;}
            set
            { _MF_control = value;}
        }

        /// <summary>
        /// Runs _MF_PERFORM_TRANSLOG_7 and, only if it lets the chain continue and returnCode is 0,
        /// _MF_PERFORM_TRANSLOG_6. Returns true in every case, so callers cannot tell from the bool
        /// which steps ran.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("_MF_LCDATA")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_8(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // A true result from paragraph 7 skips both the returnCode test and paragraph 6.
            if ( ! _MF_PERFORM_TRANSLOG_7(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
                //2228.3            IF return-code = 0 
                if (returnCode == 0)
                {
                    // Reached only when returnCode is 0, so a failure from paragraph 7 prevents
                    // this step; its own bool is ignored.
                    if ( ! _MF_PERFORM_TRANSLOG_6(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
                    { }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs _MF_PERFORM_TRANSLOG_21; if that returns false, it prints "TLOGTERM - " followed by
        /// returnCode on one console line. A true result from paragraph 21 suppresses the message.
        /// The method returns true regardless.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("_MF_LCDATA")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_9(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ( ! _MF_PERFORM_TRANSLOG_21(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
                //2269.3            DISPLAY 'TLOGTERM - ' thread-id 
                ConsoleIO.Write("TLOGTERM - ", _MF_LCDATA._MF_THREAD_ID);
                //2270.3            DISPLAY return-code 
                byte[] _MF_dp = new byte[(11) ];
                // Formats returnCode into the 11-byte buffer, which is then turned into text for
                // printing; the same pattern appears in CHECK-RETURN-CODE.
                Display.store64bitLS((long) (returnCode),_MF_dp, 0 + 11, 10);
                ConsoleIO.WriteLine(Helper.AlphaToString(_MF_dp, 0, (11)), _MF_LCDATA._MF_THREAD_ID);
            }
            return true;
        }

        /// <summary>
        /// Marks the operation with exceptLen = 3, then runs the shared paragraph 12 with the
        /// caller's ref values unchanged. Returns true whatever paragraph 12 returns.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("_MF_LCDATA")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_10(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //1177.8            MOVE 3 TO exceptLen 
            exceptLen = (byte) (3);
            // Paragraph 12 reads exceptLen to tell rewrite (3), delete (2) and write (1) apart;
            // setting it afterwards would pass the previous call's value.
            if ( ! _MF_PERFORM_TRANSLOG_12(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
            }
            return true;
        }

        /// <summary>
        /// Same as _MF_PERFORM_TRANSLOG_10 but sets exceptLen to 2 before paragraph 12.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("_MF_LCDATA")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_11(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //1138.8            MOVE 2 TO exceptLen 
            exceptLen = (byte) (2);
            if ( ! _MF_PERFORM_TRANSLOG_12(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
            }
            return true;
        }

        /// <summary>
        /// Same as _MF_PERFORM_TRANSLOG_10 but sets exceptLen to 1 before paragraph 12.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("_MF_LCDATA")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_13(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //1100.8            MOVE 1 TO exceptLen 
            exceptLen = (byte) (1);
            if ( ! _MF_PERFORM_TRANSLOG_12(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
            }
            return true;
        }

        /// <summary>
        /// Derives two lengths from entryCount and entryIndex at 12 per entry. With entryCount = 5
        /// and entryIndex = 2: shuffleLength = (5 - 2) * 12 = 36 and skipLength = (2 - 1) * 12 =
        /// 12. The results are meaningful for 1 &lt;= entryIndex &lt;= entryCount; outside that
        /// range the unsigned arithmetic wraps around instead of going negative.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("SETUP-SHUFFLE-COUNTS")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_15(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //COMPUTE shuffleLength = (entryCount - entryIndex) * 12 
            shuffleLength = entryCount;
            // Subtracts in place on the uint field, so this order (copy, subtract, multiply)
            // computes the bracketed expression before scaling.
            shuffleLength -= entryIndex;
            shuffleLength *= 12;
            //COMPUTE skipLength = (entryIndex - 1) * 12 
            skipLength = entryIndex;
            // With entryIndex = 1, skipLength becomes 0, so nothing precedes the first entry.
            skipLength--;
            skipLength *= 12;
            // Always false, so callers continue after it.
            return false;
        }

        /// <summary>
        /// Loads the GARDELIO program for this thread through Control.Load and calls EXTFH with two
        /// References into _MF_WSBLOCK (offsets 1072 and 704). The result replaces returnCode and
        /// is not checked here; the caller must test it.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("CALL-FILE-HANDLER")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_28(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //5499.3            CALL 'GARDELIO'  USING extendedOpcode fileHandle 
            returnCode = ((GARDELIO) Control.Load(typeof(GARDELIO).TypeHandle,ref _MF_CIPTR_1, _MF_LCDATA._MF_THREAD_ID)).EXTFH(new Reference(_MF_WSBLOCK, 1072),new Reference(_MF_WSBLOCK, 704));
            // Always false, so the caller decides what to do with returnCode.
            return false;
        }

        /// <summary>
        /// Tests returnCode from the preceding call. With returnCode = 35 it prints the failure
        /// line and "return-code = " followed by the formatted 35, then returns true so the caller
        /// stops. With 0 it prints nothing and returns false so the caller carries on.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("CHECK-RETURN-CODE")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_33(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //5532.3            IF return-code NOT = 0 
            if (returnCode != 0)
            {
                //5533.5            DISPLAY "Problem with io operation in transation logging file" thread-id 
                ConsoleIO.WriteLine("Problem with io operation in transation logging file", _MF_LCDATA._MF_THREAD_ID);
                //5534.5            DISPLAY "return-code = " thread-id 
                ConsoleIO.Write("return-code = ", _MF_LCDATA._MF_THREAD_ID);
                byte[] _MF_dp = new byte[(11) ];
                Display.store64bitLS((long) (returnCode),_MF_dp, 0 + 11, 10);
                ConsoleIO.WriteLine(Helper.AlphaToString(_MF_dp, 0, (11)), _MF_LCDATA._MF_THREAD_ID);
            }
            else return false;
            // Only the nonzero branch reaches here; the zero case has already returned false.
            return true;
        }

        /// <summary>
        /// Fills the three byte fields that CBL_CREATE_FILE takes by ref: access mode 3 plus 128,
        /// giving 131, then lock mode 0 and device 0. Reassigning 3 first keeps the addition from
        /// stacking on a previous call's value.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("SETUP-OPEN-PARAMS")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_34(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //5517.8            MOVE 3 TO createAccessMode 
            createAccessMode = (byte) (3);
            //5518.8            ADD mandatoryFileAccess TO createAccessMode 
            createAccessMode += 128;
            //5519.8            MOVE denyAllOthers      TO createLockMode 
            createLockMode = 0;
            //5520.8            MOVE doNotUseDevice     TO createDevice 
            createDevice = 0;
            // Always false, so TLOG-CREATE-FILE always goes on to create the file.
            return false;
        }

        /// <summary>
        /// Sets the open parameters, creates the file through CBL_CREATE_FILE with References into
        /// _MF_WSBLOCK at offsets 80 and 8, and checks the result. Only on success are
        /// txBaseSequence and txCount reset to 0 and false returned. After a failure,
        /// CHECK-RETURN-CODE has already printed the error, the counters keep their old values, and
        /// true is returned.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("TLOG-CREATE-FILE")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_35(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //5506.         PERFORM SETUP-OPEN-PARAMS 
            if ( ! _MF_PERFORM_TRANSLOG_34(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
            {
                //5507.5            CALL "CBL_CREATE_FILE"  USING fileHandle 
                returnCode = (int) ByteStreamAPI.CBL_CREATE_FILE(new Reference(_MF_WSBLOCK, 80),ref createAccessMode,ref createLockMode,ref createDevice,new Reference(_MF_WSBLOCK, 8));
                //5507.5                                     createAccessMode, createLockMode, createDevice 
                //5507.5                                     workPointer 

                //5528.3            PERFORM CHECK-RETURN-CODE 
                if (!_MF_PERFORM_TRANSLOG_33(ref byteChar, ref fcbPtr, ref _MF_wei_p, ref _MF_LCDATA))
                {
                    //5529.5            MOVE 0 TO txBaSeq 
                    txBaseSequence = 0;
                    //5530.5            MOVE 0 TO txCount 
                    txCount = 0;
                    // False on success lets the caller continue with the new, empty log.
                    return false;
                }
            }
            // Reached only when the create failed.
            return true;
        }

        /// <summary>
        /// Requests memorySize bytes from CBL_ALLOC_MEM with zero flags, passing the Reference at
        /// offset 32 of _MF_WSBLOCK. The call's result goes to returnCode unchecked, and the method
        /// always returns false, so the caller must test returnCode before using the memory.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("ALLOCATE-MEMORY")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_37(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //5586.8            MOVE zero TO flags 
            memoryFlags = 0;
            //5587.8            CALL "CBL_ALLOC_MEM" 
            returnCode = (int) MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WSBLOCK, 32),memorySize,memoryFlags);
            return false;
        }

        /// <summary>
        /// Resets txBaseSequence and txCount to 0 and does nothing else. It does not assign
        /// returnCode.
        /// </summary>
        [DebugNameID("0000033F")]
        [DebugProcedureName("Main")]
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_TRANSLOG_41(ref uint byteChar, ref uint fcbPtr, ref UInt64 _MF_wei_p, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            //925.3      MOVE 0 TO txBaSeq 
            txBaseSequence = 0;
            //926.3    MOVE 0 TO txCount 
            txCount = 0;
            // Returns true, but TLOGMAIN ignores the result.
            return true;
        }

        /// <summary>
        /// Entry point that only resets the transaction counters. It returns whatever returnCode
        /// holds after initialization and earlier calls, because this path does not assign it.
        /// </summary>
        [DebugNameID("0000033F")]
        public int TLOGMAIN()
        {
            // A fresh record for each call keeps argument bindings from leaking between entry
            // points; every paragraph gets it by ref, so all of them see the same slots and thread
            // id.
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0,_MF_key2 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                // Runs before the slot assignments, so the nulls below override anything it leaves
                // in the slots.
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //INITIALIZE PROGRAM-ADDRESSES
                _MF_LCDATA.linkage1Data = null;
                _MF_LCDATA.linkage2Data = null;
                _MF_LCDATA.linkage3Data = null;
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                _MF_LCDATA.linkage7Data = null;
                //TLOG-PGM          SECTION.
                {
                    //685.8          PERFORM TLOG-MAIN-LINE
                    if ( ! _MF_PERFORM_TRANSLOG_41(ref _MF_key1, ref _MF_key2, ref _MF_wei_p, ref _MF_LCDATA))
                    {
                    }
                }
            }
            finally
            {
                // Runs on normal return and on exceptions alike, so the program exit for this
                // thread always follows entry. An exception still propagates afterwards and skips
                // the return.
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            // Reads the instance field, so the caller sees the last status any paragraph stored,
            // not a value local to this call.
            return returnCode;
        }



        /// <summary>
        /// Entry point with no arguments: it clears every linkage slot and runs
        /// _MF_PERFORM_TRANSLOG_40.
        /// </summary>
        public int TLOGINIT()
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0,_MF_key2 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //INITIALIZE PROGRAM-ADDRESSES
                _MF_LCDATA.linkage1Data = null;
                _MF_LCDATA.linkage2Data = null;
                _MF_LCDATA.linkage3Data = null;
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        // The bool is discarded; callers learn the outcome only through
                        // returnCode.
                        _MF_PERFORM_TRANSLOG_40(ref _MF_key1, ref _MF_key2, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Binds byteChar and fcbPtr to linkage slots 6 and 7, the only entry point here that uses
        /// those slots, then runs _MF_PERFORM_TRANSLOG_27.
        /// </summary>
        public int TLOGCFG(Reference byteChar, Reference fcbPtr)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0,_MF_key2 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //INITIALIZE PROGRAM-ADDRESSES
                _MF_LCDATA.linkage1Data = null;
                _MF_LCDATA.linkage2Data = null;
                _MF_LCDATA.linkage3Data = null;
                _MF_LCDATA.linkage4Data = null;
                // Slots 1 to 5 stay null, so paragraph 27 can reach only the two arguments bound
                // below.
                _MF_LCDATA.linkage5Data = null;
                //SET ADDRESS OF byteChar- THE 1ST PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(byteChar, ref _MF_LCDATA.linkage6Data, ref _MF_LCDATA.linkage6Offset);
                //SET ADDRESS OF fcbPtr- THE 2ND PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(fcbPtr, ref _MF_LCDATA.linkage7Data, ref _MF_LCDATA.linkage7Offset);
                {
                    {
                        // The locals _MF_key1, _MF_key2 and _MF_wei_p start at 0 and fill the
                        // paragraph's ref positions; the bound References travel through the
                        // linkage record instead.
                        _MF_PERFORM_TRANSLOG_27(ref _MF_key1, ref _MF_key2, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// After initialization, larkRootName is bound to slot 1, fileName to slot 2 and byteChar
        /// to slot 3, in an order that differs from the parameter list; code reading the slots must
        /// follow this mapping. Then _MF_PERFORM_TRANSLOG_26 runs.
        /// </summary>
        public int TLOGOPEN(Reference fileName, Reference larkRootName, Reference byteChar, ref uint pid)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //SET ADDRESS OF larkRootName- THE 2ND PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(larkRootName, ref _MF_LCDATA.linkage1Data, ref _MF_LCDATA.linkage1Offset);
                //SET ADDRESS OF fileName- THE 1ST PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(fileName, ref _MF_LCDATA.linkage2Data, ref _MF_LCDATA.linkage2Offset);
                //SET ADDRESS OF byteChar- THE 3RD PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(byteChar, ref _MF_LCDATA.linkage3Data, ref _MF_LCDATA.linkage3Offset);
                // Slots 4 to 7 are cleared so that only the three bound arguments are reachable.
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        // pid goes in the fcbPtr position by ref, so the paragraph can read the
                        // caller's pid and update it; _MF_key1 starts at 0 in the byteChar
                        // position.
                        _MF_PERFORM_TRANSLOG_26(ref _MF_key1, ref pid, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Binds cFilename to slot 1 and larkName to slot 3 and leaves slot 2 null, the same layout
        /// the write, delete and rewrite entry points use. Then it runs TLOG-CLOSE-FILE.
        /// </summary>
        public int TLOGCLSE(ref uint pid, Reference cFilename, Reference larkName, ref uint dlvl)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //SET ADDRESS OF cFilename- THE 2ND PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(cFilename, ref _MF_LCDATA.linkage1Data, ref _MF_LCDATA.linkage1Offset);
                _MF_LCDATA.linkage2Data = null;
                //SET ADDRESS OF larkName- THE 3RD PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(larkName, ref _MF_LCDATA.linkage3Data, ref _MF_LCDATA.linkage3Offset);
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                // pid and dlvl take the byteChar and fcbPtr positions by ref, so changes the
                // paragraph makes reach the caller; _MF_wei_p starts at 0.
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        //1534.3     PERFORM TLOG-CLOSE-FILE 
                        _MF_PERFORM_TRANSLOG_17(ref pid, ref dlvl, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Binds no References; only pid reaches the commit paragraph, in the byteChar position by
        /// ref, with the other two positions starting at 0.
        /// </summary>
        public int TLOGCOMM(ref uint pid)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //INITIALIZE PROGRAM-ADDRESSES
                _MF_LCDATA.linkage1Data = null;
                _MF_LCDATA.linkage2Data = null;
                _MF_LCDATA.linkage3Data = null;
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                // All slots are null, so anything the commit needs beyond pid must come from
                // instance fields.
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        //1411.3     PERFORM TLOG-COMMIT-FILE 
                        _MF_PERFORM_TRANSLOG_16(ref pid, ref _MF_key1, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Uses the slot layout of TLOGCLSE and runs _MF_PERFORM_TRANSLOG_13, which sets exceptLen
        /// to 1 before paragraph 12.
        /// </summary>
        public int TLOGWRTE(ref uint pid, Reference cFilename, Reference larkName, ref uint dlvl, ref UInt64 dataLen)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //SET ADDRESS OF cFilename- THE 2ND PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(cFilename, ref _MF_LCDATA.linkage1Data, ref _MF_LCDATA.linkage1Offset);
                _MF_LCDATA.linkage2Data = null;
                //SET ADDRESS OF larkName- THE 3RD PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(larkName, ref _MF_LCDATA.linkage3Data, ref _MF_LCDATA.linkage3Offset);
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                // pid, dlvl and dataLen fill the paragraph's three ref positions, so updates made
                // in paragraph 12 flow back to the caller.
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        //1066.3     PERFORM TLOG-WRITE-EXCEPT 
                        _MF_PERFORM_TRANSLOG_13(ref pid, ref dlvl, ref dataLen, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Same as TLOGWRTE except that _MF_PERFORM_TRANSLOG_11 sets exceptLen to 2.
        /// </summary>
        public int TLOGDLTE(ref uint pid, Reference cFilename, Reference larkName, ref uint dlvl, ref UInt64 dataLen)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //SET ADDRESS OF cFilename- THE 2ND PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(cFilename, ref _MF_LCDATA.linkage1Data, ref _MF_LCDATA.linkage1Offset);
                _MF_LCDATA.linkage2Data = null;
                //SET ADDRESS OF larkName- THE 3RD PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(larkName, ref _MF_LCDATA.linkage3Data, ref _MF_LCDATA.linkage3Offset);
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                // dataLen is passed in the _MF_wei_p position by ref, as in TLOGWRTE.
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        //1029.3     PERFORM TLOG-WRITE-EXCEPT 
                        _MF_PERFORM_TRANSLOG_11(ref pid, ref dlvl, ref dataLen, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Same as TLOGWRTE except that _MF_PERFORM_TRANSLOG_10 sets exceptLen to 3.
        /// </summary>
        public int TLOGREWR(ref uint pid, Reference cFilename, Reference larkName, ref uint dlvl, ref UInt64 dataLen)
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //SET ADDRESS OF cFilename- THE 2ND PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(cFilename, ref _MF_LCDATA.linkage1Data, ref _MF_LCDATA.linkage1Offset);
                _MF_LCDATA.linkage2Data = null;
                //SET ADDRESS OF larkName- THE 3RD PARAMETER TO THE linkage-Ptr
                Reference.SetAddressToPointer(larkName, ref _MF_LCDATA.linkage3Data, ref _MF_LCDATA.linkage3Offset);
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                // The arguments take the same ref positions as in TLOGWRTE and TLOGDLTE, so
                // paragraph 12 sees them identically and differs only by exceptLen.
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        //991.3     PERFORM TLOG-WRITE-EXCEPT 
                        _MF_PERFORM_TRANSLOG_10(ref pid, ref dlvl, ref dataLen, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Clears every slot and runs _MF_PERFORM_TRANSLOG_9, which may print the TLOGTERM line
        /// with the current returnCode.
        /// </summary>
        public int TLOGTERM()
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0,_MF_key2 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //INITIALIZE PROGRAM-ADDRESSES
                _MF_LCDATA.linkage1Data = null;
                _MF_LCDATA.linkage2Data = null;
                _MF_LCDATA.linkage3Data = null;
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        // The ref positions are zeroed locals, so nothing the paragraph writes
                        // there reaches the caller.
                        _MF_PERFORM_TRANSLOG_9(ref _MF_key1, ref _MF_key2, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }


        /// <summary>
        /// Clears every slot and runs _MF_PERFORM_TRANSLOG_8, which runs paragraph 6 only if
        /// paragraph 7 leaves returnCode at 0.
        /// </summary>
        public int TLOGREST()
        {
            _MF_LCTYPE_1 _MF_LCDATA=default(_MF_LCTYPE_1);
            uint _MF_key1 = 0,_MF_key2 = 0;
            ulong _MF_wei_p = 0;
            try
            {
                _MF_INITDAT_TRANSLOG(ref _MF_LCDATA);
                //INITIALIZE PROGRAM-ADDRESSES
                _MF_LCDATA.linkage1Data = null;
                _MF_LCDATA.linkage2Data = null;
                _MF_LCDATA.linkage3Data = null;
                _MF_LCDATA.linkage4Data = null;
                _MF_LCDATA.linkage5Data = null;
                _MF_LCDATA.linkage6Data = null;
                _MF_LCDATA.linkage7Data = null;
                {
                    {
                        // The result is discarded, as in the other entry points; returnCode
                        // carries the status.
                        _MF_PERFORM_TRANSLOG_8(ref _MF_key1, ref _MF_key2, ref _MF_wei_p, ref _MF_LCDATA);
                    }
                }
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);   //RUNTIME
            }
            return returnCode;
        }



        /// <summary>
        /// Releases the working block once: if _MF_FIRST_TIME_1 is set, it clears the flag,
        /// unregisters _MF_WSBLOCK with the runtime and drops the reference.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                // Clearing the flag first makes a second call do nothing, so the block is never
                // unregistered twice.
                _MF_FIRST_TIME_1 = 0;
                Control.UnRegisterMem(_MF_WSBLOCK, this);  //SOMFCTL  UNREGISTER-MEM
                // Later References built over _MF_WSBLOCK see null until the field is assigned
                // again.
                _MF_WSBLOCK = null;
            }
        }

        /// <summary>
        /// Per-call record passed by ref through every paragraph: seven (array, offset) pairs hold
        /// the bound arguments as Reference.SetAddressToPointer sets them, and the thread id is
        /// used for console output, Control.Load and ProgramExit. Auto layout lets the runtime
        /// order the fields, so code must use field names, not positions.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Each slot pairs a byte array with an offset, so an argument can point into the
            /// middle of a caller's buffer; null data marks an unused slot.
            /// </summary>
            public byte[] linkage1Data;
            public Int32 linkage1Offset;
            public byte[] linkage2Data;
            public Int32 linkage2Offset;
            public byte[] linkage3Data;
            public Int32 linkage3Offset;
            public byte[] linkage4Data;
            public Int32 linkage4Offset;
            public byte[] linkage5Data;
            public Int32 linkage5Offset;
            public byte[] linkage6Data;
            public Int32 linkage6Offset;
            public byte[] linkage7Data;
            public Int32 linkage7Offset;
            /// <summary>
            /// Identifies the run-unit thread for every runtime call made during this entry point.
            /// </summary>
            public RunUnitThread _MF_THREAD_ID;
        }

    }
}
