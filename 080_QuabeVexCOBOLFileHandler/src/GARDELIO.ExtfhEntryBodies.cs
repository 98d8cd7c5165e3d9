/*
 * Several bool-returning bodies start with a guarded preamble: they call _MF_PERFORM_346_2 when
 * the 32-bit working-storage value at offset 8 is zero, and call _MF_PERFORM_346_3 once while lf
 * is 0. Others set the byte at local offset 84 and hand off to _MF_PERFORM_346_0. Most then
 * rebuild _MF_RETTEMP from the big-endian return bytes at working-storage offsets 15464–15467. The
 * delete, copy and file-info paths trim file names and space-pad them into 260-byte fields, derive
 * nq and a code byte at 729, and pass them to nested FS_AR_* programs through Control.Call. The
 * remaining bodies keep a five-slot table counted by mx or store INOUTDD records in dictionary le.
 */
using System;
using System.Collections.Generic;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {

public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl {/* program GARDELIO */

/// <summary>
/// Calls the nested FS_AR_DELETE program. The name normalized by _MF_PERFORM_346_6 stays at local
/// offset 968 and is copied to 448, with its trimmed length in ala. 93 working-storage bytes are
/// copied from 968 to 680 and the code byte at 729 is seeded from 770. Only then do _8 through _15
/// run, so _14 and _15 work on those values.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_344( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_BCODEBLOCK,8,4)==0U ) {
		this._MF_PERFORM_346_2(ref _MF_LCDATA);}
	if( 0==lf ) {
		lf=1; 
		this._MF_PERFORM_346_3(ref _MF_LCDATA);
	}
	this._MF_PERFORM_346_6(ref _MF_LCDATA);
	Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,968,_MF_LCDATA._MF_LCBLOCK,448,260);
	_MF_LCDATA.ala = _MF_LCDATA.alb;
	Buffer.BlockCopy(_MF_BCODEBLOCK,968,_MF_BCODEBLOCK,680,93);
	_MF_BCODEBLOCK[729]=_MF_BCODEBLOCK[770];
	this._MF_PERFORM_346_8(ref _MF_LCDATA);
	this._MF_PERFORM_346_9(ref _MF_LCDATA);
	this._MF_PERFORM_346_10(ref _MF_LCDATA);
	this._MF_PERFORM_346_11(ref _MF_LCDATA);
	this._MF_PERFORM_346_12(ref _MF_LCDATA);
	this._MF_PERFORM_346_13(ref _MF_LCDATA);
	this._MF_PERFORM_346_14(ref _MF_LCDATA);
	this._MF_PERFORM_346_15(ref _MF_LCDATA);
	// The one-byte literal is copied into a fresh array, so the Reference handed to the callee
	// points at the copy rather than into _MF_LITBLOCK.
	byte[] _MF_LITCOPY = new byte[1];
	Alphanumeric.CopyBlock(_MF_LITCOPY,0,_MF_LITBLOCK,472,1);
	{ object[] _MF_BYADDR = new object[4]{new Reference(_MF_LCDATA._MF_LCBLOCK,968,260,-1744830464),(byte)nq,_MF_BCODEBLOCK[729],new Reference(_MF_LITCOPY,0,1,-1744830464)};
		int _MF_CALLRET = (int)Control.Call(_MF_NESTED_1,0U,"FS_AR_DELETE",_MF_BYADDR,this);
		// The return value is stored big-endian with the high byte at 15464, e.g. 258 (0x00000102)
		// becomes 00 00 01 02.
		_MF_BCODEBLOCK[15467] = (byte)_MF_CALLRET;
		_MF_BCODEBLOCK[15466] = (byte)(_MF_CALLRET>>8);
		_MF_BCODEBLOCK[15465] = (byte)(_MF_CALLRET>>16);
		_MF_BCODEBLOCK[15464] = (byte)(_MF_CALLRET>>24);
		nq = (byte)_MF_BYADDR[1];
		_MF_BCODEBLOCK[729] = (byte)_MF_BYADDR[2];
	}
	// Reassembles the signed value: the high byte is sign-extended through sbyte, so bytes FF FF
	// FF FE give -2 and 00 00 01 02 give 258.
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_344 */

/// <summary>
/// Sets the code byte at 729 from the selector at 768 and nq. With selector 0x01 the code becomes
/// 0x11, unless nq is 2 and the code is already 0x12, 0x13, 0x14 or 0x16. With 0x02 it becomes
/// 0x15, unless nq is 2 and the code is 0x12, 0x13 or 0x14. Any other selector gives 0xff, except
/// when nq is 2, which leaves the code as it is.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_15( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( _MF_BCODEBLOCK[768]==0x01 ) {
		if( 2==nq ) {
			if( _MF_BCODEBLOCK[729]!=0x12&&_MF_BCODEBLOCK[729]!=0x13&&_MF_BCODEBLOCK[729]!=0x14&&_MF_BCODEBLOCK[729]!=0x16 ) {
				_MF_BCODEBLOCK[729]=0x11; 
			}
		}else {
			_MF_BCODEBLOCK[729]=0x11; 
		}
	} else {
		if( _MF_BCODEBLOCK[768]==0x02 ) {
			if( 2==nq ) {
				if( _MF_BCODEBLOCK[729]!=0x12&&_MF_BCODEBLOCK[729]!=0x13&&_MF_BCODEBLOCK[729]!=0x14 ) {
					_MF_BCODEBLOCK[729]=0x15; 
				}
			}else {
				_MF_BCODEBLOCK[729]=0x15; 
			}
		}else {
			if( 2!=nq ) {
				_MF_BCODEBLOCK[729]=0xff; 
			}
		}
	}
}/* PERFORM - _MF_PERFORM_346_15 */

/// <summary>
/// nq starts at 0xff and changes only when the 32-bit value at ail/aim is non-zero; the byte at
/// aif/aig then selects 1, 3, 2 or 0. Each branch accepts two values that differ only in bit 0x20,
/// so the test ignores ASCII letter case. Any other byte leaves 0xff, which _MF_PERFORM_346_15
/// handles like every mode other than 2.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_14( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	nq=0xff; 
	if( Comp5.Load32bitU(_MF_LCDATA.ail,_MF_LCDATA.aim,4)!=0U ) {
		byte _MF_SWITCHVAL = _MF_LCDATA.aif[_MF_LCDATA.aig];
		if( _MF_SWITCHVAL==0x53||_MF_SWITCHVAL==0x73 ) {
			nq=1; 
		} else if( _MF_SWITCHVAL==0x52||_MF_SWITCHVAL==0x72 ) {
			nq=3; 
		} else if( _MF_SWITCHVAL==0x49||_MF_SWITCHVAL==0x69 ) {
			nq=2; 
		} else if( _MF_SWITCHVAL==0x54||_MF_SWITCHVAL==0x74 ) {
			nq=0; 
		}
	}
}/* PERFORM - _MF_PERFORM_346_14 */

/// <summary>
/// Moves the second name from aid/aie into the 260-byte field at local offset 1748. A length above
/// 260 is first clamped by writing 260 back at aij/aik, so the stored length itself changes, not
/// just the move size.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_7( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_LCDATA.aij,_MF_LCDATA.aik,4)>260 ) {
		Comp5.Store32bit(260,_MF_LCDATA.aij,_MF_LCDATA.aik);}
	Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aid,_MF_LCDATA.aie,_MF_LCDATA._MF_LCBLOCK,1748,((Int32)Comp5.Load32bitU(_MF_LCDATA.aij,_MF_LCDATA.aik,4)),260);
}/* PERFORM - _MF_PERFORM_346_7 */

/// <summary>
/// Follows the same sequence as the delete body, but also prepares the second name with _7. It
/// passes the source at 968, the target at 1748, nq and the code byte to FS_AR_COPY, and reads nq
/// and the code back from array slots 2 and 3.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_345( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_BCODEBLOCK,8,4)==0U ) {
		this._MF_PERFORM_346_2(ref _MF_LCDATA);}
	if( 0==lf ) {
		lf=1; 
		this._MF_PERFORM_346_3(ref _MF_LCDATA);
	}
	this._MF_PERFORM_346_6(ref _MF_LCDATA);
	this._MF_PERFORM_346_7(ref _MF_LCDATA);
	Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,968,_MF_LCDATA._MF_LCBLOCK,448,260);
	_MF_LCDATA.ala = _MF_LCDATA.alb;
	Buffer.BlockCopy(_MF_BCODEBLOCK,968,_MF_BCODEBLOCK,680,93);
	_MF_BCODEBLOCK[729]=_MF_BCODEBLOCK[770];
	this._MF_PERFORM_346_8(ref _MF_LCDATA);
	this._MF_PERFORM_346_9(ref _MF_LCDATA);
	this._MF_PERFORM_346_10(ref _MF_LCDATA);
	this._MF_PERFORM_346_11(ref _MF_LCDATA);
	this._MF_PERFORM_346_12(ref _MF_LCDATA);
	this._MF_PERFORM_346_13(ref _MF_LCDATA);
	this._MF_PERFORM_346_14(ref _MF_LCDATA);
	this._MF_PERFORM_346_15(ref _MF_LCDATA);
	{ object[] _MF_BYADDR = new object[4]{new Reference(_MF_LCDATA._MF_LCBLOCK,968,260,-1744830464),new Reference(_MF_LCDATA._MF_LCBLOCK,1748,260,-1744830464),(byte)nq,_MF_BCODEBLOCK[729]};
		int _MF_CALLRET = (int)Control.Call(_MF_NESTED_1,0U,"FS_AR_COPY",_MF_BYADDR,this);
		_MF_BCODEBLOCK[15467] = (byte)_MF_CALLRET;
		_MF_BCODEBLOCK[15466] = (byte)(_MF_CALLRET>>8);
		_MF_BCODEBLOCK[15465] = (byte)(_MF_CALLRET>>16);
		_MF_BCODEBLOCK[15464] = (byte)(_MF_CALLRET>>24);
		nq = (byte)_MF_BYADDR[2];
		_MF_BCODEBLOCK[729] = (byte)_MF_BYADDR[3];
	}
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_345 */

/// <summary>
/// Builds the trimmed first name. The length from aih/aii, capped at 260, is kept untrimmed at
/// local offset 48, while alb is walked back past trailing spaces (32). Adding uint.MaxValue wraps
/// around to subtract one. For example, a length of 6 over "ab" plus four spaces leaves alb at 2.
/// The field at 968 is filled with spaces first, so an all-space or zero-length name gives alb 0
/// and a blank field.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_6( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_LCDATA.aih,_MF_LCDATA.aii,4)>260 ) {
		Comp5.Store32bit(260,_MF_LCDATA._MF_LCBLOCK,48);
	} else {
		Buffer.BlockCopy(_MF_LCDATA.aih,_MF_LCDATA.aii,_MF_LCDATA._MF_LCBLOCK,48,4);
	}
	_MF_LCDATA.alb=Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,48,4);
	while( _MF_LCDATA.alb>0U&&_MF_LCDATA.aib[_MF_LCDATA.aic+((Int32)_MF_LCDATA.alb-1)]==32 ) {
		_MF_LCDATA.alb+=uint.MaxValue; 
		}
	Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK,968,(byte)32,260);
	Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aib,_MF_LCDATA.aic,_MF_LCDATA._MF_LCBLOCK,968,((Int32)_MF_LCDATA.alb),260);
}/* PERFORM - _MF_PERFORM_346_6 */

/// <summary>
/// Passes the normalized name and a one-byte Reference into the area at aid/aie to FS_AR_FILEINFO.
/// Both arguments are References, so nothing is copied back afterwards.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_346( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_BCODEBLOCK,8,4)==0U ) {
		this._MF_PERFORM_346_2(ref _MF_LCDATA);}
	if( 0==lf ) {
		lf=1; 
		this._MF_PERFORM_346_3(ref _MF_LCDATA);
	}
	this._MF_PERFORM_346_6(ref _MF_LCDATA);
	{ object[] _MF_BYADDR = new object[2]{new Reference(_MF_LCDATA._MF_LCBLOCK,968,260,-1744830464),new Reference(_MF_LCDATA.aid,_MF_LCDATA.aie,1,-1744830464)};
		int _MF_CALLRET = (int)Control.Call(_MF_NESTED_1,0U,"FS_AR_FILEINFO",_MF_BYADDR,this);
		_MF_BCODEBLOCK[15467] = (byte)_MF_CALLRET;
		_MF_BCODEBLOCK[15466] = (byte)(_MF_CALLRET>>8);
		_MF_BCODEBLOCK[15465] = (byte)(_MF_CALLRET>>16);
		_MF_BCODEBLOCK[15464] = (byte)(_MF_CALLRET>>24);
	}
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_346 */

/// <summary>
/// Removes an entry from the table at working-storage offset 2216 after setting the return bytes to
/// the literal at offset 0. Each 35-byte slot i (1–5) holds an 8-byte value at 2216+35(i-1), a flag
/// at +8, a name length at +9 and a 25-byte name at +10. Slot 3, for example, starts at 2286 with
/// its length at 2295.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_5( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	Alphanumeric.CopyBlock(_MF_BCODEBLOCK,15464,_MF_LITBLOCK,0,4);
	my=1U; 
	while( my<=5U ) {
		// A zero length marks an empty slot. The comparison uses the stored length for both sides,
		// so only that many bytes of ajq/ajr have to match.
		if( _MF_BCODEBLOCK[2225+((Int32)my-1)*35]!=0x00 ) {
			if( Alphanumeric.CompareAlphaToAlpha(_MF_BCODEBLOCK,(2226+((Int32)my-1)*35),_MF_LCDATA.ajq,_MF_LCDATA.ajr,_MF_BCODEBLOCK[2225+((Int32)my-1)*35],_MF_BCODEBLOCK[2225+((Int32)my-1)*35])==0 ) {
				// Blanking the name and zeroing the length and value make the slot look free to
				// _MF_PERFORM_346_4, which looks for a zero value. The scan stops at the first
				// match, so mx drops by at most one per call.
				Alphanumeric.InitBlock(_MF_BCODEBLOCK,2226+((Int32)my-1)*35,(byte)32,25);
				_MF_BCODEBLOCK[2225+((Int32)my-1)*35]=0x00; 
				Comp5.Store64bit(0L,_MF_BCODEBLOCK,(2216+((Int32)my-1)*35));
				mx--; 
				break;
			}
		}
		my++;
		}
}/* PERFORM - _MF_PERFORM_346_5 */

/// <summary>
/// Runs the preamble, then _5. If no slot matches, mx is unchanged and the return code is the
/// literal default.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_347( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_BCODEBLOCK,8,4)==0U ) {
		this._MF_PERFORM_346_2(ref _MF_LCDATA);}
	if( 0==lf ) {
		lf=1; 
		this._MF_PERFORM_346_3(ref _MF_LCDATA);
	}
	this._MF_PERFORM_346_5(ref _MF_LCDATA);
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_347 */

/// <summary>
/// Adds an entry when mx is below 5; otherwise it returns the code from literal offset 473 without
/// touching the table.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_4( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	bool _MF_TMPBOOL;
	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	_MF_TMPBOOL = true; 
	Alphanumeric.CopyBlock(_MF_BCODEBLOCK,15464,_MF_LITBLOCK,0,4);
	// If mx is below 5 but no slot has a zero value, the loop ends without storing anything and mx
	// stays as it was.
	if( mx<5 ) {
		my=1U; 
		while( my<=5U ) {
			// A slot counts as free when ProcedurePointer.Compare64 reports its 8-byte value equal
			// to zero, and the first free slot is taken.
			if( ProcedurePointer.Compare64((Int64)Comp5.Load64bitU(_MF_BCODEBLOCK,2216+((Int32)my-1)*35,8),0L,this)==_MF_TMPBOOL ) {
				// The byte at 2608 becomes the slot number plus 8 (slot 1 gives 9) and indexes a
				// 12-byte-stride table at 1944. Slot 1 therefore writes its value at 1944+8*12 =
				// 2040 and the four literal bytes at 2048.
				_MF_BCODEBLOCK[2608]=(byte)(my+9U-1U); 
				Buffer.BlockCopy(_MF_LCDATA.ajq,_MF_LCDATA.ajr,_MF_BCODEBLOCK,(2226+((Int32)my-1)*35),25);
				_MF_BCODEBLOCK[2225+((Int32)my-1)*35]=_MF_LCDATA.ajs; 
				Comp5.Store64bit((Int64)Comp5.Load64bitU(_MF_LCDATA.ajt,_MF_LCDATA.aju,8),_MF_BCODEBLOCK,(2216+((Int32)my-1)*35));
				_MF_BCODEBLOCK[2224+((Int32)my-1)*35]=0x00; 
				Comp5.Store64bit((Int64)Comp5.Load64bitU(_MF_BCODEBLOCK,2216+((Int32)my-1)*35,8),_MF_BCODEBLOCK,(1944+(_MF_BCODEBLOCK[2608]-1)*12));
				Alphanumeric.CopyBlock(_MF_BCODEBLOCK,(1952+(_MF_BCODEBLOCK[2608]-1)*12),_MF_LITBLOCK,0,4);
				mx++; 
				break;
			}
			my++;
			}
	}else {
		Alphanumeric.CopyBlock(_MF_BCODEBLOCK,15464,_MF_LITBLOCK,473,4);
	}
}/* PERFORM - _MF_PERFORM_346_4 */

/// <summary>
/// Runs the preamble, then _4. The return code is either the default or the table-full literal.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_348( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Comp5.Load32bitU(_MF_BCODEBLOCK,8,4)==0U ) {
		this._MF_PERFORM_346_2(ref _MF_LCDATA);}
	if( 0==lf ) {
		lf=1; 
		this._MF_PERFORM_346_3(ref _MF_LCDATA);
	}
	this._MF_PERFORM_346_4(ref _MF_LCDATA);
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_348 */

/// <summary>
/// Sets local byte 84 to 1 before calling _MF_PERFORM_346_0. _MF_RETTEMP is refreshed from the
/// return bytes only when _0 returns false; otherwise it is not set here.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_349( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	_MF_LCDATA._MF_LCBLOCK[84]=0x01; 
	if( !( this._MF_PERFORM_346_0(ref _MF_LCDATA))) {
		_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	}
	return true;
}/* PERFORM - _MF_PERFORM_346_349 */

/// <summary>
/// Does the same as _349, but with byte 84 set to 0.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_350( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	_MF_LCDATA._MF_LCBLOCK[84]=0x00; 
	if( !( this._MF_PERFORM_346_0(ref _MF_LCDATA))) {
		_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	}
	return true;
}/* PERFORM - _MF_PERFORM_346_350 */

/// <summary>
/// When nv is zero, only nu is incremented. Otherwise alu and lk are set to 1 around the call to
/// _MF_PERFORM_346_1, and then nu is decremented and lk cleared, so lk is 1 only while _1 runs.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_351( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( nv==0U ) {
		nu++; 
	} else {
		_MF_LCDATA.alu=0x01; 
		lk=0x01; 
		this._MF_PERFORM_346_1(ref _MF_LCDATA);
		nu--; 
		lk=0x00; 
	}
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_351 */

/// <summary>
/// Copies nb into aip only when mf equals 128; the return value is rebuilt either way.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_352( ref _MF_LCTYPE_1								_MF_LCDATA ) {
	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( 128==mf ) {
		_MF_LCDATA.aip=nb; 
	}
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_352 */

/// <summary>
/// Stores _MF_LCDATA.INODD in dictionary le, which is created on first use. The key is a name read
/// through the 64-bit address value held 168 bytes into the block at ahx/ahy.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_353( ref _MF_LCTYPE_1								_MF_LCDATA ) {
	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	QuabeVex.COBOL.Program.Reference _MF_LOCALREF;

	_MF_LOCALREF=Reference.GetReference(((Int64)Comp5.Load64bitU(_MF_LCDATA.ahx,(_MF_LCDATA.ahy+168),8)),0,this);
	_MF_LCDATA.ako=_MF_LOCALREF.Bytes;
	_MF_LCDATA.akp=_MF_LOCALREF.Index;
	if( le==null ) {
		le=new Dictionary<string,INOUTDD>(); 
	}
	// The name length is a big-endian 16-bit value taken from bytes 54 and 55, e.g. 0x00 0x0C
	// gives 12. It is kept at local offset 44 and reduced past trailing bytes below 33, so
	// trailing spaces and control bytes are dropped.
	Comp5.Store32bit((((Int32)_MF_LCDATA.ahx[(_MF_LCDATA.ahy+54)])<<8)+_MF_LCDATA.ahx[(_MF_LCDATA.ahy+55)],_MF_LCDATA._MF_LCBLOCK,44);
	while( Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)>=1U&&_MF_LCDATA.ako[(_MF_LCDATA.akp+((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)-1))]<33 ) {
		Comp5.Store32bit((Int32)((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)+(-1)),_MF_LCDATA._MF_LCBLOCK,44); 
		}
	// A name that trims to nothing returns early, leaving le unchanged and ld holding its earlier
	// value.
	if( Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)>0U ) {
		ld=Helper.MoveAlphaToString(_MF_LCDATA.ako,_MF_LCDATA.akp,((Int32)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,44,4)),this);
	} else {
		_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
		return true;
	}
	// Removing first means a name already in le is replaced instead of making Dictionary.Add throw
	// on the duplicate key.
	le.Remove(ld); 
	le.Add(ld,_MF_LCDATA.INODD);
	_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	return true;
}/* PERFORM - _MF_PERFORM_346_353 */

/// <summary>
/// Points ahx/ahy at ajv/ajw and ahm/ahn at the same buffer 68 bytes further on. ajw is raised and
/// then restored, so it ends unchanged. It then clears byte 84 and runs _MF_PERFORM_346_0 with the
/// same return handling as _349.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_354( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	_MF_LCDATA.ahy=_MF_LCDATA.ajw; 
	_MF_LCDATA.ahx=_MF_LCDATA.ajv; 
	_MF_LCDATA.ajw+=68; 
	_MF_LCDATA.ahn=_MF_LCDATA.ajw; 
	_MF_LCDATA.ahm=_MF_LCDATA.ajv; 
	_MF_LCDATA.ajw-=68; 
	_MF_LCDATA._MF_LCBLOCK[84]=0x00; 
	if( !( this._MF_PERFORM_346_0(ref _MF_LCDATA))) {
		_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	}
	return true;
}/* PERFORM - _MF_PERFORM_346_354 */

/// <summary>
/// Does the same as _350: byte 84 is set to 0, then _0 runs.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_346_355( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	_MF_LCDATA._MF_LCBLOCK[84]=0x00; 
	if( !( this._MF_PERFORM_346_0(ref _MF_LCDATA))) {
		_MF_LCDATA._MF_RETTEMP = ((((((Int32)((Int32)((sbyte)_MF_BCODEBLOCK[15464]))<<8)+_MF_BCODEBLOCK[15465])<<8)+_MF_BCODEBLOCK[15466])<<8)+_MF_BCODEBLOCK[15467];
	}
	return true;
}/* PERFORM - _MF_PERFORM_346_355 */

/// <summary>
/// Chooses the value for local offset 14292. If the digit d at 14422 is numeric, the index reduces
/// to 376+d. When that byte is 0xff, the value is the byte at 392+d; otherwise it is the byte at
/// 376+e, where e is the digit at 14423, which is not checked. For d=3 it tests 379 and may read
/// 395. A non-numeric d gives 1.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_346_18( ref _MF_LCTYPE_1								_MF_LCDATA ) {

	byte[] _MF_BCODEBLOCK = _MF_WSBLOCK;

	if( Display.IsNumericU(_MF_LCDATA._MF_LCBLOCK,14422,1) ) {
		if( _MF_BCODEBLOCK[376+(Display.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14422,1)+(-1))+1]==0xff ) {
			Comp5.Store32bit(((Int32)_MF_BCODEBLOCK[392+(Display.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14422,1)+(-1))+1]),_MF_LCDATA._MF_LCBLOCK,14292);
		}else {
			Comp5.Store32bit(((Int32)_MF_BCODEBLOCK[376+(Display.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14423,1)+(-1))+1]),_MF_LCDATA._MF_LCBLOCK,14292);
		}
	} else {
		Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14292);
	}
	// When the chosen value is at least the 32-bit working-storage value at offset 44, 2 is stored
	// at 14288 and _MF_PERFORM_346_125 runs.
	if( Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,14292,4)>=Comp5.Load32bitU(_MF_BCODEBLOCK,44,4) ) {
		Comp5.Store32bit(2,_MF_LCDATA._MF_LCBLOCK,14288);
		this._MF_PERFORM_346_125(ref _MF_LCDATA);
	}
}/* PERFORM - _MF_PERFORM_346_18 */

} /* End of program GARDELIO */

}
