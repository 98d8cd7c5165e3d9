using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM
    {
        /// <summary>
        /// Entry of the run-length packer (nested program 2) that the sort calls for its work
        /// records: mode 0 packs source into target, mode 1 unpacks (_MF_PERFORM_386575_1). On
        /// return targetLength holds the full result length; the result is 1 when it did not fit.
        /// </summary>
        [Callable]
        public int abn(Reference source, ref ushort sourceLength, Reference target, ref ushort targetLength, ref byte mode)
        {
            _MF_LCTYPE_2 _MF_LCDATA = default(_MF_LCTYPE_2);
            _MF_LCDATA.ahb = source.Bytes;
            _MF_LCDATA.ahc = source.Index;
            _MF_LCDATA.ahd = target.Bytes;
            _MF_LCDATA.ahe = target.Index;
            abb = sourceLength;
            abc = targetLength;
            abd = 0u;
            if (abb != 0u)
            {
                if (mode == 1)
                    _MF_PERFORM_386575_1(ref _MF_LCDATA);
                else
                    _MF_PERFORM_386575_2(ref _MF_LCDATA);
            }
            targetLength = (ushort)abd;
            return abd > abc ? 1 : 0;
        }

        /// <summary>
        /// Packs: a run of 2 or more spaces, NULs or '0's, or of 3 or more of any other byte, is one
        /// code (kind 128/160/192/224 plus the length, as _MF_PERFORM_386575_1 reads it); the bytes
        /// between runs go out as literal groups through _MF_PERFORM_386575_3.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_386575_2(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            abe = 0u;
            abf = 0u;
            while (abe < abb)
            {
                abl = _MF_LCDATA.ahb[_MF_LCDATA.ahc + (int)abe];
                abh = abe + 1u;
                while (abh < abb && abh - abe < 1053u && _MF_LCDATA.ahb[_MF_LCDATA.ahc + (int)abh] == abl)
                    abh++;
                abg = abh - abe;
                if (abl == 32)
                    abk = 128;
                else if (abl == 0)
                    abk = 160;
                else if (abl == 48)
                    abk = 192;
                else
                    abk = 224;
                if (abg < 2u || (abk == 224 && abg < 3u))
                {
                    abe++;
                    continue;
                }
                if (abf != abe)
                    _MF_PERFORM_386575_3(ref _MF_LCDATA);
                if (abg <= 29u)
                {
                    _MF_PERFORM_386575_4((byte)(abk + abg - 2u), ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_386575_4((byte)(abk + 28u + (abg - 30u) / 256u), ref _MF_LCDATA);
                    _MF_PERFORM_386575_4((byte)((abg - 30u) % 256u), ref _MF_LCDATA);
                }
                if (abk == 224)
                    _MF_PERFORM_386575_4(abl, ref _MF_LCDATA);
                abe = abh;
                abf = abe;
            }
            if (abf != abe)
                _MF_PERFORM_386575_3(ref _MF_LCDATA);
        }

        /// <summary>
        /// Puts one code byte out while the output has room; abd counts it either way.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_386575_4(byte code, ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            if (abd < abc)
                _MF_LCDATA.ahd[_MF_LCDATA.ahe + (int)abd] = code;
            abd++;
        }
    }
}
