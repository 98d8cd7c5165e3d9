/*
 * Each exposed entry point opens a run-unit frame, runs first-time setup, copies its Reference and
 * length arguments into a fresh per-call _MF_LCTYPE_1 frame, hands that frame to one
 * _MF_PERFORM_1261562_ routine and returns the frame's _MF_RETTEMP. The routines take program
 * names and one-byte encoding markers from the instance's 17472-byte working-storage block. Where
 * the caller's marker and the target's marker differ, they convert text through the CODESET
 * file-handler program. They then invoke the named program dynamically through Control.Call. The
 * caller-side value tested by CallerUsesAscii and CallerUsesEbcdic is computed by
 * _MF_PERFORM_1261562_7 from a chain of CBL_GET_PROGRAM_INFO queries, so that routine has to run
 * before those tests mean anything. Working storage, runtimeReturn and the cached CODESET
 * instances belong to the instance and persist across calls until _MF_CANCEL clears the first-time
 * flag.
 */
#pragma warning disable 626, 649, 1685, 109, 114, 162

namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;

    [global::QuabeVex.COBOL.Info.Callable()]
    [global::QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    [global::QuabeVex.COBOL.Info.Charset("ASCII")]
    public partial class quadaro_pp_runtime : global::QuabeVex.COBOL.Program.IObjectControl
    {
        #region Declarations
        /// <summary>
        ///*****************************************************************
        /// WORKING STORAGE
        ///******************************************************************
        /// </summary>
        private System.Int32 mockEntryPointLength;
        /// <summary>
        /// The mockEntryPointLength field above and this field give the lengths of the names stored
        /// at working-storage offsets 0 and 136. Control.Call receives that many bytes as the
        /// program name: offset 0 for the mock entry point, offset 136 for the resolver that
        /// _MF_PERFORM_1261562_13 calls. First-time setup resets both to 0.
        /// </summary>
        private System.Int32 redirectResolverLength;
        /// <summary>
        /// Length of the name at offset 272. When it is zero, _MF_PERFORM_1261562_5 and _6 return
        /// false without converting or calling anything. Otherwise it sets how many bytes form the
        /// name passed to Control.Call.
        /// </summary>
        private System.Int32 execResolverLength;
        /// <summary>
        /// Operation code handed to the exec resolver as the third argument: _5 stores 1 and _6
        /// stores 2 just before building the call. It keeps its last value between calls until
        /// first-time setup zeroes it.
        /// </summary>
        private System.UInt32 sqlOperation;
        /// <summary>
        /// Byte count sent with the 255-byte buffer at offset 16920 by _3 and _4. It is
        /// payloadLength + 1 + arg1Length, computed from the full input lengths rather than from
        /// what was actually copied. For example, 10 + 1 + 8 = 19.
        /// </summary>
        private System.Int32 functionNameToInvokeLength;
        /// <summary>
        /// Loop counter that clears the eight flag bytes at 17304. It runs from 1 to 8 and is left
        /// at 9 when the loop ends.
        /// </summary>
        private System.Int32 encodingIndex;
        /// <summary>
        /// Caller-side state read by CallerUsesAscii (value 1) and CallerUsesEbcdic (value 2).
        /// First-time setup leaves it at 0, which makes both tests false until
        /// _MF_PERFORM_1261562_7 runs. It keeps its value from one entry call to the next.
        /// </summary>
        private System.Byte _MF_FILLER_0013FA30;
        /// <summary>
        /// Holds the latest result of a CODESET conversion or a dynamic Control.Call. Because it
        /// lives on the instance, the payload-length error path in _5 and _6 returns whatever an
        /// earlier step or an earlier call left here.
        /// </summary>
        internal System.Int64 runtimeReturn;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Create a new instance of the <see cref="quadaro_pp_runtime"/> class.
        /// </summary>
        public quadaro_pp_runtime()
        {
            // Zero makes the first entry through any exposed routine run the one-time setup in
            // _MF_INITDAT_00133FFA.
            this._MF_FIRST_TIME_1 = 0;
            // Every working-storage offset used below fits inside these 17472 bytes: the names at
            // 0, 136 and 272, their marker bytes at 128, 264 and 400, the 8251-byte buffers at 408
            // and 8664, the 255-byte buffer at 16920, the flag at 17176 and the program-info area
            // from 17192 to 17311. The block holds zeros until first-time setup fills it with
            // spaces.
            this._MF_WSBLOCK = new System.Byte[17472];
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// The COBOL object control.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get; set; }

        /// <summary>
        /// Cache slots for loaded program instances. Each CODESET call site tests its own slot with
        /// ?? and stores the Control.Load result the first time, so later passes through that site
        /// reuse the same instance. Slots 10 to 13 serve _MF_PERFORM_1261562_13, 20 and 21 serve
        /// _6, 22 and 23 serve _5, and 24 to 28 serve _4, _3, _2, _1 and _0 in that order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
        #endregion
        
        #region Working Storage overlays
        /// <summary>
        /// Set to nonzero once first-time setup has run for this instance. _MF_CANCEL sets it back
        /// to 0, so the next entry blanks working storage and clears every length again.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _MF_FIRST_TIME_1;

        /// <summary>
        /// Belongs to the instance, so names and markers stored here survive from one entry call to
        /// the next. Each routine copies the field into a local of the same name and works through
        /// that local.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Byte[] _MF_WSBLOCK;

        /// <summary>
        /// Read-only literal bytes read by offset. Offsets 0 and 1 are the two one-byte patterns
        /// for the testcase comparison. Offsets 58 to 61 are the four-byte count used when
        /// converting the 8251-byte buffers. Offset 62 is the byte placed between payload and name,
        /// and offsets 63 to 66 are the first program-info function code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly System.Byte[] _MF_LITBLOCK;

        #endregion
        
        #region Internal Routines
        /// <summary>
        /// Puts 0 in _MF_RETTEMP when the 31-byte testcase field compares equal to the one-byte
        /// literal at offset 0 repeated, or to the one at offset 1 repeated, and puts 1 otherwise.
        /// It always returns true.
        /// </summary>
        private bool _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The second comparison runs only if the first does not match. A field holding the
            // offset-0 literal in all 31 bytes gives 0, while a field mixing the two literals
            // matches neither pattern and gives 1.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.testcaseBytes, _MF_LCDATA.testcaseOffset, _MF_LITBLOCK, 0, 31, 1) == 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.testcaseBytes, _MF_LCDATA.testcaseOffset, _MF_LITBLOCK, 1, 31, 1) == 0)
            {
                _MF_LCDATA._MF_RETTEMP = 0L;
            }
            else
            {
                _MF_LCDATA._MF_RETTEMP = 1L;
            }
            return true;
        }

        /// <summary>
        /// Redirects a testcase through the resolver named at offset 136. It first computes the
        /// caller-side value, then converts the testcase name toward the resolver's encoding. It
        /// space-fills the target buffer, calls the resolver, converts the target buffer back
        /// toward the caller and returns the resolver's result.
        /// </summary>
        private bool _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // This has to come first, because it sets _MF_FILLER_0013FA30, which all four
            // CallerUses tests below depend on.
            this._MF_PERFORM_1261562_7(ref _MF_LCDATA);
            // Caller EBCDIC with resolver ASCII converts arg1 with direction 0. The byte count
            // arg1Length is stored as COMP-X in the first four bytes of the local block, and the
            // arg1 Reference itself spans 80 bytes.
            if (CallerUsesEbcdic() && RedirectResolverUsesAscii())
            {
                {
                    _MF_LCDATA.codesetDirection = 0;
                    QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg1Length, _MF_LCDATA._MF_LCBLOCK, 0);
                    this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_10 ?? (this._MF_CIPTR_10 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464));
                }
            }

            // The opposite pairing uses direction 1. At most one of the two tests can be true.
            // When both sides share a marker, or the caller value is still 0, arg1 reaches the
            // resolver unconverted.
            if (CallerUsesAscii() && RedirectResolverUsesEbcdic())
            {
                {
                    _MF_LCDATA.codesetDirection = 1;
                    QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg1Length, _MF_LCDATA._MF_LCBLOCK, 0);
                    this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_11 ?? (this._MF_CIPTR_11 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464));
                }
            }

            {
                // Fills arg2Length bytes of the caller's target buffer with spaces (byte 32), so
                // the resolver never receives leftover text in it.
                System.Byte[] dest = _MF_LCDATA.arg2Bytes;
                System.Int32 dpos = _MF_LCDATA.arg2Offset;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(dest, dpos, (System.Byte)32, _MF_LCDATA.arg2Length);
            }

            {
                {
                    // The resolver receives the target buffer and its length first, then the
                    // testcase name and its length. The program name is the redirectResolverLength
                    // bytes at offset 136.
                    System.Object[] arguments = new System.Object[4];
                    arguments[0] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset, 80, -1744830464);
                    arguments[1] = _MF_LCDATA.arg2Length;
                    arguments[2] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464);
                    arguments[3] = _MF_LCDATA.arg1Length;
                    // The Int64 result from Control.Call is narrowed to Int32 here, so only its
                    // low 32 bits reach callResult and the return value.
                    _MF_LCDATA.callResult = (System.Int32)QuabeVex.COBOL.Program.Control.Call(0u, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WSBLOCK, 136, this.redirectResolverLength, this), arguments, this);
                }
            }

            // After the call the target buffer is converted back toward the caller. Caller ASCII
            // with resolver EBCDIC now uses direction 0, the reverse of the direction applied to
            // arg1 for the same pairing, and the count is arg2Length.
            if (CallerUsesAscii() && RedirectResolverUsesEbcdic())
            {
                {
                    _MF_LCDATA.codesetDirection = 0;
                    QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg2Length, _MF_LCDATA._MF_LCBLOCK, 0);
                    this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_12 ?? (this._MF_CIPTR_12 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset, 80, -1744830464));
                }
            }

            // Caller EBCDIC with resolver ASCII converts arg2 with direction 1, again reversing
            // the step taken on the input.
            if (CallerUsesEbcdic() && RedirectResolverUsesAscii())
            {
                {
                    _MF_LCDATA.codesetDirection = 1;
                    QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg2Length, _MF_LCDATA._MF_LCBLOCK, 0);
                    this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_13 ?? (this._MF_CIPTR_13 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Offset, 80, -1744830464));
                }
            }

            // The returned value is the resolver's Int32 result widened to long, not
            // runtimeReturn. At this point runtimeReturn holds a CODESET result or an older value.
            _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.callResult;
            return true;
        }

        /// <summary>
        /// Sends an 8251-byte record to the exec resolver with operation 2, using the buffer at
        /// offset 8664 and cache slots 20 and 21. It returns false, leaving _MF_RETTEMP untouched,
        /// when execResolverLength is 0.
        /// </summary>
        private bool _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this.execResolverLength != 0)
            {
                this.sqlOperation = 2u;
                // The payload has to be exactly 8251 bytes. Any other length, for example 8000,
                // prints two ERROR lines with the actual and the expected size. It then returns
                // runtimeReturn as it stands, without converting or calling anything.
                if (_MF_LCDATA.payloadLength != 8251)
                {
                    QuabeVex.COBOL.Program.ConsoleIO.Write("ERROR: PAYLOAD-LEN is ");
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_LCDATA.payloadLength, 10, 2);
                    QuabeVex.COBOL.Program.ConsoleIO.Write("ERROR: MFU-PP-MOCK-EXEC-SQL-INFO LEN is ");
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine("8251");
                    _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                }
                else
                {
                    {
                        System.Byte[] src = _MF_LCDATA.payloadBytes;
                        System.Int32 spos = _MF_LCDATA.payloadOffset;
                        System.Int32 slen = _MF_LCDATA.payloadLength;
                        // Copies the payload into working storage, with source and target lengths
                        // both 8251 here. The conversion below therefore acts on this copy.
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(src, spos, _MF_WSBLOCK, 8664, slen, 8251);
                    }

                    // Only the exec resolver's marker at 400 is checked and the caller-side value
                    // is not computed. Whenever the marker matches, both arg1 and the copy are
                    // converted with direction 1.
                    if (ExecResolverUsesEbcdic())
                    {
                        {
                            _MF_LCDATA.codesetDirection = 1;
                            QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg1Length, _MF_LCDATA._MF_LCBLOCK, 0);
                            this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_20 ?? (this._MF_CIPTR_20 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464));
                        }

                        {
                            _MF_LCDATA.codesetDirection = 1;
                            // The count for the 8251-byte buffer comes from four literal-block
                            // bytes at offset 58, not from a length variable.
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 58, 4);
                            this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_21 ?? (this._MF_CIPTR_21 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 8664, 8251, -1744830464));
                        }
                    }

                    {
                        {
                            // The arguments are the testcase name, its length, the operation code
                            // and the 8251-byte copy. The program called is named by the
                            // execResolverLength bytes at offset 272, the same program for both
                            // operations.
                            System.Object[] arguments = new System.Object[4];
                            arguments[0] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464);
                            arguments[1] = _MF_LCDATA.arg1Length;
                            arguments[2] = this.sqlOperation;
                            arguments[3] = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 8664, 8251, -1744830464);
                            this.runtimeReturn = QuabeVex.COBOL.Program.Control.Call(0u, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WSBLOCK, 272, this.execResolverLength, this), arguments, this);
                        }

                        _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same steps as _MF_PERFORM_1261562_6, but with operation code 1, the buffer
        /// at offset 408 and cache slots 22 and 23. Because the two buffers are separate, each
        /// operation keeps its own last record in working storage.
        /// </summary>
        private bool _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this.execResolverLength != 0)
            {
                this.sqlOperation = 1u;
                if (_MF_LCDATA.payloadLength != 8251)
                {
                    QuabeVex.COBOL.Program.ConsoleIO.Write("ERROR: PAYLOAD-LEN is ");
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_LCDATA.payloadLength, 10, 2);
                    QuabeVex.COBOL.Program.ConsoleIO.Write("ERROR: MFU-PP-MOCK-EXEC-INFO LEN is ");
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine("8251");
                    _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                }
                else
                {
                    {
                        System.Byte[] src = _MF_LCDATA.payloadBytes;
                        System.Int32 spos = _MF_LCDATA.payloadOffset;
                        System.Int32 slen = _MF_LCDATA.payloadLength;
                        // Lands at offset 408, which ends at 8658 and stays clear of the
                        // operation-2 buffer starting at 8664.
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(src, spos, _MF_WSBLOCK, 408, slen, 8251);
                    }

                    if (ExecResolverUsesEbcdic())
                    {
                        {
                            _MF_LCDATA.codesetDirection = 1;
                            QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg1Length, _MF_LCDATA._MF_LCBLOCK, 0);
                            this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_22 ?? (this._MF_CIPTR_22 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464));
                        }

                        {
                            _MF_LCDATA.codesetDirection = 1;
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 58, 4);
                            this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_23 ?? (this._MF_CIPTR_23 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 408, 8251, -1744830464));
                        }
                    }

                    {
                        {
                            System.Object[] arguments = new System.Object[4];
                            arguments[0] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464);
                            arguments[1] = _MF_LCDATA.arg1Length;
                            arguments[2] = this.sqlOperation;
                            arguments[3] = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 408, 8251, -1744830464);
                            // Same resolver name as the operation-2 path; only the third argument
                            // (1 here) and the buffer differ.
                            this.runtimeReturn = QuabeVex.COBOL.Program.Control.Call(0u, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WSBLOCK, 272, this.execResolverLength, this), arguments, this);
                        }

                        _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Assembles payload, separator and arg1 in the 255-byte buffer at 16920 and passes it to
        /// the mock entry point named by the mockEntryPointLength bytes at offset 0. It returns
        /// false with nothing done when that length is 0.
        /// </summary>
        private bool _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this.mockEntryPointLength != 0)
            {
                {
                    System.Byte[] dest = _MF_WSBLOCK;
                    System.Int32 dpos = 16920;
                    // All 255 bytes are blanked first, so any room left after the pieces stays as
                    // spaces.
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(dest, dpos, (System.Byte)32, 255);
                }

                // payload, a zero byte and the name, cut at 255 bytes
                {
                    System.Int32 tally = 0;
                    System.Int32 len = 255 - tally;
                    // Worked example: a payloadLength of 10 copies 10 bytes and leaves tally at
                    // 10. A payloadLength of 300 is cut to 255, which fills the buffer, so the
                    // separator and the name are skipped.
                    if (_MF_LCDATA.payloadLength < len)
                    {
                        len = _MF_LCDATA.payloadLength;
                    }

                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16920 + tally, _MF_LCDATA.payloadBytes, _MF_LCDATA.payloadOffset, len);
                    tally = len + tally;
                    // With a payload of 10 and an arg1Length of 8, the separator lands at position
                    // 10 and tally becomes 11. Then len is min(244, 8) = 8, the name fills
                    // positions 11 to 18, and tally ends at 19.
                    if (255 > tally)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16920 + tally, _MF_LITBLOCK, 62, 1);
                        tally = 1 + tally;
                        len = 255 - tally;
                        if (_MF_LCDATA.arg1Length < len)
                        {
                            len = _MF_LCDATA.arg1Length;
                        }

                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16920 + tally, _MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, len);
                        tally = len + tally;
                    }
                }

                {
                    // Computed from the full lengths rather than from tally, so it equals tally
                    // only when nothing was cut.
                    functionNameToInvokeLength = _MF_LCDATA.payloadLength + 1 + _MF_LCDATA.arg1Length;
                }

                // The buffer is converted with direction 1 only when the mock entry point's marker
                // at 128 matches. The whole 255-byte buffer is referenced and the count is
                // functionNameToInvokeLength.
                if (MockEntryPointUsesEbcdic())
                {
                    {
                        _MF_LCDATA.codesetDirection = 1;
                        QuabeVex.COBOL.Program.CompX.Store32bit(functionNameToInvokeLength, _MF_LCDATA._MF_LCBLOCK, 0);
                        this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_24 ?? (this._MF_CIPTR_24 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 16920, 255, -1744830464));
                    }
                }

                {
                    {
                        // Two arguments, the buffer reference and its computed length. The call's
                        // result goes to runtimeReturn and then to _MF_RETTEMP.
                        System.Object[] arguments = new System.Object[2];
                        arguments[0] = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 16920, 255, -1744830464);
                        arguments[1] = functionNameToInvokeLength;
                        this.runtimeReturn = QuabeVex.COBOL.Program.Control.Call(0u, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WSBLOCK, 0, this.mockEntryPointLength, this), arguments, this);
                    }
                }

                {
                    _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Repeats _MF_PERFORM_1261562_4 step for step and differs only in using cache slot 25 for
        /// CODESET. Whichever of the two runs overwrites the same buffer at 16920 and the same
        /// functionNameToInvokeLength.
        /// </summary>
        private bool _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this.mockEntryPointLength != 0)
            {
                {
                    System.Byte[] dest = _MF_WSBLOCK;
                    System.Int32 dpos = 16920;
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(dest, dpos, (System.Byte)32, 255);
                }

                // payload, a zero byte and the name, cut at 255 bytes
                {
                    System.Int32 tally = 0;
                    System.Int32 len = 255 - tally;
                    if (_MF_LCDATA.payloadLength < len)
                    {
                        len = _MF_LCDATA.payloadLength;
                    }

                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16920 + tally, _MF_LCDATA.payloadBytes, _MF_LCDATA.payloadOffset, len);
                    tally = len + tally;
                    if (255 > tally)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16920 + tally, _MF_LITBLOCK, 62, 1);
                        tally = 1 + tally;
                        len = 255 - tally;
                        if (_MF_LCDATA.arg1Length < len)
                        {
                            len = _MF_LCDATA.arg1Length;
                        }

                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 16920 + tally, _MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, len);
                        tally = len + tally;
                    }
                }

                {
                    // Same full-length sum as in _4. For example, a payload of 20 and a name of 6
                    // give 27.
                    functionNameToInvokeLength = _MF_LCDATA.payloadLength + 1 + _MF_LCDATA.arg1Length;
                }

                if (MockEntryPointUsesEbcdic())
                {
                    {
                        _MF_LCDATA.codesetDirection = 1;
                        QuabeVex.COBOL.Program.CompX.Store32bit(functionNameToInvokeLength, _MF_LCDATA._MF_LCBLOCK, 0);
                        this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_25 ?? (this._MF_CIPTR_25 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 16920, 255, -1744830464));
                    }
                }

                {
                    {
                        System.Object[] arguments = new System.Object[2];
                        arguments[0] = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 16920, 255, -1744830464);
                        arguments[1] = functionNameToInvokeLength;
                        this.runtimeReturn = QuabeVex.COBOL.Program.Control.Call(0u, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WSBLOCK, 0, this.mockEntryPointLength, this), arguments, this);
                    }
                }

                {
                    _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the payload with direction 0 when CallerUsesEbcdic is true, counting
        /// payloadLength bytes over a 255-byte Reference. It does not run _MF_PERFORM_1261562_7
        /// itself, so it relies on _MF_FILLER_0013FA30 having been set earlier. After first-time
        /// setup alone that value is 0 and nothing happens. It never sets _MF_RETTEMP.
        /// </summary>
        private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (CallerUsesEbcdic())
            {
                {
                    _MF_LCDATA.codesetDirection = 0;
                    QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.payloadLength, _MF_LCDATA._MF_LCBLOCK, 0);
                    this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_26 ?? (this._MF_CIPTR_26 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.payloadBytes, _MF_LCDATA.payloadOffset, 255, -1744830464));
                }
            }
        }

        /// <summary>
        /// Passes arg1 and arg1Length straight to the mock entry point, first converting arg1 with
        /// direction 1 when the marker at 128 matches. It returns false with nothing done when
        /// mockEntryPointLength is 0.
        /// </summary>
        private bool _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (this.mockEntryPointLength != 0)
            {
                if (MockEntryPointUsesEbcdic())
                {
                    {
                        _MF_LCDATA.codesetDirection = 1;
                        QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg1Length, _MF_LCDATA._MF_LCBLOCK, 0);
                        this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_27 ?? (this._MF_CIPTR_27 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464));
                    }
                }

                {
                    {
                        System.Object[] arguments = new System.Object[2];
                        arguments[0] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464);
                        arguments[1] = _MF_LCDATA.arg1Length;
                        this.runtimeReturn = QuabeVex.COBOL.Program.Control.Call(0u, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WSBLOCK, 0, this.mockEntryPointLength, this), arguments, this);
                    }

                    {
                        _MF_LCDATA._MF_RETTEMP = this.runtimeReturn;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Computes _MF_FILLER_0013FA30 by querying CBL_GET_PROGRAM_INFO up to four times through
        /// one area of working storage. That area holds a 4-byte function code at 17192, a 28-byte
        /// parameter block at 17196, a 70-byte name buffer at 17228 with its length at 17298, a
        /// 16-bit status at 17302 and eight flag bytes at 17304. The value starts at 1, and any
        /// nonzero status that is tested leaves it at 1.
        /// </summary>
        private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_FILLER_0013FA30 = 1;
            this.encodingIndex = 1;
            // Clears the eight flag bytes. With encodingIndex running from 1 to 8 the subscript
            // stays between 0 and 7, so the overflow check cannot fire in this loop.
            while (true)
            {
                if (this.encodingIndex > 8) break;
                {
                    System.Int32 subscript = this.encodingIndex - 1;
                    if (subscript >= 8 || subscript < 0)
                    {
                        throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }

                    _MF_WSBLOCK[17304 + subscript] = 0;
                }

                this.encodingIndex++;
            }

            {
                // Each query resets the name buffer to 70 spaces and its length to 70. The call
                // writes the returned length back into 17298, so this stops a later query from
                // inheriting a shorter value.
                System.Byte[] dest = _MF_WSBLOCK;
                System.Int32 dpos = 17228;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(dest, dpos, (System.Byte)32, 70);
            }

            QuabeVex.COBOL.Program.Comp5.Store32bit(70, _MF_WSBLOCK, 17298);
            // The first function code is four bytes copied from the literal block at offset 63.
            // The later codes, 2, 7 and 3, are stored as plain integers.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 17192, _MF_LITBLOCK, 63, 4);
            // Offset 17200 is the second four-byte word of the parameter block. Its first word at
            // 17196 was set to 28 by first-time setup.
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 17200);
            {
                System.UInt32 function = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17192, 4);
                QuabeVex.COBOL.Program.Reference parameterBlock = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17196, 28, -1744830464);
                QuabeVex.COBOL.Program.Reference nameBuffer = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17228, 70, -1744830464);
                System.UInt32 nameLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17298, 4);
                // The status is truncated to 16 bits and stored at 17302, and the next line writes
                // the updated name length back to 17298. The test below reads the status as an
                // unsigned 2-byte value, so only 0 counts as success.
                QuabeVex.COBOL.Program.Comp5.Store16bit(unchecked((System.Int16)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(function, parameterBlock, nameBuffer, ref nameLength)), _MF_WSBLOCK, 17302);
                QuabeVex.COBOL.Program.Comp5.Store32bit(unchecked((System.Int32)nameLength), _MF_WSBLOCK, 17298);
            }

            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17302, 2) == 0u)
            {
                {
                    System.Byte[] dest = _MF_WSBLOCK;
                    System.Int32 dpos = 17228;
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(dest, dpos, (System.Byte)32, 70);
                }

                QuabeVex.COBOL.Program.Comp5.Store32bit(70, _MF_WSBLOCK, 17298);
                QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_WSBLOCK, 17192);
                QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 17200);
                // The word is set to 1 and then 8 is added, leaving 9 for the function-2 query.
                QuabeVex.COBOL.Program.Comp5.Store32bit((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17200, 4) + 8, _MF_WSBLOCK, 17200);
                {
                    System.UInt32 function = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17192, 4);
                    QuabeVex.COBOL.Program.Reference parameterBlock = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17196, 28, -1744830464);
                    QuabeVex.COBOL.Program.Reference nameBuffer = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17228, 70, -1744830464);
                    System.UInt32 nameLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17298, 4);
                    QuabeVex.COBOL.Program.Comp5.Store16bit(unchecked((System.Int16)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(function, parameterBlock, nameBuffer, ref nameLength)), _MF_WSBLOCK, 17302);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(unchecked((System.Int32)nameLength), _MF_WSBLOCK, 17298);
                }

                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17302, 2) == 0u)
                {
                    {
                        System.Byte[] dest = _MF_WSBLOCK;
                        System.Int32 dpos = 17228;
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(dest, dpos, (System.Byte)32, 70);
                    }

                    QuabeVex.COBOL.Program.Comp5.Store32bit(70, _MF_WSBLOCK, 17298);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(7, _MF_WSBLOCK, 17192);
                    // Function 7 and then function 3 both use 15. The status from the function-7
                    // query is overwritten by function 3 before any test, so only function 3's
                    // status decides the branch below.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(15, _MF_WSBLOCK, 17200);
                    {
                        System.UInt32 function = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17192, 4);
                        QuabeVex.COBOL.Program.Reference parameterBlock = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17196, 28, -1744830464);
                        QuabeVex.COBOL.Program.Reference nameBuffer = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17228, 70, -1744830464);
                        System.UInt32 nameLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17298, 4);
                        QuabeVex.COBOL.Program.Comp5.Store16bit(unchecked((System.Int16)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(function, parameterBlock, nameBuffer, ref nameLength)), _MF_WSBLOCK, 17302);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(unchecked((System.Int32)nameLength), _MF_WSBLOCK, 17298);
                    }

                    QuabeVex.COBOL.Program.Comp5.Store32bit(3, _MF_WSBLOCK, 17192);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(15, _MF_WSBLOCK, 17200);
                    {
                        System.UInt32 function = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17192, 4);
                        QuabeVex.COBOL.Program.Reference parameterBlock = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17196, 28, -1744830464);
                        QuabeVex.COBOL.Program.Reference nameBuffer = new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17228, 70, -1744830464);
                        System.UInt32 nameLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17298, 4);
                        QuabeVex.COBOL.Program.Comp5.Store16bit(unchecked((System.Int16)QuabeVex.COBOL.Runtime.ProgramInfoAPI.CBL_GET_PROGRAM_INFO(function, parameterBlock, nameBuffer, ref nameLength)), _MF_WSBLOCK, 17302);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(unchecked((System.Int32)nameLength), _MF_WSBLOCK, 17298);
                    }

                    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17302, 2) == 0u)
                    {
                        // split the flag byte into its eight bits
                        {
                            // Moves the native 4-byte word at 17220, inside the parameter block,
                            // into COMP-X form at 17224. COMP-X is big-endian, so its lowest-order
                            // byte lands at 17227, the byte that CBL_XF5 then splits.
                            QuabeVex.COBOL.Program.CompX.Store32bit(unchecked((System.Int32)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 17220, 4)), _MF_WSBLOCK, 17224);
                            QuabeVex.COBOL.Runtime.XCheckAPI.CBL_XF5(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17227, 1, 167886848), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 17304, 8, -1744830464));
                        }

                        // Element 5 of the eight split bytes decides the result: nonzero gives 2,
                        // which makes CallerUsesEbcdic true, and zero keeps 1.
                        if (_MF_WSBLOCK[17304 + 5] != 0)
                        {
                            _MF_FILLER_0013FA30 = 2;
                        }
                        else
                        {
                            _MF_FILLER_0013FA30 = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs _MF_PERFORM_1261562_7, then converts arg1 with direction 0 when the caller tests as
        /// EBCDIC, counting arg1Length bytes. It never sets _MF_RETTEMP.
        /// </summary>
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_1261562_7(ref _MF_LCDATA);
            if (CallerUsesEbcdic())
            {
                {
                    _MF_LCDATA.codesetDirection = 0;
                    QuabeVex.COBOL.Program.CompX.Store32bit(_MF_LCDATA.arg1Length, _MF_LCDATA._MF_LCBLOCK, 0);
                    this.runtimeReturn = ((global::QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_28 ?? (this._MF_CIPTR_28 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref _MF_LCDATA.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.arg1Bytes, _MF_LCDATA.arg1Offset, 80, -1744830464));
                }
            }
        }

        /// <summary>
        /// The marker byte at offset 128 goes with the mock entry point name at offset 0. A value
        /// of 101 makes this test true and 97 makes the ASCII test true. A space left by first-time
        /// setup matches neither, so no conversion happens.
        /// </summary>
        private bool MockEntryPointUsesEbcdic()
        {
            return _MF_WSBLOCK[128] == 101;
        }

        private bool MockEntryPointUsesAscii()
        {
            return _MF_WSBLOCK[128] == 97;
        }

        /// <summary>
        /// The same marker rule applies to the redirect resolver, using the byte at 264 just after
        /// its name field at 136.
        /// </summary>
        private bool RedirectResolverUsesEbcdic()
        {
            return _MF_WSBLOCK[264] == 101;
        }

        private bool RedirectResolverUsesAscii()
        {
            return _MF_WSBLOCK[264] == 97;
        }

        /// <summary>
        /// The same marker rule applies to the exec resolver, using the byte at 400 just after its
        /// name field at 272.
        /// </summary>
        private bool ExecResolverUsesEbcdic()
        {
            return _MF_WSBLOCK[400] == 101;
        }

        private bool ExecResolverUsesAscii()
        {
            return _MF_WSBLOCK[400] == 97;
        }

        /// <summary>
        /// Reads the byte at 17176 and accepts either of two values, 121 or 89. A space left by
        /// first-time setup gives false.
        /// </summary>
        private bool OptionFlagIsYes()
        {
            bool isYes = _MF_WSBLOCK[17176] == 121;
            if (!isYes)
            {
                isYes = _MF_WSBLOCK[17176] == 89;
            }

            return isYes;
        }

        /// <summary>
        /// This test and CallerUsesEbcdic compare against _MF_FILLER_0013FA30, which
        /// _MF_PERFORM_1261562_7 sets to 1 or 2. Before that routine runs, both tests are false.
        /// </summary>
        private bool CallerUsesAscii()
        {
            return 1 == _MF_FILLER_0013FA30;
        }

        private bool CallerUsesEbcdic()
        {
            return 2 == _MF_FILLER_0013FA30;
        }

        /// <summary>
        /// Runs on every entry. On the first entry, or the first after _MF_CANCEL, it prepares
        /// working storage and the counters. On every call it then binds the 31-byte external item
        /// MFU-MD-TESTCASE into the frame and resets codesetDirection to 0.
        /// </summary>
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // With every byte a space, each marker misses both 101 and 97 and each stored name
                // is blank. Until names and lengths are set, the routines guarded by a length
                // return false.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (System.Byte)32, 17472);
                mockEntryPointLength = 0;
                redirectResolverLength = 0;
                execResolverLength = 0;
                sqlOperation = 0u;
                functionNameToInvokeLength = 0;
                // Seeds the first word of the program-info parameter block with 28, its own size,
                // and the name length with 70, the size of the name buffer.
                QuabeVex.COBOL.Program.Comp5.Store32bit(28, _MF_WSBLOCK, 17196);
                QuabeVex.COBOL.Program.Comp5.Store32bit(70, _MF_WSBLOCK, 17298);
                encodingIndex = 0;
                _MF_FILLER_0013FA30 = 0;
                runtimeReturn = 0L;
            }

            // Fetched on every call rather than cached, so _MF_PERFORM_1261562_9 compares the
            // current contents of the shared external item.
            QuabeVex.COBOL.Program.Reference testcase = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-MD-TESTCASE", 31, this);
            _MF_LCDATA.testcaseBytes = testcase.Bytes;
            _MF_LCDATA.testcaseOffset = testcase.Index;
            _MF_LCDATA.codesetDirection = 0;
        }
        #endregion
        
        #region Exposed Routines
        /// <summary>
        /// Maps the testcase name to arg1 and the switches Reference to payload. payloadLength
        /// comes from XREF_EXEC_SWITCHES_LEN, and XREF_EXEC_INTERNAL_SWITCHES_LEN goes to
        /// internalSwitchesLength. The frame then goes to _MF_PERFORM_1261562_15, and its
        /// _MF_RETTEMP is returned.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 QUADARO_PP_MOCKRUNTIME
                (QuabeVex.COBOL.Program.Reference XREF_TESTCASE_NAME,   System.Int32 XREF_TESTCASE_NAME_LEN,   System.Int32 XREF_EXEC_INTERNAL_SWITCHES_LEN,   QuabeVex.COBOL.Program.Reference XREF_EXEC_INTERNAL_SWITCHES,   System.Int32 XREF_EXEC_SWITCHES_LEN)
        {
            // A fresh frame per call: every field starts at null or 0, so _MF_RETTEMP stays 0
            // unless a routine sets it.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                // Enter, local-storage allocation and the exit in the finally block pair up around
                // the work. ProgramExit runs even when a routine throws, for example
                // COBOLSubscriptOverflowException.
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Eight bytes of local storage back _MF_LCBLOCK. Its first four bytes carry the
                // byte count to each CODESET call.
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                // Has to follow ProgramEnter and precede argument mapping. It also fills
                // testcaseBytes and testcaseOffset, which the mapping below leaves alone.
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference local_2909 = XREF_TESTCASE_NAME;
                _MF_LCDATA.arg1Bytes = local_2909.Bytes;
                _MF_LCDATA.arg1Offset = local_2909.Index;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Offset = 0;
                _MF_LCDATA.arg3Bytes = null;
                _MF_LCDATA.arg3Offset = 0;
                _MF_LCDATA.arg4Bytes = null;
                _MF_LCDATA.arg4Offset = 0;
                _MF_LCDATA.arg5Bytes = null;
                _MF_LCDATA.arg5Offset = 0;
                local_2909 = XREF_EXEC_INTERNAL_SWITCHES;
                _MF_LCDATA.payloadBytes = local_2909.Bytes;
                _MF_LCDATA.payloadOffset = local_2909.Index;
                _MF_LCDATA.arg1Length = XREF_TESTCASE_NAME_LEN;
                _MF_LCDATA.internalSwitchesLength = XREF_EXEC_INTERNAL_SWITCHES_LEN;
                _MF_LCDATA.payloadLength = XREF_EXEC_SWITCHES_LEN;
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Routes the mock error function to arg3, the exec controller to arg4 and the exec SQL
        /// controller to arg5. That order holds even though the SQL controller comes before the
        /// exec controller in the parameter list. The frame then goes to _MF_PERFORM_1261562_14.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 quadaro_pp_set_controller(QuabeVex.COBOL.Program.Reference XREF_MOCK_ERROR_FUNCTION,   System.Int32 XREF_MOCK_ERROR_FUNCTION_LEN,   QuabeVex.COBOL.Program.Reference XREF_EXEC_SQL_CONTROLLER,   System.Int32 XREF_EXEC_SQL_CONTROLLER_LEN,   QuabeVex.COBOL.Program.Reference XREF_EXEC_CONTROLLER,   System.Int32 XREF_EXEC_CONTROLLER_LEN)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.arg1Bytes = null;
                _MF_LCDATA.arg1Offset = 0;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Offset = 0;
                QuabeVex.COBOL.Program.Reference local_2922 = XREF_MOCK_ERROR_FUNCTION;
                _MF_LCDATA.arg3Bytes = local_2922.Bytes;
                _MF_LCDATA.arg3Offset = local_2922.Index;
                local_2922 = XREF_EXEC_CONTROLLER;
                _MF_LCDATA.arg4Bytes = local_2922.Bytes;
                _MF_LCDATA.arg4Offset = local_2922.Index;
                local_2922 = XREF_EXEC_SQL_CONTROLLER;
                _MF_LCDATA.arg5Bytes = local_2922.Bytes;
                _MF_LCDATA.arg5Offset = local_2922.Index;
                _MF_LCDATA.payloadBytes = null;
                _MF_LCDATA.payloadOffset = 0;
                _MF_LCDATA.arg3Length = XREF_MOCK_ERROR_FUNCTION_LEN;
                _MF_LCDATA.arg4Length = XREF_EXEC_CONTROLLER_LEN;
                _MF_LCDATA.arg5Length = XREF_EXEC_SQL_CONTROLLER_LEN;
                _MF_PERFORM_1261562_14(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// The testcase name in arg1 and the caller's target-program buffer in arg2 feed
        /// _MF_PERFORM_1261562_13. There the buffer is space-filled over XREF_TARGET_PROGRAM_LEN
        /// bytes and handed to the resolver first.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 quadaro_pp_redir
                (QuabeVex.COBOL.Program.Reference XREF_TESTCASE_NAME,   System.Int32 XREF_TESTCASE_NAME_LEN,   QuabeVex.COBOL.Program.Reference XREF_TARGET_PROGRAM,   System.Int32 XREF_TARGET_PROGRAM_LEN)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference local_2944 = XREF_TESTCASE_NAME;
                _MF_LCDATA.arg1Bytes = local_2944.Bytes;
                _MF_LCDATA.arg1Offset = local_2944.Index;
                local_2944 = XREF_TARGET_PROGRAM;
                _MF_LCDATA.arg2Bytes = local_2944.Bytes;
                _MF_LCDATA.arg2Offset = local_2944.Index;
                _MF_LCDATA.arg3Bytes = null;
                _MF_LCDATA.arg3Offset = 0;
                _MF_LCDATA.arg4Bytes = null;
                _MF_LCDATA.arg4Offset = 0;
                _MF_LCDATA.arg5Bytes = null;
                _MF_LCDATA.arg5Offset = 0;
                _MF_LCDATA.payloadBytes = null;
                _MF_LCDATA.payloadOffset = 0;
                _MF_LCDATA.arg1Length = XREF_TESTCASE_NAME_LEN;
                _MF_LCDATA.arg2Length = XREF_TARGET_PROGRAM_LEN;
                _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Puts the invoked program name in arg1, the testcase in arg2 and the stub program in
        /// payload. This entry and quadaro_pp_ep_redir build identical frames and differ only in
        /// the first argument to _MF_PERFORM_1261562_11: 65538 here and 1 there.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 quadaro_pp_subprg_redir
                (QuabeVex.COBOL.Program.Reference XREF_INVOKED_PROGRAM,   System.Int32 XREF_INVOKED_PROGRAM_LEN,   QuabeVex.COBOL.Program.Reference XREF_TESTCASE_NAME,   System.Int32 XREF_TESTCASE_NAME_LEN,   QuabeVex.COBOL.Program.Reference XREF_STUB_PROGRAM,   System.Int32 XREF_STUB_PROGRAM_LEN)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference local_2968 = XREF_INVOKED_PROGRAM;
                _MF_LCDATA.arg1Bytes = local_2968.Bytes;
                _MF_LCDATA.arg1Offset = local_2968.Index;
                local_2968 = XREF_TESTCASE_NAME;
                _MF_LCDATA.arg2Bytes = local_2968.Bytes;
                _MF_LCDATA.arg2Offset = local_2968.Index;
                _MF_LCDATA.arg3Bytes = null;
                _MF_LCDATA.arg3Offset = 0;
                _MF_LCDATA.arg4Bytes = null;
                _MF_LCDATA.arg4Offset = 0;
                _MF_LCDATA.arg5Bytes = null;
                _MF_LCDATA.arg5Offset = 0;
                local_2968 = XREF_STUB_PROGRAM;
                _MF_LCDATA.payloadBytes = local_2968.Bytes;
                _MF_LCDATA.payloadOffset = local_2968.Index;
                _MF_LCDATA.arg1Length = XREF_INVOKED_PROGRAM_LEN;
                _MF_LCDATA.arg2Length = XREF_TESTCASE_NAME_LEN;
                _MF_LCDATA.payloadLength = XREF_STUB_PROGRAM_LEN;
                _MF_PERFORM_1261562_11(65538, ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// The entry-point name goes where quadaro_pp_subprg_redir puts the invoked program name.
        /// The value 1 passed below is what sets this path apart.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 quadaro_pp_ep_redir
                (QuabeVex.COBOL.Program.Reference XREF_ENTRYPOINT_NAME,   System.Int32 XREF_ENTRYPOINT_NAME_LEN,   QuabeVex.COBOL.Program.Reference XREF_TESTCASE_NAME,   System.Int32 XREF_TESTCASE_NAME_LEN,   QuabeVex.COBOL.Program.Reference XREF_STUB_PROGRAM,   System.Int32 XREF_STUB_PROGRAM_LEN)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference local_2992 = XREF_ENTRYPOINT_NAME;
                _MF_LCDATA.arg1Bytes = local_2992.Bytes;
                _MF_LCDATA.arg1Offset = local_2992.Index;
                local_2992 = XREF_TESTCASE_NAME;
                _MF_LCDATA.arg2Bytes = local_2992.Bytes;
                _MF_LCDATA.arg2Offset = local_2992.Index;
                _MF_LCDATA.arg3Bytes = null;
                _MF_LCDATA.arg3Offset = 0;
                _MF_LCDATA.arg4Bytes = null;
                _MF_LCDATA.arg4Offset = 0;
                _MF_LCDATA.arg5Bytes = null;
                _MF_LCDATA.arg5Offset = 0;
                local_2992 = XREF_STUB_PROGRAM;
                _MF_LCDATA.payloadBytes = local_2992.Bytes;
                _MF_LCDATA.payloadOffset = local_2992.Index;
                _MF_LCDATA.arg1Length = XREF_ENTRYPOINT_NAME_LEN;
                _MF_LCDATA.arg2Length = XREF_TESTCASE_NAME_LEN;
                _MF_LCDATA.payloadLength = XREF_STUB_PROGRAM_LEN;
                _MF_PERFORM_1261562_11(1, ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Only the testcase name is set, in arg2 rather than arg1, and arg2Length carries its
        /// length to _MF_PERFORM_1261562_10.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 quadaro_pp_redir_err(QuabeVex.COBOL.Program.Reference XREF_TESTCASE_NAME,   System.Int32 XREF_TESTCASE_NAME_LEN)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.arg1Bytes = null;
                _MF_LCDATA.arg1Offset = 0;
                QuabeVex.COBOL.Program.Reference local_3020 = XREF_TESTCASE_NAME;
                _MF_LCDATA.arg2Bytes = local_3020.Bytes;
                _MF_LCDATA.arg2Offset = local_3020.Index;
                _MF_LCDATA.arg3Bytes = null;
                _MF_LCDATA.arg3Offset = 0;
                _MF_LCDATA.arg4Bytes = null;
                _MF_LCDATA.arg4Offset = 0;
                _MF_LCDATA.arg5Bytes = null;
                _MF_LCDATA.arg5Offset = 0;
                _MF_LCDATA.payloadBytes = null;
                _MF_LCDATA.payloadOffset = 0;
                _MF_LCDATA.arg2Length = XREF_TESTCASE_NAME_LEN;
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Takes no arguments. The answer comes from the external testcase item through
        /// _MF_PERFORM_1261562_9, so the result is 0 or 1.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 quadaro_is_active()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_CURRENTTHREAD = null;
            try
            {
                _MF_CURRENTTHREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_CURRENTTHREAD, 8);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.arg1Bytes = null;
                _MF_LCDATA.arg1Offset = 0;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Offset = 0;
                _MF_LCDATA.arg3Bytes = null;
                _MF_LCDATA.arg3Offset = 0;
                _MF_LCDATA.arg4Bytes = null;
                _MF_LCDATA.arg4Offset = 0;
                _MF_LCDATA.arg5Bytes = null;
                _MF_LCDATA.arg5Offset = 0;
                _MF_LCDATA.payloadBytes = null;
                _MF_LCDATA.payloadOffset = 0;
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_CURRENTTHREAD);
            }

            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Exposed under a second name. It performs no enter, exit or setup of its own, because the
        /// method it calls does all three.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public System.Int64 QUADARO_MOCKRUNTIME
                (QuabeVex.COBOL.Program.Reference XREF_TESTCASE_NAME,   System.Int32 XREF_TESTCASE_NAME_LEN,   System.Int32 XREF_EXEC_INTERNAL_SWITCHES_LEN,   QuabeVex.COBOL.Program.Reference XREF_EXEC_INTERNAL_SWITCHES,   System.Int32 XREF_EXEC_SWITCHES_LEN)
        {
            // This uncapitalised-prefix entry point only forwards to QUADARO_PP_MOCKRUNTIME with
            // the same arguments.
            return QUADARO_PP_MOCKRUNTIME(XREF_TESTCASE_NAME, XREF_TESTCASE_NAME_LEN, XREF_EXEC_INTERNAL_SWITCHES_LEN, XREF_EXEC_INTERNAL_SWITCHES, XREF_EXEC_SWITCHES_LEN);
        }

        /// <summary>
        /// Clears the first-time flag only. Working storage keeps its bytes until the next entry
        /// runs setup and blanks it.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        #endregion
    }
}
namespace QuabeVex.COBOL.QUADARO.@internal
{
    #region QuabeVex.COBOL.QUADARO.@internal.quadaro_pp_runtime._MF_LCTYPE_1
    public partial class quadaro_pp_runtime
    {
        /// <summary>
        /// Per-call frame passed by ref through every routine, so they share arguments and results
        /// without extra instance fields. Each argN group holds a caller buffer, the offset of the
        /// data in it and its length. payload is one more buffer of the same shape.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// Bound to the external item MFU-MD-TESTCASE by setup on every call.
            /// </summary>
            public System.Byte[] testcaseBytes;
            public System.Int32 testcaseOffset;

            public System.Byte[] arg1Bytes;
            public System.Int32 arg1Offset;
            public System.Int32 arg1Length;
            public System.Byte[] arg2Bytes;
            public System.Int32 arg2Offset;
            public System.Int32 arg2Length;
            public System.Byte[] arg3Bytes;
            public System.Int32 arg3Offset;
            public System.Int32 arg3Length;
            public System.Byte[] arg4Bytes;
            public System.Int32 arg4Offset;
            public System.Int32 arg4Length;
            public System.Byte[] arg5Bytes;
            public System.Int32 arg5Offset;
            public System.Int32 arg5Length;
            public System.Int32 internalSwitchesLength;
            public System.Byte[] payloadBytes;
            public System.Int32 payloadOffset;
            public System.Int32 payloadLength;
            /// <summary>
            /// Passed by ref to each CODESET call. Every call site stores 0 or 1 here just before
            /// the call.
            /// </summary>
            public System.Byte codesetDirection;
            /// <summary>
            /// Written by the resolver call in _MF_PERFORM_1261562_13 and then copied to
            /// _MF_RETTEMP.
            /// </summary>
            public System.Int32 callResult;
            /// <summary>
            /// The 8-byte local storage from AllocateLocalStorage. Bytes 0 to 3 hold the CODESET
            /// count, either stored as COMP-X or copied from the literal block.
            /// </summary>
            public System.Byte[] _MF_LCBLOCK;
            /// <summary>
            /// The value the entry point returns. It stays 0 when the routine exits early or never
            /// assigns it.
            /// </summary>
            public long _MF_RETTEMP;
        }
    }
    #endregion
}
