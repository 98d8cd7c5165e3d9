/*
 * Reads and refreshes header and key state by moving values between one shared working byte block,
 * a literal block and caller buffers reached through the ref structure, with every offset fixed. A
 * one-byte status at 35296 is checked for 48 after nearly every step, and any callee can change
 * it, so each later step runs only while the status still holds 48. On the path from 56, byte
 * 35740 is cleared and 438 runs; it sets the status, then may call 258 (through 634 and 632, which
 * decode a record from art/aru with 202 or 206) and 439. 460 and 464 step a big-endian counter at
 * 37056 and write it into the key buffer at 40520, and 445 later saves that buffer to apv+496,
 * where 439 compares against it.
 */
namespace QuabeVex.COBOL.FileHandler
{

public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
{
#line 1171 "GARDELIO.cbl"
/// <summary>
/// Runs 127 first, then takes a main path guarded by three flag bytes. In that path, when 40244
/// holds 1 and byte 40270 is zero, a key comparison sets a marker of 1 or 2 at 35296. Otherwise
/// 303, 283 and 347 run. Either way the marker is then replaced by one of two 2-byte literals. If
/// the three flag bytes do not allow the main path, the status is left as 127 set it. After that a
/// chain of steps follows, each taken only while the status holds 48.
/// </summary>
void _MF_PERFORM_802794_439(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1172 "GARDELIO.cbl"
this._MF_PERFORM_802794_127(ref _MF_LCDATA);
#line 1174 "GARDELIO.cbl"
if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64545, 1) == 0 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64549, 1) != 20) && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64546, 1) == 0)
{
#line 1176 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40244, 4) == 1 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40270, 1) == 0)
{
#line 1177 "GARDELIO.cbl"
// Marker 2 is the default, and the comparison below can lower it to 1. Either marker is only
// temporary: the block at 42 overwrites both bytes at 35296 with a literal.
_MF_WSBLOCK[35296] = 2;
#line 1178 "GARDELIO.cbl"
// The key of length 40212, taken at offset 40224 into apj, is compared with the one saved at
// apv+496 by 728. Only a key below the saved one moves the marker from 2 to 1.
if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40224, 4) + 1 - 1), _MF_LCDATA.apv, _MF_LCDATA.apw + 496, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4)) > 0)
{
#line 1179 "GARDELIO.cbl"
_MF_WSBLOCK[35296] = 1;
#line 1179 "GARDELIO.cbl"
}
#line 1174 "GARDELIO.cbl"
}
else
{
#line 1185 "GARDELIO.cbl"
this._MF_PERFORM_802794_303(ref _MF_LCDATA);
#line 1194 "GARDELIO.cbl"
this._MF_PERFORM_802794_283(ref _MF_LCDATA);
#line 1195 "GARDELIO.cbl"
this._MF_PERFORM_802794_347(ref _MF_LCDATA);
#line 1174 "GARDELIO.cbl"
}
#line 1200 "GARDELIO.cbl"
// Whatever the branch above left, including any status set by 303, 283 or 347, is reduced here to
// one of two literals: literal 2961 only for marker 1, and literal 324 for every other value.
if (_MF_WSBLOCK[35296] == 1)
{
#line 1201 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2961, 2);
#line 1201 "GARDELIO.cbl"
}
else
{
#line 1203 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
#line 1201 "GARDELIO.cbl"
}
#line 1207 "GARDELIO.cbl"
}
#line 1208 "GARDELIO.cbl"
// 412 runs only while the status byte still holds 48. This test is repeated before each later step
// because any callee can change the status.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1209 "GARDELIO.cbl"
this._MF_PERFORM_802794_412(ref _MF_LCDATA);
#line 1208 "GARDELIO.cbl"
}
#line 1215 "GARDELIO.cbl"
// A zero byte at 65078 selects the longer sequence, from 429 to the block at 95. Any other value
// runs only 172, at 136.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65078, 1) == 0)
{
#line 1216 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1220 "GARDELIO.cbl"
this._MF_PERFORM_802794_429(ref _MF_LCDATA);
#line 1216 "GARDELIO.cbl"
}
#line 1216 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1222 "GARDELIO.cbl"
this._MF_PERFORM_802794_172(ref _MF_LCDATA);
#line 1216 "GARDELIO.cbl"
}
#line 1218 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1225 "GARDELIO.cbl"
// Saves the 8 bytes at 35320 into 40304. 442 and 462 read this copy back later.
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 40304, 8);
#line 1227 "GARDELIO.cbl"
// 440 runs only when both flag bytes 64981 and 65074 are zero.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64981, 1) == 0 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65074, 1) == 0)
{
#line 1228 "GARDELIO.cbl"
this._MF_PERFORM_802794_440(ref _MF_LCDATA);
#line 1227 "GARDELIO.cbl"
}
#line 1225 "GARDELIO.cbl"
}
#line 1219 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1239 "GARDELIO.cbl"
// If the 2 bytes at 37078 match either literal, the region at 61288 is copied over 62312, for the
// length given by the 4-byte value at 65056. Otherwise 441 runs and the 4-byte counter at 37056 is
// seeded from a literal, and 460 later increments that counter.
if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 2917, 2) == 0 || global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37078, _MF_LITBLOCK, 899, 2) == 0)
{
#line 1241 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 61288, _MF_WSBLOCK, 62312, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65056, 4));
#line 1239 "GARDELIO.cbl"
}
else
{
#line 1243 "GARDELIO.cbl"
this._MF_PERFORM_802794_441(ref _MF_LCDATA);
#line 1244 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 37056, _MF_LITBLOCK, 686, 4);
#line 1239 "GARDELIO.cbl"
}
#line 1249 "GARDELIO.cbl"
// Clears the flag that 464 sets whenever it rewrites the 62312 region, so the 155/277 steps begin
// with it at zero.
_MF_WSBLOCK[37041] = (byte)(0);
#line 1250 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35320, _MF_WSBLOCK, 37296, 8);
#line 1251 "GARDELIO.cbl"
_MF_WSBLOCK[37082] = (byte)(64);
#line 1252 "GARDELIO.cbl"
this._MF_PERFORM_802794_155(ref _MF_LCDATA);
#line 1254 "GARDELIO.cbl"
this._MF_PERFORM_802794_277(ref _MF_LCDATA);
#line 1256 "GARDELIO.cbl"
// The literal is written into 64940 only when 155 or 277 has changed the status from 48.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) != 48)
{
#line 1257 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64940, _MF_LITBLOCK, 0, 4);
#line 1256 "GARDELIO.cbl"
}
#line 1219 "GARDELIO.cbl"
}
#line 1216 "GARDELIO.cbl"
}
else
{
#line 1260 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1261 "GARDELIO.cbl"
this._MF_PERFORM_802794_172(ref _MF_LCDATA);
#line 1260 "GARDELIO.cbl"
}
#line 1216 "GARDELIO.cbl"
}
#line 1264 "GARDELIO.cbl"
// 56 clears byte 35740 before reaching this method, so on that path 176 runs unless something in
// between has set that byte.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35740, 1) == 0)
{
#line 1265 "GARDELIO.cbl"
this._MF_PERFORM_802794_176(ref _MF_LCDATA);
#line 1264 "GARDELIO.cbl"
}
#line 1269 "GARDELIO.cbl"
// A status other than 48 sets 64550 to 255. 634 writes the same value when the decoded 64808
// changes, and 298 writes 2.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) != 48)
{
#line 1270 "GARDELIO.cbl"
_MF_WSBLOCK[64550] = (byte)(255);
#line 1269 "GARDELIO.cbl"
}
#line 1271 "GARDELIO.cbl"
// 170 runs whatever the status is, and 171 follows only when byte 64980 is 0 or 1.
this._MF_PERFORM_802794_170(ref _MF_LCDATA);
#line 1278 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64980, 1) <= 1)
{
#line 1279 "GARDELIO.cbl"
this._MF_PERFORM_802794_171(ref _MF_LCDATA);
#line 1278 "GARDELIO.cbl"
}
#line 1172 "GARDELIO.cbl"
}

#line 1568 "GARDELIO.cbl"
/// <summary>
/// Decodes a record whose fields are 32-bit big-endian, and 632 uses it when byte 64979 is below 3.
/// Each field is widened to 64 bits in the scratch slot 35368 and, in most cases, passed through
/// 205 before being copied to its destination: +25 goes to 64728, +29 to 64736, +33 to 64672 and
/// +37 to 64688. The +33 and +37 values are increased by one first. Later fields fill 64812, 64850,
/// 37076 and 64808.
/// </summary>
void _MF_PERFORM_802794_206(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1568 "GARDELIO.cbl"
#line 1568 "GARDELIO.cbl"
#line 1568 "GARDELIO.cbl"
#line 1570 "GARDELIO.cbl"
// Casting to uint before widening keeps the value unsigned. Bytes FF FF FF FF come out of
// LoadBigEndian32 as -1, and through (uint) they become 4294967295 rather than -1 as a long.
global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 25), _MF_WSBLOCK, 35368);
#line 1571 "GARDELIO.cbl"
this._MF_PERFORM_802794_205(ref _MF_LCDATA);
#line 1572 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35368, _MF_WSBLOCK, 64728, 8);
#line 1573 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 29), _MF_WSBLOCK, 35368);
#line 1574 "GARDELIO.cbl"
this._MF_PERFORM_802794_205(ref _MF_LCDATA);
#line 1575 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35368, _MF_WSBLOCK, 64736, 8);
#line 1576 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 33), _MF_WSBLOCK, 35368);
#line 1577 "GARDELIO.cbl"
// Example: bytes 00 00 01 00 at +33 give 256, and the scratch slot now holds 257.
global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35368, 8) + 1)), _MF_WSBLOCK, 35368);
#line 1578 "GARDELIO.cbl"
// When bit 8 of byte 37459 is set and 64979 is 1, the incremented value is discarded and the 8
// bytes at 64680 are used instead. Otherwise 381 processes the value in place before it reaches
// 64672.
if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37459, 1) & 8) != 0 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64979, 1) == 1)
{
#line 1579 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64680, _MF_WSBLOCK, 35368, 8);
#line 1578 "GARDELIO.cbl"
}
else
{
#line 1581 "GARDELIO.cbl"
this._MF_PERFORM_802794_381(ref _MF_LCDATA);
#line 1578 "GARDELIO.cbl"
}
#line 1582 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35368, _MF_WSBLOCK, 64672, 8);
#line 1583 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)(uint)LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 37), _MF_WSBLOCK, 35368);
#line 1584 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)((global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35368, 8) + 1)), _MF_WSBLOCK, 35368);
#line 1585 "GARDELIO.cbl"
this._MF_PERFORM_802794_205(ref _MF_LCDATA);
#line 1586 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35368, _MF_WSBLOCK, 64688, 8);
#line 1587 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit(LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 49), _MF_WSBLOCK, 64812);
#line 1588 "GARDELIO.cbl"
// The first 14 bytes of 64836 come from a literal, because this record format supplies only the
// second 14-byte part at +53. 202 copies both parts from the record.
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64836, _MF_LITBLOCK, 3015, 14);
#line 1589 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 53, _MF_WSBLOCK, 64850, 14);
#line 1590 "GARDELIO.cbl"
// Stores the single byte at +12 as a 2-byte big-endian number at 37076..37077. Because the source
// is one byte, the high byte written to 37076 is always zero. 634 compares these 2 bytes with a
// literal.
_MF_WSBLOCK[37077] = (byte)((_MF_LCDATA.art[_MF_LCDATA.aru + 12])); _MF_WSBLOCK[37076] = (byte)((_MF_LCDATA.art[_MF_LCDATA.aru + 12] >> 8));
#line 1591 "GARDELIO.cbl"
// The 32-bit value for 64808 comes from +41 when 64979 is 1 and from +67 otherwise. 634 compares
// the result with the copy 632 saved before decoding.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64979, 1) == 1)
{
#line 1592 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit(LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 41), _MF_WSBLOCK, 64808);
#line 1591 "GARDELIO.cbl"
}
else
{
#line 1594 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit(LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 67), _MF_WSBLOCK, 64808);
#line 1591 "GARDELIO.cbl"
}
#line 1568 "GARDELIO.cbl"
}

#line 1528 "GARDELIO.cbl"
/// <summary>
/// Decodes the record layout used when byte 64979 is 3 or more. It fills the same slots as 206, but
/// from 64-bit big-endian fields at other offsets, and it also fills 64744, which 206 does not set.
/// Unlike 206, it applies no increment and no call to 205.
/// </summary>
void _MF_PERFORM_802794_202(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1528 "GARDELIO.cbl"
#line 1528 "GARDELIO.cbl"
#line 1528 "GARDELIO.cbl"
#line 1530 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 152), _MF_WSBLOCK, 64728);
#line 1531 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 160), _MF_WSBLOCK, 64736);
#line 1532 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 184), _MF_WSBLOCK, 64744);
#line 1533 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 128), _MF_WSBLOCK, 64672);
#line 1534 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 120), _MF_WSBLOCK, 64688);
#line 1535 "GARDELIO.cbl"
// With flag 65074 set, 64672 is raised to at least 64688, compared as unsigned values. For
// example, 10 and 15 leave both slots at 15, while 20 and 15 leave them unchanged.
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65074, 1) != 0 && global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64688, 8) > global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 64672, 8))
{
#line 1536 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64688, _MF_WSBLOCK, 64672, 8);
#line 1535 "GARDELIO.cbl"
}
#line 1537 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit(LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 100), _MF_WSBLOCK, 64812);
#line 1538 "GARDELIO.cbl"
// Here the 2 bytes for 37076 are taken directly from the record, whereas 206 builds them from a
// single byte.
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 6, _MF_WSBLOCK, 37076, 2);
#line 1539 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 8, _MF_WSBLOCK, 64836, 14);
#line 1540 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 22, _MF_WSBLOCK, 64850, 14);
#line 1541 "GARDELIO.cbl"
// A zero byte at +77 leaves 64974 and 64704 holding their earlier values. Only a nonzero byte
// replaces both.
if ((_MF_LCDATA.art[_MF_LCDATA.aru + 77]) != 0)
{
#line 1542 "GARDELIO.cbl"
_MF_WSBLOCK[64974] = (byte)(_MF_LCDATA.art[_MF_LCDATA.aru + 77]);
#line 1543 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store64bit(LoadBigEndian64(_MF_LCDATA.art, _MF_LCDATA.aru + 64), _MF_WSBLOCK, 64704);
#line 1541 "GARDELIO.cbl"
}
#line 1545 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit(LoadBigEndian32(_MF_LCDATA.art, _MF_LCDATA.aru + 104), _MF_WSBLOCK, 64808);
#line 1546 "GARDELIO.cbl"
_MF_WSBLOCK[64977] = (byte)((_MF_LCDATA.art[_MF_LCDATA.aru + 119]));
#line 1547 "GARDELIO.cbl"
// These three 8-byte fields are copied raw, without the big-endian conversion used above, so they
// keep the record's byte order.
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 208, _MF_WSBLOCK, 64624, 8);
#line 1548 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 216, _MF_WSBLOCK, 64632, 8);
#line 1549 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 224, _MF_WSBLOCK, 64640, 8);
#line 1528 "GARDELIO.cbl"
}

#line 1497 "GARDELIO.cbl"
/// <summary>
/// Runs 216 and 620, and then, only while the status holds 48, decodes the record. Before decoding
/// it saves the current 64808 into sh, because both 202 and 206 overwrite 64808 and 634 compares
/// the new value with the saved one.
/// </summary>
void _MF_PERFORM_802794_632(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1497 "GARDELIO.cbl"
#line 1497 "GARDELIO.cbl"
#line 1497 "GARDELIO.cbl"
#line 1500 "GARDELIO.cbl"
this._MF_PERFORM_802794_216(ref _MF_LCDATA);
#line 1501 "GARDELIO.cbl"
this._MF_PERFORM_802794_620(ref _MF_LCDATA);
#line 1525 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1526 "GARDELIO.cbl"
this.sh = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64808, 4);
#line 1527 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64979, 1) >= 3)
{
#line 1528 "GARDELIO.cbl"
this._MF_PERFORM_802794_202(ref _MF_LCDATA);
#line 1527 "GARDELIO.cbl"
}
#line 1527 "GARDELIO.cbl"
else
{
#line 1550 "GARDELIO.cbl"
this._MF_PERFORM_802794_206(ref _MF_LCDATA);
#line 1527 "GARDELIO.cbl"
}
#line 1525 "GARDELIO.cbl"
}
#line 1497 "GARDELIO.cbl"
}

#line 1552 "GARDELIO.cbl"
/// <summary>
/// Decodes the record through 632, then checks the 2-byte field at 37076 that the decoder wrote. A
/// value other than the literal sets 64362 to 10, runs 147 and replaces the status with literal
/// 2881. A matching value with a changed 64808 runs 92 and sets 64550 to 255.
/// </summary>
void _MF_PERFORM_802794_634(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1552 "GARDELIO.cbl"
#line 1552 "GARDELIO.cbl"
#line 1552 "GARDELIO.cbl"
#line 1554 "GARDELIO.cbl"
this._MF_PERFORM_802794_632(ref _MF_LCDATA);
#line 1555 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1556 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 696, 2) != 0)
{
#line 1557 "GARDELIO.cbl"
_MF_WSBLOCK[64362] = (byte)(10);
#line 1558 "GARDELIO.cbl"
this._MF_PERFORM_802794_147(ref _MF_LCDATA);
#line 1559 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2881, 2);
#line 1555 "GARDELIO.cbl"
}
#line 1560 "GARDELIO.cbl"
else
{
#line 1561 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64808, 4) != this.sh)
{
#line 1562 "GARDELIO.cbl"
this._MF_PERFORM_802794_92(ref _MF_LCDATA);
#line 1563 "GARDELIO.cbl"
_MF_WSBLOCK[64550] = (byte)(255);
#line 1561 "GARDELIO.cbl"
}
#line 1555 "GARDELIO.cbl"
}
#line 1555 "GARDELIO.cbl"
}
#line 1552 "GARDELIO.cbl"
}

#line 1580 "GARDELIO.cbl"
/// <summary>
/// Runs 323. If the status is 48, 634 follows only when byte 64971 is 1 and the 4-byte field 37072
/// is nonzero; 438 sets 37072 to 2 just before calling here. If the status is not 48 and rn equals
/// 1, the status is overwritten with the same literal 324 that 438 preloads.
/// </summary>
void _MF_PERFORM_802794_258(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1580 "GARDELIO.cbl"
#line 1580 "GARDELIO.cbl"
#line 1580 "GARDELIO.cbl"
#line 1582 "GARDELIO.cbl"
this._MF_PERFORM_802794_323(ref _MF_LCDATA);
#line 1583 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1585 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64971, 1) == 1 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37072, 4) != 0)
{
#line 1586 "GARDELIO.cbl"
this._MF_PERFORM_802794_634(ref _MF_LCDATA);
#line 1585 "GARDELIO.cbl"
}
#line 1583 "GARDELIO.cbl"
}
#line 1590 "GARDELIO.cbl"
else
{
#line 1591 "GARDELIO.cbl"
if (1 == this.rn)
{
#line 1592 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
#line 1591 "GARDELIO.cbl"
}
#line 1590 "GARDELIO.cbl"
}
#line 1580 "GARDELIO.cbl"
}

#line 1912 "GARDELIO.cbl"
/// <summary>
/// Preloads the status with literal 324. A zero byte at 64585 replaces that with literal 328 and
/// ends the method. When 65152 holds 11, the preload stays and nothing else runs. Otherwise 413,
/// 258, 39 and 439 run under their own guards, and 39 runs whenever byte 37095 is nonzero, whatever
/// the status is.
/// </summary>
void _MF_PERFORM_802794_438(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1912 "GARDELIO.cbl"
#line 1912 "GARDELIO.cbl"
#line 1912 "GARDELIO.cbl"
#line 1913 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
#line 1914 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64585, 1) == 0)
{
#line 1915 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 328, 2);
#line 1914 "GARDELIO.cbl"
}
#line 1916 "GARDELIO.cbl"
else
{
#line 1917 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65152, 1) != 11)
{
#line 1918 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64540, 1) == 1)
{
#line 1919 "GARDELIO.cbl"
this._MF_PERFORM_802794_413(ref _MF_LCDATA);
#line 1918 "GARDELIO.cbl"
}
#line 1920 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64971, 1) != 0)
{
#line 1921 "GARDELIO.cbl"
// Makes 37072 nonzero, which satisfies the check 258 makes before calling 634.
global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(2), _MF_WSBLOCK, 37072);
#line 1922 "GARDELIO.cbl"
this._MF_PERFORM_802794_258(ref _MF_LCDATA);
#line 1920 "GARDELIO.cbl"
}
#line 1924 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37095, 1) != 0)
{
#line 1925 "GARDELIO.cbl"
this._MF_PERFORM_802794_39(ref _MF_LCDATA);
#line 1924 "GARDELIO.cbl"
}
#line 1926 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 1928 "GARDELIO.cbl"
this._MF_PERFORM_802794_439(ref _MF_LCDATA);
#line 1926 "GARDELIO.cbl"
}
#line 1918 "GARDELIO.cbl"
}
#line 1933 "GARDELIO.cbl"
}
#line 1912 "GARDELIO.cbl"
}

#line 1937 "GARDELIO.cbl"
/// <summary>
/// Clears byte 35740 before 438, because 439 runs 176 only while that byte is still zero.
/// </summary>
void _MF_PERFORM_802794_56(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1937 "GARDELIO.cbl"
#line 1937 "GARDELIO.cbl"
#line 1937 "GARDELIO.cbl"
#line 1938 "GARDELIO.cbl"
_MF_WSBLOCK[35740] = (byte)(0);
#line 1939 "GARDELIO.cbl"
this._MF_PERFORM_802794_438(ref _MF_LCDATA);
#line 1937 "GARDELIO.cbl"
}

#line 2045 "GARDELIO.cbl"
/// <summary>
/// Runs 127 and 283, sets uy to 1, and then runs 292, in that fixed order.
/// </summary>
void _MF_PERFORM_802794_955(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2045 "GARDELIO.cbl"
#line 2045 "GARDELIO.cbl"
#line 2045 "GARDELIO.cbl"
#line 2046 "GARDELIO.cbl"
this._MF_PERFORM_802794_127(ref _MF_LCDATA);
#line 2047 "GARDELIO.cbl"
this._MF_PERFORM_802794_283(ref _MF_LCDATA);
#line 2048 "GARDELIO.cbl"
this.uy = 1;
#line 2049 "GARDELIO.cbl"
this._MF_PERFORM_802794_292(ref _MF_LCDATA);
#line 2045 "GARDELIO.cbl"
}

#line 1996 "GARDELIO.cbl"
/// <summary>
/// Adds the 4-byte value at 64952 to the total at 35396, plus the value at 65052 when flag 65075 is
/// set. It then runs 810 and, while the status holds 48, runs a second chain. 544 runs at the end
/// whatever the status is.
/// </summary>
void _MF_PERFORM_802794_430(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1996 "GARDELIO.cbl"
#line 1996 "GARDELIO.cbl"
#line 1996 "GARDELIO.cbl"
#line 1997 "GARDELIO.cbl"
this._MF_PERFORM_802794_136(ref _MF_LCDATA);
#line 1998 "GARDELIO.cbl"
// The sum is stored back as 32 bits, so it wraps modulo 2^32. Example: 100 plus 20, plus 8 when
// 65075 is set, gives 128.
global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4)), _MF_WSBLOCK, 35396);
#line 1999 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65075, 1) != 0)
{
#line 2000 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65052, 4)), _MF_WSBLOCK, 35396);
#line 1999 "GARDELIO.cbl"
}
#line 2001 "GARDELIO.cbl"
this._MF_PERFORM_802794_810(ref _MF_LCDATA);
#line 2002 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 2003 "GARDELIO.cbl"
this._MF_PERFORM_802794_811(ref _MF_LCDATA);
#line 2004 "GARDELIO.cbl"
// 35320 is loaded from 40320 before 855 and 249, and from 40328 before 834 only if the status
// still holds 48. 140 runs in both cases.
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 40320, _MF_WSBLOCK, 35320, 8);
#line 2006 "GARDELIO.cbl"
this._MF_PERFORM_802794_855(ref _MF_LCDATA);
#line 2007 "GARDELIO.cbl"
this._MF_PERFORM_802794_249(ref _MF_LCDATA);
#line 2008 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 2009 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 40328, _MF_WSBLOCK, 35320, 8);
#line 2010 "GARDELIO.cbl"
this.ru = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8);
#line 2011 "GARDELIO.cbl"
this._MF_PERFORM_802794_834(ref _MF_LCDATA);
#line 2008 "GARDELIO.cbl"
}
#line 2012 "GARDELIO.cbl"
this._MF_PERFORM_802794_140(ref _MF_LCDATA);
#line 2002 "GARDELIO.cbl"
}
#line 2015 "GARDELIO.cbl"
this._MF_PERFORM_802794_544(ref _MF_LCDATA);
#line 1996 "GARDELIO.cbl"
}

#line 2094 "GARDELIO.cbl"
/// <summary>
/// A value of all ones at 64908 means nothing is done. Any other value is copied into vc, vh is set
/// to 1, 450 runs, and ve is copied into uz.
/// </summary>
void _MF_PERFORM_802794_449(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2094 "GARDELIO.cbl"
#line 2094 "GARDELIO.cbl"
#line 2094 "GARDELIO.cbl"
#line 2096 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64908, 4) != uint.MaxValue)
{
#line 2097 "GARDELIO.cbl"
this.vc = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64908, 4);
#line 2098 "GARDELIO.cbl"
this.vh = 1;
#line 2099 "GARDELIO.cbl"
this._MF_PERFORM_802794_450(ref _MF_LCDATA);
#line 2100 "GARDELIO.cbl"
this.uz = this.ve;
#line 2096 "GARDELIO.cbl"
}
#line 2094 "GARDELIO.cbl"
}

#line 2037 "GARDELIO.cbl"
/// <summary>
/// After 136, copies the 4-byte total at 35396 into 40344, and also into 37384 when 64979 is 3 or
/// more. 442 later copies 37384 into 64480. Then 403 runs.
/// </summary>
void _MF_PERFORM_802794_950(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2037 "GARDELIO.cbl"
#line 2037 "GARDELIO.cbl"
#line 2037 "GARDELIO.cbl"
#line 2038 "GARDELIO.cbl"
this._MF_PERFORM_802794_136(ref _MF_LCDATA);
#line 2040 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35396, _MF_WSBLOCK, 40344, 4);
#line 2041 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64979, 1) >= 3)
{
#line 2042 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35396, _MF_WSBLOCK, 37384, 4);
#line 2041 "GARDELIO.cbl"
}
#line 2043 "GARDELIO.cbl"
this._MF_PERFORM_802794_403(ref _MF_LCDATA);
#line 2037 "GARDELIO.cbl"
}

#line 2400 "GARDELIO.cbl"
/// <summary>
/// Points aqr/aqs at the table in apv that starts 64492 bytes past apw. The "+1 - 1" turns a
/// one-based position into a zero-based offset. 463 reads the table through this pointer.
/// </summary>
void _MF_PERFORM_802794_608(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2400 "GARDELIO.cbl"
#line 2400 "GARDELIO.cbl"
#line 2400 "GARDELIO.cbl"
#line 2401 "GARDELIO.cbl"
_MF_LCDATA.aqr = _MF_LCDATA.apv; _MF_LCDATA.aqs = _MF_LCDATA.apw + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64492, 4) + 1 - 1);
#line 2400 "GARDELIO.cbl"
}

#line 2359 "GARDELIO.cbl"
/// <summary>
/// Sets the 16-bit index at 37410 for the value at 35484. With flag 64543 zero, the index is the
/// low 16 bits of the value itself. Otherwise the table is scanned for the value.
/// </summary>
void _MF_PERFORM_802794_463(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2359 "GARDELIO.cbl"
#line 2359 "GARDELIO.cbl"
#line 2359 "GARDELIO.cbl"
#line 2361 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64543, 1) == 0)
{
#line 2362 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4)), _MF_WSBLOCK, 37410);
#line 2361 "GARDELIO.cbl"
}
#line 2363 "GARDELIO.cbl"
else
{
#line 2364 "GARDELIO.cbl"
this._MF_PERFORM_802794_608(ref _MF_LCDATA);
#line 2365 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 37410, _MF_LITBLOCK, 696, 2);
#line 2366 "GARDELIO.cbl"
// Index 1 is where the scan starts, so the entry at offset 0 from aqs is never compared.
global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)(1), _MF_WSBLOCK, 37410);
#line 2367 "GARDELIO.cbl"
while (true)
{
#line 2367 "GARDELIO.cbl"
// The loop stops when the index reaches the count at 64516 or when the 4-byte entry at aqs +
// index*4 equals 35484. Example: with a count of 5 and entries 3 at index 1 and 7 at index 2, a
// search for 7 stops at 2. A value that is never found leaves the index at 5.
if (! (! (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37410, 2) >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64516, 4) || global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aqr, _MF_LCDATA.aqs + (((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37410, 2) + 1 - 1) * 4), 4) == global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4))))
#line 2370 "GARDELIO.cbl"
{
#line 2370 "GARDELIO.cbl"
break;
#line 2370 "GARDELIO.cbl"
}
#line 2371 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store16bit((short)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37410, 2) + 1)), _MF_WSBLOCK, 37410);
#line 2367 "GARDELIO.cbl"
}
#line 2367 "GARDELIO.cbl"
}
#line 2359 "GARDELIO.cbl"
}

#line 2373 "GARDELIO.cbl"
/// <summary>
/// After 373 and 327, and only while the status holds 48, loads 35336 from 40312 when vf is 2 and
/// otherwise from 40304. It then zeroes uv and uw before 437 and 469.
/// </summary>
void _MF_PERFORM_802794_462(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2373 "GARDELIO.cbl"
#line 2373 "GARDELIO.cbl"
#line 2373 "GARDELIO.cbl"
#line 2375 "GARDELIO.cbl"
this._MF_PERFORM_802794_373(ref _MF_LCDATA);
#line 2376 "GARDELIO.cbl"
this._MF_PERFORM_802794_327(ref _MF_LCDATA);
#line 2377 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35296, 1) == 48)
{
#line 2378 "GARDELIO.cbl"
if (2 == this.vf)
{
#line 2379 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 40312, _MF_WSBLOCK, 35336, 8);
#line 2378 "GARDELIO.cbl"
}
#line 2380 "GARDELIO.cbl"
else
{
#line 2381 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 40304, _MF_WSBLOCK, 35336, 8);
#line 2378 "GARDELIO.cbl"
}
#line 2382 "GARDELIO.cbl"
this.uv = 0;
#line 2383 "GARDELIO.cbl"
this.uw = 0;
#line 2384 "GARDELIO.cbl"
this._MF_PERFORM_802794_437(ref _MF_LCDATA);
#line 2385 "GARDELIO.cbl"
this._MF_PERFORM_802794_469(ref _MF_LCDATA);
#line 2377 "GARDELIO.cbl"
}
#line 2373 "GARDELIO.cbl"
}

#line 2352 "GARDELIO.cbl"
/// <summary>
/// Saves the 8 bytes at 60984 into 64504, reads their 4-byte part at 35480 as an entry count, and
/// multiplies it by 24 to get a byte length. Example: a count of 3 copies 72 bytes from 60992 into
/// apv at apw+200.
/// </summary>
void _MF_PERFORM_802794_461(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 2352 "GARDELIO.cbl"
#line 2352 "GARDELIO.cbl"
#line 2352 "GARDELIO.cbl"
#line 2354 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 60984, _MF_WSBLOCK, 64504, 8);
#line 2355 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 60984, _MF_WSBLOCK, 35480, 4);
#line 2356 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) * 24)), _MF_WSBLOCK, 35480);
#line 2357 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 60992, _MF_LCDATA.apv, _MF_LCDATA.apw + 200, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4));
#line 2352 "GARDELIO.cbl"
}

#line 1983 "GARDELIO.cbl"
/// <summary>
/// Copies the 8 bytes at 40304, set by 439 from 35320, into 64424, and the 4 bytes at 37384, set by
/// 950, into 64480.
/// </summary>
void _MF_PERFORM_802794_442(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1983 "GARDELIO.cbl"
#line 1983 "GARDELIO.cbl"
#line 1983 "GARDELIO.cbl"
#line 1984 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 40304, _MF_WSBLOCK, 64424, 8);
#line 1985 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37384, _MF_WSBLOCK, 64480, 4);
#line 1983 "GARDELIO.cbl"
}

#line 1889 "GARDELIO.cbl"
/// <summary>
/// Stores uu as a 32-bit value at 64512, then runs 442.
/// </summary>
void _MF_PERFORM_802794_585(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1889 "GARDELIO.cbl"
#line 1889 "GARDELIO.cbl"
#line 1889 "GARDELIO.cbl"
#line 1891 "GARDELIO.cbl"
global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(this.uu), _MF_WSBLOCK, 64512);
#line 1892 "GARDELIO.cbl"
this._MF_PERFORM_802794_442(ref _MF_LCDATA);
#line 1889 "GARDELIO.cbl"
}

#line 1878 "GARDELIO.cbl"
/// <summary>
/// The copy takes its length from 40216 and its source from the key buffer at 40520 that 464 fills.
/// 439's comparison covers only the first 40212 bytes of this copy.
/// </summary>
void _MF_PERFORM_802794_445(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1878 "GARDELIO.cbl"
#line 1878 "GARDELIO.cbl"
#line 1878 "GARDELIO.cbl"
#line 1879 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 40520, _MF_LCDATA.apv, _MF_LCDATA.apw + 496, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40216, 4));
#line 1880 "GARDELIO.cbl"
this._MF_PERFORM_802794_585(ref _MF_LCDATA);
#line 1878 "GARDELIO.cbl"
}

#line 1843 "GARDELIO.cbl"
/// <summary>
/// Sets 64550 to 2 before 461 copies the entry table.
/// </summary>
void _MF_PERFORM_802794_298(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1843 "GARDELIO.cbl"
#line 1843 "GARDELIO.cbl"
#line 1843 "GARDELIO.cbl"
#line 1844 "GARDELIO.cbl"
_MF_WSBLOCK[64550] = (byte)(2);
#line 1845 "GARDELIO.cbl"
this._MF_PERFORM_802794_461(ref _MF_LCDATA);
#line 1843 "GARDELIO.cbl"
}

#line 1847 "GARDELIO.cbl"
/// <summary>
/// Increments the big-endian counter at 37056: it is 2 bytes wide when 40248 is 2 and 4 bytes wide
/// otherwise. It then stores the counter through 464. Example: 00 FF becomes 01 00. FF FF wraps to
/// 00 00, and 4 bytes of FF wrap to zero, because the int arithmetic is unchecked.
/// </summary>
void _MF_PERFORM_802794_460(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1847 "GARDELIO.cbl"
#line 1847 "GARDELIO.cbl"
#line 1847 "GARDELIO.cbl"
#line 1849 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4) == 2)
{
#line 1850 "GARDELIO.cbl"
int value = (( (_MF_WSBLOCK[37056]) << 8) + (_MF_WSBLOCK[37057]) + 1);
_MF_WSBLOCK[37057] = (byte)(value); _MF_WSBLOCK[37056] = (byte)(value >> 8);
#line 1849 "GARDELIO.cbl"
}
#line 1851 "GARDELIO.cbl"
else
{
#line 1852 "GARDELIO.cbl"
int value = (( (((( (_MF_WSBLOCK[37056]) << 8) + (_MF_WSBLOCK[37057])) << 8) + (_MF_WSBLOCK[37058])) << 8) + (_MF_WSBLOCK[37059]) + 1);
_MF_WSBLOCK[37059] = (byte)(value); _MF_WSBLOCK[37058] = (byte)(value >> 8); _MF_WSBLOCK[37057] = (byte)(value >> 16); _MF_WSBLOCK[37056] = (byte)(value >> 24);
#line 1849 "GARDELIO.cbl"
}
#line 1853 "GARDELIO.cbl"
this._MF_PERFORM_802794_464(ref _MF_LCDATA);
#line 1847 "GARDELIO.cbl"
}

#line 1867 "GARDELIO.cbl"
/// <summary>
/// Writes the counter, 40248 bytes long, into the key buffer just after its first 40212 bytes. When
/// flag 65075 is set, it also keeps the matching slot at 62312 + 40240 up to date. That copy is
/// made only when the bytes differ, and only then is 37041 set to 1, so 37041 records whether the
/// region really changed.
/// </summary>
void _MF_PERFORM_802794_464(ref _MF_LCTYPE_3 _MF_LCDATA)
{byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
#line 1867 "GARDELIO.cbl"
#line 1867 "GARDELIO.cbl"
#line 1867 "GARDELIO.cbl"
#line 1868 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37056, _MF_WSBLOCK, 40520 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4) + 1 - 1), (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4));
#line 1869 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65075, 1) != 0)
{
#line 1870 "GARDELIO.cbl"
if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37056, _MF_WSBLOCK, 62312 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40240, 4) + 1 - 1), (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4)) != 0)
{
#line 1872 "GARDELIO.cbl"
global::System.Buffer.BlockCopy(_MF_WSBLOCK, 37056, _MF_WSBLOCK, 62312 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40240, 4) + 1 - 1), (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40248, 4));
#line 1873 "GARDELIO.cbl"
_MF_WSBLOCK[37041] = (byte)(1);
#line 1870 "GARDELIO.cbl"
}
#line 1869 "GARDELIO.cbl"
}
#line 1867 "GARDELIO.cbl"
}

#line default
/// <summary>
/// Combines 4 bytes with the first byte most significant. Example: 00 00 01 02 gives 258. A first
/// byte of 0x80 or more gives a negative int, so callers that need an unsigned value cast through
/// uint. The array must hold offset+3.
/// </summary>
static int LoadBigEndian32(byte[] data, int offset)
{
int value = data[offset];
for (int i = 1; i < 4; i++)
{
value = (value << 8) + data[offset + i];
}
return value;
}

/// <summary>
/// Same as the 32-bit version, over 8 bytes. A first byte of 0x80 or more gives a negative long,
/// and 202 stores that bit pattern unchanged for Load64bitU to read back.
/// </summary>
static long LoadBigEndian64(byte[] data, int offset)
{
long value = data[offset];
for (int i = 1; i < 8; i++)
{
value = (value << 8) + data[offset + i];
}
return value;
}
}

}
