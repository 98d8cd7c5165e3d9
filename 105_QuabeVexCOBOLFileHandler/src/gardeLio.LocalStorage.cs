/*
 * Holds four private structs, a set of byte tests, the cancel routine and the constructor of the
 * gardeLio partial class. The structs group fields that mostly come in byte-array/int pairs, the
 * same shape the tests take as a buffer and an offset. Each test reads one byte at a fixed
 * distance past the offset and checks it for exact equality with a constant. The constructor
 * zeroes four first-time flags and allocates a 66264-byte block in _MF_WSBLOCK. _MF_CANCEL acts
 * only while _MF_FIRST_TIME_1 is nonzero, running _MF_CANCEL2 and then _MF_CANCEL3 before clearing
 * that flag.
 */
namespace QuabeVex.COBOL.FileHandler {
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.InteropServices;
    using QuabeVex.COBOL.Info;
    using System.Runtime.InteropServices;

    using System.Runtime.CompilerServices;

    using QuabeVex.COBOL.FHRedir;
    
    public partial class gardeLio : IObjectControl {
        /// <summary>
        /// LayoutKind.Auto lets the runtime reorder these fields, so the struct has no fixed memory
        /// layout and cannot be handed to native code or overlaid on a byte block; each field must
        /// be reached by name. The byte arrays are references, so copying the struct copies the
        /// references and not the bytes they point to.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public byte[] ahg;
            public int ahh;
            public uint ahi;
            public byte[] ahj;
            public int ahk;
            public byte[] ahl;
            public int ahm;
            public uint ahn;
            public byte[] aho;
            public int ahp;
            public byte ahq;
            public byte[] ahr;
            public int ahs;
            public byte[] aht;
            public int ahu;
            public byte[] ahv;
            public int ahw;
            public byte[] ahx;
            public int ahy;
            public byte[] ahz;
            public int aia;
            public byte[] aib;
            public int aic;
            public byte[] aid;
            public int aie;
            public byte[] aif;
            public int aig;
            public byte[] aih;
            public int aii;
            public uint aij;
            public uint aik;
            public byte[] ail;
            public int aim;
            public byte[] ain;
            public int aio;
            public byte[] aip;
            public int aiq;
            public byte[] air;
            public int ais;
            public byte[] ait;
            public int aiu;
            public byte[] aiv;
            public int aiw;
            public byte[] aix;
            public int aiy;
            public byte[] aiz;
            public int aja;
            public byte[] ajb;
            public int ajc;
            public short ajd;
            public uint aje;
            public short ajf;
            public byte[] ajg;
            public int ajh;
            public byte[] aji;
            public int ajj;
            public byte[] ajk;
            public int ajl;
            public byte ajm;
            public byte[] ajn;
            public int ajo;
            public byte[] ajp;
            public int ajq;
            public byte[] ajr;
            public int ajs;
            public byte[] ajt;
            public int aju;
            public byte[] ajv;
            public int ajw;
            public uint ajx;
            public byte[] ajy;
            public int ajz;
            public byte[] aka;
            public int akb;
            public byte[] _MF_LINK_jseb;
            public int _MF_LNKO_jseb;
            public byte[] akc;
            public int akd;
            public byte[] ake;
            public int akf;
            public byte[] akg;
            public int akh;
            /// <summary>
            /// inodd is the one field of type INOUTDD in these four structs; every other field is a
            /// byte array or a whole number.
            /// </summary>
            public INOUTDD inodd;
            public byte[] aki;
            public int akj;
            public int akk;
            public int akl;
            public int akm;
            public int akn;
            public int ako;
            public int akp;
            public int akq;
            public uint akr;
            public uint aks;
            public uint akt;
            public uint aku;
            public uint akv;
            public uint akw;
            public uint akx;
            public uint aky;
            public uint akz;
            public uint ala;
            public uint alb;
            public uint alc;
            public uint ald;
            public uint ale;
            public uint alf;
            public uint alg;
            public uint alh;
            public uint ali;
            public ushort alj;
            public ushort alk;
            public ushort all;
            public byte alm;
            public byte aln;
            public byte alo;
            public byte alp;
            public byte alq;
            public byte alr;
            public byte als;
            public short alt;
            public uint alu;
            public short alv;
            public byte alw;
            public uint alx;
            public uint aly;
            public byte alz;
            public uint ama;
            public byte amb;
            public uint amc;
            public uint amd;
            public uint ame;
            public uint amf;
            public ushort amg;
            public ushort amh;
            public ushort ami;
            public ushort amj;
            public byte amk;
            public byte aml;
            public byte amm;
            public uint amn;
            /// <summary>
            /// _MF_LCBLOCK and _MF_RETTEMP close the struct as one more array/int pair; the struct
            /// has no initializers, so in a default value the array is null and the int is zero.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            public int _MF_RETTEMP;
        }
        
        /// <summary>
        /// Mostly byte-array/int pairs plus a few unsigned scalars, among them ann, ano and anp,
        /// the only 64-bit fields in the four structs.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_2 {
            public byte[] ams;
            public int amt;
            public byte[] amu;
            public int amv;
            public uint amw;
            public byte[] amx;
            public int amy;
            public byte[] amz;
            public int ana;
            public byte[] anb;
            public int anc;
            public byte ane;
            public byte[] anf;
            public int ang;
            public byte[] anh;
            public int ani;
            public uint anj;
            public byte[] ank;
            public int anl;
            public uint anm;
            public ulong ann;
            public ulong ano;
            public ulong anp;
            public byte[] anq;
            public int anr;
            public byte[] ans;
            public int ant;
            public byte[] anu;
            public int anv;
            public byte[] anw;
            public int anx;
            public byte[] any;
            public int anz;
            public byte[] aoa;
            public int aob;
            public byte[] aoc;
            public int aod;
            public byte[] aoe;
            public int aof;
            public byte[] aog;
            public int aoh;
            public byte[] aoi;
            public int aoj;
            public byte[] aok;
            public int aol;
            public byte[] aom;
            public int aon;
            public byte[] aoo;
            public int aop;
            public uint aoq;
            public byte[] aor;
            public int aos;
            public byte[] aot;
            public int aou;
            public byte[] aov;
            public int aow;
        }
        
        /// <summary>
        /// Made only of byte-array/int pairs, thirty-eight in all, with _MF_LINK_filebuffer and
        /// _MF_LNKO_filebuffer as one of them.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_3 {
            public byte[] aox;
            public int aoy;
            public byte[] aoz;
            public int apa;
            public byte[] apb;
            public int apc;
            public byte[] apd;
            public int ape;
            public byte[] apf;
            public int apg;
            public byte[] aph;
            public int api;
            public byte[] apj;
            public int apk;
            public byte[] apl;
            public int apm;
            public byte[] apn;
            public int apo;
            public byte[] app;
            public int apq;
            public byte[] apr;
            public int aps;
            public byte[] apt;
            public int apu;
            public byte[] apv;
            public int apw;
            public byte[] apx;
            public int apy;
            public byte[] apz;
            public int aqa;
            public byte[] aqb;
            public int aqc;
            public byte[] aqd;
            public int aqe;
            public byte[] aqf;
            public int aqg;
            public byte[] aqh;
            public int aqi;
            public byte[] aqj;
            public int aqk;
            public byte[] aql;
            public int aqm;
            public byte[] aqn;
            public int aqo;
            public byte[] aqp;
            public int aqq;
            public byte[] aqr;
            public int aqs;
            public byte[] aqt;
            public int aqu;
            public byte[] aqv;
            public int aqw;
            public byte[] aqx;
            public int aqy;
            public byte[] aqz;
            public int ara;
            public byte[] arb;
            public int arc;
            public byte[] ard;
            public int are;
            public byte[] arf;
            public int arg;
            public byte[] arh;
            public int ari;
            public byte[] arj;
            public int ark;
            public byte[] _MF_LINK_filebuffer;
            public int _MF_LNKO_filebuffer;
            public byte[] arl;
            public int arm;
            public byte[] arn;
            public int aro;
            public byte[] arp;
            public int arq;
            public byte[] arr;
            public int ars;
        }
        
        /// <summary>
        /// Smallest of the four structs: one byte, two uint values and two array/int pairs.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_4 {
            public byte arz;
            public uint asa;
            public uint asb;
            public byte[] asc;
            public int asd;
            public byte[] ase;
            public int asf;
        }
        
        /// <summary>
        /// xr checks the byte at offset+83 for equality with 8, not for a set bit: a byte of 8
        /// gives true, while 9 or 0 gives false. If offset+83 lies past the array end, the indexer
        /// throws IndexOutOfRangeException, and a null array throws NullReferenceException.
        /// </summary>
        [SpecialNameAttribute()]
        bool xr(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 83)]==8);
        }
        
        /// <summary>
        /// xs, xt, xu and xv all read the same byte at offset+90 and compare it with different
        /// constants, so at most one of them is true for a given byte. A byte of 64 makes only xs
        /// true, while 96 makes all four false because none of the equality checks matches.
        /// </summary>
        [SpecialNameAttribute()]
        bool xs(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 90)]==64);
        }
        
        [SpecialNameAttribute()]
        bool xt(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 90)]==32);
        }
        
        [SpecialNameAttribute()]
        bool xu(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 90)]==16);
        }
        
        [SpecialNameAttribute()]
        bool xv(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 90)]==4);
        }
        
        /// <summary>
        /// xw checks the byte at offset+143 for exactly 77; it is the only test here that reads
        /// that position.
        /// </summary>
        [SpecialNameAttribute()]
        bool xw(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 143)]==77);
        }
        
        /// <summary>
        /// yi and yj share the byte at offset+168, testing for 69 and 65. Since both use equality
        /// they are never true together, and a byte such as 0 leaves both false.
        /// </summary>
        [SpecialNameAttribute()]
        bool yi(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 168)]==69);
        }
        
        [SpecialNameAttribute()]
        bool yj(byte[] _MF_ADDR, int _MF_ADDO) {
            return (_MF_ADDR[(_MF_ADDO + 168)]==65);
        }
        
        /// <summary>
        /// The body runs only while _MF_FIRST_TIME_1 is nonzero, so a second call in a row does
        /// nothing. _MF_CANCEL2 runs before _MF_CANCEL3, and the flag is cleared only after both
        /// return. An exception from either leaves the flag set, so a later call runs both again.
        /// </summary>
        public void _MF_CANCEL() {
            if ((_MF_FIRST_TIME_1 != 0)) {
                this._MF_CANCEL2();
                this._MF_CANCEL3();
                _MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// All four first-time flags start at zero, so _MF_CANCEL does nothing while
        /// _MF_FIRST_TIME_1 keeps that value. Each instance gets its own new 66264-byte array,
        /// zero-filled as every new C# array is, so separate instances never share that storage.
        /// </summary>
        public gardeLio() {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            _MF_FIRST_TIME_3 = 0;
            _MF_FIRST_TIME_4 = 0;
            _MF_WSBLOCK = new byte[66264];
        }
    }
    
}
