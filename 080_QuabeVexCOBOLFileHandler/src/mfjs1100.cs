/*
 * Merges a stream of fixed-layout records by adding the numeric fields of each incoming record
 * into an accumulated record, one call per record. The entry method age binds the caller's control
 * block, record buffers and flags into an _MF_LCTYPE_1 value and runs _MF_PERFORM_346_4, which
 * decides whether to start, extend, emit or split the accumulation. It then copies the flags back.
 * _MF_PERFORM_346_0 walks the control block's field table and adds each field according to its
 * type code, using the 584-byte working storage as scratch; _MF_PERFORM_346_1 and
 * _MF_PERFORM_346_2 are its sign helpers. The instance fields holding and overflowed carry state
 * from one call to the next, so one instance has to see a stream's records in order. When a sum no
 * longer fits its field, the incoming record is set aside and the total as it stood before that
 * record is emitted instead.
 */
namespace QuabeVex.COBOL.FileHandler
{

    [QuabeVex.COBOL.Info.CallableAttribute]
    [QuabeVex.COBOL.Info.SettingsAttribute(16387, 7172, 0), QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class mfjs1100 : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// overflowed becomes 1 when a field sum does not fit. It stops the field loop in
        /// _MF_PERFORM_346_0 and makes _MF_PERFORM_346_4 emit the saved total and restart from the
        /// set-aside record. J_00002442 is the 1-based column where a field starts once it is
        /// right-aligned in a scratch buffer. L_000024C2 walks those columns, and X_00002502 is the
        /// column of the sign byte for display fields.
        /// </summary>
        private byte overflowed; private uint I_00002402; private uint J_00002442; private uint K_00002482; private uint L_000024C2; private uint X_00002502;
        /// <summary>
        /// holding persists across calls and is 1 while an accumulated record sits in sumRecord.
        /// resultNegative keeps the sign of a whole binary sum for the fit check. returnCode is
        /// what age returns: the overflow paths set it to 12852, and _MF_INITDAT_0000015A sets it
        /// back to zero.
        /// </summary>
        private byte fieldType; private byte holding; private byte resultNegative; private uint fieldIndex; internal int returnCode;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Normalizes the 31-byte display number at 544. Its digits from column J to 31 become
        /// ASCII '0'..'9', and a negative sign, read from the byte at column X, is moved to the
        /// last byte as +64. In EBCDIC mode a zone of 0xF0 is positive and a zone with bit 0x10 set
        /// is negative. With overpunchSign, '{' and 'A'..'I' are positive and '}' and 'J'..'R' are
        /// negative; otherwise an ASCII zone of 0x70 marks negative.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf_ws = _MF_WSBLOCK;
            // X is 31 for a trailing sign or J for a leading sign, as set by the caller before the
            // call.
            int signPosition = 544 + ((int)(X_00002502) - 1);
            // 575 starts at 0 (positive) and becomes 1 only when a negative sign is recognized;
            // 576 keeps just the sign byte's zone nibble.
            mf_ws[575] = (byte)(0);
            mf_ws[576] = (byte)(240);
            mf_ws[576] = (byte)((uint)mf_ws[576] & (uint)mf_ws[signPosition]);
            if (0 != _MF_LCDATA.ebcdic)
            {
                if (mf_ws[576] == 240)
                {
                    mf_ws[575] = (byte)(0);
                }
                else
                {
                    // Bit 0x10 tells a negative zone such as 0xD0 apart from 0xC0, which leaves
                    // the flag at 0.
                    mf_ws[576] = (byte)(16);
                    mf_ws[576] = (byte)((uint)mf_ws[576] & (uint)mf_ws[signPosition]);
                    if (mf_ws[576] == 16)
                    {
                        mf_ws[575] = (byte)(1);
                    }
                }
            }
            else if (0 != _MF_LCDATA.overpunchSign)
            {
                byte signByte = mf_ws[signPosition];
                if (signByte == 123)
                {
                    mf_ws[575] = (byte)(0);
                    // '{' is a positive zero and is turned back into '0'.
                    mf_ws[signPosition] = (byte)(48);
                }
                else if (signByte == 125)
                {
                    mf_ws[575] = (byte)(1);
                    // '}' becomes 112 so that the zone masking below yields '0' for it.
                    mf_ws[signPosition] = (byte)(112);
                }
                else if (signByte > 73)
                {
                    mf_ws[575] = (byte)(1);
                    // Example: 'K' (75) is negative and becomes 75 - 25 = 50, which is '2'.
                    mf_ws[signPosition] = (byte)(mf_ws[signPosition] - 25);
                }
                else if (signByte > 64)
                {
                    mf_ws[575] = (byte)(0);
                    // Example: 'C' (67) is positive and becomes 67 - 16 = 51, which is '3'.
                    mf_ws[signPosition] = (byte)(mf_ws[signPosition] - 16);
                }
            }
            else if (mf_ws[576] == 112)
            {
                mf_ws[575] = (byte)(1);
            }
            // Masking with 15 and adding 48 turns every column into a plain ASCII digit, for
            // example EBCDIC 0xF5 or ASCII 'u' (117) into '5'.
            mf_ws[576] = (byte)(15);
            L_000024C2 = J_00002442;
            while (L_000024C2 <= 31u)
            {
                int position = 544 + ((int)(L_000024C2) - 1);
                mf_ws[position] = (byte)((uint)mf_ws[position] & (uint)mf_ws[576]);
                mf_ws[position] = (byte)(mf_ws[position] + 48);
                L_000024C2 = L_000024C2 + 1;
            }
            if (mf_ws[575] != 0)
            {
                // Byte 574 is column 31. Adding 64 turns, for example, '5' (53) into 'u' (117),
                // the trailing negative form that LoadDisplayTI reads in the caller.
                unchecked { mf_ws[544 + 30] = (byte)(mf_ws[544 + 30] + 64); }
            }
        }

        /// <summary>
        /// Sets byte 575 to 128 when the high bit of byte 512 is set and to 0 otherwise. Callers
        /// copy a field's first byte into 512 to learn whether a two's-complement value is
        /// negative.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf_ws = _MF_WSBLOCK;
            mf_ws[575] = (byte)(128);
            mf_ws[575] = (byte)((uint)mf_ws[575] & (uint)mf_ws[512]);
        }

        /// <summary>
        /// Adds each field of the incoming record into sumRecord, driven by the control block: a
        /// 32-bit count at offset 0, a default type at 4, flags at 5..7, then one entry per field.
        /// Before any addition, sumRecord is copied to savedRecord so the total from before this
        /// record can still be emitted if a sum overflows. Types: 224 signed binary, 160 unsigned
        /// binary, 225 packed decimal, 192/194 display, 228 float. Any other type is skipped.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf_ws = _MF_WSBLOCK;
            System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset, (System.Array)_MF_LCDATA.savedRecord, _MF_LCDATA.savedOffset, (int)(_MF_LCDATA.recordLength));
            fieldIndex = (uint)(1);
            // The loop ends after the counted fields, or at once when a field overflows. Fields
            // before the overflowing one are already written into sumRecord, while savedRecord
            // still holds the earlier total.
            while (fieldIndex <= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.control, _MF_LCDATA.controlOffset, 4) && 1 != overflowed)
            {
                // Entries are 12 bytes apart. Field 1 reads its 1-based start at controlOffset+8,
                // its length at +12 and its type at +16; field 2 reads +20, +24 and +28.
                int entryOffset = _MF_LCDATA.controlOffset + ((int)(fieldIndex) - 1) * 12;
                fieldType = _MF_LCDATA.control[entryOffset + 16];
                // Type 3 means the field uses the default type at control offset 4.
                if (3 == fieldType)
                {
                    fieldType = _MF_LCDATA.control[_MF_LCDATA.controlOffset + 4];
                }
                I_00002402 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.control, entryOffset + 8, 4);
                K_00002482 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.control, entryOffset + 12, 4);
                // The entry's start is 1-based, so it is converted to a 0-based offset into both
                // records.
                int fieldOffset = (int)(I_00002402) - 1;
                int fieldLength = (int)(K_00002482);
                byte type = fieldType;
                // Signed binary of up to 8 bytes. Both values are sign-extended into 8-byte
                // big-endian buffers at 513 and 521 and added as a long. J = 9 - K, so K=2 gives
                // J=7 and the field occupies bytes 519..520 and 527..528.
                if (type == 224)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 513, _MF_LITBLOCK, 0, 8);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 521, _MF_LITBLOCK, 0, 8);
                    mf_ws[512] = (byte)(32);
                    J_00002442 = (uint)(9) - K_00002482;
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 512, 1);
                    // If the input field's first byte has its high bit set, the buffer is filled
                    // with 0xFF so the right-aligned value keeps its negative sign.
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    if (mf_ws[575] == 128)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mf_ws, 513, (byte)255, 8);
                    }
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 513 + (int)(J_00002442) - 1, fieldLength);
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 512, 1);
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    if (mf_ws[575] == 128)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mf_ws, 521, (byte)255, 8);
                    }
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 521 + (int)(J_00002442) - 1, fieldLength);
                    // Decodes big-endian: the first byte is signed and the rest unsigned, so FF FF
                    // FF FF FF FF FF FE gives -2.
                    long sumValue = (sbyte)(mf_ws[521]);
                    for (int position = 522; position <= 528; position++)
                    {
                        sumValue = (sumValue << 8) + mf_ws[position];
                    }
                    long inputValue = (sbyte)(mf_ws[513]);
                    for (int position = 514; position <= 520; position++)
                    {
                        inputValue = (inputValue << 8) + mf_ws[position];
                    }
                    long total = sumValue + inputValue;
                    // The total is written back big-endian, with the lowest byte going to 528.
                    for (int position = 528; position >= 521; position--)
                    {
                        mf_ws[position] = (byte)(total);
                        total >>= 8;
                    }
                    System.Buffer.BlockCopy((System.Array)mf_ws, 521, (System.Array)mf_ws, 512, 1);
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    if (mf_ws[575] == 128)
                    {
                        resultNegative = (byte)(1);
                    }
                    else
                    {
                        resultNegative = (byte)(0);
                    }
                    System.Buffer.BlockCopy((System.Array)mf_ws, 521 + (int)(J_00002442) - 1, (System.Array)mf_ws, 512, 1);
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    // The sum fits when the sign of the whole result matches the sign bit of its
                    // low K bytes. Example: K=2, 32767 (7F FF) plus 1 gives ...00 80 00. The
                    // result is positive but 0x80 reads as negative, so the sum does not fit.
                    if (0 == resultNegative && mf_ws[575] != 128 || 1 == resultNegative && mf_ws[575] == 128)
                    {
                        System.Buffer.BlockCopy((System.Array)mf_ws, 521 + (int)(J_00002442) - 1, (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, fieldLength);
                    }
                    else if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 7] == 16)
                    {
                        returnCode = 12852;
                        _MF_LCDATA.status = (byte)(2);
                    }
                    else
                    {
                        _MF_LCDATA.writeFlag = (byte)(1);
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (System.Array)_MF_LCDATA.overflowRecord, _MF_LCDATA.overflowOffset, (int)(_MF_LCDATA.recordLength));
                        _MF_LCDATA.heldLength = _MF_LCDATA.recordLength;
                        holding = (byte)(1);
                        overflowed = (byte)(1);
                        _MF_LCDATA.status = (byte)(1);
                    }
                }
                else if (type == 160)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 513, _MF_LITBLOCK, 8, 9);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 522, _MF_LITBLOCK, 8, 9);
                    J_00002442 = (uint)(9) - K_00002482;
                    // Offset 513 + J is column J+1 of the 9-byte buffer; for example, K=4 gives
                    // J=5 and fills bytes 518..521.
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 513 + (int)(J_00002442), fieldLength);
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 522 + (int)(J_00002442), fieldLength);
                    QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Add(QuabeVex.COBOL.Program.BigDecimal.LoadCompXU(mf_ws, 522, 9, 0), QuabeVex.COBOL.Program.BigDecimal.LoadCompXU(mf_ws, 513, 9, 0)), mf_ws, 522, 9, 0, 0);
                    if (mf_ws[522 + (int)(J_00002442) - 1] == 0)
                    {
                        System.Buffer.BlockCopy((System.Array)mf_ws, 522 + (int)(J_00002442), (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, fieldLength);
                    }
                    else if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 7] == 16)
                    {
                        returnCode = 12852;
                        _MF_LCDATA.status = (byte)(2);
                    }
                    else
                    {
                        _MF_LCDATA.writeFlag = (byte)(1);
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (System.Array)_MF_LCDATA.overflowRecord, _MF_LCDATA.overflowOffset, (int)(_MF_LCDATA.recordLength));
                        _MF_LCDATA.heldLength = _MF_LCDATA.recordLength;
                        holding = (byte)(1);
                        overflowed = (byte)(1);
                        _MF_LCDATA.status = (byte)(1);
                    }
                }
                else if (type == 225)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 513, _MF_LITBLOCK, 17, 19);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 532, _MF_LITBLOCK, 17, 19);
                    J_00002442 = (uint)(19) - K_00002482;
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 513 + (int)(J_00002442), fieldLength);
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 532 + (int)(J_00002442), fieldLength);
                    QuabeVex.COBOL.Program.BigDecimal.StoreComp3S(QuabeVex.COBOL.Program.BigDecimal.Add(QuabeVex.COBOL.Program.BigDecimal.LoadComp3S(mf_ws, 532, 36, 0), QuabeVex.COBOL.Program.BigDecimal.LoadComp3S(mf_ws, 513, 36, 0)), mf_ws, 532, 36, 0);
                    if (mf_ws[532 + (int)(J_00002442) - 1] == 0)
                    {
                        System.Buffer.BlockCopy((System.Array)mf_ws, 532 + (int)(J_00002442), (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, fieldLength);
                    }
                    else if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 7] == 16)
                    {
                        returnCode = 12852;
                        _MF_LCDATA.status = (byte)(2);
                    }
                    else
                    {
                        _MF_LCDATA.writeFlag = (byte)(1);
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (System.Array)_MF_LCDATA.overflowRecord, _MF_LCDATA.overflowOffset, (int)(_MF_LCDATA.recordLength));
                        _MF_LCDATA.heldLength = _MF_LCDATA.recordLength;
                        holding = (byte)(1);
                        overflowed = (byte)(1);
                        _MF_LCDATA.status = (byte)(1);
                    }
                }
                else if (type == 192 || type == 194)
                {
                    J_00002442 = (uint)(32) - K_00002482;
                    if (192 == fieldType)
                    {
                        X_00002502 = (uint)(31);
                    }
                    else
                    {
                        X_00002502 = J_00002442;
                    }
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(mf_ws, 544, _MF_LITBLOCK, 36, 31);
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 544 + (int)(J_00002442) - 1, fieldLength);
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                    // Moving the normalized input to 513 frees 544 for the sum field, which
                    // overwrites the same columns J..31.
                    System.Buffer.BlockCopy((System.Array)mf_ws, 544, (System.Array)mf_ws, 513, 31);
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 544 + (int)(J_00002442) - 1, fieldLength);
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                    // With K=31 (J=1) there are no spare leading columns, so the library size
                    // check is used instead. On a size error the buffer keeps the old sum and
                    // returnCode becomes 12852, while status and the hold state are left as they
                    // are.
                    if (J_00002442 == 1)
                    {
                        int sizeError = 0;
                        QuabeVex.COBOL.Program.BigDecimal total = QuabeVex.COBOL.Program.BigDecimal.Add(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayTI(mf_ws, 544, 31, 0), QuabeVex.COBOL.Program.BigDecimal.LoadDisplayTI(mf_ws, 513, 31, 0));
                        int storeError;
                        if (!QuabeVex.COBOL.Program.BigDecimal.CheckSizeError(total, 31, 0))
                        {
                            QuabeVex.COBOL.Program.BigDecimal.StoreDisplayTI(total, mf_ws, 544, 31, 0);
                            storeError = 0;
                        }
                        else
                        {
                            storeError = 1;
                        }
                        sizeError = storeError | sizeError;
                        if (sizeError != 0)
                        {
                            returnCode = 12852;
                        }
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.BigDecimal.StoreDisplayTI(QuabeVex.COBOL.Program.BigDecimal.Add(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayTI(mf_ws, 544, 31, 0), QuabeVex.COBOL.Program.BigDecimal.LoadDisplayTI(mf_ws, 513, 31, 0)), mf_ws, 544, 31, 0);
                        // Any byte in columns 1..J-1 that differs from the one-byte literal at
                        // offset 67 of the literal block means the sum needed more than K digits.
                        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(mf_ws, 544, _MF_LITBLOCK, 67, (int)(J_00002442 - 1), 1) != 0)
                        {
                            if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 7] == 16)
                            {
                                returnCode = 12852;
                                _MF_LCDATA.status = (byte)(2);
                            }
                            else
                            {
                                _MF_LCDATA.writeFlag = (byte)(1);
                                System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (System.Array)_MF_LCDATA.overflowRecord, _MF_LCDATA.overflowOffset, (int)(_MF_LCDATA.recordLength));
                                _MF_LCDATA.heldLength = _MF_LCDATA.recordLength;
                                holding = (byte)(1);
                                overflowed = (byte)(1);
                                // Subtracting the input again brings the buffer back to the old
                                // sum, so the copy at the end of this branch writes the unchanged
                                // total into sumRecord.
                                QuabeVex.COBOL.Program.BigDecimal.StoreDisplayTI(QuabeVex.COBOL.Program.BigDecimal.Subtract(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayTI(mf_ws, 544, 31, 0), QuabeVex.COBOL.Program.BigDecimal.LoadDisplayTI(mf_ws, 513, 31, 0)), mf_ws, 544, 31, 0);
                                _MF_LCDATA.status = (byte)(1);
                            }
                        }
                    }
                    // Re-encodes the sign at column X. With overpunchSign, 'q'..'y' minus 39
                    // become 'J'..'R' and 'p' becomes '}'. Unless control offset 6 is nonzero,
                    // '1'..'9' plus 16 become 'A'..'I' and '0' becomes '{'. Example: -3 ends in
                    // 's' (115), giving 76, 'L'.
                    int signPosition = 544 + ((int)(X_00002502) - 1);
                    if (0 != _MF_LCDATA.overpunchSign)
                    {
                        byte signByte = mf_ws[signPosition];
                        if (signByte > 112)
                        {
                            mf_ws[signPosition] = (byte)(mf_ws[signPosition] - 39);
                        }
                        else if (signByte == 112)
                        {
                            mf_ws[signPosition] = (byte)(125);
                        }
                        else if (signByte > 48)
                        {
                            if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 6] == 0)
                            {
                                mf_ws[signPosition] = (byte)(mf_ws[signPosition] + 16);
                            }
                        }
                        else if (signByte == 48 && _MF_LCDATA.control[_MF_LCDATA.controlOffset + 6] == 0)
                        {
                            mf_ws[signPosition] = (byte)(123);
                        }
                    }
                    // For EBCDIC, every digit column gets zone 0xF0. If the last byte carried the
                    // ASCII negative zone 0x70, the sign byte is masked with 0xDF; for example,
                    // 's' (0x73) becomes 0xF3 and then 0xD3.
                    if (0 != _MF_LCDATA.ebcdic)
                    {
                        mf_ws[575] = (byte)(240);
                        mf_ws[575] = (byte)((uint)mf_ws[575] & (uint)mf_ws[544 + 30]);
                        mf_ws[576] = (byte)(240);
                        L_000024C2 = J_00002442;
                        while (L_000024C2 <= 31u)
                        {
                            int position = 544 + ((int)(L_000024C2) - 1);
                            mf_ws[position] = (byte)((uint)mf_ws[position] | (uint)mf_ws[576]);
                            L_000024C2 = L_000024C2 + 1;
                        }
                        mf_ws[576] = (byte)(255);
                        if (mf_ws[575] == 112)
                        {
                            mf_ws[576] = (byte)(223);
                        }
                        mf_ws[signPosition] = (byte)((uint)mf_ws[signPosition] & (uint)mf_ws[576]);
                    }
                    // Runs on every path of this branch and writes columns J..31 back into the
                    // field.
                    System.Buffer.BlockCopy((System.Array)mf_ws, 544 + (int)(J_00002442) - 1, (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, fieldLength);
                }
                else if (type == 228)
                {
                    uint floatLength = K_00002482;
                    if (floatLength == (uint)4)
                    {
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 513, 4);
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 517, 4);
                        // The float sum is computed in double and narrowed to float before it is
                        // stored.
                        QuabeVex.COBOL.Program.BigDecimal.StoreSingle((float)((double)QuabeVex.COBOL.Program.BigDecimal.LoadSingle(mf_ws, 517) + (double)QuabeVex.COBOL.Program.BigDecimal.LoadSingle(mf_ws, 513)), mf_ws, 517);
                        System.Buffer.BlockCopy((System.Array)mf_ws, 517, (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, 4);
                    }
                    else if (floatLength == (uint)8)
                    {
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset + fieldOffset, (System.Array)mf_ws, 513, 8);
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, (System.Array)mf_ws, 521, 8);
                        QuabeVex.COBOL.Program.BigDecimal.StoreDouble((double)(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(mf_ws, 521) + QuabeVex.COBOL.Program.BigDecimal.LoadDouble(mf_ws, 513)), mf_ws, 521);
                        System.Buffer.BlockCopy((System.Array)mf_ws, 521, (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset + fieldOffset, 8);
                    }
                }
                fieldIndex = fieldIndex + 1;
            }
        }

        /// <summary>
        /// Handles one record against the held accumulation. releaseHeld first hands the current
        /// sumRecord out as a ready record. If nothing is held and finalCall is set, the input
        /// becomes the new accumulation. If a record is held, the input is summed in unless control
        /// offset 5 is nonzero. With finalCall set and no overflow, the write is suppressed and
        /// holding continues; otherwise the hold ends and the total goes out. The method returns
        /// true on every path.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (1 == _MF_LCDATA.releaseHeld)
            {
                _MF_LCDATA.recordLength = _MF_LCDATA.heldLength;
                System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset, (System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (int)(_MF_LCDATA.recordLength));
                _MF_LCDATA.recordReady = (byte)(1);
            }
            if (0 == holding)
            {
                if (0 != _MF_LCDATA.finalCall)
                {
                    // A nonzero control offset 5 keeps writeFlag as the caller passed it; zero
                    // suppresses the write of this first record.
                    if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 5] == 0)
                    {
                        _MF_LCDATA.writeFlag = (byte)(0);
                    }
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset, (int)(_MF_LCDATA.recordLength));
                    _MF_LCDATA.heldLength = _MF_LCDATA.recordLength;
                    holding = (byte)(1);
                }
            }
            else
            {
                // Control offset 5 nonzero skips the field additions, so sumRecord keeps the first
                // held record.
                if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 5] == 0)
                {
                    _MF_PERFORM_346_0(ref _MF_LCDATA);
                }
                // More records follow the held one, so nothing is written yet and the accumulation
                // stays held.
                if (0 != _MF_LCDATA.finalCall && 0 == overflowed)
                {
                    _MF_LCDATA.writeFlag = (byte)(0);
                }
                else
                {
                    _MF_LCDATA.recordLength = _MF_LCDATA.heldLength;
                    holding = (byte)(0);
                    // After an overflow, the pre-overflow total in savedRecord goes out in
                    // inputRecord, and the set-aside record in overflowRecord becomes the new
                    // accumulation. If finalCall is clear, releaseHeld makes the next call emit
                    // that accumulation on its own; otherwise holding stays 1 and adding
                    // continues.
                    if (1 == overflowed)
                    {
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.savedRecord, _MF_LCDATA.savedOffset, (System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (int)(_MF_LCDATA.recordLength));
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.overflowRecord, _MF_LCDATA.overflowOffset, (System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset, (int)(_MF_LCDATA.recordLength));
                        _MF_LCDATA.recordReady = (byte)(1);
                        overflowed = (byte)(0);
                        if (0 == _MF_LCDATA.finalCall)
                        {
                            _MF_LCDATA.releaseHeld = (byte)(1);
                        }
                        else
                        {
                            holding = (byte)(1);
                        }
                    }
                    else if (_MF_LCDATA.control[_MF_LCDATA.controlOffset + 5] == 0)
                    {
                        // Without an overflow, the finished total is copied into inputRecord for
                        // the caller to write.
                        System.Buffer.BlockCopy((System.Array)_MF_LCDATA.sumRecord, _MF_LCDATA.sumOffset, (System.Array)_MF_LCDATA.inputRecord, _MF_LCDATA.inputOffset, (int)(_MF_LCDATA.recordLength));
                    }
                    else
                    {
                        _MF_LCDATA.writeFlag = (byte)(0);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Per-call view of age's arguments. Each record buffer is an array plus a start index, and
        /// the byte and uint fields are copied in from, and back out to, age's by-ref parameters.
        /// recordLength and heldLength are the byte counts used for whole-record copies.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] control; public int controlOffset; public byte[] inputRecord;
            public int inputOffset; public byte[] sumRecord; public int sumOffset;
            public byte[] overflowRecord; public int overflowOffset; public byte[] savedRecord;
            public int savedOffset; public byte writeFlag; public byte recordReady;
            public byte status; public uint recordLength; public uint heldLength;
            public byte ebcdic; public byte finalCall; public byte releaseHeld;
            public byte overpunchSign;
        }

        /// <summary>
        /// Entry point called once per record. Parameters in order: control block, input record,
        /// accumulated record, overflow record, saved record, then writeFlag, recordReady, status,
        /// recordLength, heldLength, ebcdic, finalCall, releaseHeld and overpunchSign. ProgramExit
        /// runs even if the work throws, but the by-ref values are written back only on a normal
        /// return. The result is the returnCode field.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute]
        public int age(QuabeVex.COBOL.Program.Reference @as, QuabeVex.COBOL.Program.Reference by, QuabeVex.COBOL.Program.Reference @do, QuabeVex.COBOL.Program.Reference @if, QuabeVex.COBOL.Program.Reference @in, ref byte @is, ref byte on, ref byte @or, ref uint @add, ref uint @and, ref byte ber, ref byte bes, ref byte bet, ref byte beu)
        {
            _MF_LCTYPE_1 localData = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnit = null;
            try
            {
                runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // First-call initialization has to come before any use of working storage or the
                // state fields.
                _MF_INITDAT_0000015A(ref localData);
                QuabeVex.COBOL.Program.Reference reference = @as;
                localData.control = reference.Bytes;
                localData.controlOffset = reference.Index;
                reference = by;
                localData.inputRecord = reference.Bytes;
                localData.inputOffset = reference.Index;
                reference = @do;
                localData.sumRecord = reference.Bytes;
                localData.sumOffset = reference.Index;
                reference = @if;
                localData.overflowRecord = reference.Bytes;
                localData.overflowOffset = reference.Index;
                reference = @in;
                localData.savedRecord = reference.Bytes;
                localData.savedOffset = reference.Index;
                localData.writeFlag = @is;
                localData.recordReady = on;
                localData.status = @or;
                localData.recordLength = @add;
                localData.heldLength = @and;
                localData.ebcdic = ber;
                localData.finalCall = bes;
                localData.releaseHeld = bet;
                localData.overpunchSign = beu;
                _MF_PERFORM_346_4(ref localData);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
            }
            @is = localData.writeFlag;
            on = localData.recordReady;
            @or = localData.status;
            @add = localData.recordLength;
            @and = localData.heldLength;
            ber = localData.ebcdic;
            bes = localData.finalCall;
            bet = localData.releaseHeld;
            beu = localData.overpunchSign;
            return returnCode;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValueOne(byte value)
        {
            return 1 == value;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValueTwo(byte value)
        {
            return 2 == value;
        }

        /// <summary>
        /// Does its work only while _MF_FIRST_TIME_1 is 0: it fills working storage with spaces and
        /// zeroes all state, holding and overflowed included, so any accumulation in progress is
        /// forgotten.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf_ws = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mf_ws, 0, (byte)32, 584);
                overflowed = (byte)(0);
                I_00002402 = 0;
                J_00002442 = 0;
                K_00002482 = 0;
                L_000024C2 = 0;
                X_00002502 = 0;
                fieldType = (byte)(0);
                holding = (byte)(0);
                resultNegative = (byte)(0);
                fieldIndex = 0;
                returnCode = (int)(0);
            }
        }

        /// <summary>
        /// Clearing the first-time flag makes the next age call reinitialize working storage and
        /// state; the caller's buffers are not touched.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates the 584-byte working storage; it is filled on the first age call, not here.
        /// </summary>
        public mfjs1100()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[584];
        }
    }
}
