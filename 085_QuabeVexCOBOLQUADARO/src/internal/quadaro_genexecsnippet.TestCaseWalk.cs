/*
 * Builds lines of text in a shared working-storage byte array (_MF_WSBLOCK) by joining literal
 * pieces from _MF_LITBLOCK with trimmed working-storage fields, and calls _MF_PERFORM_1261562_9
 * after each line is assembled. _MF_PERFORM_1261562_13 calls _MF_PERFORM_1261562_20 first and
 * returns true at once when that returns true. Otherwise it calls the file handler
 * _MF_CALLFH_jsnippets_0013431E, writes status and listing lines, and may run
 * _MF_PERFORM_1261562_18. Loop counters such as bbc, bbg and bbh are fields shared across calls,
 * so each loop resets its counter before starting. _MF_PERFORM_1261562_13 also reads the name that
 * _MF_PERFORM_1261562_20 leaves at 2479016.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573
#pragma warning disable CS0162
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using QuabeVex.COBOL.Program;

    public partial class quadaro_genexecsnippet : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Walks entries 1..bbd of a 128-entry table of 17503-byte records at 144712, copying each
        /// into a work record at 127216. An entry is skipped when its type byte and check pass
        /// together with an equal 50-byte key; every other entry gets a block of output lines.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_18(ref QuabeVex.COBOL.QUADARO.@internal.quadaro_genexecsnippet._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // bbc is a shared field, so it is reset here. The loop runs while bbc <= bbd, so a bbd
            // of zero or less runs no passes.
            bbc = 1;
            while (true)
            {
                if (bbc > bbd)
                {
                    break;
                }
                // Converts the counter to a zero-based subscript and throws instead of reading
                // past the table. For example, bbc = 129 gives entry 128, which throws.
                int entry = bbc - 1;
                if (entry >= 128 || entry < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // For entry 2 the copy reads from 144712 + 2 * 17503 = 179718. Only the first
                // 17496 bytes of each 17503-byte record are copied.
                Buffer.BlockCopy(ws, 144712 + entry * 17503, ws, 127216, 17496);
                // Both matching branches are empty, so a match only skips the entry. Type 49 is
                // tested with bcz and type 50 with bda, and both require the 50-byte fields at
                // 135637 and 127381 to be equal.
                if ((ws[127217] == 49)
                            && (bcz(_MF_LCDATA.cca, _MF_LCDATA.ccb)
                                    && (Alphanumeric.CompareAlphaToAlpha(
                                                    ws, 135637,
                                                    ws, 127381, 50)
                                            == 0)))
                {
                }
                else if ((ws[127217] == 50)
                            && (bda(_MF_LCDATA.cca, _MF_LCDATA.ccb)
                                    && (Alphanumeric.CompareAlphaToAlpha(
                                                    ws, 135637,
                                                    ws, 127381, 50)
                                            == 0)))
                {
                }
                else
                {
                    // Computes 1024 + n * 5 * 128, where n is the 3-digit unsigned display number
                    // at 135596, and stores it edited into the 38-byte field at 2458560. For
                    // example, n = 4 gives 1024 + 2560 = 3584.
                    BigDecimal.StoreEdited(BigDecimal.Add(BigDecimal.LoadUInt(1024u), BigDecimal.Multiply(BigDecimal.Multiply(BigDecimal.LoadDisplayU(ws, 135596, 3, 0), BigDecimal.LoadUInt(5u)), BigDecimal.LoadUInt(128u))), ws, 2458560, 38, _MF_LITBLOCK, 294, 4, _MF_LITBLOCK, 298, 38, 0);

                    // dest is the start of the 8150-byte line buffer and pos is the write point.
                    // Variable-length pieces are capped at 8150 - pos.
                    int dest = 2458607;
                    byte[] size = Intrinsic.TrimIBM(ws, 2458560, 38, 3);
                    int pos = 0;
                    Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1517, 7);
                    pos += 7;
                    Alphanumeric.CopyBlock(ws, dest + pos, ws, 127431, 8);
                    pos += 8;
                    Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1524, 7);
                    pos += 7;
                    int length = 8150 - pos;
                    if (size.Length < length)
                    {
                        length = size.Length;
                    }
                    Alphanumeric.CopyBlock(ws, dest + pos, size, 0, length);
                    pos += length;
                    Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1531, 15);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    // The lines from here on use fixed offsets: a literal of length k, then the
                    // 8-byte field at 127431 at offset k, then a literal tail at k + 8.
                    Buffer.BlockCopy(_MF_LITBLOCK, 1546, ws, dest, 8);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 8, 8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 1554, ws, dest + 16, 21);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    Buffer.BlockCopy(_MF_LITBLOCK, 1575, ws, dest, 7);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 7, 8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 1582, ws, dest + 15, 9);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    Buffer.BlockCopy(_MF_LITBLOCK, 1591, ws, dest, 8);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 8, 8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 1599, ws, dest + 16, 17);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    Buffer.BlockCopy(_MF_LITBLOCK, 1616, ws, dest, 6);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 6, 8);
                    // This line ends with the single byte 46 in place of a literal tail.
                    ws[dest + 14] = 46;
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    Buffer.BlockCopy(_MF_LITBLOCK, 1622, ws, dest, 6);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 6, 8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 1628, ws, dest + 14, 21);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    // The 8-byte field at 127431 appears twice in this line, at offsets 12 and 53,
                    // with a 33-byte literal between the two copies.
                    Buffer.BlockCopy(_MF_LITBLOCK, 1649, ws, dest, 12);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 12, 8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 1661, ws, dest + 20, 33);
                    Buffer.BlockCopy(ws, 127431, ws, dest + 53, 8);
                    ws[dest + 61] = 46;
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

                    // Six more fixed lines are written only when the byte at 2385373 is 89. Each
                    // one is a literal moved into the 8150-byte buffer and then passed to
                    // _MF_PERFORM_1261562_9.
                    if (ws[2385373] == 89)
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1694, ws, 2458607, 17, 8150);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1711, ws, 2458607, 43, 8150);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1754, ws, 2458607, 20, 8150);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1774, ws, 2458607, 42, 8150);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1816, ws, 2458607, 35, 8150);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1851, ws, 2458607, 35, 8150);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    }

                    // The loop runs only when the 3-byte count at 135596 differs from the 3-byte
                    // literal at 701. Its upper bound is reloaded from that count on every pass.
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 135596, _MF_LITBLOCK, 701, 3) != 0)
                    {
                        bbg = 1;
                        while (true)
                        {
                            if (bbg > Display.Load32bitU(ws, 135596, 3))
                            {
                                break;
                            }
                            // bbg % 10000000 keeps the value within the 7 digits of the edited
                            // field at 2458552. For example, 12345678 would be stored as 2345678.
                            Edited.Store32bitNumericEdited(bbg % 10000000, ws, 2458552, 7, _MF_LITBLOCK, 369, 2, _MF_LITBLOCK, 298);
                            int variable = bbg - 1;
                            // The name/value table has 25 entries of 361 bytes. Each entry holds a
                            // 255-byte name at 135687 and a 64-byte value 297 bytes later. For
                            // example, bbg = 3 reads the name at 136409 and the value at 136706.
                            if (variable >= 25 || variable < 0)
                            {
                                throw new COBOLSubscriptOverflowException();
                            }
                            byte[] name = Intrinsic.TrimIBM(ws, 135687 + variable * 361, 255, 3);
                            byte[] value = Intrinsic.TrimIBM(ws, 135984 + variable * 361, 64, 3);

                            dest = 2458607;
                            pos = 0;
                            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1886, 11);
                            pos += 11;
                            length = 8150 - pos;
                            if (name.Length < length)
                            {
                                length = name.Length;
                            }
                            Alphanumeric.CopyBlock(ws, dest + pos, name, 0, length);
                            pos += length;
                            // The separator, the value and the closing byte are each added only
                            // while pos is below 8150, so a line that fills the buffer drops them.
                            if (8150 > pos)
                            {
                                Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 43, 1);
                                pos += 1;
                                length = 8150 - pos;
                                if (value.Length < length)
                                {
                                    length = value.Length;
                                }
                                Alphanumeric.CopyBlock(ws, dest + pos, value, 0, length);
                                pos += length;
                                if (8150 > pos)
                                {
                                    Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 216, 1);
                                }
                            }
                            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                            bbg++;
                        }
                    }
                }
                bbc++;
            }
        }

        /// <summary>
        /// Builds a path in the 1024-byte area at 2479016 from a literal, the field at 2394808 up
        /// to its first space, and a suffix, then probes it with CBL_CHECK_FILE_EXIST. If bbx is 0,
        /// it probes a second suffix. If that also gives 0, it builds a command, runs
        /// _MF_PERFORM_1261562_17, sets _MF_RETTEMP and returns true; otherwise it returns false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_20(ref QuabeVex.COBOL.QUADARO.@internal.quadaro_genexecsnippet._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;

            // Counts the bytes before the first 32 (space), scanning at most 128 bytes. If no
            // space is found it returns 128; for example, data starting "AB " gives 2.
            int LengthBeforeSpace(byte[] data, int offset)
            {
                int count = 0;
                do
                {
                    if (32 == data[offset + count])
                    {
                        break;
                    }
                    count++;
                } while (128 > count);
                return count;
            }

            // Blanks 1024 bytes at 2479016. Any later write into this area starts from spaces.
            Alphanumeric.InitBlock(ws, 2479016, (byte)32, 1024);
            int dest = 2479016;
            int pos = 0;
            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1897, 6);
            pos += 6;
            // Only the part of the field before its first space is used, so any text after an
            // embedded space is left out of the path.
            int length = LengthBeforeSpace(ws, 2394808);
            Alphanumeric.CopyBlock(ws, dest + pos, ws, 2394808, length);
            pos += length;
            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1200, 4);
            pos += 4;
            // The one-byte terminator is written only if it still fits within the 1024-byte area.
            if (1024 > pos)
            {
                Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 43, 1);
            }
            // The second reference points at the 16 bytes at offset 4096 of _MF_LCBLOCK, which
            // lies past the 4096-byte command area built below. Whatever name is left at 2479016
            // when this method returns is read again by _MF_PERFORM_1261562_13.
            bbx = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(
                                    new Reference(ws, 2479016, 1024, -1744830464),
                                    new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16,
                                            -1744830464));
            // The second probe rebuilds the same prefix but uses the 12-byte literal at 1204 in
            // place of the 4-byte suffix at 1200.
            if (bbx == 0)
            {
                Alphanumeric.InitBlock(ws, 2479016, (byte)32, 1024);
                pos = 0;
                Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1897, 6);
                pos += 6;
                length = LengthBeforeSpace(ws, 2394808);
                Alphanumeric.CopyBlock(ws, dest + pos, ws, 2394808, length);
                pos += length;
                Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1204, 12);
                pos += 12;
                if (1024 > pos)
                {
                    Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 43, 1);
                }
                bbx = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(
                                        new Reference(ws, 2479016, 1024,
                                                -1744830464),
                                        new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16,
                                                -1744830464));
                if (bbx == 0)
                {
                    // The pieces written here are not length-capped. LengthBeforeSpace returns at
                    // most 128, so pos reaches at most 39+6+128+9+6+128+13+24 = 353, which is
                    // below 4096, and the terminator therefore always fits.
                    byte[] command = _MF_LCDATA._MF_LCBLOCK;
                    pos = 0;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1216, 39);
                    pos += 39;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1897, 6);
                    pos += 6;
                    length = LengthBeforeSpace(ws, 2394808);
                    Alphanumeric.CopyBlock(command, pos, ws, 2394808, length);
                    pos += length;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1255, 9);
                    pos += 9;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1897, 6);
                    pos += 6;
                    length = LengthBeforeSpace(ws, 2394808);
                    Alphanumeric.CopyBlock(command, pos, ws, 2394808, length);
                    pos += length;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1264, 13);
                    pos += 13;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1277, 24);
                    pos += 24;
                    if (4096 > pos)
                    {
                        Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 0, 1);
                    }
                    _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                    // This path is reached only when bbx == 0, so _MF_RETTEMP receives 0.
                    _MF_LCDATA._MF_RETTEMP = bbx;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when _MF_PERFORM_1261562_20 returned true, and does nothing else in that
        /// case. Otherwise it runs the file handler sequence and returns false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_13(ref QuabeVex.COBOL.QUADARO.@internal.quadaro_genexecsnippet._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (!_MF_PERFORM_1261562_20(ref _MF_LCDATA))
            {
                // The two-byte status at 127200 is preset from the literal at 113 and compared
                // against the same literal after the handler call. A different value selects the
                // error-line path.
                Buffer.BlockCopy(_MF_LITBLOCK, 113, ws, 127200, 2);
                // Copies the first 265 bytes of the name left by _MF_PERFORM_1261562_20 to
                // 2485832. It then clears byte 28 of the block at 2486352 and stores the addresses
                // of 2485832 and 63496 at offsets 168 and 160 of that block before the call with
                // code 1.
                Buffer.BlockCopy(ws, 2479016, ws, 2485832, 265);
                ws[(2486352) + (28)] = 0;
                Comp5.Store64bit(
                                    Reference.GetPointer64(ws, 2485832,
                                                0, this),
                                    ws, (2486352) + (168));
                Comp5.Store64bit(
                                    Reference.GetPointer64(ws, 63496, 0,
                                                this),
                                    ws, (2486352) + (160));
                _MF_CALLFH_jsnippets_0013431E(1, ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 127200, _MF_LITBLOCK,
                            113, 2)
                        != 0)
                {
                    byte[] command = _MF_LCDATA._MF_LCBLOCK;
                    // The full 1024-byte name is trimmed and clipped to the 4096 - 27 bytes left
                    // after the prefix.
                    byte[] fileName = Intrinsic.TrimIBM(ws, 2479016, 1024, 2);
                    int pos = 0;
                    Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1903, 27);
                    pos += 27;
                    int length = 4096 - pos;
                    if (fileName.Length < length)
                    {
                        length = fileName.Length;
                    }
                    Alphanumeric.CopyBlock(command, pos, fileName, 0, length);
                    pos += length;
                    if (4096 > pos)
                    {
                        Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 0, 1);
                    }
                    _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                }
                else
                {
                    if (bcr(_MF_LCDATA.cca, _MF_LCDATA.ccb))
                    {
                        byte[] command = _MF_LCDATA._MF_LCBLOCK;
                        byte[] fileName = Intrinsic.TrimIBM(ws, 2479016, 1024, 2);
                        int pos = 0;
                        Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 1930, 31);
                        pos += 31;
                        int length = 4096 - pos;
                        if (fileName.Length < length)
                        {
                            length = fileName.Length;
                        }
                        Alphanumeric.CopyBlock(command, pos, fileName, 0, length);
                        pos += length;
                        if (4096 > pos)
                        {
                            Alphanumeric.CopyBlock(command, pos, _MF_LITBLOCK, 0, 1);
                        }
                        _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                    }

                    // This buffer starts at 2458600, 7 bytes before the one used in
                    // _MF_PERFORM_1261562_18, and both end at the same byte: 2458600 + 8157 =
                    // 2458607 + 8150.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1961, ws, 2458600,
                                    25, 8157);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    if (bcy(_MF_LCDATA.cca, _MF_LCDATA.ccb))
                    {
                        _MF_PERFORM_1261562_18(ref _MF_LCDATA);
                    }

                    if (bcx(_MF_LCDATA.cca, _MF_LCDATA.ccb))
                    {
                        bbi = 0;
                        bbh = 1;
                        while (true)
                        {
                            if (bbh > bbe)
                            {
                                break;
                            }
                            // Lists entries 1..bbe of a 25-entry table of 361-byte records at
                            // 2385640. A subscript outside 0..24 throws.
                            int variable = bbh - 1;
                            if (variable >= 25 || variable < 0)
                            {
                                throw new COBOLSubscriptOverflowException();
                            }
                            byte[] name = Intrinsic.TrimIBM(ws, 2385640 + variable * 361, 255, 3);
                            int dest = 2458600;
                            int pos = 0;
                            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 1986, 17);
                            pos += 17;
                            int length = 8157 - pos;
                            if (name.Length < length)
                            {
                                length = name.Length;
                            }
                            Alphanumeric.CopyBlock(ws, dest + pos, name, 0, length);
                            pos += length;
                            // The 27-byte tail needs no room check, because pos is at most 17 +
                            // 255 = 272.
                            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 2003, 27);
                            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                            bbh++;
                        }
                    }

                    // The call with code 128 runs only on the path where the status still matched
                    // the preset value after the call with code 1.
                    _MF_CALLFH_jsnippets_0013431E(128, ref _MF_LCDATA);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes two lines that both name the trimmed 255-byte field at 2385384. The first is a
        /// 32-byte literal, the name, a 13-byte literal and the 8-byte field at 127431. The second
        /// is a 41-byte literal and the name, followed by one closing byte if room remains.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_32(ref QuabeVex.COBOL.QUADARO.@internal.quadaro_genexecsnippet._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int dest = 2458600;
            byte[] name = Intrinsic.TrimIBM(ws, 2385384, 255, 2);
            int pos = 0;
            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 2030, 32);
            pos += 32;
            int length = 8157 - pos;
            if (name.Length < length)
            {
                length = name.Length;
            }
            Alphanumeric.CopyBlock(ws, dest + pos, name, 0, length);
            pos += length;
            // These pieces need no room check, because 32 + 255 + 13 + 8 = 308 is well under 8157.
            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 2062, 13);
            pos += 13;
            Alphanumeric.CopyBlock(ws, dest + pos, ws, 127431, 8);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);

            name = Intrinsic.TrimIBM(ws, 2385384, 255, 2);
            pos = 0;
            Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 2075, 41);
            pos += 41;
            length = 8157 - pos;
            if (name.Length < length)
            {
                length = name.Length;
            }
            Alphanumeric.CopyBlock(ws, dest + pos, name, 0, length);
            pos += length;
            if (8157 > pos)
            {
                Alphanumeric.CopyBlock(ws, dest + pos, _MF_LITBLOCK, 673, 1);
            }
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
        }
    }
}

#pragma warning restore CS1591
#pragma warning restore CS1573
#pragma warning restore CS0162
