[QuabeVex.COBOL.Info.CallableAttribute]
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.SettingsAttribute((int)0, (int)19620, (int)0)]
public partial class CEEDATM : QuabeVex.COBOL.Program.IObjectControl {
    /// <summary>
    /// Direction byte passed by reference to each CODESET call. IsEbcdicToAscii tests it for 0 and
    /// IsAsciiToEbcdic for 1. First-time setup sets it to 1, and _MF_PERFORM_169_2 sets it to 0
    /// just before its first conversion.
    /// </summary>
    private byte codesetDirection;
    /// <summary>
    /// Byte count for the current copy. In _MF_PERFORM_169_4 it is the literal picture text in
    /// front of a token; in the trimming token cases 9, 11, 13, 15 and 20 it is the length of the
    /// table entry up to its first byte 64.
    /// </summary>
    private uint copyLength;
    /// <summary>
    /// Zero-based offset into the picture text, which starts two bytes past pictureOffset because
    /// those two bytes hold its length. It only moves forward: to matchStart before a token, then
    /// past the token by matchLength.
    /// </summary>
    private uint picturePos;
    /// <summary>
    /// Length of the picture text, read from its two-byte big-endian prefix at the start of each
    /// formatting pass.
    /// </summary>
    private uint pictureLength;
    /// <summary>
    /// Bytes written so far into the 80-byte output field, which is also the zero-based offset of
    /// the next write. The formatting loop stops once it reaches 80.
    /// </summary>
    private uint outputPos;
    /// <summary>
    /// Start of the token FindMatch found, converted to the same base as picturePos so that
    /// matchStart minus picturePos is the length of the literal text before the token.
    /// </summary>
    private uint matchStart;
    /// <summary>
    /// Length in picture bytes of the matched token. picturePos advances by it after each token,
    /// even when the token writes a different number of output bytes.
    /// </summary>
    private uint matchLength;
    /// <summary>
    /// Output bytes a token may take: matchLength, cut down to the room left in the 80-byte field.
    /// </summary>
    private uint fieldLength;
    /// <summary>
    /// Code FindMatch returned for the next token. 0 means no token remains; any other value
    /// chooses a branch of the switch in _MF_PERFORM_169_5.
    /// </summary>
    private uint tokenCode;
    /// <summary>
    /// One-based index into the 20-byte entries of the tables at working-storage offsets 1032 and
    /// 1172. The subscript checks accept 1 to 7 and throw for any other value.
    /// </summary>
    private uint weekdayIndex;
    /// <summary>
    /// Cleared at the start of each pass and set to 1 by every numbered token case. If it is still
    /// 0 when the pass ends, the feedback area gets a fixed code and the output is overwritten with
    /// fill.
    /// </summary>
    private ushort tokenFound;
    private ushort spareFlag1;
    /// <summary>
    /// Chooses between the two literals of each pair in token codes 24 to 27: nonzero picks the
    /// first literal, zero the second.
    /// </summary>
    private ushort meridiemFlag;
    private ushort spareFlag2;
    /// <summary>
    /// ParentIsAscii tests this for 1; when it holds, _MF_PERFORM_169_2 finishes with the three
    /// CODESET conversions.
    /// </summary>
    private byte parentAsciiFlag;
    /// <summary>
    /// _MF_PERFORM_169_11 sets this to 0 on each pass of its loop. For that reason
    /// _MF_PERFORM_169_2 saves it before its trace calls, prints the saved value and restores it
    /// afterwards.
    /// </summary>
    internal int traceCounter;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
        get {
            return this._MF_control;
        }

        set {
            this._MF_control = value;
        }
    }

    /// <summary>
    /// zx and zy receive the byte array and index of the external area named PICTURE-TERMS;
    /// _MF_INITDAT_000000A9 stores them again on every call.
    /// </summary>
    public byte[] zx;

    public int zy;
    /// <summary>
    /// zz and aaa receive the byte array and index of the external area named DELIMITER-TABLE,
    /// stored again on every call.
    /// </summary>
    public byte[] zz;

    public int aaa;
    /// <summary>
    /// Renders hexCount input bytes from local offset 1210 as two table bytes each into local
    /// offset 1110, using the 16-byte lookup table at local 1313. It walks from the last input byte
    /// back to the first while hexPos steps down by 2, so output order matches input order. With
    /// hexCount 2, input byte 1211 lands at 1112..1113 and byte 1210 at 1110..1111. On return
    /// hexPos holds the output length, 2 times hexCount.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Fills the 100-byte output area with byte 64 first, so positions past 2 times hexCount
        // keep that fill.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1110, ((byte)(64)), (int)(100));
        _MF_LCDATA.highDigit = ((byte)(0));
        _MF_LCDATA.lowDigit = ((byte)(0));
        // hexPos is one-based and starts one past the last output pair. The loop subtracts 2
        // before each write, so hexCount 1 gives hexPos 3 and then 1, the first output position.
        _MF_LCDATA.hexPos = ((uint)(_MF_LCDATA.hexCount * 2u + 1u));
        _MF_LCDATA.loopCounter = _MF_LCDATA.hexCount;
        while (true) {
            // Runs hexCount times. With hexCount 0 nothing is written and the 100 bytes of fill
            // remain.
            if ((_MF_LCDATA.loopCounter < 1u)) {
                break;
            }
            _MF_LCDATA.hexPos = ((uint)(_MF_LCDATA.hexPos - 2u));
            byte[] _MF_R1_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R1_INDEX = (int)(1210);
            int _MF_R1_BUFFERPOS = ((int)(_MF_LCDATA.loopCounter - 1));
            // Copies the current input byte, at 1210 plus loopCounter minus 1, into the one-byte
            // scratch at 1310 so it can be split.
            System.Buffer.BlockCopy(((System.Array)(_MF_R1_BLOCK)), ((int)(_MF_R1_INDEX + _MF_R1_BUFFERPOS)), ((System.Array)(_MF_LCDATA._MF_LCBLOCK)), ((int)(1310)), ((int)(1)));
            ref _MF_LCTYPE_1 _MF_L1_L8 = ref _MF_LCDATA;
            ref _MF_LCTYPE_1 _MF_L1_L9 = ref _MF_LCDATA;
            byte _MF_L1_L10 = ((byte)(_MF_LCDATA._MF_LCBLOCK[1310]));
            uint _MF_L1_L11 = ((uint)(_MF_L1_L10));
            int _MF_L1_L12 = ((int)(16));
            uint _MF_L1_L13 = ((uint)(_MF_L1_L12));
            uint _MF_L1_L14;
            // Splits the byte into a high nibble, by dividing by 16, and a low nibble, the
            // remainder. For byte value 167 the high nibble is 10 and the low nibble 7.
            _MF_L1_L9.highNibble = ((byte)(_MF_L1_L14 = ((uint)(_MF_L1_L10 / _MF_L1_L13))));
            _MF_L1_L8.lowNibble = ((byte)(_MF_L1_L11 - _MF_L1_L14 * _MF_L1_L13));
            // Turns each nibble into a one-based subscript from 1 to 16. The modulo 100 never
            // changes these values, so the range checks below cannot throw.
            _MF_LCDATA.highDigit = ((byte)((1 + _MF_LCDATA.highNibble) % 100));
            _MF_LCDATA.lowDigit = ((byte)((1 + _MF_LCDATA.lowNibble) % 100));
            byte[] _MF_R3_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R3_INDEX = (int)(1311);
            byte[] _MF_R2_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R2_INDEX = (int)(1313);
            int _MF_R3_BUFFERPOS = ((int)(_MF_LCDATA.highDigit - 1));
            if (((_MF_R3_BUFFERPOS >= 16) 
                        || (_MF_R3_BUFFERPOS < 0))) {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // Stores the table byte for the high nibble, found at 1313 plus the nibble, at 1311.
            // For high nibble 10 this is the eleventh table byte.
            _MF_R3_BLOCK[_MF_R3_INDEX] = _MF_R2_BLOCK[(_MF_R2_INDEX + _MF_R3_BUFFERPOS)];
            byte[] _MF_R5_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R5_INDEX = (int)(1312);
            byte[] _MF_R4_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R4_INDEX = (int)(1313);
            int _MF_R5_BUFFERPOS = ((int)(_MF_LCDATA.lowDigit - 1));
            if (((_MF_R5_BUFFERPOS >= 16) 
                        || (_MF_R5_BUFFERPOS < 0))) {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // Stores the low nibble's table byte at 1312, so 1311..1312 form the two-byte pair for
            // this input byte.
            _MF_R5_BLOCK[_MF_R5_INDEX] = _MF_R4_BLOCK[(_MF_R4_INDEX + _MF_R5_BUFFERPOS)];
            byte[] _MF_R7_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R7_INDEX = (int)(1311);
            byte[] _MF_R6_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R6_INDEX = (int)(1110);
            int _MF_R7_BUFFERPOS = ((int)(_MF_LCDATA.hexPos - 1));
            // Copies the pair into the 1110 area at zero-based offset hexPos minus 1.
            System.Buffer.BlockCopy(((System.Array)(_MF_R7_BLOCK)), ((int)(_MF_R7_INDEX)), ((System.Array)(_MF_R6_BLOCK)), ((int)(_MF_R6_INDEX + _MF_R7_BUFFERPOS)), ((int)(2)));
            _MF_LCDATA.loopCounter = ((uint)(_MF_LCDATA.loopCounter + -1));
        }

        // Leaves hexPos equal to the number of output bytes; _MF_PERFORM_169_10 uses it as its
        // move length.
        _MF_LCDATA.hexPos = ((uint)(_MF_LCDATA.hexCount * 2u));
    }
    /// <summary>
    /// Renders the single byte at local offset 2372, the fifth byte of the feedback copy, as two
    /// table bytes at local 1108..1109. It moves that byte to the input area at 1210, sets hexCount
    /// to 1 and runs _MF_PERFORM_169_12. It then moves hexPos bytes, 2 in this case, from 1110 to
    /// 1108.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Presets the two-byte result with 64 so the field has a defined value before the move at
        // the end overwrites it.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1108, ((byte)(64)), (int)(2));
        _MF_LCDATA.hexCount = ((uint)(1));
        // Only the first byte of the 100-byte input area is read afterwards, because hexCount is
        // 1.
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA._MF_LCBLOCK, 2372, _MF_LCDATA._MF_LCBLOCK, 1210, 1, 100);
        _MF_LCDATA.hexCount = ((uint)(1));
        _MF_PERFORM_169_12(ref _MF_LCDATA);
        byte[] _MF_R20_BLOCK = _MF_LCDATA._MF_LCBLOCK;
        int _MF_R20_INDEX = (int)(1110);
        byte[] _MF_R21_BLOCK = _MF_LCDATA._MF_LCBLOCK;
        int _MF_R21_INDEX = (int)(1108);
        int _MF_R21_COUNT = ((int)(_MF_LCDATA.hexPos));
        // Moves hexPos bytes into the two-byte field at 1108. With hexCount 1, hexPos is 2, so
        // both bytes are filled.
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_R20_BLOCK, _MF_R20_INDEX, _MF_R21_BLOCK, _MF_R21_INDEX, _MF_R21_COUNT, ((int)(2)));
    }
    /// <summary>
    /// Renders the unsigned 32-bit value at local offset 1100 as eight table bytes at local
    /// 1000..1007, most significant nibble first, using the 16-byte table at working-storage offset
    /// 680. Each of the eight passes masks off the low nibble and writes its table byte at position
    /// loopCounter, then divides the value by 16. After eight passes the word at 1100 has been
    /// reduced to 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Fills 100 bytes with 64 and overwrites only the first eight, so 1008..1099 keep the
        // fill. _MF_PERFORM_169_9 copies 16 bytes from 1000, which includes eight of these fill
        // bytes.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1000, ((byte)(64)), (int)(100));
        // Counts down from 8, so the lowest nibble goes to the eighth byte and the highest to the
        // first. For value 300 (hex 12C), the last three bytes get the table bytes for 1, 2 and 12
        // and the first five get the byte for 0.
        _MF_LCDATA.loopCounter = ((uint)(8));
        while (true) {
            if ((_MF_LCDATA.loopCounter == 0u)) {
                break;
            }
            // Puts the mask 15 into the work word at 1104. The inner loop ANDs it byte by byte
            // with the word at 1100, which matches a numeric AND because both words were written
            // by the same store routine.
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(15)), _MF_LCDATA._MF_LCBLOCK, 1104);
            int _MF_L1_L8 = ((int)(0));
            int _MF_L1_L9 = ((int)(4));
            while (true) {
                if ((_MF_L1_L9 <= _MF_L1_L8)) {
                    break;
                }
                byte[] _MF_R2_BLOCK = _MF_LCDATA._MF_LCBLOCK;
                int _MF_R2_INDEX = (int)(1104 + _MF_L1_L8);
                byte[] _MF_RUR_BLOCK = _MF_R2_BLOCK;
                byte _MF_R3_BLOCK = _MF_RUR_BLOCK[_MF_R2_INDEX];
                byte[] _MF_L1_BLOCK = _MF_LCDATA._MF_LCBLOCK;
                int _MF_L1_INDEX = (int)(1100 + _MF_L1_L8);
                byte _MF_L1_BYTE = _MF_L1_BLOCK[_MF_L1_INDEX];
                _MF_R2_BLOCK[_MF_R2_INDEX] = ((byte)(((uint)_MF_R3_BLOCK) 
                            & ((uint)_MF_L1_BYTE)));
                _MF_L1_L8 = ((int)(1 + _MF_L1_L8));
            }

            this.traceCounter = ((int)(0));
            byte[] _MF_R8_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R8_INDEX = (int)(1000);
            byte[] _MF_R10_BLOCK = _MF_WSBLOCK;
            int _MF_R10_INDEX = (int)(680);
            byte[] _MF_R9_BLOCK = _MF_LCDATA._MF_LCBLOCK;
            int _MF_R9_INDEX = (int)(1104);
            int _MF_R8_BUFFERPOS = ((int)(_MF_LCDATA.loopCounter - 1));
            if (((_MF_R8_BUFFERPOS >= 100) 
                        || (_MF_R8_BUFFERPOS < 0))) {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // The masked word is 0 to 15, so the subscript into the 16-byte table at 680 stays
            // within the checked range.
            int _MF_R10_BUFFERPOS = ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_R9_BLOCK, _MF_R9_INDEX, 4) 
                        + 1 - 1));
            if (((_MF_R10_BUFFERPOS >= 16) 
                        || (_MF_R10_BUFFERPOS < 0))) {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            _MF_R8_BLOCK[(_MF_R8_INDEX + _MF_R8_BUFFERPOS)] = _MF_R10_BLOCK[(_MF_R10_INDEX + _MF_R10_BUFFERPOS)];
            // Shifts the value one nibble right by unsigned division so the next pass sees the
            // next nibble; 300 becomes 18, then 1, then 0.
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1100, 4) 
                                / 16u))), _MF_LCDATA._MF_LCBLOCK, 1100);
            _MF_LCDATA.loopCounter = ((uint)(_MF_LCDATA.loopCounter + -1));
        }

    }
    /// <summary>
    /// Formats the 12-byte feedback copy at local offset 2368 into a line at local offset 0, then
    /// calls _MF_PERFORM_169_8. The first two 16-bit fields are edited into four-byte fields at
    /// working-storage 696 and 700. The fifth byte becomes two table bytes through
    /// _MF_PERFORM_169_10, and the final 32-bit field becomes eight table bytes through
    /// _MF_PERFORM_169_11. These parts, some literal pieces and the three bytes at 2373 are laid
    /// side by side into a 41-byte line.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Fills the first 1000 local bytes with 64 so the line has fill after its 41 assembled
        // bytes.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, ((byte)(64)), (int)(1000));
        byte[] _MF_R1_BLOCK = _MF_LCDATA._MF_LCBLOCK;
        // Reads bytes 2368..2369 as a signed big-endian 16-bit number and keeps it to four digits
        // with modulo 10000 before editing. Bytes 0x01 0x2C give 300. A negative value stays
        // negative under the C# remainder.
        QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((int)(((((int)((sbyte)(_MF_R1_BLOCK[2368]) << 8))) 
                        + _MF_R1_BLOCK[2369]) 
                        % 10000)), _MF_WSBLOCK, 696, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
        byte[] _MF_R2_BLOCK = _MF_LCDATA._MF_LCBLOCK;
        QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((int)(((((int)((sbyte)(_MF_R2_BLOCK[2370]) << 8))) 
                        + _MF_R2_BLOCK[2371]) 
                        % 10000)), _MF_WSBLOCK, 700, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
        this._MF_PERFORM_169_10(ref _MF_LCDATA);
        byte[] _MF_R3_BLOCK = _MF_LCDATA._MF_LCBLOCK;
        // Assembles bytes 2376..2379 as a big-endian 32-bit value and stores it in the work word
        // that _MF_PERFORM_169_11 reads.
        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(((((((int)((sbyte)(_MF_R3_BLOCK[2376]) << 8)) 
                            + _MF_R3_BLOCK[2377]) 
                            << 8) 
                            + _MF_R3_BLOCK[2378]) 
                            << 8) + _MF_R3_BLOCK[2379])), _MF_LCDATA._MF_LCBLOCK, 1100);
        this._MF_PERFORM_169_11(ref _MF_LCDATA);
        byte[] _MF_R4_BLOCK = _MF_LCDATA._MF_LCBLOCK;
        int _MF_R4_INDEX = (int)(0);
        byte[] _MF_R5_BLOCK = _MF_R4_BLOCK;
        // Line layout: 4 literal bytes; the two edited fields, with byte 122 between them at
        // offset 8; 3 literal bytes; the two table bytes at 16; byte 122 again at 18; the three
        // bytes from 2373; the same 3 literal bytes; and 16 bytes from local 1000 at offset 25.
        System.Buffer.BlockCopy(((System.Array)(_MF_LITBLOCK)), ((int)(5)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX)), ((int)(4)));
        System.Buffer.BlockCopy(((System.Array)(_MF_WSBLOCK)), ((int)(696)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 4)), ((int)(4)));
        _MF_R5_BLOCK[(_MF_R4_INDEX + 8)] = ((byte)(122));
        System.Buffer.BlockCopy(((System.Array)(_MF_WSBLOCK)), ((int)(700)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 9)), ((int)(4)));
        System.Buffer.BlockCopy(((System.Array)(_MF_LITBLOCK)), ((int)(9)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 13)), ((int)(3)));
        System.Buffer.BlockCopy(((System.Array)(_MF_LCDATA._MF_LCBLOCK)), ((int)(1108)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 16)), ((int)(2)));
        _MF_R5_BLOCK[(_MF_R4_INDEX + 18)] = ((byte)(122));
        System.Buffer.BlockCopy(((System.Array)(_MF_LCDATA._MF_LCBLOCK)), ((int)(2373)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 19)), ((int)(3)));
        System.Buffer.BlockCopy(((System.Array)(_MF_LITBLOCK)), ((int)(9)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 22)), ((int)(3)));
        System.Buffer.BlockCopy(((System.Array)(_MF_LCDATA._MF_LCBLOCK)), ((int)(1000)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R4_INDEX + 25)), ((int)(16)));
        this._MF_PERFORM_169_8(ref _MF_LCDATA);
    }
    /// <summary>
    /// Runs last on each call: an optional trace block, then optional codeset conversion of the
    /// caller's fields. The trace block runs only when bit value 512 of the word at working-storage
    /// 36 is set. It writes lines only when bit value 1 is also set and the word at offset 32 is 0.
    /// The lines are the output field (or a 15-byte literal when the output reference has no
    /// array), the formatted feedback area, then the saved trace counter. When ParentIsAscii holds,
    /// the feedback bytes 5..7, the picture text and the 80-byte output go to CODESET in that
    /// order.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // First-time setup zeroes the flag word at 36, so both bit tests stay false until that
        // word is set.
        if ((512u 
                    == (512u 
                    & QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 36, 4)))) {
            // Saved because _MF_PERFORM_169_11, reached through _MF_PERFORM_169_9, sets
            // traceCounter to 0. The saved value is both printed and restored below.
            _MF_LCDATA.savedTraceCounter = ((uint)(this.traceCounter));
            if (((1u 
                        == (1u 
                        & QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 36, 4))) 
                        && (0u 
                        >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 32, 4)))) {
                _MF_LCDATA.traceSeverity = ((uint)(0));
                _MF_LCDATA.traceCode = ((uint)(99));
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, ((byte)(64)), (int)(1000));
                if ((_MF_LCDATA.outputBytes 
                            != null)) {
                    // Copies the first 80 bytes of the caller's output into the 1000-byte line
                    // buffer; a null output array makes the fixed 15-byte literal the line
                    // instead.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset, _MF_LCDATA._MF_LCBLOCK, 0, 80, 1000);
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LCBLOCK, 0, 15, 1000);
                }

                this._MF_PERFORM_169_8(ref _MF_LCDATA);
                if ((_MF_LCDATA._MF_LINK_FC 
                            != null)) {
                    // Runs only when a feedback reference was passed. Its first 12 bytes are
                    // copied to local 2368..2379, the area that _MF_PERFORM_169_9 and its helpers
                    // read.
                    System.Buffer.BlockCopy(((System.Array)(_MF_LCDATA._MF_LINK_FC)), ((int)(_MF_LCDATA._MF_LNKO_FC)), ((System.Array)(_MF_LCDATA._MF_LCBLOCK)), ((int)(2368)), ((int)(12)));
                    this._MF_PERFORM_169_9(ref _MF_LCDATA);
                }

                // Keeps the saved counter to nine digits with modulo 1000000000 and stores it as
                // display digits at 704. The next 10 bytes from 704 then follow a 3-byte literal
                // in the line.
                QuabeVex.COBOL.Program.Display.Store32bitLSE(((int)(((long)(_MF_LCDATA.savedTraceCounter) 
                                % 1000000000L))), _MF_WSBLOCK, 704, 9);
                byte[] _MF_R1_BLOCK;
                byte[] _MF_R2_BLOCK = (_MF_R1_BLOCK = _MF_LCDATA._MF_LCBLOCK);
                int _MF_R2_INDEX = (int)(0);
                System.Buffer.BlockCopy(((System.Array)(_MF_LITBLOCK)), ((int)(27)), ((System.Array)(_MF_R1_BLOCK)), ((int)(_MF_R2_INDEX)), ((int)(3)));
                System.Buffer.BlockCopy(((System.Array)(_MF_WSBLOCK)), ((int)(704)), ((System.Array)(_MF_R1_BLOCK)), ((int)(_MF_R2_INDEX + 3)), ((int)(10)));
                this._MF_PERFORM_169_8(ref _MF_LCDATA);
            }

            // Restores the counter after any reset made inside the trace calls. When bit 512 is
            // clear, both the save and this restore are skipped.
            this.traceCounter = ((int)(_MF_LCDATA.savedTraceCounter));
        }

        // Each conversion loads its own CODESET instance into _MF_CIPTR_1, _MF_CIPTR_2 or
        // _MF_CIPTR_3 on first use and reuses it on later calls on the same object.
        if (this.ParentIsAscii()) {
            // The four-byte field at 2040 is the first argument of each CODESET call. For the
            // feedback bytes it is loaded from a literal.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2040, _MF_LITBLOCK, 30, 4);
            // Set to 0 before the first conversion; IsEbcdicToAscii reports true for this value.
            this.codesetDirection = ((byte)(0));
            QuabeVex.COBOL.Program.IObjectControl _MF_L1_L8 = this._MF_CIPTR_1;
            if (((object)(_MF_L1_L8) 
                        == null)) {
                this._MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_L1_L8 = this._MF_CIPTR_1;
            }

            ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_L1_L8))._CODESET(ref this.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 2040, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3, -1207959552));
            // Reads the picture's two-byte length prefix, signed and big-endian, as
            // _MF_PERFORM_169_4 does. The do loop runs exactly once, so bytes 0x00 0x1A give 26.
            byte[] _MF_R2_BLOCK = _MF_LCDATA.pictureBytes;
            int _MF_R3 = _MF_LCDATA.pictureOffset;
            byte[] _MF_LLBLOCK = _MF_R2_BLOCK;
            int _MF_COUNT_2 = _MF_R3 + 1;
            int _MF_NUM = ((int)((sbyte)(_MF_LLBLOCK[_MF_R3])));
            do {
                int _MF_L1_L6 = ((int)(_MF_NUM << 8));
                byte[] _MF_R4_BLOCK = _MF_LLBLOCK;
                _MF_R3 = (_MF_R3 + 1);
                _MF_NUM = ((int)(_MF_L1_L6) 
                            + _MF_R4_BLOCK[_MF_R3]);
            } while ((_MF_R3 != _MF_COUNT_2));
            // Stores that length as a four-byte big-endian value at 2040. The picture conversion
            // therefore receives the picture's own length in that field, while its reference spans
            // 100 bytes from the start of the text.
            byte[] _MF_R3_BLOCK = (_MF_LLBLOCK = _MF_WSBLOCK);
            int _MF_DATA_1 = ((int)(_MF_NUM));
            _MF_R3_BLOCK[2043] = ((byte)(_MF_DATA_1));
            _MF_R3_BLOCK[2042] = ((byte)((_MF_DATA_1 = _MF_DATA_1 >> 8)));
            _MF_R3_BLOCK[2041] = ((byte)((_MF_DATA_1 = _MF_DATA_1 >> 8)));
            _MF_R3_BLOCK[2040] = ((byte)((_MF_DATA_1 >> 8)));
            QuabeVex.COBOL.Program.IObjectControl _MF_L1_L15 = this._MF_CIPTR_2;
            if (((object)(_MF_L1_L15) 
                        == null)) {
                this._MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_L1_L15 = this._MF_CIPTR_2;
            }

            ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_L1_L15))._CODESET(ref this.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 2040, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.pictureBytes, (_MF_LCDATA.pictureOffset + 2), 100, -1207959552));
            // The output conversion gets another literal in the 2040 field and an 80-byte
            // reference to the caller's output.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2040, _MF_LITBLOCK, 34, 4);
            QuabeVex.COBOL.Program.IObjectControl _MF_L1_L16 = this._MF_CIPTR_3;
            if (((object)(_MF_L1_L16) 
                        == null)) {
                this._MF_CIPTR_3 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_L1_L16 = this._MF_CIPTR_3;
            }

            ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_L1_L16))._CODESET(ref this.codesetDirection, new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 2040, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset, 80, -1207959552));
        }

    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        QuabeVex.COBOL.Program.ConsoleIO.WriteLine("DBCS Support not provided yet");
        QuabeVex.COBOL.Program.ConsoleIO.WriteLine("   Contact Contoso Software for additional information");

    }
    /// <summary>
    /// Writes one matched token into the output at outputPos, then moves picturePos past it. Most
    /// codes copy fieldLength bytes from a fixed working-storage field, or from a table entry
    /// chosen by weekdayIndex or by the two-digit number at working-storage 1844. The trimming
    /// codes copy only up to the first byte 64 of the entry, and codes 24 to 27 pick a literal by
    /// meridiemFlag. A code not listed copies the matched picture text unchanged. Each numbered
    /// branch sets tokenFound, and outputPos grows by the bytes actually written, which can differ
    /// from matchLength.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Room left in the output field. outputPos is below 80 on entry, so this is 1 to 80. With
        // outputPos 76 and matchLength 10, the token gets 4 bytes.
        this.fieldLength = ((uint)(80u - this.outputPos));
        if ((this.matchLength < this.fieldLength)) {
            this.fieldLength = ((uint)(this.matchLength));
        }

        switch (this.tokenCode) {
            default:
                // Codes without a case write the matched picture bytes themselves, starting at
                // picturePos in the text.
                byte[] _MF_R1_BLOCK = _MF_LCDATA.pictureBytes;
                int _MF_R1_INDEX = (int)(_MF_LCDATA.pictureOffset + 2);
                byte[] _MF_R2_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R2_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R1_BUFFERPOS = ((int)(this.picturePos + 1 - 1));
                int _MF_R2_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R3_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R1_BLOCK)), ((int)(_MF_R1_INDEX + _MF_R1_BUFFERPOS)), ((System.Array)(_MF_R2_BLOCK)), ((int)(_MF_R2_INDEX + _MF_R2_BUFFERPOS)), _MF_R3_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 1:
                this.tokenFound = ((ushort)(1));
                // Takes the last matchLength bytes of the four bytes at 1840..1843. The start is
                // 1840 plus 4 minus matchLength, so matchLength 2 copies 1842..1843 and
                // matchLength 4 copies all four.
                byte[] _MF_R4_BLOCK = _MF_WSBLOCK;
                int _MF_R4_INDEX = (int)(1840);
                int _MF_R4_COUNT = ((int)(5 - this.matchLength));
                byte[] _MF_R5_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R5_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R4_BUFFERPOS = ((int)(_MF_R4_COUNT - 1));
                int _MF_R5_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R6_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R4_BLOCK)), ((int)(_MF_R4_INDEX + _MF_R4_BUFFERPOS)), ((System.Array)(_MF_R5_BLOCK)), ((int)(_MF_R5_INDEX + _MF_R5_BUFFERPOS)), _MF_R6_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 2:
                this.tokenFound = ((ushort)(1));
                // When the first byte of the two-byte field at 1844 is 240, only its second byte
                // is written and the output moves by 1, so a two-byte token can yield one output
                // byte. Otherwise fieldLength bytes are copied from 1844.
                if ((240 
                            == _MF_WSBLOCK[1844])) {
                    _MF_LCDATA.outputBytes[(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))] = _MF_WSBLOCK[(1844 + 1)];
                    this.outputPos += 1;
                }
                else {
                    byte[] _MF_R7_BLOCK = _MF_WSBLOCK;
                    int _MF_R7_INDEX = (int)(1844);
                    byte[] _MF_R8_BLOCK = _MF_LCDATA.outputBytes;
                    int _MF_R8_INDEX = (int)(_MF_LCDATA.outputOffset);
                    int _MF_R7_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                    int _MF_R9_BYTECOUNT = ((int)(this.fieldLength));
                    System.Buffer.BlockCopy(((System.Array)(_MF_R7_BLOCK)), ((int)(_MF_R7_INDEX)), ((System.Array)(_MF_R8_BLOCK)), ((int)(_MF_R8_INDEX + _MF_R7_BUFFERPOS)), _MF_R9_BYTECOUNT);
                    this.outputPos += this.fieldLength;
                }

                break;
            case 3:
                this.tokenFound = ((ushort)(1));
                // The same single-byte rule applies to the field at 1846. Here the full form is
                // padded or cut to fieldLength, and the output advances by fieldLength.
                if ((240 
                            == _MF_WSBLOCK[1846])) {
                    _MF_LCDATA.outputBytes[(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))] = _MF_WSBLOCK[(1846 + 1)];
                    this.outputPos += 1;
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 1846, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), ((int)(this.fieldLength)), ((int)(this.fieldLength)));
                    this.outputPos += this.fieldLength;
                }

                break;
            case 4:
                this.tokenFound = ((ushort)(1));
                // The same single-byte rule applies to the field at 1856. The full form copies
                // fieldLength bytes and advances by fieldLength.
                if ((240 
                            == _MF_WSBLOCK[1856])) {
                    _MF_LCDATA.outputBytes[(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))] = _MF_WSBLOCK[(1856 + 1)];
                    this.outputPos += 1;
                }
                else {
                    byte[] _MF_R10_BLOCK = _MF_WSBLOCK;
                    int _MF_R10_INDEX = (int)(1856);
                    byte[] _MF_R11_BLOCK = _MF_LCDATA.outputBytes;
                    int _MF_R11_INDEX = (int)(_MF_LCDATA.outputOffset);
                    int _MF_R10_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                    int _MF_R12_BYTECOUNT = ((int)(this.fieldLength));
                    System.Buffer.BlockCopy(((System.Array)(_MF_R10_BLOCK)), ((int)(_MF_R10_INDEX)), ((System.Array)(_MF_R11_BLOCK)), ((int)(_MF_R11_INDEX + _MF_R10_BUFFERPOS)), _MF_R12_BYTECOUNT);
                    this.outputPos += this.fieldLength;
                }

                break;
            case 5:
                this._MF_PERFORM_169_6(ref _MF_LCDATA);
                this.tokenFound = ((ushort)(1));
                // Copies fieldLength bytes starting at 1841, one byte after the start code 1 uses
                // for matchLength 4.
                byte[] _MF_R13_BLOCK = _MF_WSBLOCK;
                int _MF_R13_INDEX = (int)(1840 + 1);
                byte[] _MF_R14_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R14_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R13_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R15_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R13_BLOCK)), ((int)(_MF_R13_INDEX)), ((System.Array)(_MF_R14_BLOCK)), ((int)(_MF_R14_INDEX + _MF_R13_BUFFERPOS)), _MF_R15_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 6:
                this.tokenFound = ((ushort)(1));
                // Copies fieldLength bytes from the field at 1862, with no single-byte test.
                byte[] _MF_R16_BLOCK = _MF_WSBLOCK;
                int _MF_R16_INDEX = (int)(1862);
                byte[] _MF_R17_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R17_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R16_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R18_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R16_BLOCK)), ((int)(_MF_R16_INDEX)), ((System.Array)(_MF_R17_BLOCK)), ((int)(_MF_R17_INDEX + _MF_R16_BUFFERPOS)), _MF_R18_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 7:
                this.tokenFound = ((ushort)(1));
                // Copies the field at 1844 in full, without the test for 240 that code 2 applies.
                byte[] _MF_R19_BLOCK = _MF_WSBLOCK;
                int _MF_R19_INDEX = (int)(1844);
                byte[] _MF_R20_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R20_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R19_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R21_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R19_BLOCK)), ((int)(_MF_R19_INDEX)), ((System.Array)(_MF_R20_BLOCK)), ((int)(_MF_R20_INDEX + _MF_R19_BUFFERPOS)), _MF_R21_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 8:
                this.tokenFound = ((ushort)(1));
                // Picks entry weekdayIndex of the 20-byte table at 1172. weekdayIndex 3 gives
                // offset 40, so bytes from 1212 are copied. The bound of 140 admits indexes 1 to 7
                // only.
                byte[] _MF_R22_BLOCK = _MF_WSBLOCK;
                int _MF_R22_INDEX = (int)(1172);
                byte[] _MF_R23_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R23_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R22_BUFFERPOS = ((int)(((long)(this.weekdayIndex) - 1L) 
                            * 20L));
                int _MF_R23_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R24_BYTECOUNT = ((int)(this.fieldLength));
                if (((_MF_R22_BUFFERPOS >= 140) 
                            || (_MF_R22_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                System.Buffer.BlockCopy(((System.Array)(_MF_R22_BLOCK)), ((int)(_MF_R22_INDEX + ((int)(((long)(this.weekdayIndex) - 1L) 
                                * 20L)))), ((System.Array)(_MF_R23_BLOCK)), ((int)(_MF_R23_INDEX + _MF_R23_BUFFERPOS)), _MF_R24_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 9:
                this.tokenFound = ((ushort)(1));
                // Like code 8, but counts bytes from the entry start up to the first byte 64 or up
                // to fieldLength, whichever comes first, and copies only those. An entry with six
                // other bytes before a 64, with fieldLength 9, writes 6 bytes and advances
                // outputPos by 6.
                this.copyLength = ((uint)(0));
                byte[] _MF_R25_BLOCK = _MF_WSBLOCK;
                int _MF_R25_INDEX = (int)(1172);
                int _MF_R25_BUFFERPOS = ((int)(((long)(this.weekdayIndex) - 1L) 
                            * 20L));
                if (((_MF_R25_BUFFERPOS >= 140) 
                            || (_MF_R25_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                int _MF_R25_STARTPOS = (int)(_MF_R25_INDEX + _MF_R25_BUFFERPOS);
                int _MF_L1_L8 = ((int)(this.fieldLength));
                int _MF_L1_L9 = ((int)(_MF_R25_STARTPOS));
                byte[] _MF_L1_BLOCK = _MF_R25_BLOCK;
                int _MF_L1_BUFFERPOS = ((int)(0));
                while (true) {
                    if ((_MF_L1_L8 <= _MF_L1_BUFFERPOS)) {
                        break;
                    }
                    if ((64 == _MF_L1_BLOCK[(_MF_L1_L9 + _MF_L1_BUFFERPOS)])) {
                        break;
                    }
                    _MF_L1_BUFFERPOS = ((int)(1 + _MF_L1_BUFFERPOS));
                }

                this.copyLength += ((uint)(_MF_L1_BUFFERPOS));
                byte[] _MF_R27_BLOCK = _MF_WSBLOCK;
                int _MF_R27_INDEX = (int)(1172);
                int _MF_R27_BUFFERPOS = ((int)(((long)(this.weekdayIndex) - 1L) 
                            * 20L));
                if (((_MF_R27_BUFFERPOS >= 140) 
                            || (_MF_R27_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                byte[] _MF_R26_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R26_INDEX = (int)(_MF_LCDATA.outputOffset);
                System.Buffer.BlockCopy(((System.Array)(_MF_R27_BLOCK)), ((int)(_MF_R27_INDEX + ((int)(((long)(this.weekdayIndex) - 1L) 
                                * 20L)))), ((System.Array)(_MF_R26_BLOCK)), ((int)(_MF_R26_INDEX + ((int)(this.outputPos + 1 - 1)))), ((int)(this.copyLength)));
                this.outputPos += this.copyLength;
                break;
            case 10:
                this.tokenFound = ((ushort)(1));
                // Same as code 8, but on the 20-byte table at 1032, which ends where the table at
                // 1172 begins.
                byte[] _MF_R28_BLOCK = _MF_WSBLOCK;
                int _MF_R28_INDEX = (int)(1032);
                byte[] _MF_R29_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R29_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R28_BUFFERPOS = ((int)(((long)(this.weekdayIndex) - 1L) 
                            * 20L));
                int _MF_R29_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R30_BYTECOUNT = ((int)(this.fieldLength));
                if (((_MF_R28_BUFFERPOS >= 140) 
                            || (_MF_R28_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                System.Buffer.BlockCopy(((System.Array)(_MF_R28_BLOCK)), ((int)(_MF_R28_INDEX + ((int)(((long)(this.weekdayIndex) - 1L) 
                                * 20L)))), ((System.Array)(_MF_R29_BLOCK)), ((int)(_MF_R29_INDEX + _MF_R29_BUFFERPOS)), _MF_R30_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 11:
                this.tokenFound = ((ushort)(1));
                // Trimmed form of code 10, with the same stop at the first byte 64 as code 9.
                this.copyLength = ((uint)(0));
                byte[] _MF_R31_BLOCK = _MF_WSBLOCK;
                int _MF_R31_INDEX = (int)(1032);
                int _MF_R31_BUFFERPOS = ((int)(((long)(this.weekdayIndex) - 1L) 
                            * 20L));
                if (((_MF_R31_BUFFERPOS >= 140) 
                            || (_MF_R31_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                int _MF_R31_STARTPOS = (int)(_MF_R31_INDEX + _MF_R31_BUFFERPOS);
                int _MF_L1_L10 = ((int)(this.fieldLength));
                int _MF_L1_L11 = ((int)(_MF_R31_STARTPOS));
                byte[] _MF_L2_BLOCK = _MF_R31_BLOCK;
                int _MF_L2_BUFFERPOS = ((int)(0));
                while (true) {
                    if ((_MF_L1_L10 <= _MF_L2_BUFFERPOS)) {
                        break;
                    }
                    if ((64 == _MF_L2_BLOCK[(_MF_L1_L11 + _MF_L2_BUFFERPOS)])) {
                        break;
                    }
                    _MF_L2_BUFFERPOS = ((int)(1 + _MF_L2_BUFFERPOS));
                }

                this.copyLength += ((uint)(_MF_L2_BUFFERPOS));
                byte[] _MF_R33_BLOCK = _MF_WSBLOCK;
                int _MF_R33_INDEX = (int)(1032);
                int _MF_R33_BUFFERPOS = ((int)(((long)(this.weekdayIndex) - 1L) 
                            * 20L));
                if (((_MF_R33_BUFFERPOS >= 140) 
                            || (_MF_R33_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                byte[] _MF_R32_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R32_INDEX = (int)(_MF_LCDATA.outputOffset);
                System.Buffer.BlockCopy(((System.Array)(_MF_R33_BLOCK)), ((int)(_MF_R33_INDEX + ((int)(((long)(this.weekdayIndex) - 1L) 
                                * 20L)))), ((System.Array)(_MF_R32_BLOCK)), ((int)(_MF_R32_INDEX + ((int)(this.outputPos + 1 - 1)))), ((int)(this.copyLength)));
                this.outputPos += this.copyLength;
                break;
            case 12:
                this.tokenFound = ((ushort)(1));
                // Indexes the 20-byte table at 1552 with the two display digits at 1844 instead of
                // weekdayIndex. The bound of 240 admits 1 to 12, so digits 05 give offset 80 and
                // bytes from 1632.
                byte[] _MF_R34_BLOCK = _MF_WSBLOCK;
                int _MF_R34_INDEX = (int)(1552);
                byte[] _MF_R35_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R35_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R34_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 20L));
                int _MF_R35_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R36_BYTECOUNT = ((int)(this.fieldLength));
                if (((_MF_R34_BUFFERPOS >= 240) 
                            || (_MF_R34_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                System.Buffer.BlockCopy(((System.Array)(_MF_R34_BLOCK)), ((int)(_MF_R34_INDEX + ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                                - 1L) 
                                * 20L)))), ((System.Array)(_MF_R35_BLOCK)), ((int)(_MF_R35_INDEX + _MF_R35_BUFFERPOS)), _MF_R36_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 13:
                this.tokenFound = ((ushort)(1));
                // Trimmed form of code 12, stopping at the first byte 64 within fieldLength.
                this.copyLength = ((uint)(0));
                byte[] _MF_R37_BLOCK = _MF_WSBLOCK;
                int _MF_R37_INDEX = (int)(1552);
                int _MF_R37_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 20L));
                if (((_MF_R37_BUFFERPOS >= 240) 
                            || (_MF_R37_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                int _MF_R37_STARTPOS = (int)(_MF_R37_INDEX + _MF_R37_BUFFERPOS);
                int _MF_L1_L12 = ((int)(this.fieldLength));
                int _MF_L1_L13 = ((int)(_MF_R37_STARTPOS));
                byte[] _MF_L3_BLOCK = _MF_R37_BLOCK;
                int _MF_L3_BUFFERPOS = ((int)(0));
                while (true) {
                    if ((_MF_L1_L12 <= _MF_L3_BUFFERPOS)) {
                        break;
                    }
                    if ((64 == _MF_L3_BLOCK[(_MF_L1_L13 + _MF_L3_BUFFERPOS)])) {
                        break;
                    }
                    _MF_L3_BUFFERPOS = ((int)(1 + _MF_L3_BUFFERPOS));
                }

                this.copyLength += ((uint)(_MF_L3_BUFFERPOS));
                byte[] _MF_R39_BLOCK = _MF_WSBLOCK;
                int _MF_R39_INDEX = (int)(1552);
                int _MF_R39_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 20L));
                if (((_MF_R39_BUFFERPOS >= 240) 
                            || (_MF_R39_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                byte[] _MF_R38_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R38_INDEX = (int)(_MF_LCDATA.outputOffset);
                System.Buffer.BlockCopy(((System.Array)(_MF_R39_BLOCK)), ((int)(_MF_R39_INDEX + ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                                - 1L) 
                                * 20L)))), ((System.Array)(_MF_R38_BLOCK)), ((int)(_MF_R38_INDEX + ((int)(this.outputPos + 1 - 1)))), ((int)(this.copyLength)));
                this.outputPos += this.copyLength;
                break;
            case 14:
                this.tokenFound = ((ushort)(1));
                // Same index and bound as code 12, on the table at 1312, which ends where the
                // table at 1552 begins.
                byte[] _MF_R40_BLOCK = _MF_WSBLOCK;
                int _MF_R40_INDEX = (int)(1312);
                byte[] _MF_R41_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R41_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R40_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 20L));
                int _MF_R41_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R42_BYTECOUNT = ((int)(this.fieldLength));
                if (((_MF_R40_BUFFERPOS >= 240) 
                            || (_MF_R40_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                System.Buffer.BlockCopy(((System.Array)(_MF_R40_BLOCK)), ((int)(_MF_R40_INDEX + ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                                - 1L) 
                                * 20L)))), ((System.Array)(_MF_R41_BLOCK)), ((int)(_MF_R41_INDEX + _MF_R41_BUFFERPOS)), _MF_R42_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 15:
                this.tokenFound = ((ushort)(1));
                // Trimmed form of code 14.
                this.copyLength = ((uint)(0));
                byte[] _MF_R43_BLOCK = _MF_WSBLOCK;
                int _MF_R43_INDEX = (int)(1312);
                int _MF_R43_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 20L));
                if (((_MF_R43_BUFFERPOS >= 240) 
                            || (_MF_R43_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                int _MF_R43_STARTPOS = (int)(_MF_R43_INDEX + _MF_R43_BUFFERPOS);
                int _MF_L1_L14 = ((int)(this.fieldLength));
                int _MF_L1_L15 = ((int)(_MF_R43_STARTPOS));
                byte[] _MF_L4_BLOCK = _MF_R43_BLOCK;
                int _MF_L4_BUFFERPOS = ((int)(0));
                while (true) {
                    if ((_MF_L1_L14 <= _MF_L4_BUFFERPOS)) {
                        break;
                    }
                    if ((64 == _MF_L4_BLOCK[(_MF_L1_L15 + _MF_L4_BUFFERPOS)])) {
                        break;
                    }
                    _MF_L4_BUFFERPOS = ((int)(1 + _MF_L4_BUFFERPOS));
                }

                this.copyLength += ((uint)(_MF_L4_BUFFERPOS));
                byte[] _MF_R45_BLOCK = _MF_WSBLOCK;
                int _MF_R45_INDEX = (int)(1312);
                int _MF_R45_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 20L));
                if (((_MF_R45_BUFFERPOS >= 240) 
                            || (_MF_R45_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                byte[] _MF_R44_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R44_INDEX = (int)(_MF_LCDATA.outputOffset);
                System.Buffer.BlockCopy(((System.Array)(_MF_R45_BLOCK)), ((int)(_MF_R45_INDEX + ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                                - 1L) 
                                * 20L)))), ((System.Array)(_MF_R44_BLOCK)), ((int)(_MF_R44_INDEX + ((int)(this.outputPos + 1 - 1)))), ((int)(this.copyLength)));
                this.outputPos += this.copyLength;
                break;
            case 16:
                this.tokenFound = ((ushort)(1));
                // Copies the field at 1846 in full, without the single-byte test that code 3
                // makes.
                byte[] _MF_R46_BLOCK = _MF_WSBLOCK;
                int _MF_R46_INDEX = (int)(1846);
                byte[] _MF_R47_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R47_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R46_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R48_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R46_BLOCK)), ((int)(_MF_R46_INDEX)), ((System.Array)(_MF_R47_BLOCK)), ((int)(_MF_R47_INDEX + _MF_R46_BUFFERPOS)), _MF_R48_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 17:
                this.tokenFound = ((ushort)(1));
                // Codes 17, 18 and 22 copy fieldLength bytes from the fields at 1852, 1858 and
                // 1860, with no single-byte test.
                byte[] _MF_R49_BLOCK = _MF_WSBLOCK;
                int _MF_R49_INDEX = (int)(1852);
                byte[] _MF_R50_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R50_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R49_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R51_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R49_BLOCK)), ((int)(_MF_R49_INDEX)), ((System.Array)(_MF_R50_BLOCK)), ((int)(_MF_R50_INDEX + _MF_R49_BUFFERPOS)), _MF_R51_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 21:
                this.tokenFound = ((ushort)(1));
                // Copies the field at 1856 in full, without the single-byte test of code 4.
                byte[] _MF_R52_BLOCK = _MF_WSBLOCK;
                int _MF_R52_INDEX = (int)(1856);
                byte[] _MF_R53_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R53_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R52_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R54_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R52_BLOCK)), ((int)(_MF_R52_INDEX)), ((System.Array)(_MF_R53_BLOCK)), ((int)(_MF_R53_INDEX + _MF_R52_BUFFERPOS)), _MF_R54_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 18:
                this.tokenFound = ((ushort)(1));
                byte[] _MF_R55_BLOCK = _MF_WSBLOCK;
                int _MF_R55_INDEX = (int)(1858);
                byte[] _MF_R56_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R56_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R55_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R57_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R55_BLOCK)), ((int)(_MF_R55_INDEX)), ((System.Array)(_MF_R56_BLOCK)), ((int)(_MF_R56_INDEX + _MF_R55_BUFFERPOS)), _MF_R57_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 22:
                this.tokenFound = ((ushort)(1));
                byte[] _MF_R58_BLOCK = _MF_WSBLOCK;
                int _MF_R58_INDEX = (int)(1860);
                byte[] _MF_R59_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R59_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R58_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R60_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R58_BLOCK)), ((int)(_MF_R58_INDEX)), ((System.Array)(_MF_R59_BLOCK)), ((int)(_MF_R59_INDEX + _MF_R58_BUFFERPOS)), _MF_R60_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 19:
                this.tokenFound = ((ushort)(1));
                // Uses four-byte entries of the table at 1792, indexed by the number at 1844. The
                // bound of 48 admits 1 to 12, so 12 gives offset 44 and bytes from 1836.
                byte[] _MF_R61_BLOCK = _MF_WSBLOCK;
                int _MF_R61_INDEX = (int)(1792);
                byte[] _MF_R62_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R62_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R61_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 4L));
                int _MF_R62_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R63_BYTECOUNT = ((int)(this.fieldLength));
                if (((_MF_R61_BUFFERPOS >= 48) 
                            || (_MF_R61_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                System.Buffer.BlockCopy(((System.Array)(_MF_R61_BLOCK)), ((int)(_MF_R61_INDEX + ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                                - 1L) 
                                * 4L)))), ((System.Array)(_MF_R62_BLOCK)), ((int)(_MF_R62_INDEX + _MF_R62_BUFFERPOS)), _MF_R63_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 20:
                this.tokenFound = ((ushort)(1));
                // Trimmed form of code 19, stopping at the first byte 64 within fieldLength.
                this.copyLength = ((uint)(0));
                byte[] _MF_R64_BLOCK = _MF_WSBLOCK;
                int _MF_R64_INDEX = (int)(1792);
                int _MF_R64_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 4L));
                if (((_MF_R64_BUFFERPOS >= 48) 
                            || (_MF_R64_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                int _MF_R64_STARTPOS = (int)(_MF_R64_INDEX + _MF_R64_BUFFERPOS);
                int _MF_L1_L16 = ((int)(this.fieldLength));
                int _MF_L1_L17 = ((int)(_MF_R64_STARTPOS));
                byte[] _MF_L5_BLOCK = _MF_R64_BLOCK;
                int _MF_L5_BUFFERPOS = ((int)(0));
                while (true) {
                    if ((_MF_L1_L16 <= _MF_L5_BUFFERPOS)) {
                        break;
                    }
                    if ((64 == _MF_L5_BLOCK[(_MF_L1_L17 + _MF_L5_BUFFERPOS)])) {
                        break;
                    }
                    _MF_L5_BUFFERPOS = ((int)(1 + _MF_L5_BUFFERPOS));
                }

                this.copyLength += ((uint)(_MF_L5_BUFFERPOS));
                byte[] _MF_R66_BLOCK = _MF_WSBLOCK;
                int _MF_R66_INDEX = (int)(1792);
                int _MF_R66_BUFFERPOS = ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                            - 1L) 
                            * 4L));
                if (((_MF_R66_BUFFERPOS >= 48) 
                            || (_MF_R66_BUFFERPOS < 0))) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                byte[] _MF_R65_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R65_INDEX = (int)(_MF_LCDATA.outputOffset);
                System.Buffer.BlockCopy(((System.Array)(_MF_R66_BLOCK)), ((int)(_MF_R66_INDEX + ((int)(((long)(QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, 1844, 2)) 
                                - 1L) 
                                * 4L)))), ((System.Array)(_MF_R65_BLOCK)), ((int)(_MF_R65_INDEX + ((int)(this.outputPos + 1 - 1)))), ((int)(this.copyLength)));
                this.outputPos += this.copyLength;
                break;
            case 23:
                this.tokenFound = ((ushort)(1));
                this._MF_PERFORM_169_6(ref _MF_LCDATA);
                // Copies the matched picture text unchanged, as the default branch does.
                byte[] _MF_R67_BLOCK = _MF_LCDATA.pictureBytes;
                int _MF_R67_INDEX = (int)(_MF_LCDATA.pictureOffset + 2);
                byte[] _MF_R68_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R68_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R67_BUFFERPOS = ((int)(this.picturePos + 1 - 1));
                int _MF_R68_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R69_BYTECOUNT = ((int)(this.fieldLength));
                System.Buffer.BlockCopy(((System.Array)(_MF_R67_BLOCK)), ((int)(_MF_R67_INDEX + _MF_R67_BUFFERPOS)), ((System.Array)(_MF_R68_BLOCK)), ((int)(_MF_R68_INDEX + _MF_R68_BUFFERPOS)), _MF_R69_BYTECOUNT);
                this.outputPos += this.fieldLength;
                break;
            case 24:
                this.tokenFound = ((ushort)(1));
                // Codes 24 and 26 move a two-byte literal, and codes 25 and 27 a four-byte
                // literal, into a destination of fieldLength bytes; meridiemFlag chooses the
                // literal. The output advances by fieldLength whichever literal is used.
                if ((0 
                            != this.meridiemFlag)) {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 38, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 2, ((int)(this.fieldLength)));
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 40, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 2, ((int)(this.fieldLength)));
                }

                this.outputPos += this.fieldLength;
                break;
            case 25:
                this.tokenFound = ((ushort)(1));
                if ((0 
                            != this.meridiemFlag)) {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 42, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 4, ((int)(this.fieldLength)));
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 46, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 4, ((int)(this.fieldLength)));
                }

                this.outputPos += this.fieldLength;
                break;
            case 26:
                this.tokenFound = ((ushort)(1));
                if ((0 
                            != this.meridiemFlag)) {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 50, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 2, ((int)(this.fieldLength)));
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 52, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 2, ((int)(this.fieldLength)));
                }

                this.outputPos += this.fieldLength;
                break;
            case 27:
                this.tokenFound = ((ushort)(1));
                if ((0 
                            != this.meridiemFlag)) {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 54, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 4, ((int)(this.fieldLength)));
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 58, _MF_LCDATA.outputBytes, ((int)(_MF_LCDATA.outputOffset + (this.outputPos + 1 - 1))), 4, ((int)(this.fieldLength)));
                }

                this.outputPos += this.fieldLength;
                break;
        }

        // Moves past the token in the picture by its full matched length, however many bytes went
        // to the output.
        this.picturePos += this.matchLength;
    }
    /// <summary>
    /// Builds the 80-byte output by walking the picture text. Literal text between tokens is copied
    /// as it is, and each token found by _MF_PERFORM_169_3 is expanded by _MF_PERFORM_169_5. The
    /// loop ends when no token remains (after the rest of the text is moved), or when the output
    /// reaches or would pass 80 bytes. If no numbered token was expanded, the feedback area gets a
    /// fixed code and the output is filled with 64.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Reads the two-byte signed big-endian length prefix. The do loop runs exactly once,
        // adding the second byte to the first byte shifted left by 8.
        byte[] _MF_R0_BLOCK = _MF_LCDATA.pictureBytes;
        int _MF_R2 = _MF_LCDATA.pictureOffset;
        byte[] _MF_LLBLOCK = _MF_R0_BLOCK;
        int _MF_COUNT_4 = _MF_R2 + 1;
        int _MF_NUM = ((int)((sbyte)(_MF_LLBLOCK[_MF_R2])));
        do {
            int _MF_L1_L8 = ((int)(_MF_NUM << 8));
            byte[] _MF_R3_BLOCK = _MF_LLBLOCK;
            _MF_R2 = (_MF_R2 + 1);
            _MF_NUM = ((int)(_MF_L1_L8) + _MF_R3_BLOCK[_MF_R2]);

        } while ((_MF_R2 != _MF_COUNT_4));
        this.pictureLength = ((uint)(_MF_NUM));
        // The pass state starts at zero here because these are instance fields that keep their
        // values from an earlier call.
        this.tokenFound = ((ushort)(0));
        this.picturePos = ((uint)(0));
        this.outputPos = ((uint)(0));
        while (true) {
            if ((this.outputPos >= 80u)) {
                break;
            }
            this._MF_PERFORM_169_3(ref _MF_LCDATA);
            // No token left: the rest of the picture text, pictureLength minus picturePos bytes,
            // is moved into the remaining 80 minus outputPos bytes of the output, and the pass
            // ends.
            if ((this.tokenCode == 0u)) {
                byte[] _MF_R1_BLOCK = _MF_LCDATA.pictureBytes;
                int _MF_R1_INDEX = (int)(_MF_LCDATA.pictureOffset + 2);
                byte[] _MF_R2_BLOCK = _MF_LCDATA.outputBytes;
                int _MF_R2_INDEX = (int)(_MF_LCDATA.outputOffset);
                int _MF_R1_BUFFERPOS = ((int)(this.picturePos + 1 - 1));
                int _MF_R2_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                int _MF_R3_BYTECOUNT = ((int)((long)(this.pictureLength) 
                            - (long)this.picturePos));
                if (((80 - _MF_R2_BUFFERPOS) < 0)) {
                    throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                }
                int _MF_R3_REF_LEN = (int)(80 - _MF_R2_BUFFERPOS);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_R1_BLOCK, (_MF_R1_INDEX + _MF_R1_BUFFERPOS), _MF_R2_BLOCK, (_MF_R2_INDEX + _MF_R2_BUFFERPOS), _MF_R3_BYTECOUNT, _MF_R3_REF_LEN);
                break;
            }
            else {
                // Output position reached after copying the literal text up to the token.
                // outputPos 10, picturePos 12 and matchStart 15 give 13.
                this.copyLength = ((uint)(this.outputPos + this.matchStart 
                            - this.picturePos));
                // The literal text alone would fill the field, so only 80 minus outputPos bytes of
                // it are copied and the token is not expanded.
                if ((this.copyLength >= 80u)) {
                    this.copyLength = ((uint)(80u - this.outputPos));
                    byte[] _MF_R4_BLOCK = _MF_LCDATA.pictureBytes;
                    int _MF_R4_INDEX = (int)(_MF_LCDATA.pictureOffset + 2);
                    byte[] _MF_R6_BLOCK = _MF_LCDATA.outputBytes;
                    int _MF_R6_INDEX = (int)(_MF_LCDATA.outputOffset);
                    int _MF_R4_BUFFERPOS = ((int)(this.picturePos + 1 - 1));
                    int _MF_R6_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                    int _MF_R7_BYTECOUNT = ((int)(this.copyLength));
                    System.Buffer.BlockCopy(((System.Array)(_MF_R4_BLOCK)), ((int)(_MF_R4_INDEX + _MF_R4_BUFFERPOS)), ((System.Array)(_MF_R6_BLOCK)), ((int)(_MF_R6_INDEX + _MF_R6_BUFFERPOS)), _MF_R7_BYTECOUNT);
                    break;
                }
                else {
                    // Otherwise the literal text before the token is copied, both positions move
                    // to the token start, and _MF_PERFORM_169_5 writes the token. In the example,
                    // 3 bytes are copied and outputPos becomes 13 before the token.
                    this.copyLength = ((uint)(this.matchStart - this.picturePos));
                    byte[] _MF_R8_BLOCK = _MF_LCDATA.pictureBytes;
                    int _MF_R8_INDEX = (int)(_MF_LCDATA.pictureOffset + 2);
                    byte[] _MF_R9_BLOCK = _MF_LCDATA.outputBytes;
                    int _MF_R9_INDEX = (int)(_MF_LCDATA.outputOffset);
                    int _MF_R8_BUFFERPOS = ((int)(this.picturePos + 1 - 1));
                    int _MF_R9_BUFFERPOS = ((int)(this.outputPos + 1 - 1));
                    int _MF_R10_BYTECOUNT = ((int)(this.copyLength));
                    System.Buffer.BlockCopy(((System.Array)(_MF_R8_BLOCK)), ((int)(_MF_R8_INDEX + _MF_R8_BUFFERPOS)), ((System.Array)(_MF_R9_BLOCK)), ((int)(_MF_R9_INDEX + _MF_R9_BUFFERPOS)), _MF_R10_BYTECOUNT);
                    this.outputPos += this.copyLength;
                    this.picturePos = this.matchStart;
                    this._MF_PERFORM_169_5(ref _MF_LCDATA);
                }

            }

        }

        // No token was expanded in the whole pass. Feedback bytes 0..1 and 2..3 get literals, byte
        // 4 gets 89, bytes 5..7 get another literal, and all 80 output bytes are set to 64,
        // replacing any text already copied.
        if ((0 
                    == this.tokenFound)) {
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 62, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 64, 2);
            System.Buffer.BlockCopy(((System.Array)(_MF_LITBLOCK)), ((int)(66)), ((System.Array)(_MF_LCDATA._MF_LINK_FC)), ((int)(_MF_LCDATA._MF_LNKO_FC + 5)), ((int)(3)));
            _MF_LCDATA._MF_LINK_FC[(_MF_LCDATA._MF_LNKO_FC + 4)] = ((byte)(89));
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset, ((byte)(64)), (int)(80));
        }

    }
    /// <summary>
    /// Asks SeeDateStr.FindMatch for the next token in the unscanned picture text and records its
    /// code, start and length for _MF_PERFORM_169_4 and _MF_PERFORM_169_5.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        byte[] _MF_R1_BLOCK = _MF_LCDATA.pictureBytes;
        // Absolute index into the picture array: the reference offset, plus 2 for the length
        // prefix, plus picturePos.
        uint _MF_R2_BUFFERPOS = ((uint)(_MF_LCDATA.pictureOffset + 2 + this.picturePos));
        uint _MF_R3_BYTECOUNT = ((uint)((long)(this.pictureLength) 
                    - (long)this.picturePos));
        // Without this test, a picturePos past pictureLength would turn the negative remainder
        // into a huge unsigned count; instead the text is searched as empty.
        if ((this.picturePos > this.pictureLength)) {
            _MF_R3_BYTECOUNT = ((uint)(0));
        }

        QuabeVex.SEE.LE370.SeeDateStrMatch _MF_ERR_MATCHSTRING;
        this.tokenCode = ((uint)(QuabeVex.SEE.LE370.SeeDateStr.FindMatch(_MF_R1_BLOCK, _MF_R2_BUFFERPOS, _MF_R3_BYTECOUNT, out _MF_ERR_MATCHSTRING)));
        // When no match object comes back, matchStart and matchLength keep their earlier values.
        // The caller reads them only when tokenCode is not 0.
        if ((_MF_ERR_MATCHSTRING != null)) {
            // Converts the absolute index back to an offset within the picture text; with
            // pictureOffset 0, Idx 7 gives matchStart 5.
            this.matchStart = ((uint)(_MF_ERR_MATCHSTRING.Idx - (_MF_LCDATA.pictureOffset + 2)));
            this.matchLength = ((uint)(_MF_ERR_MATCHSTRING.Len));
        }

    }

    /// <summary>
    /// Callable entry point taking the seconds input, the picture, the 80-byte output and the
    /// feedback area as references. It enters the runtime, allocates 2384 bytes of local storage,
    /// runs per-call setup and records each reference's array and index. It then runs
    /// _MF_PERFORM_169_0, _MF_PERFORM_169_1 and _MF_PERFORM_169_2 in that order and returns 0.
    /// ProgramExit runs in the finally block, so an exception such as a subscript overflow still
    /// leaves the runtime before it propagates.
    /// </summary>
    [QuabeVex.COBOL.Info.CallableAttribute]
    public int _CEEDATM(QuabeVex.COBOL.Program.Reference inputSeconds, QuabeVex.COBOL.Program.Reference pictureString, QuabeVex.COBOL.Program.Reference outputTimestamp, QuabeVex.COBOL.Program.Reference FC) {
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUN_UNIT = default(QuabeVex.COBOL.Program.RunUnitThread);
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        try {
            _MF_RUN_UNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            // Local storage is allocated fresh on every call, which is why per-call setup copies
            // the lookup table into it each time. Its 2384 bytes end with the 12-byte feedback
            // copy at 2368.
            _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUN_UNIT, 2384);
            // Must run after the local block exists, because it writes the table at local 1313 and
            // stores an external area into the local struct.
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA.reservedLink = null;
            _MF_LCDATA.reservedLinkOffset = 0;
            // Each reference is split into array and index; later steps address caller data as
            // array plus index plus field offset.
            QuabeVex.COBOL.Program.Reference _MF_TEMP = pictureString;
            _MF_LCDATA.pictureBytes = _MF_TEMP.Bytes;
            _MF_LCDATA.pictureOffset = _MF_TEMP.Index;
            _MF_TEMP = outputTimestamp;
            _MF_LCDATA.outputBytes = _MF_TEMP.Bytes;
            _MF_LCDATA.outputOffset = _MF_TEMP.Index;
            _MF_TEMP = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_TEMP.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_TEMP.Index;
            _MF_TEMP = inputSeconds;
            _MF_LCDATA.secondsBytes = _MF_TEMP.Bytes;
            _MF_LCDATA.secondsOffset = _MF_TEMP.Index;
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Refreshes the first 8 working-storage bytes on every call by moving a 7-byte literal
            // into an 8-byte field; first-time setup had loaded them from a different literal.
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 158, _MF_WSBLOCK, 0, 7, ((int)(8)));
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            this._MF_PERFORM_169_1(ref _MF_LCDATA);
            this._MF_PERFORM_169_2(ref _MF_LCDATA);
            // Reached only when no exception occurred, so every normal return yields 0.
            _MF_LCDATA._MF_RETTEMP = 0;
        }
        finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUN_UNIT);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }
    /// <summary>
    /// True when the direction byte is 0, the value _MF_PERFORM_169_2 sets before its conversions.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool IsEbcdicToAscii() {
        return (0 == this.codesetDirection);
    }
    /// <summary>
    /// True when the direction byte is 1, its value after first-time setup.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool IsAsciiToEbcdic() {
        return (1 == this.codesetDirection);
    }
    /// <summary>
    /// Compares the byte one position after the given array index with 232; the byte at the index
    /// itself is not examined.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool NextByteIsYes(byte[] _MF_ADDR, int _MF_ADDO) {
        return (_MF_ADDR[(_MF_ADDO + 1)] == 232);
    }

    /// <summary>
    /// True when parentAsciiFlag is 1; first-time setup sets the flag to 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool ParentIsAscii() {
        return (1 == this.parentAsciiFlag);
    }
    /// <summary>
    /// 0 until first-time setup runs; _MF_CANCEL returns it to 0 so the next call repeats that
    /// setup.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// Working storage of 2056 bytes, created in the constructor and kept across calls, so its
    /// tables and flags carry over from one call to the next.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Shared constant bytes read by offset. Slices of it seed the tables, fill the feedback codes
    /// and supply fragments of the trace lines.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    /// <summary>
    /// Per-call setup. On the first call after construction or cancel, it loads working storage
    /// from literals and zeroes the scalar state. On every call, it fetches three named external
    /// areas and copies the 16-byte lookup table into the fresh local storage.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if ((this._MF_FIRST_TIME_1 == 0)) {
            this._MF_FIRST_TIME_1 = 1;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, _MF_LITBLOCK, 221, 8);
            _MF_WSBLOCK[8] = ((byte)(213));
            // First-time direction is 1, so IsAsciiToEbcdic holds until _MF_PERFORM_169_2 sets the
            // byte to 0.
            this.codesetDirection = ((byte)(1));
            // Zeroes the flag word tested for bits 512 and 1 in _MF_PERFORM_169_2, so tracing
            // starts switched off.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 36, ((byte)(0)), (int)(4));
            // The same 16-byte literal is copied here to working-storage 680 and on every call to
            // local 1313, so _MF_PERFORM_169_11 and _MF_PERFORM_169_12 use identical tables.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 680, _MF_LITBLOCK, 229, 16);
            // The 808 bytes from 1032 to 1839 hold the tables indexed in _MF_PERFORM_169_5:
            // 20-byte entries at 1032, 1172, 1312 and 1552, and 4-byte entries at 1792.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 1032, _MF_LITBLOCK, 245, 808);
            this.copyLength = 0u;
            this.picturePos = 0u;
            this.pictureLength = 0u;
            this.outputPos = 0u;
            this.matchStart = 0u;
            this.matchLength = 0u;
            this.fieldLength = 0u;
            this.tokenCode = 0u;
            this.weekdayIndex = 0u;
            this.tokenFound = ((ushort)(0));
            this.spareFlag1 = ((ushort)(0));
            this.meridiemFlag = ((ushort)(0));
            this.spareFlag2 = ((ushort)(0));
            this.parentAsciiFlag = ((byte)(0));
            this.traceCounter = ((int)(0));
        }

        // Each named external area is looked up again on every call. The first goes into the local
        // struct and the other two into public fields.
        QuabeVex.COBOL.Program.Reference _MF_TEMP = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.leExternal = _MF_TEMP.Bytes;
        _MF_LCDATA.leExternalOffset = _MF_TEMP.Index;
        _MF_TEMP = QuabeVex.COBOL.Program.ExternalData.GetExternalData("PICTURE-TERMS", 66, this);
        this.zx = _MF_TEMP.Bytes;
        this.zy = _MF_TEMP.Index;
        _MF_TEMP = QuabeVex.COBOL.Program.ExternalData.GetExternalData("DELIMITER-TABLE", 257, this);
        this.zz = _MF_TEMP.Bytes;
        this.aaa = _MF_TEMP.Index;
        // Needed on every call because local storage is newly allocated each time;
        // _MF_PERFORM_169_12 reads this table.
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1313, _MF_LITBLOCK, 229, 16);
    }

    /// <summary>
    /// Cached CODESET instances for the three conversion sites in _MF_PERFORM_169_2, one field per
    /// site, each loaded on first use.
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
    /// <summary>
    /// Clears the first-time flag so the next call repeats first-time setup. Working storage
    /// contents and cached instances are left as they are.
    /// </summary>
    public void _MF_CANCEL() {
        if ((0 != this._MF_FIRST_TIME_1)) {
            this._MF_FIRST_TIME_1 = 0;
        }

    }
    /// <summary>
    /// Creates the 2056-byte working storage zero-filled and leaves the first-time flag clear, so
    /// the first call initializes it.
    /// </summary>
    public CEEDATM() {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[2056];
    }
    /// <summary>
    /// Per-call state passed by reference through every step, so a change made in one step is seen
    /// by the next. It holds the split caller references, the local storage block and the counters
    /// used by the rendering helpers.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1 {
        /// <summary>
        /// Array and index of the MF-LE-EXTERNAL area, set on each call.
        /// </summary>
        public byte[] leExternal;

        public int leExternalOffset;

        /// <summary>
        /// Set to null and 0 at the start of each call.
        /// </summary>
        public byte[] reservedLink;

        public int reservedLinkOffset;

        /// <summary>
        /// Picture reference: two length bytes followed by the text.
        /// </summary>
        public byte[] pictureBytes;

        public int pictureOffset;

        /// <summary>
        /// Caller's output reference; formatting writes 80 bytes from outputOffset.
        /// </summary>
        public byte[] outputBytes;

        public int outputOffset;

        /// <summary>
        /// Feedback reference. Its first 12 bytes are read when tracing, and bytes 0..7 are written
        /// when no token is found.
        /// </summary>
        public byte[] _MF_LINK_FC;

        public int _MF_LNKO_FC;

        /// <summary>
        /// Seconds input reference, recorded on each call.
        /// </summary>
        public byte[] secondsBytes;

        public int secondsOffset;

        /// <summary>
        /// Set to 99 and 0 before the first trace line is written.
        /// </summary>
        public uint traceCode;

        public uint traceSeverity;

        public uint workValue1;

        public uint workValue2;

        /// <summary>
        /// Countdown used by both _MF_PERFORM_169_11 and _MF_PERFORM_169_12. Neither calls the
        /// other, and each sets it before its loop.
        /// </summary>
        public uint loopCounter;

        /// <summary>
        /// One-based output position in _MF_PERFORM_169_12; it ends as the output length.
        /// </summary>
        public uint hexPos;

        /// <summary>
        /// Number of input bytes _MF_PERFORM_169_12 renders; _MF_PERFORM_169_10 sets it to 1.
        /// </summary>
        public uint hexCount;

        /// <summary>
        /// Nibbles of the current byte, each 0 to 15.
        /// </summary>
        public byte highNibble;

        public byte lowNibble;

        /// <summary>
        /// Nibbles plus 1, used as one-based subscripts into the 16-byte table.
        /// </summary>
        public byte highDigit;

        public byte lowDigit;

        /// <summary>
        /// traceCounter as saved at the start of the trace block.
        /// </summary>
        public uint savedTraceCounter;

        /// <summary>
        /// Local storage of 2384 bytes. Offset 0 is the line buffer, 1000 the eight rendered
        /// nibbles, 1100 and 1104 the work word and mask, 1108 the two rendered bytes, 1110 and
        /// 1210 the output and input areas of _MF_PERFORM_169_12, 1310..1312 scratch, 1313 the
        /// table, and 2368 the feedback copy.
        /// </summary>
        public byte[] _MF_LCBLOCK;

        /// <summary>
        /// Return value, set to 0 after a normal run.
        /// </summary>
        public int _MF_RETTEMP;
    }

}
