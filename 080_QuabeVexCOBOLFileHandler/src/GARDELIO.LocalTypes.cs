/*
 * Declares four private data-only structs nested in GARDELIO, so only code inside the class, in
 * any of its partial parts, can create or read them. None of them has methods or constructors. A
 * fresh instance therefore starts with every byte array null and every number zero until other
 * code in the class fills it. In all four structs, every byte array field is immediately followed
 * by an int field, and the other fields are plain numeric values.
 */
using System.Runtime.InteropServices;

#region Program Control Parameters
using QuabeVex.COBOL.Program;
#endregion
#pragma warning disable IDE1006, RCS1256, CA1806, CA1812

namespace QuabeVex.COBOL.FileHandler;

public partial class GARDELIO : IObjectControl
{
    /// <summary>
    /// LayoutKind.Auto lets the runtime pick field order and padding. Reordering or inserting
    /// declarations here does not change any fixed memory layout. The struct also cannot be
    /// marshaled to unmanaged code, so it must stay a managed-only record.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        /// <summary>
        /// Arrays are reference types. Copying this struct by value copies the reference, so both
        /// copies then read and write the same bytes. Replacing the array in one copy does not
        /// affect the other.
        /// </summary>
        public byte[] ahm;
        public int ahn;
        public uint aho;
        public byte[] ahp;
        public int ahq;
        public byte[] ahr;
        public int ahs;
        public uint aht;
        public byte[] ahu;
        public int ahv;
        public byte ahw;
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
        public byte[] aij;
        public int aik;
        public byte[] ail;
        public int aim;
        public byte[] ain;
        public int aio;
        public uint aip;
        public uint aiq;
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
        public byte[] ajd;
        public int aje;
        public byte[] ajf;
        public int ajg;
        public byte[] ajh;
        public int aji;
        public short ajj;
        public uint ajk;
        public short ajl;
        public byte[] ajm;
        public int ajn;
        public byte[] ajo;
        public int ajp;
        public byte[] ajq;
        public int ajr;
        public byte ajs;
        public byte[] ajt;
        public int aju;
        public byte[] ajv;
        public int ajw;
        public byte[] ajx;
        public int ajy;
        public byte[] ajz;
        public int aka;
        public byte[] akb;
        public int akc;
        public uint akd;
        public byte[] ake;
        public int akf;
        public byte[] akg;
        public int akh;
        
        /// <summary>
        /// This pair follows the same _MF_LINK_ / _MF_LNKO_ naming as _MF_LINK_FILEBUFFER and
        /// _MF_LNKO_FILEBUFFER in _MF_LCTYPE_3. Like every array here, it is null until code in the
        /// class assigns it.
        /// </summary>
        public byte[] _MF_LINK_JSEB;
        public int _MF_LNKO_JSEB;
        public byte[] aki;
        public int akj;
        public byte[] akk;
        public int akl;
        public byte[] akm;
        public int akn;
        /// <summary>
        /// INODD is the only field in these structs whose type is neither a primitive nor a byte
        /// array. Its starting state is whatever that type's default is.
        /// </summary>
        public INOUTDD INODD;
        public byte[] ako;
        /// <summary>
        /// Apart from the _MF_LCBLOCK/_MF_RETTEMP pair at the end, the fields from here on are
        /// standalone integers of various widths with no array beside them.
        /// </summary>
        public int akp;
        public int akq;
        public int akr;
        public int aks;
        public int akt;
        public int aku;
        public int akv;
        public int akw;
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
        public uint alj;
        public uint alk;
        public uint all;
        public uint alm;
        public uint aln;
        public uint alo;
        public ushort alp;
        public ushort alq;
        public ushort alr;
        public byte als;
        public byte alt;
        public byte alu;
        public byte alv;
        public byte alw;
        public byte alx;
        public byte aly;
        public short alz;
        public uint ama;
        public short amb;
        public byte amc;
        public uint amd;
        public uint ame;
        public byte amf;
        public uint amg;
        public byte amh;
        public uint ami;
        public uint amj;
        public uint amk;
        public uint aml;
        public ushort amm;
        public ushort amn;
        public ushort amo;
        public ushort amp;
        public byte amq;
        public byte amr;
        public byte ams;
        public uint amt;
        public byte[] _MF_LCBLOCK;
        /// <summary>
        /// _MF_RETTEMP closes the struct and, like the other ints, is zero in a default instance.
        /// </summary>
        public int _MF_RETTEMP;
    };

    /// <summary>
    /// This struct also uses automatic layout. It holds mostly byte array/int pairs, mixed with a
    /// few single byte, uint and ulong values.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_2
    {
        public byte[] amy;
        public int amz;
        public byte[] ana;
        public int anb;
        public uint anc;
        public byte[] ane;
        public int anf;
        public byte[] ang;
        public int anh;
        public byte[] ani;
        public int anj;
        public byte ank;
        public byte[] anl;
        public int anm;
        public byte[] ann;
        public int ano;
        public uint anp;
        public byte[] anq;
        public int anr;
        public uint ans;
        /// <summary>
        /// ant, anu and anv are the only 64-bit fields in the four structs. Values copied into or
        /// out of them from narrower fields widen or truncate by the usual C# conversion rules.
        /// </summary>
        public ulong ant;
        public ulong anu;
        public ulong anv;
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
        public byte[] aoq;
        public int aor;
        public byte[] aos;
        public int aot;
        public byte[] aou;
        public int aov;
        public uint aow;
        public byte[] aox;
        public int aoy;
        public byte[] aoz;
        public int apa;
        public byte[] apb;
        public int apc;
    };

    /// <summary>
    /// Made up only of byte array/int pairs, with no standalone scalar fields. A new field added
    /// with this shape keeps the struct uniform.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_3
    {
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
        public byte[] arl;
        public int arm;
        public byte[] arn;
        public int aro;
        public byte[] arp;
        public int arq;

        /// <summary>
        /// The FILEBUFFER pair sits between the other pairs. Because layout is automatic, its
        /// position in the list carries no meaning for memory placement.
        /// </summary>
        public byte[] _MF_LINK_FILEBUFFER;
        public int _MF_LNKO_FILEBUFFER;
        public byte[] arr;
        public int ars;
        public byte[] art;
        public int aru;
        public byte[] arv;
        public int arw;
        public byte[] arx;
        public int ary;
    };

    /// <summary>
    /// The smallest of the four: one byte and two uints, followed by two byte array/int pairs. A
    /// default instance has both arrays null and all four numbers zero.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_4
    {
        /// <summary>
        /// asf, asg and ash are the only scalar fields not paired with an array in this struct.
        /// </summary>
        public byte asf;
        public uint asg;
        public uint ash;
        public byte[] asi;
        public int asj;
        public byte[] ask;
        public int asl;
    };

}
