/*
 * Changes a file's key table and prepares the steps that rebuild the file. _MF_PERFORM_346_43 is
 * the main path: it may first set up a work file, lets _MF_PERFORM_346_60 add or remove a key in
 * the output's key area when the mode byte at bbo+43 is above 1, then stores two-byte codes from
 * the literal block at 2560 and 2604 to 2610 and calls the open and rebuild steps. It returns true
 * as soon as one of those steps returns true. Key entries are 16 bytes each, starting 14 bytes
 * into the key area, with their count as a big-endian 16-bit value at offset 6. All methods share
 * one work block, so the entry counter at 404 and the entry copy at 2568 carry over between calls.
 */
#pragma warning disable 109
using System;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler {
    public partial class rbldsub : QuabeVex.COBOL.Program.IObjectControl {
        /// <summary>
        /// Adds a key (mode 2) or removes one (mode 3) in the output's key area at bbs+184, taking
        /// the key from the block whose pointer is at bbo+47. It returns false once the change is
        /// made. If the change is refused, it sets baj, calls 346_13 and returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_60(ref _MF_LCTYPE_1 _MF_LCDATA)
 {
            var _ws = _MF_WSBLOCK;
            // bci points at the new key block for a moment, so that 346_59 copies that block's
            // entry at the counter's starting index into 2568.
            var _ptr257 = QuabeVex.COBOL.Program.Reference.GetReference(
(long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbo, (_MF_LCDATA.bbp + 47), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
            _MF_LCDATA.bci = _ptr257.Bytes;
            _MF_LCDATA.bcj = _ptr257.Index;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(
               _ws, (int) 404, _MF_LITBLOCK, (int) 31, (int) 4);
            _MF_PERFORM_346_59(ref _MF_LCDATA);
            // bcg keeps the new key block while bci moves to the output's key area, which every
            // later step edits.
            var _ptr263 = QuabeVex.COBOL.Program.Reference.GetReference(
(long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbo, (_MF_LCDATA.bbp + 47), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
            _MF_LCDATA.bcg = _ptr263.Bytes;
            _MF_LCDATA.bch = _ptr263.Index;
            var _ptr269 = QuabeVex.COBOL.Program.Reference.GetReference(
(long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, (_MF_LCDATA.bbt + 184), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
            _MF_LCDATA.bci = _ptr269.Bytes;
            _MF_LCDATA.bcj = _ptr269.Index;
            // ayl is the new key's component count, from the entry's first two bytes. Each
            // component takes 10 bytes, so a count of 2 means 20 bytes are moved and compared.
            ayl = (uint) (((uint) _ws[2568] << (int) 8) + (uint)
(_ws[2569]));
            // The new entry is parked at offset 1000 of the output's key area and its components
            // at 1016. The components are found through the offset held in entry bytes 2–3. The
            // insert below copies both from these places.
            Buffer.BlockCopy(
               _ws, (int) 2568, _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + 1000), (int) 16);
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
               _MF_LCDATA.bcg, (int) (_MF_LCDATA.bch + ((_ws[2570] << (int) 8) + _ws[2571])), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + 1016), (int) (10 * ((_ws[2568] << (int) 8) + (_ws[2569]))), (int) (10 * ((_ws[2568] << (int) 8) + (_ws[2569]))));
            aym = (byte) 0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(
               _ws, (int) 404, _MF_LITBLOCK, (int) 31, (int) 4);
            // Scans every existing key. Only a key with the same component count is compared. A
            // match sets aym and records its index in ayn, and a later match overwrites an earlier
            // one.
            while (QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 404, (int) 4) != (uint) (((int) _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) + (int) _MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]))
            {
                _MF_PERFORM_346_59(ref _MF_LCDATA);
                if (((_ws[2568] << (int) 8) + _ws[2569]) == ayl) {
                    Buffer.BlockCopy(
                       _ws, (int) 2568, _MF_LCDATA.bci, (int) ((_MF_LCDATA.bcj + 14) + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 - (int) 1) * 16), (int) 16);
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(
_MF_LCDATA.bci, (int) ((_MF_LCDATA.bcj + ((_ws[2570] << (int) 8) + _ws[2571])) + ((int) 1 - (int) 1)), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + 1016), (int) (((_ws[2568] << (int) 8) + _ws[2569]) * 10), (int) (10 * ((_ws[2568] << (int) 8) + _ws[2569]))) == 0) {
                        aym = (byte) 1;
                        ayn = QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 404, (int) 4);
                    }
                }
                QuabeVex.COBOL.Program.Comp5.Store32bit(
                   ((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws,
(int) 404, (int) 4) + 1), _ws, (int) 404);
            }
            // The change goes ahead when a key to remove was found at an index above 0, or when a
            // key to add was not found. Adding a duplicate, or removing entry 0, falls to the
            // refusal branch below.
            if ((1 == aym && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == 3 &&
ayn > 0) || (0 == aym && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == 2)) {
                // The entry table ends at 14 + 16 × count. With 3 keys that is 62.
                QuabeVex.COBOL.Program.Comp5.Store32bit(16 *
(((int) _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) +
_MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]), _ws, (int) 404);
                QuabeVex.COBOL.Program.Comp5.Store32bit((
int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4)
+ 14, _ws, (int) 404);
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == 2) {
                    // 408 gets the bytes from the table's end up to the end stored in the block's
                    // first two bytes. A stored end of 100 gives 38.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(
((_MF_LCDATA.bci[_MF_LCDATA.bcj] << (int) 8) + _MF_LCDATA.bci[_MF_LCDATA.bcj + 1]) -
(int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4), _ws, (int) 408);
                    // The area after the table is shifted 16 bytes later in two copies: first to
                    // just past its own end, then back to table end + 16. This leaves a free slot
                    // at the old table end. In the example, bytes 62–99 pass through 116–153 and
                    // land at 78–115.
                    Buffer.BlockCopy(
                       _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 - (int) 1)), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 + 16 + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4)) - (int) 1), (int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4));
                    Buffer.BlockCopy(
                       _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 + 16 + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4)) - (int) 1), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 + 16) - (int) 1), (int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4));
                    // The parked entry fills the freed slot. The new key's components are appended
                    // after the shifted area, at 116 in the example.
                    Buffer.BlockCopy(
                       _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + 1000), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 - (int) 1)), (int) 16);
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(
_MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + 1016), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 + 16 + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4)) - (int) 1), (int) (10L * ayl), (int) (10L * ayl));
                    // The count is stored back big-endian, low byte at offset 7 and high byte at
                    // offset 6.
                    int _count = (((int) _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) + (int) _MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]) + 1;
                    _MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1] = (byte) (_count >> (int) 0);
                    _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] = (byte) (_count >> (int) 8);
                    // Every entry's component offset is recomputed, back to back from the new
                    // table end. With four keys the first offset is 4 × 16 + 14 = 78, and each
                    // entry advances the next offset by 10 × its component count.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(14, _ws,
(int) 404);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(16 *
(((int) _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) +
_MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]), _ws, (int) 408);
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)
(QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4) +
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4)), _ws,
(int) 408);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(
                       _ws, (int) 404, _MF_LITBLOCK, (int) 31, (int) 4);
                    while (QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 404, (int) 4) != (uint) (((int)
_MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) + (int)
_MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]))
                    {
                        _MF_PERFORM_346_59(ref _MF_LCDATA);
                        // The new offset goes into entry bytes 2–3, big-endian, before the entry
                        // is written back.
                        _ws[2571] = (byte) (QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 408, (int) 4) >> (int) 0);
                        _ws[2570] = (byte) (QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 408, (int) 4) >> (int) 8);
                        Buffer.BlockCopy(
                           _ws, (int) 2568, _MF_LCDATA.bci, (int) ((_MF_LCDATA.bcj + 14) + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) +
1 - (int) 1) * 16), (int) 16);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((
_ws[2568] << (int) 8) + _ws[2569]) * 10, _ws, (int) 412);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)
(QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 408, (int) 4) +
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 412, (int) 4)), _ws,
(int) 408);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) + 1, _ws,
(int) 404);
                    }
                }
                else {
                    // ayn becomes the index after the removed key. 412 then holds that entry's
                    // offset less 14, and 416 holds the size of all entries after it. With 4 keys
                    // and a match at index 1, 32 bytes move from 46 to 30, over the removed entry.
                    // Only table entries move; component bytes stay where they are.
                    ayn += (uint) (int) 1;
                    QuabeVex.COBOL.Program.Comp5.Store64bitS(
                       (long) ayn * 16, _ws, (int) 412, (int) 4);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)
_MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) + _MF_LCDATA.bci[(_MF_LCDATA.bcj +
6) + 1] - (int) ayn, _ws, (int) 416);
                    QuabeVex.COBOL.Program.Comp5.Store64bitS(
                       (long) QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 416, (int) 4) * 16, _ws, (int) 416, (int) 4);
                    Buffer.BlockCopy(
                       _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 412, (int) 4) + 14)), _MF_LCDATA.bci, (int) (_MF_LCDATA.bcj + ((int)
QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 412, (int) 4) + 14) - 16), (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 416, (int) 4));
                    int _count = (((int)
_MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) + (int)
_MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]) - (int) 1;
                    _MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1] = (byte) (_count >> (int) 0);
                    _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] = (byte) (_count >> (int) 8);
                }
            }
            else
            {
                // baj gives 346_13 its reason: 5 when adding, otherwise 6 or 7 depending on
                // whether ayn is below 1. A match at entry 0 therefore gives 6.
                if (_MF_LCDATA.bbo[
_MF_LCDATA.bbp + 43] == 2)
                    baj = (int) 5;
                else if (ayn < 1) {
                    baj = (int) 6;
                }
                else {
                    baj = (int) 7;
                }
                _MF_PERFORM_346_13(ref _MF_LCDATA);
                return true;
            };
            return false;
        }
        /// <summary>
        /// Copies the 16-byte entry at index 404 (offset 14 + 16 × index in the area bci points at)
        /// into 2568. Callers read its count at 2568–2569 and its component offset at 2570–2571.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_59(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _ws = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.bci, (_MF_LCDATA.bcj + 14) + (((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) + 1) - (int) 1) * 16, _ws, (int) 2568, (int) 16);
        }
        /// <summary>
        /// Stores the option byte at bbo+8 into the sixth byte of every key entry (2573 in the
        /// copy) and writes each entry back in place.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_56(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _ws = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(
               _ws, (int) 404, _MF_LITBLOCK, (int) 31, (int) 4);
            while (QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 404, (int) 4) != (uint) (((int) _MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << (int) 8) + (int) _MF_LCDATA.bci[(_MF_LCDATA.bcj + 6) + 1]))
            {
                _MF_PERFORM_346_59(ref _MF_LCDATA);
                _ws[2573] = _MF_LCDATA.bbo[_MF_LCDATA.bbp + 8];
                Buffer.BlockCopy(_ws, (int) 2568, _MF_LCDATA.bci, (int) ((_MF_LCDATA.bcj + 14) + ((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) + 1 - (int) 1) * 16), (int) 16);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_ws, (int) 404, (int) 4) + 1), _ws, (int) 404);
            }
        }
        /// <summary>
        /// Returns true when 346_44 returns true on its first call or any later step returns true.
        /// It returns false once the codes for the rebuild are stored.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_43(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _ws = _MF_WSBLOCK;
            // This block runs when the format byte at bbs+9 is 9, but not on the second pass
            // (bbo+42 2, 346_1): a file of type 9 keeps its records in its index, so in place they
            // go into a work file (346_57), which the second pass copies back. So does a file of
            // any type given a new key set (-K in mode 0: 346_52 left its key block at bbo+47),
            // whose keys may be refused: the file (and its index file) stays as it was and 346_13
            // removes the work file (54). It copies aza bytes of data from the pointer at bbs+168
            // into the work area at 3792 before calling _MF_PERFORM_346_57.
            if ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 9 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte) 0 && QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbo, (_MF_LCDATA.bbp + 47), (int) 8) != 0) && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] != (byte) 2)
            {
                aza = (uint) (((int) _MF_LCDATA.bbs[_MF_LCDATA.bbt + 54] << (int) 8) + (int) _MF_LCDATA.bbs[(_MF_LCDATA.bbt + 54) + 1]);
                var _ptr303 = QuabeVex.COBOL.Program.Reference.GetReference((long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, (_MF_LCDATA.bbt + 168), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
                _MF_LCDATA.bce = _ptr303.Bytes;
                _MF_LCDATA.bcf = _ptr303.Index;
                Buffer.BlockCopy(_MF_LCDATA.bce, _MF_LCDATA.bcf, _ws, (int) 3792, (int) aza);
                _MF_PERFORM_346_57(ref _MF_LCDATA);
                // Clearing 491 skips the extra 307 step further on, which runs only when 491 is
                // above 0.
                _ws[491] = (byte) 0;
           }
            // Modes 0 and 1 point bci at the output's key area here. Modes 2 and 3 get the same
            // pointer from 346_60, so later steps see bci on that area either way.
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] < (byte) 2)
            {
                var _ptr310 = QuabeVex.COBOL.Program.Reference.GetReference((long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, (_MF_LCDATA.bbt + 184), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
                _MF_LCDATA.bci = _ptr310.Bytes;
                _MF_LCDATA.bcj = _ptr310.Index;
            }
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(
               _ws, (int) 22308, _MF_LITBLOCK, (int) 31, (int) 4);
            QuabeVex.COBOL.Program.Comp5.Store32bit(8, _ws, (int)
22312);
            // Adding or removing a key (mode above 1) changes the key table before the input is
            // opened: in place the two FCDs share one key area, and the output's open, which
            // shares the input's file entry, takes the key table that the first open made.
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] > (byte) 1 && _MF_PERFORM_346_60(ref _MF_LCDATA)) return true;
            // The two-byte code at 2560 is set from the literal block before each call that
            // follows, and it changes between those calls.
            Buffer.BlockCopy(_MF_LITBLOCK, (int) 153, _ws, (int) 2560, (int) 2);
            if (!_MF_PERFORM_346_44(ref _MF_LCDATA)) {
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] > (byte) 1)
                {
                    // The key was added or removed above, before any rebuild steps run. Those
                    // steps then work on the changed key table.
                    _ws[2615] = (byte) 0;
                    if (_ws[491] > (byte) 0)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, (int) 307, _ws, (int) 2560, (int) 2);
                        // Because of the ||, 346_48 runs only when 346_45 returned false. Either
                        // one returning true ends this method with true.
                        if ((_MF_PERFORM_346_45(ref _MF_LCDATA) || _MF_PERFORM_346_48(ref _MF_LCDATA))) return true;
                    }
                    Buffer.BlockCopy(_MF_LITBLOCK, (int) 419, _ws, (int) 2560, (int) 2);
                    if ((_MF_PERFORM_346_45(ref _MF_LCDATA) || _MF_PERFORM_346_48(ref _MF_LCDATA))) return true;
                    // 2615 is 0 while the key steps run and 1 after them.
                    _ws[2615] = (byte) 1;
                }
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 7] == (byte) 1) {
                    _MF_PERFORM_346_56(ref _MF_LCDATA);
                }
                // 2614 stays 1 until 346_42 clears it, together with 2615 and bbo+27.
                _ws[2614] = (byte) 1;
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] != (byte) 1) {
                    // Outside the bbo+42 value 1 case, an input whose two bytes at +60 differ from
                    // the literal at 147, and whose byte at +5 is 2, gets one more 346_44 call
                    // with code 367.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(
_MF_LCDATA.bbq, (_MF_LCDATA.bbr + 60), _MF_LITBLOCK, (int) 147, (int) 2) != 0 && _MF_LCDATA.bbq[_MF_LCDATA.bbr + 5] == (byte) 2)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, (int) 367, _ws, (int) 2560, (int) 2);
                        if (_MF_PERFORM_346_44(ref _MF_LCDATA)) return true;
                    }
                    Buffer.BlockCopy(_MF_LITBLOCK, (int) 309, _ws, (int) 2604, (int) 2);
                }
                else {
                    // A file of format 9 keeps its records in its index: they are read by key
                    // (309), as 346_41 and 346_7 read them; by their place (341) GARDELIO's scan
                    // (802794_80) meets only its nodes.
                    Buffer.BlockCopy(_MF_LITBLOCK, (int) (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == (byte) 9 ? 309 : 341), _ws, (int) 2604, (int) 2);
                }
                // 2606 gets 341 whichever code 2604 received.
                Buffer.BlockCopy(_MF_LITBLOCK, (int) 341, _ws, (int) 2606, (int) 2);
                // Only an output whose byte 5 is 2 and whose format is neither 5 nor 6 is prepared
                // here; any other output takes the branch at the end. The 16 held at 2616 is ORed
                // into bbs+25, so that byte's other bits are kept.
                if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] == (byte) 2 && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] != (byte) 5 && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] != (byte) 6) {
                    _ws[2616] = (byte) 16;
                    _MF_LCDATA.bbs[_MF_LCDATA.bbt + 25] |= _ws[2616];
                    baj = (int) 0;
                    _MF_LCDATA.bbs[_MF_LCDATA.bbt + 6] = (byte) 8;
                    // 54 deletes the output before its open, so that a new file is made afresh;
                    // in place both FCDs name one buffer and the file is open for input: it stays.
                    Buffer.BlockCopy(_MF_LITBLOCK, (int) 54, _ws, (int) 2560, (int) 2);
                    if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8) != QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8) && _MF_PERFORM_346_21(ref _MF_LCDATA)) return true;
                    // An output that becomes format 15 or 16 from a different format has byte 17
                    // cleared and gets code 307. Every other output gets 107.
                    if ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 15 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 16) && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] != _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9])
                    {
                        _MF_LCDATA.bbs[_MF_LCDATA.bbt + 17] = (byte) 0;
                        Buffer.BlockCopy(_MF_LITBLOCK, (int) 307, _ws, (int) 2560, (int) 2);
                    }
                    else {
                        Buffer.BlockCopy(_MF_LITBLOCK, (int) 107, _ws, (int) 2560, (int) 2);
                    };
                    if (_MF_PERFORM_346_45(ref _MF_LCDATA)) return true;
                    // The records are written plainly (323, the writes give the keys) into a file
                    // of format 9 (in place the work file, above), into the work file (bbs names
                    // 4048) and the file it is copied back into (second pass, bbo+42 2), which are
                    // new files, and into one that becomes 15 or 16; one that stays 15 or 16 in
                    // place has its records and begins its index again.
                    if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 9 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] == (byte) 2 || QuabeVex.COBOL.Program.Reference.ComparePointerToAddress((long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, (_MF_LCDATA.bbt + 168), (int) 8), _ws, (int) 4048, (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this) || ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 15 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 16) && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] != _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] == (byte) 0 && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] == (byte) 0 && !rbldsub.bat(_MF_LCDATA.bbo, (int) _MF_LCDATA.bbp))) {
                        _ws[2615] = (byte) 0;
                        Buffer.BlockCopy(_MF_LITBLOCK, (int) 323, _ws, (int) 2608, (int) 2);
                    }
                    else {
                        // Otherwise 421 goes to 2608, and 2610 is chosen from the value at 2600
                        // after 2600 is reset from the literal block. Only formats 4, 8 and 12 run
                        // 346_61 before the test; for other formats the choice rests on the
                        // literal value alone.
                        Buffer.BlockCopy(_MF_LITBLOCK, (int) 421, _ws, (int) 2608, (int) 2);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(
                           _ws, (int) 2600, _MF_LITBLOCK, (int) 31, (int) 4);
                        if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 4 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 8 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == (byte) 12) {
                            _MF_PERFORM_346_61(ref _MF_LCDATA);
                        }
                        if (QuabeVex.COBOL.Program.Comp5.Load32bitU(
_ws, (int) 2600, (int) 4) > 1) {
                            Buffer.BlockCopy(_MF_LITBLOCK, (int) 333, _ws, (int) 2610, (int) 2);
                        } else {
                            Buffer.BlockCopy(_MF_LITBLOCK, (int) 423, _ws, (int) 2610, (int) 2);
                        }
                    }
                }
                else {
                    // Here the output gets code 307 and its byte 6 is cleared rather than set to
                    // 8.
                    _ws[2615] = (byte) 0;
                    Buffer.BlockCopy(_MF_LITBLOCK, (int) 323, _ws, (int) 2608, (int) 2);
                    Buffer.BlockCopy(_MF_LITBLOCK, (int) 307, _ws, (int) 2560, (int) 2);
                    _MF_LCDATA.bbs[_MF_LCDATA.bbt + 6] = (byte) 0;
                    if (_MF_PERFORM_346_45(ref _MF_LCDATA)) return true;
                }
               // False tells the caller that every step succeeded and the rebuild codes are in
               // place.
               return false;
            } else {
                return true;
            };
        }
        /// <summary>
        /// Resets the flags that 346_43 leaves set: 2614 and 2615 in the work block, and byte 27 of
        /// the options block.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_42(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _ws = _MF_WSBLOCK;
            _ws[2614] = (byte) 0;
            _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] = (byte) 0;
            _ws[2615] = (byte) 0;
        }
        /// <summary>
        /// Runs 346_22 with code 425. When the input's first byte is 48, it copies 256 bytes from
        /// the input's pointer at +160 into the area bco and bcp point at, then runs 346_21. The
        /// method returns true only when 346_21 does.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_58(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var _ws = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, (int) 425, _ws, (int) 2560, (int) 2);
            _MF_PERFORM_346_22(ref _MF_LCDATA);
            if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == (byte) 48) {
                var _ptr336 = QuabeVex.COBOL.Program.Reference.GetReference(
(long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbq, (_MF_LCDATA.bbr + 160), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
                _MF_LCDATA.bcu = _ptr336.Bytes;
                _MF_LCDATA.bcv = _ptr336.Index;
                Buffer.BlockCopy(_MF_LCDATA.bcu, _MF_LCDATA.bcv, _MF_LCDATA.bco, (int) _MF_LCDATA.bcp, (int) 256);
                Buffer.BlockCopy(_MF_LITBLOCK, (int) 425, _ws, (int) 2560, (int) 2);
                if (_MF_PERFORM_346_21(ref _MF_LCDATA)) return true;
                // When the output's first byte is also 48, its 256 bytes from +160 go to 4048.
                // That is the area the work-file test in 346_43 compares the output's +168 pointer
                // against.
                if (_MF_LCDATA.bbs[_MF_LCDATA.bbt] == (byte) 48) {
                    var _ptr342 = QuabeVex.COBOL.Program.Reference.GetReference(
(long) QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, (_MF_LCDATA.bbt + 160), (int) 8), (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this);
                    _MF_LCDATA.bcu = _ptr342.Bytes;
                    _MF_LCDATA.bcv = _ptr342.Index;
                    Buffer.BlockCopy(_MF_LCDATA.bcu, _MF_LCDATA.bcv, _ws, (int) 4048, (int) 256);
                }
                // bcu is set to null so the reference is not kept after the copies.
                _MF_LCDATA.bcu = null;
            };
           return false;
        }
    }
}
#pragma warning restore 109
