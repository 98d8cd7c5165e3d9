using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    // MFFH engine (802794_*): the line buffer of line-sequential files (aqb, 64880 bytes at
    // file position 64752; 64888 is the index in it, 64892 what it holds, 64976 set while it
    // holds written data: these are the file's own, 924 swaps them; 35303 is the request's),
    // the key descriptors (76 bytes each, 242 finds them, 230 loads one at 40200) and
    // the remaining steps of the index and lock code.
    public partial class GARDELIO : IObjectControl
    {
        // Gets the line buffer once: its size is kept at 64884 (72 restores 64880 from it).
        private void _MF_MFFH_LINEBUFFER(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 64612, 8) == 0)
            {
                if (Comp5.Load32bitU(ws, 64884, 4) == 0)
                {
                    Comp5.Store32bit(4096, ws, 64884);
                }
                // 36 takes its size at 35396 and gives the address at 35432; both are the
                // caller's working fields, so they are kept.
                byte[] keep = new byte[2 + 4 + 8];
                Buffer.BlockCopy(ws, 35296, keep, 0, 2);
                Buffer.BlockCopy(ws, 35396, keep, 2, 4);
                Buffer.BlockCopy(ws, 35432, keep, 6, 8);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 64884, 4) + 8, ws, 35396);
                _MF_PERFORM_802794_36(ref _MF_LCDATA);
                bool obtained = ws[35296] == 48;
                if (obtained)
                {
                    Buffer.BlockCopy(ws, 35432, ws, 64612, 8);
                    Buffer.BlockCopy(keep, 0, ws, 35296, 2);
                }
                Buffer.BlockCopy(keep, 2, ws, 35396, 4);
                Buffer.BlockCopy(keep, 6, ws, 35432, 8);
                if (!obtained)
                {
                    return;
                }
                Alphanumeric.CopyBlock(ws, 64888, _MF_LITBLOCK, 0, 4);
                Alphanumeric.CopyBlock(ws, 64892, _MF_LITBLOCK, 0, 4);
                Comp5.Store64bit(0, ws, 64752);
            }
            if (Comp5.Load32bitU(ws, 64880, 4) == 0)
            {
                Buffer.BlockCopy(ws, 64884, ws, 64880, 4);
            }
            Reference area = Reference.GetReference((long)Comp5.Load64bitU(ws, 64612, 8), 0, this);
            _MF_LCDATA.aqb = area.Bytes;
            _MF_LCDATA.aqc = area.Index;
        }

        // Writing: the buffer's 64892 bytes go to the file at 64752 and the buffer starts again
        // after them. Reading: the next part of the file after the buffer is read into it; an
        // empty buffer (64892 = 0) is the end of the file.
        [SpecialName]
        private void _MF_PERFORM_802794_843(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            ulong start = Comp5.Load64bitU(ws, 64752, 8);
            if (ws[64976] != 0)
            {
                if (Comp5.Load32bitU(ws, 64892, 4) != 0)
                {
                    _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.aqb;
                    _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aqc;
                    Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
                    Comp5.Store64bit((long)start, ws, 35312);
                    Buffer.BlockCopy(ws, 64892, ws, 35392, 4);
                    _MF_PERFORM_802794_387(ref _MF_LCDATA);
                    if (ws[35296] != 48)
                    {
                        return;
                    }
                    start += Comp5.Load32bitU(ws, 64892, 4);
                    if (start > Comp5.Load64bitU(ws, 64696, 8))
                    {
                        Comp5.Store64bit((long)start, ws, 64696);
                    }
                }
                Comp5.Store64bit((long)start, ws, 64752);
                Alphanumeric.CopyBlock(ws, 64888, _MF_LITBLOCK, 0, 4);
                Alphanumeric.CopyBlock(ws, 64892, _MF_LITBLOCK, 0, 4);
                return;
            }
            start += Comp5.Load32bitU(ws, 64892, 4);
            Comp5.Store64bit((long)start, ws, 64752);
            Alphanumeric.CopyBlock(ws, 64888, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 64892, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_181(ref _MF_LCDATA);
            ulong size = Comp5.Load64bitU(ws, 35312, 8);
            ulong count = size > start ? size - start : 0;
            if (count > Comp5.Load32bitU(ws, 64880, 4))
            {
                count = Comp5.Load32bitU(ws, 64880, 4);
            }
            if (count != 0)
            {
                _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.aqb;
                _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aqc;
                Comp5.Store64bit((long)start, ws, 35312);
                Comp5.Store32bit((int)count, ws, 35392);
                _MF_PERFORM_802794_630(ref _MF_LCDATA);
                if (ws[35296] != 48)
                {
                    return;
                }
            }
            Comp5.Store32bit((int)count, ws, 64892);
            // A zero after the data ends a last line that has no line end.
            _MF_LCDATA.aqb[_MF_LCDATA.aqc + (int)count] = 0;
        }

        // The same for a file held with record locks; the lock is the caller's, so the buffer
        // is handled the same way.
        [SpecialName]
        private void _MF_PERFORM_802794_844(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_843(ref _MF_LCDATA);
        }

        // Start of a line-sequential write: the buffer is made ready for writing at 35320 (data
        // held for another position is written first) and the record scan (35492 done of 35488)
        // starts.
        [SpecialName]
        private void _MF_PERFORM_802794_794(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_MFFH_LINEBUFFER(ref _MF_LCDATA);
            if (_MF_LCDATA.aqb == null)
            {
                return;
            }
            ulong at = Comp5.Load64bitU(ws, 35320, 8);
            if (Comp5.Load64bitU(ws, 64752, 8) + Comp5.Load32bitU(ws, 64888, 4) != at || ws[64976] == 0)
            {
                if (ws[64976] != 0 && Comp5.Load32bitU(ws, 64888, 4) != 0)
                {
                    Buffer.BlockCopy(ws, 64888, ws, 64892, 4);
                    _MF_PERFORM_802794_843(ref _MF_LCDATA);
                }
                Comp5.Store64bit((long)at, ws, 64752);
                Alphanumeric.CopyBlock(ws, 64888, _MF_LITBLOCK, 0, 4);
                Alphanumeric.CopyBlock(ws, 64892, _MF_LITBLOCK, 0, 4);
            }
            ws[35303] = 1;
            Buffer.BlockCopy(ws, 35396, ws, 35488, 4);
            Buffer.BlockCopy(ws, 35396, ws, 35508, 4);
            Alphanumeric.CopyBlock(ws, 35492, _MF_LITBLOCK, 0, 4);
        }

        // Start of a line-sequential read at 35320: data written so far goes out (90), then the
        // buffer is filled from 35320. Nothing left is the end of the file (288).
        [SpecialName]
        private void _MF_PERFORM_802794_779(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_90(ref _MF_LCDATA);
            _MF_MFFH_LINEBUFFER(ref _MF_LCDATA);
            if (_MF_LCDATA.aqb == null)
            {
                return;
            }
            ws[35303] = 0;
            Alphanumeric.CopyBlock(ws, 35504, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 35396, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(ws, 35320, ws, 64752, 8);
            Alphanumeric.CopyBlock(ws, 64892, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_802794_843(ref _MF_LCDATA);
            if (ws[35296] == 48 && Comp5.Load32bitU(ws, 64892, 4) == 0)
            {
                _MF_PERFORM_802794_288(ref _MF_LCDATA);
            }
        }

        // Line-sequential read next (2, code 5).
        [SpecialName]
        private void _MF_PERFORM_802794_726(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_774(ref _MF_LCDATA);
        }

        // Trailing pad characters (35668) are dropped from the record (35392 bytes of apj); the
        // length left is the record length written (37388).
        [SpecialName]
        private void _MF_PERFORM_802794_778(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int length = (int)Comp5.Load32bitU(ws, 35392, 4);
            if ((ws[37460] & 1) == 0)
            {
                while (length > 0 && _MF_LCDATA.apj[_MF_LCDATA.apk + length - 1] == ws[35668])
                {
                    length--;
                }
            }
            Comp5.Store32bit(length, ws, 37388);
            Comp5.Store32bit(length, ws, 35392);
        }

        // Data held in the line buffer goes out before the file is changed by other means.
        [SpecialName]
        private void _MF_PERFORM_802794_788(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_90(ref _MF_LCDATA);
        }

        // The descriptor of key uu is loaded at 40200 from the key table (242 finds it; 230 is
        // the way back, after the descriptor changed). A key walk (590, 141, 405, 450) leaves uu
        // at the key count, past the last key (64900): the requests that then start with 127
        // (316, 439, 141) work on the key of reference (64512), which is taken instead.
        [SpecialName]
        private void _MF_PERFORM_802794_127(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            if (uu >= Comp5.Load32bitU(_MF_WSBLOCK, 64900, 4))
            {
                uu = Comp5.Load32bitU(_MF_WSBLOCK, 64512, 4);
            }
            if (_MF_LCDATA.apx == null || uu >= Comp5.Load32bitU(_MF_WSBLOCK, 64900, 4))
            {
                return;
            }
            _MF_PERFORM_802794_242(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCDATA.apx, _MF_LCDATA.apy + (int)Comp5.Load32bitU(_MF_WSBLOCK, 35476, 4), _MF_WSBLOCK, 40200, 76);
        }

        // Selects the key numbered at 35484 and loads its descriptor.
        [SpecialName]
        private void _MF_PERFORM_802794_280(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uu = Comp5.Load32bitU(ws, 35484, 4);
            _MF_PERFORM_802794_127(ref _MF_LCDATA);
        }

        // Takes the key uu of the new record (283) for the index update that 409 makes; a key
        // that a rewrite leaves as it was (1043) keeps its entry (35296 = 0, which 407 passes).
        [SpecialName]
        private void _MF_PERFORM_802794_408(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_127(ref _MF_LCDATA);
            _MF_PERFORM_802794_1043(ref _MF_LCDATA);
            byte changed = ws[35296];
            _MF_PERFORM_802794_283(ref _MF_LCDATA);
            // 409 searches by the key's whole length (value and counter), as 450 adds it.
            ux = Comp5.Load32bitU(ws, 40216, 4);
            if (changed != 0 && ws[40262] != 0 && ws[65075] == 0 && Comp5.Load32bitU(ws, 40248, 4) != 0)
            {
                _MF_PERFORM_802794_1040(ref _MF_LCDATA);
            }
            ws[35296] = changed;
        }

        // Looks the record's key uu up in the index (292): a raw 0 at 35296 means it is there
        // (557, 565). With the counters in the index only (65075 = 0), the key is there when an
        // entry of its value points at this record (1040), not when another record has the value.
        [SpecialName]
        private void _MF_PERFORM_802794_417(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_283(ref _MF_LCDATA);
            if (_MF_WSBLOCK[65075] == 0)
            {
                _MF_PERFORM_802794_1040(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_802794_292(ref _MF_LCDATA);
            }
        }

        // The step back of 294 (read previous, START less), as 510 is 302's step forward: the
        // path is taken back (373) to the first node that has an entry before the place reached
        // (40288 past the node's first entry, 64920): status 0; none left (40352 = 0): status 2.
        [SpecialName]
        private void _MF_PERFORM_802794_560(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            while (true)
            {
                _MF_PERFORM_802794_373(ref _MF_LCDATA);
                if (Comp5.Load32bitU(ws, 40288, 4) > Comp5.Load32bitU(ws, 64920, 4))
                {
                    ws[35296] = 0;
                    break;
                }
                if (Comp5.Load32bitU(ws, 40352, 4) == 0)
                {
                    ws[35296] = 2;
                    break;
                }
            }
        }

        // End of a search (292 clears 37092) on the short path of 455: the current
        // record's key (apv + 496, where 455 compares it too) is the search key (40520) only
        // when the same record is asked for again, 0 at 35296 (found) and vr its place (the
        // entry's link, as 305 sets it on the walk), as 565 answers an equal entry and 82, 83,
        // 316 and 409 take it; not for a search for a greater key (uy 2: the next
        // read after a keyed read, START greater), which steps over equal keys in 494, and not
        // once the entry at the place kept (40288 to 40292, below the node's used end 65120)
        // no longer links to the current record (64424, the entry's last 64912 bytes): a delete
        // took it out. Any other key may lie in another node, so the walk starts again from the
        // root (562, 555).
        [SpecialName]
        private void _MF_PERFORM_802794_557(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int length = (int)Comp5.Load32bitU(ws, 40216, 4);
            int end = (int)Comp5.Load32bitU(ws, 40292, 4);
            ulong link = 0;
            for (int i = Math.Max(0, end - (int)Comp5.Load32bitU(ws, 64912, 4)); i < end; i++)
            {
                link = link << 8 | _MF_LCDATA.aqd[_MF_LCDATA.aqe + i];
            }
            if (_MF_LCDATA.apv != null && length > 0 && uy != 2
                && end <= Comp5.Load32bitU(ws, 65120, 4) && link == Comp5.Load64bitU(ws, 64424, 8)
                && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apv, _MF_LCDATA.apw + 496, ws, 40520, length) == 0)
            {
                ws[35296] = 0;
                vr = link;
            }
            else
            {
                _MF_PERFORM_802794_562(ref _MF_LCDATA);
                _MF_PERFORM_802794_555(ref _MF_LCDATA);
            }
        }

        // A key stored with its trailing spaces removed (40256 of them, 40268 set) gets them
        // back at the end of the key area (44612).
        [SpecialName]
        private void _MF_PERFORM_802794_558(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int length = (int)Comp5.Load32bitU(ws, 40216, 4);
            int spaces = (int)Comp5.Load32bitU(ws, 40256, 4);
            if (spaces > 0 && spaces <= length)
            {
                Alphanumeric.InitBlock(ws, 44612 + length - spaces, 32, spaces);
            }
        }

        // End of a walk: the pass flags are cleared.
        [SpecialName]
        private void _MF_PERFORM_802794_559(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            tf = 0;
            tl = 0;
        }

        // The walk starts again from the root: the short path is not taken on the next pass.
        [SpecialName]
        private void _MF_PERFORM_802794_562(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[64550] = 255;
            Alphanumeric.InitBlock(ws, 65100, 0, 40);
        }

        // The short path of 455: the block of the last search is still the current one.
        [SpecialName]
        private void _MF_PERFORM_802794_300(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            Buffer.BlockCopy(ws, 65100, ws, 35328, 8);
            // The path through the index that 461 kept for this open (64504 and the open's
            // block at +200) is put back: another open of the file may have walked since.
            Buffer.BlockCopy(ws, 64504, ws, 60984, 8);
            Buffer.BlockCopy(_MF_LCDATA.apv, _MF_LCDATA.apw + 200, ws, 60992, (int)Comp5.Load32bitU(ws, 60984, 4) * 24);
        }

        // The key at 44612 becomes the one found (40520), as 369 does, for the alternate keys
        // whose duplicates are checked (64542).
        [SpecialName]
        private void _MF_PERFORM_802794_311(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 44612, ws, 40520, (int)Comp5.Load32bitU(ws, 40212, 4)) == 0 && ws[40264] == 0)
            {
                // Same key value on a key without duplicates.
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1196, 2);
            }
        }

        // A key-information block is started at the position kept in vi: the block is built in
        // art (cleared to the node size), its entries start at 64924 (vl, as 252 reads them back
        // from vk) and it has no next block yet (vj, which 232 writes at 64920).
        [SpecialName]
        private void _MF_PERFORM_802794_222(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store64bit((long)vi, ws, 35320);
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru, 0, (int)Comp5.Load32bitU(ws, 64784, 4));
            vl = Comp5.Load32bitU(ws, 64924, 4);
            vj = 0;
        }

        [SpecialName]
        private void _MF_PERFORM_802794_276(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37174] = 0;
        }

        // A record that is not a data record (type below 64 or above 96) ends here: the length
        // just passed is dropped.
        [SpecialName]
        private void _MF_PERFORM_802794_368(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 64480, _MF_LITBLOCK, 0, 4);
        }

        // After a key has been added (327): the variable-key marker uy is cleared for the next
        // key.
        [SpecialName]
        private void _MF_PERFORM_802794_434(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            uy = 0;
        }

        // A change inside a logged transaction marks the request for the log (9 runs 22).
        [SpecialName]
        private void _MF_PERFORM_802794_446(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37044] = 1;
        }

        // Adds the index entries of the record at 40304 for the keys of one class (vh 1: the
        // keys with duplicates, 40262 set; vh 0: the others), from the first key up to vc, the
        // last of the class. Each key is added as 82 adds one: its value (283) is looked up
        // (292); an equal key is a duplicate ("22", literal 366), otherwise the entry goes in
        // where the search stopped (462). A key with duplicates carries a counter after its value
        // (40248 bytes, filled with HIGH-VALUE so the search stops after the last duplicate; 460
        // then numbers the new one). ve is the last key added (all ones when none was), for the
        // callers to take the entries back (444) when a later key fails.
        [SpecialName]
        private void _MF_PERFORM_802794_450(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ve = uint.MaxValue;
            vf = 0;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            // The keys from vd on (0 for a new record; for a rewrite the first changed key, 418),
            // as 405 takes them back.
            Comp5.Store32bit((int)vd, ws, 35484);
            _MF_PERFORM_802794_280(ref _MF_LCDATA);
            while (uu <= vc && uu < Comp5.Load32bitU(ws, 64900, 4))
            {
                if ((ws[40262] != 0) == (vh == 1))
                {
                    // A key that a rewrite leaves as it was keeps its entry (1043).
                    byte first = ws[35296], second = ws[35297];
                    _MF_PERFORM_802794_1043(ref _MF_LCDATA);
                    if (ws[35296] == 0)
                    {
                        ws[35296] = first;
                        ws[35297] = second;
                        _MF_PERFORM_802794_231(ref _MF_LCDATA);
                        continue;
                    }
                    _MF_PERFORM_802794_283(ref _MF_LCDATA);
                    ws[35296] = 1;
                    if (ws[40263] != 0)
                    {
                        _MF_PERFORM_802794_454(ref _MF_LCDATA);
                    }
                    if (ws[35296] != 48)
                    {
                        Alphanumeric.CopyBlock(ws, 37056, _MF_LITBLOCK, 0, 4);
                        uy = 1;
                        ux = Comp5.Load32bitU(ws, 40216, 4);
                        if (ws[40262] != 0)
                        {
                            if (ws[65075] == 0)
                            {
                                uy = 11;
                                ux = Comp5.Load32bitU(ws, 40216, 4);
                                Alphanumeric.InitBlock(ws, 40520 + (int)Comp5.Load32bitU(ws, 40212, 4), 255, (int)Comp5.Load32bitU(ws, 40248, 4));
                            }
                            else
                            {
                                _MF_PERFORM_802794_410(ref _MF_LCDATA);
                            }
                        }
                        _MF_PERFORM_802794_292(ref _MF_LCDATA);
                        if (ws[35296] == 0)
                        {
                            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 366, 2);
                        }
                        if (ws[65075] == 0 && Comp5.Load32bitU(ws, 40248, 4) != 0 && ws[35296] <= 2)
                        {
                            _MF_PERFORM_802794_460(ref _MF_LCDATA);
                        }
                        if (ws[35296] <= 2)
                        {
                            _MF_PERFORM_802794_462(ref _MF_LCDATA);
                        }
                    }
                    if (ws[35296] != 48)
                    {
                        break;
                    }
                    ve = uu;
                }
                _MF_PERFORM_802794_231(ref _MF_LCDATA);
            }
        }

        // Keys compared as text (40263 set) are not equal unless the search says so: the status
        // stays 1 for the search that follows.
        [SpecialName]
        private void _MF_PERFORM_802794_454(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[35296] = 1;
        }

        // A duplicate key in the log replay: reason 22 for the error report.
        [SpecialName]
        private void _MF_PERFORM_802794_459(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[64362] = 22;
        }

        // Each fixed slot between 35320 and 40304 is freed (403).
        [SpecialName]
        private void _MF_PERFORM_802794_466(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64800, 4) - Comp5.Load32bitU(ws, 64952, 4)), ws, 40344);
            _MF_PERFORM_802794_403(ref _MF_LCDATA);
        }

        // The record before the header position: its header is read (353).
        [SpecialName]
        private void _MF_PERFORM_802794_546(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_353(ref _MF_LCDATA);
        }

        // The record id (64912 bytes) is what 550 writes.
        [SpecialName]
        private void _MF_PERFORM_802794_548(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64912, ws, 35396, 4);
        }

        // After the id is written the position moves past it.
        [SpecialName]
        private void _MF_PERFORM_802794_549(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 35320, 8) + Comp5.Load32bitU(ws, 35396, 4)), ws, 35320);
        }

        // The header is written at the start of the file (76 and 623 do the write).
        [SpecialName]
        private void _MF_PERFORM_802794_625(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35320, _MF_LITBLOCK, 2590, 8);
        }

        // Opens the file named at 38252 (626 put the name there).
        [SpecialName]
        private void _MF_PERFORM_802794_628(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_627(ref _MF_LCDATA);
        }

        // A new key descriptor (64900 counts them) needs room in the index area: it is made
        // large enough for the area used (65064).
        [SpecialName]
        private void _MF_PERFORM_802794_662(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            if (_MF_LCDATA.apx != null && _MF_LCDATA.apy + (int)Comp5.Load32bitU(ws, 65064, 4) > _MF_LCDATA.apx.Length)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 760, 2);
            }
        }

        // The new descriptor block is written after the block info (223).
        [SpecialName]
        private void _MF_PERFORM_802794_665(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_LCDATA.apx == null)
            {
                return;
            }
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apx;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apy + (int)Comp5.Load32bitU(ws, 65036, 4);
            Buffer.BlockCopy(ws, 64744, ws, 35320, 8);
            Buffer.BlockCopy(ws, 65064, ws, 35396, 4);
            _MF_PERFORM_802794_153(ref _MF_LCDATA);
        }

        // The end of the data (64680) is taken again from the size of the file (181) before a
        // request works from it: 720 writes there, 70's mode 7 reads back from it, and 89 and 802
        // run it for a file that other users may have made longer.
        [SpecialName]
        private void _MF_PERFORM_802794_722(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_181(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Buffer.BlockCopy(ws, 35312, ws, 64680, 8);
            }
        }

        // The position is taken again from the last record (64424).
        [SpecialName]
        private void _MF_PERFORM_802794_747(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[64549] > 1)
            {
                Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 35320, 8) + Comp5.Load32bitU(ws, 64480, 4)), ws, 35320);
            }
        }

        // Request 490 on a line-sequential file: the open of 5 (or its error).
        [SpecialName]
        private void _MF_PERFORM_802794_753(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_5(ref _MF_LCDATA);
        }

        // The file gets the 256-byte header form (64571 set): its data starts at 256 (64772).
        // 764 writes that header (768/769) once the file is open.
        [SpecialName]
        private void _MF_PERFORM_802794_756(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store32bit(256, ws, 64772);
        }

        // Back to the last record position.
        [SpecialName]
        private void _MF_PERFORM_802794_773(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64424, ws, 35320, 8);
        }

        [SpecialName]
        private void _MF_PERFORM_802794_829(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
        }

        // First step of 771: the status starts at '00'.
        [SpecialName]
        private void _MF_PERFORM_802794_860(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
        }

        // The return code of the last call (15464) becomes the status when it failed.
        [SpecialName]
        private void _MF_PERFORM_802794_870(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2903, 2);
            }
        }

        // Closes the handle at 35460 (388's first step). A handle of zero is no open file (46
        // has let it go), as 869. 263 puts the third file's handle (64824) there and closes it
        // alone: that handle is forgotten here.
        [SpecialName]
        private void _MF_PERFORM_802794_875(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 35460, _MF_LITBLOCK, 0, 4) == 0) return;
            int rc = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 35460, 4, 168345603));
            StoreBigEndian32((uint)rc, ws, 15464);
            if (rc == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 64824, ws, 35460, 4) == 0)
                {
                    Alphanumeric.CopyBlock(ws, 64824, _MF_LITBLOCK, 0, 4);
                }
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2903, 2);
            }
        }

        // 388's second step: the closed handle is forgotten.
        [SpecialName]
        private void _MF_PERFORM_802794_877(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[35296] == 48)
            {
                Alphanumeric.CopyBlock(ws, 35460, _MF_LITBLOCK, 0, 4);
            }
        }

        // Deletes the file named at 38252 (the delete-file request runs it through 976 for the
        // data file and again for the index file, and takes 708 as "there was none").
        [SpecialName]
        private void _MF_PERFORM_802794_880(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int rc = FileAPI.CBL_DELETE_FILE(new Reference(ws, 38252, 260, -1744830464));
            StoreBigEndian32((uint)rc, ws, 15464);
            if (rc == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                return;
            }
            _MF_PERFORM_802794_879(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 708, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2977, 2);
            }
        }

        // The marker bytes the caller put in art go to the slot at 35320.
        [SpecialName]
        private void _MF_PERFORM_802794_900(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64936, ws, 35396, 4);
            _MF_PERFORM_802794_361(ref _MF_LCDATA);
        }

        // The record lock of this request is released (189, mode 1).
        [SpecialName]
        private void _MF_PERFORM_802794_905(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store32bit(1, ws, 37072);
            _MF_PERFORM_802794_189(ref _MF_LCDATA);
        }

        // 944 runs only for a file with record headers (65078) whose flags at 37449 have the
        // value-2 bit.
        [SpecialName]
        private void _MF_PERFORM_802794_906(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[65078] != 0 && (ws[37449] & 2) != 0)
            {
                _MF_PERFORM_802794_944(ref _MF_LCDATA);
            }
        }

        // 914 locks the record that 910 described (handle 35460, position 35320, length 35392)
        // through the byte-stream lock call of 822; 911 tests the lock the same way (913).
        [SpecialName]
        private void _MF_PERFORM_802794_916(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_822(ref _MF_LCDATA);
        }

        // The log form of 395 (64564 = 1): 395 does the work.
        [SpecialName]
        private void _MF_PERFORM_802794_917(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_395(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_802794_944(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            vd = 0;
        }

        // The name that 754 took from the file's entry (37464) becomes the name the file calls
        // use (38252): 263 then deletes that file, 152 opens it.
        [SpecialName]
        private void _MF_PERFORM_802794_983(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 37464, ws, 38252, 260);
        }

        // Opens the file named at 38252 with the access, deny and device bytes at 64350..64352
        // into the handle at 64824; 1004 creates it.
        [SpecialName]
        private void _MF_PERFORM_802794_1003(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int rc = ByteStreamAPI.CBL_OPEN_FILE(new Reference(ws, 38252, 260, -1744830464), ref ws[64350], ref ws[64351], ref ws[64352], new Reference(ws, 64824, 4, 168345603));
            StoreBigEndian32((uint)rc, ws, 15464);
        }

        [SpecialName]
        private void _MF_PERFORM_802794_1004(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int rc = ByteStreamAPI.CBL_CREATE_FILE(new Reference(ws, 38252, 260, -1744830464), ref ws[64350], ref ws[64351], ref ws[64352], new Reference(ws, 64824, 4, 168345603));
            StoreBigEndian32((uint)rc, ws, 15464);
        }
    }
}
