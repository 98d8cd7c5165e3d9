using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    // The paragraphs that a file with alternate keys (some with duplicates) needs beside the
    // others: the size of the duplicate counters, the old entries of a rewritten record.
    public partial class GARDELIO : IObjectControl
    {
        // A new file's duplicate counters (65076: 598 sizes the keys with duplicates by it, 213
        // keeps it at header +143, the opens read it back) are 4 bytes in the formats with the
        // record header of 245 (8, 9, 12, 16), 2 in the others.
        [SpecialName]
        private void _MF_PERFORM_802794_1041(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[65076] = (byte)(ws[64979] == 8 || ws[64979] == 9 || ws[64979] == 12 || ws[64979] == 16 ? 4 : 2);
        }

        // A rewrite (420) takes out the record's old entries (405) once the new ones are in
        // (vg 1): their keys are those of the record as read (arl, which 415 fills), not of the
        // new one in the record area (apj), which 405's key steps (283) read; the two change
        // places meanwhile, so 1043 still compares them. On a failure (vg 0) 405 takes back the
        // new entries, from the new record.
        [SpecialName]
        private void _MF_PERFORM_802794_1042(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] record = _MF_LCDATA.apj;
            int offset = _MF_LCDATA.apk;
            bool swap = vg == 1 && _MF_LCDATA.arl != null;
            if (swap)
            {
                _MF_LCDATA.apj = _MF_LCDATA.arl;
                _MF_LCDATA.apk = _MF_LCDATA.arm;
                _MF_LCDATA.arl = record;
                _MF_LCDATA.arm = offset;
            }
            _MF_PERFORM_802794_405(ref _MF_LCDATA);
            if (swap)
            {
                _MF_LCDATA.arl = _MF_LCDATA.apj;
                _MF_LCDATA.arm = _MF_LCDATA.apk;
            }
            _MF_LCDATA.apj = record;
            _MF_LCDATA.apk = offset;
        }

        // Whether key uu (its value from 283) is the same in the record area (apj) as in the
        // record as read (arl), which only a rewrite keeps (415): a raw 0 at 35296 when it is,
        // else 1. A rewrite adds (450) and takes out (408) the entries of the changed keys only.
        [SpecialName]
        private void _MF_PERFORM_802794_1043(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[35296] = 1;
            if (_MF_LCDATA.arl == null)
            {
                return;
            }
            int length = (int)Comp5.Load32bitU(ws, 40212, 4);
            byte[] value = new byte[length];
            _MF_PERFORM_802794_283(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 40520, value, 0, length);
            byte[] record = _MF_LCDATA.apj;
            int offset = _MF_LCDATA.apk;
            _MF_LCDATA.apj = _MF_LCDATA.arl;
            _MF_LCDATA.apk = _MF_LCDATA.arm;
            _MF_PERFORM_802794_283(ref _MF_LCDATA);
            _MF_LCDATA.apj = record;
            _MF_LCDATA.apk = offset;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 40520, value, 0, length) == 0)
            {
                ws[35296] = 0;
            }
        }

        // The entry of key uu (its value from 283) that points at the record (40304), with the
        // counters kept in the index only (65075 = 0): 417 asks whether the record has it (a raw
        // 0 at 35296, else 1); for a key with duplicates 408 asks for its counter, as 409 takes
        // the entry out by value and counter (ux 40216). It is found as a keyed read finds the
        // first of equal keys (292 with ux 40212); the entries (40220 bytes each: value,
        // counter, record position of 64912 bytes) are walked from there (35504, where 304 left
        // the entry found) as a READ NEXT steps (302, into the next node when one ends, then
        // 304) while the value stays equal, and the counter of the one that points
        // at the record becomes the search key's (40520 + 40212); with none, it is HIGH-VALUE,
        // which no entry has.
        [SpecialName]
        private void _MF_PERFORM_802794_1040(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uint length = Comp5.Load32bitU(ws, 40212, 4);
            uint counter = Comp5.Load32bitU(ws, 40248, 4);
            uint width = Comp5.Load32bitU(ws, 64912, 4);
            Alphanumeric.InitBlock(ws, 40520 + (int)length, 255, (int)counter);
            ux = length;
            uy = 1;
            _MF_PERFORM_802794_292(ref _MF_LCDATA);
            ulong record = Comp5.Load64bitU(ws, 40304, 8);
            bool found = false;
            while (ws[35296] == 0)
            {
                int entry = _MF_LCDATA.aqe + (int)Comp5.Load32bitU(ws, 35504, 4);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aqd, entry, ws, 40520, (int)length) != 0)
                {
                    break;
                }
                ulong position = 0;
                for (int i = 0; i < width; i++)
                {
                    position = (position << 8) + _MF_LCDATA.aqd[entry + (int)(length + counter) + i];
                }
                if (position == record)
                {
                    Buffer.BlockCopy(_MF_LCDATA.aqd, entry + (int)length, ws, 40520 + (int)length, (int)counter);
                    found = true;
                    break;
                }
                _MF_PERFORM_802794_302(ref _MF_LCDATA);
                if (ws[35296] == 0)
                {
                    _MF_PERFORM_802794_304(ref _MF_LCDATA);
                }
            }
            ux = Comp5.Load32bitU(ws, 40216, 4);
            ws[35296] = (byte)(found ? 0 : 1);
        }
    }
}
