/*
 * Manages a table of 368-byte slots held in an external memory block and drives a status-checked
 * call sequence through _MF_PERFORM_346_29. Free slots are claimed by scanning. When the scan runs
 * out of slots, the table is grown by doubling: contents are copied to a new block, the old one is
 * handed to _MF_PERFORM_346_107, and mo/mp, mt (bytes) and mu (slots) are updated. The first byte
 * of the two-byte status at local offset 14048 gates the steps that follow. A big-endian code in
 * working storage at 15464 chooses which MFJXABND call, if any, is made.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;

    public partial class GARDELIO:QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Maps the two-byte code at local offset 368 to a byte at link offset 81, then calls
        /// _MF_PERFORM_346_42 and handles the four-byte code it leaves behind.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
byte[] ws = _MF_WSBLOCK;
Comp5.Store32bit(55,_MF_LCDATA._MF_LCBLOCK,400);
// Branches are tested in order, so a code matching none of the literals falls through and gets 97.
if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,61,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,61,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,604,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,606,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,600,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,578,2)==0)){
_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+81]=(byte)114;
}
else
if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,490,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,656,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,658,2)==0)||(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,660,2)==0)){
_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+81]=(byte)117;
}
else
if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,275,2)==0)){
_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+81]=(byte)100;
}
else
{
_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+81]=(byte)97;
}
// The literal-490 code also sets bit 64 of link byte 141.
if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,368,_MF_LITBLOCK,490,2)==0&&(_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+141]&64)!=64)
_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+141]=(byte)(_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB+141]|64u);
 _MF_PERFORM_346_42(ref _MF_LCDATA);
// The sbyte cast keeps the sign of the top byte, giving a big-endian signed value; bytes 0,0,39,66
// give 39*256+66 = 10050.
int value=((((sbyte)ws[15464]<<8)+ws[15465]<<8)+ws[15466]<<8)+ws[15467];
if(value!=0){
if(value==10050){
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,14048,_MF_LITBLOCK,698,2);
}
else
if(value==10051){
// The MFJXABND result is written back big-endian over the same four bytes.
var cr=(int)QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1,0,"MFJXABND",new System.Object[]{(System.UInt32)(1),(System.UInt32)(1571)},this);
ws[15464]=(byte)(cr>>24);
ws[15465]=(byte)(cr>>16);
ws[15466]=(byte)(cr>>8);
ws[15467]=(byte)cr;
}
else
{
var cr=(int)QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1,0,"MFJXABND",new System.Object[]{(System.UInt32)(1),(System.UInt32)(2323)},this);
ws[15464]=(byte)(cr>>24);
ws[15465]=(byte)(cr>>16);
ws[15466]=(byte)(cr>>8);
ws[15467]=(byte)cr;
}
}
        }
        /// <summary>
        /// Stores the ACUFH procedure handle at ws 1992 and four literal bytes at 2000, only while
        /// the 64-bit slot there is zero, so later calls keep the first handle.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_56(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
byte[] ws = _MF_WSBLOCK;
 if(ProcedurePointer.Compare64((long)Comp5.Load64bitU(ws,unchecked(1944+48),8),(0L),this)){
Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("ACUFH",this),ws,unchecked(1944+48));
Alphanumeric.CopyBlock(ws,unchecked(1952+48),_MF_LITBLOCK,0,4);
}
        }
        [SpecialName]
        private void _MF_PERFORM_346_61(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
byte[] ws = _MF_WSBLOCK;
{
var cr=(System.Int32)mt;
Comp5.Store32bit(cr,_MF_LCDATA._MF_LCBLOCK,400);
}
{
// Requests twice the current size, for example mt 3680 gives 7360.
var cr=(System.Int32)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,400,4)+Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,400,4));
Comp5.Store32bit(cr,_MF_LCDATA._MF_LCBLOCK,400);
}
Buffer.BlockCopy(_MF_LITBLOCK,704,_MF_LCDATA._MF_LCBLOCK,14058,4);
 _MF_PERFORM_346_46(ref _MF_LCDATA);
// Runs only when _MF_PERFORM_346_46 leaves 48 in the status byte; the 64-bit value at 14050 is
// then read as the new block's address.
if(_MF_LCDATA._MF_LCBLOCK[14048]==48){
Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK,14050,8),ws,1936);
Reference ptrm446=Reference.GetReference((long)Comp5.Load64bitU(ws,1936,8),0,this);
_MF_LCDATA.ajf=ptrm446.Bytes;
_MF_LCDATA.ajg=ptrm446.Index;
// The old mt bytes fill the first half of the new block and the second half is zeroed, so the new
// block must hold 2*mt bytes.
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje,_MF_LCDATA.ajf,_MF_LCDATA.ajg,((System.Int32)mt));
Alphanumeric.InitBlock(_MF_LCDATA.ajf,_MF_LCDATA.ajg+((System.Int32)mt),(byte)0,((System.Int32)mt));
// The old block's address goes into 14050 before _MF_PERFORM_346_107 runs.
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ajd,_MF_LCDATA.aje,0,this),_MF_LCDATA._MF_LCBLOCK,14050);
 _MF_PERFORM_346_107(ref _MF_LCDATA);
Reference ptrm447=Reference.GetReference((long)Comp5.Load64bitU(ws,1936,8),0,this);
_MF_LCDATA.ajd=ptrm447.Bytes;
_MF_LCDATA.aje=ptrm447.Index;
// mt and mu double together, which keeps their ratio.
mt+=mt;
mu+=mu;
this.mo=_MF_LCDATA.ajd;
this.mp=_MF_LCDATA.aje;
}
        }
        /// <summary>
        /// Scans slots from 1 for one whose four bytes at offset 52 match literal 0. It clears that
        /// slot, stamps literal 545 there and leaves the slot number at local 388.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
_MF_LCDATA.aje=mp;
_MF_LCDATA.ajd=mo;
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,388);
while(true){
// Slot n starts at (n-1)*368, so slot 3's marker is at 788.
if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((((System.Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4))-1)*368),_MF_LITBLOCK,0,4)==0){
Alphanumeric.InitBlock(_MF_LCDATA.ajd,_MF_LCDATA.aje+((((System.Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4))-1)*368),(byte)0,368);
Alphanumeric.CopyBlock(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((((System.Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4))-1)*368),_MF_LITBLOCK,545,4);
break;
}
{
var cr=((System.Int32)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)))+(1);
Comp5.Store32bit(cr,_MF_LCDATA._MF_LCBLOCK,388);
}
// Past the last slot the table grows and the scan goes on in the new block; if growth fails, the
// scan stops with 388 at mu+1.
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)>mu){
 _MF_PERFORM_346_61(ref _MF_LCDATA);
if(_MF_LCDATA._MF_LCBLOCK[14048]!=48){
break;
}
}
}
// mv keeps the highest slot number reached.
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)>mv){
mv=Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4);
}
        }
        [SpecialName]
        private void _MF_PERFORM_346_50(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
 _MF_PERFORM_346_52(ref _MF_LCDATA);
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,384,4)==2||1==_MF_LCDATA.amr){
 _MF_PERFORM_346_29(ref _MF_LCDATA);
}
else
{
// The status byte tested next is the one just copied from literal 700.
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,14048,_MF_LITBLOCK,700,2);
_MF_LCDATA._MF_LCBLOCK[14223]=(byte)5;
if(_MF_LCDATA._MF_LCBLOCK[14048]!=48){
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,14048,_MF_LITBLOCK,324,2);
if(0==mb){
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,384);
}
else
{
Comp5.Store32bit(3,_MF_LCDATA._MF_LCBLOCK,384);
}
 _MF_PERFORM_346_29(ref _MF_LCDATA);
// When the call leaves literal 702 or 700, lv is 1 and mg bits 16 and 8 are clear, the call is
// retried in mode 5 with the ACUFH handle. If the retry does not yield literal 324, the first
// status saved in amp is restored.
if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,702,2)==0||Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,700,2)==0)
{
if(1==lv&&(mg&16)==0&&(mg&8)==0)
{
_MF_LCDATA.amp=(ushort)((_MF_LCDATA.ahx[_MF_LCDATA.ahy]<<8)+_MF_LCDATA.ahx[_MF_LCDATA.ahy+1]);
Comp5.Store32bit(5,_MF_LCDATA._MF_LCBLOCK,384);
_MF_PERFORM_346_56(ref _MF_LCDATA);
 _MF_PERFORM_346_29(ref _MF_LCDATA);
if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,324,2)!=0){
_MF_LCDATA.ahx[_MF_LCDATA.ahy]=(byte)(_MF_LCDATA.amp>>8);
_MF_LCDATA.ahx[_MF_LCDATA.ahy+1]=(byte)_MF_LCDATA.amp;
}
}
}
}
}
        }
        /// <summary>
        /// Sets bit 128 and clears bit 32 in byte 28, or byte 21 when byte 4 is nonzero; 37 becomes
        /// 133.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_49(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
if(_MF_LCDATA.ahx[_MF_LCDATA.ahy+4]==0){
_MF_LCDATA.ahx[_MF_LCDATA.ahy+28]=(byte)(((_MF_LCDATA.ahx[_MF_LCDATA.ahy+28])|(128u))&(4294967263u));
}
else
{
_MF_LCDATA.ahx[_MF_LCDATA.ahy+21]=(byte)(((_MF_LCDATA.ahx[_MF_LCDATA.ahy+21])|(128u))&(4294967263u));
}
        }
    }
}

#pragma warning restore 1591
