/*
 * Rewrites a length-bounded byte text held in a shared local block, and copies fields between that
 * block and a record buffer (ahx/ahy). _MF_PERFORM_346_148 repeatedly runs _MF_PERFORM_346_150,
 * which scans the text at offset 968 into a work buffer at 1748 and lets _MF_PERFORM_346_161 judge
 * the result by the byte it leaves at 3584. _MF_PERFORM_346_81 loops over a linked record located
 * through a table with a 368-byte stride, temporarily overwriting two record fields with values
 * from that link until a status check ends the loop. _MF_PERFORM_346_60 copies numeric and flag
 * fields from offsets 14104 to 14239 of the local block into the record at ahy. All four methods
 * share _MF_LCDATA by ref, and they signal results through status bytes at 14048, at
 * working-storage offset 15464 and at ahx[ahy].
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Scans the alb-byte text at 968 and appends each byte after a 3-byte prefix in the buffer
        /// at 1748. The 32-bit value at 44 is the scan position, 48 the start position and 56 the
        /// output length. The scan stops at alb, at a byte matching working storage 649 or 650, or
        /// on a bad status, in which case alb is zeroed. It then tries _161 with up to three buffer
        /// forms and either stores the text at 3584 with aln = alb, or restores the text from 3584
        /// and trims it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_150(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // Keeps a 260-byte copy of the text before any of it is rewritten.
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1228, 260);
            // alc holds the entry length for the end-of-text test at 79 and the length-based
            // comparisons at 83; alb can be zeroed at 48.
            _MF_LCDATA.alc = _MF_LCDATA.alb;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
            // A leading byte of 36 is skipped by starting the position one further on.
            if(_MF_LCDATA._MF_LCBLOCK[968] == 36)
            { Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 44); }
            // Records the start position so that 57 can turn the end position into a count
            // scanned.
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LCDATA._MF_LCBLOCK, 48, 4);
            _MF_LCDATA.alw = 0;
            // The 3-byte prefix fills the start of the 260-byte buffer, and the move fills the
            // remaining bytes.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1022, _MF_LCDATA._MF_LCBLOCK, 1748, 3, 260);
            // Output length starts at 3, so the first appended byte lands at 1748 + 3, just past
            // the prefix.
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 56);
            int work;
            while(true)
            {
                // Nothing in this body itself changes the value at 44, so leaving the loop without
                // a break depends on the paragraphs it calls.
                if(!(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) < _MF_LCDATA.alb)) break;
                _MF_PERFORM_346_159(ref _MF_LCDATA);
                // A match on either stop byte sets alw and ends the scan without appending that
                // byte.
                if(_MF_LCDATA._MF_LCBLOCK[352] == workingStorage[649] || _MF_LCDATA._MF_LCBLOCK[352] == workingStorage[650])
                {
                    _MF_LCDATA.alw = 1; break;
                }
                // When mf is 128, byte 46 is stored as 95. Otherwise a byte matching working
                // storage 651 sets alw but is still appended.
                if(128 == mf)
                {
                    if(_MF_LCDATA._MF_LCBLOCK[352] == 46)
                    { _MF_LCDATA._MF_LCBLOCK[352] = 95; }
                }
                else
                {
                    if(_MF_LCDATA._MF_LCBLOCK[352] == workingStorage[651])
                    { _MF_LCDATA.alw = 1; }
                }
                // Appends at 1748 + length. With length 3, the byte goes to offset 1751 and the
                // length becomes 4.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 352, _MF_LCDATA._MF_LCBLOCK, 1748 + (work = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4) + 1 - 1), 1);
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4)) + 1, _MF_LCDATA._MF_LCBLOCK, 56);
                _MF_PERFORM_346_160(ref _MF_LCDATA);
                // Any status other than the literal at 324 abandons the scan with alb = 0,
                // skipping all later steps, including the update of 3584 and aln.
                if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2) != 0)
                {
                    _MF_LCDATA.alb = 0; return;
                }
                // Copies (n − 1) more input bytes, where n is the byte at 12352. The source is the
                // 1-based position at 44, so position 5 reads from 972. With n = 3, two bytes are
                // appended and the length grows by 2.
                if(0 != lp && _MF_LCDATA._MF_LCBLOCK[12352] != 1)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968 + (work = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - 1), _MF_LCDATA._MF_LCBLOCK, 1748 + (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4) + 1 - 1, _MF_LCDATA._MF_LCBLOCK[12352] - 1, _MF_LCDATA._MF_LCBLOCK[12352] - 1);
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4)) + _MF_LCDATA._MF_LCBLOCK[12352] - 1, _MF_LCDATA._MF_LCBLOCK, 56);
                }
            }
            // From here on, 56 holds the end position instead of the output length. _148 compares
            // that value against alc.
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LCDATA._MF_LCBLOCK, 56, 4);
            // The count scanned is the end position minus the start position. A start of 2 and an
            // end of 9 leave 7.
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4), _MF_LCDATA._MF_LCBLOCK, 44);
            if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) != 0)
            {
                // A byte of 32 left at 3584 counts as no result and triggers the retries below.
                _MF_PERFORM_346_161(ref _MF_LCDATA);
                // For mf 128, swaps in a different 3-byte prefix and tries again.
                if(128 == mf && _MF_LCDATA._MF_LCBLOCK[3584] == 32)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 1025, _MF_LCDATA._MF_LCBLOCK, 1748, 3);
                    _MF_PERFORM_346_161(ref _MF_LCDATA);
                }
                // With no result yet, and either bit 16 of byte 14211 set or a nonzero start, a
                // prefix-less form is tried.
                if(_MF_LCDATA._MF_LCBLOCK[3584] == 32)
                {
                    if((_MF_LCDATA._MF_LCBLOCK[14211] & 16) != 0 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4) != 0)
                    {
                        // Skipped when the scanned bytes are all the literal byte at 1028.
                        // Otherwise they are shifted 3 bytes left over the prefix, and 4 bytes
                        // with value 32 are written right after them.
                        if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LCBLOCK, 1748 + 3, _MF_LITBLOCK, 1028, work = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4), 1) != 0)
                        {
                            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1748 + 3, _MF_LCDATA._MF_LCBLOCK, 1748, work = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
                            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1748 + (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1 - 1, 32, 4);
                            _MF_PERFORM_346_161(ref _MF_LCDATA);
                        }
                    }
                }
                // Resets the position at 44 to the same literal start used at 17.
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
                // Still no result, and the scan either began at position 0 or reached alc. Any
                // other case, including a found result, sets byte 79.
                if(_MF_LCDATA._MF_LCBLOCK[3584] == 32 && (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48, 4) == 0 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4) >= _MF_LCDATA.alc))
                {
                    if(0 == _MF_LCDATA.alw || _MF_LCDATA._MF_LCBLOCK[14217] >= 17)
                    {
                        // _162 runs only if bit 1 of byte 14235 is clear, and the text matches
                        // none of six literals and does not start with byte 60 or the
                        // working-storage 649 byte. ly must also differ from 1. When mf is not
                        // 128, bytes 969–970 must also differ from the literal at 1058.
                        if((_MF_LCDATA._MF_LCBLOCK[14235] & 1) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1029, 4, 4) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1033, 4, 4) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1037, 4, 4) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1041, work = (int)_MF_LCDATA.alc, 6) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1047, work = (int)_MF_LCDATA.alc, 5) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1052, work = (int)_MF_LCDATA.alc, 6) != 0 && _MF_LCDATA._MF_LCBLOCK[968] != 60 && 1 != ly && _MF_LCDATA._MF_LCBLOCK[968] != workingStorage[649] && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 969, _MF_LITBLOCK, 1058, 2, 2) != 0 && 128 != mf || 128 == mf))
                        {
                            _MF_PERFORM_346_162(ref _MF_LCDATA);
                        }
                    }
                }
                else
                {
                    // This flag selects the restore-and-trim branch below.
                    _MF_LCDATA._MF_LCBLOCK[79] = 1;
                }
            }
            // An empty scan (count 0) leaves 44 at 0 and skips both retries. If byte 79 is still
            // clear, the text is kept as is.
            if(_MF_LCDATA._MF_LCBLOCK[79] == 0)
            {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 3584, work = (int)_MF_LCDATA.alb);
                _MF_LCDATA.aln = _MF_LCDATA.alb;
            }
            else
            {
                // Brings back the 260 bytes at 3584 as the new text at 968.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA._MF_LCBLOCK, 968, 260);
                // Trims trailing bytes of value 32 from a 4096-byte span at 3584. If the first
                // five bytes are non-32 and the rest are 32, aln ends at 5; if every byte is 32,
                // aln ends at 0.
                _MF_LCDATA.aln = 4096;
                while(true)
                {
                    if(!(_MF_LCDATA.aln != 0)) break;
                    if(!(_MF_LCDATA._MF_LCBLOCK[3584 + (work = (int)_MF_LCDATA.aln - 1)] == 32)) break;
                    _MF_LCDATA.aln = _MF_LCDATA.aln - 1;
                }
                // Leaves the position at 1, so the 44 == 0 exit test in _148 does not fire.
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 44);
            }
        }
        /// <summary>
        /// Repeats _150 while the text keeps a single leading byte of 36 and the scan moved. On
        /// each repeat it calls _131, and also _151 when the scan stopped before alc. It then
        /// clears byte 82 and dispatches on the first text byte: for 62, 60 or 124 it sets alb from
        /// the trimmed length aln and calls _149, otherwise it calls _152.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_148(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            while(true)
            {
                _MF_PERFORM_346_150(ref _MF_LCDATA);
                // Same status check as inside _150. A failure there zeroed alb, and nothing
                // further runs here.
                if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2) != 0) return;
                // Two leading 36 bytes, a different first byte, or a zero scan position all end
                // the repetition.
                if(_MF_LCDATA._MF_LCBLOCK[968] != 36 || _MF_LCDATA._MF_LCBLOCK[969] == 36 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) == 0) break;
                _MF_PERFORM_346_131(ref _MF_LCDATA);
                // After a normal return from _150, 56 holds the end position and alc the length at
                // entry, so _151 runs only for a partial scan.
                if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 56, 4) < _MF_LCDATA.alc) _MF_PERFORM_346_151(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_LCBLOCK[82] = 0;
            // After _150, aln is the length of the current text, either the copied alb or the
            // trimmed count.
            if(_MF_LCDATA._MF_LCBLOCK[968] == 62 || _MF_LCDATA._MF_LCBLOCK[968] == 60 || _MF_LCDATA._MF_LCBLOCK[968] == 124)
            {
                _MF_LCDATA.alb = _MF_LCDATA.aln;
                _MF_PERFORM_346_149(ref _MF_LCDATA);
            }
            else
            { _MF_PERFORM_346_152(ref _MF_LCDATA); }
        }
        /// <summary>
        /// Locates a linked record through an entry chosen by the 1-based index at 388, then loops
        /// calling _42 and _62. When xt is false for the link, it saves two fields of the ahx
        /// record into amn/amo, overwrites them with values from the link and sets amm. The loop
        /// ends on a working-storage status change, on a byte-160 match at the link, on a
        /// non-matching ahx status after _176/_190, or when yd holds.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_81(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // Entries are 368 bytes apart, and the address lies 16 bytes into each entry. For
            // index 2, it is read from aje + 384.
            Reference linkReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 24 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368 - 8, 8), 0, this);
            _MF_LCDATA._MF_LINK_JSEB = linkReference.Bytes;
            _MF_LCDATA._MF_LNKO_JSEB = linkReference.Index;
            // amg comes from offset 56 of the same entry.
            _MF_LCDATA.amg = Comp5.Load32bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 56 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 4);
            while(true)
            {
                // The value 9 is stored again before every _42 call.
                Comp5.Store32bit(9, _MF_LCDATA._MF_LCBLOCK, 400);
                _MF_PERFORM_346_42(ref _MF_LCDATA);
                // Any status other than the literal at 0 is reset to that literal, and the loop
                // ends.
                if(Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 0, 4) != 0)
                {
                    Alphanumeric.CopyBlock(workingStorage, 15464, _MF_LITBLOCK, 0, 4); break;
                }
                _MF_PERFORM_346_62(ref _MF_LCDATA);
                // The link decides whether fields are swapped. Byte 4 of the record selects 2-byte
                // fields at 45/57 or 4-byte fields at 96/92.
                if(!(xt(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)))
                {
                    // The current value is read most significant byte first: bytes 0x01 0x2C give
                    // 300.
                    if(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 0)
                    {
                        _MF_LCDATA.amn = 0;
                        byte[] texbuf3 = _MF_LCDATA.ahx;
                        int bAddress3 = _MF_LCDATA.ahy + 45;
                        int bufferIdx3 = bAddress3;
                        int endIdx3 = bufferIdx3 + 2;
                        // Starts from 0 and shifts in each byte, saving the old value of field 45
                        // in amn before it is overwritten.
                        _MF_LCDATA.amn = (ushort)((ushort)_MF_LCDATA.amn * 256 + texbuf3[bufferIdx3++]);
                        while(bufferIdx3 != endIdx3)
                        { _MF_LCDATA.amn = (ushort)((ushort)_MF_LCDATA.amn * 256 + texbuf3[bufferIdx3++]); }
                        _MF_LCDATA.amo = 0;
                        byte[] texbuf4 = _MF_LCDATA.ahx;
                        int bAddress4 = _MF_LCDATA.ahy + 57;
                        int bufferIdx4 = bAddress4;
                        int endIdx4 = bufferIdx4 + 2;
                        _MF_LCDATA.amo = (ushort)((ushort)_MF_LCDATA.amo * 256 + texbuf4[bufferIdx4++]);
                        while(bufferIdx4 != endIdx4)
                        { _MF_LCDATA.amo = (ushort)((ushort)_MF_LCDATA.amo * 256 + texbuf4[bufferIdx4++]); }
                        // The 2-byte value at link offset 158 replaces field 45, and the one at
                        // 156 replaces field 57.
                        int value5 = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 158, 2);
                        byte[] texbuf5 = _MF_LCDATA.ahx;
                        int bAddress5 = _MF_LCDATA.ahy + 45;
                        int bufferIdx5 = bAddress5;
                        int endIdx5 = bufferIdx5 + 2;
                        // Fills the field from its last byte backwards, so 300 becomes 0x01 0x2C.
                        while(bufferIdx5 != endIdx5)
                        {
                            texbuf5[--endIdx5] = ((byte)(value5));
                            value5 >>= 8;
                        }
                        int value6 = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 156, 2);
                        byte[] texbuf6 = _MF_LCDATA.ahx;
                        int bAddress6 = _MF_LCDATA.ahy + 57;
                        int bufferIdx6 = bAddress6;
                        int endIdx6 = bufferIdx6 + 2;
                        while(bufferIdx6 != endIdx6)
                        {
                            texbuf6[--endIdx6] = ((byte)(value6));
                            value6 >>= 8;
                        }
                    }
                    else
                    {
                        // Same save-and-overwrite as above, but over 4-byte fields, with 96 paired
                        // with 158 and 92 paired with 156.
                        _MF_LCDATA.amn = 0;
                        byte[] texbuf7 = _MF_LCDATA.ahx;
                        int bAddress7 = _MF_LCDATA.ahy + 96;
                        int bufferIdx7 = bAddress7;
                        int endIdx7 = bufferIdx7 + 4;
                        _MF_LCDATA.amn = (ushort)((ushort)_MF_LCDATA.amn * 256 + texbuf7[bufferIdx7++]);
                        while(bufferIdx7 != endIdx7)
                        { _MF_LCDATA.amn = (ushort)((ushort)_MF_LCDATA.amn * 256 + texbuf7[bufferIdx7++]); }
                        _MF_LCDATA.amo = 0;
                        byte[] texbuf8 = _MF_LCDATA.ahx;
                        int bAddress8 = _MF_LCDATA.ahy + 92;
                        int bufferIdx8 = bAddress8;
                        int endIdx8 = bufferIdx8 + 4;
                        _MF_LCDATA.amo = (ushort)((ushort)_MF_LCDATA.amo * 256 + texbuf8[bufferIdx8++]);
                        while(bufferIdx8 != endIdx8)
                        { _MF_LCDATA.amo = (ushort)((ushort)_MF_LCDATA.amo * 256 + texbuf8[bufferIdx8++]); }
                        int value9 = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 158, 2);
                        byte[] texbuf9 = _MF_LCDATA.ahx;
                        int bAddress9 = _MF_LCDATA.ahy + 96;
                        int bufferIdx9 = bAddress9;
                        int endIdx9 = bufferIdx9 + 4;
                        while(bufferIdx9 != endIdx9)
                        {
                            texbuf9[--endIdx9] = ((byte)(value9));
                            value9 >>= 8;
                        }
                        int value10 = Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 156, 2);
                        byte[] texbuf10 = _MF_LCDATA.ahx;
                        int bAddress10 = _MF_LCDATA.ahy + 92;
                        int bufferIdx10 = bAddress10;
                        int endIdx10 = bufferIdx10 + 4;
                        while(bufferIdx10 != endIdx10)
                        {
                            texbuf10[--endIdx10] = ((byte)(value10));
                            value10 >>= 8;
                        }
                    }
                    // Marks that amn/amo hold the saved field values.
                    _MF_LCDATA.amm = 1;
                }
                // The byte-160 value at the link that ends the loop depends on byte 14214: 70 when
                // it is 1, and 86 when it is 0. On a match, the status at ahx[ahy] is set from the
                // literal at 735.
                if(_MF_LCDATA._MF_LCBLOCK[14214] == 1 && _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 160] == 70 || _MF_LCDATA._MF_LCBLOCK[14214] == 0 && _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 160] == 86)
                {
                    Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 735, 2); break;
                }
                _MF_PERFORM_346_176(ref _MF_LCDATA);
                _MF_PERFORM_346_190(ref _MF_LCDATA);
                // A record status other than the literal at 1087 runs _188 and ends the loop.
                if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1087, 2) != 0)
                {
                    _MF_PERFORM_346_188(ref _MF_LCDATA); break;
                }
                if(!(xt(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)))
                {
                    _MF_PERFORM_346_155(ref _MF_LCDATA);
                    // Only a working-storage status equal to the literal at 1089 leads to the yd
                    // test.
                    if(Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 1089, 4) == 0)
                    {
                        // When yd holds, the record status is set from the literal at 708 and the
                        // loop ends. Otherwise _191 runs when lz is 1, and the loop continues.
                        if(!(yd(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)))
                        {
                            if(1 == lz)
                            { _MF_PERFORM_346_191(ref _MF_LCDATA); }
                        }
                        else
                        {
                            Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 708, 2); break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the local-block fields at 14104–14239 into the record at ahy. 64-bit values go
        /// through Comp5.Store64bit, 2- and 4-byte values are laid out most significant byte first
        /// by shift loops, and single bytes are copied one by one.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_60(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // When byte 7 of the record has its high bit set, the 4 bytes at 152 are reset from
            // the literal at 0 before the other fields are written.
            if(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] >= 128)
            { Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, _MF_LITBLOCK, 0, 4); }
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14120, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 176);
            // Only 2 bytes are loaded, so the value fits the 2-byte destination.
            int value1 = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14184, 2);
            byte[] texbuf1 = _MF_LCDATA.ahx;
            int bufferIdx1 = _MF_LCDATA.ahy + 56;
            int endIdx1 = bufferIdx1 + 2;
            // Writes backwards from the end of the field: 0x1234 gives ahx[ahy+56] = 0x12 and
            // ahx[ahy+57] = 0x34.
            while(bufferIdx1 != endIdx1)
            {
                texbuf1[--endIdx1] = ((byte)(value1));
                value1 >>= 8;
            }
            int value2 = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14180, 2);
            byte[] texbuf2 = _MF_LCDATA.ahx;
            int bufferIdx2 = _MF_LCDATA.ahy + 58;
            int endIdx2 = bufferIdx2 + 2;
            while(bufferIdx2 != endIdx2)
            {
                texbuf2[--endIdx2] = ((byte)(value2));
                value2 >>= 8;
            }
            int value3 = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14178, 2);
            byte[] texbuf3 = _MF_LCDATA.ahx;
            int bufferIdx3 = _MF_LCDATA.ahy + 52;
            int endIdx3 = bufferIdx3 + 2;
            while(bufferIdx3 != endIdx3)
            {
                texbuf3[--endIdx3] = ((byte)(value3));
                value3 >>= 8;
            }
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14112, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 168);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14128, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 184);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14104, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 160);
            int value4 = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14182, 2);
            byte[] texbuf4 = _MF_LCDATA.ahx;
            int bufferIdx4 = _MF_LCDATA.ahy + 54;
            int endIdx4 = bufferIdx4 + 2;
            while(bufferIdx4 != endIdx4)
            {
                texbuf4[--endIdx4] = ((byte)(value4));
                value4 >>= 8;
            }
            int value5 = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148, 4);
            byte[] texbuf5 = _MF_LCDATA.ahx;
            int bufferIdx5 = _MF_LCDATA.ahy + 96;
            int endIdx5 = bufferIdx5 + 4;
            while(bufferIdx5 != endIdx5)
            {
                texbuf5[--endIdx5] = ((byte)(value5));
                value5 >>= 8;
            }
            int value6 = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14144, 4);
            byte[] texbuf6 = _MF_LCDATA.ahx;
            int bufferIdx6 = _MF_LCDATA.ahy + 92;
            int endIdx6 = bufferIdx6 + 4;
            while(bufferIdx6 != endIdx6)
            {
                texbuf6[--endIdx6] = ((byte)(value6));
                value6 >>= 8;
            }
            // Flag bytes are copied one at a time, in an order that does not follow either offset
            // sequence, so every source and target pair has to be checked on its own.
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 26] = _MF_LCDATA._MF_LCBLOCK[14227];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 27] = _MF_LCDATA._MF_LCBLOCK[14228];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 17] = _MF_LCDATA._MF_LCBLOCK[14220];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 18] = _MF_LCDATA._MF_LCBLOCK[14221];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 23] = _MF_LCDATA._MF_LCBLOCK[14224];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 21] = _MF_LCDATA._MF_LCBLOCK[14211];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 22] = _MF_LCDATA._MF_LCBLOCK[14208];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 25] = _MF_LCDATA._MF_LCBLOCK[14226];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 28] = _MF_LCDATA._MF_LCBLOCK[14210];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 29] = _MF_LCDATA._MF_LCBLOCK[14209];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 20] = _MF_LCDATA._MF_LCBLOCK[14216];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 19] = _MF_LCDATA._MF_LCBLOCK[14212];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 36] = _MF_LCDATA._MF_LCBLOCK[14213];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 24] = _MF_LCDATA._MF_LCBLOCK[14225];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 12] = _MF_LCDATA._MF_LCBLOCK[14219];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 9] = _MF_LCDATA._MF_LCBLOCK[14217];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 8] = _MF_LCDATA._MF_LCBLOCK[14214];
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14176, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 48, 2);
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 16] = _MF_LCDATA._MF_LCBLOCK[14215];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 13] = _MF_LCDATA._MF_LCBLOCK[14222];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 14] = _MF_LCDATA._MF_LCBLOCK[14229];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 10] = _MF_LCDATA._MF_LCBLOCK[14234];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 33] = _MF_LCDATA._MF_LCBLOCK[14237];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 31] = _MF_LCDATA._MF_LCBLOCK[14235];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 32] = _MF_LCDATA._MF_LCBLOCK[14236];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 34] = _MF_LCDATA._MF_LCBLOCK[14238];
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 35] = _MF_LCDATA._MF_LCBLOCK[14239];
        }
    }
}
