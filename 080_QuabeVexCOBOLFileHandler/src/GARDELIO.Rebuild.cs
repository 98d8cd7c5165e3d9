using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    // Two steps that the rebuild of a file that holds its index (rbldsub) needs from the open
    // and end-of-data paths.
    public partial class GARDELIO : IObjectControl
    {
        // The index begins again, as a new file's does (78): the key table is built from the
        // FCD's key block (141 with tz 0, every key without a root) and 149 gives each key a new,
        // empty root in the key-information block (65008). The records stay where they are; the
        // old nodes are left unused. 141 reads the key block through apn, as 122 points it; 122
        // then takes the key count the keys are added under (64516, which 281 checks), as the
        // open of a new file does, so that keys the rebuild gives (-K) replace the file's own.
        [SpecialName]
        private void _MF_MFFH_NEWINDEX(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Reference keys = Reference.GetReference((long)Comp5.Load64bitU(ws, 37352, 8), 0, this);
            _MF_LCDATA.apn = keys.Bytes;
            _MF_LCDATA.apo = keys.Index;
            tz = 0;
            _MF_PERFORM_802794_141(ref _MF_LCDATA);
            uu = 0;
            _MF_PERFORM_802794_149(ref _MF_LCDATA);
            if (ws[35296] == 48)
                _MF_PERFORM_802794_122(ref _MF_LCDATA);
            // The index paragraphs answer a good step with 0 (as 82 takes it).
            if (ws[35296] == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
        }

        // A second open that writes, of a file that holds its index and whose entry another FCD
        // holds (698 with 64864 set, after 120 let it share): the entry's handle is the first
        // open's, which 978 takes read-only for an input open. It is let go (869) and the file
        // opened again with the access and deny mode 978 gave this open (41, which puts the new
        // handle in the entry, 878), so the writes of either FCD reach the file.
        [SpecialName]
        private void _MF_MFFH_SHAREDWRITE(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64820, ws, 35456, 4);
            _MF_PERFORM_802794_869(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(ws, 64820, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_802794_41(ref _MF_LCDATA);
        }
    }
}
