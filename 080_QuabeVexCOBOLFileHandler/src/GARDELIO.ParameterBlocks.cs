/*
 * Fills parameter areas inside the local block `_MF_LCDATA._MF_LCBLOCK` and walks a table of
 * 368-byte entries. `_MF_LCDATA.ahx`/`ahy` serve as a cursor: `_MF_PERFORM_346_1` points it at the
 * 216-byte area at offset 12360, and `_MF_PERFORM_346_31` and the length and code routines read or
 * write through it. Both table walks count down from `mu` in the 32-bit slot at 388. For each
 * entry they accept, they copy that entry's fields into the cursor area and then call the shared
 * routines `_MF_PERFORM_346_29` and `_MF_PERFORM_346_36`.
 */
namespace QuabeVex.COBOL.FileHandler {

using System;
using QuabeVex.COBOL.Program;

public partial class GARDELIO: IObjectControl   {
/// <summary>
/// Builds three parallel arrays in the local block: 8-byte pointers from 14920, 32-bit values from
/// 14804 and 32-bit values from 14860, with the entry count at 14280. The count starts at 3 and
/// becomes 7 when the 64-bit value at 13280 is nonzero. One more entry pointing at offset 14148 is
/// then appended, so `_MF_PERFORM_346_76` receives either 4 or 8 entries.
/// </summary>
private void _MF_PERFORM_346_113(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
Comp5.Store32bit(15,_MF_LCDATA._MF_LCBLOCK,14288);
// The slot at 14288 ends up as 15 plus the unsigned byte at 12348, for example 15 + 6 = 21.
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14288,4)+_MF_LCDATA._MF_LCBLOCK[12348],_MF_LCDATA._MF_LCBLOCK,14288);
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14292);
Comp5.Store32bit(3,_MF_LCDATA._MF_LCBLOCK,14280);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,400,0,this),_MF_LCDATA._MF_LCBLOCK,14920);
Comp5.Store32bit(4,_MF_LCDATA._MF_LCBLOCK,14804);
Comp5.Store32bit(2,_MF_LCDATA._MF_LCBLOCK,14860);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,12348,0,this),_MF_LCDATA._MF_LCBLOCK,14920+8);
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14804+4);
Comp5.Store32bit(4,_MF_LCDATA._MF_LCBLOCK,14860+4);
Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK,15464,0,this),_MF_LCDATA._MF_LCBLOCK,14920+16);
Comp5.Store32bit(4,_MF_LCDATA._MF_LCBLOCK,14804+8);
Comp5.Store32bit(7,_MF_LCDATA._MF_LCBLOCK,14860+8);
// Adds entries 4 to 7, at indexes 3 to 6, pointing into the linkage block `_MF_LINK_JSEB` at
// offsets 146, 160, 154 and 144 from `_MF_LNKO_JSEB`.
if(Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK,13280,8)!=0)
{
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14280,4)+4,_MF_LCDATA._MF_LCBLOCK,14280);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LINK_JSEB,_MF_LCDATA._MF_LNKO_JSEB+146,0,this),_MF_LCDATA._MF_LCBLOCK,14920+24);
Comp5.Store32bit(4,_MF_LCDATA._MF_LCBLOCK,14804+12);
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14860+12);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LINK_JSEB,_MF_LCDATA._MF_LNKO_JSEB+160,0,this),_MF_LCDATA._MF_LCBLOCK,14920+32);
Comp5.Store32bit(4,_MF_LCDATA._MF_LCBLOCK,14804+16);
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14860+16);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LINK_JSEB,_MF_LCDATA._MF_LNKO_JSEB+154,0,this),_MF_LCDATA._MF_LCBLOCK,14920+40);
Comp5.Store32bit(2,_MF_LCDATA._MF_LCBLOCK,14804+20);
Comp5.Store32bit(6,_MF_LCDATA._MF_LCBLOCK,14860+20);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LINK_JSEB,_MF_LCDATA._MF_LNKO_JSEB+144,0,this),_MF_LCDATA._MF_LCBLOCK,14920+48);
Comp5.Store32bit(2,_MF_LCDATA._MF_LCBLOCK,14804+24);
Comp5.Store32bit(6,_MF_LCDATA._MF_LCBLOCK,14860+24);
}
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14280,4)+1,_MF_LCDATA._MF_LCBLOCK,14280);
// The count is incremented before use, so the appended index is count-1. For example, a count of 8
// puts the pointer at 14920+56 and the values at 14804+28 and 14860+28.
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14148,0,this),_MF_LCDATA._MF_LCBLOCK,14920+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14280,4)-1)*8);
Comp5.Store32bit(4,_MF_LCDATA._MF_LCBLOCK,14804+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14280,4)-1)*4);
Comp5.Store32bit(3,_MF_LCDATA._MF_LCBLOCK,14860+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14280,4)-1)*4);
_MF_PERFORM_346_76(ref _MF_LCDATA);
}
/// <summary>
/// Zeroes the 296 bytes at 12984 and then fills fields inside them. The later stores at 12984 and
/// 12992 replace the earlier values, leaving both fields at 2, with 260 at 13276 and the 7-byte
/// literal moved into the 260-byte field at 13016.
/// </summary>
private void _MF_PERFORM_346_112(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,12984,(byte)0,296);
Comp5.Store32bit(28,_MF_LCDATA._MF_LCBLOCK,12988);
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,12984,_MF_LITBLOCK,0,4);
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,12992);
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,477,_MF_LCDATA._MF_LCBLOCK,13016,7,260);
Comp5.Store32bit(2,_MF_LCDATA._MF_LCBLOCK,12984);
Comp5.Store32bit(2,_MF_LCDATA._MF_LCBLOCK,12992);
Comp5.Store32bit(260,_MF_LCDATA._MF_LCBLOCK,13276);
Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,477,_MF_LCDATA._MF_LCBLOCK,13016,7,260);
Comp5.Store32bit(260,_MF_LCDATA._MF_LCBLOCK,13276);
}
/// <summary>
/// Translates the big-endian 16-bit code at the cursor through a table in working storage. The keys
/// start at 12560 and the replacements, 2 bytes each, start at 12592. The starting index comes from
/// the literal copied into offset 44.
/// </summary>
private void _MF_PERFORM_346_111(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,44,_MF_LITBLOCK,0,4);
// The scan stops at the first key not less than the code, so the keys must be ascending and some
// key must be at least as large as any code passed in. Codes below a key that has no equal match
// are left unchanged.
while(true)
{
int code=(_MF_LCDATA.ahx[_MF_LCDATA.ahy]<<8)+_MF_LCDATA.ahx[_MF_LCDATA.ahy+1];
int entryOffset=(int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)*2;
int entryCode=(_MF_WSBLOCK[12560+entryOffset]<<8)+_MF_WSBLOCK[12560+entryOffset+1];
if(code<=entryCode)
{
if(code==entryCode)
{
// With index 3, the offset is 6, so a match on the key at 12566 copies the replacement at 12598
// over the code.
Buffer.BlockCopy(_MF_WSBLOCK,12592+entryOffset,_MF_LCDATA.ahx,_MF_LCDATA.ahy,2);
}
break;
}
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)+1,_MF_LCDATA._MF_LCBLOCK,44);
}
}
/// <summary>
/// Reads a big-endian 16-bit length at the cursor. The limit is 250 when the byte at cursor+4 is 1
/// and 96 otherwise. A longer length has its two bytes overwritten from literal offset 543 and
/// skips `_MF_PERFORM_346_35`; otherwise up to the length is moved into the 256-byte field at
/// 11776.
/// </summary>
private void _MF_PERFORM_346_34(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
int nameLength=(_MF_LCDATA.ahx[_MF_LCDATA.ahy]<<8)+_MF_LCDATA.ahx[_MF_LCDATA.ahy+1];
if(_MF_LCDATA.ahx[_MF_LCDATA.ahy+4]==1)
{
if(nameLength>250)
{
Alphanumeric.CopyBlock(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,543,2);
return;
}
Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy+4,_MF_LCDATA._MF_LCBLOCK,11776,nameLength,256);
}
else
{
if(nameLength>96)
{
Alphanumeric.CopyBlock(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,543,2);
return;
}
Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy+4,_MF_LCDATA._MF_LCBLOCK,11776,nameLength,256);
}
_MF_PERFORM_346_35(ref _MF_LCDATA);
}
/// <summary>
/// `lh` is 0 only while `_MF_PERFORM_346_34` runs and returns to 1 afterwards, including after that
/// method's early return.
/// </summary>
private void _MF_PERFORM_346_33(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
lh=0;
_MF_PERFORM_346_34(ref _MF_LCDATA);
lh=1;
}
/// <summary>
/// Resets the cursor to the zeroed 216-byte area at 12360. It then walks table entries from number
/// `mu` down to 1, where entry n starts at `aje`+(n-1)*368 in `ajd`. For example, n=3 reads its key
/// at `aje`+788.
/// </summary>
private void _MF_PERFORM_346_1(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
_MF_LCDATA.ahx=_MF_LCDATA._MF_LCBLOCK;
_MF_LCDATA.ahy=12360;
Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,12360,(byte)0,216);
_MF_LCDATA.ahx[_MF_LCDATA.ahy+4]=1;
_MF_LCDATA.aje=mp;
_MF_LCDATA.ajd=mo;
// `_MF_PERFORM_346_25` runs only when `lj`, `li` and `lk` all differ from 1 and working-storage
// byte 1391 is zero.
if((1!=lj&&1!=li&&0==_MF_WSBLOCK[1391]&&1!=lk))
{
Buffer.BlockCopy(_MF_LITBLOCK,309,_MF_LCDATA._MF_LCBLOCK,368,2);
_MF_PERFORM_346_25(ref _MF_LCDATA);
}
// `mu` must be at least 1. With zero, the first entry offset would fall before `aje`, and after
// the decrement the counter would wrap instead of reaching zero.
Comp5.Store32bit((int)mu,_MF_LCDATA._MF_LCBLOCK,388);
while(true)
{
// Skips entries whose 4-byte key at +52 equals either literal at offset 0 or offset 545.
if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LITBLOCK,0,4)!=0
&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LITBLOCK,545,4)!=0)
{
// An entry is accepted when any one of three tests holds: `alu` is 0; `lk` is 1 and a positive
// `nu` equals the 32-bit field at +60; or `lk` is 0, byte +83 is nonzero and the field at +56
// equals `ll`.
if((0==_MF_LCDATA.alu||(1==lk&&nu>0&&Comp5.Load32bitU(_MF_LCDATA.ajd,_MF_LCDATA.aje+60+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,4)==nu)
||(0==lk&&0!=_MF_LCDATA.ajd[_MF_LCDATA.aje+83+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368]&&Comp5.Load32bitU(_MF_LCDATA.ajd,_MF_LCDATA.aje+56+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,4)==ll)
))
{
_MF_LCDATA.ahx[_MF_LCDATA.ahy+7]=0;
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+152,4);
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+64+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+100,4);
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+74+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+50,2);
_MF_LCDATA.ahx[_MF_LCDATA.ahy+5]=_MF_LCDATA.ajd[_MF_LCDATA.aje+89+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368];
// Combines the two bytes at +76 high byte first into an unsigned value from 0 to 65535 and stores
// it at 384.
Comp5.Store32bit(
(int)(ushort)((int)(ushort)((_MF_LCDATA.ajd[_MF_LCDATA.aje+76+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368]<<8)+_MF_LCDATA.ajd[_MF_LCDATA.aje+76+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368 +1]))
,_MF_LCDATA._MF_LCBLOCK,384);
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+359+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+114,8);
if(0<ll)
{
Buffer.BlockCopy(_MF_LITBLOCK,549,_MF_LCDATA._MF_LCBLOCK,368,2);
}
else {
Buffer.BlockCopy(_MF_LITBLOCK,71,_MF_LCDATA._MF_LCBLOCK,368,2);
}
_MF_PERFORM_346_29(ref _MF_LCDATA);
// The do/while(false) block allows `break` to skip the `_MF_PERFORM_346_36` call. When
// working-storage slot 72 holds 3 or 0, the empty branch falls through to that call.
do {
if(3==Comp5.Load32bitU(_MF_WSBLOCK,72,4)||0==Comp5.Load32bitU(_MF_WSBLOCK,72,4))
{
}
else
if((3!=Comp5.Load32bitU(_MF_WSBLOCK,76,4)&&0!=Comp5.Load32bitU(_MF_WSBLOCK,76,4))
||Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,551,2,5)>0
&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,556,2,5)!=0
||Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,561,2,5)==0
&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,566,2,5)==0)
{
break;
}
Comp5.Store32bit(
(int)(uint)(27)
,_MF_LCDATA._MF_LCBLOCK,14288);
Buffer.BlockCopy(_MF_LITBLOCK,0,_MF_LCDATA._MF_LCBLOCK,14296,4);
Comp5.Store32bit(
(int)(uint)(1)
,_MF_LCDATA._MF_LCBLOCK,14292);
_MF_PERFORM_346_36(ref _MF_LCDATA);
}
while(false);
// Runs for every accepted entry, whether or not `_MF_PERFORM_346_36` was called.
_MF_PERFORM_346_37(ref _MF_LCDATA);
}
}
// Decrements the counter and stops after entry 1 has been handled.
Comp5.Store32bit(
(int)(uint)((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)
,_MF_LCDATA._MF_LCBLOCK,388);
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)==0)
{
break;
}
}
return;
}
/// <summary>
/// Performs the same countdown walk as `_MF_PERFORM_346_1` without its selection test, the 8-byte
/// copy from +359 or the `_MF_PERFORM_346_37` call. It does not set `ahx`/`ahy` itself, so the
/// cursor must already point at a valid area, for example the one `_MF_PERFORM_346_1` sets up.
/// </summary>
private void _MF_PERFORM_346_31(
ref _MF_LCTYPE_1 _MF_LCDATA) {
#pragma warning disable 219
byte[]  _MF_WSBLOCK = this._MF_WSBLOCK;
_MF_LCDATA.ahx[_MF_LCDATA.ahy+4]=1;
_MF_LCDATA.aje=mp;
_MF_LCDATA.ajd=mo;
Comp5.Store32bit(
(int)mu
,_MF_LCDATA._MF_LCBLOCK,388);
// The 2-byte field at 368 is set once before the loop, and every entry sees the same value.
Buffer.BlockCopy(_MF_LITBLOCK,571,_MF_LCDATA._MF_LCBLOCK,368,2);
while(true)
{
if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LITBLOCK,0,4)!=0
&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LITBLOCK,545,4)!=0)
{
_MF_LCDATA.ahx[_MF_LCDATA.ahy+7]=0;
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+52+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+152,4);
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+64+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+100,4);
Buffer.BlockCopy(_MF_LCDATA.ajd,_MF_LCDATA.aje+74+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368,_MF_LCDATA.ahx,_MF_LCDATA.ahy+50,2);
_MF_LCDATA.ahx[_MF_LCDATA.ahy+5]=_MF_LCDATA.ajd[_MF_LCDATA.aje+89+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368];
Comp5.Store32bit(
(int)(ushort)((int)(ushort)((_MF_LCDATA.ajd[_MF_LCDATA.aje+76+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368]<<8)+_MF_LCDATA.ajd[_MF_LCDATA.aje+76+((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)*368 +1]))
,_MF_LCDATA._MF_LCBLOCK,384);
_MF_PERFORM_346_29(ref _MF_LCDATA);
do {
if(3==Comp5.Load32bitU(_MF_WSBLOCK,72,4)||0==Comp5.Load32bitU(_MF_WSBLOCK,72,4))
{
}
else
if((3!=Comp5.Load32bitU(_MF_WSBLOCK,76,4)&&0!=Comp5.Load32bitU(_MF_WSBLOCK,76,4))
||Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,551,2,5)>0
&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,556,2,5)!=0
||Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,561,2,5)==0
&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx,_MF_LCDATA.ahy,_MF_LITBLOCK,566,2,5)==0)
{
break;
}
Comp5.Store32bit(
(int)(uint)(27)
,_MF_LCDATA._MF_LCBLOCK,14288);
Buffer.BlockCopy(_MF_LITBLOCK,0,_MF_LCDATA._MF_LCBLOCK,14296,4);
Comp5.Store32bit(
(int)(uint)(1)
,_MF_LCDATA._MF_LCBLOCK,14292);
_MF_PERFORM_346_36(ref _MF_LCDATA);
}
while(false);
}
Comp5.Store32bit(
(int)(uint)((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)-1)
,_MF_LCDATA._MF_LCBLOCK,388);
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,388,4)==0)
{
break;
}
}
}
}
}
