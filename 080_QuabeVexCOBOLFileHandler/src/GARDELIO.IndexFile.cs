using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    // The separate index file of an indexed file (65074 = 0: formats 0 to 4 and 12, as 201 sets
    // it). Its name is at 37992 (40 takes it from FCD +176; the front names it after the data
    // file with the extension at literal 1101 when the FCD gives none). It is the current file
    // (64816) while the data file keeps 64820: 613 and 616 write and read the index nodes through
    // 64816, 629 and 631 the records through 64820. It starts with the header node (624, 621:
    // the data end at +128, the index end 64688 at +120, the first key-information block at
    // +144; formats 1 and 2: 212's header, which 622 brings up to date and 197 reads); its
    // nodes follow it (233 takes them from 64688).
    public partial class GARDELIO : IObjectControl
    {
        // Format 0 (the default an FCD carries; an existing file has given its own format by
        // now, 78 runs 50 for it) is taken as 245 takes a 0 in the header's format byte: format
        // 3, the index in a file of its own. A new file is made in that layout.
        [SpecialName]
        private void _MF_PERFORM_802794_1030(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[37441] == 0)
            {
                ws[37441] = 3;
            }
        }

        // After the data file is created or opened (698, 699), its index file is: created beside
        // a new file, as 761 creates the data file, with the first node after the header node
        // for the key-information block (65008, as 78 takes it for a file that holds its index);
        // opened for an existing file (218, as 211 opens it), its header node read as the file
        // information request reads it (52, 245) and the node cache sized for its nodes (138,
        // 166).
        [SpecialName]
        private void _MF_PERFORM_802794_1031(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[35296] != 48 || ws[65074] != 0 || Comp5.Load32bitU(ws, 64864, 4) != 0)
            {
                return;
            }
            if (ws[37084] != 0)
            {
                _MF_PERFORM_802794_626(ref _MF_LCDATA);
                if (ws[35296] == 48)
                {
                    // 390 makes the handle it creates the data file's as well: the data file's
                    // handle is kept.
                    uint data = Comp5.Load32bitU(ws, 64820, 4);
                    ws[35754] = 3;
                    ws[35756] = ws[64993];
                    _MF_PERFORM_802794_390(ref _MF_LCDATA);
                    Comp5.Store32bit((int)data, ws, 64820);
                }
                if (ws[35296] == 48)
                {
                    Comp5.Store64bit(Comp5.Load32bitU(ws, 64784, 4), ws, 64688);
                    _MF_PERFORM_802794_233(ref _MF_LCDATA);
                    Buffer.BlockCopy(ws, 35320, ws, 65008, 8);
                }
                return;
            }
            // An OPEN INPUT of a missing optional file has no data file (698 answers "05").
            if (Alphanumeric.CompareAlphaToAlpha(ws, 64820, _MF_LITBLOCK, 0, 4) == 0)
            {
                return;
            }
            _MF_PERFORM_802794_218(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                Comp5.Store32bit(16384, ws, 35396);
                _MF_PERFORM_802794_135(ref _MF_LCDATA);
                Comp5.Store32bit(512, ws, 64784);
                _MF_PERFORM_802794_52(ref _MF_LCDATA);
            }
            // The index file of format 1 or 2 starts with the header 212 writes: 197 reads it
            // (196: the node layout and the key-information block, 206: the ends of the data and
            // of the index).
            if (ws[35296] == 48 && ws[64979] < 3)
            {
                _MF_PERFORM_802794_197(ref _MF_LCDATA);
                _MF_PERFORM_802794_138(ref _MF_LCDATA);
                _MF_PERFORM_802794_166(ref _MF_LCDATA);
            }
            else if (ws[35296] == 48)
            {
                _MF_PERFORM_802794_245(ref _MF_LCDATA);
                ws[65076] = _MF_LCDATA.art[_MF_LCDATA.aru + 143];
                _MF_PERFORM_802794_208(ref _MF_LCDATA);
                Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 128), ws, 64672);
                Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 120), ws, 64688);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 64784, 4) - 2, ws, 64780);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 64784, 4) - 4, ws, 64776);
                Buffer.BlockCopy(ws, 35368, ws, 65008, 8);
                _MF_PERFORM_802794_138(ref _MF_LCDATA);
                _MF_PERFORM_802794_166(ref _MF_LCDATA);
            }
        }

        // The last close of a file with a separate index file (64816 is not the data file,
        // 64820): before 128 closes the data file (46), the index file's header is brought up to
        // date and the file closed as 128 does for a file that holds its index (262, 263, 264,
        // 53); the data file is the current file again.
        [SpecialName]
        private void _MF_PERFORM_802794_1032(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 64816, ws, 64820, 4) == 0 || Alphanumeric.CompareAlphaToAlpha(ws, 64816, _MF_LITBLOCK, 0, 4) == 0)
            {
                return;
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 37096, _MF_LITBLOCK, 324, 2) == 0)
            {
                ws[35680] = (byte)(ws[64541] == 1 ? 130 : 48);
                _MF_PERFORM_802794_262(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 64824, _MF_LITBLOCK, 0, 4) != 0)
            {
                _MF_PERFORM_802794_263(ref _MF_LCDATA);
            }
            _MF_PERFORM_802794_264(ref _MF_LCDATA);
            _MF_PERFORM_802794_53(ref _MF_LCDATA);
            _MF_PERFORM_802794_249(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 64820, ws, 64816, 4);
        }
    }
}
