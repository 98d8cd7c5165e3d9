/*
 * Writes generated text one line at a time through a file handler. Builder code fills an 8157-byte
 * line buffer at offset 2458600 of the shared working block. _MF_PERFORM_1261562_9 copies that
 * buffer into the record area at 63496, makes handler call 243, and refills the buffer with spaces
 * when the two-byte status at 127200 matches the literal at 113. Builders write only a prefix and
 * never clear the rest, so that refill is what stops leftovers of the previous line from showing.
 * _MF_PERFORM_1261562_12 runs only when _MF_PERFORM_1261562_30 returns false: it sets up the
 * handler fields, makes handler call 1, writes a fixed series of lines and ends with handler call
 * 128.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.QUADARO.@internal
{
public partial class quadaro_genexecsnippet: IObjectControl
{
[global::System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] e=_MF_WSBLOCK;
// When _30 returns true, nothing else happens and true is returned; otherwise the whole sequence
// runs and false is returned.
if(!_MF_PERFORM_1261562_30(ref _MF_LCDATA))
{
// Sets the status to the literal at 113 before call 1, so a status that call 1 leaves unchanged
// counts as a match below.
Buffer.BlockCopy(_MF_LITBLOCK,113,e,127200,2);
Buffer.BlockCopy(e,2474920,e,2485832,265);
e[2486380]=0;
// Puts the 64-bit addresses of the 265-byte name copy at 2485832 and of the record area at 63496
// into the slots at 2486520 and 2486512 before the handler call.
Comp5.Store64bit(Reference.GetPointer64(e,2485832,0,this),e,2486520);
Comp5.Store64bit(Reference.GetPointer64(e,63496,0,this),e,2486512);
_MF_CALLFH_jsnippets_0013431E(1,ref _MF_LCDATA);
int t;
byte[] @as;
int by,@do;
byte[] ds;
int id,@if,@in,@is;
// A status that differs after call 1 leads to a message in the local block, and no lines are
// written. The message is 27 literal bytes, then the trimmed name, then one byte from literal
// offset 0 if fewer than 4096 bytes are used.
if(Alphanumeric.CompareAlphaToAlpha(e,127200,_MF_LITBLOCK,113,2)!=0)
{
byte[] tc=_MF_LCDATA._MF_LCBLOCK;
t=0;
@as=tc;
byte[] td=Intrinsic.TrimIBM(e,2474920,1024,2);
by=td.Length;
@do=0;
ds=td;
id=0;
@if=0;
@in=27;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2598,@in);
id=@in+id;
// The cap is the space left in the 4096-byte block. After 27 bytes that is 4069, which is more
// than the trimmed name's maximum of 1024, so the name is never cut.
@in=4096-id;
if(by<@in)
@in=by;
byte[] tf=@as;
int tt=t+id;
byte[] @add=ds;
int @and=@do;
@is=by;
Alphanumeric.CopyBlock(tf,tt,@add,@and,@in);
id=@in+id;
if(4096>id)
{
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,0,1);
id=1+id;
}
_MF_PERFORM_1261562_17(ref _MF_LCDATA);
}
else
{
// Even with a matching status, bcr can ask for the same report with a 31-byte prefix; writing goes
// on afterwards.
if(bcr(_MF_LCDATA.cca,_MF_LCDATA.ccb))
{
byte[] cpw=_MF_LCDATA._MF_LCBLOCK;
t=0;
@as=cpw;
byte[] cpx=Intrinsic.TrimIBM(e,2474920,1024,2);
by=cpx.Length;
@do=0;
ds=cpx;
id=0;
@if=0;
@in=31;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2625,@in);
id=@in+id;
@in=4096-id;
if(by<@in)
@in=by;
byte[] cpy=@as;
int cpz=t+id;
byte[] cqa=ds;
int cqb=@do;
@is=by;
Alphanumeric.CopyBlock(cpy,cpz,cqa,cqb,@in);
id=@in+id;
if(4096>id)
{
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,0,1);
id=1+id;
}
_MF_PERFORM_1261562_17(ref _MF_LCDATA);
}
byte[] cqc=e;
t=2458600;
@as=cqc;
byte[] cqd=Intrinsic.ToLower(e,2394808,128,this);
by=cqd.Length;
@do=0;
ds=cqd;
id=0;
@if=0;
@in=33;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2656,@in);
id=@in+id;
byte[] cqe=ds;
int cqf=@do;
@is=by;
int mn=cqf;
byte[] on=cqe;
int @or=0;
// Counts the bytes before the first space. For a field starting "abc " the count @or is 3. With no
// space, the count reaches the full length. An empty result skips the loop and copies nothing.
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
// The cap is the rest of the 8157-byte line. After a 33-byte prefix it is 8124, so the 128-byte
// field is never cut.
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] cqg=@as;
int cqh=t+id;
byte[] cqi=ds;
int cqj=@do;
int sb=by;
Alphanumeric.CopyBlock(cqg,cqh,cqi,cqj,@in);
id=@in+id;
@in=9;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,1508,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
byte[] cqk=e;
t=2458600;
@as=cqk;
byte[] cql=Intrinsic.ToUpper(e,2394808,128,this);
by=cql.Length;
@do=0;
ds=cql;
id=0;
@if=0;
@in=23;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2689,@in);
id=@in+id;
byte[] cqm=ds;
int cqn=@do;
@is=by;
mn=cqn;
on=cqm;
@or=0;
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] cqo=@as;
int cqp=t+id;
byte[] cqq=ds;
int cqr=@do;
sb=by;
Alphanumeric.CopyBlock(cqo,cqp,cqq,cqr,@in);
id=@in+id;
@in=2;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2712,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
if(bcy(_MF_LCDATA.cca,_MF_LCDATA.ccb))
{
// This 32-byte literal line is written only when bcy holds.
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2714,e,2458600,32,8157);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
}
// A value of -1 in the 32-bit field at 2394672 suppresses this 39-byte line.
if(Comp5.Load32bitS(e,2394672,4)!=-1)
{
byte[] cqs=e;
t=2458600;
@as=cqs;
Buffer.BlockCopy(_MF_LITBLOCK,2746,@as,t,39);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
}
byte[] cqt=e;
t=2458600;
@as=cqt;
byte[] cqu=Intrinsic.ToUpper(e,2394808,128,this);
by=cqu.Length;
@do=0;
ds=cqu;
id=0;
@if=0;
@in=25;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2785,@in);
id=@in+id;
@in=7;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2810,@in);
id=@in+id;
byte[] cqv=ds;
int cqw=@do;
@is=by;
mn=cqw;
on=cqv;
@or=0;
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] cqx=@as;
int cqy=t+id;
byte[] cqz=ds;
int cra=@do;
sb=by;
Alphanumeric.CopyBlock(cqx,cqy,cqz,cra,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
if(Comp5.Load32bitS(e,2394672,4)!=-1)
{
byte[] crb=e;
t=2458600;
@as=crb;
Buffer.BlockCopy(_MF_LITBLOCK,2817,@as,t,38);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
}
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2855,e,2458600,22,8157);
// The second write sends the buffer again. It comes out as a blank line only if the first write
// left a matching status.
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
byte[] crc=e;
t=2458600;
@as=crc;
byte[] crd=Intrinsic.ToUpper(e,2394808,128,this);
by=crd.Length;
@do=0;
ds=crd;
id=0;
@if=0;
@in=23;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2877,@in);
id=@in+id;
byte[] cre=ds;
int crf=@do;
@is=by;
mn=crf;
on=cre;
@or=0;
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] crg=@as;
int crh=t+id;
byte[] cri=ds;
int crj=@do;
sb=by;
Alphanumeric.CopyBlock(crg,crh,cri,crj,@in);
id=@in+id;
@in=2;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2712,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2855,e,2458600,22,8157);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
byte[] crk=e;
t=2458600;
@as=crk;
byte[] crl=Intrinsic.ToUpper(e,2394808,128,this);
by=crl.Length;
@do=0;
ds=crl;
id=0;
@if=0;
@in=23;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2900,@in);
id=@in+id;
byte[] crm=ds;
int crn=@do;
@is=by;
mn=crn;
on=crm;
@or=0;
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] cro=@as;
int crp=t+id;
byte[] crq=ds;
int crr=@do;
sb=by;
Alphanumeric.CopyBlock(cro,crp,crq,crr,@in);
id=@in+id;
@in=2;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2712,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2855,e,2458600,22,8157);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
// bcy also decides whether _31 runs before the final handler call 128.
if(bcy(_MF_LCDATA.cca,_MF_LCDATA.ccb))
_MF_PERFORM_1261562_31(ref _MF_LCDATA);
_MF_CALLFH_jsnippets_0013431E(128,ref _MF_LCDATA);
}
return false;
}
return true;
}
/// <summary>
/// Writes one line: a 37-byte literal, then the lowercased field at 2394808 up to its first space,
/// then the 9-byte literal at 1508.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] e=_MF_WSBLOCK;
byte[] tc=e;
int t=2458600;
byte[] @as=tc;
byte[] td=Intrinsic.ToLower(e,2394808,128,this);
int by=td.Length;
int @do=0;
byte[] ds=td;
int id=0;
int @if=0;
int @in=37;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2923,@in);
id=@in+id;
byte[] tf=ds;
int tt=@do;
int @is=by;
int mn=tt;
byte[] on=tf;
int @or=0;
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] @add=@as;
int @and=t+id;
byte[] cpw=ds;
int cpx=@do;
int sb=by;
Alphanumeric.CopyBlock(@add,@and,cpw,cpx,@in);
id=@in+id;
@in=9;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,1508,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
}
/// <summary>
/// Writes the current buffer first, which is a blank line when the previous write cleared it. Then
/// it writes a 38-byte literal, the lowercased field and the 9-byte suffix.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_10(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] e=_MF_WSBLOCK;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
byte[] tc=e;
int t=2458600;
byte[] @as=tc;
byte[] td=Intrinsic.ToLower(e,2394808,128,this);
int by=td.Length;
int @do=0;
byte[] ds=td;
int id=0;
int @if=0;
int @in=38;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,2960,@in);
id=@in+id;
byte[] tf=ds;
int tt=@do;
int @is=by;
int mn=tt;
byte[] on=tf;
int @or=0;
if(0!=@is)
do
{
if(32==on[mn+@or])
break;
@or=1+@or;
}
while(@is>@or);
@in=8157-id;
if(@or<@in)
@in=@or;
byte[] @add=@as;
int @and=t+id;
byte[] cpw=ds;
int cpx=@do;
int sb=by;
Alphanumeric.CopyBlock(@add,@and,cpw,cpx,@in);
id=@in+id;
@in=9;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,1508,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
}
/// <summary>
/// Copies the 8157-byte line into the 63488-byte record area, sets the field at 2486414 to 1 and
/// makes handler call 243.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] e=_MF_WSBLOCK;
Alphanumeric.MoveAlphaToAlpha(e,2458600,e,63496,8157,63488);
CompX.Store32bitU(1u,e,2486414,2);
_MF_CALLFH_jsnippets_0013431E(243,ref _MF_LCDATA);
// The line is blanked only on a matching status; otherwise its text stays in place for the next
// builder to partly overwrite.
if(Alphanumeric.CompareAlphaToAlpha(e,127200,_MF_LITBLOCK,113,2)!=0)
{}
else
Alphanumeric.InitBlock(e,2458600,0x20,8157);
}
/// <summary>
/// Sets bbj to 2, then runs _27.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] e=_MF_WSBLOCK;
bbj=2;
_MF_PERFORM_1261562_27(ref _MF_LCDATA);
}
/// <summary>
/// Does nothing when the 3-byte count at 135596 equals the literal at 701. Otherwise, if bcv holds,
/// it writes a 9-byte header and then an 18- or 19-byte line, chosen by comparing the count with
/// the literal at 3007. After that it writes one line per table entry.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_34(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] e=_MF_WSBLOCK;
if(Alphanumeric.CompareAlphaToAlpha(e,135596,_MF_LITBLOCK,701,3)==0)
{}
else if(bcv(_MF_LCDATA.cca,_MF_LCDATA.ccb))
{
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2998,e,2458600,9,8157);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
if(Alphanumeric.CompareAlphaToAlpha(e,135596,_MF_LITBLOCK,3007,3)==0)
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,3010,e,2458600,18,8157);
else
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,3028,e,2458600,19,8157);
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
// The bound is the count read as display digits and is read again on every pass. A count of 0
// writes no entry lines. For bbg=3 the entry starts at 135687+2*361=136409.
for(bbg=1;bbg<=Display.Load32bitU(e,135596,3);bbg++)
{
byte[] mn=e;
int t=2458600;
byte[] @as=mn;
byte[] on=e;
int @or=135687;
int by=bbg-1;
// Only indexes 0 to 24 exist, so a count above 25 throws on the 26th pass, after 25 lines are
// written.
if(by>=25 || by<0)
throw new COBOLSubscriptOverflowException();
// Only the first 255 of each 361-byte entry are trimmed and appended after the 12-byte prefix.
byte[] sb=Intrinsic.TrimIBM(on,@or+by*361,255,2);
by=sb.Length;
int @do=0;
byte[] ds=sb;
int id=0;
int @if=0;
int @in=12;
Alphanumeric.CopyBlock(@as,t+id,_MF_LITBLOCK,3047,@in);
id=@in+id;
@in=8157-id;
if(by<@in)
@in=by;
byte[] tc=@as;
int td=t+id;
byte[] tf=ds;
int tt=@do;
int @is=by;
Alphanumeric.CopyBlock(tc,td,tf,tt,@in);
id=@in+id;
_MF_PERFORM_1261562_9(ref _MF_LCDATA);
}
}
}
}
}
