using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM
    {
        /// <summary>
        /// Selects USING/GIVING file number 13488 (1-based; the USING files come first, then the
        /// GIVING files, as the loops over 5272 and 5273 count) for the per-file steps: acw/acx is
        /// pointed at its FCD, taken from the list of FCD pointers whose address is kept at 5216,
        /// and _MF_PERFORM_346_89 reads its attributes (yu, the longest record, and the rest), as
        /// every other place that points acw at a file does.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_72(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            Reference list = Reference.GetReference((long)Comp5.Load64bitU(storage, 5216, 8), 0, this);
            _MF_LCDATA.solbenor = list.Bytes;
            _MF_LCDATA.acv = list.Index;
            Reference fcd = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.solbenor, _MF_LCDATA.acv + ((int)Comp5.Load32bitU(storage, 13488, 4) - 1) * 8, 8), 0, this);
            _MF_LCDATA.acw = fcd.Bytes;
            _MF_LCDATA.acx = fcd.Index;
            _MF_PERFORM_346_89(ref _MF_LCDATA);
        }

        /// <summary>
        /// Loads key component #692 of the current key into 41008 (offset 41008, length 41012,
        /// type 41021, error flag 41022...). _MF_PERFORM_346_36 appended each component's 18-byte
        /// entry at slot zt of the table at 41032, and saved the slot before the key's first
        /// component at 5364, so component n of the key is slot 5364 + n.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_119(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            int slot = (int)(Comp5.Load32bitU(storage, 5364, 4) + Comp5.Load32bitU(storage, 692, 4));
            Buffer.BlockCopy(storage, 41032 + (slot - 1) * 18, storage, 41008, 18);
        }
        /// <summary>
        /// RELEASE, the handler of the first operation code that 346_278 tests (literal 272): in
        /// the input phase (mode 1046 = 1) of this sort (handle 1040 = 5264), or when 346_16 lets
        /// the call go on, the record in the sort FCD's record area (5200) is released through
        /// 346_50, the step the USING-file loop of 346_19 runs for each record it reads. The
        /// length is the fixed one at 5248, or for variable records (5275) the FCD's current
        /// length: four bytes at 88 in the long FCD (byte 4 = 1), two at 55 in the short one, the
        /// fields the RETURN path writes back (EXTSM.StatusAndAbend, EXTSM.cbl). True ends the call.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            if ((storage[1046] == 1 && Comp5.Load32bitU(storage, 1040, 4) == Comp5.Load32bitU(storage, 5264, 4)) || !_MF_PERFORM_346_16(ref _MF_LCDATA))
            {
                Reference record = Reference.GetReference((long)Comp5.Load64bitU(storage, 5200, 8), 0, this);
                _MF_LCDATA.adc = record.Bytes;
                _MF_LCDATA.ade = record.Index;
                if (storage[5275] == 0)
                    Buffer.BlockCopy(storage, 5248, storage, 13800, 4);
                else if (_MF_LCDATA.acm[_MF_LCDATA.acn + 4] == 1)
                    Comp5.Store32bit((((_MF_LCDATA.acm[_MF_LCDATA.acn + 88] << 8) + _MF_LCDATA.acm[_MF_LCDATA.acn + 89] << 8) + _MF_LCDATA.acm[_MF_LCDATA.acn + 90] << 8) + _MF_LCDATA.acm[_MF_LCDATA.acn + 91], storage, 13800);
                else
                    Comp5.Store32bit((_MF_LCDATA.acm[_MF_LCDATA.acn + 55] << 8) + _MF_LCDATA.acm[_MF_LCDATA.acn + 56], storage, 13800);
                if (zs <= 1)
                    return _MF_PERFORM_346_50(ref _MF_LCDATA);
                // A sort of several entries (zs, one per key group of the key block, 346_18)
                // takes the record into the tree of each: the entry's state and block are loaded
                // (346_55, 56), its tree addressed, and both kept again (346_44, 45).
                for (zq = 0, zp = 0; zq < zs; zq++, zp += 98)
                {
                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                    _MF_PERFORM_346_56(ref _MF_LCDATA);
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                    if (_MF_PERFORM_346_50(ref _MF_LCDATA))
                        return true;
                    _MF_PERFORM_346_44(ref _MF_LCDATA);
                    _MF_PERFORM_346_45(ref _MF_LCDATA);
                }
                return false;
            }
            return true;
        }
    }
}
