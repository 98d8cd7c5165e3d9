/*
 * Reads a sectioned key=value test configuration, one line per call, into a caller-owned byte area
 * that holds up to 1024 test entries of 77336 bytes each, plus a few shared bytes and a table of
 * up to 128 groups. quadaro_ini_readline places the line in a record buffer and trims its trailing
 * spaces. Headings then open a new entry, a group or no test, while key lines reach one long chain
 * of prefix tests that write each value into its field of the current entry. The current entry
 * number (testIndex), the record buffer and returnCode are instance state kept between calls. A
 * heading or brv must therefore come before the key lines it governs, and quadaro_ini_end closes
 * the section. quadaro_ini_process_line applies a single option line to an entry chosen by the
 * caller, quadaro_process_timeout converts a timeout value, and quadaro_ini_init builds a path
 * from the area and checks it against the words for no file.
 */
#pragma warning disable 1591
namespace QuabeVex.COBOL.QUADARO.@internal {
    using System;
    using System.Runtime;
    using System.Collections;
    using System.Collections.Generic;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    
    [CharsetAttribute("ASCII")]
    [SettingsAttribute(49155, 7172, 0)]
    [CallableAttribute()]
    public partial class quadaro_ini_conf_reader : IObjectControl {
        
        /// <summary>
        /// Length of the record at buffer offset 456 after trailing spaces are dropped, set by
        /// _MF_PERFORM_1261562_2; 0 means the record is all spaces. Key branches subtract the key's
        /// length from it to get the value length: "description=Checks totals" has recordLength 25
        /// and leaves 25 - 12 = 13. The timeout branch instead passes the whole line length on and
        /// lets the called method remove the key.
        /// </summary>
        private int recordLength;

        /// <summary>
        /// Status byte tested by IsStatus1 through IsStatus4. First-time setup sets it to 0 and
        /// _MF_PERFORM_1261562_0 sets it to 1 on every quadaro_ini_init call, so after init
        /// IsStatus1 is the one that holds.
        /// </summary>
        private byte _MF_FILLER_0013F3CA;
        
        private int counter1;
        
        private int counter2;
        
        private int counter3;
        
        private int counter4;
        
        /// <summary>
        /// Length of the path assembled at buffer offset 200 by _MF_PERFORM_1261562_0. It is either
        /// the stored name length alone or the prefix length plus the name length. It is computed
        /// from the stored lengths rather than from the bytes copied, so it can exceed the 255-byte
        /// area: a 250-byte prefix and a 20-byte name give 270 while only 255 bytes are present.
        /// </summary>
        private int pathLength;
        
        private int counter5;
        
        private uint value1;
        
        private uint value2;
        
        private uint value3;
        
        private uint value4;
        
        /// <summary>
        /// One-based number of the test entry that key lines write into, or 0 when no test is open.
        /// Because it is an instance field it survives from one call to the next. A test heading,
        /// brv or quadaro_ini_process_line sets it, and quadaro_ini_end, a config heading or a
        /// type: heading set it back to 0. Every field access checks that it lies in 1..1024 before
        /// indexing, so an out-of-range value only fails when a key line uses it.
        /// </summary>
        private uint testIndex;

        /// <summary>
        /// Set to 1 for a record that is not blank yet matched no key, and for a heading that lacks
        /// its closing ']'; IsUnmatchedRecord reads it. _MF_PERFORM_1261562_1 and
        /// _MF_PERFORM_1261562_8 clear it before handling each line, so it describes only the most
        /// recent record.
        /// </summary>
        private byte _MF_FILLER_001404CB;
        private int counter6;
        
        /// <summary>
        /// Result handed back through _MF_RETTEMP by readline, brv, end, process_line and, when the
        /// path is a real one, init. Line handling resets it to 0, and the timeout= branch
        /// overwrites it with the result of quadaro_process_timeout. It persists between calls, so
        /// quadaro_ini_end and brv report whatever the last line left in it.
        /// </summary>
        internal long returnCode;

        #pragma warning disable 1591
        /// <summary>
        /// Backing field for the _MF_CONTROL property below; the property reads and writes it
        /// directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        /// <summary>
        /// Holds the instance that the timeout= branch of _MF_PERFORM_1261562_8 obtains from
        /// Control.Load the first time it runs. Later timeout lines find it here and reuse it
        /// instead of loading again, so every timeout conversion goes through that same instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_9;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_10;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_11;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_12;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_13;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_14;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_15;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_16;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_17;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_18;
        #pragma warning restore 1591
        /// <summary>
        /// Plain get and set over _MF_control, with no checks and no side effects.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            }
        }

        #pragma warning disable 1591
        /// <summary>
        /// Zero until _MF_INITDAT_00133FFA first prepares the working storage, then 1. The
        /// constructor and _MF_CANCEL set it back to 0, so the next call space-fills the whole
        /// buffer and zeroes the instance fields again, testIndex included.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        #pragma warning restore 1591
        #pragma warning disable 1591
        /// <summary>
        /// Working storage of 320272 bytes owned by this instance. The regions used here are
        /// 120..199 for the 80-byte value of a yes/no key, 200..454 for the 255-byte assembled
        /// path, and 456..63943 for the current 63488-byte record. The byte at 63944, just past the
        /// record, is the one IsLocalFlagSet reads.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        #pragma warning restore 1591
        #pragma warning disable 1591
        /// <summary>
        /// ASCII literal pool built once by the static constructor and shared by all instances;
        /// every key comparison, type code and yes/no word in this class is addressed in it by byte
        /// offset and length.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        
        /// <summary>
        /// Handles quadaro_ini_readline. The record buffer is refilled with spaces before the
        /// caller's text goes in, so nothing from a longer earlier line survives past the new text.
        /// The line is then classified by _MF_PERFORM_1261562_1. That method returns false on every
        /// path, so the negated test always runs and the result is always the returnCode left by
        /// line handling.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            // Filling first matters because _MF_PERFORM_1261562_2 finds the end of the text by
            // scanning back for the last non-space byte; leftover characters from a previous,
            // longer line would otherwise be read as part of this one.
            Alphanumeric.InitBlock(_MF_ADDR, 456, (byte)(32), 63488);
            Helper.MoveStringToAlpha(_MF_ADDR, 456, 63488, _MF_LCDATA.lineText, this);
            if (!(_MF_PERFORM_1261562_1(ref _MF_LCDATA))) {
                _MF_LCDATA._MF_RETTEMP = returnCode;
            };
            // The true result only tells a caller that the handler ran; the actual outcome travels
            // in _MF_RETTEMP.
            return true;
        }

        
        /// <summary>
        /// Handles quadaro_ini_init. When _MF_PERFORM_1261562_0 finds that the built path is one of
        /// the words for no file, it has already set the result to 0 and returns true. Any other
        /// path returns false, and the result then becomes the current returnCode.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            if (!(_MF_PERFORM_1261562_0(ref _MF_LCDATA))) {
                _MF_LCDATA._MF_RETTEMP = returnCode;
            };
            return true;
        }

        
        /// <summary>
        /// Handles quadaro_process_timeout. valueLength arrives as the length of the whole
        /// "timeout=" line and the value starts 8 bytes into it. The value bytes go to NumVal, and
        /// the line's suffix then decides: a trailing "ms" keeps the number, a trailing 's'
        /// multiplies it by 1000, and anything else keeps it. For "timeout=30s" (11 bytes)
        /// valueLength becomes 3. The "ms" test reads bytes 9 and 10 ("0s") and fails, while the
        /// 's' test reads byte 10, so whatever NumVal returned is multiplied by 1000.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            // Removes the 8 bytes of "timeout=" so that valueLength counts only the value; every
            // offset below is measured from the start of the line, which is why each one adds 8
            // back.
            _MF_LCDATA.valueLength = (_MF_LCDATA.valueLength - 8);
            byte[] _MF_ADDR1 = _MF_LCDATA.valueBytes;
            int _MF_ADDO1 = _MF_LCDATA.valueIndex;
            int _MF_OFFSET1 = _MF_LCDATA.valueLength;
            BigDecimal _MF_BD1 = BigDecimal.NumVal(_MF_ADDR1, (_MF_ADDO1 + 8), _MF_OFFSET1, _MF_LITBLOCK, 0);
            // GetInt is asked for 9 digits and 0 decimals, and its result replaces the value
            // passed in through arg3, so the caller's earlier timeout plays no part in the
            // outcome.
            _MF_LCDATA.timeoutValue = ((uint)(BigDecimal.GetInt(_MF_BD1, 9, 0)));
            byte[] _MF_ADDR2 = _MF_LCDATA.valueBytes;
            int _MF_ADDO2 = _MF_LCDATA.valueIndex;
            // Start of the last two bytes of the line: 7 + length - 1 equals 8 + length - 2. For
            // "timeout=500ms", length 13 leaves a value length of 5 and the offset 11, so bytes 11
            // and 12 are compared.
            _MF_OFFSET1 = ((7 + _MF_LCDATA.valueLength) 
                        - 1);
            // Literal offset 3 for 2 bytes is the "ms" suffix; when it matches, the parsed number
            // is already the final value.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR2, (_MF_ADDO2 + _MF_OFFSET1), _MF_LITBLOCK, 3, 2, 
                        2) == 0)) {
                _MF_LCDATA._MF_RETTEMP = returnCode;
            }
            else {
                byte[] _MF_ADDR3 = _MF_LCDATA.valueBytes;
                int _MF_ADDO3 = _MF_LCDATA.valueIndex;
                _MF_OFFSET1 = ((8 + _MF_LCDATA.valueLength) 
                            - 1);
                // 115 is ASCII 's'. A seconds value is multiplied by 1000 in uint arithmetic. In
                // C#'s default unchecked context, seconds above 4294967 wrap around rather than
                // throw, unless the project turns on checked arithmetic.
                if ((_MF_ADDR3[(_MF_ADDO3 + _MF_OFFSET1)] == 115)) {
                    _MF_LCDATA.timeoutValue = (_MF_LCDATA.timeoutValue 
                                * 1000);
                };
                _MF_LCDATA._MF_RETTEMP = returnCode;
            };
            return true;
        }

        
        /// <summary>
        /// Applies one key=value record, already trimmed by _MF_PERFORM_1261562_2, to entry
        /// testIndex. Each branch tests whether the record begins with one key including its '=',
        /// in a fixed order, and the first match wins; no key begins with another, so the order
        /// never decides between two keys. Values are copied at fixed widths to confIndex + field
        /// offset + (testIndex - 1) * 77336. Lengths and numbers go into 4- or 8-byte binary
        /// fields, and yes/no keys store 'y' or 'n'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            // Cleared first so the flag describes only this record; only the final no-match branch
            // sets it again.
            this._MF_FILLER_001404CB = 0;
            // Literal offsets follow the pool built in the static constructor, where offset 5 for
            // 12 bytes is "description=". Only the key's own length is compared, so this is a
            // prefix test on the record and the value may be any length.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 5, 12, 12) == 0)) {
                byte[] _MF_ADDR1 = _MF_ADDR;
                // The value starts right after the key, at 456 + 12 = 468 in the buffer.
                int _MF_ADDO1 = (456 + 12); byte[] _MF_ADDR2 = _MF_LCDATA.confBytes;
                int _MF_ADDO2 = (_MF_LCDATA.confIndex + 9694);
                // Entry numbers are 1-based. testIndex 0 gives -1, and anything above 1024 gives
                // 1024 or more; both raise COBOLSubscriptOverflowException before any byte is
                // written. Every entry access below repeats this same check.
                int _MF_SUB_1 = (int)testIndex-1;
                if (((_MF_SUB_1 >= 1024) || (_MF_SUB_1 < 0))) {
                    throw new COBOLSubscriptOverflowException();
                }
                // Exactly 128 bytes are copied whatever the value length, so the field also takes
                // the space padding that follows the value. For testIndex 3 the field starts at
                // confIndex + 9694 + 2 * 77336 = confIndex + 164366.
                System.Buffer.BlockCopy(_MF_ADDR1, _MF_ADDO1, _MF_ADDR2, (_MF_ADDO2 + (_MF_SUB_1 * 77336)), 128);
                // The stored length is the value length, recordLength minus the 12-byte key, and
                // it is not limited to the 128 bytes copied; "description=Checks totals" stores
                // 13.
                int _MF_OFFSET1 = (recordLength - 12); byte[] _MF_ADDR3 = _MF_LCDATA.confBytes;
                int _MF_ADDO3 = (_MF_LCDATA.confIndex + 9822);
                int _MF_SUB_2 = (int)testIndex-1;
                if (((_MF_SUB_2 >= 1024) || (_MF_SUB_2 < 0))) {
                    throw new COBOLSubscriptOverflowException();
                }
                Comp5.Store32bit(_MF_OFFSET1, _MF_ADDR3, (_MF_ADDO3 + (_MF_SUB_2 * 77336)));
            }else {
                // traits= (literal 17, 7 bytes) uses the same pattern as description=: 128 value
                // bytes go to field 9826 and the value length to 9954.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 17, 7, 7) == 0)) {
                    byte[] _MF_ADDR4 = _MF_ADDR;
                    int _MF_ADDO4 = (456 + 7); byte[] _MF_ADDR5 = _MF_LCDATA.confBytes;
                    int _MF_ADDO5 = (_MF_LCDATA.confIndex + 9826);
                    int _MF_SUB_3 = (int)testIndex-1;
                    if (((_MF_SUB_3 >= 1024) || (_MF_SUB_3 < 0))) {
                        throw new COBOLSubscriptOverflowException();
                    }
                    System.Buffer.BlockCopy(_MF_ADDR4, _MF_ADDO4, _MF_ADDR5, (_MF_ADDO5 + (_MF_SUB_3 * 77336)), 128);
                    // "traits=fast" has recordLength 11 and stores 11 - 7 = 4.
                    int _MF_OFFSET2 = (recordLength - 7); byte[] _MF_ADDR6 = _MF_LCDATA.confBytes;
                    int _MF_ADDO6 = (_MF_LCDATA.confIndex + 9954);
                    int _MF_SUB_4 = (int)testIndex-1;
                    if (((_MF_SUB_4 >= 1024) || (_MF_SUB_4 < 0))) {
                        throw new COBOLSubscriptOverflowException();
                    }
                    Comp5.Store32bit(_MF_OFFSET2, _MF_ADDR6, (_MF_ADDO6 + (_MF_SUB_4 * 77336)));
                }else {
                    // source_filename= (literal 24, 16 bytes) gets a wider field: 1024 bytes at
                    // 9958 and the value length at 10982.
                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 24, 16, 16) == 0)) {
                        byte[] _MF_ADDR7 = _MF_ADDR;
                        int _MF_ADDO7 = (456 + 16); byte[] _MF_ADDR8 = _MF_LCDATA.confBytes;
                        int _MF_ADDO8 = (_MF_LCDATA.confIndex + 9958);
                        int _MF_SUB_5 = (int)testIndex-1;
                        if (((_MF_SUB_5 >= 1024) || (_MF_SUB_5 < 0))) {
                            throw new COBOLSubscriptOverflowException();
                        }
                        System.Buffer.BlockCopy(_MF_ADDR7, _MF_ADDO7, _MF_ADDR8, (_MF_ADDO8 + (_MF_SUB_5 * 77336)), 1024);
                        // The length at 10982 sits directly after the 1024-byte field, since 9958
                        // + 1024 = 10982.
                        int _MF_OFFSET3 = (recordLength - 16); byte[] _MF_ADDR9 = _MF_LCDATA.confBytes;
                        int _MF_ADDO9 = (_MF_LCDATA.confIndex + 10982);
                        int _MF_SUB_6 = (int)testIndex-1;
                        if (((_MF_SUB_6 >= 1024) || (_MF_SUB_6 < 0))) {
                            throw new COBOLSubscriptOverflowException();
                        }
                        Comp5.Store32bit(_MF_OFFSET3, _MF_ADDR9, (_MF_ADDO9 + (_MF_SUB_6 * 77336)));
                    }else {
                        // source_lineno= (14 bytes) hands the rest of the record, 63488 - 14 =
                        // 63474 bytes starting at 470, to NumVal. The result is stored as an
                        // 8-byte signed binary number at 10986, and no length field is kept for
                        // numeric keys.
                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 40, 14, 14) == 0)) {
                            BigDecimal _MF_BD1 = BigDecimal.NumVal(_MF_ADDR, (456 + 14), 63474, _MF_LITBLOCK, 0);
                            byte[] _MF_ADDR10 = _MF_LCDATA.confBytes;
                            int _MF_ADDO10 = (_MF_LCDATA.confIndex + 10986);
                            int _MF_SUB_7 = (int)testIndex-1;
                            if (((_MF_SUB_7 >= 1024) || (_MF_SUB_7 < 0))) {
                                throw new COBOLSubscriptOverflowException();
                            }
                            // StoreComp5S writes 8 bytes with 0 decimal places. Section handling
                            // zeroes this field when the entry is created, so a test without the
                            // key reads 0 here rather than spaces.
                            BigDecimal.StoreComp5S(_MF_BD1, _MF_ADDR10, (_MF_ADDO10 + (_MF_SUB_7 * 77336)), 8, 0, 0);
                        }else {
                            // source_seqfilename= (19 bytes): 1024 value bytes at 10994 and the
                            // value length at 12018.
                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 54, 19, 19) == 0)) {
                                byte[] _MF_ADDR11 = _MF_ADDR;
                                int _MF_ADDO11 = (456 + 19); byte[] _MF_ADDR12 = _MF_LCDATA.confBytes;
                                int _MF_ADDO12 = (_MF_LCDATA.confIndex + 10994);
                                int _MF_SUB_8 = (int)testIndex-1;
                                if (((_MF_SUB_8 >= 1024) || (_MF_SUB_8 < 0))) {
                                    throw new COBOLSubscriptOverflowException();
                                }
                                System.Buffer.BlockCopy(_MF_ADDR11, _MF_ADDO11, _MF_ADDR12, (_MF_ADDO12 + (_MF_SUB_8 * 77336)), 1024);
                                int _MF_OFFSET4 = (recordLength - 19); byte[] _MF_ADDR13 = _MF_LCDATA.confBytes;
                                int _MF_ADDO13 = (_MF_LCDATA.confIndex + 12018);
                                int _MF_SUB_9 = (int)testIndex-1;
                                if (((_MF_SUB_9 >= 1024) || (_MF_SUB_9 < 0))) {
                                    throw new COBOLSubscriptOverflowException();
                                }
                                Comp5.Store32bit(_MF_OFFSET4, _MF_ADDR13, (_MF_ADDO13 + (_MF_SUB_9 * 77336)));
                            }else {
                                // collection_info= (16 bytes): 128 value bytes at 12030 and the
                                // value length at 12158.
                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 73, 16, 16) == 0)) {
                                    byte[] _MF_ADDR14 = _MF_ADDR;
                                    int _MF_ADDO14 = (456 + 16); byte[] _MF_ADDR15 = _MF_LCDATA.confBytes;
                                    int _MF_ADDO15 = (_MF_LCDATA.confIndex + 12030);
                                    int _MF_SUB_10 = (int)testIndex-1;
                                    if (((_MF_SUB_10 >= 1024) || (_MF_SUB_10 < 0))) {
                                        throw new COBOLSubscriptOverflowException();
                                    }
                                    System.Buffer.BlockCopy(_MF_ADDR14, _MF_ADDO14, _MF_ADDR15, (_MF_ADDO15 + (_MF_SUB_10 * 77336)), 128);
                                    int _MF_OFFSET5 = (recordLength - 16); byte[] _MF_ADDR16 = _MF_LCDATA.confBytes;
                                    int _MF_ADDO16 = (_MF_LCDATA.confIndex + 12158);
                                    int _MF_SUB_11 = (int)testIndex-1;
                                    if (((_MF_SUB_11 >= 1024) || (_MF_SUB_11 < 0))) {
                                        throw new COBOLSubscriptOverflowException();
                                    }
                                    Comp5.Store32bit(_MF_OFFSET5, _MF_ADDR16, (_MF_ADDO16 + (_MF_SUB_11 * 77336)));
                                }else {
                                    // source_seqno= (13 bytes) is numeric like source_lineno=. It
                                    // is parsed from the 63475 bytes starting at 469 and stored as
                                    // 8 bytes at 12022, which fills the gap between the 4-byte
                                    // length at 12018 and the collection_info= field at 12030.
                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 89, 13, 13) == 0)) {
                                        BigDecimal _MF_BD2 = BigDecimal.NumVal(_MF_ADDR, (456 + 13), 63475, _MF_LITBLOCK, 0);
                                        byte[] _MF_ADDR17 = _MF_LCDATA.confBytes;
                                        int _MF_ADDO17 = (_MF_LCDATA.confIndex + 12022);
                                        int _MF_SUB_12 = (int)testIndex-1;
                                        if (((_MF_SUB_12 >= 1024) || (_MF_SUB_12 < 0))) {
                                            throw new COBOLSubscriptOverflowException();
                                        }
                                        BigDecimal.StoreComp5S(_MF_BD2, _MF_ADDR17, (_MF_ADDO17 + (_MF_SUB_12 * 77336)), 8, 0, 0);
                                    }else {
                                        // timeout= (8 bytes) is not parsed here. The whole record
                                        // and its length go to quadaro_process_timeout on a second
                                        // instance of this class, and the converted value is
                                        // written back to field 12162 of the entry.
                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 102, 8, 8) == 0)) {
                                            quadaro_ini_conf_reader _MF_THIS_9 = this;
                                            IObjectControl _MF_CIPTR_1_9 = _MF_THIS_9._MF_CIPTR_3;
                                            // Control.Load runs only when no instance is cached
                                            // yet; the instance it returns is kept in _MF_CIPTR_3
                                            // for every later timeout line.
                                            if ((_MF_CIPTR_1_9 == null)) {
                                                _MF_CIPTR_1_9 = Control.Load(typeof(quadaro_ini_conf_reader).TypeHandle, this);
                                                _MF_THIS_9._MF_CIPTR_3 = _MF_CIPTR_1_9;
                                            };
                                            quadaro_ini_conf_reader _MF_THIS_19 = ((quadaro_ini_conf_reader)(_MF_CIPTR_1_9));
                                            // Reference over the full 63488-byte record at 456,
                                            // starting at the 't' of "timeout=", because the
                                            // called method skips the 8 key bytes itself.
                                            Reference _MF_REF1 = new Reference(_MF_ADDR, 456, 63488, -1744830464);
                                            // The whole trimmed line length is passed, not the
                                            // value length; the called method subtracts 8.
                                            int _MF_OFFSET6 = (int)(recordLength); byte[] _MF_ADDR18 = _MF_LCDATA.confBytes;
                                            int _MF_ADDO18 = (_MF_LCDATA.confIndex + 12162);
                                            int _MF_SUB_13 = (int)testIndex-1;
                                            if (((_MF_SUB_13 >= 1024) || (_MF_SUB_13 < 0))) {
                                                throw new COBOLSubscriptOverflowException();
                                            }
                                            // The current stored timeout goes in through the ref
                                            // argument, but _MF_PERFORM_1261562_14 replaces it
                                            // before it is read, so only the value that comes back
                                            // matters.
                                            uint _MF_ADDR19 = (uint)(Comp5.Load32bitU(_MF_ADDR18, (_MF_ADDO18 + (_MF_SUB_13 * 77336)), 4));
                                            // The called method's result becomes this instance's
                                            // returnCode, which readline then reports to its
                                            // caller.
                                            _MF_THIS_9.returnCode = _MF_THIS_19.quadaro_process_timeout(_MF_REF1, 
                                                        _MF_OFFSET6, ref _MF_ADDR19);
                                            uint _MF_OFFSET7 = (uint)(_MF_ADDR19); byte[] _MF_ADDR20 = _MF_LCDATA.confBytes;
                                            int _MF_ADDO20 = (_MF_LCDATA.confIndex + 12162);
                                            int _MF_SUB_14 = (int)testIndex-1;
                                            if (((_MF_SUB_14 >= 1024) || (_MF_SUB_14 < 0))) {
                                                throw new COBOLSubscriptOverflowException();
                                            }
                                            // Stores the converted timeout into the entry; when
                                            // the line ends in 's' the value is already multiplied
                                            // by 1000.
                                            Comp5.Store32bit((int)_MF_OFFSET7, _MF_ADDR20, (_MF_ADDO20 + (_MF_SUB_14 * 77336)));
                                            byte[] _MF_ADDR21 = _MF_LCDATA.confBytes;
                                            int _MF_ADDO21 = (_MF_LCDATA.confIndex + 12162);
                                            int _MF_SUB_15 = (int)testIndex-1;
                                            if (((_MF_SUB_15 >= 1024) || (_MF_SUB_15 < 0))) {
                                                throw new COBOLSubscriptOverflowException();
                                            }
                                            // Only a stored timeout of 3000 or more returns here.
                                            // A smaller one carries on into the ignored= test
                                            // below, because that test is not part of this
                                            // branch's else chain.
                                            if ((Comp5.Load32bitU(_MF_ADDR21, (_MF_ADDO21 + (_MF_SUB_15 * 77336)), 4) >= 3000)) {
                                                return;
                                            };
                                        }
                                        // ignored= (8 bytes) and skip= below both write the same
                                        // byte, 12166, and only ever to 'y'. A false value leaves
                                        // the byte as it was; section handling space-filled it, so
                                        // a test with neither key reads a space there.
                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 110, 8, 8) == 0)) {
                                            byte[] _MF_ADDR22 = _MF_ADDR;
                                            // Copies 80 bytes after the key into the scratch area
                                            // at 120, where IsTrueValue compares them. The copy
                                            // brings the trailing spaces with it: "ignored=true"
                                            // leaves "true" followed by 76 spaces.
                                            System.Buffer.BlockCopy(_MF_ADDR22, (456 + 8), _MF_ADDR22, 120, 80);
                                            if (this.IsTrueValue()) {
                                                byte[] _MF_ADDR23 = _MF_LCDATA.confBytes;
                                                int _MF_ADDO23 = (_MF_LCDATA.confIndex + 12166);
                                                int _MF_SUB_16 = (int)testIndex-1;
                                                if (((_MF_SUB_16 >= 1024) || (_MF_SUB_16 < 0))) {
                                                    throw new COBOLSubscriptOverflowException();
                                                }
                                                // 121 is ASCII 'y'; IsTestOption10 reads this byte
                                                // and also accepts 'Y'.
                                                _MF_ADDR23[(_MF_ADDO23 + (_MF_SUB_16 * 77336))] = 121;
                                            }
                                        }else {
                                            // skip= (5 bytes) is a second spelling that writes the
                                            // same 12166 byte as ignored=.
                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 118, 5, 5) == 0)) {
                                                byte[] _MF_ADDR24 = _MF_ADDR;
                                                System.Buffer.BlockCopy(_MF_ADDR24, (456 + 5), _MF_ADDR24, 120, 80);
                                                if (this.IsTrueValue()) {
                                                    byte[] _MF_ADDR25 = _MF_LCDATA.confBytes;
                                                    int _MF_ADDO25 = (_MF_LCDATA.confIndex + 12166);
                                                    int _MF_SUB_17 = (int)testIndex-1;
                                                    if (((_MF_SUB_17 >= 1024) || (_MF_SUB_17 < 0))) {
                                                        throw new COBOLSubscriptOverflowException();
                                                    }
                                                    _MF_ADDR25[(_MF_ADDO25 + (_MF_SUB_17 * 77336))] = 121;
                                                }
                                            }else {
                                                // fail_expected= (14 bytes) writes 'y' or 'n' to
                                                // 85206 in both cases, so when the key appears twice
                                                // the later line decides.
                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 123, 14, 14) == 0)) {
                                                    byte[] _MF_ADDR26 = _MF_ADDR;
                                                    System.Buffer.BlockCopy(_MF_ADDR26, (456 + 14), _MF_ADDR26, 120, 80);
                                                    if (this.IsTrueValue()) {
                                                        byte[] _MF_ADDR27 = _MF_LCDATA.confBytes;
                                                        int _MF_ADDO27 = (_MF_LCDATA.confIndex + 85206);
                                                        int _MF_SUB_18 = (int)testIndex-1;
                                                        if (((_MF_SUB_18 >= 1024) || (_MF_SUB_18 < 0))) {
                                                            throw new COBOLSubscriptOverflowException();
                                                        }
                                                        _MF_ADDR27[(_MF_ADDO27 + (_MF_SUB_18 * 77336))] = 121;
                                                    }else {
                                                        byte[] _MF_ADDR28 = _MF_LCDATA.confBytes;
                                                        int _MF_ADDO28 = (_MF_LCDATA.confIndex + 85206);
                                                        int _MF_SUB_19 = (int)testIndex-1;
                                                        if (((_MF_SUB_19 >= 1024) || (_MF_SUB_19 < 0))) {
                                                            throw new COBOLSubscriptOverflowException();
                                                        }
                                                        _MF_ADDR28[(_MF_ADDO28 + (_MF_SUB_19 * 77336))] = 110;
                                                    };
                                                }else {
                                                    // error_expected= (15 bytes) set to true also sets
                                                    // the fail_expected= byte at 85206. Set to false, it
                                                    // only writes 'n' to 85207 and leaves 85206 as
                                                    // fail_expected= left it. Key order therefore
                                                    // matters: fail_expected=false after
                                                    // error_expected=true clears 85206 again.
                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 137, 15, 15) == 0)) {
                                                        byte[] _MF_ADDR29 = _MF_ADDR;
                                                        System.Buffer.BlockCopy(_MF_ADDR29, (456 + 15), _MF_ADDR29, 120, 80);
                                                        if (this.IsTrueValue()) {
                                                            byte[] _MF_ADDR30 = _MF_LCDATA.confBytes;
                                                            int _MF_ADDO30 = (_MF_LCDATA.confIndex + 85207);
                                                            int _MF_SUB_20 = (int)testIndex-1;
                                                            if (((_MF_SUB_20 >= 1024) || (_MF_SUB_20 < 0))) {
                                                                throw new COBOLSubscriptOverflowException();
                                                            }
                                                            _MF_ADDR30[(_MF_ADDO30 + (_MF_SUB_20 * 77336))] = 121;
                                                            byte[] _MF_ADDR31 = _MF_LCDATA.confBytes;
                                                            int _MF_ADDO31 = (_MF_LCDATA.confIndex + 85206);
                                                            int _MF_SUB_21 = (int)testIndex-1;
                                                            if (((_MF_SUB_21 >= 1024) || (_MF_SUB_21 < 0))) {
                                                                throw new COBOLSubscriptOverflowException();
                                                            }
                                                            _MF_ADDR31[(_MF_ADDO31 + (_MF_SUB_21 * 77336))] = 121;
                                                        }else {
                                                            byte[] _MF_ADDR32 = _MF_LCDATA.confBytes;
                                                            int _MF_ADDO32 = (_MF_LCDATA.confIndex + 85207);
                                                            int _MF_SUB_22 = (int)testIndex-1;
                                                            if (((_MF_SUB_22 >= 1024) || (_MF_SUB_22 < 0))) {
                                                                throw new COBOLSubscriptOverflowException();
                                                            }
                                                            _MF_ADDR32[(_MF_ADDO32 + (_MF_SUB_22 * 77336))] = 110;
                                                        };
                                                    }else {
                                                        // priority= (9 bytes) is parsed from the 63479 bytes
                                                        // starting at 465 and stored as a 4-byte signed
                                                        // number at 85210.
                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 152, 9, 9) == 0)) {
                                                            BigDecimal _MF_BD3 = BigDecimal.NumVal(_MF_ADDR, (456 + 9), 63479, _MF_LITBLOCK, 0);
                                                            byte[] _MF_ADDR33 = _MF_LCDATA.confBytes;
                                                            int _MF_ADDO33 = (_MF_LCDATA.confIndex + 85210);
                                                            int _MF_SUB_23 = (int)testIndex-1;
                                                            if (((_MF_SUB_23 >= 1024) || (_MF_SUB_23 < 0))) {
                                                                throw new COBOLSubscriptOverflowException();
                                                            }
                                                            BigDecimal.StoreComp5S(_MF_BD3, _MF_ADDR33, (_MF_ADDO33 + (_MF_SUB_23 * 77336)), 4, 0, 0);
                                                            byte[] _MF_ADDR34 = _MF_LCDATA.confBytes;
                                                            int _MF_ADDO34 = (_MF_LCDATA.confIndex + 85210);
                                                            int _MF_SUB_24 = (int)testIndex-1;
                                                            if (((_MF_SUB_24 >= 1024) || (_MF_SUB_24 < 0))) {
                                                                throw new COBOLSubscriptOverflowException();
                                                            }
                                                            // Any nonzero priority also writes 'y' to confIndex
                                                            // + 8012. That byte has no entry subscript, so it is
                                                            // shared by all tests and is read by IsFlagAt8012.
                                                            // Nothing in this class writes anything else to it.
                                                            if ((Comp5.Load32bitU(_MF_ADDR34, (_MF_ADDO34 + (_MF_SUB_24 * 77336)), 4) != 0)) {
                                                                byte[] _MF_ADDR35 = _MF_LCDATA.confBytes;
                                                                int _MF_ADDO35 = (_MF_LCDATA.confIndex + 8012);
                                                                _MF_ADDR35[_MF_ADDO35] = 121;
                                                            }
                                                        }else {
                                                            // trace= (6 bytes) writes 'y' to 8578 when the value
                                                            // is true and leaves the byte alone otherwise.
                                                            // Section handling space-filled it, so an absent or
                                                            // false key reads as a space rather than 'n'.
                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 161, 6, 6) == 0)) {
                                                                byte[] _MF_ADDR36 = _MF_ADDR;
                                                                System.Buffer.BlockCopy(_MF_ADDR36, (456 + 6), _MF_ADDR36, 120, 80);
                                                                if (this.IsTrueValue()) {
                                                                    byte[] _MF_ADDR37 = _MF_LCDATA.confBytes;
                                                                    int _MF_ADDO37 = (_MF_LCDATA.confIndex + 8578);
                                                                    int _MF_SUB_25 = (int)testIndex-1;
                                                                    if (((_MF_SUB_25 >= 1024) || (_MF_SUB_25 < 0))) {
                                                                        throw new COBOLSubscriptOverflowException();
                                                                    }
                                                                    _MF_ADDR37[(_MF_ADDO37 + (_MF_SUB_25 * 77336))] = 121;
                                                                }
                                                            }else {
                                                                // coverage= (9 bytes): 'y' at 8585 when true,
                                                                // otherwise the byte is left as it was.
                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 167, 9, 9) == 0)) {
                                                                    byte[] _MF_ADDR38 = _MF_ADDR;
                                                                    System.Buffer.BlockCopy(_MF_ADDR38, (456 + 9), _MF_ADDR38, 120, 80);
                                                                    if (this.IsTrueValue()) {
                                                                        byte[] _MF_ADDR39 = _MF_LCDATA.confBytes;
                                                                        int _MF_ADDO39 = (_MF_LCDATA.confIndex + 8585);
                                                                        int _MF_SUB_26 = (int)testIndex-1;
                                                                        if (((_MF_SUB_26 >= 1024) || (_MF_SUB_26 < 0))) {
                                                                            throw new COBOLSubscriptOverflowException();
                                                                        }
                                                                        _MF_ADDR39[(_MF_ADDO39 + (_MF_SUB_26 * 77336))] = 121;
                                                                    }
                                                                }else {
                                                                    // debugger= (9 bytes): 'y' at 8577 when true,
                                                                    // otherwise the byte is left as it was.
                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 176, 9, 9) == 0)) {
                                                                        byte[] _MF_ADDR40 = _MF_ADDR;
                                                                        System.Buffer.BlockCopy(_MF_ADDR40, (456 + 9), _MF_ADDR40, 120, 80);
                                                                        if (this.IsTrueValue()) {
                                                                            byte[] _MF_ADDR41 = _MF_LCDATA.confBytes;
                                                                            int _MF_ADDO41 = (_MF_LCDATA.confIndex + 8577);
                                                                            int _MF_SUB_27 = (int)testIndex-1;
                                                                            if (((_MF_SUB_27 >= 1024) || (_MF_SUB_27 < 0))) {
                                                                                throw new COBOLSubscriptOverflowException();
                                                                            }
                                                                            _MF_ADDR41[(_MF_ADDO41 + (_MF_SUB_27 * 77336))] = 121;
                                                                        }
                                                                    }else {
                                                                        // capture_stdout_stderr= (22 bytes): 'y' at 8587
                                                                        // when true, otherwise the byte is left as it was.
                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 185, 22, 22) == 0)) {
                                                                            byte[] _MF_ADDR42 = _MF_ADDR;
                                                                            System.Buffer.BlockCopy(_MF_ADDR42, (456 + 22), _MF_ADDR42, 120, 80);
                                                                            if (this.IsTrueValue()) {
                                                                                byte[] _MF_ADDR43 = _MF_LCDATA.confBytes;
                                                                                int _MF_ADDO43 = (_MF_LCDATA.confIndex + 8587);
                                                                                int _MF_SUB_28 = (int)testIndex-1;
                                                                                if (((_MF_SUB_28 >= 1024) || (_MF_SUB_28 < 0))) {
                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                }
                                                                                _MF_ADDR43[(_MF_ADDO43 + (_MF_SUB_28 * 77336))] = 121;
                                                                            }
                                                                        }else {
                                                                            // lang=pli is matched as one 8-byte literal that
                                                                            // includes its value. Any line starting with those 8
                                                                            // bytes matches, and every other lang= value matches
                                                                            // no key and reaches the final no-match branch.
                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 207, 8, 8) == 0)) {
                                                                                byte[] _MF_ADDR44 = _MF_LITBLOCK;
                                                                                int _MF_ADDO44 = 215;
                                                                                byte[] _MF_ADDR45 = _MF_LCDATA.confBytes;
                                                                                int _MF_ADDO45 = (_MF_LCDATA.confIndex + 8568);
                                                                                int _MF_SUB_29 = (int)testIndex-1;
                                                                                if (((_MF_SUB_29 >= 1024) || (_MF_SUB_29 < 0))) {
                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                }
                                                                                // The one-byte code at literal 215 goes into the
                                                                                // 3-byte type field at 8568, whose width is given by
                                                                                // the last argument; IsEntryTypeF later compares the
                                                                                // field with the same literal.
                                                                                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR44, _MF_ADDO44, _MF_ADDR45, (_MF_ADDO45 + (_MF_SUB_29 * 77336)), 1, 3);
                                                                                byte[] _MF_ADDR46 = _MF_LCDATA.confBytes;
                                                                                // This write has no entry subscript: the byte at
                                                                                // confIndex + 3158 lies before the entry table and
                                                                                // is shared by all tests. IsFlagAt3158 reads it, and
                                                                                // 110 is ASCII 'n'.
                                                                                _MF_ADDR46[(_MF_LCDATA.confIndex + 3158)] = 110;
                                                                            }else {
                                                                                // isolated= (9 bytes): 'y' or 'n' at 8580 in both
                                                                                // cases, so IsTestOption4 sees a definite value once
                                                                                // the key is present.
                                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 216, 9, 9) == 0)) {
                                                                                    byte[] _MF_ADDR47 = _MF_ADDR;
                                                                                    System.Buffer.BlockCopy(_MF_ADDR47, (456 + 9), _MF_ADDR47, 120, 80);
                                                                                    if (this.IsTrueValue()) {
                                                                                        byte[] _MF_ADDR48 = _MF_LCDATA.confBytes;
                                                                                        int _MF_ADDO48 = (_MF_LCDATA.confIndex + 8580);
                                                                                        int _MF_SUB_30 = (int)testIndex-1;
                                                                                        if (((_MF_SUB_30 >= 1024) || (_MF_SUB_30 < 0))) {
                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                        }
                                                                                        _MF_ADDR48[(_MF_ADDO48 + (_MF_SUB_30 * 77336))] = 121;
                                                                                    }else {
                                                                                        byte[] _MF_ADDR49 = _MF_LCDATA.confBytes;
                                                                                        int _MF_ADDO49 = (_MF_LCDATA.confIndex + 8580);
                                                                                        int _MF_SUB_31 = (int)testIndex-1;
                                                                                        if (((_MF_SUB_31 >= 1024) || (_MF_SUB_31 < 0))) {
                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                        }
                                                                                        _MF_ADDR49[(_MF_ADDO49 + (_MF_SUB_31 * 77336))] = 110;
                                                                                    };
                                                                                }else {
                                                                                    // keep_output= (12 bytes): 'y' or 'n' at 8583.
                                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 225, 12, 12) == 0)) {
                                                                                        byte[] _MF_ADDR50 = _MF_ADDR;
                                                                                        System.Buffer.BlockCopy(_MF_ADDR50, (456 + 12), _MF_ADDR50, 120, 80);
                                                                                        if (this.IsTrueValue()) {
                                                                                            byte[] _MF_ADDR51 = _MF_LCDATA.confBytes;
                                                                                            int _MF_ADDO51 = (_MF_LCDATA.confIndex + 8583);
                                                                                            int _MF_SUB_32 = (int)testIndex-1;
                                                                                            if (((_MF_SUB_32 >= 1024) || (_MF_SUB_32 < 0))) {
                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                            }
                                                                                            _MF_ADDR51[(_MF_ADDO51 + (_MF_SUB_32 * 77336))] = 121;
                                                                                        }else {
                                                                                            byte[] _MF_ADDR52 = _MF_LCDATA.confBytes;
                                                                                            int _MF_ADDO52 = (_MF_LCDATA.confIndex + 8583);
                                                                                            int _MF_SUB_33 = (int)testIndex-1;
                                                                                            if (((_MF_SUB_33 >= 1024) || (_MF_SUB_33 < 0))) {
                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                            }
                                                                                            _MF_ADDR52[(_MF_ADDO52 + (_MF_SUB_33 * 77336))] = 110;
                                                                                        };
                                                                                    }else {
                                                                                        // ignore_teardown= (16 bytes): 'y' or 'n' at 8579.
                                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 237, 16, 16) == 0)) {
                                                                                            byte[] _MF_ADDR53 = _MF_ADDR;
                                                                                            System.Buffer.BlockCopy(_MF_ADDR53, (456 + 16), _MF_ADDR53, 120, 80);
                                                                                            if (this.IsTrueValue()) {
                                                                                                byte[] _MF_ADDR54 = _MF_LCDATA.confBytes;
                                                                                                int _MF_ADDO54 = (_MF_LCDATA.confIndex + 8579);
                                                                                                int _MF_SUB_34 = (int)testIndex-1;
                                                                                                if (((_MF_SUB_34 >= 1024) || (_MF_SUB_34 < 0))) {
                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                }
                                                                                                _MF_ADDR54[(_MF_ADDO54 + (_MF_SUB_34 * 77336))] = 121;
                                                                                            }else {
                                                                                                byte[] _MF_ADDR55 = _MF_LCDATA.confBytes;
                                                                                                int _MF_ADDO55 = (_MF_LCDATA.confIndex + 8579);
                                                                                                int _MF_SUB_35 = (int)testIndex-1;
                                                                                                if (((_MF_SUB_35 >= 1024) || (_MF_SUB_35 < 0))) {
                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                }
                                                                                                _MF_ADDR55[(_MF_ADDO55 + (_MF_SUB_35 * 77336))] = 110;
                                                                                            };
                                                                                        }else {
                                                                                            // ignore_setup_error= (19 bytes): 'y' or 'n' at
                                                                                            // 8586.
                                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 253, 19, 19) == 0)) {
                                                                                                byte[] _MF_ADDR56 = _MF_ADDR;
                                                                                                System.Buffer.BlockCopy(_MF_ADDR56, (456 + 19), _MF_ADDR56, 120, 80);
                                                                                                if (this.IsTrueValue()) {
                                                                                                    byte[] _MF_ADDR57 = _MF_LCDATA.confBytes;
                                                                                                    int _MF_ADDO57 = (_MF_LCDATA.confIndex + 8586);
                                                                                                    int _MF_SUB_36 = (int)testIndex-1;
                                                                                                    if (((_MF_SUB_36 >= 1024) || (_MF_SUB_36 < 0))) {
                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                    }
                                                                                                    _MF_ADDR57[(_MF_ADDO57 + (_MF_SUB_36 * 77336))] = 121;
                                                                                                }else {
                                                                                                    byte[] _MF_ADDR58 = _MF_LCDATA.confBytes;
                                                                                                    int _MF_ADDO58 = (_MF_LCDATA.confIndex + 8586);
                                                                                                    int _MF_SUB_37 = (int)testIndex-1;
                                                                                                    if (((_MF_SUB_37 >= 1024) || (_MF_SUB_37 < 0))) {
                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                    }
                                                                                                    _MF_ADDR58[(_MF_ADDO58 + (_MF_SUB_37 * 77336))] = 110;
                                                                                                };
                                                                                            }else {
                                                                                                // run_standalone= (15 bytes): 'y' or 'n' at 8588.
                                                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 272, 15, 15) == 0)) {
                                                                                                    byte[] _MF_ADDR59 = _MF_ADDR;
                                                                                                    System.Buffer.BlockCopy(_MF_ADDR59, (456 + 15), _MF_ADDR59, 120, 80);
                                                                                                    if (this.IsTrueValue()) {
                                                                                                        byte[] _MF_ADDR60 = _MF_LCDATA.confBytes;
                                                                                                        int _MF_ADDO60 = (_MF_LCDATA.confIndex + 8588);
                                                                                                        int _MF_SUB_38 = (int)testIndex-1;
                                                                                                        if (((_MF_SUB_38 >= 1024) || (_MF_SUB_38 < 0))) {
                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                        }
                                                                                                        _MF_ADDR60[(_MF_ADDO60 + (_MF_SUB_38 * 77336))] = 121;
                                                                                                    }else {
                                                                                                        byte[] _MF_ADDR61 = _MF_LCDATA.confBytes;
                                                                                                        int _MF_ADDO61 = (_MF_LCDATA.confIndex + 8588);
                                                                                                        int _MF_SUB_39 = (int)testIndex-1;
                                                                                                        if (((_MF_SUB_39 >= 1024) || (_MF_SUB_39 < 0))) {
                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                        }
                                                                                                        _MF_ADDR61[(_MF_ADDO61 + (_MF_SUB_39 * 77336))] = 110;
                                                                                                    };
                                                                                                }else {
                                                                                                    // data_required= (14 bytes): 'y' or 'n' at 12167.
                                                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 287, 14, 14) == 0)) {
                                                                                                        byte[] _MF_ADDR62 = _MF_ADDR;
                                                                                                        System.Buffer.BlockCopy(_MF_ADDR62, (456 + 14), _MF_ADDR62, 120, 80);
                                                                                                        if (this.IsTrueValue()) {
                                                                                                            byte[] _MF_ADDR63 = _MF_LCDATA.confBytes;
                                                                                                            int _MF_ADDO63 = (_MF_LCDATA.confIndex + 12167);
                                                                                                            int _MF_SUB_40 = (int)testIndex-1;
                                                                                                            if (((_MF_SUB_40 >= 1024) || (_MF_SUB_40 < 0))) {
                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                            }
                                                                                                            _MF_ADDR63[(_MF_ADDO63 + (_MF_SUB_40 * 77336))] = 121;
                                                                                                        }else {
                                                                                                            byte[] _MF_ADDR64 = _MF_LCDATA.confBytes;
                                                                                                            int _MF_ADDO64 = (_MF_LCDATA.confIndex + 12167);
                                                                                                            int _MF_SUB_41 = (int)testIndex-1;
                                                                                                            if (((_MF_SUB_41 >= 1024) || (_MF_SUB_41 < 0))) {
                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                            }
                                                                                                            _MF_ADDR64[(_MF_ADDO64 + (_MF_SUB_41 * 77336))] = 110;
                                                                                                        };
                                                                                                    }else {
                                                                                                        // data_source= (12 bytes) depends on the shared byte
                                                                                                        // at confIndex + 8016. Unless it is 'y' or 'Y', the
                                                                                                        // value and its length are stored and the entry type
                                                                                                        // becomes the two-byte code at literal 313.
                                                                                                        // Otherwise only the type changes, to the two spaces
                                                                                                        // at literal 315, and the value is not kept.
                                                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 301, 12, 12) == 0)) {
                                                                                                            if (!(this.IsFlagAt8016(_MF_LCDATA.confBytes, _MF_LCDATA.confIndex))) {
                                                                                                                byte[] _MF_ADDR65 = _MF_ADDR;
                                                                                                                int _MF_ADDO65 = (456 + 12); byte[] _MF_ADDR66 = _MF_LCDATA.confBytes;
                                                                                                                int _MF_ADDO66 = (_MF_LCDATA.confIndex + 12168);
                                                                                                                int _MF_SUB_42 = (int)testIndex-1;
                                                                                                                if (((_MF_SUB_42 >= 1024) || (_MF_SUB_42 < 0))) {
                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                }
                                                                                                                // 128 value bytes go to 12168, the same fixed width
                                                                                                                // as description=.
                                                                                                                System.Buffer.BlockCopy(_MF_ADDR65, _MF_ADDO65, _MF_ADDR66, (_MF_ADDO66 + (_MF_SUB_42 * 77336)), 128);
                                                                                                                // The length is stored untruncated:
                                                                                                                // "data_source=input.dat" has recordLength 21 and
                                                                                                                // stores 21 - 12 = 9.
                                                                                                                int _MF_OFFSET8 = (recordLength - 12); byte[] _MF_ADDR67 = _MF_LCDATA.confBytes;
                                                                                                                int _MF_ADDO67 = (_MF_LCDATA.confIndex + 12296);
                                                                                                                int _MF_SUB_43 = (int)testIndex-1;
                                                                                                                if (((_MF_SUB_43 >= 1024) || (_MF_SUB_43 < 0))) {
                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                }
                                                                                                                Comp5.Store32bit(_MF_OFFSET8, _MF_ADDR67, (_MF_ADDO67 + (_MF_SUB_43 * 77336)));
                                                                                                                byte[] _MF_ADDR68 = _MF_LITBLOCK;
                                                                                                                int _MF_ADDO68 = 313;
                                                                                                                byte[] _MF_ADDR69 = _MF_LCDATA.confBytes;
                                                                                                                int _MF_ADDO69 = (_MF_LCDATA.confIndex + 8568);
                                                                                                                int _MF_SUB_44 = (int)testIndex-1;
                                                                                                                if (((_MF_SUB_44 >= 1024) || (_MF_SUB_44 < 0))) {
                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                }
                                                                                                                // Two bytes of code into the 3-byte type field;
                                                                                                                // IsEntryTypeA compares against the same literal
                                                                                                                // 313.
                                                                                                                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR68, _MF_ADDO68, _MF_ADDR69, (_MF_ADDO69 + (_MF_SUB_44 * 77336)), 2, 3);
                                                                                                            }else {
                                                                                                                byte[] _MF_ADDR70 = _MF_LITBLOCK;
                                                                                                                int _MF_ADDO70 = 315;
                                                                                                                byte[] _MF_ADDR71 = _MF_LCDATA.confBytes;
                                                                                                                int _MF_ADDO71 = (_MF_LCDATA.confIndex + 8568);
                                                                                                                int _MF_SUB_45 = (int)testIndex-1;
                                                                                                                if (((_MF_SUB_45 >= 1024) || (_MF_SUB_45 < 0))) {
                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                }
                                                                                                                // The type field takes the two spaces from literal
                                                                                                                // 315, which IsEntryTypeC compares against.
                                                                                                                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR70, _MF_ADDO70, _MF_ADDR71, (_MF_ADDO71 + (_MF_SUB_45 * 77336)), 2, 3);
                                                                                                            };
                                                                                                        }else {
                                                                                                            // data_selector= (14 bytes) copies 63488 bytes, the
                                                                                                            // full record width, into the field at 12301. The
                                                                                                            // field ends exactly at 75789 (12301 + 63488), where
                                                                                                            // expected_retc= is stored, and no length is kept.
                                                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 317, 14, 14) == 0)) {
                                                                                                                byte[] _MF_ADDR72 = _MF_ADDR;
                                                                                                                int _MF_ADDO72 = (456 + 14); byte[] _MF_ADDR73 = _MF_LCDATA.confBytes;
                                                                                                                int _MF_ADDO73 = (_MF_LCDATA.confIndex + 12301);
                                                                                                                int _MF_SUB_46 = (int)testIndex-1;
                                                                                                                if (((_MF_SUB_46 >= 1024) || (_MF_SUB_46 < 0))) {
                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                }
                                                                                                                System.Buffer.BlockCopy(_MF_ADDR72, _MF_ADDO72, _MF_ADDR73, (_MF_ADDO73 + (_MF_SUB_46 * 77336)), 63488);
                                                                                                            }else {
                                                                                                                // data_field_delim= (17 bytes) keeps only the first
                                                                                                                // value byte, at 76076; "data_field_delim=,;" stores
                                                                                                                // just ','.
                                                                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 331, 17, 17) == 0)) {
                                                                                                                    byte[] _MF_ADDR74 = _MF_ADDR;
                                                                                                                    int _MF_ADDO74 = (456 + 17); byte[] _MF_ADDR75 = _MF_LCDATA.confBytes;
                                                                                                                    int _MF_ADDO75 = (_MF_LCDATA.confIndex + 76076);
                                                                                                                    int _MF_SUB_47 = (int)testIndex-1;
                                                                                                                    if (((_MF_SUB_47 >= 1024) || (_MF_SUB_47 < 0))) {
                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                    }
                                                                                                                    System.Buffer.BlockCopy(_MF_ADDR74, _MF_ADDO74, _MF_ADDR75, (_MF_ADDO75 + (_MF_SUB_47 * 77336)), 1);
                                                                                                                }else {
                                                                                                                    // data_connection_options= (24 bytes): 128 value
                                                                                                                    // bytes at 76077, with no length field.
                                                                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 348, 24, 24) == 0)) {
                                                                                                                        byte[] _MF_ADDR76 = _MF_ADDR;
                                                                                                                        int _MF_ADDO76 = (456 + 24); byte[] _MF_ADDR77 = _MF_LCDATA.confBytes;
                                                                                                                        int _MF_ADDO77 = (_MF_LCDATA.confIndex + 76077);
                                                                                                                        int _MF_SUB_48 = (int)testIndex-1;
                                                                                                                        if (((_MF_SUB_48 >= 1024) || (_MF_SUB_48 < 0))) {
                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                        }
                                                                                                                        System.Buffer.BlockCopy(_MF_ADDR76, _MF_ADDO76, _MF_ADDR77, (_MF_ADDO77 + (_MF_SUB_48 * 77336)), 128);
                                                                                                                    }else {
                                                                                                                        // jcl_filename= (13 bytes): 255 value bytes at
                                                                                                                        // 75801. The entry type is then chosen from the test
                                                                                                                        // name rather than from the value.
                                                                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 372, 13, 13) == 0)) {
                                                                                                                            byte[] _MF_ADDR78 = _MF_ADDR;
                                                                                                                            int _MF_ADDO78 = (456 + 13); byte[] _MF_ADDR79 = _MF_LCDATA.confBytes;
                                                                                                                            int _MF_ADDO79 = (_MF_LCDATA.confIndex + 75801);
                                                                                                                            int _MF_SUB_49 = (int)testIndex-1;
                                                                                                                            if (((_MF_SUB_49 >= 1024) || (_MF_SUB_49 < 0))) {
                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                            }
                                                                                                                            System.Buffer.BlockCopy(_MF_ADDR78, _MF_ADDO78, _MF_ADDR79, (_MF_ADDO79 + (_MF_SUB_49 * 77336)), 255);
                                                                                                                            byte[] _MF_ADDR80 = _MF_LCDATA.confBytes;
                                                                                                                            int _MF_ADDO80 = (_MF_LCDATA.confIndex + 8589);
                                                                                                                            int _MF_SUB_50 = (int)testIndex-1;
                                                                                                                            if (((_MF_SUB_50 >= 1024) || (_MF_SUB_50 < 0))) {
                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                            }
                                                                                                                            // The first 4 bytes of the entry's name, written at
                                                                                                                            // 8589 when its heading created it, are compared
                                                                                                                            // with literal 385. A match gives the two-byte code
                                                                                                                            // at 389, and anything else gives the one-byte code
                                                                                                                            // at 391; IsEntryTypeE and IsEntryTypeD test these
                                                                                                                            // two outcomes.
                                                                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR80, (_MF_ADDO80 + (_MF_SUB_50 * 77336)), _MF_LITBLOCK, 385, 4, 4) == 0)) {
                                                                                                                                byte[] _MF_ADDR81 = _MF_LITBLOCK;
                                                                                                                                int _MF_ADDO81 = 389;
                                                                                                                                byte[] _MF_ADDR82 = _MF_LCDATA.confBytes;
                                                                                                                                int _MF_ADDO82 = (_MF_LCDATA.confIndex + 8568);
                                                                                                                                int _MF_SUB_51 = (int)testIndex-1;
                                                                                                                                if (((_MF_SUB_51 >= 1024) || (_MF_SUB_51 < 0))) {
                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                }
                                                                                                                                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR81, _MF_ADDO81, _MF_ADDR82, (_MF_ADDO82 + (_MF_SUB_51 * 77336)), 2, 3);
                                                                                                                            }else {
                                                                                                                                byte[] _MF_ADDR83 = _MF_LITBLOCK;
                                                                                                                                int _MF_ADDO83 = 391;
                                                                                                                                byte[] _MF_ADDR84 = _MF_LCDATA.confBytes;
                                                                                                                                int _MF_ADDO84 = (_MF_LCDATA.confIndex + 8568);
                                                                                                                                int _MF_SUB_52 = (int)testIndex-1;
                                                                                                                                if (((_MF_SUB_52 >= 1024) || (_MF_SUB_52 < 0))) {
                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                }
                                                                                                                                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR83, _MF_ADDO83, _MF_ADDR84, (_MF_ADDO84 + (_MF_SUB_52 * 77336)), 1, 3);
                                                                                                                            };
                                                                                                                        }else {
                                                                                                                            // data_ro= (8 bytes): 'y' or 'n' at 12300.
                                                                                                                            // IsTestOption12 reads this byte and accepts only
                                                                                                                            // lowercase 'y'.
                                                                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 392, 8, 8) == 0)) {
                                                                                                                                byte[] _MF_ADDR85 = _MF_ADDR;
                                                                                                                                System.Buffer.BlockCopy(_MF_ADDR85, (456 + 8), _MF_ADDR85, 120, 80);
                                                                                                                                if (this.IsTrueValue()) {
                                                                                                                                    byte[] _MF_ADDR86 = _MF_LCDATA.confBytes;
                                                                                                                                    int _MF_ADDO86 = (_MF_LCDATA.confIndex + 12300);
                                                                                                                                    int _MF_SUB_53 = (int)testIndex-1;
                                                                                                                                    if (((_MF_SUB_53 >= 1024) || (_MF_SUB_53 < 0))) {
                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                    }
                                                                                                                                    _MF_ADDR86[(_MF_ADDO86 + (_MF_SUB_53 * 77336))] = 121;
                                                                                                                                }else {
                                                                                                                                    byte[] _MF_ADDR87 = _MF_LCDATA.confBytes;
                                                                                                                                    int _MF_ADDO87 = (_MF_LCDATA.confIndex + 12300);
                                                                                                                                    int _MF_SUB_54 = (int)testIndex-1;
                                                                                                                                    if (((_MF_SUB_54 >= 1024) || (_MF_SUB_54 < 0))) {
                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                    }
                                                                                                                                    _MF_ADDR87[(_MF_ADDO87 + (_MF_SUB_54 * 77336))] = 110;
                                                                                                                                };
                                                                                                                            }else {
                                                                                                                                // jcl_submit= (11 bytes): 'y' or 'n' at 76073.
                                                                                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 400, 11, 11) == 0)) {
                                                                                                                                    byte[] _MF_ADDR88 = _MF_ADDR;
                                                                                                                                    System.Buffer.BlockCopy(_MF_ADDR88, (456 + 11), _MF_ADDR88, 120, 80);
                                                                                                                                    if (this.IsTrueValue()) {
                                                                                                                                        byte[] _MF_ADDR89 = _MF_LCDATA.confBytes;
                                                                                                                                        int _MF_ADDO89 = (_MF_LCDATA.confIndex + 76073);
                                                                                                                                        int _MF_SUB_55 = (int)testIndex-1;
                                                                                                                                        if (((_MF_SUB_55 >= 1024) || (_MF_SUB_55 < 0))) {
                                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                                        }
                                                                                                                                        _MF_ADDR89[(_MF_ADDO89 + (_MF_SUB_55 * 77336))] = 121;
                                                                                                                                    }else {
                                                                                                                                        byte[] _MF_ADDR90 = _MF_LCDATA.confBytes;
                                                                                                                                        int _MF_ADDO90 = (_MF_LCDATA.confIndex + 76073);
                                                                                                                                        int _MF_SUB_56 = (int)testIndex-1;
                                                                                                                                        if (((_MF_SUB_56 >= 1024) || (_MF_SUB_56 < 0))) {
                                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                                        }
                                                                                                                                        _MF_ADDR90[(_MF_ADDO90 + (_MF_SUB_56 * 77336))] = 110;
                                                                                                                                    };
                                                                                                                                }else {
                                                                                                                                    // jcl_wait_job= (13 bytes): 'y' or 'n' at 76074.
                                                                                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 411, 13, 13) == 0)) {
                                                                                                                                        byte[] _MF_ADDR91 = _MF_ADDR;
                                                                                                                                        System.Buffer.BlockCopy(_MF_ADDR91, (456 + 13), _MF_ADDR91, 120, 80);
                                                                                                                                        if (this.IsTrueValue()) {
                                                                                                                                            byte[] _MF_ADDR92 = _MF_LCDATA.confBytes;
                                                                                                                                            int _MF_ADDO92 = (_MF_LCDATA.confIndex + 76074);
                                                                                                                                            int _MF_SUB_57 = (int)testIndex-1;
                                                                                                                                            if (((_MF_SUB_57 >= 1024) || (_MF_SUB_57 < 0))) {
                                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                                            }
                                                                                                                                            _MF_ADDR92[(_MF_ADDO92 + (_MF_SUB_57 * 77336))] = 121;
                                                                                                                                        }else {
                                                                                                                                            byte[] _MF_ADDR93 = _MF_LCDATA.confBytes;
                                                                                                                                            int _MF_ADDO93 = (_MF_LCDATA.confIndex + 76074);
                                                                                                                                            int _MF_SUB_58 = (int)testIndex-1;
                                                                                                                                            if (((_MF_SUB_58 >= 1024) || (_MF_SUB_58 < 0))) {
                                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                                            }
                                                                                                                                            _MF_ADDR93[(_MF_ADDO93 + (_MF_SUB_58 * 77336))] = 110;
                                                                                                                                        };
                                                                                                                                    }else {
                                                                                                                                        // jcl_output= (11 bytes): 'y' or 'n' at 76075.
                                                                                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 424, 11, 11) == 0)) {
                                                                                                                                            byte[] _MF_ADDR94 = _MF_ADDR;
                                                                                                                                            System.Buffer.BlockCopy(_MF_ADDR94, (456 + 11), _MF_ADDR94, 120, 80);
                                                                                                                                            if (this.IsTrueValue()) {
                                                                                                                                                byte[] _MF_ADDR95 = _MF_LCDATA.confBytes;
                                                                                                                                                int _MF_ADDO95 = (_MF_LCDATA.confIndex + 76075);
                                                                                                                                                int _MF_SUB_59 = (int)testIndex-1;
                                                                                                                                                if (((_MF_SUB_59 >= 1024) || (_MF_SUB_59 < 0))) {
                                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                                }
                                                                                                                                                _MF_ADDR95[(_MF_ADDO95 + (_MF_SUB_59 * 77336))] = 121;
                                                                                                                                            }else {
                                                                                                                                                byte[] _MF_ADDR96 = _MF_LCDATA.confBytes;
                                                                                                                                                int _MF_ADDO96 = (_MF_LCDATA.confIndex + 76075);
                                                                                                                                                int _MF_SUB_60 = (int)testIndex-1;
                                                                                                                                                if (((_MF_SUB_60 >= 1024) || (_MF_SUB_60 < 0))) {
                                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                                }
                                                                                                                                                _MF_ADDR96[(_MF_ADDO96 + (_MF_SUB_60 * 77336))] = 110;
                                                                                                                                            };
                                                                                                                                        }else {
                                                                                                                                            // fixture_num= (12 bytes) stores its number at 8757
                                                                                                                                            // and sets the entry type to the two-byte code at
                                                                                                                                            // literal 447. Then, unless the shared byte at
                                                                                                                                            // confIndex + 80 is 'y', it registers the test with
                                                                                                                                            // ManagedTestRunner.TypeLoader.
                                                                                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 435, 12, 12) == 0)) {
                                                                                                                                                byte[] _MF_ADDR97 = _MF_ADDR;
                                                                                                                                                System.Buffer.BlockCopy(_MF_ADDR97, (456 + 12), _MF_ADDR97, 120, 80);
                                                                                                                                                // 63476 = 63488 - 12: everything after the key is
                                                                                                                                                // parsed.
                                                                                                                                                BigDecimal _MF_BD4 = BigDecimal.NumVal(_MF_ADDR, (456 + 12), 63476, _MF_LITBLOCK, 0);
                                                                                                                                                byte[] _MF_ADDR98 = _MF_LCDATA.confBytes;
                                                                                                                                                int _MF_ADDO98 = (_MF_LCDATA.confIndex + 8757);
                                                                                                                                                int _MF_SUB_61 = (int)testIndex-1;
                                                                                                                                                if (((_MF_SUB_61 >= 1024) || (_MF_SUB_61 < 0))) {
                                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                                }
                                                                                                                                                // 4-byte signed field; the value stored here is read
                                                                                                                                                // back at once below as the fixture number.
                                                                                                                                                BigDecimal.StoreComp5S(_MF_BD4, _MF_ADDR98, (_MF_ADDO98 + (_MF_SUB_61 * 77336)), 4, 0, 0);
                                                                                                                                                byte[] _MF_ADDR99 = _MF_LITBLOCK;
                                                                                                                                                int _MF_ADDO99 = 447;
                                                                                                                                                byte[] _MF_ADDR100 = _MF_LCDATA.confBytes;
                                                                                                                                                int _MF_ADDO100 = (_MF_LCDATA.confIndex + 8568);
                                                                                                                                                int _MF_SUB_62 = (int)testIndex-1;
                                                                                                                                                if (((_MF_SUB_62 >= 1024) || (_MF_SUB_62 < 0))) {
                                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                                }
                                                                                                                                                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR99, _MF_ADDO99, _MF_ADDR100, (_MF_ADDO100 + (_MF_SUB_62 * 77336)), 2, 3);
                                                                                                                                                // IsFlagAt80 reads a shared byte, so when it is 'y'
                                                                                                                                                // every test in the area skips registration while
                                                                                                                                                // still keeping its number and type.
                                                                                                                                                if (!(this.IsFlagAt80(_MF_LCDATA.confBytes, _MF_LCDATA.confIndex))) {
                                                                                                                                                    IList<RTestFixture> _MF_TEMPA1 = ManagedTestRunner.TypeLoader.CurrentFixtures;
                                                                                                                                                    byte[] _MF_ADDR101 = _MF_LCDATA.confBytes;
                                                                                                                                                    int _MF_ADDO101 = (_MF_LCDATA.confIndex + 8757);
                                                                                                                                                    int _MF_SUB_63 = (int)testIndex-1;
                                                                                                                                                    if (((_MF_SUB_63 >= 1024) || (_MF_SUB_63 < 0))) {
                                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                                    }
                                                                                                                                                    // The fixture number is 1-based: "fixture_num=2"
                                                                                                                                                    // selects CurrentFixtures[1]. The stored value is
                                                                                                                                                    // read back as unsigned and cast to int before 1 is
                                                                                                                                                    // subtracted.
                                                                                                                                                    RTestFixture _MF_RETTEMP2 = _MF_TEMPA1[(((int)(Comp5.Load32bitU(_MF_ADDR101, (_MF_ADDO101 + (_MF_SUB_63 * 77336)), 4))) - 1)];
                                                                                                                                                    byte[] _MF_ADDR102 = _MF_LCDATA.confBytes;
                                                                                                                                                    int _MF_ADDO102 = (_MF_LCDATA.confIndex + 8589);
                                                                                                                                                    int _MF_SUB_64 = (int)testIndex-1;
                                                                                                                                                    if (((_MF_SUB_64 >= 1024) || (_MF_SUB_64 < 0))) {
                                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                                    }
                                                                                                                                                    string _MF_RETTEMP3;
                                                                                                                                                    int _MF_OFFSET9 = (_MF_ADDO102 + (_MF_SUB_64 * 77336));
                                                                                                                                                    byte[] _MF_ADDR103 = _MF_LCDATA.confBytes;
                                                                                                                                                    int _MF_ADDO103 = (_MF_LCDATA.confIndex + 8669);
                                                                                                                                                    int _MF_SUB_65 = (int)testIndex-1;
                                                                                                                                                    if (((_MF_SUB_65 >= 1024) || (_MF_SUB_65 < 0))) {
                                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                                    }
                                                                                                                                                    // The test name is rebuilt as a string from the
                                                                                                                                                    // 80-byte name field at 8589, using the length at
                                                                                                                                                    // 8669 that section handling limits to 80;
                                                                                                                                                    // "[class:Totals]" yields "Totals".
                                                                                                                                                    _MF_RETTEMP3 = Helper.MoveAlphaToString(_MF_ADDR102, _MF_OFFSET9, ((int)(Comp5.Load32bitU(
                                                                                                                                                                                    _MF_ADDR103, (_MF_ADDO103 + (_MF_SUB_65 * 77336)), 4))), this);
                                                                                                                                                    // The third argument is the 1-based entry number,
                                                                                                                                                    // testIndex, so the registered test and this entry
                                                                                                                                                    // share the same number.
                                                                                                                                                    ManagedTestRunner.TypeLoader.AddTestCaseWithId(_MF_RETTEMP2, 
                                                                                                                                                            _MF_RETTEMP3, 
                                                                                                                                                                ((uint)(testIndex)));
                                                                                                                                                }
                                                                                                                                            }else {
                                                                                                                                                // guid= (5 bytes): 36 value bytes at 8761, with no
                                                                                                                                                // length kept.
                                                                                                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 449, 5, 5) == 0)) {
                                                                                                                                                    byte[] _MF_ADDR104 = _MF_ADDR;
                                                                                                                                                    int _MF_ADDO104 = (456 + 5); byte[] _MF_ADDR105 = _MF_LCDATA.confBytes;
                                                                                                                                                    int _MF_ADDO105 = (_MF_LCDATA.confIndex + 8761);
                                                                                                                                                    int _MF_SUB_66 = (int)testIndex-1;
                                                                                                                                                    if (((_MF_SUB_66 >= 1024) || (_MF_SUB_66 < 0))) {
                                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                                    }
                                                                                                                                                    System.Buffer.BlockCopy(_MF_ADDR104, _MF_ADDO104, _MF_ADDR105, (_MF_ADDO105 + (_MF_SUB_66 * 77336)), 36);
                                                                                                                                                }else {
                                                                                                                                                    // owner= (6 bytes): 128 value bytes at 85218 and the
                                                                                                                                                    // value length at 85346.
                                                                                                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 454, 6, 6) == 0)) {
                                                                                                                                                        byte[] _MF_ADDR106 = _MF_ADDR;
                                                                                                                                                        int _MF_ADDO106 = (456 + 6); byte[] _MF_ADDR107 = _MF_LCDATA.confBytes;
                                                                                                                                                        int _MF_ADDO107 = (_MF_LCDATA.confIndex + 85218);
                                                                                                                                                        int _MF_SUB_67 = (int)testIndex-1;
                                                                                                                                                        if (((_MF_SUB_67 >= 1024) || (_MF_SUB_67 < 0))) {
                                                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                                                        }
                                                                                                                                                        System.Buffer.BlockCopy(_MF_ADDR106, _MF_ADDO106, _MF_ADDR107, (_MF_ADDO107 + (_MF_SUB_67 * 77336)), 128);
                                                                                                                                                        int _MF_OFFSET10 = (recordLength - 6); byte[] _MF_ADDR108 = _MF_LCDATA.confBytes;
                                                                                                                                                        int _MF_ADDO108 = (_MF_LCDATA.confIndex + 85346);
                                                                                                                                                        int _MF_SUB_68 = (int)testIndex-1;
                                                                                                                                                        if (((_MF_SUB_68 >= 1024) || (_MF_SUB_68 < 0))) {
                                                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                                                        }
                                                                                                                                                        Comp5.Store32bit(_MF_OFFSET10, _MF_ADDR108, (_MF_ADDO108 + (_MF_SUB_68 * 77336)));
                                                                                                                                                    }else {
                                                                                                                                                        // expected_retc= (14 bytes) is numeric, parsed from
                                                                                                                                                        // the 63474 bytes after the key and stored as 4
                                                                                                                                                        // bytes at 75789, just after the data_selector=
                                                                                                                                                        // field.
                                                                                                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 460, 14, 14) == 0)) {
                                                                                                                                                            BigDecimal _MF_BD5 = BigDecimal.NumVal(_MF_ADDR, (456 + 14), 63474, _MF_LITBLOCK, 0);
                                                                                                                                                            byte[] _MF_ADDR109 = _MF_LCDATA.confBytes;
                                                                                                                                                            int _MF_ADDO109 = (_MF_LCDATA.confIndex + 75789);
                                                                                                                                                            int _MF_SUB_69 = (int)testIndex-1;
                                                                                                                                                            if (((_MF_SUB_69 >= 1024) || (_MF_SUB_69 < 0))) {
                                                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                                                            }
                                                                                                                                                            BigDecimal.StoreComp5S(_MF_BD5, _MF_ADDR109, (_MF_ADDO109 + (_MF_SUB_69 * 77336)), 4, 0, 0);
                                                                                                                                                        }else {
                                                                                                                                                            // testcase_alias= (15 bytes): 80 value bytes at 8673
                                                                                                                                                            // and the length at 8753. The alias follows the
                                                                                                                                                            // 80-byte name at 8589 and its length at 8669
                                                                                                                                                            // directly.
                                                                                                                                                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 474, 15, 15) == 0)) {
                                                                                                                                                                byte[] _MF_ADDR110 = _MF_ADDR;
                                                                                                                                                                int _MF_ADDO110 = (456 + 15); byte[] _MF_ADDR111 = _MF_LCDATA.confBytes;
                                                                                                                                                                int _MF_ADDO111 = (_MF_LCDATA.confIndex + 8673);
                                                                                                                                                                int _MF_SUB_70 = (int)testIndex-1;
                                                                                                                                                                if (((_MF_SUB_70 >= 1024) || (_MF_SUB_70 < 0))) {
                                                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                                                }
                                                                                                                                                                System.Buffer.BlockCopy(_MF_ADDR110, _MF_ADDO110, _MF_ADDR111, (_MF_ADDO111 + (_MF_SUB_70 * 77336)), 80);
                                                                                                                                                                int _MF_OFFSET11 = (recordLength - 15); byte[] _MF_ADDR112 = _MF_LCDATA.confBytes;
                                                                                                                                                                int _MF_ADDO112 = (_MF_LCDATA.confIndex + 8753);
                                                                                                                                                                int _MF_SUB_71 = (int)testIndex-1;
                                                                                                                                                                if (((_MF_SUB_71 >= 1024) || (_MF_SUB_71 < 0))) {
                                                                                                                                                                    throw new COBOLSubscriptOverflowException();
                                                                                                                                                                }
                                                                                                                                                                Comp5.Store32bit(_MF_OFFSET11, _MF_ADDR112, (_MF_ADDO112 + (_MF_SUB_71 * 77336)));
                                                                                                                                                            }else {
                                                                                                                                                                // pp_controller_id= (17 bytes): 80 value bytes at
                                                                                                                                                                // 85649 and the length at 85729.
                                                                                                                                                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 489, 17, 17) == 0)) {
                                                                                                                                                                    byte[] _MF_ADDR113 = _MF_ADDR;
                                                                                                                                                                    int _MF_ADDO113 = (456 + 17); byte[] _MF_ADDR114 = _MF_LCDATA.confBytes;
                                                                                                                                                                    int _MF_ADDO114 = (_MF_LCDATA.confIndex + 85649);
                                                                                                                                                                    int _MF_SUB_72 = (int)testIndex-1;
                                                                                                                                                                    if (((_MF_SUB_72 >= 1024) || (_MF_SUB_72 < 0))) {
                                                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                                                    }
                                                                                                                                                                    System.Buffer.BlockCopy(_MF_ADDR113, _MF_ADDO113, _MF_ADDR114, (_MF_ADDO114 + (_MF_SUB_72 * 77336)), 80);
                                                                                                                                                                    int _MF_OFFSET12 = (recordLength - 17); byte[] _MF_ADDR115 = _MF_LCDATA.confBytes;
                                                                                                                                                                    int _MF_ADDO115 = (_MF_LCDATA.confIndex + 85729);
                                                                                                                                                                    int _MF_SUB_73 = (int)testIndex-1;
                                                                                                                                                                    if (((_MF_SUB_73 >= 1024) || (_MF_SUB_73 < 0))) {
                                                                                                                                                                        throw new COBOLSubscriptOverflowException();
                                                                                                                                                                    }
                                                                                                                                                                    Comp5.Store32bit(_MF_OFFSET12, _MF_ADDR115, (_MF_ADDO115 + (_MF_SUB_73 * 77336)));
                                                                                                                                                                }else {
                                                                                                                                                                    // pp_redirector_id= (17 bytes): 80 value bytes at
                                                                                                                                                                    // 85733 and the length at 85813.
                                                                                                                                                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 506, 17, 17) == 0)) {
                                                                                                                                                                        byte[] _MF_ADDR116 = _MF_ADDR;
                                                                                                                                                                        int _MF_ADDO116 = (456 + 17); byte[] _MF_ADDR117 = _MF_LCDATA.confBytes;
                                                                                                                                                                        int _MF_ADDO117 = (_MF_LCDATA.confIndex + 85733);
                                                                                                                                                                        int _MF_SUB_74 = (int)testIndex-1;
                                                                                                                                                                        if (((_MF_SUB_74 >= 1024) || (_MF_SUB_74 < 0))) {
                                                                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                                                                        }
                                                                                                                                                                        System.Buffer.BlockCopy(_MF_ADDR116, _MF_ADDO116, _MF_ADDR117, (_MF_ADDO117 + (_MF_SUB_74 * 77336)), 80);
                                                                                                                                                                        int _MF_OFFSET13 = (recordLength - 17); byte[] _MF_ADDR118 = _MF_LCDATA.confBytes;
                                                                                                                                                                        int _MF_ADDO118 = (_MF_LCDATA.confIndex + 85813);
                                                                                                                                                                        int _MF_SUB_75 = (int)testIndex-1;
                                                                                                                                                                        if (((_MF_SUB_75 >= 1024) || (_MF_SUB_75 < 0))) {
                                                                                                                                                                            throw new COBOLSubscriptOverflowException();
                                                                                                                                                                        }
                                                                                                                                                                        Comp5.Store32bit(_MF_OFFSET13, _MF_ADDR118, (_MF_ADDO118 + (_MF_SUB_75 * 77336)));
                                                                                                                                                                    }else {
                                                                                                                                                                        // exec_controller_entry= (22 bytes): 80 value bytes
                                                                                                                                                                        // at 85817 and the length at 85897. Those are the
                                                                                                                                                                        // last 4 bytes of the entry, since 8566 + 77336 - 1
                                                                                                                                                                        // = 85900.
                                                                                                                                                                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 523, 22, 22) == 0)) {
                                                                                                                                                                            byte[] _MF_ADDR119 = _MF_ADDR;
                                                                                                                                                                            int _MF_ADDO119 = (456 + 22); byte[] _MF_ADDR120 = _MF_LCDATA.confBytes;
                                                                                                                                                                            int _MF_ADDO120 = (_MF_LCDATA.confIndex + 85817);
                                                                                                                                                                            int _MF_SUB_76 = (int)testIndex-1;
                                                                                                                                                                            if (((_MF_SUB_76 >= 1024) || (_MF_SUB_76 < 0))) {
                                                                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                                                                            }
                                                                                                                                                                            System.Buffer.BlockCopy(_MF_ADDR119, _MF_ADDO119, _MF_ADDR120, (_MF_ADDO120 + (_MF_SUB_76 * 77336)), 80);
                                                                                                                                                                            int _MF_OFFSET14 = (recordLength - 22); byte[] _MF_ADDR121 = _MF_LCDATA.confBytes;
                                                                                                                                                                            int _MF_ADDO121 = (_MF_LCDATA.confIndex + 85897);
                                                                                                                                                                            int _MF_SUB_77 = (int)testIndex-1;
                                                                                                                                                                            if (((_MF_SUB_77 >= 1024) || (_MF_SUB_77 < 0))) {
                                                                                                                                                                                throw new COBOLSubscriptOverflowException();
                                                                                                                                                                            }
                                                                                                                                                                            Comp5.Store32bit(_MF_OFFSET14, _MF_ADDR121, (_MF_ADDO121 + (_MF_SUB_77 * 77336)));
                                                                                                                                                                        }else {
                                                                                                                                                                            // No key matched. Literal 545 is a single space
                                                                                                                                                                            // compared across all 63488 bytes, so only a record
                                                                                                                                                                            // that is not entirely blank is flagged. Both
                                                                                                                                                                            // callers skip blank records before getting here.
                                                                                                                                                                            if ((Alphanumeric.CompareAlphaToAllAlpha(
                                                                                                                                                                                        _MF_ADDR, 456, 
                                                                                                                                                                                        _MF_LITBLOCK, 545, 
                                                                                                                                                                                        63488, 1) != 
                                                                                                                                                                                0)) {
                                                                                                                                                                                this._MF_FILLER_001404CB = 1;
                                                                                                                                                                                // The trace switch is a shared byte of the area.
                                                                                                                                                                                // When it is on, the rejected record is echoed to
                                                                                                                                                                                // the console after Intrinsic.TrimIBM, so the report
                                                                                                                                                                                // does not carry the buffer's padding.
                                                                                                                                                                                if (this.IsTraceOn(_MF_LCDATA.confBytes, _MF_LCDATA.confIndex)) {
                                                                                                                                                                                    ConsoleIO.Write("TRACE: conf record: ");
                                                                                                                                                                                    byte[] _MF_RETTEMP4 = Intrinsic.TrimIBM(_MF_ADDR, 
                                                                                                                                                                                                456, 63488, 2);
                                                                                                                                                                                    int _MF_SIZE1 = _MF_RETTEMP4.Length;
                                                                                                                                                                                    ConsoleIO.WriteLine(_MF_RETTEMP4, 0, 
                                                                                                                                                                                                _MF_SIZE1, this);
                                                                                                                                                                                };
                                                                                                                                                                            };
                                                                                                                                                                        };
                                                                                                                                                                    };
                                                                                                                                                                };
                                                                                                                                                            };
                                                                                                                                                        };
                                                                                                                                                    };
                                                                                                                                                };
                                                                                                                                            };
                                                                                                                                        };
                                                                                                                                    };
                                                                                                                                };
                                                                                                                            };
                                                                                                                        };
                                                                                                                    };
                                                                                                                };
                                                                                                            };
                                                                                                        };
                                                                                                    };
                                                                                                };
                                                                                            };
                                                                                        };
                                                                                    };
                                                                                };
                                                                            };
                                                                        };
                                                                    };
                                                                };
                                                            };
                                                        };
                                                    };
                                                };
                                            };
                                        };
                                    };
                                };
                            };
                        };
                    };
                };
            };
        }

        
        /// <summary>
        /// Sets recordLength to the record's length without trailing spaces by scanning back from
        /// the last of its 63488 bytes. The all-spaces test comes first because the backward loop
        /// has no lower bound and relies on meeting a non-space byte; an all-space record gets 0
        /// instead. "trace=on" followed by spaces stops at the 'n' and gives 8. Leading spaces are
        /// kept, so an indented line matches no key or heading.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            // Starts from the full width; the loop only counts down from here.
            this.recordLength = 63488;
            if ((Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR, 456, _MF_LITBLOCK, 545, 63488, 1) 
                        != 0)) {
                for (;;) {
                    byte[] _MF_ADDR1 = _MF_ADDR;
                    int _MF_ADDO1 = 456;
                    int _MF_SUB_1 = (recordLength - 1);
                    // 32 is the ASCII space. The first other byte found from the right ends the
                    // scan, and the length includes it.
                    if ((_MF_ADDR1[(_MF_ADDO1 + _MF_SUB_1)] != 32)) {
                        break;
                    };
                    recordLength = (recordLength - 1);
                }
            }else {
                // 0 tells both line handlers that there is nothing to process.
                recordLength = 0;
            };
        }

        
        /// <summary>
        /// Body of quadaro_ini_init. It sets status 1, space-fills the 255-byte path area at 200
        /// and builds a path there from fields of the caller's area. When the 4-byte length at
        /// confIndex + 6127 is 0, only the text at 5609, whose length is at 5864, is used.
        /// Otherwise the text at 5872, with the 6127 length, comes first and the 5609 text follows
        /// it. It returns true with result 0 only when the path equals one of the words for no
        /// file.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            _MF_FILLER_0013F3CA = 1;
            // Clears the area first so that bytes past a short new path cannot still hold part of
            // an earlier, longer one.
            Alphanumeric.InitBlock(_MF_ADDR, 200, (byte)(32), 255);
            if (((int)(Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 6127), 4)) == 0)) {
                // The receiving width is 255, so a longer stored name is cut at 255 bytes.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex 
                                + 5609), _MF_ADDR, 200, ((int)(Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 5864), 4))), 255);
                pathLength = ((int)(Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 5864), 4)));
            }else {
                byte[] _MF_ADDR1 = _MF_ADDR;
                int _MF_ADDO1 = 200; byte[] _MF_ADDR2 = _MF_ADDR1;
                byte[] _MF_ADDR3 = _MF_LCDATA.confBytes;
                int _MF_ADDO2 = (_MF_LCDATA.confIndex + 5872);
                int _MF_LEN1 = ((int)(Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 6127), 4)));
                byte[] _MF_ADDR5 = _MF_LCDATA.confBytes;
                int _MF_ADDO3 = (_MF_LCDATA.confIndex + 5609);
                int _MF_LEN2 = ((int)(Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 5864), 4)));
                // Each piece is copied only as far as room remains in the 255 bytes. A 250-byte
                // prefix leaves space for 5 bytes of the name, and a 255-byte prefix leaves a
                // count of 0 for the second copy.
                int _MF_POS = 0;
                int _MF_COUNT = (255 - _MF_POS);
                if ((_MF_LEN1 < _MF_COUNT)) {
                    _MF_COUNT = _MF_LEN1;
                };
                Alphanumeric.CopyBlock(_MF_ADDR2, (_MF_ADDO1 + _MF_POS), _MF_ADDR3, _MF_ADDO2, _MF_COUNT);
                // The position advances by the bytes actually copied, so the second piece starts
                // right after the first with no separator.
                _MF_POS = (_MF_COUNT + _MF_POS);
                _MF_COUNT = (255 - _MF_POS);
                if ((_MF_LEN2 < _MF_COUNT)) {
                    _MF_COUNT = _MF_LEN2;
                };
                Alphanumeric.CopyBlock(_MF_ADDR2, (_MF_ADDO1 + _MF_POS), _MF_ADDR5, _MF_ADDO3, _MF_COUNT);
                // The sum of the two stored lengths, not the number of bytes copied.
                pathLength = ((int)((Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 6127), 4) 
                                + Comp5.Load32bitU(_MF_LCDATA.confBytes, (_MF_LCDATA.confIndex + 5864), 4))));
            };
            counter1 = 0;
            // The whole 255-byte path field is compared with each word; literal 714 is "(none)",
            // 720 is "NONE" and 724 is "none".
            if (((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 200, _MF_LITBLOCK, 714, 255, 6) == 0) 
                        || ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 200, _MF_LITBLOCK, 720, 255, 4) 
                                    == 0) 
                        || (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 200, _MF_LITBLOCK, 724, 255, 4) == 0)))) {
                _MF_LCDATA._MF_RETTEMP = 0;
            }else {
                // A real path returns false, and _MF_PERFORM_1261562_13 then reports returnCode.
                return false;
            };
            return true;
        }

        /// <summary>
        /// Selects the entry that later key lines apply to. arg1 is the configuration area and arg2
        /// the 1-based entry number, or 0 for none. Every public entry uses the same frame: a fresh
        /// local struct, Control.ProgramEnter, working-storage setup, binding of the arguments into
        /// the struct, one handler, and Control.ProgramExit in a finally block so the exit also
        /// runs when a handler throws.
        /// </summary>
        [CallableAttribute()]
        public long brv(Reference arg1, int arg2) {
            // Locals last for this call only; anything that must outlive it, such as testIndex and
            // the record buffer, is held in instance fields.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUNUNIT = default;
            try {
                _MF_RUNUNIT = Control.ProgramEnter(this);
                // Runs on every call. It performs first-time setup of the working storage when
                // needed and binds the MFU-NLS external area into the struct.
                this._MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_REF1 = arg1;
                // The Reference's Bytes and Index stand for the caller's area; every entry and
                // shared offset is added to confIndex.
                _MF_LCDATA.confBytes = _MF_REF1.Bytes;
                _MF_LCDATA.confIndex = _MF_REF1.Index;
                _MF_LCDATA.valueBytes = null;
                _MF_LCDATA.valueIndex = 0;
                _MF_LCDATA.lineBytes = null;
                _MF_LCDATA.lineIndex = 0;
                _MF_LCDATA.callArg = arg2;
                this._MF_PERFORM_1261562_15(ref _MF_LCDATA);
            }finally {
            Control.ProgramExit(_MF_RUNUNIT);
            }
            // Read after ProgramExit has run; when the handler throws, the exception propagates
            // and nothing is returned.
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Converts the value of a whole "timeout=" line, arg1 over its bytes and arg2 its length,
        /// and hands the result back through arg3. No configuration area is bound, so this call
        /// writes no entry; the caller stores the result.
        /// </summary>
        [CallableAttribute()]
        public long quadaro_process_timeout(Reference arg1, int arg2, ref uint arg3) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUNUNIT = default;
            try {
                _MF_RUNUNIT = Control.ProgramEnter(this);
                this._MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.confBytes = null;
                _MF_LCDATA.confIndex = 0;
                Reference _MF_REF1 = arg1;
                _MF_LCDATA.valueBytes = _MF_REF1.Bytes;
                _MF_LCDATA.valueIndex = _MF_REF1.Index;
                _MF_LCDATA.lineBytes = null;
                _MF_LCDATA.lineIndex = 0;
                // Bound as passed, but the handler overwrites it before any use.
                _MF_LCDATA.timeoutValue = arg3;
                // The full line length; the handler subtracts the 8 key bytes itself.
                _MF_LCDATA.valueLength = arg2;
                this._MF_PERFORM_1261562_14(ref _MF_LCDATA);
            }finally {
            Control.ProgramExit(_MF_RUNUNIT);
            }
            // Copied back only after ProgramExit; when the handler throws, this line never runs
            // and arg3 keeps the caller's value.
            arg3 = _MF_LCDATA.timeoutValue;
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Builds the configuration path from fields of arg1 and checks it against the words for no
        /// file, returning 0 for those and returnCode otherwise. It neither clears testIndex nor
        /// touches the entry count, so entries from earlier reads stay in the area.
        /// </summary>
        [CallableAttribute()]
        public long quadaro_ini_init(Reference arg1) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUNUNIT = default;
            try {
                _MF_RUNUNIT = Control.ProgramEnter(this);
                this._MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_REF1 = arg1;
                _MF_LCDATA.confBytes = _MF_REF1.Bytes;
                _MF_LCDATA.confIndex = _MF_REF1.Index;
                _MF_LCDATA.valueBytes = null;
                _MF_LCDATA.valueIndex = 0;
                _MF_LCDATA.lineBytes = null;
                _MF_LCDATA.lineIndex = 0;
                this._MF_PERFORM_1261562_13(ref _MF_LCDATA);
            }finally {
            Control.ProgramExit(_MF_RUNUNIT);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Feeds one text line of the configuration: arg1 is the area that headings and keys write
        /// into and arg2 the line itself. Lines must arrive in file order, once each, because a
        /// heading sets the entry that the key lines after it fill, and every heading other than
        /// config or type: appends a new entry.
        /// </summary>
        [CallableAttribute()]
        public long quadaro_ini_readline(Reference arg1, string arg2) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUNUNIT = default;
            try {
                _MF_RUNUNIT = Control.ProgramEnter(this);
                this._MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_REF1 = arg1;
                _MF_LCDATA.confBytes = _MF_REF1.Bytes;
                _MF_LCDATA.confIndex = _MF_REF1.Index;
                _MF_LCDATA.valueBytes = null;
                _MF_LCDATA.valueIndex = 0;
                _MF_LCDATA.lineBytes = null;
                _MF_LCDATA.lineIndex = 0;
                // The string is moved into the record buffer by the handler, not here.
                _MF_LCDATA.lineText = arg2;
                this._MF_PERFORM_1261562_12(ref _MF_LCDATA);
            }finally {
            Control.ProgramExit(_MF_RUNUNIT);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Closes the open section so that later lines start outside any test. No area is bound
        /// because the handler only clears testIndex.
        /// </summary>
        [CallableAttribute()]
        public long quadaro_ini_end() {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUNUNIT = default;
            try {
                _MF_RUNUNIT = Control.ProgramEnter(this);
                this._MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.confBytes = null;
                _MF_LCDATA.confIndex = 0;
                _MF_LCDATA.valueBytes = null;
                _MF_LCDATA.valueIndex = 0;
                _MF_LCDATA.lineBytes = null;
                _MF_LCDATA.lineIndex = 0;
                this._MF_PERFORM_1261562_11(ref _MF_LCDATA);
            }finally {
            Control.ProgramExit(_MF_RUNUNIT);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Applies one option line outside file order: arg2 holds the text, arg3 its byte count and
        /// arg4 the 1-based entry number. The entry stays selected after the call, so a following
        /// readline key line without a heading also writes into it.
        /// </summary>
        [CallableAttribute()]
        public long quadaro_ini_process_line(Reference arg1, Reference arg2, uint arg3, uint arg4) {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUNUNIT = default;
            try {
                _MF_RUNUNIT = Control.ProgramEnter(this);
                this._MF_INITDAT_00133FFA(ref _MF_LCDATA);
                Reference _MF_REF1 = arg1;
                _MF_LCDATA.confBytes = _MF_REF1.Bytes;
                _MF_LCDATA.confIndex = _MF_REF1.Index;
                _MF_LCDATA.valueBytes = null;
                _MF_LCDATA.valueIndex = 0;
                _MF_REF1 = arg2;
                _MF_LCDATA.lineBytes = _MF_REF1.Bytes;
                _MF_LCDATA.lineIndex = _MF_REF1.Index;
                // Used as the move length from arg2 into the record buffer.
                _MF_LCDATA.lineArg1 = arg3;
                _MF_LCDATA.lineArg2 = arg4;
                this._MF_PERFORM_1261562_10(ref _MF_LCDATA);
            }finally {
            Control.ProgramExit(_MF_RUNUNIT);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// One line of a .mfu file, held in the record buffer at 456. Blank lines and comment lines
        /// ('#' or ';') are passed over. A "[name]" line opens a section: the heading section and
        /// "[type:name]" group sections select no test, any other name adds a test entry. Key lines
        /// go to _MF_PERFORM_1261562_8 only while a test section is open.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            // Both are cleared per line so that the result and the unmatched flag describe only
            // this record.
            this.returnCode = 0;
            this._MF_FILLER_001404CB = 0;
            // Trimming comes first because every test below uses recordLength, including the
            // search for the closing bracket at 456 + recordLength - 1.
            this._MF_PERFORM_1261562_2(ref _MF_LCDATA);
            // Only byte 456 is checked, so a '#' or ';' after leading spaces is not taken as a
            // comment; such a line then goes down the key path and matches no key.
            if (recordLength == 0 || _MF_ADDR[456] == 35 || _MF_ADDR[456] == 59) {
                return false;
            }
            // 91 is ASCII '['. With no test open, a key line is dropped here without being
            // flagged, unlike an unknown key inside a test.
            if (_MF_ADDR[456] != 91) {
                // Key lines after a config or type: heading, or before any heading, are therefore
                // ignored.
                if (testIndex != 0) {
                    this._MF_PERFORM_1261562_8(ref _MF_LCDATA);
                }
                return false;
            }
            // A section line must end with ']'; anything else is an unrecognised record.
            if (_MF_ADDR[456 + recordLength - 1] != 93) {
                // The line is flagged, and testIndex is left as it was, so key lines after a
                // malformed heading still go to the test that was open before it.
                this._MF_FILLER_001404CB = 1;
                return false;
            }
            // The name lies between the brackets: "[config]" has recordLength 8, so the name
            // starts at 457 and is 6 bytes long.
            int nameStart = 457;
            int nameLength = recordLength - 2;
            // Cleared before the heading is classified, so a config or type: heading leaves no
            // test open.
            testIndex = 0;
            // The whole name, nameLength bytes, is compared with the 6-byte literal at 546, rather
            // than just its first 6 bytes.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, nameStart, _MF_LITBLOCK, 546, nameLength, 6) == 0) {
                return false;
            }
            // "type:" opens a group: its name goes to the next group entry (1284 bytes each,
            // count at 79200630, name at 79200634 and its length at 79200714).
            if (nameLength > 5 && Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, nameStart, _MF_LITBLOCK, 552, 5, 5) == 0) {
                // The group count before this heading doubles as the 0-based slot for the new
                // group, with 128 slots allowed. "[type:smoke]" gives nameLength 10 and stores
                // "smoke" with length 5.
                int group = (int)Comp5.Load32bitU(_MF_LCDATA.confBytes, _MF_LCDATA.confIndex + 79200630, 4);
                if (group >= 128 || group < 0) {
                    throw new COBOLSubscriptOverflowException();
                }
                // The count is raised before the name is written, so it always equals the number
                // of slots in use.
                Comp5.Store32bit(group + 1, _MF_LCDATA.confBytes, _MF_LCDATA.confIndex + 79200630);
                // The receiving width is 80, so a longer group name is cut to 80 bytes.
                Alphanumeric.MoveAlphaToAlpha(_MF_ADDR, nameStart + 5, _MF_LCDATA.confBytes, _MF_LCDATA.confIndex + 79200634 + group * 1284, nameLength - 5, 80);
                // The stored length is nameLength - 5 without the 80-byte limit applied to the
                // move.
                Comp5.Store32bit(nameLength - 5, _MF_LCDATA.confBytes, _MF_LCDATA.confIndex + 79200714 + group * 1284);
                return false;
            }
            // A test of a class is headed "[class:name]"; the class comes from its fixture_num= key.
            if (nameLength > 6 && Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, nameStart, _MF_LITBLOCK, 557, 6, 6) == 0) {
                // Drops the "class:" prefix so that only the test name is stored; "[class:Totals]"
                // leaves "Totals" with length 6.
                nameStart += 6;
                nameLength -= 6;
            }
            // Entry count held in the area. The new entry is numbered count + 1, so with 1023
            // existing entries one more fits as number 1024, and a count of 1024 raises the
            // overflow exception before anything is written.
            uint count = Comp5.Load32bitU(_MF_LCDATA.confBytes, _MF_LCDATA.confIndex + 8466, 4);
            if (count >= 1024) {
                throw new COBOLSubscriptOverflowException();
            }
            // The new entry becomes the open test, so the key lines that follow fill it.
            testIndex = count + 1;
            // The count is written back before the entry is initialised.
            Comp5.Store32bit((int)testIndex, _MF_LCDATA.confBytes, _MF_LCDATA.confIndex + 8466);
            // Base of this entry. Its fields sit at row plus the same field offsets that
            // _MF_PERFORM_1261562_8 uses, for example row + 9694 for description=.
            int row = _MF_LCDATA.confIndex + (int)(testIndex - 1) * 77336;
            // The new entry starts as spaces, with its lengths, numbers and times at zero, the
            // style not specified and the state "prepared, neither passed nor failed".
            Alphanumeric.InitBlock(_MF_LCDATA.confBytes, row + 8566, (byte)(32), 77336);
            // Space filling leaves every binary field as four 0x20 bytes, which read as 538976288,
            // so each of the 21 four-byte lengths and numbers is zeroed explicitly.
            foreach (int field in new int[] { 8669, 8753, 8757, 9092, 9351, 9610, 9822, 9954, 10982, 12018, 12158, 12162, 12296, 75789, 84241, 84570, 85210, 85346, 85729, 85813, 85897 }) {
                Comp5.Store32bit(0, _MF_LCDATA.confBytes, row + field);
            }
            // The three 8-byte fields, among them source_lineno= and source_seqno=, are zeroed the
            // same way.
            foreach (int field in new int[] { 10986, 12022, 85198 }) {
                Comp5.Store64bit(0L, _MF_LCDATA.confBytes, row + field);
            }
            // Two bytes from literal 690 open the entry; IsEntryStatusMatch compares this same
            // slot against the same literal.
            Alphanumeric.CopyBlock(_MF_LCDATA.confBytes, row + 8566, _MF_LITBLOCK, 690, 2);
            _MF_LCDATA.confBytes[row + 8571] = 49;
            _MF_LCDATA.confBytes[row + 8572] = 55;
            _MF_LCDATA.confBytes[row + 8576] = 110;
            // The name goes into the 80-byte field at 8589, which the jcl_filename= and
            // fixture_num= branches read later.
            Alphanumeric.MoveAlphaToAlpha(_MF_ADDR, nameStart, _MF_LCDATA.confBytes, row + 8589, nameLength, 80);
            // The length is capped at 80 to match the field, so any longer name is cut.
            Comp5.Store32bit(nameLength > 80 ? 80 : nameLength, _MF_LCDATA.confBytes, row + 8669);
            // Headings always end here with false, so readline reports returnCode, which is 0 at
            // this point.
            return false;
        }

        /// <summary>
        /// Applies one option line (arg3 bytes long) to the test entry numbered arg4.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            // Clears the whole record first; the caller's arg3 bytes then overwrite its front.
            Alphanumeric.InitBlock(_MF_ADDR, 456, (byte)(32), 63488);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.lineBytes, _MF_LCDATA.lineIndex, _MF_ADDR, 456, (int)_MF_LCDATA.lineArg1, 63488);
            this.returnCode = 0;
            // The caller picks the entry. It is not range-checked here, but 0 is skipped below and
            // every field access in _MF_PERFORM_1261562_8 throws for values above 1024.
            testIndex = _MF_LCDATA.lineArg2;
            this._MF_PERFORM_1261562_2(ref _MF_LCDATA);
            // Headings and comment lines get no special treatment on this path: a line starting
            // with '[' or '#' reaches the key chain and ends in the no-match branch.
            if (recordLength != 0 && testIndex != 0) {
                this._MF_PERFORM_1261562_8(ref _MF_LCDATA);
            }
            // returnCode is 0 unless the timeout= branch replaced it.
            _MF_LCDATA._MF_RETTEMP = returnCode;
            return true;
        }

        /// <summary>
        /// End of a file: the open section is closed, so lines read later start outside any test.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            testIndex = 0;
            // returnCode is not reset, so the result is whatever the last line left.
            _MF_LCDATA._MF_RETTEMP = returnCode;
            return true;
        }

        /// <summary>
        /// Selects the test entry (arg2, 1-based; 0 for none) that the following key lines apply to.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // No range check here: a value outside 1..1024 is accepted and only fails when a key
            // line uses it.
            testIndex = (uint)_MF_LCDATA.callArg;
            _MF_LCDATA._MF_RETTEMP = returnCode;
            return true;
        }

        /// <summary>
        /// The literal pool: the NUMVAL edit characters, the "ms" suffix, the .mfu keys (each with
        /// its '='), the type codes stored at 8568, the space fill, the section names, the style
        /// code, the names of no configuration file and the words read as true.
        /// </summary>
        static quadaro_ini_conf_reader() {
            // Every offset used elsewhere is a running sum of the piece lengths. ".,$" fills 0-2,
            // "ms" 3-4, "description=" 5-16 and "traits=" 17-23, continuing up to "ON" at 741-742.
            // Inserting, removing or resizing any piece shifts every later offset, so all
            // comparisons and moves that address the pool would have to change with it.
            _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes(
                ".,$" + "ms" + "description=" + "traits=" + "source_filename=" + "source_lineno="
                + "source_seqfilename=" + "collection_info=" + "source_seqno=" + "timeout=" + "ignored="
                + "skip=" + "fail_expected=" + "error_expected=" + "priority=" + "trace=" + "coverage="
                + "debugger=" + "capture_stdout_stderr=" + "lang=pli" + "P" + "isolated=" + "keep_output="
                + "ignore_teardown=" + "ignore_setup_error=" + "run_standalone=" + "data_required="
                + "data_source=" + "DD" + "  " + "data_selector=" + "data_field_delim="
                + "data_connection_options=" + "jcl_filename=" + "MFUT" + "JC" + "J" + "data_ro="
                + "jcl_submit=" + "jcl_wait_job=" + "jcl_output=" + "fixture_num=" + "MC" + "guid="
                + "owner=" + "expected_retc=" + "testcase_alias=" + "pp_controller_id="
                + "pp_redirector_id=" + "exec_controller_entry=" + " "
                + "config" + "type:" + "class:" + new string(' ', 127) + "ND" + new string(' ', 22)
                + "(none)" + "NONE" + "none" + "   " + "true" + "TRUE" + "on" + "ON");
            Control.Init(typeof(quadaro_ini_conf_reader).TypeHandle);
        }

        /// <summary>
        /// IsStatus1 to IsStatus4 each test the status byte against one value; after
        /// quadaro_ini_init it holds 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsStatus1() {
            return (1 == this._MF_FILLER_0013F3CA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool IsStatus2() {
            return (2 == this._MF_FILLER_0013F3CA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool IsStatus3() {
            return (3 == this._MF_FILLER_0013F3CA);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool IsStatus4() {
            return (4 == this._MF_FILLER_0013F3CA);
        }

        
        /// <summary>
        /// Compares the 80-byte value copied to offset 120 with "true", "TRUE", "on" and "ON" at
        /// literals 731, 735, 739 and 741. Only these four spellings are tested, so a value such as
        /// "yes" or "1" counts as false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTrueValue() {
            bool _MF_RETTEMP = ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 120, _MF_LITBLOCK, 731, 80, 4) 
                        == 0) 
                        || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 120, _MF_LITBLOCK, 735, 80, 4) 
                                    == 0) 
                        || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 120, _MF_LITBLOCK, 739, 80, 2) 
                                    == 0) 
                        || (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 120, _MF_LITBLOCK, 741, 80, 2) 
                                    == 0))));
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Tests the byte just past the record buffer, at 63944, for lowercase 'y'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsLocalFlagSet() {
            return (_MF_WSBLOCK[63944] == 121);
        }

        /// <summary>
        /// True after a record that was not blank yet matched no key, or after a heading without
        /// its closing ']'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsUnmatchedRecord() {
            return (1 == this._MF_FILLER_001404CB);
        }

        /// <summary>
        /// Shared byte at offset 80 of the area. When it is 'y', fixture_num= keeps its number and
        /// type but does not register the test.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsFlagAt80(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 80)] == 121);
        }

        /// <summary>
        /// Shared trace switch at offset 1534 of the area; only byte 100, ASCII 'd', turns it on.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTraceOn(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 1534)] == 100);
        }

        /// <summary>
        /// Accepts 'y' (121) or 'Y' (89) at the shared byte 3158, which lang=pli sets to 'n'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsFlagAt3158(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RETTEMP = (_MF_ADDR[(_MF_ADDO + 3158)] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MF_ADDR[(_MF_ADDO + 3158)] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Accepts 'm' (109) or 'M' (77) at offset 6409 of the area.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsModeFlagM(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RETTEMP = (_MF_ADDR[(_MF_ADDO + 6409)] == 109);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MF_ADDR[(_MF_ADDO + 6409)] == 77);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Lowercase 'y' only; a nonzero priority= writes exactly that byte.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsFlagAt8012(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8012)] == 121);
        }

        /// <summary>
        /// Lowercase 'y' test on the shared byte at offset 8013.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsFlagAt8013(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 8013)] == 121);
        }

        /// <summary>
        /// Accepts 'y' or 'Y'. When it holds, data_source= stores no value and sets the entry type
        /// to spaces.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsFlagAt8016(byte[] _MF_ADDR, int _MF_ADDO) {
            bool _MF_RETTEMP = (_MF_ADDR[(_MF_ADDO + 8016)] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MF_ADDR[(_MF_ADDO + 8016)] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Takes a 0-based entry index, unlike testIndex, so index 0 is the entry numbered 1. It
        /// compares the entry's first two bytes with the literal that section handling writes there
        /// when it creates the entry.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryStatusMatch(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP1 = _MF_ADDR;
            int _MFTEMPO1 = (_MF_ADDO + 8566);
            int _MFOFMUL1 = _MF_SUB_1;
            if (((_MFOFMUL1 >= 1024) 
                        || (_MFOFMUL1 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP1, (_MFTEMPO1 + (_MFOFMUL1 * 77336)), _MF_LITBLOCK, 690, 
                        2) == 0);
        }

        /// <summary>
        /// Type field at 8568 compared with the data_source= code at literal 313. Like the other
        /// IsEntryType tests, it takes a 0-based index and throws for indexes outside 0..1023.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryTypeA(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP2 = _MF_ADDR;
            int _MFTEMPO2 = (_MF_ADDO + 8568);
            int _MFOFMUL2 = _MF_SUB_1;
            if (((_MFOFMUL2 >= 1024) 
                        || (_MFOFMUL2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP2, (_MFTEMPO2 + (_MFOFMUL2 * 77336)), _MF_LITBLOCK, 313, 
                        3, 2) == 0);
        }

        /// <summary>
        /// Compares with literal 447, the code that fixture_num= stores.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryTypeB(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP3 = _MF_ADDR;
            int _MFTEMPO3 = (_MF_ADDO + 8568);
            int _MFOFMUL3 = _MF_SUB_1;
            if (((_MFOFMUL3 >= 1024) 
                        || (_MFOFMUL3 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP3, (_MFTEMPO3 + (_MFOFMUL3 * 77336)), _MF_LITBLOCK, 447, 
                        3, 2) == 0);
        }

        /// <summary>
        /// Compares with the two spaces at literal 315, which data_source= stores when the shared
        /// byte at 8016 is 'y' or 'Y'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryTypeC(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP4 = _MF_ADDR;
            int _MFTEMPO4 = (_MF_ADDO + 8568);
            int _MFOFMUL4 = _MF_SUB_1;
            if (((_MFOFMUL4 >= 1024) 
                        || (_MFOFMUL4 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP4, (_MFTEMPO4 + (_MFOFMUL4 * 77336)), _MF_LITBLOCK, 315, 
                        3, 2) == 0);
        }

        /// <summary>
        /// Compares with the one-byte code at literal 391 that jcl_filename= stores when the name
        /// lacks the 4-byte prefix.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryTypeD(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP5 = _MF_ADDR;
            int _MFTEMPO5 = (_MF_ADDO + 8568);
            int _MFOFMUL5 = _MF_SUB_1;
            if (((_MFOFMUL5 >= 1024) 
                        || (_MFOFMUL5 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP5, (_MFTEMPO5 + (_MFOFMUL5 * 77336)), _MF_LITBLOCK, 391, 
                        3, 1) == 0);
        }

        /// <summary>
        /// Compares with the two-byte code at literal 389 that jcl_filename= stores when the name
        /// has the 4-byte prefix.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryTypeE(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP6 = _MF_ADDR;
            int _MFTEMPO6 = (_MF_ADDO + 8568);
            int _MFOFMUL6 = _MF_SUB_1;
            if (((_MFOFMUL6 >= 1024) 
                        || (_MFOFMUL6 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP6, (_MFTEMPO6 + (_MFOFMUL6 * 77336)), _MF_LITBLOCK, 389, 
                        3, 2) == 0);
        }

        /// <summary>
        /// Compares with the one-byte code at literal 215 that lang=pli stores.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsEntryTypeF(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP7 = _MF_ADDR;
            int _MFTEMPO7 = (_MF_ADDO + 8568);
            int _MFOFMUL7 = _MF_SUB_1;
            if (((_MFOFMUL7 >= 1024) 
                        || (_MFOFMUL7 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (Alphanumeric.CompareAlphaToAlpha(_MFTEMP7, (_MFTEMPO7 + (_MFOFMUL7 * 77336)), _MF_LITBLOCK, 215, 
                        3, 1) == 0);
        }

        /// <summary>
        /// IsTestOption1 to IsTestOption11 read one option byte of a 0-based entry and accept 'y'
        /// or 'Y'; IsTestOption12 to IsTestOption17 accept only 'y'. This one reads 8577, the
        /// debugger= byte.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption1(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8577);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP8 = _MF_ADDR1;
            int _MFTEMPO8 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP8[_MFTEMPO8] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP8[_MFTEMPO8] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8578, written by trace=; it stays a space unless the value was true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8578);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP9 = _MF_ADDR1;
            int _MFTEMPO9 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP9[_MFTEMPO9] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP9[_MFTEMPO9] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8579, written 'y' or 'n' by ignore_teardown=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption3(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8579);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP10 = _MF_ADDR1;
            int _MFTEMPO10 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP10[_MFTEMPO10] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP10[_MFTEMPO10] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8580, written 'y' or 'n' by isolated=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption4(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8580);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP11 = _MF_ADDR1;
            int _MFTEMPO11 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP11[_MFTEMPO11] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP11[_MFTEMPO11] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8583, written 'y' or 'n' by keep_output=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption5(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8583);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP12 = _MF_ADDR1;
            int _MFTEMPO12 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP12[_MFTEMPO12] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP12[_MFTEMPO12] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8585, written 'y' by coverage= only when its value is true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption6(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8585);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP13 = _MF_ADDR1;
            int _MFTEMPO13 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP13[_MFTEMPO13] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP13[_MFTEMPO13] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8586, written 'y' or 'n' by ignore_setup_error=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption7(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8586);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP14 = _MF_ADDR1;
            int _MFTEMPO14 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP14[_MFTEMPO14] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP14[_MFTEMPO14] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8587, written 'y' by capture_stdout_stderr= only when its value is true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption8(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8587);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP15 = _MF_ADDR1;
            int _MFTEMPO15 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP15[_MFTEMPO15] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP15[_MFTEMPO15] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 8588, written 'y' or 'n' by run_standalone=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption9(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 8588);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP16 = _MF_ADDR1;
            int _MFTEMPO16 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP16[_MFTEMPO16] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP16[_MFTEMPO16] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 12166, which both ignored= and skip= set to 'y'.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption10(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 12166);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP17 = _MF_ADDR1;
            int _MFTEMPO17 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP17[_MFTEMPO17] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP17[_MFTEMPO17] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 12167, written 'y' or 'n' by data_required=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption11(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = (_MF_ADDO + 12167);
            int _MF_SUB_2 = _MF_SUB_1;
            if (((_MF_SUB_2 >= 1024) 
                        || (_MF_SUB_2 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            byte[] _MFTEMP18 = _MF_ADDR1;
            int _MFTEMPO18 = (_MF_ADDO1 + (_MF_SUB_2 * 77336));
            bool _MF_RETTEMP = (_MFTEMP18[_MFTEMPO18] == 121);
            if (!(_MF_RETTEMP)) {
                _MF_RETTEMP = (_MFTEMP18[_MFTEMPO18] == 89);
            };
            return _MF_RETTEMP;
        }

        /// <summary>
        /// Byte 12300, written by data_ro=; lowercase 'y' only.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption12(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP19 = _MF_ADDR;
            int _MFTEMPO19 = (_MF_ADDO + 12300);
            int _MFOFMUL19 = _MF_SUB_1;
            if (((_MFOFMUL19 >= 1024) 
                        || (_MFOFMUL19 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (_MFTEMP19[(_MFTEMPO19 + (_MFOFMUL19 * 77336))] == 121);
        }

        /// <summary>
        /// Byte 76073, written by jcl_submit=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption13(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP20 = _MF_ADDR;
            int _MFTEMPO20 = (_MF_ADDO + 76073);
            int _MFOFMUL20 = _MF_SUB_1;
            if (((_MFOFMUL20 >= 1024) 
                        || (_MFOFMUL20 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (_MFTEMP20[(_MFTEMPO20 + (_MFOFMUL20 * 77336))] == 121);
        }

        /// <summary>
        /// Byte 76074, written by jcl_wait_job=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption14(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP21 = _MF_ADDR;
            int _MFTEMPO21 = (_MF_ADDO + 76074);
            int _MFOFMUL21 = _MF_SUB_1;
            if (((_MFOFMUL21 >= 1024) 
                        || (_MFOFMUL21 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (_MFTEMP21[(_MFTEMPO21 + (_MFOFMUL21 * 77336))] == 121);
        }

        /// <summary>
        /// Byte 76075, written by jcl_output=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption15(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP22 = _MF_ADDR;
            int _MFTEMPO22 = (_MF_ADDO + 76075);
            int _MFOFMUL22 = _MF_SUB_1;
            if (((_MFOFMUL22 >= 1024) 
                        || (_MFOFMUL22 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (_MFTEMP22[(_MFTEMPO22 + (_MFOFMUL22 * 77336))] == 121);
        }

        /// <summary>
        /// Byte 85206, written by fail_expected= and also set by error_expected= when that is true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption16(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP23 = _MF_ADDR;
            int _MFTEMPO23 = (_MF_ADDO + 85206);
            int _MFOFMUL23 = _MF_SUB_1;
            if (((_MFOFMUL23 >= 1024) 
                        || (_MFOFMUL23 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (_MFTEMP23[(_MFTEMPO23 + (_MFOFMUL23 * 77336))] == 121);
        }

        /// <summary>
        /// Byte 85207, written by error_expected=.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption17(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
            byte[] _MFTEMP24 = _MF_ADDR;
            int _MFTEMPO24 = (_MF_ADDO + 85207);
            int _MFOFMUL24 = _MF_SUB_1;
            if (((_MFOFMUL24 >= 1024) 
                        || (_MFOFMUL24 < 0))) {
                throw new COBOLSubscriptOverflowException();
            };
            return (_MFTEMP24[(_MFTEMPO24 + (_MFOFMUL24 * 77336))] == 121);
        }

        
        /// <summary>
        /// Prepares working storage on the first call after construction or _MF_CANCEL. The whole
        /// 320272-byte block is space-filled, and every numeric field, testIndex and returnCode
        /// included, is zeroed. The MFU-NLS external area is then bound into the call's struct, on
        /// every call and not only the first.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_ADDR = _MF_WSBLOCK;
            if ((_MF_FIRST_TIME_1 == 0)) {
                this._MF_FIRST_TIME_1 = 1;
                // The whole block is filled, so the record, path and value areas all start as
                // spaces rather than the zeros left by the constructor.
                Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)(32), 320272);
                this.recordLength = 0;
                this._MF_FILLER_0013F3CA = 0;
                this.counter1 = 0;
                this.counter2 = 0;
                this.counter3 = 0;
                this.counter4 = 0;
                this.pathLength = 0;
                this.counter5 = 0;
                this.value1 = 0;
                this.value2 = 0;
                this.value3 = 0;
                this.value4 = 0;
                this.testIndex = 0;
                this._MF_FILLER_001404CB = 0;
                this.counter6 = 0;
                this.returnCode = 0;
            };
            // Looked up on each call because the struct that holds the binding is created fresh
            // every time.
            Reference _MFTEMP25 = ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.nlsBytes = _MFTEMP25.Bytes;
            _MF_LCDATA.nlsIndex = _MFTEMP25.Index;
        }

        /// <summary>
        /// Only resets the first-time flag. The buffer and fields keep their contents until the
        /// next call runs _MF_INITDAT_00133FFA, which clears them, an open testIndex included.
        /// </summary>
        public void _MF_CANCEL() {
            if ((this._MF_FIRST_TIME_1 != 0)) {
                this._MF_FIRST_TIME_1 = 0;
            };
        }
        
        #pragma warning restore 1591

        #pragma warning disable 1591
        /// <summary>
        /// Allocates the working storage, which C# zero-fills; the first call then replaces the
        /// zeros with spaces.
        /// </summary>
        public quadaro_ini_conf_reader() {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[320272];
        }
        #pragma warning restore 1591

        #pragma warning disable 1591
        /// <summary>
        /// Per-call arguments and bindings. Each public method creates a fresh copy, so nothing
        /// here outlives one call. Each Bytes/Index pair stands for one caller area, and pairs a
        /// method does not bind are left null and 0.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {

            /// <summary>
            /// MFU-NLS external area bound on every call by _MF_INITDAT_00133FFA; nlsIndex is its
            /// offset.
            /// </summary>
            public byte[] nlsBytes;



            public int nlsIndex;



            /// <summary>
            /// Caller's configuration area, with every entry and shared offset measured from
            /// confIndex. It is null in quadaro_process_timeout and quadaro_ini_end, whose handlers
            /// do not use it.
            /// </summary>
            public byte[] confBytes;



            public int confIndex;



            /// <summary>
            /// brv's entry number, copied to testIndex without any range check.
            /// </summary>
            public int callArg;

            /// <summary>
            /// readline's line, moved into the 63488-byte record buffer by _MF_PERFORM_1261562_12.
            /// </summary>
            public string lineText;

            /// <summary>
            /// quadaro_process_timeout's line, indexed from the 't' of "timeout=" at valueIndex.
            /// </summary>
            public byte[] valueBytes;

            public int valueIndex;

            /// <summary>
            /// Arrives from arg3, is replaced by the parsed value and goes back out through arg3.
            /// </summary>
            public uint timeoutValue;

            /// <summary>
            /// Whole line length on entry, reduced by 8 to the value length in the handler.
            /// </summary>
            public int valueLength;

            /// <summary>
            /// quadaro_process_timeout's counterpart for quadaro_ini_process_line: the caller's
            /// option text, read from lineIndex.
            /// </summary>
            public byte[] lineBytes;

            public int lineIndex;

            /// <summary>
            /// Number of bytes moved from lineBytes into the record buffer.
            /// </summary>
            public uint lineArg1;

            /// <summary>
            /// 1-based entry number that becomes testIndex.
            /// </summary>
            public uint lineArg2;

            /// <summary>
            /// Result set by every handler and returned by its public method once ProgramExit has
            /// run.
            /// </summary>
            public long _MF_RETTEMP;
        }
        #pragma warning restore 1591
    }
}
