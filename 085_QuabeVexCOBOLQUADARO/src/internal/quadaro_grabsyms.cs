/*
 * Runs as a callable program on a symbol table that the caller passes in as a byte block. The
 * block holds a 4-byte entry count at offset 8466 and entries of 77336 bytes each, and
 * SubscriptOffset limits it to 1024 entries. Each public entry point does the same setup: it
 * enters the runtime, allocates 7168 bytes of local storage, binds the external areas through
 * _MF_INITDAT_00133FFA and stores its argument buffers in a per-call _MF_LCTYPE_1 that is passed
 * by ref to one perform method. It then returns that struct's _MF_RETTEMP. The perform methods
 * count and find names, sort entries by priority, copy global settings into entries, print an
 * entry, and collect runtime program names into tables by prefix. Working storage and the wsMF
 * counters live on the instance and are reset only on the first call after construction or
 * _MF_CANCEL, so their values carry from one call to the next.
 */
namespace QuabeVex.COBOL.QUADARO.@internal {
    
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Callable]
    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    public partial class quadaro_grabsyms : IObjectControl {
        
        /// <summary>
        /// Count of names starting with MFUM seen by _MF_PERFORM_1261562_1. It is incremented
        /// before the name is stored and serves as the 1-based slot in the 259-byte-slot table at
        /// working-storage offset 512. Only first-time initialization resets it, so the count grows
        /// across calls.
        /// </summary>
        private int wsMFmcount;
        
        /// <summary>
        /// Count of MFUS names, used the same way as wsMFmcount for the table at working-storage
        /// offset 265728.
        /// </summary>
        private int wsMFscount;
        
        /// <summary>
        /// Count of MFUE names, used as the slot number in the table at working-storage offset
        /// 530944.
        /// </summary>
        private int wsMFecount;
        
        /// <summary>
        /// Count of MFUDS names, used as the slot number in the table at working-storage offset
        /// 796160.
        /// </summary>
        private int wsMFdscount;
        
        /// <summary>
        /// Count of MFUDE names, used as the slot number in the table at working-storage offset
        /// 1061376.
        /// </summary>
        private int wsMFdecount;
        
        /// <summary>
        /// Entry count that _MF_PERFORM_1261562_24 reads once at its start. It sizes the sort area
        /// and bounds the sort passes.
        /// </summary>
        private int wsMFnbrsyms;
        
        /// <summary>
        /// Byte size of the sort area, 22 bytes per entry. It is multiplied in long and then
        /// narrowed to int, so 100 entries give 2200 bytes.
        /// </summary>
        private int wsMFsize;
        
        /// <summary>
        /// Passed as the flags argument of CBL_ALLOC_MEM. First-time initialization sets it to
        /// zero.
        /// </summary>
        private uint wsMFcode;
        
        /// <summary>
        /// 1-based record index used by _MF_PERFORM_1261562_24 while it fills the sort area and
        /// writes results back. It is an instance field, so it keeps its last value after the call.
        /// </summary>
        private int wsMFindx;
        
        private int wsMFint1;
        
        private int wsMFint2;
        
        private uint wsMFflags;
        
        /// <summary>
        /// Result of the most recent runtime service call. _MF_PERFORM_1261562_24 returns the
        /// CBL_FREE_MEM result held here.
        /// </summary>
        internal long wsMFresult;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        /// <summary>
        /// The _MF_CIPTR_ fields cache program instances that are loaded on first use and reused
        /// afterwards. Here _MF_CIPTR_9 holds quadaro_cmdline, and _MF_CIPTR_41 through
        /// _MF_CIPTR_46 each hold a quadaro_nls instance, one for each name table that
        /// StoreSymbolName fills.
        /// </summary>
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
        protected internal IObjectControl _MF_CIPTR_6;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_10;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_11;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_12;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_13;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_14;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_15;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_16;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_17;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_18;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_19;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_20;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_21;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_22;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_23;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_24;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_25;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_26;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_27;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_28;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_29;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_30;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_31;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_32;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_33;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_34;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_35;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_36;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_37;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_38;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_39;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_40;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_41;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_42;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_43;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_44;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_45;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_46;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_47;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_48;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_49;
        
        /// <summary>
        /// Zero means working storage must be blanked and the counters reset on the next entry. The
        /// constructor and _MF_CANCEL set it to zero, and _MF_INITDAT_00133FFA sets it to 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// Working storage of 1,393,992 bytes. It holds five 1024-slot name tables of 259-byte
        /// slots, each 265,216 bytes long, starting at 512. After them come 16 bytes of file
        /// details at 1326592, the sort-area pointer at 1326608, two flag bytes at 1326616 and
        /// 1326617, a 1024-byte file-name buffer at 1326624 and a flag byte at 1327648.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        /// <summary>
        /// Read-only literal bytes. Comparisons, labels and fill values read them at fixed offsets
        /// and lengths.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return this._MF_control;
            }
            set {
                this._MF_control = value;
            }
        }
        
        /// <summary>
        /// Counts the entries whose name matches the 128-byte value in arg2 and returns that count
        /// in _MF_RETTEMP. For example, with three entries where entries 1 and 3 match, the result
        /// is 2.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_26(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.dupCount = 0;
            // The index is 1-based. SubscriptOffset is given index minus one.
            _MF_LCDATA.dupIndex = 1;
            while (true) {
                // The count is read again on each pass from the table itself, not cached.
                uint nameCount = Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4);
                // An empty table exits at once. When the unsigned count reads as a negative int,
                // the count check never ends the loop, and SubscriptOffset throws when the loop
                // reaches entry 1025. The same throw happens when the count exceeds 1024.
                if (((int)nameCount >= 0) && (_MF_LCDATA.dupIndex > (int)nameCount)) {
                    break;
                }
                int entry = SubscriptOffset(_MF_LCDATA.dupIndex - 1, 77336);
                // The entry's stored name length. It limits how many bytes get uppercased below.
                _MF_LCDATA.nameLength = (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8669 + entry, 4);
                // Widens the 80-byte name field at 8589 to 128 bytes at local offset 256 so that
                // it can be compared with the 128-byte argument.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8589 + entry, _MF_LCDATA._MF_LCBLOCK, 256, 80, 128);
                // The uppercase conversion works on the copy at 384, and the comparison reads that
                // copy.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 256, _MF_LCDATA._MF_LCBLOCK, 384, 128);
                // Only the first nameLength bytes are uppercased. With nameLength 5 and the name
                // abcde, the compared value starts ABCDE, and any later bytes stay as stored.
                this.wsMFresult = CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 384, 128, -1744830464), (uint)_MF_LCDATA.nameLength);
                // arg2 is compared as given, without case conversion. A match therefore needs it
                // in the uppercased form of the entry name, across all 128 bytes.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.arg2Bytes, _MF_LCDATA.arg2Index, _MF_LCDATA._MF_LCBLOCK, 384, 128) == 0) {
                    _MF_LCDATA.dupCount = (_MF_LCDATA.dupCount + 1);
                }
                _MF_LCDATA.dupIndex = (_MF_LCDATA.dupIndex + 1);
            }
            _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.dupCount;
            return true;
        }
        
        /// <summary>
        /// Prints one entry, chosen by dumpIndex, as several console lines: a one-byte line, the
        /// name, three label and value fields, a number line and a closing one-byte line. Every
        /// line starts from displayPointer 1 and goes out through ShowDisplayLine.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_20(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.displayPointer = 1;
            // Puts one literal byte into the 1000-byte display buffer at local offset 1024,
            // filling the rest of the buffer.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 53, _MF_LCDATA._MF_LCBLOCK, 1024, 1, 1000);
            ShowDisplayLine(ref _MF_LCDATA);
            _MF_LCDATA.displayPointer = 1;
            int entry = SubscriptOffset(_MF_LCDATA.dumpIndex - 1, 77336);
            int length = (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8669 + entry, 4);
            // Writes the name line: a 9-byte label from literal offset 54, then the name from
            // field 8589 with the length stored at 8669, then two trailer bytes.
            StringIntoDisplay(ref _MF_LCDATA, 54, 9, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8589 + entry, length, true);
            ShowDisplayLine(ref _MF_LCDATA);
            // Each call passes a value field and the 4-byte length stored right after its 128-byte
            // or 1024-byte value. The pairs are 9694/9822, 9826/9954 and 9958/10982.
            ShowEntryField(ref _MF_LCDATA, 9694, 9822, 65, 16);
            ShowEntryField(ref _MF_LCDATA, 9826, 9954, 81, 11);
            ShowEntryField(ref _MF_LCDATA, 9958, 10982, 92, 20);
            _MF_LCDATA.displayPointer = 1;
            // Blanks the display buffer so the number line holds no bytes from earlier lines.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1024, ((byte)(32)), 1000);
            entry = SubscriptOffset(_MF_LCDATA.dumpIndex - 1, 77336);
            // Keeps the low ten decimal digits of the 8-byte value at 10986 as ten display digits
            // at local offset 3024. For example, 12,345,678,901 becomes 2345678901 and 12345
            // becomes 0000012345.
            QuabeVex.COBOL.Program.Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 10986 + entry, 8) % 10000000000L), _MF_LCDATA._MF_LCBLOCK, 3024, 10);
            _MF_LCDATA.digitStart = 1;
            int zeros = 0;
            // Counts the leading zero digits, up to all ten.
            while ((zeros < 10) && (_MF_LCDATA._MF_LCBLOCK[3024 + zeros] == 48)) {
                zeros++;
            }
            _MF_LCDATA.digitStart = (_MF_LCDATA.digitStart + zeros);
            // When all ten digits equal the 10-byte literal at offset 112, the start moves back
            // one so that one character is still printed.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3024, _MF_LITBLOCK, 112, 10) == 0) {
                _MF_LCDATA.digitStart = (_MF_LCDATA.digitStart - 1);
            }
            // Number of leading characters to drop. For 0000012345, zeros is 5, digitStart is 6
            // and skipped is 5, so the five characters 12345 follow the 21-byte label.
            int skipped = _MF_LCDATA.digitStart - 1;
            if ((10 - skipped) < 0) {
                throw new COBOLRefModOverflowException();
            }
            StringIntoDisplay(ref _MF_LCDATA, 122, 21, _MF_LCDATA._MF_LCBLOCK, 3024 + skipped, 10 - skipped, false);
            ShowDisplayLine(ref _MF_LCDATA);
            _MF_LCDATA.displayPointer = 1;
            // The closing line is one literal byte at the start of the buffer.
            Buffer.BlockCopy(_MF_LITBLOCK, 143, _MF_LCDATA._MF_LCBLOCK, 1024 + (_MF_LCDATA.displayPointer - 1), 1);
            ShowDisplayLine(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// For each entry whose flag byte at 8577 is y or Y, passes the entry's 1-based index and
        /// its one-byte field at 8587 to quadaro_cmdline.quadaro_init_metadata. The return value is
        /// kept in wsMFresult.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.metaIndex = 1ul;
            // The entry count is read again on each pass and compared as ulong. A count of zero
            // skips the loop.
            while (_MF_LCDATA.metaIndex <= (ulong)(long)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4)) {
                if (hasTestMetadata(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex, (int)_MF_LCDATA.metaIndex - 1)) {
                    IObjectControl cmdline = _MF_CIPTR_9;
                    // quadaro_cmdline is loaded only the first time and cached in _MF_CIPTR_9 for
                    // later entries and later calls.
                    if (cmdline == null) {
                        _MF_CIPTR_9 = QuabeVex.COBOL.Program.Control.Load(typeof(quadaro_cmdline).TypeHandle, this);
                        cmdline = _MF_CIPTR_9;
                    }
                    int entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                    // metaIndex is passed by reference, so any change the callee makes to it
                    // changes which entry this loop visits next.
                    this.wsMFresult = ((quadaro_cmdline)cmdline).quadaro_init_metadata(ref _MF_LCDATA.metaIndex, new Reference(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8587 + entry, 1, -1744830464));
                }
                _MF_LCDATA.metaIndex = (_MF_LCDATA.metaIndex + 1ul);
            }
        }
        
        /// <summary>
        /// Copies settings from the global area into every entry, but only where the entry's own
        /// value is unset. Flag-style settings are the exception: they overwrite the entry whenever
        /// the global byte is not a space.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The 387 bytes from 267919 run exactly up to the first global length at 268306. When
            // all of them equal the one-byte literal at offset 38, nothing is applied.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 267919, _MF_LITBLOCK, 38, 387, 1) != 0) {
                _MF_LCDATA.metaIndex = 1ul;
                while (_MF_LCDATA.metaIndex <= (ulong)(long)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4)) {
                    int entry;
                    // A global value is copied only when the global length is nonzero and the
                    // entry's length is zero. For example, an entry that already has length 12
                    // keeps its own 128-byte value at 9694.
                    if (Comp5.Load32bitU(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268306, 4) != 0u) {
                        entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                        if (Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 9822 + entry, 4) == 0u) {
                            // Copies the 128-byte value first and its 4-byte length second, so the
                            // entry's length turns nonzero only together with its data.
                            Buffer.BlockCopy(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 267919, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 9694 + entry, 128);
                            Buffer.BlockCopy(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268306, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 9822 + entry, 4);
                        }
                    }
                    // Second value: 128 bytes at 268047 with the length at 268310, copied to the
                    // entry's 9826 and 9954 under the same rule.
                    if (Comp5.Load32bitU(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268310, 4) != 0u) {
                        entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                        if (Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 9954 + entry, 4) == 0u) {
                            Buffer.BlockCopy(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268047, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 9826 + entry, 128);
                            Buffer.BlockCopy(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268310, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 9954 + entry, 4);
                        }
                    }
                    // A blank global option byte leaves the entry's byte unchanged. Otherwise the
                    // entry byte becomes y when the global byte is y, and n for any other value.
                    if (!isGlobalOption1Blank(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex)) {
                        entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                        _MF_LCDATA.symsBytes[_MF_LCDATA.symsIndex + 76073 + entry] = isGlobalOption1Yes(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex) ? (byte)121 : (byte)110;
                    }
                    if (!isGlobalOption2Blank(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex)) {
                        entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                        _MF_LCDATA.symsBytes[_MF_LCDATA.symsIndex + 76074 + entry] = isGlobalOption2Yes(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex) ? (byte)121 : (byte)110;
                    }
                    if (!isGlobalOption3Blank(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex)) {
                        entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                        _MF_LCDATA.symsBytes[_MF_LCDATA.symsIndex + 76075 + entry] = isGlobalOption3Yes(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex) ? (byte)121 : (byte)110;
                    }
                    // Variable-length value: the global length at 268314 gives how many bytes to
                    // copy from 268178 to the entry at 85218. The length itself goes to 85346.
                    if (Comp5.Load32bitU(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268314, 4) != 0u) {
                        entry = SubscriptOffset((int)_MF_LCDATA.metaIndex - 1, 77336);
                        if (Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 85346 + entry, 4) == 0u) {
                            int length = (int)Comp5.Load32bitU(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268314, 4);
                            Buffer.BlockCopy(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268178, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 85218 + entry, length);
                            Buffer.BlockCopy(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 268314, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 85346 + entry, 4);
                        }
                    }
                    _MF_LCDATA.metaIndex = (_MF_LCDATA.metaIndex + 1ul);
                }
            }
        }
        
        /// <summary>
        /// Compares the bytes at local offset 769 against seven literals in order, with lengths 16,
        /// 6, 12, 13, 16, 22 and 14. The first match runs _MF_PERFORM_1261562_15 and returns true.
        /// If none match, it returns false without running it.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 144, 16, 16) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 160, 6, 6) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 166, 12, 12) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 178, 13, 13) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 191, 16, 16) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 207, 22, 22) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 768 + 1, _MF_LITBLOCK, 229, 14, 14) == 0) {
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }
            else {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Finds a test entry by name, ignoring case and treating a hyphen in the search name as an
        /// underscore. It returns the 1-based index of the first matching entry that is not
        /// excluded, or 0 when none match.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_25(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.nameBytes, _MF_LCDATA.nameIndex, _MF_LCDATA._MF_LCBLOCK, 0, 128);
            // Uppercases all 128 bytes of the search name at local offset 0.
            this.wsMFresult = CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 128, -1744830464), 128u);
            // Every hyphen in the search name becomes an underscore, so my-test is searched as
            // MY_TEST. Entry names are not mapped this way, so an entry whose name contains a
            // hyphen does not match.
            for (int position = 0; position < 128; position++) {
                if (_MF_LCDATA._MF_LCBLOCK[position] == 45) {
                    _MF_LCDATA._MF_LCBLOCK[position] = 95;
                }
            }
            _MF_LCDATA.findIndex = 1;
            while (true) {
                uint nameCount = Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4);
                if (((int)nameCount >= 0) && (_MF_LCDATA.findIndex > (int)nameCount)) {
                    break;
                }
                // Entries whose byte at 8576 is y are skipped, even when their name would match.
                if (!isTestExcluded(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex, _MF_LCDATA.findIndex - 1)) {
                    int entry = SubscriptOffset(_MF_LCDATA.findIndex - 1, 77336);
                    // Widens the entry's 80-byte name to 128 bytes at local offset 128 and
                    // uppercases all of it, so both sides are compared in the same form.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8589 + entry, _MF_LCDATA._MF_LCBLOCK, 128, 80, 128);
                    this.wsMFresult = CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 128, 128, -1744830464), 128u);
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 128, _MF_LCDATA._MF_LCBLOCK, 0, 128) == 0) {
                        // The first match wins, so if entries 3 and 7 both match, the result is 3.
                        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.findIndex;
                        return true;
                    }
                }
                _MF_LCDATA.findIndex = (_MF_LCDATA.findIndex + 1);
            }
            // Zero means no entry matched. Table indexes start at 1, so 0 is never a valid index.
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        
        /// <summary>
        /// Ranks the entries by the 4-byte priority at 85210, highest first. It writes the ranking
        /// into each entry's field at 85214: entry i receives the original index of the i-th
        /// highest priority. The entries themselves are not moved.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_24(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            this.wsMFnbrsyms = (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4);
            this.wsMFsize = 22;
            this.wsMFsize = (int)((long)this.wsMFnbrsyms * (long)this.wsMFsize);
            // Allocates count times 22 bytes. The runtime stores the new address at
            // working-storage offset 1326608.
            this.wsMFresult = MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WSBLOCK, 1326608, 8, -1627389952), (uint)this.wsMFsize, this.wsMFcode);
            // On a nonzero allocation result, returns 0 and changes nothing in the table.
            if (0L != this.wsMFresult) {
                _MF_LCDATA._MF_RETTEMP = 0L;
                return true;
            }
            Reference sortArea = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 1326608, 8), 0, this);
            _MF_LCDATA.sortBytes = sortArea.Bytes;
            _MF_LCDATA.sortIndex = sortArea.Index;
            this.wsMFindx = 1;
            while (true) {
                uint nameCount = Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4);
                if (((int)nameCount >= 0) && (this.wsMFindx > (int)nameCount)) {
                    break;
                }
                // Each 22-byte record holds an 18-digit display priority in bytes 0 to 17 and the
                // original 1-based index as a 4-byte integer in bytes 18 to 21.
                Comp5.Store32bit(this.wsMFindx, _MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + 18 + SubscriptOffset(this.wsMFindx - 1, 22));
                long priority = Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 85210 + SubscriptOffset(this.wsMFindx - 1, 77336), 4);
                QuabeVex.COBOL.Program.Display.Store64bitUU((ulong)priority, _MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + SubscriptOffset(this.wsMFindx - 1, 22), 18);
                this.wsMFindx++;
            }
            byte[] hold = new byte[22];
            int count = this.wsMFnbrsyms;
            // Picks the first gap in the sequence 1, 4, 13, 40 (each is three times the last plus
            // one) that is not smaller than the count. A count of 10 gives 13, and a count of 0 or
            // 1 leaves 1, which skips sorting.
            int gap = 1;
            while (count > gap) {
                gap = gap * 3 + 1;
            }
            while (gap != 1) {
                // Divides the gap by three before each pass, so a starting gap of 13 runs passes
                // at 4 and then 1. The pass with gap 1 is a plain insertion sort and the last
                // pass.
                gap = (int)((uint)gap / 3u);
                for (int current = gap + 1; current <= count; current++) {
                    Buffer.BlockCopy(_MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + SubscriptOffset(current - 1, 22), hold, 0, 22);
                    int target = current;
                    int previous = current - gap;
                    // Shifts earlier records forward while the held priority is greater. With
                    // priorities 3 then 7 and gap 1, the 3 moves to slot 2 and the 7 goes into
                    // slot 1, giving descending order.
                    while (gap < target) {
                        long other = QuabeVex.COBOL.Program.Display.Load64bitU(_MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + SubscriptOffset(previous - 1, 22), 18);
                        long held = QuabeVex.COBOL.Program.Display.Load64bitU(hold, 0, 18);
                        // Equal priorities stop the shift, so the held record stays after an equal
                        // one.
                        if (held <= other) {
                            break;
                        }
                        int from = _MF_LCDATA.sortIndex + SubscriptOffset(previous - 1, 22);
                        Buffer.BlockCopy(_MF_LCDATA.sortBytes, from, _MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + SubscriptOffset(target - 1, 22), 22);
                        target -= gap;
                        previous -= gap;
                    }
                    Buffer.BlockCopy(hold, 0, _MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + SubscriptOffset(target - 1, 22), 22);
                }
            }
            // Copies each sorted record's original index into the entry at the same rank.
            this.wsMFindx = 1;
            while (true) {
                uint nameCount = Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4);
                if (((int)nameCount >= 0) && (this.wsMFindx > (int)nameCount)) {
                    break;
                }
                int original = Comp5.Load32bitS(_MF_LCDATA.sortBytes, _MF_LCDATA.sortIndex + 18 + SubscriptOffset(this.wsMFindx - 1, 22), 4);
                Comp5.Store32bit(original, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 85214 + SubscriptOffset(this.wsMFindx - 1, 77336));
                this.wsMFindx++;
            }
            // Frees the sort area and returns the CBL_FREE_MEM result, so 0 means the whole pass
            // completed.
            this.wsMFresult = MemoryAPI.CBL_FREE_MEM((nint)Comp5.Load64bitU(_MF_WSBLOCK, 1326608, 8));
            _MF_LCDATA._MF_RETTEMP = this.wsMFresult;
            return true;
        }
        
        /// <summary>
        /// Asks the runtime for the program names found through the fixture path and name, then
        /// files each name by prefix. The prefixes MFUM, MFUS, MFUDS, MFUE and MFUDE go into
        /// working-storage tables, MFUGM_ and MFUGA_ into single table fields, and MFUT into new
        /// table entries. Other names go into a global list when a matching file exists. It returns
        /// true when a check or conflict ends the scan early and false when every name was handled.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            List<String> currency2 = null;
            // Joins the text at 5872 (the length stored at 6127) with the text at 5609 (the length
            // stored at 5864). _MF_PERFORM_1261562_0 reads these same fields as the fixture path
            // and name.
            String s = String.Concat(
                QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 5872, (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 6127, 4), this),
                QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 5864, 4), this));
            Boolean containsTopLevel = true;
            currency2 = new List<String>();
            // Fills currency2 with program names. containsTopLevel is passed by value, so it keeps
            // its value after the call.
            QuabeVex.COBOL.Program.CheckerSupport.CBL_DOTNET_GETPROGRAMS(s, containsTopLevel, currency2);
            foreach (String syminfo in currency2) {
                // The eight MFU prefixes differ by their fourth or fifth character, so each name
                // falls into at most one of these branches.
                if (syminfo.StartsWith("MFUM")) {
                    this.wsMFmcount++;
                    // The counter is already incremented here. A true result stops the whole scan
                    // before the name is stored.
                    if (_MF_PERFORM_1261562_17(ref _MF_LCDATA)) {
                        return true;
                    }
                    StoreSymbolName(_MF_WSBLOCK, 512, this.wsMFmcount, ref _MF_CIPTR_41, syminfo);
                }
                if (syminfo.StartsWith("MFUS")) {
                    this.wsMFscount++;
                    if (_MF_PERFORM_1261562_17(ref _MF_LCDATA)) {
                        return true;
                    }
                    StoreSymbolName(_MF_WSBLOCK, 265728, this.wsMFscount, ref _MF_CIPTR_42, syminfo);
                }
                if (syminfo.StartsWith("MFUDS")) {
                    this.wsMFdscount++;
                    if (_MF_PERFORM_1261562_17(ref _MF_LCDATA)) {
                        return true;
                    }
                    StoreSymbolName(_MF_WSBLOCK, 796160, this.wsMFdscount, ref _MF_CIPTR_43, syminfo);
                }
                if (syminfo.StartsWith("MFUE")) {
                    this.wsMFecount++;
                    if (_MF_PERFORM_1261562_17(ref _MF_LCDATA)) {
                        return true;
                    }
                    StoreSymbolName(_MF_WSBLOCK, 530944, this.wsMFecount, ref _MF_CIPTR_44, syminfo);
                }
                if (syminfo.StartsWith("MFUDE")) {
                    this.wsMFdecount++;
                    if (_MF_PERFORM_1261562_17(ref _MF_LCDATA)) {
                        return true;
                    }
                    StoreSymbolName(_MF_WSBLOCK, 1061376, this.wsMFdecount, ref _MF_CIPTR_45, syminfo);
                }
                if (syminfo.StartsWith("MFUGM_")) {
                    // A second MFUGM_ name is refused when the field at 8017 already holds a name,
                    // that is, when it is not entirely the literal fill byte.
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8017, _MF_LITBLOCK, 38, 80, 1) != 0) {
                        QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_LCDATA._MF_LCBLOCK, 896, 128, syminfo, this);
                        byte[] message = _MF_LCDATA.symsBytes;
                        int messageOffset = _MF_LCDATA.symsIndex + 372;
                        int used = 0;
                        int nameLength = 0;
                        // Measures the new name up to its first space, at most 128 bytes.
                        do {
                            if (_MF_LCDATA._MF_LCBLOCK[896 + nameLength] == 32) {
                                break;
                            }
                            nameLength++;
                        } while (nameLength < 128);
                        // Builds an 80-byte text at offset 372: the new name, the 3-byte literal
                        // at 388, then the stored name, each cut to the space left. For example,
                        // names of 10 and 12 characters fill 25 bytes and leave the rest as it
                        // was.
                        int count = Math.Min(80 - used, nameLength);
                        Alphanumeric.CopyBlock(message, messageOffset + used, _MF_LCDATA._MF_LCBLOCK, 896, count);
                        used += count;
                        count = Math.Min(80 - used, 3);
                        Alphanumeric.CopyBlock(message, messageOffset + used, _MF_LITBLOCK, 388, count);
                        used += count;
                        int previousLength = 0;
                        do {
                            if (_MF_LCDATA.symsBytes[_MF_LCDATA.symsIndex + 8017 + previousLength] == 32) {
                                break;
                            }
                            previousLength++;
                        } while (previousLength < 80);
                        count = Math.Min(80 - used, previousLength);
                        Alphanumeric.CopyBlock(message, messageOffset + used, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8017, count);
                        // Runs _MF_PERFORM_1261562_18 after the text is built and ends the scan
                        // with true.
                        _MF_PERFORM_1261562_18(ref _MF_LCDATA);
                        return true;
                    }
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8017, 80, syminfo, this);
                }
                if (syminfo.StartsWith("MFUGA_")) {
                    // A second MFUGA_ name is refused in the same way, through
                    // _MF_PERFORM_1261562_19.
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8098, _MF_LITBLOCK, 38, 80, 1) != 0) {
                        _MF_PERFORM_1261562_19(ref _MF_LCDATA);
                        return true;
                    }
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8098, 80, syminfo, this);
                }
                if (syminfo.StartsWith("MFUT")) {
                    // Increases the table's entry count by one before the check. The new name then
                    // goes into the entry at the new count.
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4) + 1, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466);
                    if (_MF_PERFORM_1261562_17(ref _MF_LCDATA)) {
                        return true;
                    }
                    int entry = SubscriptOffset((int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8466, 4) - 1, 77336);
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8589 + entry, 80, syminfo, this);
                    // Stores the full string length, which can exceed the 80 bytes kept in the
                    // name field. Later matching uppercases that many bytes.
                    Comp5.Store32bit(syminfo.Length, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8669 + entry);
                    if (containsTopLevel) {
                        // Sets the 2-byte field at 8566 that isTestSetupYes and isTestSetupNo
                        // compare with the literals at 391 and 392.
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 391, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8566 + entry, 1, 2);
                    }
                    else {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 392, _MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 8566 + entry, 1, 2);
                    }
                }
                if (!syminfo.StartsWith("MFU")) {
                    // Blanks the 1024-byte file-name buffer so no bytes from an earlier, longer
                    // name remain after the new text.
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 1326624, ((byte)(32)), 1024);
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_WSBLOCK, 1326624, 1024, String.Concat(syminfo, ".idy "), this);
                    this.wsMFresult = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 1326624, 1024, -1744830464), new Reference(_MF_WSBLOCK, 1326592, 16, -1744830464));
                    // Adds the name to the global list at 2702 only when the file check returns 0
                    // and the list holds fewer than 1024 names, the limit SubscriptOffset allows.
                    if ((0L == this.wsMFresult) 
                                && (Comp5.Load32bitS(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 2698, 4) < 1024)) {
                        Comp5.Store32bit(Comp5.Load32bitS(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 2698, 4) + 1, _MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 2698);
                        int symcount = Comp5.Load32bitS(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 2698, 4);
                        StoreSymbolName(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 2702, symcount, ref _MF_CIPTR_46, syminfo);
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Loads the fixture from the stored path and name through ManagedTestRunner.LoadFixture. A
        /// trace line is printed only when loading fails and the trace byte at 1534 is d.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            String fixtureName = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 5864, 4), this);
            String fixturePath = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 5872, (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + 6127, 4), this);
            if (!ManagedTestRunner.LoadFixture(fixturePath, fixtureName) && isTraceDetail(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex)) {
                ConsoleIO.WriteLine("TRACE:  ManagedTestRunner::LoadFixture failed");
            }
        }
        
        /// <summary>
        /// Entry point that binds the symbol table and runs _MF_PERFORM_1261562_29. It returns
        /// whatever that perform leaves in _MF_RETTEMP, which stays 0 if nothing sets it.
        /// </summary>
        [Callable]
        public long afp(Reference symbolTable) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                // ProgramExit in the finally block runs even when a perform throws, for example on
                // a subscript overflow. In that case the exception propagates and no value is
                // returned.
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // The 7168 bytes of local storage hold every scratch area used by the perform
                // methods, from the search names at 0 to the digits at 3024.
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                // Binds the external areas before the arguments, because it sets only the nls,
                // globals and command-line fields of the struct.
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = symbolTable;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                // Argument buffers this entry point does not take are set to null, so any perform
                // that touched them would fail instead of reading an earlier call's buffer.
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Index = 0;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_29(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Entry point that binds the symbol table and runs _MF_PERFORM_1261562_28 with the same
        /// setup and return rules as afp.
        /// </summary>
        [Callable]
        public long quadaro_dumpsyms(Reference symbolTable) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = symbolTable;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Index = 0;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_28(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Entry point that binds the symbol table and runs _MF_PERFORM_1261562_27 with the same
        /// setup and return rules as afp.
        /// </summary>
        [Callable]
        public long quadaro_findudups(Reference symbolTable) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = symbolTable;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Index = 0;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_27(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Counts the entries of fld1 whose uppercased name equals the 128 bytes of fld2, by way of
        /// _MF_PERFORM_1261562_26.
        /// </summary>
        [Callable]
        public long quadaro_finddupof(Reference fld1, Reference fld2) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = fld1;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                _MF_IN_418 = fld2;
                _MF_LCDATA.arg2Bytes = _MF_IN_418.Bytes;
                _MF_LCDATA.arg2Index = _MF_IN_418.Index;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_26(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Returns the 1-based index of the entry named by the 128 bytes of testName, or 0, by way
        /// of _MF_PERFORM_1261562_25.
        /// </summary>
        [Callable]
        public long quadaro_findtc(Reference symbolTable, Reference testName) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = symbolTable;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Index = 0;
                _MF_IN_418 = testName;
                _MF_LCDATA.nameBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.nameIndex = _MF_IN_418.Index;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_25(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Writes the priority ranking into the table through _MF_PERFORM_1261562_24. It returns 0
        /// both on allocation failure and on success with a zero free result.
        /// </summary>
        [Callable]
        public long quadaro_sortbypri(Reference symbolTable) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = symbolTable;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Index = 0;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_24(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Entry point that binds the symbol table and runs _MF_PERFORM_1261562_23 with the same
        /// setup and return rules as afp.
        /// </summary>
        [Callable]
        public long quadaro_grabsyms_indirect(Reference symbolTable) {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            QuabeVex.COBOL.Program.RunUnitThread currThread = default;
            try {
                currThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(currThread, 7168);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_IN_418 = symbolTable;
                _MF_LCDATA.symsBytes = _MF_IN_418.Bytes;
                _MF_LCDATA.symsIndex = _MF_IN_418.Index;
                _MF_LCDATA.arg2Bytes = null;
                _MF_LCDATA.arg2Index = 0;
                _MF_LCDATA.nameBytes = null;
                _MF_LCDATA.nameIndex = 0;
                _MF_LCDATA.sortBytes = null;
                _MF_LCDATA.sortIndex = 0;
                _MF_PERFORM_1261562_23(ref _MF_LCDATA);
            }
            finally {
                QuabeVex.COBOL.Program.Control.ProgramExit(currThread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        /// <summary>
        /// Turns a 0-based subscript into a byte offset, for example subscript 2 with stride 77336
        /// gives 154672. Any subscript outside 0 to 1023 throws, which caps every table here at
        /// 1024 entries.
        /// </summary>
        private static int SubscriptOffset(int subscript, int stride) {
            if (subscript >= 1024 || subscript < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            return subscript * stride;
        }
        
        /// <summary>
        /// Stores a name in a table of 259-byte slots, each holding 255 bytes of text and a 4-byte
        /// length. The length comes from quadaro_nls, which is loaded once and cached in the
        /// reference that the caller passes in.
        /// </summary>
        private void StoreSymbolName(byte[] table, int tableOffset, int count, ref IObjectControl nlsProgram, String name) {
            // Slot n starts at (n - 1) × 259 bytes from the table start, so slot 3 starts 518
            // bytes in.
            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(table, tableOffset + SubscriptOffset(count - 1, 259), 255, name, this);
            if (nlsProgram == null) {
                nlsProgram = QuabeVex.COBOL.Program.Control.Load(typeof(quadaro_nls).TypeHandle, this);
            }
            quadaro_nls nls = (quadaro_nls)nlsProgram;
            // The length is computed over the 255-byte text as it is stored in the slot, not from
            // the string's own length.
            long length = nls.quadaro_getlen_rev(new Reference(table, tableOffset + SubscriptOffset(count - 1, 259), 255, -1744830464), 255);
            // Writes the length into the 4 bytes right after the text, at slot offset 255.
            Comp5.Store64bitS(length, table, tableOffset + 255 + SubscriptOffset(count - 1, 259), 4);
        }
        
        /// <summary>
        /// Prints a leading space, then displayPointer bytes of the display buffer at local offset
        /// 1024.
        /// </summary>
        private void ShowDisplayLine(ref _MF_LCTYPE_1 _MF_LCDATA) {
            ConsoleIO.Write(" ");
            ConsoleIO.WriteLine(_MF_LCDATA._MF_LCBLOCK, 1024, _MF_LCDATA.displayPointer, this);
        }
        
        /// <summary>
        /// Appends a literal label, then the data, then optionally two trailer literal bytes to the
        /// display buffer. Each part is cut to the space left in the 1000-byte buffer, and
        /// displayPointer is left one past the last byte written. With displayPointer 1, a 9-byte
        /// label, 20 data bytes and trailers fill positions 0 to 30 and set displayPointer to 32.
        /// </summary>
        private void StringIntoDisplay(ref _MF_LCTYPE_1 _MF_LCDATA, int labelOffset, int labelLength, byte[] data, int dataOffset, int dataLength, bool addTrailer) {
            int start = _MF_LCDATA.displayPointer - 1;
            // Space left in the buffer from the current pointer. A pointer past 1001 throws.
            int room = 1000 - start;
            if (room < 0) {
                throw new COBOLRefModOverflowException();
            }
            int target = 1024 + start;
            int position = _MF_LCDATA.displayPointer - 1;
            if (position < room && room >= 0) {
                int count = Math.Min(labelLength, room - position);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + position, _MF_LITBLOCK, labelOffset, count);
                position += count;
                count = Math.Min(dataLength, room - position);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + position, data, dataOffset, count);
                position += count;
                // Each trailer byte is written only when room remains, so a full buffer drops
                // them.
                if (addTrailer && room > position) {
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + position, _MF_LITBLOCK, 63, 1);
                    position++;
                    if (room > position) {
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, target + position, _MF_LITBLOCK, 64, 1);
                        position++;
                    }
                }
                _MF_LCDATA.displayPointer = position + 1;
            }
        }
        
        /// <summary>
        /// Prints one labelled value of the current dumpIndex entry, using the field and its stored
        /// length.
        /// </summary>
        private void ShowEntryField(ref _MF_LCTYPE_1 _MF_LCDATA, int fieldOffset, int lengthOffset, int labelOffset, int labelLength) {
            int entry = SubscriptOffset(_MF_LCDATA.dumpIndex - 1, 77336);
            int length = (int)Comp5.Load32bitU(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + lengthOffset + entry, 4);
            // Places the raw field into the display buffer, filled out to 1000 bytes, before
            // _MF_PERFORM_1261562_21 runs.
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.symsBytes, _MF_LCDATA.symsIndex + fieldOffset + entry, _MF_LCDATA._MF_LCBLOCK, 1024, length, 1000);
            _MF_PERFORM_1261562_21(ref _MF_LCDATA);
            _MF_LCDATA.displayPointer = 1;
            // The printed value is valueLength bytes from local offset 2024, read after
            // _MF_PERFORM_1261562_21 has run.
            StringIntoDisplay(ref _MF_LCDATA, labelOffset, labelLength, _MF_LCDATA._MF_LCBLOCK, 2024, _MF_LCDATA.valueLength, true);
            ShowDisplayLine(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// The three global option bytes at 268175 to 268177 each have a yes test (ASCII y) and a
        /// blank test (space). _MF_PERFORM_1261562_10 uses them to set each entry's matching option
        /// byte.
        /// </summary>
        [SpecialName]
        private bool isGlobalOption1Yes(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 268175] == 121);
        }
        
        [SpecialName]
        private bool isGlobalOption1Blank(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 268175] == 32);
        }
        
        [SpecialName]
        private bool isGlobalOption2Yes(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 268176] == 121);
        }
        
        [SpecialName]
        private bool isGlobalOption2Blank(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 268176] == 32);
        }
        
        [SpecialName]
        private bool isGlobalOption3Yes(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 268177] == 121);
        }
        
        [SpecialName]
        private bool isGlobalOption3Blank(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 268177] == 32);
        }
        
        /// <summary>
        /// Flags in working storage. The first two accept y or Y, and the third accepts only
        /// lowercase y.
        /// </summary>
        [SpecialName]
        private bool isWsFlag1Yes() {
            bool flag = (_MF_WSBLOCK[1326616] == 121);
            if ((flag == false)) {
                flag = (_MF_WSBLOCK[1326616] == 89);
            }
            return flag;
        }
        
        [SpecialName]
        private bool isWsFlag2Yes() {
            bool flag = (_MF_WSBLOCK[1326617] == 121);
            if ((flag == false)) {
                flag = (_MF_WSBLOCK[1326617] == 89);
            }
            return flag;
        }
        
        [SpecialName]
        private bool isWsFlag3Yes() {
            return (_MF_WSBLOCK[1327648] == 121);
        }
        
        /// <summary>
        /// True when the table's byte at 1534 is ASCII d. _MF_PERFORM_1261562_0 uses it to decide
        /// whether to print its trace line.
        /// </summary>
        [SpecialName]
        private bool isTraceDetail(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 1534] == 100);
        }
        
        /// <summary>
        /// Table-level flags: A and B accept y or Y, while C accepts only y.
        /// </summary>
        [SpecialName]
        private bool isSymbolFlagAYes(byte[] _MF_ADDR, int _MF_ADDO) {
            bool flag = (_MF_ADDR[_MF_ADDO + 1580] == 121);
            if ((flag == false)) {
                flag = (_MF_ADDR[_MF_ADDO + 1580] == 89);
            }
            return flag;
        }
        
        [SpecialName]
        private bool isSymbolFlagBYes(byte[] _MF_ADDR, int _MF_ADDO) {
            bool flag = (_MF_ADDR[_MF_ADDO + 3158] == 121);
            if ((flag == false)) {
                flag = (_MF_ADDR[_MF_ADDO + 3158] == 89);
            }
            return flag;
        }
        
        [SpecialName]
        private bool isSymbolFlagCYes(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3165] == 121);
        }
        
        /// <summary>
        /// The single byte at 3166 selects one mode letter, and each test checks for one lowercase
        /// letter.
        /// </summary>
        [SpecialName]
        private bool isModeD(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 100);
        }
        
        [SpecialName]
        private bool isModeA(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 97);
        }
        
        [SpecialName]
        private bool isModeU(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 117);
        }
        
        [SpecialName]
        private bool isModeS(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 115);
        }
        
        [SpecialName]
        private bool isModeI(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 105);
        }
        
        [SpecialName]
        private bool isModeP(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 112);
        }
        
        [SpecialName]
        private bool isModeT(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 116);
        }
        
        [SpecialName]
        private bool isModeJ(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 3166] == 106);
        }
        
        /// <summary>
        /// True when the byte at 3166 is any of the eight letters that isModeD through isModeJ
        /// test. Uppercase letters and other values give false.
        /// </summary>
        [SpecialName]
        private bool isAnyMode(byte[] _MF_ADDR, int _MF_ADDO) {
            bool flag = (_MF_ADDR[_MF_ADDO + 3166] == 100);
            if ((flag == false)) {
                flag = (_MF_ADDR[_MF_ADDO + 3166] == 97);
                if ((flag == false)) {
                    flag = (_MF_ADDR[_MF_ADDO + 3166] == 117);
                    if ((flag == false)) {
                        flag = (_MF_ADDR[_MF_ADDO + 3166] == 115);
                        if ((flag == false)) {
                            flag = (_MF_ADDR[_MF_ADDO + 3166] == 105);
                            if ((flag == false)) {
                                flag = (_MF_ADDR[_MF_ADDO + 3166] == 112);
                                if ((flag == false)) {
                                    flag = (_MF_ADDR[_MF_ADDO + 3166] == 116);
                                    if ((flag == false)) {
                                        flag = (_MF_ADDR[_MF_ADDO + 3166] == 106);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return flag;
        }
        
        [SpecialName]
        private bool isSymbolFlagDYes(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 6408] == 121);
        }
        
        /// <summary>
        /// Accepts f or F at 6409.
        /// </summary>
        [SpecialName]
        private bool isSymbolFlagF(byte[] _MF_ADDR, int _MF_ADDO) {
            bool flag = (_MF_ADDR[_MF_ADDO + 6409] == 102);
            if ((flag == false)) {
                flag = (_MF_ADDR[_MF_ADDO + 6409] == 70);
            }
            return flag;
        }
        
        /// <summary>
        /// Byte 8097 sits right before the 80-byte field at 8098 that _MF_PERFORM_1261562_1 fills
        /// from MFUGA_ names, and accepts y or Y.
        /// </summary>
        [SpecialName]
        private bool isGlobalMethodsFlag(byte[] _MF_ADDR, int _MF_ADDO) {
            bool flag = (_MF_ADDR[_MF_ADDO + 8097] == 121);
            if ((flag == false)) {
                flag = (_MF_ADDR[_MF_ADDO + 8097] == 89);
            }
            return flag;
        }
        
        /// <summary>
        /// Accepts y or Y at 8178, the byte right after the 80-byte field at 8098.
        /// </summary>
        [SpecialName]
        private bool isGlobalAfterFlag(byte[] _MF_ADDR, int _MF_ADDO) {
            bool flag = (_MF_ADDR[_MF_ADDO + 8178] == 121);
            if ((flag == false)) {
                flag = (_MF_ADDR[_MF_ADDO + 8178] == 89);
            }
            return flag;
        }
        
        /// <summary>
        /// Compares the entry's 2-byte field at 8566 with the one-byte literal at 392.
        /// _MF_PERFORM_1261562_1 writes this field from literal 391 or 392 when it adds an MFUT
        /// entry.
        /// </summary>
        [SpecialName]
        private bool isTestSetupNo(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 8566 + entry, _MF_LITBLOCK, 392, 2, 1) == 0);
        }
        
        [SpecialName]
        private bool isTestSetupYes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 8566 + entry, _MF_LITBLOCK, 391, 2, 1) == 0);
        }
        
        /// <summary>
        /// The three kind tests compare the entry's 3-byte field at 8568 with literals at 397, 398
        /// and 285, of lengths 1, 2 and 1.
        /// </summary>
        [SpecialName]
        private bool isTestKindA(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 8568 + entry, _MF_LITBLOCK, 397, 3, 1) == 0);
        }
        
        [SpecialName]
        private bool isTestKindB(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 8568 + entry, _MF_LITBLOCK, 398, 3, 2) == 0);
        }
        
        [SpecialName]
        private bool isTestKindC(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 8568 + entry, _MF_LITBLOCK, 285, 3, 1) == 0);
        }
        
        /// <summary>
        /// Lowercase y only. _MF_PERFORM_1261562_25 skips entries for which this is true.
        /// </summary>
        [SpecialName]
        private bool isTestExcluded(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (_MF_ADDR[_MF_ADDO + 8576 + entry] == 121);
        }
        
        /// <summary>
        /// The per-entry flag tests all go through IsTestFlagYes with a field offset between 8577
        /// and 8588, or 12166.
        /// </summary>
        [SpecialName]
        private bool hasTestMetadata(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8577, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag3Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8578, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag4Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8579, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag5Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8580, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag6Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8581, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag8Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8583, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag9Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8584, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag10Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8585, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag11Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8586, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag12Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8587, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestFlag13Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 8588, _MF_SUB_1);
        }
        
        [SpecialName]
        private bool isTestExtraFlagYes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            return IsTestFlagYes(_MF_ADDR, _MF_ADDO + 12166, _MF_SUB_1);
        }
        
        /// <summary>
        /// Per-entry option bytes at 76073 to 76075, set to y or n by _MF_PERFORM_1261562_10. Only
        /// lowercase y counts as yes.
        /// </summary>
        [SpecialName]
        private bool isTestOption1Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (_MF_ADDR[_MF_ADDO + 76073 + entry] == 121);
        }
        
        [SpecialName]
        private bool isTestOption2Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (_MF_ADDR[_MF_ADDO + 76074 + entry] == 121);
        }
        
        [SpecialName]
        private bool isTestOption3Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            int entry = SubscriptOffset(_MF_SUB_1, 77336);
            return (_MF_ADDR[_MF_ADDO + 76075 + entry] == 121);
        }
        
        /// <summary>
        /// True when the byte at the field offset within the given 0-based entry is y or Y. An
        /// out-of-range entry throws through SubscriptOffset.
        /// </summary>
        private static bool IsTestFlagYes(byte[] _MF_ADDR, int fieldOffset, int _MF_SUB_1) {
            int position = fieldOffset + SubscriptOffset(_MF_SUB_1, 77336);
            bool flag = (_MF_ADDR[position] == 121);
            if ((flag == false)) {
                flag = (_MF_ADDR[position] == 89);
            }
            return flag;
        }
        
        /// <summary>
        /// Prepares each call. On the first call after construction or cancel it blanks working
        /// storage and zeroes the counters, and on every call it binds the three external areas
        /// into the per-call struct.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if ((_MF_FIRST_TIME_1 == 0)) {
                _MF_FIRST_TIME_1 = 1;
                // Fills all 1,393,992 working-storage bytes with spaces, including the name tables
                // and the sort-area pointer slot.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, ((byte)(32)), 1393992);
                wsMFmcount = 0;
                wsMFscount = 0;
                wsMFecount = 0;
                wsMFdscount = 0;
                wsMFdecount = 0;
                wsMFnbrsyms = 0;
                wsMFsize = 0;
                wsMFcode = 0u;
                wsMFindx = 0;
                wsMFint1 = 0;
                wsMFint2 = 0;
                wsMFflags = 0u;
                wsMFresult = 0L;
            }
            // Each area is looked up by name with a fixed size. The globals size of 268318 ends
            // exactly after the 4-byte length at 268314.
            Reference _MF_EXTDATA_00 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.nlsBytes = _MF_EXTDATA_00.Bytes;
            _MF_LCDATA.nlsIndex = _MF_EXTDATA_00.Index;
            _MF_EXTDATA_00 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
            _MF_LCDATA.globalsBytes = _MF_EXTDATA_00.Bytes;
            _MF_LCDATA.globalsIndex = _MF_EXTDATA_00.Index;
            _MF_EXTDATA_00 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBAL-COMMANDLINE-ARG", 128, this);
            _MF_LCDATA.cmdArgBytes = _MF_EXTDATA_00.Bytes;
            _MF_LCDATA.cmdArgIndex = _MF_EXTDATA_00.Index;
            _MF_LCDATA.initFlag = 0;
        }
        
        /// <remarks>
        /// Resets the program state when CANCEL is issued
        /// </remarks>
        public void _MF_CANCEL() {
            // Clearing the flag makes the next entry point call blank working storage and zero the
            // counters again.
            if ((_MF_FIRST_TIME_1 != 0)) {
                _MF_FIRST_TIME_1=0;
            }
        }
        
        /// <summary>
        /// The new working-storage array starts zeroed. The first call then fills it with spaces,
        /// because _MF_FIRST_TIME_1 starts at 0.
        /// </summary>
        public quadaro_grabsyms() {
            _MF_FIRST_TIME_1=0;
            _MF_WSBLOCK=new byte[1393992];
        }
        
        /// <summary>
        /// Per-call state that each entry point creates fresh and passes by ref to the perform
        /// methods, so they share one copy. Auto layout lets the runtime order the fields, and
        /// nothing here relies on their order.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            
            public byte[] nlsBytes;
            
            public int nlsIndex;
            
            /// <summary>
            /// The global area: the two 128-byte defaults at 267919 and 268047, the option bytes at
            /// 268175, the variable value at 268178, and the name list whose count is at 2698 and
            /// slots start at 2702.
            /// </summary>
            public byte[] globalsBytes;
            
            public int globalsIndex;
            
            public byte[] cmdArgBytes;
            
            public int cmdArgIndex;
            
            /// <summary>
            /// The caller's symbol table. Every table offset in this class is added to symsIndex.
            /// </summary>
            public byte[] symsBytes;
            
            public int symsIndex;
            
            /// <summary>
            /// Second argument of quadaro_finddupof, the 128-byte name that is counted.
            /// </summary>
            public byte[] arg2Bytes;
            
            public int arg2Index;
            
            /// <summary>
            /// The 128-byte search name of quadaro_findtc. It is copied into local storage before
            /// any change, so the caller's bytes stay as they were.
            /// </summary>
            public byte[] nameBytes;
            
            public int nameIndex;
            
            /// <summary>
            /// The sort area from CBL_ALLOC_MEM. It is used only between allocation and free in
            /// _MF_PERFORM_1261562_24.
            /// </summary>
            public byte[] sortBytes;
            
            public int sortIndex;
            
            /// <summary>
            /// 1-based entry printed by _MF_PERFORM_1261562_20 and ShowEntryField. It must be
            /// between 1 and 1024 when they run, or SubscriptOffset throws.
            /// </summary>
            public int dumpIndex;
            
            public int tmpInt1;
            
            public int tmpInt2;
            
            public int tmpInt3;
            
            /// <summary>
            /// 1-based loop index used by _MF_PERFORM_1261562_26.
            /// </summary>
            public int dupIndex;
            
            public int nameLength;
            
            public int dupCount;
            
            public int tmpInt4;
            
            /// <summary>
            /// 1-based loop index of _MF_PERFORM_1261562_25. Its value at a match becomes the
            /// result.
            /// </summary>
            public int findIndex;
            
            public uint tmpUint;
            
            /// <summary>
            /// Unsigned 64-bit so that it can be passed by ref to quadaro_init_metadata. It is cast
            /// to int for subscripting.
            /// </summary>
            public ulong metaIndex;
            
            public ushort tmpUshort;
            
            /// <summary>
            /// 1-based write position in the display buffer. It is also the byte count that
            /// ShowDisplayLine prints.
            /// </summary>
            public int displayPointer;
            
            /// <summary>
            /// Length of the value at local offset 2024 that ShowEntryField prints.
            /// </summary>
            public int valueLength;
            
            /// <summary>
            /// 1-based position of the first digit printed from the ten-digit number at local
            /// offset 3024.
            /// </summary>
            public int digitStart;
            
            public byte initFlag;
            
            /// <summary>
            /// The 7168-byte local storage. Regions: search names at 0 and 128, duplicate-match
            /// names at 256 and 384, compared text at 769, MFUGM_ scratch at 896, the 1000-byte
            /// display buffer at 1024, the value at 2024 and the digits at 3024.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            
            /// <summary>
            /// Result that each entry point returns. It defaults to 0 when a perform does not set
            /// it.
            /// </summary>
            public long _MF_RETTEMP;
        }
    }
}
