/*
 * Matches a keyword held in the per-call local block against a table of fixed literals, then
 * performs the paragraph bound to the literal that matches. The keyword is uppercased in place,
 * and the text after it is copied into a blanked 4096-byte area. A value that opens with a single
 * '$' gets an extra paragraph before dispatch. Dispatch runs two else-if chains: the first only
 * while the instance field lh is zero, the second on every call. Each branch tests the length
 * before the bytes, so a match needs both the same length and the same content.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
{
/// <summary>
/// Takes the local data by ref, so every paragraph it performs reads and writes the same block.
/// Their changes are seen by the later steps here and by the caller. The keyword sits at local
/// offset 11776 in a 256-byte field, its length is at offset 28, and the derived value length goes
/// to offset 24.
/// </summary>
[SpecialNameAttribute()]void _MF_PERFORM_346_199(ref _MF_LCTYPE_1 _MF_LCDATA)
{
// Copies the array reference, not the bytes, so writes through the local still land in the
// instance's working storage.
byte[] _MF_WSBLOCK=this._MF_WSBLOCK;
// Uppercases only the first n bytes of the keyword field, where n is the length at offset 28. The
// comparisons below are exact byte compares on this uppercased form, so two inputs that differ
// only in letter case match the same way.
CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 11776, 256, -1744830464), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4));
// Derives the value length into offset 24 in three steps: the 2-byte count at working-storage
// offset 3476, minus the keyword length, minus one. For a count of 20 and a keyword length of 13,
// the result is 20 - 13 - 1 = 6.
Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2)), _MF_LCDATA._MF_LCBLOCK, 24);
// The unsigned loads are subtracted and then cast to int. A count smaller than the keyword length
// plus one therefore ends up negative here rather than as a large positive number.
Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)-Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4)), _MF_LCDATA._MF_LCBLOCK, 24);
// The minus one matches the extra byte the copy below skips past the keyword (start 11776 + length
// + 1). Count and start stay in step, so changing one needs the same change in the other.
Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)-1), _MF_LCDATA._MF_LCBLOCK, 24);
// Blanks the 4096-byte destination with spaces before the copy, so bytes past the copied value
// read as spaces rather than leftovers from an earlier call.
Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 3584, (byte)32, 4096);
// Blanks a 4096-byte working-storage area as well. This happens before any dispatch, so the area
// is spaces even when no keyword matches.
Alphanumeric.InitBlock(_MF_WSBLOCK, 8408, (byte)32, 4096);
// Copies the value starting one byte past the keyword's end, at 11776 + length + 2 - 1; for a
// 13-byte keyword that is offset 11790. The count comes from offset 24, e.g. 6 bytes into
// 3584..3589. A negative count makes Buffer.BlockCopy throw ArgumentOutOfRangeException. BlockCopy
// checks only the array bounds, so keeping the count within the 4096 bytes blanked above is up to
// the caller's data.
System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 11776+(int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4)+2-1, _MF_LCDATA._MF_LCBLOCK, 3584, (int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)));
// 36 is the ASCII code for '$'. The extra paragraph runs only for a value longer than one byte
// that starts with exactly one '$': '$X' qualifies, while '$$X' and a lone '$' do not.
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)>1&&_MF_LCDATA._MF_LCBLOCK[3584]==36&&_MF_LCDATA._MF_LCBLOCK[3584+1]!=36)
{
// Runs before dispatch and gets the block by ref, so anything it changes in the block is what the
// keyword chains below see.
_MF_PERFORM_346_200(ref _MF_LCDATA);
}
{
// Read after the '$' step rather than earlier, so the chains test the length as it stands now.
uint _MF_EV_8_9_=Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4);
// The first table is consulted only when lh is zero. With any other value, those keywords reach
// only the second chain, where they match only if an equal literal is there.
if(0==this.lh)
{
// The && short-circuits, so the byte compare runs only when the lengths are equal. Both lengths
// passed to the compare are that same value, so no padding of a shorter operand comes into play.
// At most one paragraph in this chain runs.
if(_MF_EV_8_9_==13&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1303, 13, 13)==0)
{
_MF_PERFORM_346_201(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==15&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1316, 15, 15)==0)
{
_MF_PERFORM_346_202(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1331, 11, 11)==0)
{
_MF_PERFORM_346_203(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1342, 11, 11)==0)
{
_MF_PERFORM_346_204(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1353, 11, 11)==0)
{
_MF_PERFORM_346_205(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1364, 11, 11)==0)
{
_MF_PERFORM_346_206(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1375, 14, 14)==0)
{
_MF_PERFORM_346_207(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==13&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1389, 13, 13)==0)
{
_MF_PERFORM_346_208(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1402, 10, 10)==0)
{
_MF_PERFORM_346_209(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1412, 8, 8)==0)
{
_MF_PERFORM_346_210(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1420, 14, 14)==0)
{
_MF_PERFORM_346_211(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1434, 8, 8)==0)
{
_MF_PERFORM_346_212(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==19&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1442, 19, 19)==0)
{
_MF_PERFORM_346_213(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 15, 14, 14)==0)
{
_MF_PERFORM_346_214(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==5&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1461, 5, 5)==0)
{
_MF_PERFORM_346_215(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==7&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1466, 7, 7)==0)
{
_MF_PERFORM_346_216(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==6&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1473, 6, 6)==0)
{
_MF_PERFORM_346_217(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1479, 11, 11)==0)
{
_MF_PERFORM_346_218(ref _MF_LCDATA);
}
}
// Reloaded because a paragraph performed in the first chain gets the block by ref and may change
// offset 28. This chain runs whether or not lh is zero, so when lh is zero a keyword is tested
// against both tables.
_MF_EV_8_9_=Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4);
// The second table continues the literal sequence from 1490 (1479 + 11). As above, only the first
// branch whose length and bytes both match is performed.
if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1490, 11, 11)==0)
{
_MF_PERFORM_346_219(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1501, 11, 11)==0)
{
_MF_PERFORM_346_220(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1512, 11, 11)==0)
{
_MF_PERFORM_346_221(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==12&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1523, 12, 12)==0)
{
_MF_PERFORM_346_222(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1535, 11, 11)==0)
{
_MF_PERFORM_346_223(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==5&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1546, 5, 5)==0)
{
_MF_PERFORM_346_224(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==3&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1551, 3, 3)==0)
{
_MF_PERFORM_346_225(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1554, 8, 8)==0)
{
_MF_PERFORM_346_226(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1562, 9, 9)==0)
{
_MF_PERFORM_346_227(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1571, 10, 10)==0)
{
_MF_PERFORM_346_228(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1581, 11, 11)==0)
{
_MF_PERFORM_346_229(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1592, 10, 10)==0)
{
_MF_PERFORM_346_230(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1602, 9, 9)==0)
{
_MF_PERFORM_346_231(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1611, 9, 9)==0)
{
_MF_PERFORM_346_232(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1620, 9, 9)==0)
{
_MF_PERFORM_346_233(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1629, 10, 10)==0)
{
_MF_PERFORM_346_234(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1639, 10, 10)==0)
{
_MF_PERFORM_346_235(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1649, 14, 14)==0)
{
_MF_PERFORM_346_236(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==18&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1663, 18, 18)==0)
{
_MF_PERFORM_346_237(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1681, 10, 10)==0)
{
_MF_PERFORM_346_238(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1691, 11, 11)==0)
{
_MF_PERFORM_346_239(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1702, 8, 8)==0)
{
_MF_PERFORM_346_240(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1710, 9, 9)==0)
{
_MF_PERFORM_346_241(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1719, 9, 9)==0)
{
_MF_PERFORM_346_242(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1728, 9, 9)==0)
{
_MF_PERFORM_346_243(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1737, 10, 10)==0)
{
_MF_PERFORM_346_244(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1747, 11, 11)==0)
{
_MF_PERFORM_346_245(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==12&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1758, 12, 12)==0)
{
_MF_PERFORM_346_246(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1770, 9, 9)==0)
{
_MF_PERFORM_346_247(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1779, 10, 10)==0)
{
_MF_PERFORM_346_248(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1789, 9, 9)==0)
{
_MF_PERFORM_346_249(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1798, 9, 9)==0)
{
_MF_PERFORM_346_250(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1807, 9, 9)==0)
{
_MF_PERFORM_346_251(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1816, 8, 8)==0)
{
_MF_PERFORM_346_252(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1824, 10, 10)==0)
{
_MF_PERFORM_346_253(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1834, 8, 8)==0)
{
_MF_PERFORM_346_254(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==15&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1842, 15, 15)==0)
{
_MF_PERFORM_346_255(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==12&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1857, 12, 12)==0)
{
_MF_PERFORM_346_256(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==16&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1869, 16, 16)==0)
{
_MF_PERFORM_346_257(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1885, 8, 8)==0)
{
_MF_PERFORM_346_258(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==15&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1893, 15, 15)==0)
{
_MF_PERFORM_346_259(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1908, 14, 14)==0)
{
_MF_PERFORM_346_260(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==17&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1922, 17, 17)==0)
{
_MF_PERFORM_346_261(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==15&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1939, 15, 15)==0)
{
_MF_PERFORM_346_262(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1954, 8, 8)==0)
{
_MF_PERFORM_346_263(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1962, 11, 11)==0)
{
_MF_PERFORM_346_264(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1973, 8, 8)==0)
{
_MF_PERFORM_346_265(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1981, 9, 9)==0)
{
_MF_PERFORM_346_266(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 1990, 11, 11)==0)
{
_MF_PERFORM_346_267(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2001, 11, 11)==0)
{
_MF_PERFORM_346_268(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==12&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2012, 12, 12)==0)
{
_MF_PERFORM_346_269(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==7&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 907, 7, 7)==0)
{
_MF_PERFORM_346_270(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2024, 14, 14)==0)
{
_MF_PERFORM_346_271(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==17&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2038, 17, 17)==0)
{
_MF_PERFORM_346_272(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==7&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2055, 7, 7)==0)
{
_MF_PERFORM_346_273(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==21&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2062, 21, 21)==0)
{
_MF_PERFORM_346_274(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==16&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2083, 16, 16)==0)
{
_MF_PERFORM_346_275(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==17&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2099, 17, 17)==0)
{
_MF_PERFORM_346_276(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==7&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2116, 7, 7)==0)
{
_MF_PERFORM_346_277(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2123, 9, 9)==0)
{
_MF_PERFORM_346_278(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2132, 14, 14)==0)
{
_MF_PERFORM_346_279(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==7&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2146, 7, 7)==0)
{
_MF_PERFORM_346_280(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==14&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2153, 14, 14)==0)
{
_MF_PERFORM_346_281(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==15&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2167, 15, 15)==0)
{
_MF_PERFORM_346_282(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2182, 8, 8)==0)
{
_MF_PERFORM_346_283(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==10&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2190, 10, 10)==0)
{
_MF_PERFORM_346_284(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==7&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2200, 7, 7)==0)
{
_MF_PERFORM_346_285(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2207, 9, 9)==0)
{
_MF_PERFORM_346_286(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==8&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2216, 8, 8)==0)
{
_MF_PERFORM_346_287(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==11&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2224, 11, 11)==0)
{
_MF_PERFORM_346_288(ref _MF_LCDATA);
}
else if(_MF_EV_8_9_==9&&Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_LITBLOCK, 2235, 9, 9)==0)
{
// This is the last branch. A keyword that matches nothing in either chain leaves only the
// uppercased keyword, the copied value and the two blanked areas as the method's effect.
_MF_PERFORM_346_289(ref _MF_LCDATA);
}
}
}
}
}
