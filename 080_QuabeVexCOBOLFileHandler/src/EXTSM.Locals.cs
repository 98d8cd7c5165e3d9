/*
 * Declares the per-call local data of the EXTSM entry points and of the run-length packer. Each
 * buffer field pairs with the int after it as its offset, so a linkage item or a memory block is
 * reached as buffer plus offset.
 */
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Per-call local data of the EXTSM entry points: the local block, and each linkage item
        /// as a buffer with its offset (null and 0 when the entry does not receive it).
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] ack;
            public int acl;
            /// <summary>
            /// The request's sort FCD. 346_3 stores its address at 1040, and 346_14 copies the
            /// status back into it only when it is not null.
            /// </summary>
            public byte[] acm;
            public int acn;
            public byte[] aco;
            public int acp;
            public byte[] acq;
            public int acr;
            public byte[] acs;
            public int act;
            public byte[] solbenor;
            public int acv;
            /// <summary>
            /// The FCD of the current USING/GIVING file, which 346_202 passes to EXTFH as a
            /// 216-byte area.
            /// </summary>
            public byte[] acw;
            public int acx;
            /// <summary>
            /// The tree block whose address is at 5344. 346_3 points it there again whenever 5344
            /// is not zero, because the locals start null on every entry.
            /// </summary>
            public byte[] acy;
            public int acz;
            /// <summary>
            /// The merge block taken from the address at 5352.
            /// </summary>
            public byte[] ada;
            public int adb;
            /// <summary>
            /// The sort's record area, from the address at 5200.
            /// </summary>
            public byte[] adc;
            public int ade;
            public byte[] adf;
            public int adg;
            public byte[] adh;
            public int adi;
            public byte[] adj;
            public int adk;
            public byte[] adl;
            public int adm;
            public byte[] adn;
            public int ado;
            public byte[] adp;
            public int adq;
            public byte[] adr;
            public int ads;
            public byte[] adt;
            public int adu;
            public byte[] adv;
            public int adw;
            public byte[] adx;
            public int ady;
            public byte[] adz;
            public int aea;
            public byte[] aeb;
            public int aec;
            public byte[] aed;
            public int aee;
            public byte[] aef;
            public int aeg;
            public byte[] aeh;
            public int aei;
            public byte[] aej;
            public int aek;
            public byte[] ael;
            public int aem;
            public byte[] aen;
            public int aeo;
            public byte[] aep;
            public int aeq;
            public byte[] aer;
            public int aes;
            public byte[] aet;
            public int aeu;
            public byte[] aev;
            public int aew;
            public byte[] aex;
            public int aey;
            public byte[] _MF_LINK_jseb;
            public int _MF_LNKO_jseb;
            public byte[] aez;
            public int afa;
            /// <summary>
            /// INITDAT zeroes the first 1336 bytes of this block on each entry; 346_267 builds its
            /// trace record at 1288.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            /// <summary>
            /// 346_14 sets this to aay before it ends the call.
            /// </summary>
            public int _MF_RETTEMP;
            public uint aff;
            /// <summary>
            /// Holds the result of the last CBL_CTF_TRACE call of 346_267.
            /// </summary>
            public uint afb;
            public string afd;
            public string afe;
        }

        /// <summary>
        /// Local data of the run-length packer: the input and the output buffer with their offsets.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_2
        {
            /// <summary>
            /// The source bytes of abn and their offset. The target below is written only while abd
            /// is under abc.
            /// </summary>
            public byte[] ahb;
            public int ahc;
            public byte[] ahd;
            public int ahe;
        }
    }
}
