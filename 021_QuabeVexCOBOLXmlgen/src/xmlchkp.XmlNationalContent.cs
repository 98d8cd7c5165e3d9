/*
 * Builds output in national (two-byte) characters in the linked target buffer. It appends literals
 * from the literal block and converted source bytes. The number of characters written so far is a
 * 32-bit counter at offset 0 of _MF_TLBLOCK. Every append writes at byte offset twice that counter
 * past _MF_LNKO_NATTGT and then advances the counter by the characters written, so each write
 * depends on the previous one having updated it. _MF_PERFORM_169692_36 tallies matching characters
 * into counts at _MF_LCBLOCK offsets 3012 and 3016; _MF_PERFORM_169692_31 copies the alphanumeric
 * field through a table (_MF_PERFORM_169692_41) or with per-byte replacements;
 * _MF_PERFORM_169692_35 appends an opening sequence. All share the ref _MF_LCTYPE_1 data,
 * including the loop fields TEMP_0002A926 and RARY_0002A989 that each loop overwrites.
 */
namespace QuabeVex.COBOL.Xmlgen
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;
    
    public partial class xmlchkp : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Scans bv national characters of the field at bc/bd, starting at the one-based position
        /// stored at _MF_LCBLOCK offset 3008. Each character is checked against the literals at
        /// _MF_LITBLOCK offsets 76, 15, 17, 78 and 80. A match adds 1 to the count at 3012 and 4, 3
        /// or 5 to the total at 3016. A character matching none of them whose value is below 32
        /// hands control to _MF_PERFORM_169692_43 and ends the scan.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_169692_36(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // The bound is start plus bv, one past the last position, because the loop stops on
            // equality; start 3 and bv 4 visit positions 3 to 6, and bv 0 reads nothing.
            _MF_LCDATA.RARY_0002A989 = (_MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4));
            _MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
            while (true)
            {
                if (_MF_LCDATA.TEMP_0002A926 == _MF_LCDATA.RARY_0002A989)
                {
                    break;
                }
                
                byte[] sourceBuffer = _MF_LCDATA.bc;
                int sourceOffset = _MF_LCDATA.bd;
                // Positions are one-based and each national character is two bytes, so position 3
                // reads the two bytes starting 4 bytes after bd.
                uint charIndex = (_MF_LCDATA.TEMP_0002A926 - 1u);
                int byteOffset = ((int)(charIndex + charIndex));
                // The character is copied into the two-byte scratch area at offset 3184 so every
                // comparison below reads the same copy.
                National.MoveNatToNat(sourceBuffer, (sourceOffset + byteOffset), _MF_LCDATA._MF_LCBLOCK, 3184, 2, 2, true);
                if ((National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 76, 2, 2, true) == 0))
                {
                    // Neither 3012 nor 3016 is cleared in this method, so their totals add onto
                    // whatever values they held before the scan.
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 4)), _MF_LCDATA._MF_LCBLOCK, 3016);
                }
                else
                {
                    if (((National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 15, 2, 2, true) == 0) 
                                || (National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 17, 2, 2, true) == 0)))
                    {
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 3)), _MF_LCDATA._MF_LCBLOCK, 3016);
                    }
                    else
                    {
                        if (((National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 78, 2, 2, true) == 0) 
                                    || (National.CompareNatToNat(_MF_LCDATA._MF_LCBLOCK, 3184, _MF_LITBLOCK, 80, 2, 2, true) == 0)))
                        {
                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5)), _MF_LCDATA._MF_LCBLOCK, 3016);
                        }
                        else
                        {
                            byte[] localBlock = _MF_LCDATA._MF_LCBLOCK;
                            // The scratch bytes are combined high byte first into a value from 0
                            // to 65535; only characters that matched none of the literals above
                            // reach this test.
                            if ((((localBlock[3184] << 8) 
                                            + localBlock[3185]) < 32))
                            {
                                // _MF_PERFORM_169692_43 gets the same shared data, and the break
                                // means no later character is examined once it returns.
                                this._MF_PERFORM_169692_43(ref _MF_LCDATA);
                                break;
                            }
                        }
                    }
                }
                // Not reached after the break, so the scan position is not advanced past the
                // stopping character here.
                _MF_LCDATA.TEMP_0002A926 = (_MF_LCDATA.TEMP_0002A926 + 1u);
            }
        }
        /// <summary>
        /// Table path. When the flag byte at _MF_LCBLOCK offset 3030 is nonzero, it first converts
        /// the bb bytes at az/ba in place with CBL_ASC_2_EBC. It then maps each of the first bv
        /// bytes through a 256-entry table in working storage and appends the two national
        /// characters of the entry. The conversion runs first, so the table is indexed by converted
        /// values, and az itself stays changed for any later reader.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_169692_41(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            int offset;
            if ((_MF_LCDATA._MF_LCBLOCK[3030] != 0))
            {
                byte[] sourceBuffer = _MF_LCDATA.az;
                int sourceOffset = _MF_LCDATA.ba;
                offset = _MF_LCDATA.bb;
                int sourceLength = _MF_LCDATA.bb;
                // Source and target name the same buffer, offset and length, so the conversion
                // overwrites the field rather than writing a copy.
                Reference source = new Reference(sourceBuffer, sourceOffset, sourceLength, -1744830464);
                byte[] targetBuffer = _MF_LCDATA.az;
                int targetOffset = _MF_LCDATA.ba;
                int targetSize = _MF_LCDATA.bb;
                int targetLength = _MF_LCDATA.bb;
                Reference target = new Reference(targetBuffer, targetOffset, targetLength, -1744830464);
                int length = _MF_LCDATA.bb;
                CharAPI.CBL_ASC_2_EBC(source, target, length);
            }
            // TEMP_0002A926 runs from 1 through bv inclusive; bv 0 appends nothing.
            _MF_LCDATA.TEMP_0002A926 = 1;
            while (true)
            {
                if ((_MF_LCDATA.TEMP_0002A926 > _MF_LCDATA.bv))
                {
                    break;
                }
                
                byte[] tableBuffer = workingStorage;
                int tableOffset = 512;
                byte[] sourceBuffer = _MF_LCDATA.az;
                int sourceOffset = _MF_LCDATA.ba;
                offset = ((int)(_MF_LCDATA.TEMP_0002A926 - 1));
                // A negative or oversized subscript throws COBOLSubscriptOverflowException before
                // any byte is read.
                if (((offset >= 16777216) 
                            || (offset < 0)))
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // The source byte's value, 0 to 255, is the table subscript.
                offset = ((sourceBuffer[sourceOffset + offset] + 1) - 1);
                if (((offset >= 256) 
                            || (offset < 0)))
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // Entries are 4 bytes, two national characters, starting at working-storage offset
                // 512; byte value 10 selects bytes 552 to 555.
                int entryOffset = (tableOffset + (offset * 4));
                byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                // Adding and subtracting 1 leaves the counter as is: the zero-based index of the
                // next free character, doubled below into a byte offset.
                uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                offset = ((int)(targetPosition + targetPosition));
                National.MoveNatToNat(tableBuffer, entryOffset, targetBuffer, (targetOffset + offset), 4, 4, true);
                // The counter advances by 2 per source byte, so bv source bytes produce 2 × bv
                // output characters.
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                _MF_LCDATA.TEMP_0002A926 = (_MF_LCDATA.TEMP_0002A926 + 1u);
            }
        }
        /// <summary>
        /// Appends bv bytes of the alphanumeric field az/ba as national characters, starting at the
        /// one-based position at _MF_LCBLOCK offset 3008. A nonzero flag at 3021 sends all of it
        /// through the table path. Otherwise a zero count at 3012 means one bulk copy, preceded by
        /// the one-character literal at offset 19 when byte 3023 is nonzero. A nonzero count means
        /// bytes 38, 62, 60, 34 and 39 are replaced by literals, one count used per replacement,
        /// and the rest is copied in one move once the count reaches zero.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_169692_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if ((_MF_LCDATA._MF_LCBLOCK[3021] != 0))
            {
                this._MF_PERFORM_169692_41(ref _MF_LCDATA);
            }
            else
            {
                int offset;
                int position;
                int count;
                int index;
                int size;
                if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0))
                {
                    if ((_MF_LCDATA._MF_LCBLOCK[3023] != 0))
                    {
                        byte[] prefixLiterals = _MF_LITBLOCK;
                        int prefixOffset = 19;
                        byte[] prefixTarget = _MF_LCDATA._MF_LINK_NATTGT;
                        int prefixTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint prefixPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                        offset = ((int)(prefixPosition + prefixPosition));
                        National.MoveNatToNat(prefixLiterals, prefixOffset, prefixTarget, (prefixTargetOffset + offset), 2, 2, true);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    byte[] sourceBuffer = _MF_LCDATA.az;
                    int sourceOffset = _MF_LCDATA.ba;
                    // The start becomes a zero-based offset; the bytes available are bb minus it,
                    // and a start beyond bb + 1 makes that negative and throws
                    // COBOLRefModOverflowException.
                    offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1));
                    position = _MF_LCDATA.bb;
                    int remaining = (position - offset);
                    if (((position - offset) < 0))
                    {
                        throw new COBOLRefModOverflowException();
                    }
                    count = remaining;
                    int sourceStart = (sourceOffset + offset);
                    byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                    int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                    index = ((int)(targetPosition + targetPosition));
                    uint sourceLength = _MF_LCDATA.bv;
                    size = ((int)(sourceLength + sourceLength));
                    // The source extent runs to the end of az, but the target extent is 2 × bv
                    // bytes, matching the counter advance of bv; start 3, bb 10, bv 5 gives source
                    // offset 2, 8 bytes available, 10 target bytes and a counter advance of 5.
                    National.MoveAlphaToNat(sourceBuffer, sourceStart, targetBuffer, (targetOffset + index), count, size, true, this);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bv)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                else
                {
                    // Inclusive last position, start plus bv minus 1; start 3 and bv 4 scan
                    // positions 3 to 6.
                    _MF_LCDATA.RARY_0002A989 = (_MF_LCDATA.bv 
                                + (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1));
                    _MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
                    while (true)
                    {
                        // The loop also stops as soon as the count at 3012 is zero, leaving any
                        // unscanned bytes to the bulk copy after the loop.
                        if (((_MF_LCDATA.TEMP_0002A926 > _MF_LCDATA.RARY_0002A989) 
                                    || (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0)))
                        {
                            break;
                        }
                        
                        byte[] sourceBuffer = _MF_LCDATA.az;
                        int sourceOffset = _MF_LCDATA.ba;
                        offset = ((int)(_MF_LCDATA.TEMP_0002A926 - 1));
                        position = (sourceOffset + offset);
                        byte[] source = sourceBuffer;
                        // Each of these byte values has its own literal: 10 bytes/5 characters
                        // here, then 8/4, 8/4, 12/6 and 12/6, with the counter advanced by that
                        // character count.
                        if ((source[position] == 38))
                        {
                            byte[] literals = _MF_LITBLOCK;
                            int literalOffset = 22;
                            byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                            int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                            uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                            count = ((int)(targetPosition + targetPosition));
                            National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + count), 10, 10, true);
                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5)), _MF_LCDATA._MF_TLBLOCK, 0);
                            // Using up one count per replacement is what lets the loop end early;
                            // if the count exceeds the number of such bytes in range, the loop
                            // runs to the bound and the count stays nonzero.
                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                        }
                        else
                        {
                            if ((source[position] == 62))
                            {
                                byte[] literals = _MF_LITBLOCK;
                                int literalOffset = 33;
                                byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                                int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                                uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                                count = ((int)(targetPosition + targetPosition));
                                National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + count), 8, 8, true);
                                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4)), _MF_LCDATA._MF_TLBLOCK, 0);
                                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                            }
                            else
                            {
                                if ((source[position] == 60))
                                {
                                    byte[] literals = _MF_LITBLOCK;
                                    int literalOffset = 42;
                                    byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                                    int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                                    uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                                    count = ((int)(targetPosition + targetPosition));
                                    National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + count), 8, 8, true);
                                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4)), _MF_LCDATA._MF_TLBLOCK, 0);
                                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                                }
                                else
                                {
                                    if ((source[position] == 34))
                                    {
                                        byte[] literals = _MF_LITBLOCK;
                                        int literalOffset = 51;
                                        byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                                        int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                                        uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                                        count = ((int)(targetPosition + targetPosition));
                                        National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + count), 12, 12, true);
                                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6)), _MF_LCDATA._MF_TLBLOCK, 0);
                                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                                    }
                                    else
                                    {
                                        if ((source[position] == 39))
                                        {
                                            byte[] literals = _MF_LITBLOCK;
                                            int literalOffset = 64;
                                            byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                                            int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                                            uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                                            count = ((int)(targetPosition + targetPosition));
                                            National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + count), 12, 12, true);
                                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6)), _MF_LCDATA._MF_TLBLOCK, 0);
                                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1)), _MF_LCDATA._MF_LCBLOCK, 3012);
                                        }
                                        else
                                        {
                                            // Any other byte is converted on its own: the source
                                            // extent runs to the end of az, but the two-byte
                                            // target extent yields one character and the counter
                                            // advances by 1.
                                            byte[] charBuffer = _MF_LCDATA.az;
                                            int charOffset = _MF_LCDATA.ba;
                                            count = ((int)(_MF_LCDATA.TEMP_0002A926 - 1));
                                            index = _MF_LCDATA.bb;
                                            int remaining = (index - count);
                                            if (((index - count) < 0))
                                            {
                                                throw new COBOLRefModOverflowException();
                                            }
                                            size = remaining;
                                            int charStart = (charOffset + count);
                                            byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                                            int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                                            uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                                            int targetByteOffset = ((int)(targetPosition + targetPosition));
                                            National.MoveAlphaToNat(charBuffer, charStart, targetBuffer, (targetOffset + targetByteOffset), size, 2, true, this);
                                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                                        }
                                    }
                                }
                            }
                        }
                        _MF_LCDATA.TEMP_0002A926 = (_MF_LCDATA.TEMP_0002A926 + 1u);
                    }
                    // Undoes the last increment so TEMP_0002A926 holds the last position scanned;
                    // when the loop ended at the bound this equals RARY_0002A989.
                    _MF_LCDATA.TEMP_0002A926 = (_MF_LCDATA.TEMP_0002A926 - 1u);
                    // RARY_0002A989 becomes the number of bytes left unscanned. Example: start 1,
                    // bv 6, count 1, and a replaced byte at position 2. Position 2 uses up the
                    // count, TEMP_0002A926 ends at 2 and 4 bytes remain; stopping at the bound
                    // leaves 0.
                    _MF_LCDATA.RARY_0002A989 = (_MF_LCDATA.RARY_0002A989 - _MF_LCDATA.TEMP_0002A926);
                    if ((_MF_LCDATA.RARY_0002A989 != 0))
                    {
                        byte[] sourceBuffer = _MF_LCDATA.az;
                        int sourceOffset = _MF_LCDATA.ba;
                        // The zero-based offset of the first unscanned byte equals the last
                        // scanned one-based position; in the example above, offset 2 is position
                        // 3.
                        offset = ((int)((_MF_LCDATA.TEMP_0002A926 + 1) - 1));
                        position = _MF_LCDATA.bb;
                        int remaining = (position - offset);
                        if (((position - offset) < 0))
                        {
                            throw new COBOLRefModOverflowException();
                        }
                        count = remaining;
                        int sourceStart = (sourceOffset + offset);
                        byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                        int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                        index = ((int)(targetPosition + targetPosition));
                        uint restLength = _MF_LCDATA.RARY_0002A989;
                        size = ((int)(restLength + restLength));
                        National.MoveAlphaToNat(sourceBuffer, sourceStart, targetBuffer, (targetOffset + index), count, size, true, this);
                        // The counter advances by the remaining byte count, matching the 2 ×
                        // remaining target extent.
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002A989)), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Sets cb to 39 and runs _MF_PERFORM_169692_39. When that returns false, it appends the
        /// 78-byte literal at offset 82 (39 characters) and returns false; otherwise it appends
        /// nothing and returns true, so the result is _MF_PERFORM_169692_39's result passed
        /// through.
        /// </summary>
        [SpecialName()]
        private bool _MF_PERFORM_169692_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // Set before the call so _MF_PERFORM_169692_39 sees 39 in cb of the shared data.
            _MF_LCDATA.cb = 39u;
            if ((this._MF_PERFORM_169692_39(ref _MF_LCDATA) 
                        == false))
            {
                byte[] literals = _MF_LITBLOCK;
                int literalOffset = 82;
                byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
                int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                int offset = ((int)(targetPosition + targetPosition));
                National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + offset), 78, 78, true);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 39)), _MF_LCDATA._MF_TLBLOCK, 0);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends an opening sequence in this order: the two-character literal at offset 160, then
        /// at most one prefix followed by a one-character separator, then optional literals chosen
        /// by flags, then the name, then the literal at offset 15. The alphanumeric prefix, whose
        /// length is at _MF_TLBLOCK offset 28, takes precedence. The national prefix, with its
        /// length at offset 30, is written only when the first length is zero, and no prefix or
        /// separator is written when both are zero.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_169692_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            byte[] literals = _MF_LITBLOCK;
            int literalOffset = 160;
            byte[] targetBuffer = _MF_LCDATA._MF_LINK_NATTGT;
            int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
            uint targetPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
            int offset = ((int)(targetPosition + targetPosition));
            National.MoveNatToNat(literals, literalOffset, targetBuffer, (targetOffset + offset), 4, 4, true);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2)), _MF_LCDATA._MF_TLBLOCK, 0);
            bool started = true;
            int length;
            // The lengths at offsets 28 and 30 are two-byte unsigned values counted in characters.
            if ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0))
            {
                byte[] prefixBuffer = _MF_LCDATA._MF_TLBLOCK;
                int prefixOffset = 3032;
                byte[] prefixTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int prefixTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint prefixPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                offset = ((int)(prefixPosition + prefixPosition));
                uint prefixLength = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
                length = ((int)(prefixLength + prefixLength));
                // The source area is 1000 bytes at _MF_TLBLOCK offset 3032 and the target extent
                // is twice the stored length; a length of 12 writes 24 bytes and advances the
                // counter by 12.
                National.MoveAlphaToNat(prefixBuffer, prefixOffset, prefixTarget, (prefixTargetOffset + offset), 1000, length, true, this);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2))), _MF_LCDATA._MF_TLBLOCK, 0);
                byte[] separatorLiterals = _MF_LITBLOCK;
                int separatorOffset = 164;
                byte[] separatorTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int separatorTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint separatorPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                offset = ((int)(separatorPosition + separatorPosition));
                // The separator is the one-character literal at offset 164; both prefix branches
                // append it.
                National.MoveNatToNat(separatorLiterals, separatorOffset, separatorTarget, (separatorTargetOffset + offset), 2, 2, true);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else
            {
                if ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0))
                {
                    byte[] prefixBuffer = _MF_LCDATA._MF_TLBLOCK;
                    int prefixOffset = 4032;
                    byte[] prefixTarget = _MF_LCDATA._MF_LINK_NATTGT;
                    int prefixTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint prefixPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                    offset = ((int)(prefixPosition + prefixPosition));
                    uint prefixLength = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2);
                    length = ((int)(prefixLength + prefixLength));
                    // The national prefix area is 2000 bytes at offset 4032, room for 1000
                    // characters, and the target extent again is twice the stored length.
                    National.MoveNatToNat(prefixBuffer, prefixOffset, prefixTarget, (prefixTargetOffset + offset), 2000, length, true);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2))), _MF_LCDATA._MF_TLBLOCK, 0);
                    byte[] separatorLiterals = _MF_LITBLOCK;
                    int separatorOffset = 164;
                    byte[] separatorTarget = _MF_LCDATA._MF_LINK_NATTGT;
                    int separatorTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint separatorPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                    offset = ((int)(separatorPosition + separatorPosition));
                    National.MoveNatToNat(separatorLiterals, separatorOffset, separatorTarget, (separatorTargetOffset + offset), 2, 2, true);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
            // The same flag at _MF_LCBLOCK offset 3021 that sends _MF_PERFORM_169692_31 to the
            // table path adds the four-character literal at offset 1 here.
            if ((_MF_LCDATA._MF_LCBLOCK[3021] != 0))
            {
                byte[] markLiterals = _MF_LITBLOCK;
                int markOffset = 1;
                byte[] markTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int markTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint markPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                offset = ((int)(markPosition + markPosition));
                National.MoveNatToNat(markLiterals, markOffset, markTarget, (markTargetOffset + offset), 8, 8, true);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            byte flag = _MF_LCDATA._MF_LCBLOCK[3025];
            // Only the exact value 1 at offset 3025 adds the one-character literal at offset 9;
            // any other nonzero value adds nothing.
            if ((flag == 1))
            {
                byte[] optionLiterals = _MF_LITBLOCK;
                int optionOffset = 9;
                byte[] optionTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int optionTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint optionPosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
                offset = ((int)(optionPosition + optionPosition));
                National.MoveNatToNat(optionLiterals, optionOffset, optionTarget, (optionTargetOffset + offset), 2, 2, true);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            byte[] nameBuffer = _MF_LCDATA._MF_LCBLOCK;
            int nameOffset = 3048;
            byte[] nameTarget = _MF_LCDATA._MF_LINK_NATTGT;
            int nameTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
            uint namePosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
            offset = ((int)(namePosition + namePosition));
            uint nameLength = _MF_LCDATA.bx;
            length = ((int)(nameLength + nameLength));
            // The name comes from the 128-byte alphanumeric area at _MF_LCBLOCK offset 3048, but
            // bx, not the area size, sets both the target extent and the counter advance.
            National.MoveAlphaToNat(nameBuffer, nameOffset, nameTarget, (nameTargetOffset + offset), 128, length, true, this);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bx)), _MF_LCDATA._MF_TLBLOCK, 0);
            byte[] closeLiterals = _MF_LITBLOCK;
            int closeOffset = 15;
            byte[] closeTarget = _MF_LCDATA._MF_LINK_NATTGT;
            int closeTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
            uint closePosition = (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u);
            offset = ((int)(closePosition + closePosition));
            // The literal at offset 15 is one character and is also one of the values
            // _MF_PERFORM_169692_36 matches.
            National.MoveNatToNat(closeLiterals, closeOffset, closeTarget, (closeTargetOffset + offset), 2, 2, true);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
        }
    }
}
