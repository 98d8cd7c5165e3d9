/*
 * Maps bytes from a shared working block, _MF_WSBLOCK, onto bit flags and values of an
 * _MF_LCTYPE_1 record passed by reference, and keeps a few status bytes in that block.
 * _MF_PERFORM_423_64 reads settings bytes at offsets from 963 to 1020, plus 928, in a fixed order.
 * It copies some of them directly and routes flag values through _MF_PERFORM_423_91 to
 * _MF_PERFORM_423_95. Those helpers take their inputs from two shared slots rather than
 * parameters: the bit to change in _MF_LCBLOCK[27] and the requested value in aov, which callers
 * set just before each call. In most steps 0 clears a bit and 1 sets it, while 255 either leaves
 * the target alone or falls back to a byte from _MF_LCBLOCK. The remaining methods each adjust one
 * value, such as the code at _MF_WSBLOCK[993], the flag at [3608], or aqo, which is chosen by
 * comparing record bytes with _MF_LITBLOCK.
 */
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Memory;
using QuabeVex.COBOL.Runtime;

[Settings(16387, 6404, 0)]
[Callable]
public partial class GARDELIO : IObjectControl
{
private byte lr;
private byte ls;
private byte lt;
private byte lu;
private byte lv;
private byte lw;
private uint lx;
private byte ly;
private byte lz;
private byte[] ma;
private int mb;
private byte[] mc;
private int md;
private uint me;
private uint mf;
private uint mg;
private uint mh;
private uint mi;
private byte mj;
private byte mk;
private uint ml;
private byte mm;
private ushort mn;
private uint mo;
private uint mp;
private uint mq;
private byte mr;
private byte ms;
private byte mt;
private byte mu;
private byte @I_00022B4C;
private uint mv;
private uint mw;
private uint mx;
private uint my;
private uint mz;
private uint na;
private uint nb;
private ulong nc;
private ulong nd;
private ulong ne;
private uint nf;
private uint ng;
private uint nh;
private uint ni;
private uint nj;
private uint nk;
private uint nl;
private uint nm;
private uint nn;
private uint no;
private uint np;
private uint nq;
private uint nr;
private uint _MF_FILLER_0006B657 = 0;
private uint _MF_FILLER_0006B75B = 0;
private uint ns;
private uint nt;
private int nu;
private uint nv;
private uint nw;
private ulong nx;
private uint ny;
private uint nz;
private byte oa;
private byte ob;
private byte oc;
private byte od;
private byte oe;
private byte of;
private byte og;
private uint oh;
private uint oi;
private uint oj;
private uint ok;
private uint ol;
private uint om;
private byte[] oo;
private int op;
private byte[] oq;
private int os;
private byte[] ot;
private int ou;
private byte[] ov;
private int ow;
private byte[] ox;
private int oy;
private byte[][] oz;
private int[] pa;
private uint pb;
private byte[][] pc;
private int[] pd;
private uint pe;
private byte[] pf;
private int pg;
private uint ph;
private byte pi;
private byte pj;
private byte pk;
private byte pl;
private uint pm;
private ulong pn;
private ulong po;
private ulong pp;
private uint pq;
private uint pr;
private uint ps;
private uint pt;
private uint pu;
private uint pv;
private uint pw;
private byte px;
private uint py;
private ushort pz;
private byte qa;
private uint qb;
private uint qc;
private uint qd;
private byte qe;
private byte qf;
private ulong qg;
private ulong qh;
private byte qi;
private uint qj;
private uint qk;
private byte ql;
private uint qm;
private uint qn;
private byte qo;
private byte qp;
private byte qq;
private byte qr;
private ulong qs;
private ulong qt;
private ulong qu;
private ulong qv;
private ulong qw;
private ulong qx;
private ulong qy;
private ulong qz;
private ulong ra;
private uint rb;
private uint rc;
private uint rd;
private uint re;
private uint rf;
private uint rg;
private uint rh;
private uint ri;
private uint rj;
private uint rk;
private uint rl;
private uint rm;
private uint rn;
private uint ro;
private uint rp;
private uint rq;
private uint rr;
private uint rs;
private uint rt;
private uint ru;
private uint rv;
private uint rw;
private uint rx;
private uint ry;
private uint rz;
private uint sa;
private byte sb;
private uint sc;
private uint sd;
private uint se;
private uint sf;
private uint sg;
private uint sh;
private uint si;
private uint sj;
private uint sk;
private uint sl;
private uint sm;
private uint sn;
private uint so;
private uint sp;
private uint sq;
private uint sr;
private uint ss;
private uint st;
private uint su;
private uint sv;
private uint sw;
private uint sx;
private byte sy;
private byte sz;
private byte ta;
private byte tb;
private byte tc;
private byte td;
private byte te;
private byte tf;
private byte tg;
private ulong th;
private uint ti;
private uint tj;
private ushort tk;
private ushort tl;
private byte tm;
private uint tn;
private uint to;
private ulong tp;
private uint tq;
private uint tr;
private ulong ts;
private ulong tt;
private uint tu;
private uint tv;
private byte tw;
private byte tx;
private byte ty;
private byte tz;
private byte ua;
private byte ub;
private byte uc;
private byte ud;
private byte ue;
private uint uf;
private uint ug;
private uint uh;
private ulong ui;
private uint uj;
private uint uk;
private uint ul;
private uint um;
private ushort un;
private byte uo;
private byte up;
private byte uq;
private byte ur;
private byte us;
private byte ut;
private byte uu;
private byte uv;
private byte uw;
private byte ux;
private byte uy;
private byte uz;
private byte va;
private byte vb;
private byte vc;
private ushort vd;
private uint ve;
private uint vf;
private uint vg;
private byte vh;
private byte vi;
private byte vj;
private byte vk;
private byte vl;
private byte vm;
private byte vn;
private byte vo;
private byte vp;
private byte vq;
private byte vr;
private byte vs;
private byte vt;
private byte vu;
private byte vv;
private byte vw;
private byte vx;
private ulong vy;
private ulong vz;
private ulong wa;
private uint wb;
private uint wc;
private uint wd;
private uint we;
private uint wf;
private uint wg;
private uint wh;
private uint wi;
private uint wj;
private ushort wk;
private ushort wl;
private byte wm;
private byte wn;
private byte wo;
private byte wp;
private byte wq;
private byte wr;
private byte ws;
private byte wt;
private byte wu;
private byte wv;
private byte ww;
private byte wx;
private byte wy;
private byte wz;
private byte xa;
private byte xb;
private byte xc;
private byte xd;
private uint xe;
private uint xf;
private uint xg;
private ulong xh;
private uint xi;
private uint xj;
private uint xk;
private byte xl;
private uint xm;
private uint xn;
private uint xo;
private uint xp;
private byte xq;
private ulong xr;
private ulong xs;
private ulong xt;
private ulong xu;
private ulong xv;
private uint xw;
private uint xx;
private uint xy;
private uint xz;
private uint ya;
private uint yb;
private uint yc;
private uint yd;
private uint ye;
private uint yf;
private uint yg;
private uint yh;
private uint yi;
private uint yj;
private uint yk;
private uint yl;
private uint ym;
private byte yn;
private byte yo;
private byte yp;
private ulong yq;
private ulong yr;
private uint ys;
private uint yt;
private ulong yu;
private byte yv;
private uint yw;
private uint yx;
private uint yy;
private ulong yz;
private uint za;
private uint zb;
private byte zc;
private byte zd;
private byte ze;
private byte zf;
private uint zg;
private uint zh;
private uint zi;
private uint zj;
private uint zk;
private uint zl;
private uint zm;
private uint zn;
private byte zo;
private byte zp;
private byte zq;
private byte zr;
private byte zs;
private byte zt;
private byte zu;
private byte zv;
private ushort zw;
private ushort zx;
private ushort FTEMPFILEZ_000D7BAC = 0;
private ushort zy;
private uint HOROLITH_000D7C4A = 0;
private ObjectControl _MF_control;
private IObjectControl _MF_CIPTR_1;
private IObjectControl _MF_CIPTR_2;
private IObjectControl _MF_CIPTR_3;
private IObjectControl _MF_CIPTR_4;
private IObjectControl _MF_CIPTR_5;
private IObjectControl _MF_CIPTR_6;
private IObjectControl _MF_CIPTR_7;
private IObjectControl _MF_CIPTR_8;
private IObjectControl _MF_CIPTR_9;
private IObjectControl _MF_CIPTR_10;
private IObjectControl _MF_CIPTR_11;
private IObjectControl _MF_CIPTR_12;
private IObjectControl _MF_CIPTR_13;
private IObjectControl _MF_CIPTR_14;
private IObjectControl _MF_CIPTR_15;
private IObjectControl _MF_CIPTR_16;
private IObjectControl _MF_CIPTR_17;
private IObjectControl _MF_CIPTR_18;
private IObjectControl _MF_CIPTR_19;
private IObjectControl _MF_CIPTR_20;
private IObjectControl _MF_CIPTR_21;
private IObjectControl _MF_CIPTR_22;
private IObjectControl _MF_CIPTR_23;
private IObjectControl _MF_CIPTR_24;
private IObjectControl _MF_CIPTR_25;
private IObjectControl _MF_CIPTR_26;
private IObjectControl _MF_CIPTR_27;
private IObjectControl _MF_CIPTR_28;
private IObjectControl _MF_CIPTR_29;
private IObjectControl _MF_CIPTR_30;
private IObjectControl _MF_CIPTR_31;
private IObjectControl _MF_CIPTR_32;
private IObjectControl _MF_CIPTR_33;
private IObjectControl _MF_CIPTR_34;
private IObjectControl _MF_CIPTR_35;
private IObjectControl _MF_CIPTR_36;
private IObjectControl _MF_CIPTR_37;
private IObjectControl _MF_CIPTR_38;
private IObjectControl _MF_CIPTR_39;
private IObjectControl _MF_CIPTR_40;
private IObjectControl _MF_CIPTR_41;
private IObjectControl _MF_CIPTR_42;
private IObjectControl _MF_CIPTR_43;
private IObjectControl _MF_CIPTR_44;
private IObjectControl _MF_CIPTR_45;
private IObjectControl _MF_CIPTR_46;
private IObjectControl _MF_CIPTR_47;
private IObjectControl _MF_CIPTR_48;
private IObjectControl _MF_CIPTR_49;
private IObjectControl _MF_CIPTR_50;
private IObjectControl _MF_CIPTR_51;
private IObjectControl _MF_CIPTR_52;
private IObjectControl _MF_CIPTR_53;
private IObjectControl _MF_CIPTR_54;
private IObjectControl _MF_CIPTR_55;
private IObjectControl _MF_CIPTR_56;
private IObjectControl _MF_CIPTR_57;
private IObjectControl _MF_CIPTR_58;
private IObjectControl _MF_CIPTR_59;
private IObjectControl _MF_CIPTR_60;
private IObjectControl _MF_CIPTR_61;
private IObjectControl _MF_CIPTR_62;
private IObjectControl _MF_CIPTR_63;
private IObjectControl _MF_CIPTR_64;
private IObjectControl _MF_CIPTR_65;
private IObjectControl _MF_CIPTR_66;
private IObjectControl _MF_CIPTR_67;
private IObjectControl _MF_CIPTR_68;
private IObjectControl _MF_CIPTR_69;
private IObjectControl _MF_CIPTR_70;
private IObjectControl _MF_CIPTR_71;
private IObjectControl _MF_CIPTR_72;
private IObjectControl _MF_CIPTR_73;
private IObjectControl _MF_CIPTR_74;
private IObjectControl _MF_CIPTR_75;
private IObjectControl _MF_CIPTR_76;
private IObjectControl _MF_CIPTR_77;
private IObjectControl _MF_CIPTR_78;
private IObjectControl _MF_CIPTR_79;
private IObjectControl _MF_CIPTR_80;
private IObjectControl _MF_CIPTR_81;
private IObjectControl _MF_CIPTR_82;
private IObjectControl _MF_CIPTR_83;
private IObjectControl _MF_CIPTR_84;
private IObjectControl _MF_CIPTR_85;
private IObjectControl _MF_CIPTR_86;
private IObjectControl _MF_CIPTR_87;
private IObjectControl _MF_CIPTR_88;
private IObjectControl _MF_CIPTR_89;
private IObjectControl _MF_CIPTR_90;
private IObjectControl _MF_CIPTR_91;
private IObjectControl _MF_CIPTR_92;
private IObjectControl _MF_CIPTR_93;
private IObjectControl _MF_CIPTR_94;
private IObjectControl _MF_CIPTR_95;
private IObjectControl _MF_CIPTR_96;
private IObjectControl _MF_CIPTR_97;
private IObjectControl _MF_CIPTR_98;
private int _MF_FIRST_TIME_1;
private int _MF_FIRST_TIME_2;
private int _MF_FIRST_TIME_3;
private int _MF_FIRST_TIME_4;
private int _MF_FIRST_TIME_5;
/// <summary>
/// Byte block read and written at fixed offsets by the methods below: offsets 928 to 1031 supply
/// the settings that _MF_PERFORM_423_64 copies into the record, 993 holds the value that
/// _MF_PERFORM_423_14 rewrites, and 3608 holds the flag set by _MF_PERFORM_423_111.
/// </summary>
private byte[] _MF_WSBLOCK;
/// <summary>
/// Virtual property that only reads and writes _MF_control, so a subclass may override how the
/// control object is stored.
/// </summary>
public virtual ObjectControl _MF_CONTROL
{
get
{
return this._MF_control;
}
set
{
this._MF_control = value;
}
}
/// <summary>
/// Returns true only for a zero byte; any other value, including 255, gives false.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private static bool zz(byte @as)
{
return (@as == 0);
}
/// <summary>
/// Returns true only for 1, so a byte such as 2 or 255 fails both this test and the zero test
/// above.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private static bool aaa(byte @as)
{
return (@as == 1);
}
/// <summary>
/// Reads the byte at ani[anj] and moves it one step: 2 becomes 1 and the flag at _MF_WSBLOCK[3608]
/// stays 0, while 1 stays 1 and sets the flag. Example: starting from 2, a first call leaves 1 with
/// flag 0, and a second call sees 1 and sets the flag to 1. Any other value leaves ani untouched.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_111(ref _MF_LCTYPE_1 _MF_LCDATA)
{
// Clearing first makes the flag reflect only this call, so a 1 left by an earlier call cannot
// survive a value other than 1.
this._MF_WSBLOCK[3608] = 0;
if ((_MF_LCDATA.ani[_MF_LCDATA.anj] == 2))
{
_MF_LCDATA.ani[_MF_LCDATA.anj] = 1;
this._MF_WSBLOCK[3608] = 0;
}
else
{
if ((_MF_LCDATA.ani[_MF_LCDATA.anj] == 1))
{
this._MF_WSBLOCK[3608] = 1;
}
}
}

/// <summary>
/// Rewrites _MF_WSBLOCK[993] from the byte at [1031]: 1 maps to 17 and 2 maps to 21. When mr is 2,
/// the write is skipped if [993] already holds 18, 19 or 20. Any other [1031] value writes 255
/// unless mr is 2, in which case [993] is kept.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_14(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte @as = this._MF_WSBLOCK[1031];
if ((@as == 1))
{
if ((this.mr == 2))
{
// The two flags chain so that @do ends true only when [993] is none of 18, 19 and 20; with 18 the
// first test fails, by stays false and nothing is written. Example: [993]=5 gives by true, @do
// true, and 17 is written.
bool @do = false;
bool by = false;
if ((!(this._MF_WSBLOCK[993] == 18)))
{
by = (!(this._MF_WSBLOCK[993] == 19));
}
if (by)
{
@do = (!(this._MF_WSBLOCK[993] == 20));
}
if (@do)
{
this._MF_WSBLOCK[993] = 17;
}
}
else
{
this._MF_WSBLOCK[993] = 17;
}
}
else
{
if ((@as == 2))
{
if ((this.mr == 2))
{
// Same chained test as the branch above, writing 21 instead of 17.
bool @in = false;
bool @if = false;
if ((!(this._MF_WSBLOCK[993] == 18)))
{
@if = (!(this._MF_WSBLOCK[993] == 19));
}
if (@if)
{
@in = (!(this._MF_WSBLOCK[993] == 20));
}
if (@in)
{
this._MF_WSBLOCK[993] = 21;
}
}
else
{
this._MF_WSBLOCK[993] = 21;
}
}
else
{
if ((!(this.mr == 2)))
{
this._MF_WSBLOCK[993] = 255;
}
}
}
}

/// <summary>
/// Holds lu at 0 for the duration of the call to _MF_PERFORM_423_32 and sets it to 1 on return; if
/// that call throws, lu stays 0.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_31(ref _MF_LCTYPE_1 _MF_LCDATA)
{
this.lu = 0;
this._MF_PERFORM_423_32(ref _MF_LCDATA);
this.lu = 1;
}

/// <summary>
/// Sets three flags: ami[amj+5] to 1 when bit 2 of arg is clear, bit 1 of aqm, and bit 2 of arh
/// only when arh already has bit 128. Each step only sets bits or writes 1, so running it twice, as
/// _MF_PERFORM_423_64 may, gives the same result as running it once.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_95(ref _MF_LCTYPE_1 _MF_LCDATA)
{
if ((((_MF_LCDATA.arg & 2)
== 0)))
{
_MF_LCDATA.ami[(_MF_LCDATA.amj + 5)] = 1;
}
_MF_LCDATA.aqm = ((byte)((_MF_LCDATA.aqm | 1)));
if ((((_MF_LCDATA.arh & 128)
!= 0)))
{
_MF_LCDATA.arh = ((byte)((_MF_LCDATA.arh | 2)));
}
}

/// <summary>
/// Applies the caller's aov to bit 8 of aqq. When _MF_WSBLOCK[928] is 128 the sense is inverted
/// through _MF_PERFORM_423_93; otherwise aov goes straight to _MF_PERFORM_423_92.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_94(ref _MF_LCTYPE_1 _MF_LCDATA)
{
// The mask slot must be written before either helper runs, because both read the bit to change
// from _MF_LCBLOCK[27].
_MF_LCDATA._MF_LCBLOCK[27] = 8;
if ((this._MF_WSBLOCK[928] == 128))
{
this._MF_PERFORM_423_93(ref _MF_LCDATA);
}
else
{
this._MF_PERFORM_423_92(ref _MF_LCDATA);
}
}

/// <summary>
/// Inverts aov before applying it with _MF_PERFORM_423_92: 0 becomes 1 and any other value except
/// 255 becomes 0, so the aqq bit is set for a zero input and cleared for a nonzero one. 255 skips
/// both the inversion and the update. The inverted value stays in aov after return.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_93(ref _MF_LCTYPE_1 _MF_LCDATA)
{
if ((!(_MF_LCDATA.aov == 255)))
{
if ((_MF_LCDATA.aov == 0))
{
_MF_LCDATA.aov = 1;
}
else
{
_MF_LCDATA.aov = 0;
}
this._MF_PERFORM_423_92(ref _MF_LCDATA);
}
}

/// <summary>
/// Sets the bits of _MF_LCBLOCK[27] in aqq when aov is nonzero and clears them when aov is 0; 255
/// leaves aqq unchanged. Example: aqq=0x05, mask 4 and aov 0 give 0x05 &amp; ~4 = 0x01.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_92(ref _MF_LCTYPE_1 _MF_LCDATA)
{
if ((!(_MF_LCDATA.aov == 255)))
{
if ((!(_MF_LCDATA.aov == 0)))
{
_MF_LCDATA.aqq = ((byte)((_MF_LCDATA.aqq | _MF_LCDATA._MF_LCBLOCK[27])));
}
else
{
_MF_LCDATA.aqq = ((byte)((_MF_LCDATA.aqq & (~_MF_LCDATA._MF_LCBLOCK[27]))));
}
}
}

/// <summary>
/// Copies settings bytes of _MF_WSBLOCK into the record one after another. Each flag step first
/// loads the bit into _MF_LCBLOCK[27] and the value into aov, then calls a helper. Moving either
/// write past its call would apply the previous step's mask or value to the wrong bit.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_64(ref _MF_LCTYPE_1 _MF_LCDATA)
{
if ((this._MF_WSBLOCK[985] == 1))
{
// Only the value 1 writes here; otherwise aqr keeps its value.
_MF_LCDATA.aqr = 11;
}
// 255 in [963] keeps the current aqp; any other value is copied as is.
if ((!(this._MF_WSBLOCK[963] == 255)))
{
_MF_LCDATA.aqp = this._MF_WSBLOCK[963];
}
// Bits 16 and then 1 of aqj follow [986] and [966]. _MF_PERFORM_423_91 acts only on 0 or 1, so 255
// or any other value leaves the bit as it is.
_MF_LCDATA._MF_LCBLOCK[27] = 16;
_MF_LCDATA.aov = this._MF_WSBLOCK[986];
this._MF_PERFORM_423_91(ref _MF_LCDATA);
_MF_LCDATA._MF_LCBLOCK[27] = 1;
_MF_LCDATA.aov = this._MF_WSBLOCK[966];
this._MF_PERFORM_423_91(ref _MF_LCDATA);
byte @as = this._MF_WSBLOCK[981];
if ((@as == 0))
{
// Casting the uint mask 4294967279, which is ~16, to byte clears only bit 16 of aqk; 1 sets that
// bit and other values leave it.
_MF_LCDATA.aqk = ((byte)((_MF_LCDATA.aqk & 4294967279)));
}
else
{
if ((@as == 1))
{
_MF_LCDATA.aqk = ((byte)((_MF_LCDATA.aqk | 16)));
}
}
// When [980] is 255 the value falls back to _MF_LCBLOCK[20189]; bit 2 of aqq is then set for
// nonzero and cleared for 0. If the fallback byte is 255 too, aqq is left alone.
_MF_LCDATA.aov = this._MF_WSBLOCK[980];
if ((this._MF_WSBLOCK[980] == 255))
{
_MF_LCDATA.aov = _MF_LCDATA._MF_LCBLOCK[20189];
}
_MF_LCDATA._MF_LCBLOCK[27] = 2;
this._MF_PERFORM_423_92(ref _MF_LCDATA);
// Same fallback pattern for bit 4 of aqq, using [975] with _MF_LCBLOCK[20195] as the fallback.
_MF_LCDATA.aov = this._MF_WSBLOCK[975];
if ((this._MF_WSBLOCK[975] == 255))
{
_MF_LCDATA.aov = _MF_LCDATA._MF_LCBLOCK[20195];
}
_MF_LCDATA._MF_LCBLOCK[27] = 4;
this._MF_PERFORM_423_92(ref _MF_LCDATA);
// A nonzero [1012] overrides arm; with 0 the existing arm is kept unless it is also 0, in which
// case it defaults to 8.
if ((this._MF_WSBLOCK[1012] != 0))
{
_MF_LCDATA.arm = this._MF_WSBLOCK[1012];
}
else
{
if ((_MF_LCDATA.arm == 0))
{
_MF_LCDATA.arm = 8;
}
}
// Bits 16, 32 and 64 of aqq go through _MF_PERFORM_423_93, so each is set when its byte is 0 and
// cleared when nonzero. Example: [983]=1 becomes aov 0 and clears bit 32.
_MF_LCDATA.aov = this._MF_WSBLOCK[976];
_MF_LCDATA._MF_LCBLOCK[27] = 16;
this._MF_PERFORM_423_93(ref _MF_LCDATA);
_MF_LCDATA.aov = this._MF_WSBLOCK[983];
_MF_LCDATA._MF_LCBLOCK[27] = 32;
this._MF_PERFORM_423_93(ref _MF_LCDATA);
_MF_LCDATA.aov = this._MF_WSBLOCK[984];
_MF_LCDATA._MF_LCBLOCK[27] = 64;
this._MF_PERFORM_423_93(ref _MF_LCDATA);
// Inverted relative to aqk above: 1 clears bit 16 of ara and 0 sets it.
byte by = this._MF_WSBLOCK[977];
if ((by == 1))
{
_MF_LCDATA.ara = ((byte)((_MF_LCDATA.ara & 4294967279)));
}
else
{
if ((by == 0))
{
_MF_LCDATA.ara = ((byte)((_MF_LCDATA.ara | 16)));
}
}
// Bit 8 of aqq follows [991], with the sense chosen by [928] inside _MF_PERFORM_423_94.
_MF_LCDATA.aov = this._MF_WSBLOCK[991];
this._MF_PERFORM_423_94(ref _MF_LCDATA);
// aov here is 0 or 4, so bit 1 of aqq is set exactly when bit 4 of _MF_LCBLOCK[20187] is set.
_MF_LCDATA.aov = ((byte)((_MF_LCDATA._MF_LCBLOCK[20187] & 4)));
_MF_LCDATA._MF_LCBLOCK[27] = 1;
this._MF_PERFORM_423_92(ref _MF_LCDATA);
// 255 in [978] becomes 1 only when bit 1 of _MF_LCBLOCK[20201] is set. Otherwise it stays 255 and
// bit 1 of ara is left unchanged, since only 0 and 1 are acted on; 4294967294 is ~1.
_MF_LCDATA.aov = this._MF_WSBLOCK[978];
bool @in = false;
if ((_MF_LCDATA.aov == 255))
{
@in = (!(((_MF_LCDATA._MF_LCBLOCK[20201] & 1)
== 0)));
}
if (@in)
{
_MF_LCDATA.aov = 1;
}
byte @do = _MF_LCDATA.aov;
if ((@do == 0))
{
_MF_LCDATA.ara = ((byte)((_MF_LCDATA.ara & 4294967294)));
}
else
{
if ((@do == 1))
{
_MF_LCDATA.ara = ((byte)((_MF_LCDATA.ara | 1)));
}
}
// Same pattern for bit 8 of ara, with _MF_LCBLOCK[20185] as the fallback and 4294967287, which is
// ~8, as the clear mask.
_MF_LCDATA.aov = this._MF_WSBLOCK[979];
bool @is = false;
if ((_MF_LCDATA.aov == 255))
{
@is = (!(((_MF_LCDATA._MF_LCBLOCK[20185] & 1)
== 0)));
}
if (@is)
{
_MF_LCDATA.aov = 1;
}
byte @if = _MF_LCDATA.aov;
if ((@if == 0))
{
_MF_LCDATA.ara = ((byte)((_MF_LCDATA.ara & 4294967287)));
}
else
{
if ((@if == 1))
{
_MF_LCDATA.ara = ((byte)((_MF_LCDATA.ara | 8)));
}
}
// Either condition runs _MF_PERFORM_423_95, and both may run it.
if ((this._MF_WSBLOCK[1004] == 1))
{
this._MF_PERFORM_423_95(ref _MF_LCDATA);
}
if ((!(_MF_LCDATA.aqb == 0)))
{
this._MF_PERFORM_423_95(ref _MF_LCDATA);
}
// Bit 128 of aqn is set when arh has bit 32 or 64 and [1013] is nonzero, or when arh has neither
// and [1013] is exactly 1. Example: [1013]=2 sets it only in the first case.
bool @or = true;
bool on = false;
if ((((_MF_LCDATA.arh & 96)
!= 0)))
{
on = (!(this._MF_WSBLOCK[1013] == 0));
}
if ((!on))
{
@or = false;
if ((((_MF_LCDATA.arh & 96)
== 0)))
{
@or = (this._MF_WSBLOCK[1013] == 1);
}
}
if (@or)
{
_MF_LCDATA.aqn = ((byte)((_MF_LCDATA.aqn | 128)));
}
if ((!(this._MF_WSBLOCK[1020] == 0)))
{
_MF_LCDATA.are = ((byte)((_MF_LCDATA.are | 4)));
}
// The two checks run in this order so that, with [998] and [999] both 1, an aqr of 15 first
// becomes 16 and then also sets bit 64 of ark.
bool @add = false;
if ((this._MF_WSBLOCK[998] == 1))
{
@add = (_MF_LCDATA.aqr == 15);
}
if (@add)
{
_MF_LCDATA.aqr = 16;
}
bool @and = false;
if ((this._MF_WSBLOCK[999] == 1))
{
@and = (_MF_LCDATA.aqr == 16);
}
if (@and)
{
_MF_LCDATA.ark = ((byte)((_MF_LCDATA.ark | 64)));
}
}

/// <summary>
/// Sets the bits of _MF_LCBLOCK[27] in aqj when aov is 1 and clears them when it is 0. Unlike
/// _MF_PERFORM_423_92, any other value, including 2 or 255, leaves aqj unchanged.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_91(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte @as = _MF_LCDATA.aov;
if ((@as == 0))
{
_MF_LCDATA.aqj = ((byte)((_MF_LCDATA.aqj & (~_MF_LCDATA._MF_LCBLOCK[27]))));
}
else
{
if ((@as == 1))
{
_MF_LCDATA.aqj = ((byte)((_MF_LCDATA.aqj | _MF_LCDATA._MF_LCBLOCK[27])));
}
}
}

/// <summary>
/// Resets apm and lz to 0, then calls _MF_PERFORM_423_124 only when bit 128 of aqz is set and
/// _MF_WSBLOCK[921] is nonzero, and calls _MF_PERFORM_423_125 otherwise.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_61(ref _MF_LCTYPE_1 _MF_LCDATA)
{
_MF_LCDATA.apm = 0;
this.lz = 0;
bool @as = false;
if ((((_MF_LCDATA.aqz & 128)
!= 0)))
{
@as = (!(this._MF_WSBLOCK[921] == 0));
}
if (@as)
{
this._MF_PERFORM_423_124(ref _MF_LCDATA);
}
else
{
this._MF_PERFORM_423_125(ref _MF_LCDATA);
}
}

/// <summary>
/// Picks the byte at ami[amj+28] when ami[amj+4] is 0, otherwise the byte at ami[amj+21], then sets
/// its bit 128 and clears bit 32; 4294967263 is ~32. Example: 0x21 becomes (0x21 | 0x80) &amp;
/// ~0x20 = 0x81.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_45(ref _MF_LCTYPE_1 _MF_LCDATA)
{
if ((_MF_LCDATA.ami[(_MF_LCDATA.amj + 4)]
== 0))
{
_MF_LCDATA.ami[(_MF_LCDATA.amj + 28)] = ((byte)(((_MF_LCDATA.ami[(_MF_LCDATA.amj + 28)]
| 128)
& 4294967263)));
}
else
{
_MF_LCDATA.ami[(_MF_LCDATA.amj + 21)] = ((byte)(((_MF_LCDATA.ami[(_MF_LCDATA.amj + 21)]
| 128)
& 4294967263)));
}
}

/// <summary>
/// Stores arh &amp; 96, which keeps bits 32 and 64, into _MF_LCBLOCK[26] when arh has bit 16, and
/// stores 0 otherwise. Example: arh=0x70 gives 0x60, while arh=0x60 gives 0 because bit 16 is
/// clear.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_166(ref _MF_LCTYPE_1 _MF_LCDATA)
{
_MF_LCDATA._MF_LCBLOCK[26] = 0;
if ((((_MF_LCDATA.arh & 16)
!= 0)))
{
_MF_LCDATA._MF_LCBLOCK[26] = ((byte)((_MF_LCDATA.arh & 96)));
}
}

/// <summary>
/// Acts only when _MF_LCBLOCK[32] is 61, 34 or 39. It then calls _MF_PERFORM_423_155 and sets aqo
/// to 0 if the bytes at _MF_LCBLOCK offset 3248 match the literal at offset 770, or to 1 if they
/// match the one at 771. With no match, aqo keeps its value.
/// </summary>
[System.Runtime.CompilerServices.SpecialName()]
private void _MF_PERFORM_423_156(ref _MF_LCTYPE_1 _MF_LCDATA)
{
// The flags chain so that by is true for exactly those three values: 61 keeps @as true, 34 sets it
// true, and for any other byte by depends on 39.
bool by = true;
bool @as = true;
if ((!(_MF_LCDATA._MF_LCBLOCK[32] == 61)))
{
@as = (_MF_LCDATA._MF_LCBLOCK[32] == 34);
}
if ((!@as))
{
by = (_MF_LCDATA._MF_LCBLOCK[32] == 39);
}
if (by)
{
this._MF_PERFORM_423_155(ref _MF_LCDATA);
if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, GARDELIO._MF_LITBLOCK, 770, 2, 1)
== 0))
{
_MF_LCDATA.aqo = 0;
}
else
{
if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, GARDELIO._MF_LITBLOCK, 771, 2, 1)
== 0))
{
_MF_LCDATA.aqo = 1;
}
}
}
}

/// <summary>
/// Static byte block read by _MF_PERFORM_423_156 as the second operand of its comparisons.
/// </summary>
static readonly byte[] _MF_LITBLOCK;
}
}
