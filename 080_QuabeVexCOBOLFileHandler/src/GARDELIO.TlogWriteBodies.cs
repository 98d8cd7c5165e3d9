/*
 * Partial methods of GARDELIO, working over the shared byte array _MF_WSBLOCK, that log one
 * operation each into an output area. Each of _MF_PERFORM_496014_111 to _114 lazily initialises,
 * resolves the control block whose handle sits at 22208, and may decrement the counter at 17900.
 * The first three then set the operation code (18011) and data length (18004) and call _33, which
 * runs _63 then _66. _66 and _65 build big-endian headers, check a running size against od, and
 * copy header and data into the area resolved from 18152. The 4-byte status at 15464 is reset from
 * the literal at offset 0, and later steps run only while it still matches that literal.
 */
namespace QuabeVex.COBOL.FileHandler {
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using Info=QuabeVex.COBOL.Info;


public partial class GARDELIO : IObjectControl {

#pragma warning disable 162
	/// <summary>
	/// Logs operation code 5 with length ans, and on failure reports code 15 through _5; returns
	/// true on every path, so callers learn of failure only from the status at 15464.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_496014_111(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		// A zero at 15480 means initialisation has not run yet, so _1 runs before any other field
		// is read.
		if(Comp5.Load32bitU(_MF_WS_C,15480,4) == 0U) {
			_MF_PERFORM_496014_1(ref _MF_LCDATA);
		} //endif
		{
			_MF_WS_C[18012] = 0;
			// Turns the 64-bit handle at 22208 into the array and offset pair aoc/aod, which the
			// guard below and _66 read.
			Reference _MF_REF=Reference.GetReference((long)Comp5.Load64bitU(_MF_WS_C,22208,8),0,(IObjectControl)this);
			_MF_LCDATA.aoc = _MF_REF.Bytes;
			_MF_LCDATA.aod = _MF_REF.Index;
		}
		// Logging is skipped, with no status change, only when all three hold: the 12 bytes at
		// aoc+48 all equal the literal byte at 651, the word at aoc+8 is 3, and _17 returns true.
		if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc,_MF_LCDATA.aod+48,_MF_LITBLOCK,651,12,1) != 0 ||        Comp5.Load32bitU(_MF_LCDATA.aoc,_MF_LCDATA.aod+8,4) != 3U ||        !_MF_PERFORM_496014_17(ref _MF_LCDATA) ) {
			// When 17904 is 1, the counter at 17900 is stepped down before logging; at 1 it calls
			// _4 instead of storing 0.
			if(Comp5.Load32bitU(_MF_WS_C,17904,4) == 1U && Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
				if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
					_MF_PERFORM_496014_4(ref _MF_LCDATA);
				} else {
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
				}
			}
			//endif
			Alphanumeric.CopyBlock(_MF_WS_C,15464,_MF_LITBLOCK,0,4);
			// Code 5 stops _66 from writing the second 8-byte position and sends the data through
			// _65 with length anp, because that branch tests only for code 2.
			_MF_WS_C[18011] = 5;
			Comp5.Store32bit((int)_MF_LCDATA.ans,_MF_WS_C,18004);
			_MF_PERFORM_496014_33(ref _MF_LCDATA);
			// A failure is reported through _5 only when the level at 15540 is 3 or less.
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) != 0 && 3U >= Comp5.Load32bitU(_MF_WS_C,15540,4)) {
				Comp5.Store32bit(15,_MF_WS_C,17652);
				_MF_PERFORM_496014_5(ref _MF_LCDATA);
			}
			// A nonzero counter is stepped down once more after logging: at 1 _4 runs, otherwise
			// it drops by one, so 4 becomes 3.
			if(Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
				if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
					_MF_PERFORM_496014_4(ref _MF_LCDATA);
				} else {
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
				}
			}
			//endif
		}
		return (true);
	}
	/// <summary>
	/// Same as _111 but with code 4, length anp, and failure code 14.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_496014_112(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		if(Comp5.Load32bitU(_MF_WS_C,15480,4) == 0U) {
			_MF_PERFORM_496014_1(ref _MF_LCDATA);
		} //endif
		{
			_MF_WS_C[18012] = 0;
			Reference _MF_REF=Reference.GetReference((long)Comp5.Load64bitU(_MF_WS_C,22208,8),0,(IObjectControl)this);
			_MF_LCDATA.aoc = _MF_REF.Bytes;
			_MF_LCDATA.aod = _MF_REF.Index;
		}
		if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc,_MF_LCDATA.aod+48,_MF_LITBLOCK,651,12,1) != 0 ||        Comp5.Load32bitU(_MF_LCDATA.aoc,_MF_LCDATA.aod+8,4) != 3U ||        !_MF_PERFORM_496014_17(ref _MF_LCDATA) ) {
			if(Comp5.Load32bitU(_MF_WS_C,17904,4) == 1U && Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
				if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
					_MF_PERFORM_496014_4(ref _MF_LCDATA);
				} else {
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
				}
			}
			//endif
			Alphanumeric.CopyBlock(_MF_WS_C,15464,_MF_LITBLOCK,0,4);
			_MF_WS_C[18011] = 4;
			Comp5.Store32bit((int)_MF_LCDATA.anp,_MF_WS_C,18004);
			{
				// Points anq/anr at the caller's data ann/ano, because _66 copies the body from
				// anq.
				byte[] sourceBytes = _MF_LCDATA.ann;
				int sourceIndex = _MF_LCDATA.ano;
				_MF_LCDATA.anq = sourceBytes;
				_MF_LCDATA.anr = sourceIndex;
			}
			_MF_PERFORM_496014_33(ref _MF_LCDATA);
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) != 0 && 3U >= Comp5.Load32bitU(_MF_WS_C,15540,4)) {
				Comp5.Store32bit(14,_MF_WS_C,17652);
				_MF_PERFORM_496014_5(ref _MF_LCDATA);
			}
			if(Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
				if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
					_MF_PERFORM_496014_4(ref _MF_LCDATA);
				} else {
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
				}
			}
			//endif
		}
		return (true);
	}
	/// <summary>
	/// Appends a 6-byte header (16880–16885) plus data; the length comes from ans for code 2 and
	/// from anp for any other code.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_496014_65(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		Alphanumeric.CopyBlock(_MF_WS_C,16882,_MF_LITBLOCK,1210,2);
		if(_MF_WS_C[18011] == 2) {
			// The length is kept as a 16-bit big-endian value, so 300 becomes bytes 1 and 44;
			// anything over 65535 keeps only its low 16 bits.
			uint recordLength = _MF_LCDATA.ans;
			_MF_WS_C[16885] = (byte)(recordLength%256);
			_MF_WS_C[16884] = (byte)(recordLength/256%256);
		} else {
			uint recordLength = _MF_LCDATA.anp;
			_MF_WS_C[16885] = (byte)(recordLength%256);
			_MF_WS_C[16884] = (byte)(recordLength/256%256);
		} //endif
		{
			// 17988–17991 hold a 4-byte big-endian total, set to ph and then raised by the data
			// length: base 10 plus length 300 gives bytes 0,0,1,54 (310).
			byte baseLength = ph;
			_MF_WS_C[17988] = (byte)(baseLength/16777216);
			_MF_WS_C[17989] = (byte)(baseLength/65536%256);
			_MF_WS_C[17990] = (byte)(baseLength/256%256);
			_MF_WS_C[17991] = (byte)(baseLength%256);
		}
		{
			int totalLength = (_MF_WS_C[17988]*16777216)+(_MF_WS_C[17989]*65536)+(_MF_WS_C[17990]*256)+(_MF_WS_C[17991])+        ((_MF_WS_C[16884]*256)+(_MF_WS_C[16885]));
			_MF_WS_C[17988] = (byte)(totalLength/16777216);
			_MF_WS_C[17989] = (byte)(totalLength/65536%256);
			_MF_WS_C[17990] = (byte)(totalLength/256%256);
			_MF_WS_C[17991] = (byte)(totalLength%256);
		}
		// When the total exceeds od, _19 runs before writing; the write below runs only if the
		// status still matches.
		if((uint)        ((_MF_WS_C[17988]*16777216)+(_MF_WS_C[17989]*65536)+(_MF_WS_C[17990]*256)+(_MF_WS_C[17991])) > od) {
			_MF_PERFORM_496014_19(ref _MF_LCDATA);
		}
		//endif
		if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0) {
			// The output position is looked up again from 18152 on each write, so it must be
			// current before this point.
			Reference _MF_REF=Reference.GetReference((long)Comp5.Load64bitU(_MF_WS_C,18152,8),0,(IObjectControl)this);
			_MF_LCDATA.aom = _MF_REF.Bytes;
			_MF_LCDATA.aon = _MF_REF.Index;
			Buffer.BlockCopy(_MF_WS_C,16880,_MF_LCDATA.aom,_MF_LCDATA.aon,6);
			if((_MF_WS_C[16884]*256)+(_MF_WS_C[16885]) > 0) {
				if(_MF_WS_C[18011] == 2) {
					Buffer.BlockCopy(_MF_LCDATA.anq,_MF_LCDATA.anr,_MF_LCDATA.aom,_MF_LCDATA.aon+6,(_MF_WS_C[16884]*256)+(_MF_WS_C[16885]));
				} else {
					Buffer.BlockCopy(_MF_LCDATA.ann,_MF_LCDATA.ano,_MF_LCDATA.aom,_MF_LCDATA.aon+6,(_MF_WS_C[16884]*256)+(_MF_WS_C[16885]));
				} //endif
			} //endif
			_MF_PERFORM_496014_20(ref _MF_LCDATA);
		}
		//endif
	}
	/// <summary>
	/// Builds a 79-byte header at 17232–17310, appends anq data, writes it through _20, and then
	/// may chain to _65 and _22.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_496014_66(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		Alphanumeric.CopyBlock(_MF_WS_C,17234,_MF_LITBLOCK,694,2);
		{
			// The handle anc is stored big-endian, so 0x01020304 becomes bytes 1,2,3,4.
			uint handleValue = _MF_LCDATA.anc;
			_MF_WS_C[17236] = (byte)(handleValue/16777216);
			_MF_WS_C[17237] = (byte)(handleValue/65536%256);
			_MF_WS_C[17238] = (byte)(handleValue/256%256);
			_MF_WS_C[17239] = (byte)(handleValue%256);
		}
		// The entry is chosen by the 1-based index at 17792, 24 bytes per entry; index 3 starts at
		// anz+48, and its first 4 bytes go into the header.
		Buffer.BlockCopy(_MF_LCDATA.any,_MF_LCDATA.anz+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24,_MF_WS_C,17240,4);
		{
			// The one-byte operation code fills a 2-byte field, so its high byte is always 0.
			byte operationCode = _MF_WS_C[18011];
			_MF_WS_C[17270] = (byte)(operationCode%256);
			_MF_WS_C[17269] = (byte)(operationCode/256%256);
		}
		Buffer.BlockCopy(_MF_LCDATA.amy,_MF_LCDATA.amz,_MF_WS_C,17271,8);
		Buffer.BlockCopy(_MF_LCDATA.ane,_MF_LCDATA.anf,_MF_WS_C,17279,14);
		{
			ulong positionValue = _MF_LCDATA.ant;
			// Writes ant as 8 big-endian bytes, filling 17300 back to 17293.
			long remaining = (long)positionValue;
			int byteCount = 8;
			do {
				_MF_WS_C[17293+(--byteCount)] = (byte)(remaining%256);
				remaining >>= 8;
			} while(byteCount != 0);
		}
		// For codes 4 and 5, bytes 17301–17308 are not rewritten and keep whatever an earlier call
		// left there.
		if(_MF_WS_C[18011] != 4 && _MF_WS_C[18011] != 5) {
			ulong nextValue = _MF_LCDATA.anv;
			long nextRemaining = (long)nextValue;
			int nextCount = 8;
			do {
				_MF_WS_C[17301+(--nextCount)] = (byte)(nextRemaining%256);
				nextRemaining >>= 8;
			} while(nextCount != 0);
		}
		//endif
		{
			// Only the low 16 bits of the length at 18004 are placed in the header.
			uint dataLength = Comp5.Load32bitU(_MF_WS_C,18004,4);
			_MF_WS_C[17310] = (byte)(dataLength%256);
			_MF_WS_C[17309] = (byte)(dataLength/256%256);
		}
		{
			// Same size check as in _65, but it starts from pk and adds the 79-byte header's data
			// length.
			byte baseLength = pk;
			_MF_WS_C[17988] = (byte)(baseLength/16777216);
			_MF_WS_C[17989] = (byte)(baseLength/65536%256);
			_MF_WS_C[17990] = (byte)(baseLength/256%256);
			_MF_WS_C[17991] = (byte)(baseLength%256);
		}
		{
			int totalLength = (_MF_WS_C[17988]*16777216)+(_MF_WS_C[17989]*65536)+(_MF_WS_C[17990]*256)+(_MF_WS_C[17991])+        ((_MF_WS_C[17309]*256)+(_MF_WS_C[17310]));
			_MF_WS_C[17988] = (byte)(totalLength/16777216);
			_MF_WS_C[17989] = (byte)(totalLength/65536%256);
			_MF_WS_C[17990] = (byte)(totalLength/256%256);
			_MF_WS_C[17991] = (byte)(totalLength%256);
		}
		if((uint)        ((_MF_WS_C[17988]*16777216)+(_MF_WS_C[17989]*65536)+(_MF_WS_C[17990]*256)+(_MF_WS_C[17991])) > od) {
			_MF_PERFORM_496014_19(ref _MF_LCDATA);
		}
		//endif
		if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0) {
			Reference _MF_REF=Reference.GetReference((long)Comp5.Load64bitU(_MF_WS_C,18152,8),0,(IObjectControl)this);
			_MF_LCDATA.aom = _MF_REF.Bytes;
			_MF_LCDATA.aon = _MF_REF.Index;
			// The full 79-byte header is copied first; the body follows at offset 79 only when the
			// length is nonzero.
			Buffer.BlockCopy(_MF_WS_C,17232,_MF_LCDATA.aom,_MF_LCDATA.aon,79);
			if((_MF_WS_C[17309]*256)+(_MF_WS_C[17310]) > 0) {
				Buffer.BlockCopy(_MF_LCDATA.anq,_MF_LCDATA.anr,_MF_LCDATA.aom,_MF_LCDATA.aon+79,(_MF_WS_C[17309]*256)+(_MF_WS_C[17310]));
			} //endif
			_MF_PERFORM_496014_20(ref _MF_LCDATA);
		}
		//endif
		if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0) {
			// After a good write, 4 bytes from aoc+20 replace the entry's first 4 bytes, and _63
			// compares and overwrites these same bytes on the next call.
			Buffer.BlockCopy(_MF_LCDATA.aoc,_MF_LCDATA.aod+20,_MF_LCDATA.any,_MF_LCDATA.anz+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24,4);
		}
		//endif
		if(_MF_WS_C[18011] != 2 && _MF_WS_C[18011] != 4 && Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0) {
			// Codes 2 and 4 stop here, while every other code also gets the short record from _65.
			_MF_PERFORM_496014_65(ref _MF_LCDATA);
		}
		//endif
		if((uint)        ((_MF_LCDATA.aoc[_MF_LCDATA.aod+56]*16777216)+(_MF_LCDATA.aoc[_MF_LCDATA.aod+57]*65536)+        (_MF_LCDATA.aoc[_MF_LCDATA.aod+58]*256)+(_MF_LCDATA.aoc[_MF_LCDATA.aod+59])) > Comp5.Load32bitU(_MF_LCDATA.aoc,_MF_LCDATA.aod+1148,4) &&        Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0) {
			// _22 runs when the big-endian word at aoc+56 exceeds the native word at aoc+1148 and
			// the status is still unchanged.
			_MF_PERFORM_496014_22(ref _MF_LCDATA);
		}
		//endif
	}
	/// <summary>
	/// Gets the current entry ready before _66 reads it, using _10 first and then the pending value
	/// px.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_496014_63(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		_MF_PERFORM_496014_10(ref _MF_LCDATA);
		if(Comp5.Load32bitU(_MF_WS_C,17696,4) != 0U) {
			Comp5.Store32bit((int)_MF_LCDATA.anc,_MF_WS_C,21024);
			_MF_PERFORM_496014_12(ref _MF_LCDATA);
			// When 17696 is nonzero, _12 runs and the handle at 22208 is saved at entry offset 8.
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WS_C,22208,8),_MF_LCDATA.any,_MF_LCDATA.anz+8+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24);
		}
		//endif
		if(px != 0U) {
			{
				// Writes px big-endian into entry bytes 0–3 by counting the offset down from byte
				// 4, then clears px so it is applied only once.
				uint pendingValue = px;
				int offset = _MF_LCDATA.anz+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24+4;
				int byteCount = 4;
				do {
					_MF_LCDATA.any[--offset] = (byte)(pendingValue%256);
					pendingValue >>= 8;
				} while(--byteCount > 0);
			}
			px = 0U;
		}
		//endif
		if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0 &&        Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any,_MF_LCDATA.anz+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24,_MF_LITBLOCK,0,4) == 0 &&        _MF_LCDATA.any[_MF_LCDATA.anz+16+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24] == 0) {
			// _23 runs only when the status is unchanged, the entry's first 4 bytes match the
			// literal at 0, and entry byte 16 is zero.
			_MF_PERFORM_496014_23(ref _MF_LCDATA);
		}
		//endif
	}
	/// <summary>
	/// _66 runs only if _63 left the status unchanged, so a failed entry setup writes no record.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_496014_33(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		_MF_PERFORM_496014_63(ref _MF_LCDATA);
		if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) == 0) {
			_MF_PERFORM_496014_66(ref _MF_LCDATA);
		}
		//endif
	}
	/// <summary>
	/// Logs code 1; here the counter is stepped down before the failure is reported with code 13.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_496014_113(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		if(Comp5.Load32bitU(_MF_WS_C,15480,4) == 0U) {
			_MF_PERFORM_496014_1(ref _MF_LCDATA);
		} //endif
		{
			_MF_WS_C[18012] = 0;
			Reference _MF_REF=Reference.GetReference((long)Comp5.Load64bitU(_MF_WS_C,22208,8),0,(IObjectControl)this);
			_MF_LCDATA.aoc = _MF_REF.Bytes;
			_MF_LCDATA.aod = _MF_REF.Index;
		}
		if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc,_MF_LCDATA.aod+48,_MF_LITBLOCK,651,12,1) != 0 ||        Comp5.Load32bitU(_MF_LCDATA.aoc,_MF_LCDATA.aod+8,4) != 3U ||        !_MF_PERFORM_496014_17(ref _MF_LCDATA) ) {
			if(Comp5.Load32bitU(_MF_WS_C,17904,4) == 1U && Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
				if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
					_MF_PERFORM_496014_4(ref _MF_LCDATA);
				} else {
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
				}
			}
			//endif
			Alphanumeric.CopyBlock(_MF_WS_C,15464,_MF_LITBLOCK,0,4);
			_MF_WS_C[18011] = 1;
			// The length field is filled from the literal at offset 0 rather than from caller
			// data.
			Alphanumeric.CopyBlock(_MF_WS_C,18004,_MF_LITBLOCK,0,4);
			_MF_PERFORM_496014_33(ref _MF_LCDATA);
			if(Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
				if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
					_MF_PERFORM_496014_4(ref _MF_LCDATA);
				} else {
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
				}
			}
			//endif
			if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) != 0 && 3U >= Comp5.Load32bitU(_MF_WS_C,15540,4)) {
				Comp5.Store32bit(13,_MF_WS_C,17652);
				_MF_PERFORM_496014_5(ref _MF_LCDATA);
			}
			//endif
		}
		return (true);
	}
	/// <summary>
	/// Has no skip guard and does no logging; it resolves the entry through _10 and reports failure
	/// code 12.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_496014_114(ref _MF_LCTYPE_2 _MF_LCDATA) {
		byte[] _MF_WS_C = _MF_WSBLOCK;
		if(Comp5.Load32bitU(_MF_WS_C,15480,4) == 0U) {
			_MF_PERFORM_496014_1(ref _MF_LCDATA);
		} //endif
		{
			_MF_WS_C[18012] = 0;
			Reference _MF_REF=Reference.GetReference((long)Comp5.Load64bitU(_MF_WS_C,22208,8),0,(IObjectControl)this);
			_MF_LCDATA.aoc = _MF_REF.Bytes;
			_MF_LCDATA.aod = _MF_REF.Index;
		}
		if(Comp5.Load32bitU(_MF_WS_C,17904,4) == 1U && Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
			if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
				_MF_PERFORM_496014_4(ref _MF_LCDATA);
			} else {
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
			}
		}
		//endif
		Alphanumeric.CopyBlock(_MF_WS_C,15464,_MF_LITBLOCK,0,4);
		_MF_PERFORM_496014_10(ref _MF_LCDATA);
		if(Comp5.Load32bitU(_MF_WS_C,17696,4) == 0U) {
			// When 17696 is zero, an entry whose first 4 bytes differ from the literal at 0 sets
			// the status from the literal at 2578; otherwise _14 runs.
			if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any,_MF_LCDATA.anz+((int)(Comp5.Load32bitU(_MF_WS_C,17792,4)-1))*24,_MF_LITBLOCK,0,4) != 0) {
				Alphanumeric.CopyBlock(_MF_WS_C,15464,_MF_LITBLOCK,2578,4);
			} else {
				_MF_PERFORM_496014_14(ref _MF_LCDATA);
			}
		}
		//endif
		if(Alphanumeric.CompareAlphaToAlpha(_MF_WS_C,15464,_MF_LITBLOCK,0,4) != 0 && 3U >= Comp5.Load32bitU(_MF_WS_C,15540,4)) {
			// The failure report comes before the counter step here, the reverse of the order in
			// _113.
			Comp5.Store32bit(12,_MF_WS_C,17652);
			_MF_PERFORM_496014_5(ref _MF_LCDATA);
		}
		//endif
		if(Comp5.Load32bitU(_MF_WS_C,17900,4) != 0U) {
			if(Comp5.Load32bitU(_MF_WS_C,17900,4) == 1U) {
				_MF_PERFORM_496014_4(ref _MF_LCDATA);
			} else {
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS_C,17900,4)-1,_MF_WS_C,17900);
			}
		}
		//endif
		return (true);
	}
#pragma warning restore 162
}; // class GARDELIO
} // namespace QuabeVex.COBOL.FileHandler
