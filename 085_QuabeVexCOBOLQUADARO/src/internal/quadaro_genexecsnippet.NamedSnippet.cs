/*
 * Builds a long series of texts from the shared working-storage array, one method of the partial
 * class running every step in a fixed order. If the 149-byte field at 2385224 is the literal at 43
 * throughout, a message goes to the caller's local block and the method returns true. Otherwise
 * that field is passed on through the block at 2486352 to _MF_CALLFH_jsnippets_0013431E. A changed
 * 2-byte value at 127200 afterwards ends the method with a message and false. On the main path
 * each text is assembled in the 8151-byte area at 2458606 and _MF_PERFORM_1261562_9 is then
 * performed, so the order of fills is the order _9 sees them. The counters bbr, bbh, bbc and bbg
 * are not locals, and the method ends by calling the same routine with 128.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;
namespace QuabeVex.COBOL.QUADARO.@internal
{
    public partial class quadaro_genexecsnippet : IObjectControl
    {
        [SpecialName]
        private bool _MF_PERFORM_1261562_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // ws refers to the shared array itself, so every write through ws changes state that
            // the performed paragraphs and later callers see.
            byte[] ws = _MF_WSBLOCK;
            // The 149-byte field at 2385224 is compared with the one-byte literal at 43 repeated
            // across its whole length; 0 means every byte matches, and only then does the method
            // leave early.
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, 2385224, _MF_LITBLOCK, 43, 149, 1) == 0)
            {
                byte[] target;
                int offset;
                target = _MF_LCDATA._MF_LCBLOCK;
                offset = 0;
                // A fixed 69-byte literal is copied to offset 0 of the local block; no field text
                // is added on this path.
                Buffer.BlockCopy(_MF_LITBLOCK, 44, target, offset, 69);
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                // _MF_RETTEMP is set from bbx only here; the other returns leave it as it was.
                _MF_LCDATA._MF_RETTEMP = bbx;
                return true;
            }
            // The 2-byte field at 127200 is preset to the literal at 113 before the call, so the
            // comparison after the call can tell whether the call left a different value there.
            Buffer.BlockCopy(_MF_LITBLOCK, 113, ws, 127200, 2);
            // The 149-byte field is moved into a 265-byte area at 2485832, whose address is then
            // stored as a 64-bit value in the block at 2486352.
            Alphanumeric.MoveAlphaToAlpha(ws, 2385224, ws, 2485832, 149, 265);
            // Byte 28 of the block at 2486352 is zeroed, and offsets 168 and 160 receive the
            // addresses of 2485832 and 63496; all three writes come directly before the call with
            // 1.
            ws[2486352 + 28] = 0;
            Comp5.Store64bit(Reference.GetPointer64(ws, 2485832, 0, this), ws, 2486352 + 168);
            Comp5.Store64bit(Reference.GetPointer64(ws, 63496, 0, this), ws, 2486352 + 160);
            // Called with 1 here and with 128 at the very end of the method.
            _MF_CALLFH_jsnippets_0013431E(1, ref _MF_LCDATA);
            // A non-zero result means the call left a value at 127200 other than the preset
            // literal. The method then writes a message to the local block and returns false,
            // producing none of the later text.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 127200, _MF_LITBLOCK, 113, 2) != 0)
            {
                byte[] target;
                int offset;
                target = _MF_LCDATA._MF_LCBLOCK;
                offset = 0;
                int textLength, textStart;
                byte[] text;
                int pos, count;
                // TrimIBM returns a new array holding the trimmed 149-byte field; its length, not
                // 149, sets how many bytes are copied.
                text = Intrinsic.TrimIBM(ws, 2385224, 149, 2);
                textLength = text.Length;
                textStart = 0;
                pos = 0;
                count = 27;
                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 115, count);
                pos = count + pos;
                // count caps the field text at the room left in a 4096-byte message. After the
                // 27-byte prefix pos is 27, so at most 4069 bytes follow. For a 10-byte trimmed
                // text pos becomes 37, and since 4096 > 37 the one-byte literal at 0 is appended,
                // giving 38 bytes.
                count = 4096 - pos;
                if (textLength < count)
                {
                    count = textLength;
                }
                Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                pos = count + pos;
                if (4096 > pos)
                {
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 0, 1);
                    pos = 1 + pos;
                }
                // Performing _17 and then returning false skips every step below, including the
                // closing call with 128.
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                return false;
            }
            // When bcr on cca and ccb is true, a second message with a 32-byte prefix is built in
            // the local block the same way. Unlike the failure path, the method goes on
            // afterwards.
            if (bcr(_MF_LCDATA.cca, _MF_LCDATA.ccb))
            {
                byte[] target;
                int offset;
                target = _MF_LCDATA._MF_LCBLOCK;
                offset = 0;
                {
                    int textLength, textStart;
                    byte[] text;
                    int pos, count;
                    text = Intrinsic.TrimIBM(ws, 2385224, 149, 2);
                    textLength = text.Length;
                    textStart = 0;
                    pos = 0;
                    count = 32;
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 142, count);
                    pos = count + pos;
                    count = 4096 - pos;
                    if (textLength < count)
                    {
                        count = textLength;
                    }
                    Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                    pos = count + pos;
                    if (4096 > pos)
                    {
                        Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 0, 1);
                        pos = 1 + pos;
                    }
                }
                _MF_PERFORM_1261562_17(ref _MF_LCDATA);
            }
            // From here on, text is built in ws at 2458606. This move covers all 8151 bytes from
            // the first one. Most later writes start one byte in at 2458607 (8150 bytes) or five
            // bytes in at 2458611 (8146 bytes), and leave the bytes before them as earlier writes
            // set them.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 174, ws, 2458606, 30, 8151);
            // Each fill of the area is followed by performing _9, so the order of fills below is
            // the order in which _9 sees them.
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            {
                byte[] target;
                int offset, textLength;
                byte[] text;
                target = ws;
                offset = 2458607;
                // The trimmed 128-byte field at 2385096, which ends where the 149-byte field at
                // 2385224 begins, is placed after a 12-byte prefix.
                text = Intrinsic.TrimIBM(ws, 2385096, 128, 3);
                textLength = text.Length;
                int textStart, pos, count;
                textStart = 0;
                pos = 0;
                count = 12;
                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 204, count);
                pos = count + pos;
                count = 8150 - pos;
                if (textLength < count)
                {
                    count = textLength;
                }
                Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                pos = count + pos;
                // The closing one-byte literal is appended only if room is left. With a 12-byte
                // prefix and at most 128 bytes of field, pos is at most 140 here, so it always
                // fits and the text is at most 141 bytes.
                if (8150 > pos)
                {
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 216, 1);
                    pos = 1 + pos;
                }
            }
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 217, ws, 2458607, 24, 8150);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // The byte at 2385373 lies right after the 149-byte field at 2385224; the value 89
            // adds one more fixed text. The same test at 2385378 below gates a second optional
            // text.
            if (ws[2385373] == 89)
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 241, ws, 2458607, 17, 8150);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
            if (ws[2385378] == 89)
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 258, ws, 2458607, 20, 8150);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
            // _MF_PERFORM_1261562_18 is performed between the fixed header texts and the table
            // texts that follow.
            _MF_PERFORM_1261562_18(ref _MF_LCDATA);
            // Eleven 60-byte entries of the table at 2482488 are emitted in order. Each is moved
            // to the full 8151-byte area at 2458606, unlike the other table loops, which write at
            // 2458607.
            for (bbr = 1; bbr <= 11;)
            {
                // The subscript check cannot fail while bbr runs from 1 to 11; the same holds in
                // the other fixed-count loops below.
                if (bbr - 1 >= 11 || bbr - 1 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // Entry bbr starts at 2482488 + (bbr − 1) × 60, so bbr 3 starts at 2482608.
                Alphanumeric.MoveAlphaToAlpha(ws, 2482488 + (bbr - 1) * 60, ws, 2458606, 60, 8151);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbr++;
            }
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 278, ws, 2458607, 16, 8150);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // Five 60-byte entries from 2485256, each moved one byte into the area.
            for (bbr = 1; bbr <= 5;)
            {
                if (bbr - 1 >= 5 || bbr - 1 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                Alphanumeric.MoveAlphaToAlpha(ws, 2485256 + (bbr - 1) * 60, ws, 2458607, 60, 8150);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbr++;
            }
            // The 4-byte binary count at 2385374 follows the flag byte at 2385373. A zero is
            // replaced by 1 in ws itself, so the stored value stays changed after this method.
            if (Comp5.Load32bitS(ws, 2385374, 4) == 0)
            {
                Comp5.Store32bit(1, ws, 2385374);
            }
            // The count is edited into the 38-byte area at 2458560 with the editing literals at
            // 294 and 298, then trimmed before use, so only the trimmed characters are copied.
            BigDecimal.StoreEdited(BigDecimal.LoadComp5S(ws, 2385374, 4, 0), ws, 2458560, 38, _MF_LITBLOCK, 294, 4, _MF_LITBLOCK, 298, 38, 0);
            {
                byte[] target;
                int offset, textLength;
                byte[] text;
                target = ws;
                offset = 2458607;
                text = Intrinsic.TrimIBM(ws, 2458560, 38, 3);
                textLength = text.Length;
                int textStart, pos, count;
                textStart = 0;
                pos = 0;
                count = 28;
                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 301, count);
                pos = count + pos;
                // The edited text follows a 28-byte prefix, and the 2-byte literal at 329 is
                // appended without a room check. At most 28 + 38 + 2 = 68 bytes are written, well
                // inside 8150; for a 3-byte trimmed text pos ends at 33.
                count = 8150 - pos;
                if (textLength < count)
                {
                    count = textLength;
                }
                Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                pos = count + pos;
                count = 2;
                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 329, count);
                pos = count + pos;
            }
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // The same steps are applied to the count at 2385379, which follows the flag byte at
            // 2385378, with a 31-byte prefix.
            if (Comp5.Load32bitS(ws, 2385379, 4) == 0)
            {
                Comp5.Store32bit(1, ws, 2385379);
            }
            BigDecimal.StoreEdited(BigDecimal.LoadComp5S(ws, 2385379, 4, 0), ws, 2458560, 38, _MF_LITBLOCK, 294, 4, _MF_LITBLOCK, 298, 38, 0);
            {
                byte[] target;
                int offset, textLength;
                byte[] text;
                target = ws;
                offset = 2458607;
                text = Intrinsic.TrimIBM(ws, 2458560, 38, 3);
                textLength = text.Length;
                int textStart, pos, count;
                textStart = 0;
                pos = 0;
                count = 31;
                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 331, count);
                pos = count + pos;
                count = 8150 - pos;
                if (textLength < count)
                {
                    count = textLength;
                }
                Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                pos = count + pos;
                count = 2;
                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 329, count);
                pos = count + pos;
            }
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // One text is built per entry of a 25-entry table with a 361-byte stride, for bbh from
            // 1 to bbe. No text is produced when bbe is below 1, and bbh reaching 26 throws.
            for (bbh = 1; bbh <= bbe;)
            {
                {
                    byte[] target;
                    int offset, textLength;
                    byte[] text;
                    target = ws;
                    offset = 2458607;
                    // The check runs before the table is read, so an out-of-range bbh throws
                    // before any text is written for that entry.
                    if (bbh - 1 >= 25 || bbh - 1 < 0)
                    {
                        throw new COBOLSubscriptOverflowException();
                    }
                    // Each entry supplies two trimmed fields: 255 bytes at its start and 64 bytes
                    // at offset 293 (2385933 − 2385640).
                    text = Intrinsic.TrimIBM(ws, 2385640 + (bbh - 1) * 361, 255, 3);
                    textLength = text.Length;
                    int textStart, extraLength;
                    byte[] extraText;
                    textStart = 0;
                    extraText = Intrinsic.TrimIBM(ws, 2385933 + (bbh - 1) * 361, 64, 3);
                    extraLength = extraText.Length;
                    int pos, count;
                    pos = 0;
                    count = 7;
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 362, count);
                    pos = count + pos;
                    count = 8150 - pos;
                    if (textLength < count)
                    {
                        count = textLength;
                    }
                    Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                    pos = count + pos;
                    // The joining literal at 43 (the same one the first test used) and the second
                    // field are added only while room remains, and the trailing literal at 216
                    // likewise. Even with the largest fields the text is 7 + 255 + 1 + 64 + 1 =
                    // 328 bytes, so the caps never cut text here.
                    if (8150 > pos)
                    {
                        Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 43, 1);
                        pos = 1 + pos;
                        count = 8150 - pos;
                        if (extraLength < count)
                        {
                            count = extraLength;
                        }
                        Alphanumeric.CopyBlock(target, offset + pos, extraText, textStart, count);
                        pos = count + pos;
                        if (8150 > pos)
                        {
                            Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 216, 1);
                            pos = 1 + pos;
                        }
                    }
                }
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbh++;
            }
            for (bbh = 1; bbh <= bbe;)
            {
                // This loop reads no table, so it has no subscript check. bbh modulo 10000000
                // keeps the value within the 7-digit edited field: 12 stays 12, and 10000003 would
                // become 3.
                Edited.Store32bitNumericEdited(bbh % 10000000, ws, 2458552, 7, _MF_LITBLOCK, 369, 2, _MF_LITBLOCK, 298);
                {
                    byte[] target;
                    int offset, textLength;
                    byte[] text;
                    target = ws;
                    offset = 2458607;
                    text = Intrinsic.TrimIBM(ws, 2458552, 7, 3);
                    textLength = text.Length;
                    int textStart, pos, count;
                    textStart = 0;
                    pos = 0;
                    count = 8;
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 371, count);
                    pos = count + pos;
                    count = 8150 - pos;
                    if (textLength < count)
                    {
                        count = textLength;
                    }
                    Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                    pos = count + pos;
                    // The 7-byte literal at 379 closes each numbered text; at most 8 + 7 + 7 = 22
                    // bytes are written.
                    count = 7;
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 379, count);
                    pos = count + pos;
                }
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbh++;
            }
            // Six 60-byte entries from 2482128; this table ends at 2482488, exactly where the
            // eleven-entry table used earlier begins.
            for (bbr = 1; bbr <= 6;)
            {
                if (bbr - 1 >= 6 || bbr - 1 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                Alphanumeric.MoveAlphaToAlpha(ws, 2482128 + (bbr - 1) * 60, ws, 2458607, 60, 8150);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbr++;
            }
            // A second numbered pass over 1 to bbe is written five bytes into the area at 2458611,
            // with an 18-byte prefix and a cap of 8146.
            for (bbh = 1; bbh <= bbe;)
            {
                Edited.Store32bitNumericEdited(bbh % 10000000, ws, 2458552, 7, _MF_LITBLOCK, 369, 2, _MF_LITBLOCK, 298);
                {
                    byte[] target;
                    int offset, textLength;
                    byte[] text;
                    target = ws;
                    offset = 2458611;
                    text = Intrinsic.TrimIBM(ws, 2458552, 7, 3);
                    textLength = text.Length;
                    int textStart, pos, count;
                    textStart = 0;
                    pos = 0;
                    count = 18;
                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 386, count);
                    pos = count + pos;
                    count = 8146 - pos;
                    if (textLength < count)
                    {
                        count = textLength;
                    }
                    Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                    pos = count + pos;
                }
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbh++;
            }
            // A one-byte text is placed and _9 is performed twice without refilling the area in
            // between.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 216, ws, 2458607, 1, 8150);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 404, ws, 2458607, 24, 8150);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // When the flag at 2385373 is 89, three fixed texts are emitted. The 6-byte literal at
            // 524 closes both this group and the one gated by 2385378.
            if (ws[2385373] == 89)
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 428, ws, 2458611, 44, 8146);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 472, ws, 2458611, 52, 8146);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 524, ws, 2458611, 6, 8146);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
            if (ws[2385378] == 89)
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 530, ws, 2458611, 47, 8146);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 577, ws, 2458611, 61, 8146);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 524, ws, 2458611, 6, 8146);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
            // A fixed 28-byte text precedes the per-record loop.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 638, ws, 2458611, 28, 8146);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // Walks up to 128 entries of 17503 bytes at 144712, for bbc from 1 to bbd. The
            // increment sits in the loop header, so the continue statements below still move on to
            // the next entry. The other loops here increment in their bodies and have no continue.
            for (bbc = 1; bbc <= bbd; bbc++)
            {
                if (bbc - 1 >= 128 || bbc - 1 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // Only the first 17496 bytes of each entry are copied into the work record at
                // 127216. That record ends at 144712, where the table starts, and the table's 128
                // entries end at 2385096. All reads from 127217 to 144711 below refer to this
                // copy.
                Buffer.BlockCopy(ws, 144712 + (bbc - 1) * 17503, ws, 127216, 17496);
                // Entries with byte value 49 at record offset 1 are skipped when bcz holds and the
                // 50-byte fields at 135637 and 127381 are equal. Entries with 50 use the same test
                // with bda instead. A skipped entry produces no text at all.
                if (ws[127217] == 49 && bcz(_MF_LCDATA.cca, _MF_LCDATA.ccb) && Alphanumeric.CompareAlphaToAlpha(ws, 135637, ws, 127381, 50) == 0)
                {
                    continue;
                }
                if (ws[127217] == 50 && bda(_MF_LCDATA.cca, _MF_LCDATA.ccb) && Alphanumeric.CompareAlphaToAlpha(ws, 135637, ws, 127381, 50) == 0)
                {
                    continue;
                }
                // Byte value 50 selects the 13-byte literal at 674; any other value, 49 included,
                // takes the else branch with the 14-byte literal at 687.
                if (ws[127217] == 50)
                {
                    {
                        byte[] target;
                        int offset, textLength;
                        byte[] text;
                        target = ws;
                        offset = 2458611;
                        // The 8157-byte field at 127439 is longer than the 8146-byte room, so its
                        // trimmed text can be cut. After 7 + 8 + 1 + 13 bytes pos is 29, leaving
                        // at most 8117 bytes for it, or 8116 in the else branch.
                        text = Intrinsic.TrimIBM(ws, 127439, 8157, 2);
                        textLength = text.Length;
                        int textStart, pos, count;
                        textStart = 0;
                        pos = 0;
                        count = 7;
                        Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 666, count);
                        pos = count + pos;
                        count = 8;
                        // The 8-byte field at 127431 is copied as it stands, without trimming; the
                        // same field recurs in many texts below.
                        Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                        pos = count + pos;
                        // pos is 15 at this test, so the branch is always taken.
                        if (8146 > pos)
                        {
                            Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 673, 1);
                            pos = 1 + pos;
                            count = 13;
                            Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 674, count);
                            pos = count + pos;
                            count = 8146 - pos;
                            if (textLength < count)
                            {
                                count = textLength;
                            }
                            Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                            pos = count + pos;
                        }
                    }
                }
                else
                {
                    {
                        byte[] target;
                        int offset, textLength;
                        byte[] text;
                        target = ws;
                        offset = 2458611;
                        text = Intrinsic.TrimIBM(ws, 127439, 8157, 2);
                        textLength = text.Length;
                        int textStart, pos, count;
                        textStart = 0;
                        pos = 0;
                        count = 7;
                        Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 666, count);
                        pos = count + pos;
                        count = 8;
                        Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                        pos = count + pos;
                        if (8146 > pos)
                        {
                            Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 673, 1);
                            pos = 1 + pos;
                            count = 14;
                            Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 687, count);
                            pos = count + pos;
                            count = 8146 - pos;
                            if (textLength < count)
                            {
                                count = textLength;
                            }
                            Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                            pos = count + pos;
                        }
                    }
                }
                // _9 is performed once for each record that was not skipped, before the branch on
                // the count.
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                // The per-test body is skipped when the 3-character count at 135596 equals the
                // literal at 701 and the flag at 2385373 is not 'Y' (89). The check is for
                // uppercase 'Y', as in the other checks of this flag.
                if (Alphanumeric.CompareAlphaToAlpha(ws, 135596, _MF_LITBLOCK, 701, 3) == 0 && ws[2385373] != 89)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 704, ws, 2458611, 11, 8146);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                }
                else
                {
                    {
                        byte[] target;
                        int offset;
                        target = ws;
                        offset = 2458611;
                        // These raw copies write only 24 bytes; the rest of the area keeps what
                        // the previous fill left.
                        Buffer.BlockCopy(_MF_LITBLOCK, 715, target, offset, 16);
                        Buffer.BlockCopy(ws, 127431, target, offset + 16, 8);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    // The 3-character count is tested again, so the per-entry texts appear only
                    // when it differs from the literal at 701, even when the flag at 2385373 led
                    // into this branch.
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 135596, _MF_LITBLOCK, 701, 3) != 0)
                    {
                        // The bound is read anew from the 3-byte display field at 135596 on every
                        // pass; any value above 25 throws when bbg reaches 26.
                        for (bbg = 1; bbg <= Display.Load32bitU(ws, 135596, 3);)
                        {
                            // The entry number bbg is edited into the same 7-byte area used by the
                            // numbered loops above, replacing what they left there.
                            Edited.Store32bitNumericEdited(bbg % 10000000, ws, 2458552, 7, _MF_LITBLOCK, 369, 2, _MF_LITBLOCK, 298);
                            if (bbg - 1 >= 25 || bbg - 1 < 0)
                            {
                                throw new COBOLSubscriptOverflowException();
                            }
                            {
                                byte[] target;
                                int offset, textLength;
                                byte[] text;
                                target = ws;
                                offset = 2458611;
                                // Entries of 361 bytes start at 135687, and 25 of them end at
                                // 144712, the end of the work record. The trimmed 255-byte field
                                // opens each entry and is followed in the text by the edited entry
                                // number.
                                text = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                textLength = text.Length;
                                int textStart, extraLength;
                                byte[] extraText;
                                textStart = 0;
                                extraText = Intrinsic.TrimIBM(ws, 2458552, 7, 3);
                                extraLength = extraText.Length;
                                int pos, count;
                                pos = 0;
                                count = 23;
                                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 731, count);
                                pos = count + pos;
                                count = 8146 - pos;
                                if (textLength < count)
                                {
                                    count = textLength;
                                }
                                Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                                pos = count + pos;
                                count = 20;
                                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 754, count);
                                pos = count + pos;
                                count = 8146 - pos;
                                if (extraLength < count)
                                {
                                    count = extraLength;
                                }
                                Alphanumeric.CopyBlock(target, offset + pos, extraText, textStart, count);
                                pos = count + pos;
                            }
                            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                            // The 4-byte field at offset 255 of the entry, right after the
                            // 255-byte field, is compared with the literal at 774 to choose
                            // between two shapes of text.
                            if (Alphanumeric.CompareAlphaToAlpha(ws, 135942 + (bbg - 1) * 361, _MF_LITBLOCK, 774, 4) == 0)
                            {
                                {
                                    byte[] target;
                                    int offset, textLength;
                                    byte[] text;
                                    target = ws;
                                    offset = 2458611;
                                    text = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                    textLength = text.Length;
                                    int textStart, extraLength;
                                    byte[] extraText;
                                    textStart = 0;
                                    // text and extraText trim the same field, so it appears twice.
                                    // Only these two copies are capped, but the largest total, 15
                                    // + 255 + 4 + 9 + 8 + 4 + 8 + 9 + 255 = 567 bytes, is far
                                    // below 8146.
                                    extraText = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                    extraLength = extraText.Length;
                                    int pos, count;
                                    pos = 0;
                                    count = 15;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 778, count);
                                    pos = count + pos;
                                    count = 8146 - pos;
                                    if (textLength < count)
                                    {
                                        count = textLength;
                                    }
                                    Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                                    pos = count + pos;
                                    count = 4;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 793, count);
                                    pos = count + pos;
                                    // The literals at 29, 38 and 42 lie just before the literal at
                                    // 43 and are reused around the two copies of the 8-byte field
                                    // at 127431.
                                    count = 9;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 29, count);
                                    pos = count + pos;
                                    count = 8;
                                    Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                                    pos = count + pos;
                                    count = 4;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 38, count);
                                    pos = count + pos;
                                    count = 8;
                                    Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                                    pos = count + pos;
                                    count = 9;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 797, count);
                                    pos = count + pos;
                                    count = 8146 - pos;
                                    if (extraLength < count)
                                    {
                                        count = extraLength;
                                    }
                                    Alphanumeric.CopyBlock(target, offset + pos, extraText, textStart, count);
                                    pos = count + pos;
                                }
                            }
                            else
                            {
                                {
                                    byte[] target;
                                    int offset, textLength;
                                    byte[] text;
                                    target = ws;
                                    offset = 2458611;
                                    text = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                    textLength = text.Length;
                                    int textStart, extraLength;
                                    byte[] extraText;
                                    textStart = 0;
                                    extraText = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                    extraLength = extraText.Length;
                                    int pos, count;
                                    pos = 0;
                                    count = 13;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 806, count);
                                    pos = count + pos;
                                    count = 8146 - pos;
                                    if (textLength < count)
                                    {
                                        count = textLength;
                                    }
                                    Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                                    pos = count + pos;
                                    count = 11;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 819, count);
                                    pos = count + pos;
                                    count = 8146 - pos;
                                    if (extraLength < count)
                                    {
                                        count = extraLength;
                                    }
                                    Alphanumeric.CopyBlock(target, offset + pos, extraText, textStart, count);
                                    pos = count + pos;
                                    count = 4;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 793, count);
                                    pos = count + pos;
                                    count = 9;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 29, count);
                                    pos = count + pos;
                                    count = 8;
                                    Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                                    pos = count + pos;
                                    count = 4;
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 38, count);
                                    pos = count + pos;
                                    count = 8;
                                    Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                                    pos = count + pos;
                                    // pos is at most 13 + 255 + 11 + 255 + 4 + 9 + 8 + 4 + 8 = 567
                                    // here, so the final one-byte literal is always appended.
                                    if (8146 > pos)
                                    {
                                        Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 42, 1);
                                        pos = 1 + pos;
                                    }
                                }
                            }
                            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                            bbg++;
                        }
                    }
                    // With flag 89, the literals at 878, 885 and 892 are each moved into the
                    // 255-byte field at 2385384 before _19 is performed, so _19 runs once per
                    // value, in that order.
                    if (ws[2385373] == 89)
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 830, ws, 2458611, 48, 8146);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 878, ws, 2385384, 7, 255);
                        _MF_PERFORM_1261562_19(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 885, ws, 2385384, 7, 255);
                        _MF_PERFORM_1261562_19(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 892, ws, 2385384, 8, 255);
                        _MF_PERFORM_1261562_19(ref _MF_LCDATA);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 900, ws, 2458611, 10, 8146);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    }
                    {
                        // A 47-byte text is built from raw copies: a 22-byte literal, the 8-byte
                        // field, a 9-byte literal, then the 8-byte field again.
                        byte[] target;
                        int offset;
                        target = ws;
                        offset = 2458611;
                        Buffer.BlockCopy(_MF_LITBLOCK, 910, target, offset, 22);
                        Buffer.BlockCopy(ws, 127431, target, offset + 22, 8);
                        Buffer.BlockCopy(_MF_LITBLOCK, 932, target, offset + 30, 9);
                        Buffer.BlockCopy(ws, 127431, target, offset + 39, 8);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    {
                        byte[] target;
                        int offset;
                        target = ws;
                        offset = 2458611;
                        Buffer.BlockCopy(_MF_LITBLOCK, 941, target, offset, 22);
                        Buffer.BlockCopy(ws, 127431, target, offset + 22, 8);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    // A heading literal and a second pass over the same entries follow only when
                    // the 3-character count differs from the literal at 701.
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 135596, _MF_LITBLOCK, 701, 3) != 0)
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 963, ws, 2458611, 17, 8146);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        for (bbg = 1; bbg <= Display.Load32bitU(ws, 135596, 3);)
                        {
                            if (bbg - 1 >= 25 || bbg - 1 < 0)
                            {
                                throw new COBOLSubscriptOverflowException();
                            }
                            {
                                byte[] target;
                                int offset, textLength;
                                byte[] text;
                                target = ws;
                                offset = 2458611;
                                text = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                textLength = text.Length;
                                int textStart, extraLength;
                                byte[] extraText;
                                textStart = 0;
                                extraText = Intrinsic.TrimIBM(ws, 135687 + (bbg - 1) * 361, 255, 3);
                                extraLength = extraText.Length;
                                int pos, count;
                                pos = 0;
                                count = 17;
                                // The prefix at 980 comes first, then the shared pieces at 793, 29
                                // and 127431, then the 5-byte literal at 997 before the field's
                                // second copy. The closing literal at 673 always fits, since the
                                // total is at most 17 + 255 + 4 + 9 + 8 + 5 + 255 + 1 = 554 bytes.
                                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 980, count);
                                pos = count + pos;
                                count = 8146 - pos;
                                if (textLength < count)
                                {
                                    count = textLength;
                                }
                                Alphanumeric.CopyBlock(target, offset + pos, text, textStart, count);
                                pos = count + pos;
                                count = 4;
                                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 793, count);
                                pos = count + pos;
                                count = 9;
                                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 29, count);
                                pos = count + pos;
                                count = 8;
                                Alphanumeric.CopyBlock(target, offset + pos, ws, 127431, count);
                                pos = count + pos;
                                count = 5;
                                Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 997, count);
                                pos = count + pos;
                                count = 8146 - pos;
                                if (extraLength < count)
                                {
                                    count = extraLength;
                                }
                                Alphanumeric.CopyBlock(target, offset + pos, extraText, textStart, count);
                                pos = count + pos;
                                if (8146 > pos)
                                {
                                    Alphanumeric.CopyBlock(target, offset + pos, _MF_LITBLOCK, 673, 1);
                                    pos = 1 + pos;
                                }
                            }
                            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                            bbg++;
                        }
                    }
                    // Fixed and raw-copy texts close the per-record block; the raw copies at 741,
                    // 751 and 760 each embed the 8-byte field at 127431.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1002, ws, 2458611, 12, 8146);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    {
                        byte[] target;
                        int offset;
                        target = ws;
                        offset = 2458611;
                        Buffer.BlockCopy(_MF_LITBLOCK, 1014, target, offset, 10);
                        Buffer.BlockCopy(ws, 127431, target, offset + 10, 8);
                        Buffer.BlockCopy(_MF_LITBLOCK, 1024, target, offset + 18, 30);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    {
                        byte[] target;
                        int offset;
                        target = ws;
                        offset = 2458611;
                        Buffer.BlockCopy(_MF_LITBLOCK, 1054, target, offset, 54);
                        Buffer.BlockCopy(ws, 127431, target, offset + 54, 8);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    {
                        byte[] target;
                        int offset;
                        target = ws;
                        offset = 2458611;
                        Buffer.BlockCopy(_MF_LITBLOCK, 1108, target, offset, 14);
                        Buffer.BlockCopy(ws, 127431, target, offset + 14, 8);
                        Buffer.BlockCopy(_MF_LITBLOCK, 1122, target, offset + 22, 26);
                    }
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1148, ws, 2458611, 27, 8146);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                }
            }
            // After the record loop, two fixed texts are emitted, and _9 is performed a second
            // time without a new fill.
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1175, ws, 2458611, 12, 8146);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1187, ws, 2458611, 7, 8146);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            // Thirty-five 60-byte entries from 2483152 are written at 2458607.
            for (bbr = 1; bbr <= 35;)
            {
                if (bbr - 1 >= 35 || bbr - 1 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                Alphanumeric.MoveAlphaToAlpha(ws, 2483152 + (bbr - 1) * 60, ws, 2458607, 60, 8150);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                bbr++;
            }
            // The routine called near the start is called again with 128. Between the two calls
            // this method does not rewrite the block at 2486352 or the areas at 2485832 and 63496
            // whose addresses it holds.
            _MF_CALLFH_jsnippets_0013431E(128, ref _MF_LCDATA);
            // Returns false, as on every path other than the early one at the first test.
            return false;
        }
    }
}
