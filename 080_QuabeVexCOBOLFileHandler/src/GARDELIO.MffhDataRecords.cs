using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    // MFFH engine (802794_*): records in the data file. A record is a header of 64952 bytes
    // (2 or 4; the high nibble of its first byte is the record type at 37082, the rest the data
    // length at 35396, as 541 decodes it) followed by the data, padded by 136.
    public partial class GARDELIO : IObjectControl
    {
        // End of the data file (64680) from the file size.
        [SpecialName]
        private void _MF_PERFORM_802794_44(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_181(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 35312, ws, 64680, 8);
            if (Comp5.Load64bitU(ws, 35312, 8) > Comp5.Load64bitU(ws, 64696, 8))
            {
                Buffer.BlockCopy(ws, 35312, ws, 64696, 8);
            }
        }

        // The file is let go: after its last close (772, when 64864 counts no open left; 263
        // has closed the lock file beside it) and after a header read of a file that was not in
        // use (43, 50, 243). The data file and, when it is another, the current file are closed
        // as 868 closes them, and their handles are cleared (53 then has none to close). 35690
        // stays as 38 set it: 49 opens the file again for its header read (file info).
        [SpecialName]
        private void _MF_PERFORM_802794_46(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64820, ws, 35456, 4);
            _MF_PERFORM_802794_869(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 64816, ws, 64820, 4) != 0)
            {
                Buffer.BlockCopy(ws, 64816, ws, 35456, 4);
                _MF_PERFORM_802794_869(ref _MF_LCDATA);
            }
            Alphanumeric.CopyBlock(ws, 64816, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 64820, _MF_LITBLOCK, 0, 4);
        }

        // Open of an indexed file (61, or 72 with a mode in 37085), in the shape of 689/697: the
        // request decides between open and create (37084) and 116 checks it; the entry is sized
        // with the key area (190 loads the key definitions, 121 allocates), the format settings
        // and index buffers follow (132/201, 138), 698 creates or opens the file, 699 reads its
        // header (a new file has its header written by 213, or 212 for formats 1 and 2) and 135
        // takes the record area.
        [SpecialName]
        private void _MF_PERFORM_802794_78(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37084] = (byte)(Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 490, 2) == 0 ? 1 : 0);
            // An existing file opened with format 0 (the default) takes the format its header
            // gives (50 reads it as the file information request does) before the format settings
            // below use it; a file that is not there is left to 698. A file of format 1 or 2 has
            // no header in its data file: 48 reads its index header, whose start (2969) gives the
            // format as 243 takes it (50 would take the record lengths from its first record).
            if (ws[37084] == 0 && ws[37441] == 0 && Comp5.Load32bitU(ws, 64864, 4) == 0)
            {
                ws[35690] = 0;
                ws[35298] = 0;
                _MF_PERFORM_802794_40(ref _MF_LCDATA);
                _MF_PERFORM_802794_48(ref _MF_LCDATA);
                if (ws[35298] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 2969, 6) == 0)
                {
                    ws[37441] = (byte)((_MF_LCDATA.art[_MF_LCDATA.aru + 7] & 1) == 0 ? 2 : 1);
                }
                else
                {
                    Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                    _MF_PERFORM_802794_50(ref _MF_LCDATA);
                }
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
            _MF_PERFORM_802794_116(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                _MF_PERFORM_802794_190(ref _MF_LCDATA);
            }
            if (ws[35296] == 48)
            {
                _MF_PERFORM_802794_121(ref _MF_LCDATA);
            }
            if (ws[35296] == 48 && Comp5.Load32bitU(ws, 64864, 4) == 0)
            {
                _MF_PERFORM_802794_1030(ref _MF_LCDATA);
                ws[64979] = ws[37441];
                _MF_PERFORM_802794_132(ref _MF_LCDATA);
                _MF_PERFORM_802794_201(ref _MF_LCDATA);
                // A new file's duplicate counters (1041).
                if (ws[37084] != 0)
                {
                    _MF_PERFORM_802794_1041(ref _MF_LCDATA);
                }
                // The entries of a node of these formats start past a record header (64952), as
                // 245 reads the layout back from the header.
                if (ws[37084] != 0 && (ws[64979] == 8 || ws[64979] == 9 || ws[64979] == 12 || ws[64979] == 16))
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64920, 4) + Comp5.Load32bitU(ws, 64952, 4)), ws, 64920);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64924, 4) + Comp5.Load32bitU(ws, 64952, 4)), ws, 64924);
                }
                // A new file has no header to take the node size from yet: it gets the 512 bytes
                // the header reads use (48, 83.cs), stored as 245 and 244 read it back (header
                // bytes 172-175 hold 64780 = 64784 less the node's record header, 64952 in a file
                // that holds its index, else 2; the node ends 2 bytes before that, 64776, as 212
                // sets it). 138 sizes the node cache with it.
                if (ws[37084] != 0)
                {
                    Comp5.Store32bit(512, ws, 64784);
                    Comp5.Store32bit(512 - (ws[65074] == 1 ? (int)Comp5.Load32bitU(ws, 64952, 4) : 2), ws, 64780);
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 64780, 4) - 2, ws, 64776);
                }
                if (ws[37084] != 0 || ws[65074] != 1)
                {
                    _MF_PERFORM_802794_138(ref _MF_LCDATA);
                }
            }
            if (ws[35296] == 48)
            {
                _MF_PERFORM_802794_698(ref _MF_LCDATA);
            }
            // 698 created the file (an OPEN I-O or EXTEND of a missing file that FCD +21 does not
            // mark as not optional answers "05"; an OPEN INPUT answers it with no file): it is set
            // up as OPEN OUTPUT sets up a new file (37084), with the node layout given above.
            bool created = ws[37084] == 0 && ws[64544] != 0 && Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 602, 2) == 0;
            // 698 answered an OPEN INPUT of a missing optional file ("05", no file): there is no
            // header or index to read; the entry is made (138) and the keys are the FCD's.
            bool absent = ws[37084] == 0 && ws[64544] == 0 && Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 602, 2) == 0;
            if (created)
            {
                if (ws[64979] == 8 || ws[64979] == 9 || ws[64979] == 12 || ws[64979] == 16)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64920, 4) + Comp5.Load32bitU(ws, 64952, 4)), ws, 64920);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64924, 4) + Comp5.Load32bitU(ws, 64952, 4)), ws, 64924);
                }
                Comp5.Store32bit(512, ws, 64784);
                Comp5.Store32bit(512 - (ws[65074] == 1 ? (int)Comp5.Load32bitU(ws, 64952, 4) : 2), ws, 64780);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 64780, 4) - 2, ws, 64776);
                _MF_PERFORM_802794_1041(ref _MF_LCDATA);
                _MF_PERFORM_802794_138(ref _MF_LCDATA);
            }
            if (created)
            {
                ws[37084] = 1;
            }
            // An existing file that holds its index (65074 = 1) gives its layout in its header,
            // read as the file information request reads it (48: end of data 44, header 52 with a
            // 512-byte block, 245 for these formats): the node size (64784, with its used end
            // 64780 and 64776 as on create) before 138 sizes the node cache, and the first
            // key-information block (35368), where 141 finds the keys.
            bool indexHeader = ws[37084] == 0 && ws[65074] == 1 && Comp5.Load32bitU(ws, 64864, 4) == 0;
            if (ws[35296] == 48 && indexHeader && absent)
            {
                _MF_PERFORM_802794_138(ref _MF_LCDATA);
            }
            else if (ws[35296] == 48 && indexHeader)
            {
                Comp5.Store32bit(16384, ws, 35396);
                _MF_PERFORM_802794_135(ref _MF_LCDATA);
                Comp5.Store32bit(512, ws, 64784);
                _MF_PERFORM_802794_44(ref _MF_LCDATA);
                _MF_PERFORM_802794_52(ref _MF_LCDATA);
                // 245 reads the header 213 writes (47 knows it, as 43 tests it before 50 reads
                // one): a file of format 1 or 2 has none in its data file, and no index is found
                // where this format keeps it (9/041, as for a file of type 3 or 12).
                _MF_PERFORM_802794_47(ref _MF_LCDATA);
                if (ws[35296] == 48 && ws[35298] == 0)
                {
                    Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2881, 2);
                }
                if (ws[35296] == 48)
                {
                    _MF_PERFORM_802794_132(ref _MF_LCDATA);
                    _MF_PERFORM_802794_245(ref _MF_LCDATA);
                    // The duplicate counters' size, as 213 keeps it in the header.
                    ws[65076] = _MF_LCDATA.art[_MF_LCDATA.aru + 143];
                    // The header's end-of-data positions (+128, +120) and the heads of its free
                    // chains (+152, +160: the free nodes 260 wrote at the last close, which 478
                    // takes back), as 202 loads them on its path.
                    Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 128), ws, 64672);
                    Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 120), ws, 64688);
                    Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 152), ws, 64728);
                    Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 160), ws, 64736);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64784, 4) - Comp5.Load32bitU(ws, 64952, 4)), ws, 64780);
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 64780, 4) - 2, ws, 64776);
                    ws[64979] = ws[37441];
                    Buffer.BlockCopy(ws, 35368, ws, 65008, 8);
                    _MF_PERFORM_802794_138(ref _MF_LCDATA);
                }
            }
            if (ws[35296] == 48 && Comp5.Load32bitU(ws, 64864, 4) == 0 && !indexHeader)
            {
                // An indexed file always starts with the header 213 writes, so 763 is told its
                // size (as 697 does for a sequential file with a header) and reads it back.
                if (ws[37084] == 0)
                {
                    Comp5.Store32bit(ws[65074] == 1 ? (int)Comp5.Load32bitU(ws, 64784, 4) : 128, ws, 64772);
                }
                bool nodeCache = ws[37084] != 0 || ws[65074] != 1;
                _MF_PERFORM_802794_699(ref _MF_LCDATA);
                // 699 takes a new entry block (164) in place of the one 138 chained the node
                // cache in: the chain (166) is built again in the block now in use.
                if (nodeCache && ws[35296] == 48)
                {
                    _MF_PERFORM_802794_166(ref _MF_LCDATA);
                }
            }
            // A separate index file (65074 = 0) is created or opened beside the data file (1031).
            _MF_PERFORM_802794_1031(ref _MF_LCDATA);
            // A new file gets its index header (213): 213 builds
            // it in a header area of 16384 bytes (219, 212 and 48 clear that much of art), and the
            // data then starts after it (hv).
            if (ws[35296] == 48 && ws[37084] != 0)
            {
                Comp5.Store32bit(16384, ws, 35396);
                _MF_PERFORM_802794_135(ref _MF_LCDATA);
                // In a file that holds its index (65074 = 1) the header is a whole node, the
                // nodes follow it (hv), the first of them the key-information block (65008, which
                // 213 records in the header and 149 fills).
                if (ws[65074] == 1)
                {
                    Buffer.BlockCopy(ws, 64784, ws, 64672, 4);
                    _MF_PERFORM_802794_233(ref _MF_LCDATA);
                    Buffer.BlockCopy(ws, 35320, ws, 65008, 8);
                }
                // Formats 1 and 2 have the header of their own (212: the index file's first node,
                // with the record mark 203 chooses; their data file has no header).
                if (ws[64979] < 3)
                {
                    _MF_PERFORM_802794_212(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_802794_213(ref _MF_LCDATA);
                }
            }
            if (ws[35296] == 48 && ws[37084] != 0)
            {
                _MF_PERFORM_802794_214(ref _MF_LCDATA);
            }
            // As 139 starts an open: 141 loads the key descriptors into the key table (the
            // sizing walk of 190 ran before 138 made the table; for an existing file with its
            // index, in it or in the index file 1031 opened, the descriptors and their roots come
            // from the key-information blocks, 589 with tz = 1), and the prime key (64520, which
            // 595 records) becomes the current key (64512). A new file then gets a root node per
            // key (149, from the first key on), an existing one its stored key count (122). The
            // prime key is selected (280) with no position in it yet (64550 = 255, as 176 marks
            // it), so the first search walks from the root (455).
            // A second open of a file that is open already (64864: 979 shares its entry) finds
            // the key table loaded, with the roots the index has now; 141 would build it again
            // from the FCD's key block and clear the roots under the handle that is open.
            if (ws[35296] == 48 && Comp5.Load32bitU(ws, 64864, 4) == 0)
            {
                tz = (indexHeader || ws[65074] == 0 && ws[37084] == 0) && !absent ? 1 : 0;
                _MF_PERFORM_802794_141(ref _MF_LCDATA);
                tz = 0;
            }
            if (ws[35296] == 48)
            {
                Buffer.BlockCopy(ws, 64520, ws, 64512, 4);
            }
            if (ws[35296] == 48 && ws[37084] != 0)
            {
                uu = 0;
                _MF_PERFORM_802794_149(ref _MF_LCDATA);
            }
            else if (ws[35296] == 48 && ws[37084] == 0)
            {
                _MF_PERFORM_802794_122(ref _MF_LCDATA);
            }
            // A new file is open for reading too (created), or takes the rebuild's key entries
            // after an OPEN OUTPUT (x"0081", 82): its key count (64516, which 281 checks the key
            // of reference against) comes from the FCD's key block, as on an open.
            if (ws[35296] == 48 && ws[37084] != 0)
            {
                _MF_PERFORM_802794_122(ref _MF_LCDATA);
            }
            if (ws[35296] == 48)
            {
                ws[64550] = 255;
                Buffer.BlockCopy(ws, 64520, ws, 35484, 4);
                _MF_PERFORM_802794_280(ref _MF_LCDATA);
            }
            if (ws[35296] == 48)
            {
                Buffer.BlockCopy(ws, 64800, ws, 35396, 4);
                _MF_PERFORM_802794_135(ref _MF_LCDATA);
            }
            if (ws[35296] == 48)
            {
                _MF_PERFORM_802794_125(ref _MF_LCDATA);
                _MF_PERFORM_802794_126(ref _MF_LCDATA);
            }
            if ((created || absent) && ws[35296] == 48)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 602, 2);
            }
            _MF_PERFORM_802794_702(ref _MF_LCDATA);
        }

        // Before a keyed or positioned read (281 then checks the key of reference), the record
        // area is made large enough for the largest slot, header included (135).
        [SpecialName]
        private void _MF_PERFORM_802794_172(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64800, ws, 35396, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 35396, 4) + Comp5.Load32bitU(ws, 64952, 4)), ws, 35396);
            _MF_PERFORM_802794_135(ref _MF_LCDATA);
        }

        // The read position has reached the end mark (64680): the file may have grown (another
        // user appended), so the size of the data file (64820, where 631 reads the records; not
        // a separate index file, 64816) is taken again. 35298 = 1 means there is no more data.
        [SpecialName]
        private void _MF_PERFORM_802794_182(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64820, ws, 35460, 4);
            _MF_PERFORM_802794_181(ref _MF_LCDATA);
            if (Comp5.Load64bitU(ws, 35312, 8) > Comp5.Load64bitU(ws, 64680, 8))
            {
                Buffer.BlockCopy(ws, 35312, ws, 64680, 8);
            }
            if (Comp5.Load64bitU(ws, 35320, 8) >= Comp5.Load64bitU(ws, 64680, 8))
            {
                ws[35298] = 1;
            }
            else
            {
                ws[35298] = 0;
            }
        }

        // 80 resumes a record split over more than one slot: the next part (35400 bytes, the
        // unit of 64792, at most what is left of ra) is read at qz into apt after the rd bytes
        // already moved.
        [SpecialName]
        private void _MF_PERFORM_802794_351(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uint part = Comp5.Load32bitU(ws, 35400, 4);
            uint left = ra + Comp5.Load32bitU(ws, 64920, 4) - rd;
            if (part == 0 || part > left)
            {
                part = left;
            }
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            if (part == 0)
            {
                ra = 0;
                return;
            }
            ulong keep = Comp5.Load64bitU(ws, 35320, 8);
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apt;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apu + (int)rd;
            Buffer.BlockCopy(ws, 64820, ws, 35460, 4);
            Comp5.Store64bit((long)qz, ws, 35320);
            Comp5.Store32bit((int)part, ws, 35396);
            _MF_PERFORM_802794_616(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                rd += part;
                qz += part;
                rh = rh + 1;
                qi = _MF_LCDATA.apt;
                qj = _MF_LCDATA.apu;
            }
            if (rd >= ra + Comp5.Load32bitU(ws, 64920, 4))
            {
                ra = 0;
            }
            Comp5.Store64bit((long)keep, ws, 35320);
        }

        // The last read ended on the end of the data: the size is looked at again and the
        // end-of-data mark cleared, so new records are found.
        [SpecialName]
        private void _MF_PERFORM_802794_352(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[64549] = 0;
            _MF_PERFORM_802794_182(ref _MF_LCDATA);
        }

        // Reads and decodes the record header at 35320 (542 reads 64952 bytes, 541 splits type
        // and length). A header that cannot be read is type 255.
        [SpecialName]
        private void _MF_PERFORM_802794_353(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            if (Comp5.Load32bitU(ws, 64952, 4) == 0)
            {
                // Fixed-length records have no header: each slot holds one record of 64792. In
                // formats 1 and 2 the record's mark follows it: the mark of a deleted slot (64962,
                // as 403 writes it) makes the slot type 32.
                ws[37082] = 64;
                if (Comp5.Load32bitU(ws, 64936, 4) != 0)
                {
                    byte[] mark = new byte[2];
                    ulong start = Comp5.Load64bitU(ws, 35320, 8);
                    Comp5.Store64bit((long)(start + Comp5.Load32bitU(ws, 64792, 4)), ws, 35320);
                    Buffer.BlockCopy(ws, 64936, ws, 35396, 4);
                    _MF_LCDATA._MF_LINK_FILEBUFFER = mark;
                    _MF_LCDATA._MF_LNKO_FILEBUFFER = 0;
                    _MF_PERFORM_802794_631(ref _MF_LCDATA);
                    Comp5.Store64bit((long)start, ws, 35320);
                    if (ws[35296] == 48 && Alphanumeric.CompareAlphaToAlpha(mark, 0, ws, 64962, (int)Comp5.Load32bitU(ws, 64936, 4)) == 0)
                    {
                        ws[37082] = 32;
                    }
                    Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                }
                Buffer.BlockCopy(ws, 64792, ws, 35396, 4);
                return;
            }
            Buffer.BlockCopy(ws, 64952, ws, 35396, 4);
            _MF_PERFORM_802794_331(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                _MF_PERFORM_802794_541(ref _MF_LCDATA);
            }
            else
            {
                ws[37082] = 255;
            }
        }

        // A data record was found (type 64 or 80): its data goes to the caller's record area
        // (apj), its position to 37296 and its length to 37388; 35320 moves past the record, also
        // one that cannot be read, so that the next read by place (80) goes on after it.
        [SpecialName]
        private void _MF_PERFORM_802794_354(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 35320, ws, 37296, 8);
            Buffer.BlockCopy(ws, 35396, ws, 37388, 4);
            Buffer.BlockCopy(ws, 35396, ws, 64480, 4);
            ulong start = Comp5.Load64bitU(ws, 35320, 8);
            Comp5.Store64bit((long)(start + Comp5.Load32bitU(ws, 64952, 4)), ws, 35320);
            if (Comp5.Load32bitU(ws, 35396, 4) != 0)
            {
                _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apj;
                _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apk;
                Buffer.BlockCopy(ws, 64820, ws, 35460, 4);
                _MF_PERFORM_802794_616(ref _MF_LCDATA);
            }
            Comp5.Store64bit((long)start, ws, 35320);
            _MF_PERFORM_802794_357(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                Buffer.BlockCopy(ws, 37388, ws, 35396, 4);
                // The check with listings (64562) lists the record's position (slot 0).
                if (ws[64562] != 0)
                {
                    Alphanumeric.CopyBlock(ws, 35480, _MF_LITBLOCK, 0, 4);
                    _MF_PERFORM_802794_385(ref _MF_LCDATA);
                }
            }
        }

        // 80 read the header and data of a type-48 record in one piece into art; the type is
        // taken from the header without changing the bytes that are copied on.
        [SpecialName]
        private void _MF_PERFORM_802794_355(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37082] = (byte)(_MF_LCDATA.art[_MF_LCDATA.aru] & 240);
        }

        // Keeps the position of the entry (35368) so the entry can be found again (64440).
        [SpecialName]
        private void _MF_PERFORM_802794_356(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 35368, ws, 64440, 8);
        }

        // Moves 35320 past the record whose header was read: header plus padded data.
        [SpecialName]
        private void _MF_PERFORM_802794_357(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] length = new byte[4];
            Buffer.BlockCopy(ws, 35396, length, 0, 4);
            if (Comp5.Load32bitU(ws, 64952, 4) != 0)
            {
                _MF_PERFORM_802794_136(ref _MF_LCDATA);
            }
            _MF_PERFORM_802794_332(ref _MF_LCDATA);
            Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 35320, 8) + Comp5.Load32bitU(ws, 35396, 4)), ws, 35320);
            // A slot without a header (formats 1 and 2) ends with the record's mark (64936).
            if (Comp5.Load32bitU(ws, 64952, 4) == 0)
            {
                Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 35320, 8) + Comp5.Load32bitU(ws, 64936, 4)), ws, 35320);
            }
            Buffer.BlockCopy(length, 0, ws, 35396, 4);
        }

        // A deleted record (type 32) was passed; 37093 tells the caller that free space exists.
        [SpecialName]
        private void _MF_PERFORM_802794_358(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37093] = 1;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
        }

        // Frees the slot at 35320 of 40344 bytes (a rewritten record that moved, or a deleted
        // one): its header gets type 32 (deleted) and the slot's data length, in the data file
        // (629; the current file, 64816, is the index file of formats 0 to 4 and 12). A good
        // write keeps the status the caller has: 444 frees the slot of a write whose key failed
        // after it put that status back.
        [SpecialName]
        private void _MF_PERFORM_802794_403(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int size = (int)Comp5.Load32bitU(ws, 64952, 4);
            byte[] status = { ws[35296], ws[35297] };
            // A slot without a header (formats 1 and 2) gets the mark of a deleted slot (64962,
            // 64936 bytes) after its record (64792 bytes, where 353 reads it; the 40344 of 444 and
            // 466 holds the mark too) in the data file, in place of the record's mark.
            if (size == 0 && Comp5.Load32bitU(ws, 64936, 4) != 0)
            {
                byte[] place = new byte[12];
                Buffer.BlockCopy(ws, 35320, place, 0, 8);
                Buffer.BlockCopy(ws, 35396, place, 8, 4);
                Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 35320, 8) + Comp5.Load32bitU(ws, 64792, 4)), ws, 35320);
                Buffer.BlockCopy(ws, 64936, ws, 35396, 4);
                _MF_LCDATA._MF_LINK_FILEBUFFER = ws;
                _MF_LCDATA._MF_LNKO_FILEBUFFER = 64962;
                _MF_PERFORM_802794_629(ref _MF_LCDATA);
                Buffer.BlockCopy(place, 0, ws, 35320, 8);
                Buffer.BlockCopy(place, 8, ws, 35396, 4);
            }
            if (size == 0)
            {
                if (ws[35296] == 48)
                {
                    Buffer.BlockCopy(status, 0, ws, 35296, 2);
                }
                return;
            }
            byte[] header = new byte[size];
            uint length = Comp5.Load32bitU(ws, 40344, 4);
            for (int i = size - 1; i >= 0; i--)
            {
                header[i] = (byte)length;
                length >>= 8;
            }
            header[0] = (byte)((header[0] & 15) | 32);
            _MF_LCDATA._MF_LINK_FILEBUFFER = header;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = 0;
            byte[] count = new byte[4];
            Buffer.BlockCopy(ws, 35396, count, 0, 4);
            Comp5.Store32bit(size, ws, 35396);
            _MF_PERFORM_802794_629(ref _MF_LCDATA);
            Buffer.BlockCopy(count, 0, ws, 35396, 4);
            if (ws[35296] == 48)
            {
                Buffer.BlockCopy(status, 0, ws, 35296, 2);
            }
        }

        // The new record's keys of the class without duplicates (40262 clear, 64904 the last of
        // them, as 597 records it) get their index entries, as 449 does for the keys with
        // duplicates (64908): 450 adds them, and va keeps the last key added, which 444 takes
        // back (405) when a later key fails.
        [SpecialName]
        private void _MF_PERFORM_802794_448(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 64904, 4) != uint.MaxValue)
            {
                vc = Comp5.Load32bitU(ws, 64904, 4);
                vh = 0;
                _MF_PERFORM_802794_450(ref _MF_LCDATA);
                va = ve;
            }
        }

        // End of file on a read: the status is the end-of-file literal (as 80 sets it) and the
        // position stays where it is, marked as at the end (64549 = 255).
        [SpecialName]
        private void _MF_PERFORM_802794_288(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1087, 2);
            ws[64549] = 255;
        }

        // Reads the record data (35396 bytes after the header at 35320) into the caller's area.
        [SpecialName]
        private void _MF_PERFORM_802794_383(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ulong start = Comp5.Load64bitU(ws, 35320, 8);
            Comp5.Store64bit((long)(start + Comp5.Load32bitU(ws, 64952, 4)), ws, 35320);
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apj;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apk;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_616(ref _MF_LCDATA);
            Comp5.Store64bit((long)start, ws, 35320);
        }

        // Reads the record at 35320: its header (353; the callers test the type, 32: deleted)
        // and, for a data record, its data into the record area (354), as 299 moves it out of
        // the index node for the records kept in the index (320) and 709 out of a slot read
        // whole. The record is not one to pass over (35298 = 0, as 274 leaves it for the
        // callers' read-again loops, 308 and 60.cs).
        [SpecialName]
        private void _MF_PERFORM_802794_338(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ulong start = Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
            _MF_WSBLOCK[35298] = 0;
            _MF_PERFORM_802794_353(ref _MF_LCDATA);
            if (_MF_WSBLOCK[35296] == 48 && (_MF_WSBLOCK[37082] == 64 || _MF_WSBLOCK[37082] == 80))
            {
                _MF_PERFORM_802794_354(ref _MF_LCDATA);
            }
            // A sequential or relative file has slots of 64800 bytes: its callers (709, 53.cs)
            // keep 35320 as the record's place, and 894 steps to the next slot.
            if (_MF_WSBLOCK[64969] != 2)
            {
                Comp5.Store64bit((long)start, _MF_WSBLOCK, 35320);
            }
        }

        // Reads the whole slot at 35320 (64800 bytes) into the record area.
        [SpecialName]
        private void _MF_PERFORM_802794_339(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64800, ws, 35396, 4);
            _MF_PERFORM_802794_331(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 1087, 2) == 0)
            {
                // A short last slot is not an error here: the bytes that exist were read.
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
        }

        // The record is in the caller's area already (709 moved it from the slot, 299 from its
        // entry in the index node): its length is the slot's, 64792 bytes.
        [SpecialName]
        private void _MF_PERFORM_802794_340(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64792, ws, 37388, 4);
        }

        // The open mode allows the read: a closed file (128) or one open output or extend gives
        // the read's open-mode status (326, as 270 gives it). A missing optional file that was
        // opened (698 cleared its handle) is at its end (1087, as 270 gives 1196 for a key).
        [SpecialName]
        private void _MF_PERFORM_802794_307(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            if (ws[64544] >= 128 || ws[64544] == 1 || ws[64544] == 3)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 326, 2);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(ws, 64820, _MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1087, 2);
            }
        }

        // Output (2) truncates or creates the file; extend (4) opens it and creates it only when
        // it does not exist.
        [SpecialName]
        private void _MF_PERFORM_802794_217(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[37085] == 4)
            {
                ws[35753] = 3;
                _MF_PERFORM_802794_41(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 708, 2) != 0)
                {
                    return;
                }
            }
            ws[37088] = 0;
            ws[35753] = 3;
            _MF_PERFORM_802794_761(ref _MF_LCDATA);
        }

        // A step down the index (555, 372, 576): the place reached in the node (40280-40303,
        // with the node's used end 65120 as 40296) goes onto the path at 60992, 24 bytes a level,
        // at the level 373 took it back from (40352); 60984 keeps the levels for 461 and 301. The
        // expected level (40348, which 373 raises again) goes one down. Above the leaves (65128,
        // the node's level, not 0) the entry's child link is taken into vr (305) for the step
        // down.
        [SpecialName]
        private void _MF_PERFORM_802794_349(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uint depth = Comp5.Load32bitU(ws, 40352, 4);
            Buffer.BlockCopy(ws, 65120, ws, 40296, 4);
            if (depth < 12)
            {
                Buffer.BlockCopy(ws, 40280, ws, 60992 + (int)depth * 24, 24);
                Comp5.Store32bit((int)depth + 1, ws, 60984);
                Comp5.Store32bit((int)depth + 1, ws, 40352);
            }
            Comp5.Store32bit((int)Comp5.Load32bitU(ws, 40348, 4) - 1, ws, 40348);
            if (Comp5.Load32bitU(ws, 65128, 4) != 0)
            {
                // 305 takes the link that ends the entry, as 576 hands it the entry's end (40292).
                Buffer.BlockCopy(ws, 40292, ws, 40288, 4);
                _MF_PERFORM_802794_305(ref _MF_LCDATA);
            }
        }

        // The key found (44612) becomes the current key (40520).
        [SpecialName]
        private void _MF_PERFORM_802794_369(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 44612, ws, 40520, (int)Comp5.Load32bitU(ws, 40216, 4));
        }

        // The next key: uu moves on and its 76-byte descriptor is loaded at 40200 (127, through
        // 242 and 230); past the last key (64900) the descriptor's link (40200) is cleared. The
        // key walks (405, 422, 601, 668) stop on uu reaching 64900 or on that link.
        [SpecialName]
        private void _MF_PERFORM_802794_231(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uu = uu + 1;
            if (uu >= Comp5.Load32bitU(ws, 64900, 4) || _MF_LCDATA.apx == null)
            {
                Alphanumeric.CopyBlock(ws, 40200, _MF_LITBLOCK, 2590, 8);
            }
            else
            {
                _MF_PERFORM_802794_127(ref _MF_LCDATA);
            }
        }

        // Writes the key area of the index header (146 points the buffer at it).
        [SpecialName]
        private void _MF_PERFORM_802794_153(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_613(ref _MF_LCDATA);
        }

        // No file-system options are asked for: the error code at 37088 starts clear.
        [SpecialName]
        private void _MF_PERFORM_802794_142(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37088] = 0;
        }

        // The descriptor of the prime key (64520, as 595 records it; not the last key of the
        // caller's walk) is loaded (127); then 64545 goes from 8 to 1 when 35296 is 48 and 40262
        // is set, and every other value of 64545 is kept.
        [SpecialName]
        private void _MF_PERFORM_802794_150(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uu = Comp5.Load32bitU(ws, 64520, 4);
            _MF_PERFORM_802794_127(ref _MF_LCDATA);
            if (ws[35296] == 48 && ws[64545] == 8 && ws[40262] != 0)
            {
                ws[64545] = 1;
            }
        }

        // The index area (apx) is where the key descriptors are read from.
        [SpecialName]
        private void _MF_PERFORM_802794_151(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 65068, ws, 35476, 4);
        }
    }
}
