/*
 * Sets up a per-file slot in a session table and then hands control to a chain of numbered
 * routines. The state they share is the local block passed by ref as _MF_LCDATA and the
 * working-storage block. _MF_PERFORM_346_41 fills the slot from a mapped section: a 16-byte
 * header, then 10-byte entries whose sizes are summed into a running total. It dispatches on the
 * two-byte code at LCBLOCK 14048 and the code at 368, then writes a pointer and a length back into
 * the record at ahx/ahy at offsets chosen by its layout byte. _MF_PERFORM_346_39 reads that
 * pointer and length back by the same layout rules and passes them through CBL_FILENAME_CONVERT
 * via _MF_PERFORM_346_123. It then sets a flag, a bit and a 40-byte feedback area from the result.
 * Multi-byte record fields are read and written big-endian, one byte at a time.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Program;

    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Builds the session slot for the current file, runs the follow-on routines that depend on
        /// the codes at 14048 and 368, and stores the pointer and length fields into the ahx
        /// record; returns early if the code at 14048 changes while the slot is being built.
        /// </summary>
        private void _MF_PERFORM_346_41(ref _MF_LCTYPE_1    _MF_LCDATA)
        {
            byte[] wsBlock = _MF_WSBLOCK;
            // Seeds 14048 with the literal at 324 so that the comparison further down, against the
            // same literal, shows whether _MF_PERFORM_346_45 or _MF_PERFORM_346_46 replaced it.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
            _MF_PERFORM_346_45(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[14048] == 48)
            {
                _MF_PERFORM_346_32(ref _MF_LCDATA);
            }
            Reference reference;
            int offset;
            byte[] buffer;
            int slotLength, end, shifted;
            // The slot is only built when byte 14236 is 64, byte 14202 is 2 and the code at
            // ahm/ahn matches one of the two literals; otherwise the method goes straight to the
            // later dispatch.
            if (_MF_LCDATA._MF_LCBLOCK[14236] == 64 && _MF_LCDATA._MF_LCBLOCK[14202] == 2)
            {
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahm, _MF_LCDATA.ahn, _MF_LITBLOCK, 61, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahm, _MF_LCDATA.ahn, _MF_LITBLOCK, 656, 2) == 0))
                {
                    //NEW 32 - SET ADDRESS OF ADDRESS OF META#SYM-ENTRIES TO FILE-MAP-ADDR
                    reference = Reference.GetReference((long) (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14128, 8)), 0, (IObjectControl) this);
                     // The resolved byte array and index are the map base; ait/aiu start as a copy
                     // of that base and are then moved 14 bytes in to reach the section header.
                     _MF_LCDATA.air = reference.Bytes;
                    _MF_LCDATA.ais = reference.Index;
                            {
                        ref _MF_LCTYPE_1    _MF_LAPTR = ref _MF_LCDATA;
                        byte[] mapBytes = _MF_LCDATA.air;
                        offset = _MF_LCDATA.ais;
                        _MF_LAPTR.ait = mapBytes;
                        _MF_LCDATA.aiu = offset;
                    }
                    _MF_LCDATA.aiu += 14;
                    slotLength = 16;
                    byte[] symEntries = _MF_LCDATA.air;
                    // Reads the two-byte big-endian value at map offset 6: the loop runs once
                    // because end is offset + 1. Bytes 0x00 0x03 give 3, so 16 * 3 = 48 is stored
                    // at 44.
                    offset = _MF_LCDATA.ais + 6;
                    buffer = symEntries;
                    end = offset + 1;
                    int    _MF_WRK_ALLOC = buffer[offset];
                    do
                    {
                        int  _MF_WRK_addTwo = _MF_WRK_ALLOC << 8;
                        byte[]    source = buffer;
                        offset = 1 + offset;
                        _MF_WRK_ALLOC = _MF_WRK_addTwo + source[offset];
                    } while (offset != end);
                    Comp5.Store32bit(( slotLength * _MF_WRK_ALLOC ), _MF_LCDATA._MF_LCBLOCK, 44);
                    //FILE SECTION HEADER (FSH)
                    ref _MF_LCTYPE_1    _MF_LAPTR_1 = ref _MF_LCDATA;
                    byte[] headerBytes = _MF_LCDATA.ait;
                    offset = _MF_LCDATA.aiu;
                    _MF_LAPTR_1.aiv = headerBytes;
                    _MF_LCDATA.aiw = offset;
                    // aiv/aiw now point past the 16-byte-per-unit area that follows the header, at
                    // the first 10-byte entry that the copy loop below reads.
                    _MF_LCDATA.aiw += (int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
                    //FILE SECTION ADDITIONAL HDRS
                    int baseLength = 24;
                    int entryLength = 10;
                    byte[] countBytes = _MF_LCDATA.ait;
                    // The two-byte big-endian count at the header start sets the size at 400: a
                    // count of 5 gives 24 + 10 * 5 = 74.
                    offset = _MF_LCDATA.aiu;
                    buffer = countBytes;
                    end = offset + 1;
                    int    _MF_WRK_ALLOC_1 = buffer[offset];
                    do
                    {
                        int  _MF_WRK_addTwo_1 = _MF_WRK_ALLOC_1 << 8;
                        byte[]    source = buffer;
                        offset = 1 + offset;
                        _MF_WRK_ALLOC_1 = _MF_WRK_addTwo_1 + source[offset];
                    } while (offset != end);
                    Comp5.Store32bit((baseLength + entryLength * _MF_WRK_ALLOC_1), _MF_LCDATA._MF_LCBLOCK, 400);
                    _MF_PERFORM_346_46(ref _MF_LCDATA);
                    // If 14048 no longer holds the seeded literal, everything after this is
                    // skipped, including the slot, the dispatch and the final writes into the ahx
                    // record.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2)
                             != 0)
                    {
                        return;
                    }
                    // Slots are 368 bytes apart and the number at 388 is 1-based: for slot 3 the
                    // pointer goes to aje + 41 + 2 * 368 = aje + 777. The same stride is used for
                    // every later slot field.
                    Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_LCDATA.ajd, (_MF_LCDATA.aje + (41 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))));
                    //NEW 24 - ESTABLISH ADDRESSABILITY TO METASLOT
                    reference = Reference.GetReference((long) (Comp5.Load64bitU(_MF_LCDATA.ajd, (_MF_LCDATA.aje + (41 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))), 8)), 0, (IObjectControl) this);
                     // aiz/aja keep the slot base for the running total, while ajb/ajc become a
                     // cursor that starts 24 bytes in, past the total at 0 and the 16-byte header
                     // copied to 8.
                     _MF_LCDATA.aiz = reference.Bytes;
                    _MF_LCDATA.aja = reference.Index;
                            {
                        ref _MF_LCTYPE_1    _MF_LAPTR_2 = ref _MF_LCDATA;
                        byte[] slotBytes = _MF_LCDATA.aiz;
                        offset = _MF_LCDATA.aja;
                        _MF_LAPTR_2.ajb = slotBytes;
                        _MF_LCDATA.ajc = offset;
                    }
                    _MF_LCDATA.ajc += 24;
                    System.Buffer. BlockCopy(_MF_LCDATA.ait, _MF_LCDATA.aiu, _MF_LCDATA.aiz, (_MF_LCDATA.aja  + 8), 16); 
                    // Resets the four-byte running total at the slot base from the literal at 0
                    // before the entries are added in.
                    Alphanumeric.CopyBlock(_MF_LCDATA.aiz, _MF_LCDATA.aja, _MF_LITBLOCK, 0, 4);
                    // The field at 44 is reused as a 1-based loop counter; its earlier value (16 *
                    // n) is no longer needed because aiw was already derived from it.
                    Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 44);
                    while (true)
                    {
                        // The count is re-read from the header on each pass. With a count of 0 the
                        // first test ends the loop at once; otherwise entries 1 through count are
                        // copied.
                        uint counter = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
                        byte[] entryCountBytes = _MF_LCDATA.ait;
                        offset = _MF_LCDATA.aiu;
                        buffer = entryCountBytes;
                        end = offset + 1;
                        int    _MF_WRK_ALLOC_2 = buffer[offset];
                        do
                        {
                            int  _MF_WRK_addTwo_2 = _MF_WRK_ALLOC_2 << 8;
                            byte[]    source = buffer;
                            offset = 1 + offset;
                            _MF_WRK_ALLOC_2 = _MF_WRK_addTwo_2 + source[offset];
                        } while (offset != end);
                        if (counter > _MF_WRK_ALLOC_2)
                        {
                            break;
                        }
                        // Copies one 10-byte entry from the section into the slot at the cursor.
                        System.Buffer. BlockCopy(_MF_LCDATA.aiv, _MF_LCDATA.aiw, _MF_LCDATA.ajb, _MF_LCDATA.ajc, 10); 
                        // Reads the four-byte big-endian total from the slot base (end = offset +
                        // 3 gives four bytes).
                        byte[] slotCountBytes = _MF_LCDATA.aiz;
                        offset = _MF_LCDATA.aja;
                        buffer = slotCountBytes;
                        end = offset + 3;
                        int    _MF_WRK_TMP3 = buffer[offset];
                        do
                        {
                            int  _MF_WRK_addTwo_3 = _MF_WRK_TMP3 << 8;
                            byte[]    source = buffer;
                            offset = 1 + offset;
                            _MF_WRK_TMP3 = _MF_WRK_addTwo_3 + source[offset];
                        } while (offset != end);
                        byte[] entryBytes = _MF_LCDATA.aiv;
                        // Reads the four-byte big-endian size at byte 6 of the current entry and
                        // adds it to the total: sizes 100 and 250 give 350.
                        offset = _MF_LCDATA.aiw + 6;
                        buffer = entryBytes;
                        end = offset + 3;
                        int    _MF_WRK_TMP3_1 = buffer[offset];
                        do
                        {
                            int  _MF_WRK_addTwo_4 = _MF_WRK_TMP3_1 << 8;
                            byte[]    source = buffer;
                            offset = 1 + offset;
                            _MF_WRK_TMP3_1 = _MF_WRK_addTwo_4 + source[offset];
                        } while (offset != end);
                        int    _MF_WRK_COMP_5 = ( _MF_WRK_TMP3 + _MF_WRK_TMP3_1 );
                        // Writes the sum back as four big-endian bytes, filling from the last byte
                        // toward the first and shifting 8 bits each step, so 350 becomes 00 00 01
                        // 5E; only the low 32 bits are kept.
                        byte[] targetBytes = _MF_LCDATA.aiz;
                        offset = _MF_LCDATA.aja;
                        buffer = targetBytes;
                        end = offset + 4;
                        shifted = _MF_WRK_COMP_5;
                        do
                        {
                            byte[] target = buffer;
                            end--;
                            int  i = end;
                            int  _MF_WRK_PASSCPY = shifted;
                            shifted = shifted >> 8;
                            target[i] = (byte) _MF_WRK_PASSCPY;
                        } while (end != offset);
                        // Both cursors advance by one 10-byte entry, and the counter at 44 is
                        // incremented.
                        _MF_LCDATA.aiw += 10;
                        _MF_LCDATA.ajc += 10;
                        Comp5.Store32bit(((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1), _MF_LCDATA._MF_LCBLOCK, 44);
                    }
                }
            }
            // Runs _MF_PERFORM_346_47 only when bit 0x80 of 14220 is set, ly is nonzero, the code
            // at 14048 is 48, the 64-bit value at JSEB + 24 is nonzero and the code at 368 differs
            // from the literal at 600.
            if ((_MF_LCDATA._MF_LCBLOCK[14220] & 128) != 0 && 0 != ly && _MF_LCDATA._MF_LCBLOCK[14048] == 48 && Comp5.Load64bitU(_MF_LCDATA._MF_LINK_JSEB, (_MF_LCDATA._MF_LNKO_JSEB + 24), 8) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 600, 2) != 0)
            {
                // Saves the 260 bytes at working storage 3488 and copies them back afterward, so
                // any change _MF_PERFORM_346_47 makes there does not outlast the call.
                System.Buffer. BlockCopy(wsBlock, 3488, wsBlock, 3752, 260);
                _MF_PERFORM_346_47(ref _MF_LCDATA);
                System.Buffer. BlockCopy(wsBlock, 3752, wsBlock, 3488, 260);
            }
            _MF_LCDATA.alj = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148, 4);
            if (_MF_LCDATA._MF_LCBLOCK[14048] == 48)
            {
                // Stores a pointer to LCBLOCK 968 at 14112, along with alb and alh as 16-bit
                // values, ahead of _MF_PERFORM_346_48.
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 968, 0, (IObjectControl) this), _MF_LCDATA._MF_LCBLOCK, 14112);
                Comp5.Store16bit((short) _MF_LCDATA.alb, _MF_LCDATA._MF_LCBLOCK, 14182);
                Comp5.Store16bit((short) _MF_LCDATA.alh, _MF_LCDATA._MF_LCBLOCK, 14184);
                // 14120 is only refreshed when alh is nonzero; otherwise it keeps whatever it held
                // before.
                if (_MF_LCDATA.alh != 0)
                {
                    Comp5.Store64bit(Reference.GetPointer64(wsBlock, 3488, 0, (IObjectControl) this), _MF_LCDATA._MF_LCBLOCK, 14120);
                }
                _MF_PERFORM_346_48(ref _MF_LCDATA);
                // The byte at slot + 83 gates all of the following; _MF_PERFORM_346_49 runs here
                // only when the code at 368 matches none of the four listed literals.
                if (_MF_LCDATA.ajd[(_MF_LCDATA.aje + (83 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368)))] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 490, 2) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 660, 2) != 0 &&  Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 61, 2) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 656, 2) != 0)
                {
                    _MF_PERFORM_346_49(ref _MF_LCDATA);
                }
                if (_MF_LCDATA.ajd[(_MF_LCDATA.aje + (83 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368)))] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 490, 2) == 0 && wsBlock[1665] == 1)
                {
                    // The layout byte at record + 4 selects the offsets: layout 1 uses bytes 9,
                    // 88, 168 and 54, and every other layout uses 41, 55, 71 and 11. The type byte
                    // must be 15 or 16.
                    if ((_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] != 1 && (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 41)] == 15 || _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 41)] == 16)) || (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] == 1 && (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 9)] == 15 || _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 9)] == 16)))
                    {
                        // Saves the code at 368 in 376 and puts the literal at 600 in its place,
                        // so that _MF_PERFORM_346_29 runs with that code; the original is restored
                        // after the write-back.
                        System.Buffer. BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LCDATA._MF_LCBLOCK, 376, 2);
                        System.Buffer. BlockCopy(_MF_LITBLOCK, 600, _MF_LCDATA._MF_LCBLOCK, 368, 2);
                        _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 5)] = 255;
                        if (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] != 1)
                        {
                            ref _MF_LCTYPE_1    _MF_LAPTR_3 = ref _MF_LCDATA;
                            byte[] lengthBytes = _MF_LCDATA.ahx;
                            // For layouts other than 1 the length is a two-byte big-endian field
                            // at record + 55, read into all.
                            offset = _MF_LCDATA.ahy + 55;
                            buffer = lengthBytes;
                            end = offset + 1;
                            int    _MF_WRK_ALLOC_3 = buffer[offset];
                            do
                            {
                                int  _MF_WRK_addTwo_5 = _MF_WRK_ALLOC_3 << 8;
                                byte[]    source = buffer;
                                offset = 1 + offset;
                                _MF_WRK_ALLOC_3 = _MF_WRK_addTwo_5 + source[offset];
                            } while (offset != end);
                            _MF_LAPTR_3.all = (uint) _MF_WRK_ALLOC_3;
                        }
                        else
                        {
                            ref _MF_LCTYPE_1    _MF_LAPTR_4 = ref _MF_LCDATA;
                            byte[] lengthBytes = _MF_LCDATA.ahx;
                            // For layout 1 the length is a four-byte big-endian field at record +
                            // 88.
                            offset = _MF_LCDATA.ahy + 88;
                            buffer = lengthBytes;
                            end = offset + 3;
                            int    _MF_WRK_TMP3_2 = buffer[offset];
                            do
                            {
                                int  _MF_WRK_addTwo_6 = _MF_WRK_TMP3_2 << 8;
                                byte[]    source = buffer;
                                offset = 1 + offset;
                                _MF_WRK_TMP3_2 = _MF_WRK_addTwo_6 + source[offset];
                            } while (offset != end);
                            _MF_LAPTR_4.all = (uint) _MF_WRK_TMP3_2;
                        }
                        _MF_PERFORM_346_29(ref _MF_LCDATA);
                        if (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] != 1)
                        {
                            // Writes all back with the width it was read with; the two-byte form
                            // keeps only the low 16 bits, so 70000 would be stored as 4464.
                            uint recordLength = _MF_LCDATA.all;
                            byte[] lengthBytes = _MF_LCDATA.ahx;
                            offset = _MF_LCDATA.ahy + 55;
                            buffer = lengthBytes;
                            end = offset + 2;
                            shifted = (int) recordLength;
                            do
                            {
                                byte[] target = buffer;
                                end--;
                                int  i = end;
                                int  _MF_WRK_PASSCPY = shifted;
                                shifted = shifted >> 8;
                                target[i] = (byte) _MF_WRK_PASSCPY;
                            } while (end != offset);
                        }
                        else
                        {
                            uint recordLength = _MF_LCDATA.all;
                            byte[] lengthBytes = _MF_LCDATA.ahx;
                            offset = _MF_LCDATA.ahy + 88;
                            buffer = lengthBytes;
                            end = offset + 4;
                            shifted = (int) recordLength;
                            do
                            {
                                byte[] target = buffer;
                                end--;
                                int  i = end;
                                int  _MF_WRK_PASSCPY = shifted;
                                shifted = shifted >> 8;
                                target[i] = (byte) _MF_WRK_PASSCPY;
                            } while (end != offset);
                        }
                        System.Buffer. BlockCopy(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LCDATA._MF_LCBLOCK, 368, 2);
                    }
                }
                // A second path to _MF_PERFORM_346_49, taken when 368 holds the literal at 61 and
                // lz is 0.
                if (_MF_LCDATA.ajd[(_MF_LCDATA.aje + (83 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368)))] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 61, 2) == 0 && 0 == lz)
                {
                    _MF_PERFORM_346_49(ref _MF_LCDATA);
                }
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 600, 2) == 0)
                {
                    _MF_PERFORM_346_50(ref _MF_LCDATA);
                    // The retry runs only when the record code equals the literal at 708, byte + 5
                    // is 255 and working storage 694 is 2.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 708, 2) == 0 && _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 5)] == 255 && wsBlock[694] == 2)
                    {
                        // Sets byte + 5 to 2 before _MF_PERFORM_346_51, then repeats the pointer
                        // and count setup before calling _MF_PERFORM_346_48 and _MF_PERFORM_346_50
                        // again.
                        _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 5)] = 2;
                        _MF_PERFORM_346_51(ref _MF_LCDATA);
                        Comp5.Store64bit(Reference.GetPointer64(
                            _MF_LCDATA._MF_LCBLOCK, 968, 0, (IObjectControl) this), _MF_LCDATA._MF_LCBLOCK, 14112);
                        Comp5.Store16bit((short) _MF_LCDATA.alb, _MF_LCDATA._MF_LCBLOCK, 14182);
                        Comp5.Store16bit((short) _MF_LCDATA.alh, _MF_LCDATA._MF_LCBLOCK, 14184);
                        if (_MF_LCDATA.alh != 0)
                        {
                            Comp5.Store64bit(Reference.GetPointer64(
                                wsBlock, 3488, 0, (IObjectControl) this), _MF_LCDATA._MF_LCBLOCK, 14120);
                        }
                        _MF_PERFORM_346_48(ref _MF_LCDATA);
                        _MF_PERFORM_346_50(ref _MF_LCDATA);
                        // If the retry leaves a record code other than the literal at 324, byte +
                        // 5 goes back to 255 and the code back to the literal at 708, the state
                        // the retry started from.
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 324, 2) != 0)
                        {
                            _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 5)] = 255;
                            Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 708, 2);
                        }
                    }
                }
                else
                {
                    _MF_PERFORM_346_52(ref _MF_LCDATA);
                    // _MF_PERFORM_346_29 runs here when the value at 384 is at most 5 or amr is 1;
                    // _MF_PERFORM_346_53 runs only when bit 7 of record byte + 7 is clear.
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) <= 5 || 1 == _MF_LCDATA.amr)
                    {
                        _MF_PERFORM_346_29(ref _MF_LCDATA);
                    }
                    if (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 7)] < 128)
                    {
                        _MF_PERFORM_346_53(ref _MF_LCDATA);
                    }
                }
            }
            // When the code at 14048 is not 48, it is copied into the first two bytes of the
            // record; when it is 48, those bytes are left as the called routines set them.
            if (_MF_LCDATA._MF_LCBLOCK[14048] != 48)
            {
                System.Buffer. BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LCDATA.ahx, _MF_LCDATA.ahy, 2);
            }
            // The four bytes at slot + 60 get nu only when the slot flag at + 83 is 0, bit 4 or
            // bit 8 of 14212 is set and nu is positive; otherwise they are filled from the literal
            // at 0.
            if (_MF_LCDATA.ajd[(_MF_LCDATA.aje + (83 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368)))] == 0
                && ((_MF_LCDATA._MF_LCBLOCK[14212] & 4) != 0 || (_MF_LCDATA._MF_LCBLOCK[14212] & 8) != 0)
                && nu > 0)
            {
                Comp5.Store32bit((int) nu, _MF_LCDATA.ajd, (_MF_LCDATA.aje + (60 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))));
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCDATA.ajd, (_MF_LCDATA.aje + (60 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))), _MF_LITBLOCK, 0, 4);
            }
            if (_MF_LCDATA.ajd[(_MF_LCDATA.aje + (83 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368)))] != 0)
            {
                // File type bytes 11, 12 and 13 at slot + 24 may overwrite slot + 60 with nu, but
                // only when xu accepts the JSEB link.
                byte     fileType = _MF_LCDATA.ajd[(_MF_LCDATA.aje + (24 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368)))];
                if (fileType == 11 || fileType == 12 || fileType == 13)
                {
                    if (xu(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
                    {
                        Comp5.Store32bit((int) nu, _MF_LCDATA.ajd, (_MF_LCDATA.aje + (60 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))));
                    }
                }
                _MF_PERFORM_346_54(ref _MF_LCDATA);
            }
            // Copies the 260 bytes at slot + 91 into working storage 4046.
            System.Buffer. BlockCopy(_MF_LCDATA.ajd, (_MF_LCDATA.aje + (91 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))), wsBlock, 4046, 260);
            // The node-token reset happens when bit 7 of record byte + 7 is set or the code at 368
            // equals the literal at 600.
            if (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 7)] >= 128 || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 600, 2) == 0))
            {
                //INITIALIZE NODE TOKEN FIELD IN SESSION BLOCK
                Alphanumeric.CopyBlock(_MF_LCDATA.ajd, (_MF_LCDATA.aje + (52 + (((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368))), _MF_LITBLOCK, 0, 4);
            }
            // These offsets match what _MF_PERFORM_346_39 reads: the pointer from 432 goes to + 71
            // and alp to + 11, or to + 168 and + 54 for layout 1. Layouts other than 0 and 1 are
            // written at the layout-0 offsets, but _MF_PERFORM_346_39 does not read them back.
            if (_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] != 1)
            {
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 432, 8), _MF_LCDATA.ahx, (_MF_LCDATA.ahy + 71));
                // alp is a ushort, so the two-byte big-endian write keeps its full value.
                ushort     lengthValue = _MF_LCDATA.alp;
                byte[] targetBytes = _MF_LCDATA.ahx;
                offset = _MF_LCDATA.ahy + 11;
                buffer = targetBytes;
                end = offset + 2;
                shifted = lengthValue;
                do
                {
                    byte[] target = buffer;
                    end--;
                    int  i = end;
                    int  _MF_WRK_PASSCPY = shifted;
                    shifted = shifted >> 8;
                    target[i] = (byte) _MF_WRK_PASSCPY;
                } while (end != offset);
            }
            else
            {
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 432, 8), _MF_LCDATA.ahx, (_MF_LCDATA.ahy + 168));
                ushort     lengthValue = _MF_LCDATA.alp;
                byte[] targetBytes = _MF_LCDATA.ahx;
                offset = _MF_LCDATA.ahy + 54;
                buffer = targetBytes;
                end = offset + 2;
                shifted = lengthValue;
                do
                {
                    byte[] target = buffer;
                    end--;
                    int  i = end;
                    int  _MF_WRK_PASSCPY_1 = shifted;
                    shifted = shifted >> 8;
                    target[i] = (byte) _MF_WRK_PASSCPY_1;
                } while (end != offset);
            }
        }
        /// <summary>
        /// Calls CBL_FILENAME_CONVERT on the data that the pointer at 14112 addresses, using the
        /// length at 14296. Output goes to LCBLOCK 14485 with room for 271 bytes, and the return
        /// code goes into amt.
        /// </summary>
        private void _MF_PERFORM_346_123(ref _MF_LCTYPE_1    _MF_LCDATA)
        {
            byte[]   _MF_WSBLOCK = this._MF_WSBLOCK;
            // Copies the length (already capped at 265 by the caller) into 24 and sets the limit
            // at 28 to 265; the call takes both as its length arguments.
            System.Buffer. BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14296, _MF_LCDATA._MF_LCBLOCK, 24, 4);
            Comp5.Store32bit(265, _MF_LCDATA._MF_LCBLOCK, 28);
            // Byte 76 is cleared before being passed by ref as the call's first argument.
            _MF_LCDATA._MF_LCBLOCK[76] = 0;
            _MF_LCDATA.amt = (uint) FileNameAPI.CBL_FILENAME_CONVERT(ref _MF_LCDATA._MF_LCBLOCK[76], Reference.GetReference((long) (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14112, 8)), 0, (IObjectControl) this), new Reference(_MF_LCDATA._MF_LCBLOCK, (unchecked((int) (14480 + 5))), 271, unchecked((int) (0x98000000))), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4));
        }
        /// <summary>
        /// Runs at most while working storage 20 is not all ones and 14412 is 255. It reads the
        /// pointer and length from the record by layout, converts through _MF_PERFORM_346_123, and
        /// sets 14412, bit 16 of 14235 and working storage 40 from the outcome.
        /// </summary>
        private void _MF_PERFORM_346_39(ref _MF_LCTYPE_1    _MF_LCDATA)
        {
            byte[]   _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_WSBLOCK, 20, 4) != 4294967295L && Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14412, 4) == 255)
            {
                // Layout 0 reads the pointer at + 71 and a two-byte length at + 11; layout 1 reads
                // + 168 and + 54. Any other layout stores a zero pointer, which skips the rest.
                byte     layout = _MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)];
                byte[] buffer;
                int    _MF_WRK_TMP3_3;
                int  offset, end;
                if (layout == 0)
                {
                    Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LCDATA.ahx, (_MF_LCDATA.ahy + 71), 8), _MF_LCDATA._MF_LCBLOCK, 14112);
                    byte[] source = _MF_LCDATA.ahx;
                    offset = _MF_LCDATA.ahy + 11;
                    buffer = source;
                    end = offset + 1;
                    _MF_WRK_TMP3_3 = buffer[offset];
                    do
                    {
                        int  _MF_WRK_addTwo_7 = _MF_WRK_TMP3_3 << 8;
                        byte[]    bytes = buffer;
                        offset = 1 + offset;
                        _MF_WRK_TMP3_3 = _MF_WRK_addTwo_7 + bytes[offset];
                    } while (offset != end);
                    Comp5.Store32bit(_MF_WRK_TMP3_3, _MF_LCDATA._MF_LCBLOCK, 14296);
                }
                else if (layout == 1)
                {
                    Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LCDATA.ahx, (_MF_LCDATA.ahy + 168), 8), _MF_LCDATA._MF_LCBLOCK, 14112);
                    byte[] source = _MF_LCDATA.ahx;
                    offset = _MF_LCDATA.ahy + 54;
                    buffer = source;
                    end = offset + 1;
                    int    _MF_WRK_ALLOC_4 = buffer[offset];
                    do
                    {
                        int  _MF_WRK_addTwo_8 = _MF_WRK_ALLOC_4 << 8;
                        byte[]    bytes = buffer;
                        offset = 1 + offset;
                        _MF_WRK_ALLOC_4 = _MF_WRK_addTwo_8 + bytes[offset];
                    } while (offset != end);
                    Comp5.Store32bit(_MF_WRK_ALLOC_4, _MF_LCDATA._MF_LCBLOCK, 14296);
                }
                else
                {
                    Comp5.Store64bit(0, _MF_LCDATA._MF_LCBLOCK, 14112);
                }
                if (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14112, 8) != 0)
                {
                    // Caps the length at 265, so a stored length of 300 is converted as 265.
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) > 265)
                    {
                        Comp5.Store32bit(265, _MF_LCDATA._MF_LCBLOCK, 14296);
                    }
                    // Five literal bytes go to 14480, directly before the output area at 14485
                    // that _MF_PERFORM_346_123 passes to the call.
                    System.Buffer. BlockCopy(_MF_LITBLOCK, 710, _MF_LCDATA._MF_LCBLOCK, 14480, 5);
                    _MF_PERFORM_346_123(ref _MF_LCDATA);
                    // A return of 0 becomes 7 without calling _MF_PERFORM_346_124, so amt can only
                    // be 0 in the test below if _MF_PERFORM_346_124 sets it.
                    if (_MF_LCDATA.amt != 0)
                    {
                        _MF_PERFORM_346_124(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_LCDATA.amt = 7;
                    }
                    // The first branch runs when amt is 7 and working storage 40 is not all ones,
                    // or when amt is 0 and 14276 is nonzero.
                    if ((_MF_LCDATA.amt == 7 && Comp5.Load32bitU(_MF_WSBLOCK, 40, 4) != 4294967295L) ||
                        (_MF_LCDATA.amt == 0 && Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14276, 4) != 0))
                    {
                        // Setting 14412 to 1 means the 255 guard above fails on later calls unless
                        // other code stores 255 there again.
                        Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14412);
                        _MF_LCDATA._MF_LCBLOCK[14235] = (byte) (_MF_LCDATA._MF_LCBLOCK[14235] | 16U);
                        //MOVE IO-FEEDBACK IN MF-FF-IO-INF-WS TO IO-FEEDBACK-XF IN MF-FF-IO-INF-WS
                        System.Buffer. BlockCopy(_MF_WSBLOCK, 168, _MF_WSBLOCK, 40, 40);
                    }
                    else
                    {
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14412, _MF_LITBLOCK, 0, 4);
                        // The mask clears only bit 16 of 14235 and leaves the other bits as they
                        // were.
                        _MF_LCDATA._MF_LCBLOCK[14235] = (byte) (_MF_LCDATA._MF_LCBLOCK[14235] & 4294967279U);
                        //INITIALIZE IO-FEEDBACK-XF IN MF-FF-IO-INF-WS
                        Alphanumeric.InitBlock(_MF_WSBLOCK, 40, (byte) 255, 40);
                    }
                }
            }
        }
    }
}
