/*
 * Searches a buffer reached through _MF_LCDATA for the key held at 40520 in the shared block
 * _MF_WSBLOCK, and reports the outcome as a status byte at 35296 that callers branch on. Entry
 * positions are left at 40288 and 35504. _MF_PERFORM_802794_565 binary-searches fixed-stride
 * entries lying between the offsets at 64920 and 65120, then finishes with a short forward scan.
 * _MF_PERFORM_802794_569 and _568 walk compressed entries forward, calling _573 for each; _573
 * compares one entry and moves 40288 past it, and the fields sl, sm and si to sk carry state
 * between these calls. _583 and _584 compare the key with the value at 44612 byte by byte, ranking
 * each byte through a table.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{

    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Binary search over entries of stride 40376, laid out from 64920 up to 65120 in the
        /// aqd/aqe buffer and compared from 40380 bytes into each entry against ux bytes of the
        /// key. The low bound lives at 40360 and the high bound at 40364, counted in entries. An
        /// equal entry that meets the conditions further down ends the search at once; otherwise,
        /// once the range is small, a forward scan from the low bound finishes it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_565(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] Block = _MF_WSBLOCK;
            byte[] CB = _MF_LCDATA.aqd;
            int IX = _MF_LCDATA.aqe;
            // aqf/aqg point at the compared field of entry 0, so entry n is compared at aqg plus n
            // times the stride. The "+ 1 - 1" leaves the zero-based offset unchanged.
            int offsetIndex = (int)(Comp5.Load32bitU(Block, 40380, 4) + Comp5.Load32bitU(Block, 64920, 4)) + 1 - 1;
            _MF_LCDATA.aqf = CB;
            _MF_LCDATA.aqg = IX + offsetIndex;
            Alphanumeric.CopyBlock(Block, 40360, _MF_LITBLOCK, 0, 4);
            // The high bound starts as the byte span of the entries, 65120 minus 64920, and
            // becomes an entry count after the division by the stride. Example: a span of 200 with
            // stride 20 gives high 10.
            System.Buffer.BlockCopy(Block, 65120, Block, 40364, 4);
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 40364, 4) - Comp5.Load32bitU(Block, 64920, 4)), Block, 40364);
            uint WWB_HEADER_LENGTH = Comp5.Load32bitU(Block, 40364, 4);
            uint WWB_BYTES_PER_CHAR = Comp5.Load32bitU(Block, 40376, 4);
            // With a zero stride the division is skipped, and high stays a byte count.
            if (WWB_BYTES_PER_CHAR == 0)
            {
            }
            else
            {
                Comp5.Store32bit(
                (int)(WWB_HEADER_LENGTH / WWB_BYTES_PER_CHAR), Block, 40364);
            }
            while (!(false))
            {
                // The difference is read unsigned. While it is at least three, mid lies strictly
                // inside the range, so mid + 1 and mid - 1 never cross the other bound.
                Comp5.Store32bit(
                (int)(Comp5.Load32bitU(Block, 40364, 4) - Comp5.Load32bitU(Block, 40360, 4)), Block, 40368);
                if (Comp5.Load32bitU(Block, 40368, 4) < 3)
                {
                    // 255 marks that the forward scan after the loop must finish the search.
                    Block[35296] = 255;
                    break;
                }
                // mid = (low + high) / 2 is kept at 40372 and its byte offset, mid times the
                // stride, at 35480. Example: low 0, high 10 and stride 20 give mid 5 and offset
                // 100.
                System.Buffer.BlockCopy(Block, 40360, Block, 40372, 4);
                Comp5.Store32bit(
                (int)(Comp5.Load32bitU(Block, 40372, 4) + Comp5.Load32bitU(Block, 40364, 4)), Block, 40372);
                Comp5.Store32bit(
                (int)(Comp5.Load32bitU(Block, 40372, 4) / 2), Block, 40372);
                Comp5.Store32bit(
                (int)(Comp5.Load32bitU(Block, 40372, 4) * Comp5.Load32bitU(Block, 40376, 4)), Block, 35480);
                byte[] CB_ADDR = _MF_LCDATA.aqf;
                int IX_ADDR = _MF_LCDATA.aqg;
                offsetIndex = (int)Comp5.Load32bitU(Block, 35480, 4) + 1 - 1;
                int LOC_X = IX_ADDR + offsetIndex;
                byte[] BASE = CB_ADDR;
                int IX5VAL = LOC_X;
                int LENGTH = (int)ux;
                byte[] SRC2 = Block;
                int offsetAddress = 40520;
                int SRC2_LEN = (int)ux;
                // Both the entry and the search key at 40520 are compared over ux bytes. The
                // entries are in ascending order (573 scans them so, and the next read walks them
                // forward): an entry below the key (a positive compare) moves the low bound above
                // the midpoint.
                if (Alphanumeric.CompareAlphaToAlpha(BASE, IX5VAL, SRC2, offsetAddress, LENGTH, SRC2_LEN) > 0)
                {
                    Comp5.Store32bit(
                    (int)(Comp5.Load32bitU(Block, 40372, 4) + 1), Block, 40360);
                }
                else
                {
                    byte[] BASE_ADDR = CB_ADDR;
                    IX5VAL = LOC_X;
                    LENGTH = (int)ux;
                    SRC2 = Block;
                    offsetAddress = 40520;
                    SRC2_LEN = (int)ux;
                    // An entry above the key pulls the high bound to mid - 1.
                    if (Alphanumeric.CompareAlphaToAlpha(BASE_ADDR, IX5VAL, SRC2, offsetAddress, LENGTH, SRC2_LEN) < 0)
                    {
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40372, 4) - 1), Block, 40364);
                    }
                    else
                    {
                        // The search stops on an equal entry only when either 40262 is zero and ux
                        // equals the length at 40212, or uy is 2, 10 or 11. 40288 then gets the
                        // entry's absolute start before _MF_PERFORM_802794_304 runs.
                        if (Block[40262] == (byte)0 && ux == Comp5.Load32bitU(Block, 40212, 4) ||
                        2 == uy || 11 == uy ||
                        10 == uy)
                        {
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 35480, 4) + Comp5.Load32bitU(Block, 64920, 4)), Block, 40288);
                            _MF_PERFORM_802794_304(ref _MF_LCDATA);
                            Block[35296] = (byte)0;
                            break;
                        }
                        // Otherwise high is pulled only to mid, not mid - 1. The equal entry stays
                        // in range, so the forward scan from low still meets the first entry that
                        // is not below the key.
                        Comp5.Store32bit(
                        (int)Comp5.Load32bitU(Block, 40372, 4), Block, 40364);
                    }
                }
            }
            // Forward scan: 40288 becomes low times the stride plus 64920, the absolute start of
            // the low entry, and then moves one stride per step.
            if (Block[35296] != 0)
            {
                System.Buffer.BlockCopy(Block, 40360, Block, 40288, 4);
                Comp5.Store32bit(
                (int)(Comp5.Load32bitU(Block, 40288, 4) * Comp5.Load32bitU(Block, 40376, 4)), Block, 40288);
                Comp5.Store32bit(
                (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64920, 4)), Block, 40288);
                while (!(false))
                {
                    // Reaching 65120 means no entry is at or above the key, and status is 2. tl is
                    // set when the entry range is empty; otherwise 35504 is pointed one stride
                    // back, at the last entry.
                    if (Comp5.Load32bitU(Block, 40288, 4) >= Comp5.Load32bitU(Block, 65120, 4))
                    {
                        if (Comp5.Load32bitU(Block, 65120, 4) == Comp5.Load32bitU(Block, 64920, 4))
                        {
                            tl = 1;
                        }
                        else
                        {
                            System.Buffer.BlockCopy(Block, 40288, Block, 35504, 4);
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 35504, 4) - Comp5.Load32bitU(Block, 40376, 4)), Block, 35504);
                        }
                        Block[35296] = (byte)2;
                        break;
                    }
                    byte[] CB_5 = _MF_LCDATA.aqd;
                    int IX_5 = _MF_LCDATA.aqe;
                    offsetIndex = (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40380, 4)) + 1 - 1;
                    int LENGTH_5 = (int)ux;
                    // The first entry that is not below the key ends the scan. The entry is
                    // compared at the offset from 40380, while its position stays at the entry
                    // start.
                    if (Alphanumeric.CompareAlphaToAlpha(CB_5, IX_5 + offsetIndex, Block, 40520, LENGTH_5) <= 0)
                    {
                        _MF_PERFORM_802794_304(ref _MF_LCDATA);
                        byte[] BASE_ADDR = Block;
                        int IX5VAL = 44612;
                        LENGTH_5 = (int)ux;
                        // The result is 1 only when the value at 44612, which
                        // _MF_PERFORM_802794_304 left there, is above the search key (as 573
                        // answers it). Otherwise it is 0.
                        if (Alphanumeric.CompareAlphaToAlpha(BASE_ADDR, IX5VAL, Block, 40520, LENGTH_5) < 0)
                        {
                            Block[35296] = (byte)1;
                        }
                        else
                        {
                            Block[35296] = (byte)0;
                        }
                        break;
                    }
                    // Next entry, one stride on.
                    Comp5.Store32bit(
                    (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40376, 4)),
                    Block, 40288);
                }
            }
        }

        /// <summary>
        /// Walks compressed entries forward from 40288, calling _MF_PERFORM_802794_573 on each
        /// until it returns a status other than 2 or 40288 reaches 65120. sm, sn and sl are reset
        /// first because _573 reads sl, the match length left by the previous entry, and then sets
        /// it again.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_569(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] Block = _MF_WSBLOCK;
            sm = 0;
            sn = 0;
            sl = 0;
            while (!(false))
            {
                // At the end of the entries the status is 2. tl is set only when the range 64920
                // to 65120 is empty; 35504 keeps the last entry recorded.
                if (Comp5.Load32bitU(Block, 40288, 4) >= Comp5.Load32bitU(Block, 65120, 4))
                {
                    if (Comp5.Load32bitU(Block, 65120, 4) == Comp5.Load32bitU(Block, 64920, 4))
                    {
                        tl = 1;
                    }
                    Block[35296] = (byte)2;
                    break;
                }
                // 35504 keeps the start of the entry about to be compared, so after a stop it
                // still names that entry while 40288 has already moved past it.
                System.Buffer.BlockCopy(Block, 40288, Block, 35504, 4);
                _MF_PERFORM_802794_573(ref _MF_LCDATA);
                if (Block[35296] != 2)
                {
                    break;
                }
                // When 40269 is set, marker bytes of width 64912 follow an entry. A marker of 128
                // or more means another 40248-byte part follows, so the loop steps back onto the
                // marker and skips parts until it finds a marker below 128. 35504 is left at the
                // last part skipped.
                if (Block[40269] != 0)
                {
                    Comp5.Store32bit(
                    (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                    while (!(false))
                    {
                        byte[] CB_3 = _MF_LCDATA.aqd;
                        int IX_3 = _MF_LCDATA.aqe;
                        int offsetIndex = (int)Comp5.Load32bitU(Block, 40288, 4) + 1 - 1;
                        if (CB_3[IX_3 + offsetIndex] < 128)
                        {
                            break;
                        }
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                        // If the next part would start at or past 65120, 40288 is put back on the
                        // marker. The step after the loop then lands on that same end position.
                        if (Comp5.Load32bitU(Block, 40288, 4) >= Comp5.Load32bitU(Block, 65120, 4))
                        {
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 64912, 4)),
                            Block, 40288);
                            break;
                        }
                        System.Buffer.BlockCopy(Block, 40288, Block, 35504, 4);
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40248, 4)),
                        Block, 40288);
                    }
                    Comp5.Store32bit(
                   (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                }
                // sn takes the capped match length of the entry just compared.
                sn = sm;
            }
        }

        /// <summary>
        /// Compares the compressed entry at 40288 with the key and always advances 40288 to the
        /// next entry. Status 2 means the entry is below the key, 1 means above, and 0 means equal
        /// over the compared range. 35552 is a leading count: the entry's stored bytes are compared
        /// from key position 35552 on. 35556 is a trailing count that shortens the compared range.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_573(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] Block = _MF_WSBLOCK;
            // Eight bytes are cleared, so both counts start at zero before _MF_PERFORM_802794_574
            // runs.
            Alphanumeric.InitBlock(Block, 35552, 0, 8);
            _MF_PERFORM_802794_574(ref _MF_LCDATA);
            // When the two bytes at 35296 equal the literal at 2881, no comparison is made; only
            // the advance at the end runs.
            if (Alphanumeric.CompareAlphaToAlpha(Block, 35296, _MF_LITBLOCK, 2881, 2) == 0)
            {
            }
            else
            if (Comp5.Load32bitU(Block, 35552, 4) > sl)
            {
                // An entry that leaves out more leading bytes than the previous entry matched (sl)
                // is marked below the key without reading its bytes.
                Block[35296] = (byte)2;
            }
            else
            {
                // si indexes the entry's stored bytes, and sj indexes the key starting at the
                // leading count. sk is where byte-by-byte comparison stops: 40212 minus the larger
                // of sp and the trailing count, capped at ux. Example: 40212 = 10, sp = 2,
                // trailing count 3 and ux = 8 give sk = 7, so key bytes from 35552 up to 6 are
                // compared.
                si = Comp5.Load32bitU(Block, 40288, 4);
                sj = Comp5.Load32bitU(Block, 35552, 4);
                sk = Comp5.Load32bitU(Block, 40212, 4);
                if (sp < Comp5.Load32bitU(Block, 35556, 4))
                {
                    sk -= Comp5.Load32bitU(Block, 35556, 4);
                }
                else
                {
                    sk -= sp;
                }
                if (ux < sk)
                {
                    sk = ux;
                }
                Block[35296] = (byte)0;
                int offsetIndex;
                while (!(false))
                {
                    if (sj >= sk)
                    {
                        break;
                    }
                    byte[] CB_4 = _MF_LCDATA.aqd;
                    int IX_4 = _MF_LCDATA.aqe;
                    offsetIndex = (int)si + 1 - 1;
                    byte ZX1_4 = CB_4[IX_4 + offsetIndex];
                    byte[] ZX2_4 = Block;
                    int offsetAddress_5 = 40520;
                    offsetIndex = (int)sj + 1 - 1;
                    // The first differing byte decides: an entry byte below the key byte gives 2,
                    // above gives 1.
                    if ((int)ZX1_4 != (int)ZX2_4[offsetAddress_5 + offsetIndex])
                    {
                        byte[] CB2_4 = _MF_LCDATA.aqd;
                        int IX2_4 = _MF_LCDATA.aqe;
                        offsetIndex = (int)si + 1 - 1;
                        byte ZX12_4 = CB2_4[IX2_4 + offsetIndex];
                        byte[] ZX22_4 = Block;
                        int offsetAddress2_5 = 40520;
                        offsetIndex = (int)sj + 1 - 1;
                        if (ZX12_4 < ZX22_4[offsetAddress2_5 + offsetIndex])
                        {
                            Block[35296] = (byte)2;
                        }
                        else
                        {
                            Block[35296] = (byte)1;
                        }
                        break;
                    }
                    si++;
                    sj++;
                }
                // sm records the matched key length, capped at 255.
                sm = sj;
                if (sm > 255)
                {
                    sm = 255;
                }
                if (Block[35296] == 0)
                {
                    bool padMismatch = false;
                    // Comparison can stop short of ux because of a trailing count that differs
                    // from sp. In that case the entry's next ux - sk bytes are checked against the
                    // single byte at 40266, and any difference, or sp not above zero, counts as a
                    // mismatch.
                    if (ux != sk && sp != Comp5.Load32bitU(Block, 35556, 4))
                    {
                        byte[] SRC2_4 = _MF_LCDATA.aqd;
                        int SRC2_OFFSET = _MF_LCDATA.aqe;
                        offsetIndex = (int)si + 1 - 1;
                        int PAD_LENGTH = (int)((long)ux - (long)sk);
                        padMismatch = Alphanumeric.CompareAlphaToAlpha(
                        SRC2_4, SRC2_OFFSET + offsetIndex, Block, 40266, PAD_LENGTH, 1) !=
                        0 || sp <= 0;
                    }
                    if (!padMismatch)
                    {
                        // With 40269 set, a full match records the whole length 40212 as matched.
                        // Without it, sj becomes 40212 only when sp and the trailing count both
                        // equal 40212.
                        if (Block[40269] != 0)
                        {
                            sm = Comp5.Load32bitU(Block, 40212, 4);
                            sj = Comp5.Load32bitU(Block, 40212, 4);
                        }
                        else if (Comp5.Load32bitU(Block, 40212, 4) == sp && Comp5.Load32bitU(Block, 40212, 4) == Comp5.Load32bitU(Block, 35556, 4))
                        {
                            sj = Comp5.Load32bitU(Block, 40212, 4);
                        }
                    }
                    else
                    {
                        // On a mismatch the status starts at 2. If the trailing count is the
                        // larger, key bytes from sj are compared with the byte at 40266: a key
                        // byte below it gives 1. Otherwise entry bytes from si are compared with
                        // it: an entry byte above it gives 1, and reaching 40212 minus the
                        // trailing count with no difference gives 0.
                        Block[35296] = (byte)2;
                        if (sp < Comp5.Load32bitU(Block, 35556, 4))
                        {
                            while (!(false))
                            {
                                byte[] TEST_CB_4 = Block;
                                int TEST_IX_4 = 40520;
                                offsetIndex = (int)sj + 1 - 1;
                                if (TEST_CB_4[TEST_IX_4 + offsetIndex] != Block[40266])
                                {
                                    byte[] CB2_4 = Block;
                                    int IX2_4 = 40520;
                                    offsetIndex = (int)sj + 1 - 1;
                                    if (CB2_4[IX2_4 + offsetIndex] < Block[40266])
                                    {
                                        Block[35296] = (byte)1;
                                    }
                                    break;
                                }
                                sj++;
                            }
                        }
                        else
                        {
                            sk = Comp5.Load32bitU(Block, 40212, 4);
                            sk -= Comp5.Load32bitU(Block, 35556, 4);
                            while (!(false))
                            {
                                byte[] TEST_CB_4 = _MF_LCDATA.aqd;
                                int TEST_IX_4 = _MF_LCDATA.aqe;
                                offsetIndex = (int)si + 1 - 1;
                                if (TEST_CB_4[TEST_IX_4 + offsetIndex] != Block[40266])
                                {
                                    byte[] CB2_4 = _MF_LCDATA.aqd;
                                    int IX2_4 = _MF_LCDATA.aqe;
                                    offsetIndex = (int)si + 1 - 1;
                                    if (CB2_4[IX2_4 + offsetIndex] > Block[40266])
                                    {
                                        Block[35296] = (byte)1;
                                    }
                                    break;
                                }
                                si++;
                                sj++;
                                if (sj >= sk)
                                {
                                    Block[35296] = (byte)0;
                                    break;
                                }
                            }
                        }
                    }
                }
                // sl keeps how far this entry matched, for the next call's leading-count check.
                sl = sj;
            }
            // The advance is the entry length at 40220 minus the leading and trailing counts.
            // Example: 40220 = 12 with counts 4 and 3 moves 40288 by 5 bytes.
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40220, 4)), Block, 40288);
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 35552, 4)), Block, 40288);
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 35556, 4)), Block, 40288);
        }

        /// <summary>
        /// Works like _MF_PERFORM_802794_569, but first sets ux to 40212 so that _573 compares only
        /// that many key bytes. On an equal entry it goes on to compare the entry's 40248-byte
        /// trailers against the key bytes that follow position 40212 at 40520. ux is reloaded from
        /// 40216 on the way out.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_568(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] Block = _MF_WSBLOCK;
            sm = 0;
            sn = 0;
            sl = 0;
            ux = Comp5.Load32bitU(Block, 40212, 4);
            while (!(false))
            {
                if (Comp5.Load32bitU(Block, 40288, 4) >= Comp5.Load32bitU(Block, 65120, 4))
                {
                    if (Comp5.Load32bitU(Block, 65120, 4) == Comp5.Load32bitU(Block, 64920, 4))
                    {
                        tl = 1;
                    }
                    Block[35296] = (byte)2;
                    break;
                }
                System.Buffer.BlockCopy(Block, 40288, Block, 35504, 4);
                _MF_PERFORM_802794_573(ref _MF_LCDATA);
                byte EVALUATE_LCVERB_2 = Block[35296];
                if ((int)EVALUATE_LCVERB_2 == 2)
                {
                    // Same skip over flagged trailers as in _MF_PERFORM_802794_569.
                    if (Block[40269] != 0)
                    {
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                        while (!(false))
                        {
                            byte[] CB_6 = _MF_LCDATA.aqd;
                            int IX_6 = _MF_LCDATA.aqe;
                            int offsetIndex = (int)Comp5.Load32bitU(Block, 40288, 4) + 1 - 1;
                            if (CB_6[IX_6 + offsetIndex] < 128)
                            {
                                break;
                            }
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                            if (Comp5.Load32bitU(Block, 40288, 4) >= Comp5.Load32bitU(Block, 65120, 4))
                            {
                                Comp5.Store32bit(
                                (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 64912, 4)),
                                Block, 40288);
                                break;
                            }
                            System.Buffer.BlockCopy(Block, 40288, Block, 35504, 4);
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40248, 4)),
                            Block, 40288);
                        }
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                    }
                }
                else
                if ((int)EVALUATE_LCVERB_2 == 0)
                {
                    // For an equal key part, 40288 moves back past the marker and one trailer,
                    // onto the trailer just before the marker. Each pass copies the trailer to
                    // 37056 for comparison.
                    Comp5.Store32bit(
                    (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                    Comp5.Store32bit(
                    (int)(Comp5.Load32bitU(Block, 40288, 4) - Comp5.Load32bitU(Block, 40248, 4)), Block, 40288);
                    Block[35298] = (byte)0;
                    while (!(false))
                    {
                        Comp5.Store32bit(
                        (int)uu, Block, 37068);
                        byte[] CB_6 = _MF_LCDATA.aqd;
                        int IX_6 = _MF_LCDATA.aqe;
                        int offsetIndex = (int)Comp5.Load32bitU(Block, 40288, 4) + 1 - 1;
                        int LOC_UP = IX_6 + offsetIndex;
                        byte[] UP = Block;
                        int LP_PTR = 37056;
                        int UPLENGTH = (int)Comp5.Load32bitU(Block, 40248, 4);
                        System.Buffer.BlockCopy(CB_6, LOC_UP, UP, LP_PTR, UPLENGTH);
                        byte[] BASE_ADDR = Block;
                        int IX7VAL = 37056;
                        int LENGTH2 = (int)Comp5.Load32bitU(Block, 40248, 4);
                        byte[] SRC2 = Block;
                        int offsetAddress = 40520;
                        offsetIndex = (int)Comp5.Load32bitU(Block, 40212, 4) + 1 - 1;
                        // The first trailer at or above the key's trailer ends the scan. It is
                        // status 1 if higher and keeps the previous status if equal.
                        if (Alphanumeric.CompareAlphaToAlpha(BASE_ADDR, IX7VAL, SRC2, offsetAddress + offsetIndex, LENGTH2) <= 0)
                        {
                            BASE_ADDR = Block;
                            IX7VAL = 37056;
                            LENGTH2 = (int)Comp5.Load32bitU(Block, 40248, 4);
                            SRC2 = Block;
                            offsetAddress = 40520;
                            offsetIndex = (int)Comp5.Load32bitU(Block, 40212, 4) + 1 - 1;
                            if (Alphanumeric.CompareAlphaToAlpha(BASE_ADDR, IX7VAL, SRC2, offsetAddress + offsetIndex, LENGTH2) != 0)
                            {
                                Block[35296] = (byte)1;
                            }
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40248, 4)), Block, 40288);
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                            break;
                        }
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 40248, 4)), Block, 40288);
                        // Without 40269 set no further trailer exists, so a trailer below the
                        // key's trailer ends with status 2. With it set, a marker of 128 or more
                        // moves on to the next trailer and records it in 35504.
                        bool continuationByte = false;
                        if (Block[40269] != 0)
                        {
                            byte[] CB2_6 = _MF_LCDATA.aqd;
                            int IX2_6 = _MF_LCDATA.aqe;
                            offsetIndex = (int)Comp5.Load32bitU(Block, 40288, 4) + 1 - 1;
                            continuationByte = CB2_6[IX2_6 + offsetIndex] >= 128;
                        }
                        if (!continuationByte)
                        {
                            Block[35296] = (byte)2;
                            Comp5.Store32bit(
                            (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                            break;
                        }
                        Comp5.Store32bit(
                        (int)(Comp5.Load32bitU(Block, 40288, 4) + Comp5.Load32bitU(Block, 64912, 4)), Block, 40288);
                        System.Buffer.BlockCopy(Block, 40288, Block, 35504, 4);
                        sn = sm;
                    }
                    // Status 2 means every trailer of this entry was below the key's, so the outer
                    // loop moves on to the next entry; any other status ends the walk.
                    if (Block[35296] != 2)
                    {
                        break;
                    }
                }
                else
                {
                    // Status 1 from _573 ends the walk.
                    break;
                }
                sn = sm;
            }
            ux = Comp5.Load32bitU(Block, 40216, 4);
        }

        /// <summary>
        /// Compares the key at 40520 with the value at 44612 from the start offset at 35516 over
        /// the length at 35512. Bytes are ranked through a 256-entry table chosen by 64578: 29424
        /// when it is 2, else 29168. Status 2 means the key byte ranks higher, 1 lower, 0 all
        /// equal. Example: start 2 and length 3 make the end 5, so positions 2, 3 and 4 are
        /// compared, and 35512 is set back to 3.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_583(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] Block = _MF_WSBLOCK;
            System.Buffer.BlockCopy(Block, 35516, Block, 35480, 4);
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 35512, 4) + Comp5.Load32bitU(Block, 35516, 4)), Block, 35512);
            // This literal overwrites the start offset copied just above, and mode 2 then replaces
            // it again with 256. The start offset is copied back afterwards for the loop.
            Alphanumeric.CopyBlock(Block, 35480, _MF_LITBLOCK, 0, 4);
            if (Block[64578] == 2)
            {
                Comp5.Store32bit(
                256, Block, 35480);
            }
            System.Buffer.BlockCopy(Block, 35516, Block, 35480, 4);
            while (!(false))
            {
                int offsetIndex = (int)Comp5.Load32bitU(Block, 35480, 4) + 1 - 1;
                Block[35298] = Block[40520 + offsetIndex];
                offsetIndex = (int)Comp5.Load32bitU(Block, 35480, 4) + 1 - 1;
                Block[35299] = Block[44612 + offsetIndex];
                // Bytes that are raw-equal skip the lookup. Bytes that differ but map to the same
                // rank also let the loop continue.
                if (Block[35298] != Block[35299])
                {
                    if (Block[64578] == 2)
                    {
                        Block[35298] = Block[29424 + (Block[35298] + 1 - 1)];
                        Block[35299] = Block[29424 + (Block[35299] + 1 - 1)];
                    }
                    else
                    {
                        Block[35298] = Block[29168 + (Block[35298] + 1 - 1)];
                        Block[35299] = Block[29168 + (Block[35299] + 1 - 1)];


                    }
                    if (Block[35298] > Block[35299])
                    {
                        Block[35296] = (byte)2;
                        break;
                    }
                    if (Block[35298] != Block[35299])
                    {
                        Block[35296] = (byte)1;
                        break;
                    }
                }
                // The end test follows the comparison, so at least one byte is compared even when
                // the length is zero.
                Comp5.Store32bit(
                (int)Comp5.Load32bitU(Block, 35480, 4) + 1, Block, 35480);
                if (Comp5.Load32bitU(Block, 35480, 4) >= Comp5.Load32bitU(Block, 35512, 4))
                {
                    Block[35296] = (byte)0;
                    break;
                }
            }
            // Turns the end offset back into the length.
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 35512, 4) - Comp5.Load32bitU(Block, 35516, 4)), Block, 35512);
        }

        /// <summary>
        /// Runs the same comparison as _MF_PERFORM_802794_583, but ranks bytes through a table in
        /// the apx/apy buffer. Byte b is replaced by the value at apy + 65036's value + b, and
        /// 35476 holds that index while it is built.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_584(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] Block = _MF_WSBLOCK;
            System.Buffer.BlockCopy(Block, 35516, Block, 35480, 4);
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 35512, 4) + Comp5.Load32bitU(Block, 35516, 4)), Block, 35512);
            while (!(false))
            {

                int offsetIndex = (int)Comp5.Load32bitU(Block, 35480, 4) + 1 - 1;
                Block[35298] = Block[40520 + offsetIndex];
                offsetIndex = (int)Comp5.Load32bitU(Block, 35480, 4) + 1 - 1;
                Block[35299] = Block[44612 + offsetIndex];
                if (Block[35298] != Block[35299])
                {
                    System.Buffer.BlockCopy(Block, 65036, Block, 35476, 4);
                    Comp5.Store32bit(
                    (int)Comp5.Load32bitU(Block, 35476, 4) + Block[35298], Block, 35476);
                    byte[] SOURCE_4 = _MF_LCDATA.apx;
                    int SOURCE_IDX = _MF_LCDATA.apy;
                    offsetIndex = (int)Comp5.Load32bitU(Block, 35476, 4) + 1 - 1;
                    Block[35298] = SOURCE_4[SOURCE_IDX + offsetIndex];
                    System.Buffer.BlockCopy(Block, 65036, Block, 35476, 4);
                    Comp5.Store32bit(
                    (int)Comp5.Load32bitU(Block, 35476, 4) + Block[35299], Block, 35476);
                    byte[] SOURCE_5 = _MF_LCDATA.apx;
                    int SOURCE_IDX2 = _MF_LCDATA.apy;
                    offsetIndex = (int)Comp5.Load32bitU(Block, 35476, 4) + 1 - 1;
                    Block[35299] = SOURCE_5[SOURCE_IDX2 + offsetIndex];
                    if (Block[35298] > Block[35299])
                    {
                        Block[35296] = (byte)2;
                        break;
                    }
                    if (Block[35298] != Block[35299])
                    {
                        Block[35296] = (byte)1;
                        break;
                    }
                }
                // A raw-equal or same-rank pair moves to the next position; the end test again
                // runs only after one comparison.
                Comp5.Store32bit(
                (int)Comp5.Load32bitU(Block, 35480, 4) + 1, Block, 35480);
                if (Comp5.Load32bitU(Block, 35480, 4) >= Comp5.Load32bitU(Block, 35512, 4))
                {
                    Block[35296] = (byte)0;
                    break;
                }
            }
            Comp5.Store32bit(
            (int)(Comp5.Load32bitU(Block, 35512, 4) - Comp5.Load32bitU(Block, 35516, 4)), Block, 35512);
        }
    }
}
