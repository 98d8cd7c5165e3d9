using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO
    {
        /// <summary>
        /// The data set the job-step manager has just given (allocate, request 5, or the next one
        /// of a concatenation, request 9) becomes the file to open: its name, which the block
        /// addresses at +40 (the field 346_178 points at 968 when it hands a name over, ended by a
        /// space), goes to 968 with its length in alb, and the name status at 14048 is "00". The
        /// callers then check the file at 968 (FS_CHECK_FILE_EXIST) or open it (346_190).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_176(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            long address = (long)Comp5.Load64bitU(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 40, 8);
            if (address != 0 && !Reference.ComparePointerToAddress(address, _MF_LCDATA._MF_LCBLOCK, 968, 0, this))
            {
                Reference name = Reference.GetReference(address, 0, this);
                int room = System.Math.Min(260, name.Bytes.Length - name.Index);
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 968, (byte)32, 260);
                System.Buffer.BlockCopy(name.Bytes, name.Index, _MF_LCDATA._MF_LCBLOCK, 968, room);
            }
            _MF_LCDATA.alb = 0;
            while (_MF_LCDATA.alb < 260 && _MF_LCDATA._MF_LCBLOCK[968 + (int)_MF_LCDATA.alb] != 32 && _MF_LCDATA._MF_LCBLOCK[968 + (int)_MF_LCDATA.alb] != 0)
            {
                _MF_LCDATA.alb++;
            }
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 968 + (int)_MF_LCDATA.alb, (byte)32, 260 - (int)_MF_LCDATA.alb);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
        }

        /// <summary>
        /// Log switch, after the descriptors were swapped and before 69 writes the live lock
        /// entries (those whose first 4 bytes are not zero, the ones 69 writes) into the new log:
        /// 17892 becomes the number of entries of the old log that are not carried over, so that
        /// the entry count at 17888, less 17892, counts what the new log holds.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_68(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Reference table = Reference.GetReference((long)Comp5.Load64bitU(ws, 18168, 8), 0, this);
            _MF_LCDATA.any = table.Bytes;
            _MF_LCDATA.anz = table.Index;
            uint live = 0;
            for (uint entry = 1; entry <= Comp5.Load32bitU(ws, 17784, 4); entry++)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + (int)(entry - 1) * 24, _MF_LITBLOCK, 0, 4) != 0)
                {
                    live++;
                }
            }
            uint count = Comp5.Load32bitU(ws, 17888, 4);
            Comp5.Store32bit((int)(count > live ? count - live : 0), ws, 17892);
        }
    }
}
