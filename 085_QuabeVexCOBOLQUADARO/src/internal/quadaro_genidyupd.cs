/*
 * Fills per-test fields of a caller-supplied results record from entries that a loaded `garbelio`
 * program returns. Two callable entry points share one path: each enters the run unit, sets up
 * working storage through `_MF_INITDAT_00133FFA`, loads the caller's references into a by-ref
 * `_MF_LCTYPE_1`, and runs one top-level perform method. `quadaro_idy_tc_update` fills a single
 * test entry chosen by its index argument. `lv` walks the record's test count through other
 * perform methods. Nearly every step talks to `garbelio` through fixed regions of the
 * instance-wide byte array `_MF_WSBLOCK`, so a step's result is often read back by a later step,
 * and call order matters.
 */
#pragma warning disable 162, 219
namespace QuabeVex.COBOL.QUADARO.@internal {
    [global::QuabeVex.COBOL.Info.CharsetAttribute(@"ASCII")]
    [global::QuabeVex.COBOL.Info.CallableAttribute()]
    [global::QuabeVex.COBOL.Info.SettingsAttribute(49155, 7172, 0)]
    public partial class quadaro_genidyupd : global::QuabeVex.COBOL.Program.IObjectControl {
        
        /// <summary>
        /// Gets or sets the `ObjectControl` stored in `_MF_control`, which the run-time uses for
        /// this instance.
        /// </summary>
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        
        /// <summary>
        /// Per-call state, created fresh in each entry point and passed by `ref` to every perform
        /// method, so all of them see the same cursors and caller references.
        /// </summary>
        private struct _MF_LCTYPE_1 {
            public byte[] globalsBytes;
            public int globalsOffset;
            /// <summary>
            /// `resultsBytes` plus `resultsOffset` locate the caller's record. Test entries start
            /// at that offset with a stride of 77336 bytes.
            /// </summary>
            public byte[] resultsBytes;
            public int resultsOffset;
            /// <summary>
            /// Name text from the `t` argument. `lv` sets it to null, so only the
            /// `quadaro_idy_tc_update` path may read it.
            /// </summary>
            public byte[] nameBytes;
            public int nameOffset;
            public uint nameLength;
            /// <summary>
            /// One-based test number. Every use subtracts 1 before `CheckSubscript`, so 0 or a
            /// value above 1024 throws.
            /// </summary>
            public uint testIndex;
            /// <summary>
            /// A nonzero handle makes `_MF_PERFORM_1261562_22` fetch the entry by that handle. Zero
            /// takes the `_MF_PERFORM_1261562_8` branch instead.
            /// </summary>
            public uint entryHandle;
            /// <summary>
            /// One-based loop cursor over the 1024-slot table kept in `_MF_WSBLOCK` at offset 1800,
            /// with a stride of 400.
            /// </summary>
            public int slot;
            /// <summary>
            /// Set by `_MF_PERFORM_1261562_18`. Zero means no test entry matched, and the flag
            /// write is skipped.
            /// </summary>
            public int matchIndex;
            public byte[] _MF_LCBLOCK;
        }
        
        /// <summary>
        /// Loop counter in `_MF_PERFORM_1261562_23` that marks one status byte per test.
        /// </summary>
        private int statusIndex;
        private int reservedCount;
        /// <summary>
        /// Next free one-based slot in the table at 1800. It is reset to 1 by
        /// `_MF_PERFORM_1261562_5` and at first init, and grows in `_MF_PERFORM_1261562_16`.
        /// </summary>
        private int CurrentEP_001538E8;
        /// <summary>
        /// Compared with the test count at `resultsOffset + 8466` to decide whether
        /// `_MF_PERFORM_1261562_1` and `_MF_PERFORM_1261562_2` must run.
        /// </summary>
        private int TestCasesFound_00153954;
        private int reservedIndex1;
        private int reservedIndex2;
        /// <summary>
        /// Holds the handle read at 64..67 while an entry is dispatched, then is written back to 60
        /// for the next loop pass.
        /// </summary>
        private uint nextHandle;
        private uint stepSize;
        private uint reservedValue;
        private ushort reservedShort;
        private int reservedInt;
        /// <summary>
        /// Set by `_MF_PERFORM_1261562_12`: 0 when the status byte is 4, otherwise the big-endian
        /// value at 508..511.
        /// </summary>
        private uint valueLength;
        /// <summary>
        /// Both entry points return this. It is an instance field reset only at first init, so it
        /// keeps the last value any `garbelio` call assigned.
        /// </summary>
        internal long returnCode;
        
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
        /// <summary>
        /// Each call site caches its own loaded `garbelio` instance in one of these fields. The
        /// `Control.Load` runs only while the field is null.
        /// </summary>
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
        
        /// <summary>
        /// Turns a zero-based subscript into a checked one. Valid values are 0..1023. For example,
        /// a test index of 1 gives 0, and a test index of 1025 gives 1024 and throws.
        /// </summary>
        private static int CheckSubscript(int index) {
            if (index >= 1024 || index < 0) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return index;
        }
        
        /// <summary>
        /// Fills one test entry, selected by `testIndex`. It copies the name into 411400, runs
        /// steps 7 and 9, then stores text and length from 512/768. It sets the 64-bit handle at
        /// +12022 from either the direct lookup or the step 8 result, then calls `garbelio` with
        /// that handle. The returned value and text go to +10986, +9958 and +10982, and step 14
        /// finishes.
        /// </summary>
        private bool _MF_PERFORM_1261562_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            // Blank-fills the 256-byte name area before the move, so a name shorter than 256 bytes
            // leaves spaces after it.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 411400, (byte)(32), (uint)256);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.nameBytes, _MF_LCDATA.nameOffset, _MF_WSBLOCK, 411400, (int)_MF_LCDATA.nameLength, (uint)256);
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // The length comes from the 4-byte field at 768 that `_MF_PERFORM_1261562_9` just
            // computed. The target field at +10994 is 1024 bytes.
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 512, _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 10994) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336, global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_WSBLOCK, 768, 4), (uint)1024);
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_WSBLOCK, 768, 4), _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 12018) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336);
            // Offset 4 of the 16-byte block passed first to every `garbelio` call is set to a
            // different 16-bit value at each call site. Here it is 24, and the handle goes into
            // 60.
            if ((_MF_LCDATA.entryHandle != 0)) {
                global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)24, _MF_WSBLOCK, 4);
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 411656, (byte)(32), (uint)256);
                global::QuabeVex.COBOL.Program.CompX.Store32bit((int)_MF_LCDATA.entryHandle, _MF_WSBLOCK, 60);
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
                // Bytes 76..79 are read big-endian and widened through `uint`. For example, bytes
                // 0,0,1,2 store 258.
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)((((_MF_WSBLOCK[76] << 8) + _MF_WSBLOCK[77] << 8) + _MF_WSBLOCK[78] << 8) + _MF_WSBLOCK[79]), _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 12022) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336);
            }
            else {
                // With no handle given, step 8 supplies the value, which it copies from 316..319
                // into 772..775.
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)((((_MF_WSBLOCK[772] << 8) + _MF_WSBLOCK[773] << 8) + _MF_WSBLOCK[774] << 8) + _MF_WSBLOCK[775]), _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 12022) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336);
            }
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 412168, (byte)(32), (uint)256);
            global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)66, _MF_WSBLOCK, 4);
            // Reads back the 64-bit handle just stored and passes its low 32 bits to `garbelio`
            // through offset 224.
            global::QuabeVex.COBOL.Program.CompX.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 12022) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336, 8), _MF_WSBLOCK, 224);
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 218, _MF_LITBLOCK, 0, (uint)2);
            // The 48-byte block at 216 carries the handle in and, afterwards, a value at 232..235
            // and a text length at 218..219.
            returnCode = ((global::garbelio)((this._MF_CIPTR_1 != null) ? this._MF_CIPTR_1 : (this._MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 216, (int)(48), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412168, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
            // The 4-byte result at 232..235 is read big-endian and stored as 64 bits at +10986.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)((((_MF_WSBLOCK[232] << 8) + _MF_WSBLOCK[233] << 8) + _MF_WSBLOCK[234] << 8) + _MF_WSBLOCK[235]), _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 10986) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336);
            // Only the big-endian 16-bit length at 218..219 is moved, into a 1024-byte field. That
            // same length is stored at +10982 on the next line.
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 412168, _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 9958) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336, ((_MF_WSBLOCK[218] << 8) + _MF_WSBLOCK[219]), (uint)1024);
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(((_MF_WSBLOCK[218] << 8) + _MF_WSBLOCK[219]), _MF_LCDATA.resultsBytes, ((int)(_MF_LCDATA.resultsOffset) + 10982) + CheckSubscript(((int)_MF_LCDATA.testIndex) - 1) * 77336);
            // Step 14 runs last, after every result field for this entry is written.
            _MF_PERFORM_1261562_14(ref _MF_LCDATA);
            return true;
        }
        
        /// <summary>
        /// Sets the 16-bit value 5 at offset 4, then makes the call in step 19.
        /// </summary>
        private void _MF_PERFORM_1261562_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)5, _MF_WSBLOCK, 4);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Sets value 77 and seeds 508..511 from the literal block, then calls `garbelio` with the
        /// 8-byte block at 504 and the 128-byte buffer at 413840.
        /// </summary>
        private void _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)77, _MF_WSBLOCK, 4);
            uint _MF_LTEMP_4;
            // `valueLength` is preset to the full buffer size in case neither branch below changes
            // it.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 508, _MF_LITBLOCK, 157, (uint)4);
            valueLength = unchecked((uint)(128));
            returnCode = ((global::garbelio)((this._MF_CIPTR_8 != null) ? this._MF_CIPTR_8 : (this._MF_CIPTR_8 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 504, (int)(8), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 413840, (int)(128), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
            // A status byte of 4 blanks the buffer and sets the length to 0.
            if ((_MF_WSBLOCK[1] == 4)) {
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 413840, (byte)(32), (uint)128);
                valueLength = unchecked((uint)(0));
            }
            else {
                // Any other status takes the length from 508..511 big-endian. For example, bytes
                // 0,0,0,12 give 12.
                _MF_LTEMP_4 = ((((uint)_MF_WSBLOCK[508] << 8) + _MF_WSBLOCK[509] << 8) + _MF_WSBLOCK[510] << 8) + _MF_WSBLOCK[511];
                valueLength = _MF_LTEMP_4;
            }
        }
        
        /// <summary>
        /// Visits slots 1 through `CurrentEP_001538E8`, capped at 1024. For each slot with a
        /// nonzero handle at 2192, it fetches the text and value through `garbelio`. Slot 3, for
        /// example, uses base 1800 + 2*400 = 2600.
        /// </summary>
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                _MF_LCDATA.slot = 1;
                // The loop includes slot `CurrentEP_001538E8` itself. The 1024 cap keeps
                // `CheckSubscript` from throwing.
                while (!((_MF_LCDATA.slot > (int)@CurrentEP_001538E8) || (_MF_LCDATA.slot > 1024))) {
                    // A zero handle skips the slot, leaving its text and fields at their
                    // `_MF_PERFORM_1261562_5` values.
                    if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_WSBLOCK, 2192 + CheckSubscript(_MF_LCDATA.slot - 1) * 400, sizeof(int)) != 0)) {
                        global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 412168, (byte)(32), (uint)256);
                        global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)66, _MF_WSBLOCK, 4);
                        global::QuabeVex.COBOL.Program.CompX.Store32bit(global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_WSBLOCK, 2192 + CheckSubscript(_MF_LCDATA.slot - 1) * 400, sizeof(int)), _MF_WSBLOCK, 224);
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 218, _MF_LITBLOCK, 0, (uint)2);
                        returnCode = ((global::garbelio)((this._MF_CIPTR_9 != null) ? this._MF_CIPTR_9 : (this._MF_CIPTR_9 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 216, (int)(48), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412168, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
                        // Stores the value from 232..235 at slot+396 (2196), the text at slot+0
                        // (1800), and its 16-bit length at slot+256 (2056).
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((((_MF_WSBLOCK[232] << 8) + _MF_WSBLOCK[233] << 8) + _MF_WSBLOCK[234] << 8) + _MF_WSBLOCK[235], _MF_WSBLOCK, 2196 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400);
                        global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 412168, _MF_WSBLOCK, 1800 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400, ((_MF_WSBLOCK[218] << 8) + _MF_WSBLOCK[219]), (uint)256);
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(((_MF_WSBLOCK[218] << 8) + _MF_WSBLOCK[219]), _MF_WSBLOCK, 2056 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400);
                    }
                    _MF_LCDATA.slot = _MF_LCDATA.slot + 1;
                }
            }
        }
        
        /// <summary>
        /// Sets value 55 and calls `garbelio` with the 46-byte block at 280 and the name at 411400.
        /// Callers test byte 284 of that block afterwards.
        /// </summary>
        private void _MF_PERFORM_1261562_17(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)55, _MF_WSBLOCK, 4);
            returnCode = ((global::garbelio)((this._MF_CIPTR_11 != null) ? this._MF_CIPTR_11 : (this._MF_CIPTR_11 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 280, (int)(46), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 411400, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
        }
        
        /// <summary>
        /// Handles one entry that `_MF_PERFORM_1261562_10` read. Each literal compare of the 5
        /// bytes at 104, the 4 bytes at 104, or the 4 bytes of text at 411656 selects an action.
        /// Several compares can match the same entry, and each match makes its own step 17 call.
        /// </summary>
        private void _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 104, _MF_LITBLOCK, 165, (uint)5, (uint)5) == 0) {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                // After the call, only byte 284 equal to 128 lets the flag be set.
                if ((_MF_WSBLOCK[284] == 128)) {
                    // The subscript is the constant 1, so these two flags are written only in the
                    // first test entry, at +8097 and +8178.
                    _MF_LCDATA.resultsBytes[((int)(_MF_LCDATA.resultsOffset) + 8097) + ((int)(1) - 1) * 77336] = (byte)(121);
                }
            }
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 104, _MF_LITBLOCK, 170, (uint)5, (uint)5) == 0) {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                if ((_MF_WSBLOCK[284] == 128)) {
                    _MF_LCDATA.resultsBytes[((int)(_MF_LCDATA.resultsOffset) + 8178) + ((int)(1) - 1) * 77336] = (byte)(121);
                }
            }
            // This branch records the entry as a new slot rather than setting a flag.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 104, _MF_LITBLOCK, 161, (uint)4, (uint)4) == 0)) {
                // The guard keeps `CurrentEP_001538E8 - 1` within 0..1023. After 1024 slots the
                // counter stays at 1025, and later matches are ignored.
                if (((int)@CurrentEP_001538E8 <= 1024)) {
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 411656, _MF_WSBLOCK, 2060 + CheckSubscript(@CurrentEP_001538E8 - 1) * 400, unchecked((int)(128)));
                    // The single length byte at 140 becomes the slot length. For example, a length
                    // of 7 stores 7.
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_WSBLOCK[140], _MF_WSBLOCK, 2188 + CheckSubscript(@CurrentEP_001538E8 - 1) * 400);
                    // Checks the last character of the copied text, at 411656 + length - 1. If it
                    // is byte 64, the stored length is cut by one.
                    if ((_MF_WSBLOCK[411655 + _MF_WSBLOCK[140]] == 64)) {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_WSBLOCK, 2188 + CheckSubscript(@CurrentEP_001538E8 - 1) * 400, sizeof(int)) - 1, _MF_WSBLOCK, 2188 + CheckSubscript(@CurrentEP_001538E8 - 1) * 400);
                    }
                    // When byte 58 is 9 and 316..319 differ from the literal seed, the slot takes
                    // the 772..775 value from step 8. Otherwise it takes the 76..79 value of this
                    // entry.
                    if (((_MF_WSBLOCK[58] == 9) 
                                && (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 316, _MF_LITBLOCK, 175, (uint)4) != 0))) {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((((_MF_WSBLOCK[772] << 8) + _MF_WSBLOCK[773] << 8) + _MF_WSBLOCK[774] << 8) + _MF_WSBLOCK[775], _MF_WSBLOCK, 2192 + CheckSubscript(@CurrentEP_001538E8 - 1) * 400);
                    }
                    else {
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((((_MF_WSBLOCK[76] << 8) + _MF_WSBLOCK[77] << 8) + _MF_WSBLOCK[78] << 8) + _MF_WSBLOCK[79], _MF_WSBLOCK, 2192 + CheckSubscript(@CurrentEP_001538E8 - 1) * 400);
                    }
                    // Advancing after filling the slot leaves `CurrentEP_001538E8` pointing at the
                    // next free slot.
                    @CurrentEP_001538E8++;
                }
            }
            // The next three blocks differ only in their literal and target offset (+8587, +8579,
            // +8586). Each writes only into the test entry that `_MF_PERFORM_1261562_18` matched.
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 411656, _MF_LITBLOCK, 179, (uint)4, (uint)4) == 0) {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                if ((_MF_WSBLOCK[284] == 128)) {
                    _MF_PERFORM_1261562_18(ref _MF_LCDATA);
                    // With `matchIndex` 2, for example, the flag goes to `resultsOffset + 8587 +
                    // 77336`.
                    if ((_MF_LCDATA.matchIndex != 0)) {
                        _MF_LCDATA.resultsBytes[((int)(_MF_LCDATA.resultsOffset) + 8587) + CheckSubscript((int)(_MF_LCDATA.matchIndex) - 1) * 77336] = (byte)(121);
                    }
                }
            }
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 411656, _MF_LITBLOCK, 183, (uint)4, (uint)4) == 0) {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                if ((_MF_WSBLOCK[284] == 128)) {
                    _MF_PERFORM_1261562_18(ref _MF_LCDATA);
                    if ((_MF_LCDATA.matchIndex != 0)) {
                        _MF_LCDATA.resultsBytes[((int)(_MF_LCDATA.resultsOffset) + 8579) + CheckSubscript((int)(_MF_LCDATA.matchIndex) - 1) * 77336] = (byte)(121);
                    }
                }
            }
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 411656, _MF_LITBLOCK, 187, (uint)4, (uint)4) == 0) {
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                if ((_MF_WSBLOCK[284] == 128)) {
                    _MF_PERFORM_1261562_18(ref _MF_LCDATA);
                    if ((_MF_LCDATA.matchIndex != 0)) {
                        _MF_LCDATA.resultsBytes[((int)(_MF_LCDATA.resultsOffset) + 8586) + CheckSubscript((int)(_MF_LCDATA.matchIndex) - 1) * 77336] = (byte)(121);
                    }
                }
            }
        }
        
        /// <summary>
        /// Calls `garbelio` with the 160-byte block at 56 and the 256-byte area at 411656. Callers
        /// blank that area first, and the `_16` step reads text there afterwards.
        /// </summary>
        private void _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            returnCode = ((global::garbelio)((this._MF_CIPTR_12 != null) ? this._MF_CIPTR_12 : (this._MF_CIPTR_12 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 56, (int)(160), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 411656, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
        }
        
        /// <summary>
        /// Walks entries by handle. It seeds the handle at 60 from the literal block, then repeats
        /// lookup and dispatch until status byte 1 is nonzero. In this loop, only the `garbelio`
        /// calls, which receive bytes 0..15, can change that byte.
        /// </summary>
        private void _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 60, _MF_LITBLOCK, 191, (uint)4);
            while (!(_MF_WSBLOCK[1] != 0)) {
                // Sets bit value 8 of byte 7 before every lookup call.
                _MF_WSBLOCK[7] = (byte)(_MF_WSBLOCK[7] | 8);
                global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)24, _MF_WSBLOCK, 4);
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 411656, (byte)(32), (uint)256);
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
                // Reads the next handle big-endian from 64..67 right after the lookup, before
                // `_MF_PERFORM_1261562_16` makes further calls.
                nextHandle = unchecked((((((uint)_MF_WSBLOCK[64] << 8) + _MF_WSBLOCK[65] << 8) + _MF_WSBLOCK[66] << 8) + _MF_WSBLOCK[67]));
                if ((_MF_WSBLOCK[58] == 9)) {
                    _MF_PERFORM_1261562_16(ref _MF_LCDATA);
                } else if ((_MF_WSBLOCK[58] == 25)) {
                    _MF_PERFORM_1261562_16(ref _MF_LCDATA);
                }
                // Writing the saved handle to 60 makes the next pass fetch the following entry.
                global::QuabeVex.COBOL.Program.CompX.Store32bit((int)nextHandle, _MF_WSBLOCK, 60);
            }
        }
        
        /// <summary>
        /// Calls `garbelio` with value 44 into two zero-filled 256-byte buffers. On status 0, it
        /// adds the length of the text at 512 to the 4-byte field at 768.
        /// </summary>
        private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            int _MF_LTEMP_2;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 218, _MF_LITBLOCK, 195, (uint)2);
            global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)44, _MF_WSBLOCK, 4);
            // Zero-filling matters because the scan below stops at the first zero byte.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 512, (byte)(0), (uint)256);
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 411912, (byte)(0), (uint)256);
            returnCode = ((global::garbelio)((this._MF_CIPTR_13 != null) ? this._MF_CIPTR_13 : (this._MF_CIPTR_13 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 56, (int)(160), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 512, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 411912, (int)(256), -1744830464));
            // Seeds 768 from literal offset 175, the same seed `_MF_PERFORM_1261562_5` uses for
            // slot fields. The scan adds to that seed.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 768, _MF_LITBLOCK, 175, (uint)4);
            if ((_MF_WSBLOCK[1] == 0)) {
                {
                    int _MF_SUB_3 = 0;
                    // Counts bytes up to the first zero, at most 256. For example, three text
                    // bytes then a zero give 3, and no zero at all gives 256.
                    while (!((256 <= _MF_SUB_3) 
                                || (0 == _MF_WSBLOCK[512 + _MF_SUB_3]))) {
                        _MF_SUB_3 = (int)(1 + _MF_SUB_3);
                    }
                    _MF_LTEMP_2 = global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_WSBLOCK, 768, 4) + _MF_SUB_3;
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_LTEMP_2, _MF_WSBLOCK, 768);
                }
            }
        }
        
        /// <summary>
        /// Sets value 135 and calls `garbelio` with the 40-byte block at 280. It then copies its 4
        /// bytes at 316 into 772, which steps 16 and 22 read.
        /// </summary>
        private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)135, _MF_WSBLOCK, 4);
            returnCode = ((global::garbelio)((this._MF_CIPTR_14 != null) ? this._MF_CIPTR_14 : (this._MF_CIPTR_14 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 280, (int)(40), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 411400, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
            // This copy happens even if the call reported an error, so 772 reflects whatever
            // 316..319 then holds.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 316, _MF_WSBLOCK, 772, unchecked((int)(4)));
        }
        
        /// <summary>
        /// Calls `garbelio` with the 32-byte block at 16 and the name area at 411400. The value at
        /// offset 4 is set by the caller.
        /// </summary>
        private void _MF_PERFORM_1261562_19(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            returnCode = ((global::garbelio)((this._MF_CIPTR_16 != null) ? this._MF_CIPTR_16 : (this._MF_CIPTR_16 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::garbelio).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this)))).garbelio(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 0, (int)(16), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 16, (int)(32), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 411400, (int)(256), -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 412424, (int)(256), -1744830464));
        }
        
        /// <summary>
        /// Runs step 7. Only if status byte 1 is then 0, it bumps the counter at 413968, reseeds
        /// 772, and runs steps 8 through 14 in order.
        /// </summary>
        private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            if ((_MF_WSBLOCK[1] == 0)) {
                // The counter is a 5-digit display number. For example, 00041 becomes 00042.
                global::QuabeVex.COBOL.Program.Display.Store32bitUU((uint)(global::QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 413968, (uint)5) + 1), _MF_WSBLOCK, 413968, (uint)5);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 772, _MF_LITBLOCK, 175, (uint)4);
                // The order matters. Step 8 fills 772 before step 10 reads it, and step 10 builds
                // the slots before step 11 resolves their handles.
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                _MF_PERFORM_1261562_10(ref _MF_LCDATA);
                _MF_PERFORM_1261562_11(ref _MF_LCDATA);
                _MF_PERFORM_1261562_12(ref _MF_LCDATA);
                _MF_PERFORM_1261562_13(ref _MF_LCDATA);
                _MF_PERFORM_1261562_14(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Resets all 1024 slots. Text fields become blanks, the four numeric fields get the
        /// literal seed at 175, and `CurrentEP_001538E8` returns to 1.
        /// </summary>
        private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                _MF_LCDATA.slot = 1;
                while (!((_MF_LCDATA.slot > 1024))) {
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 1800 + CheckSubscript(_MF_LCDATA.slot - 1) * 400, (byte)(32), (uint)256);
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 2060 + CheckSubscript(_MF_LCDATA.slot - 1) * 400, (byte)(32), (uint)128);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2056 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400, _MF_LITBLOCK, 175, (uint)4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2188 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400, _MF_LITBLOCK, 175, (uint)4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2192 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400, _MF_LITBLOCK, 175, (uint)4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2196 + CheckSubscript((int)(_MF_LCDATA.slot) - 1) * 400, _MF_LITBLOCK, 175, (uint)4);
                    _MF_LCDATA.slot = _MF_LCDATA.slot + 1;
                }
            }
            // Setting this after the loop makes the next recorded slot start again at 1.
            @CurrentEP_001538E8 = unchecked((int)(1));
        }
        
        /// <summary>
        /// Processes the whole record. It resets the counter at 413968 and
        /// `TestCasesFound_00153954`, marks one status byte per test, then runs steps 0, 1 and 2
        /// while the found count still differs from the test count. Step 3 runs at the end.
        /// </summary>
        private bool _MF_PERFORM_1261562_23(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            // This resets the same counter that `_MF_PERFORM_1261562_6` increments.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 413968, _MF_LITBLOCK, 2, (uint)5);
            @TestCasesFound_00153954 = unchecked((int)(0));
            statusIndex = unchecked((int)(1));
            // The count at `resultsOffset + 8466` sets how many status bytes from 776 get value
            // 48. For example, a count of 3 sets bytes 776..778, and a count above 1024 makes
            // `CheckSubscript` throw.
            while (!(((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, sizeof(uint)) >= 0) && (statusIndex > (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, sizeof(uint))))) {
                _MF_WSBLOCK[776 + CheckSubscript((int)(statusIndex - 1))] = (byte)(48);
                statusIndex++;
            }
            // Each later pass runs only while the found count is still below or above the test
            // count.
            _MF_PERFORM_1261562_0(ref _MF_LCDATA);
            if ((@TestCasesFound_00153954 != (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, sizeof(uint)))) {
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                if ((@TestCasesFound_00153954 != (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, sizeof(uint)))) {
                    _MF_PERFORM_1261562_2(ref _MF_LCDATA);
                }
            }
            // Step 3 runs whatever the found count is.
            _MF_PERFORM_1261562_3(ref _MF_LCDATA);
            return true;
        }
        
        /// <summary>
        /// Callable entry point for the whole record: `e` locates the results record. No name is
        /// passed, so `nameBytes` stays null on this path.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public long lv(global::QuabeVex.COBOL.Program.Reference e) {
            var _MF_LCDATA = new _MF_LCTYPE_1();
            // The `finally` below makes `ProgramExit` run even when `CheckSubscript` or a called
            // program throws.
            var _MF_RUN = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            try {
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUN, 5248);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Reference _MF_USING_P = e;
                _MF_LCDATA.resultsBytes = _MF_USING_P.Bytes;
                _MF_LCDATA.resultsOffset = _MF_USING_P.Index;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameOffset = 0;
                _MF_PERFORM_1261562_23(ref _MF_LCDATA);
            }
            finally {
                // Pairs with the `ProgramEnter` above, so every run-unit entry is exited.
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUN);
            }
            // Returns whatever `returnCode` holds after the perform chain, which is the last value
            // any call assigned.
            return returnCode;
        }
        
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public long quadaro_idy_tc_update(
            global::QuabeVex.COBOL.Program.Reference e, 
            global::QuabeVex.COBOL.Program.Reference t, 
            uint @as, 
            uint by, 
            uint @do) {
            var _MF_LCDATA = new _MF_LCTYPE_1();
            var _MF_RUN = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            try {
                _MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUN, 5248);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Reference _MF_USING_P = e;
                _MF_LCDATA.resultsBytes = _MF_USING_P.Bytes;
                _MF_LCDATA.resultsOffset = _MF_USING_P.Index;
                // `_MF_USING_P` is reused for the second reference only after the first one's
                // bytes and offset are saved.
                _MF_USING_P = t;
                _MF_LCDATA.nameBytes = _MF_USING_P.Bytes;
                _MF_LCDATA.nameOffset = _MF_USING_P.Index;
                _MF_LCDATA.nameLength = @as;
                // `by` must lie in 1..1024, or `_MF_PERFORM_1261562_22` throws on its first
                // subscript.
                _MF_LCDATA.testIndex = by;
                _MF_LCDATA.entryHandle = @do;
                _MF_PERFORM_1261562_22(ref _MF_LCDATA);
            }
            finally {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUN);
            }
            return returnCode;
        }

        /// <summary>
        /// Tests byte 1534 after the given offset against five byte values: 121, 89, 100, 68 and
        /// 99. It returns true on the first match.
        /// </summary>
        private bool isFlag1534Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1534] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1534] == 89;
                if ((_MF_WS_COBOL_BOOLEAN == false)) {
                    _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1534] == 100;
                    if ((_MF_WS_COBOL_BOOLEAN == false)) {
                        _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1534] == 68;
                        if ((_MF_WS_COBOL_BOOLEAN == false)) {
                            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1534] == 99;
                        }
                    }
                }
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        /// <summary>
        /// True only when byte 1534 equals 100, which is one of the values `isFlag1534Set` also
        /// accepts.
        /// </summary>
        private bool isFlag1534D(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1534] == 100;
            return _MF_WS_COBOL_BOOLEAN;
        }

        /// <summary>
        /// The single-byte tests below accept 121 or 89. They differ only in the offset they read.
        /// </summary>
        private bool isFlag1543Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1543] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 1543] == 89;
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        private bool isFlag8097Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8097] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8097] == 89;
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        private bool isFlag8178Set(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8178] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8178] == 89;
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        /// <summary>
        /// `_MF_SUB_1` here is already zero-based and goes straight into `CheckSubscript`, unlike
        /// the one-based indexes elsewhere that subtract 1 first.
        /// </summary>
        private bool isFlag8579Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8579 + CheckSubscript(_MF_SUB_1) * 77336] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8579 + CheckSubscript(_MF_SUB_1) * 77336] == 89;
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        private bool isFlag8586Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8586 + CheckSubscript(_MF_SUB_1) * 77336] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8586 + CheckSubscript(_MF_SUB_1) * 77336] == 89;
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        private bool isFlag8587Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            bool _MF_WS_COBOL_BOOLEAN;
            _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8587 + CheckSubscript(_MF_SUB_1) * 77336] == 121;
            if ((_MF_WS_COBOL_BOOLEAN == false)) {
                _MF_WS_COBOL_BOOLEAN = _MF_ADDR[_MF_ADDO + 8587 + CheckSubscript(_MF_SUB_1) * 77336] == 89;
            }
            return _MF_WS_COBOL_BOOLEAN;
        }
        
        /// <summary>
        /// Accepts only 121, at offset 85901 plus the entry stride.
        /// </summary>
        private bool isFlag85901Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return _MF_ADDR[_MF_ADDO + 85901 + CheckSubscript(_MF_SUB_1) * 77336] == 121;
        }
        
        
        /// <summary>
        /// Working storage of 413976 bytes, allocated once per instance. Its contents persist
        /// across calls and are reset only on first entry or after `_MF_CANCEL`.
        /// </summary>
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Shared read-only constants copied into working storage by offset, such as 0, 2, 157 and
        /// 161..195.
        /// </summary>
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Zero means working storage has not yet been initialized. It is set by the first entry
        /// and cleared by `_MF_CANCEL`.
        /// </summary>
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// On first entry only, it blank-fills working storage, places fixed bytes and literal
        /// pieces, and resets the fields. On every entry, it points `globalsBytes` at the shared
        /// `MFU-GLOBALS` area of 268318 bytes.
        /// </summary>
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK;
            // The check skips reinitialization, so slots, counters and `returnCode` carry over
            // between calls.
            if ((_MF_FIRST_TIME_1 == 0)) {
                _MF_FIRST_TIME_1 = 1;
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(this._MF_WSBLOCK, 0, (byte)(32), (uint)413976);
                this._MF_WSBLOCK[0] = unchecked((byte)(254));
                // From here on, the local `_MF_WSBLOCK` refers to the literal block, while
                // `this._MF_WSBLOCK` is working storage. Read each copy's source with that in
                // mind.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 2, _MF_WSBLOCK = quadaro_genidyupd._MF_LITBLOCK, 400, (uint)2);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 6, _MF_WSBLOCK, 65, (uint)2);
                this._MF_WSBLOCK[16] = unchecked((byte)(32));
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 56, _MF_WSBLOCK, 402, (uint)2);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 216, _MF_WSBLOCK, 404, (uint)2);
                this._MF_WSBLOCK[252] = unchecked((byte)(80));
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(this._MF_WSBLOCK, 254, (byte)(0), (uint)2);
                this._MF_WSBLOCK[280] = unchecked((byte)(220));
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 504, _MF_WSBLOCK, 406, (uint)4);
                statusIndex = unchecked((int)(0));
                reservedCount = unchecked((int)(0));
                @CurrentEP_001538E8 = unchecked((int)(1));
                @TestCasesFound_00153954 = unchecked((int)(0));
                reservedIndex1 = unchecked((int)(0));
                reservedIndex2 = unchecked((int)(0));
                nextHandle = unchecked((uint)(0));
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 412730, _MF_WSBLOCK, 410, (uint)10);
                stepSize = unchecked((uint)(1));
                reservedValue = unchecked((uint)(0));
                reservedShort = unchecked((ushort)(0));
                // Stores 1024 as a 16-bit value at 412773, the same bound used for slots and test
                // entries.
                global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)1024, this._MF_WSBLOCK, 412773);
                reservedInt = unchecked((int)(0));
                valueLength = unchecked((uint)(0));
                returnCode = unchecked((long)(0));
            }
            // Runs on every entry, after the first-time block, so each call gets the current
            // external area.
            var @as = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData(@"MFU-GLOBALS", 268318, this);
            _MF_LCDATA.globalsBytes = @as.Bytes;
            _MF_LCDATA.globalsOffset = @as.Index;
        }
        
        /// <summary>
        /// Clearing the flag makes the next entry rerun full initialization of working storage.
        /// </summary>
        public void _MF_CANCEL() {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// Allocates working storage and leaves it uninitialized until the first entry point runs
        /// `_MF_INITDAT_00133FFA`.
        /// </summary>
        public quadaro_genidyupd() {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[413976];
        }
    }
}
#pragma warning restore 162, 219
