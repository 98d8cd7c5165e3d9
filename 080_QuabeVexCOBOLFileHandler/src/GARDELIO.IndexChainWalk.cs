/*
 * Walks and updates an indexed structure kept in the byte array _MF_WSBLOCK and in caller buffers
 * reached through _MF_LCDATA, where each value sits at a fixed offset and 4-byte fields go through
 * Comp5. The byte at 35296 is the shared status: most methods call another method and then branch
 * on whether it is 48, 2, 0 or 255, and several loops run only while it stays 48. _328 saves the
 * offset at 40292 into 40288 and then moves 40292 forward, while _372, _555 and _510 repeat steps
 * until the status changes. _455 and _409 lead into _555, and _469 and _507 push and drain
 * last-in-first-out stacks in vs, vt and vu, so the order of calls matters.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

namespace QuabeVex.COBOL.FileHandler {
	public partial class GARDELIO : IObjectControl {

		#region System generated methods
		#region Blocks definition
		#region PERFORM procedure section GARDELIO.SYSTEM
		/// <summary>
		/// Calls _349 and then either clears the status, when the 4-byte field at 40348 reads as
		/// uint.MaxValue (the value that storing -1 in _348 and _301 leaves there), or saves 40292
		/// into 40288, runs _305, stores vr at 40280 and runs _327.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_576(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			_MF_PERFORM_802794_349(ref _MF_LCDATA);
			if ((Comp5.Load32bitU(_WSBLOCK,40348,4)==uint.MaxValue)) {
				_WSBLOCK[35296]=0;
			} else {
				Buffer.BlockCopy((Array)(_WSBLOCK),40292,(Array)(_WSBLOCK),40288,4);
				_MF_PERFORM_802794_305(ref _MF_LCDATA);
				Comp5.Store64bit((long)vr, _WSBLOCK,40280);
				_MF_PERFORM_802794_327(ref _MF_LCDATA);
				// The check with listings (64562) lists each node its walk goes down to (slot 3).
				if ((_WSBLOCK[64562]!=0)&&(_WSBLOCK[35296]==48)) {
					Buffer.BlockCopy((Array)(_WSBLOCK),40280,(Array)(_WSBLOCK),35432,8);
					Comp5.Store32bit(3, _WSBLOCK,35480);
					_MF_PERFORM_802794_384(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Saves 40292 into 40288 and then adds to 40292 one of three sums chosen by the flags at
		/// 65078, 65128 and 40265, so 40288 keeps the old offset and 40292 holds the next one.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_328(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			Buffer.BlockCopy((Array)(_WSBLOCK),40292,(Array)(_WSBLOCK),40288,4);
			if (((_WSBLOCK[65078]!=0)&&(Comp5.Load32bitU(_WSBLOCK,65128,4)==0))) {
				Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,40252,4)), _WSBLOCK,40292);
				if ((_WSBLOCK[64981]==0)) {
					Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,64792,4)), _WSBLOCK,40292);
				} else {
					// The two bytes read from aqd are joined big-endian: bytes 0x01 and 0x2C give
					// 256+44=300. The next two lines add 300 and then 2 to 40292.
					Buffer.BlockCopy((Array)(_MF_LCDATA.aqd),(_MF_LCDATA.aqe)+((int)(Comp5.Load32bitU(_WSBLOCK,40292,4))+1-1),(Array)(_WSBLOCK),35298,2);
					Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK,40292,4)+((_WSBLOCK[35298]<<8)+_WSBLOCK[35299]), _WSBLOCK,40292);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+2), _WSBLOCK,40292);
				}
			} else if ((_WSBLOCK[40265]==0)) {
				Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,40220,4)), _WSBLOCK,40292);
			} else {
				// 35560 is cleared here so that, when 40269 is zero and _578 is skipped, the test
				// below sees 0 and passes.
				_WSBLOCK[35560]=0;
				if ((_WSBLOCK[40269]!=0)) {
					_MF_PERFORM_802794_578(ref _MF_LCDATA);
				}
				if ((_WSBLOCK[35560]<128)) {
					if ((Comp5.Load32bitU(_WSBLOCK,40256,4)==0)) {
						Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,40212,4)), _WSBLOCK,40292);
					} else {
						// The 8 bytes at 35552 are zeroed before _574, so the two subtractions
						// below take nothing away unless _574 writes there.
						Alphanumeric.InitBlock(_WSBLOCK,35552,(Byte)(0),8);
						_MF_PERFORM_802794_574(ref _MF_LCDATA);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40288,4)-Comp5.Load32bitU(_WSBLOCK,40256,4)), _WSBLOCK,40288);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,40256,4)), _WSBLOCK,40292);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,40212,4)), _WSBLOCK,40292);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)-Comp5.Load32bitU(_WSBLOCK,35552,4)), _WSBLOCK,40292);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)-Comp5.Load32bitU(_WSBLOCK,35556,4)), _WSBLOCK,40292);
					}
				}
				Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,40248,4)), _WSBLOCK,40292);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK,40292,4)+Comp5.Load32bitU(_WSBLOCK,64912,4)), _WSBLOCK,40292);
			}
		}
		/// <summary>
		/// Repeats _328 and _576 while the status stays 48, resetting 40292 from 64920 before each
		/// new pass.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_372(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			while (true) {
				_MF_PERFORM_802794_328(ref _MF_LCDATA);
				_MF_PERFORM_802794_576(ref _MF_LCDATA);
				// When 65120 equals 64920, 40292 is rebuilt from 64920, _349 runs, tl is set and
				// the status becomes 2, which always ends the loop at the test below.
				if ((Comp5.Load32bitU(_WSBLOCK,65120,4)==Comp5.Load32bitU(_WSBLOCK,64920,4))) {
					Buffer.BlockCopy((Array)(_WSBLOCK),64920,(Array)(_WSBLOCK),40292,4);
					_MF_PERFORM_802794_328(ref _MF_LCDATA);
					_MF_PERFORM_802794_349(ref _MF_LCDATA);
					tl=1;
					_WSBLOCK[35296]=2;
				}
				if ((_WSBLOCK[35296]!=48)) {
					break;
				}
				Buffer.BlockCopy((Array)(_WSBLOCK),64920,(Array)(_WSBLOCK),40292,4);
			}
		}
		/// <summary>
		/// Prepares a walk: it zeroes 8 bytes at 60984, sets 40352 from a literal, copies 40200
		/// into 40280, marks 40348 as -1 and calls _327. Only when the status is then 48 are 40348
		/// and 60988 (inside the zeroed block) taken from 65128 and 65124.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_348(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			Alphanumeric.InitBlock(_WSBLOCK,60984,(Byte)(0),8);
			Alphanumeric.CopyBlock(_WSBLOCK,40352,_MF_LITBLOCK,0,4);
			Buffer.BlockCopy((Array)(_WSBLOCK),40200,(Array)(_WSBLOCK),40280,8);
			Comp5.Store32bit((-1), _WSBLOCK,40348);
			_MF_PERFORM_802794_327(ref _MF_LCDATA);
			if ((_WSBLOCK[35296]==48)) {
				Buffer.BlockCopy((Array)(_WSBLOCK),65128,(Array)(_WSBLOCK),40348,4);
				Buffer.BlockCopy((Array)(_WSBLOCK),65124,(Array)(_WSBLOCK),60988,4);
			}
		}
		/// <summary>
		/// Runs the walk prepared by _348 and loops while the status is 48; it leaves when the
		/// status rises above 2, when _510 reports a nonzero status, or when 65128 is zero.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_555(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			us=0;
			_MF_PERFORM_802794_348(ref _MF_LCDATA);
			while (true) {
				if (!(_WSBLOCK[35296]==48)) {
					break;
				}
				us++;
				// us is cleared on entry and raised each pass, so the 1000001st pass stops the
				// loop and sets the status from a literal.
				if ((us>1000000L)) {
					Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,1188,2);
					if ((Alphanumeric.CompareAlphaToAlpha(_WSBLOCK,30036,_MF_LITBLOCK,0,4)!=0)) {
						_WSBLOCK[37447]=4;
						_WSBLOCK[64362]=22;
						_MF_PERFORM_802794_396(ref _MF_LCDATA);
					}
					break;
				}
				// tf and tl are cleared before _494 so that the test below sees only what this
				// pass set.
				tf=0;
				tl=0;
				_MF_PERFORM_802794_494(ref _MF_LCDATA);
				if ((_WSBLOCK[35296]>2)) {
					break;
				}
				_MF_PERFORM_802794_349(ref _MF_LCDATA);
				if ((_WSBLOCK[35296]==2)) {
					_MF_PERFORM_802794_510(ref _MF_LCDATA);
					if ((_WSBLOCK[35296]!=0)) {
						_MF_PERFORM_802794_301(ref _MF_LCDATA);
						break;
					}
					if (((_WSBLOCK[64544]!=0)&&((0==tf)&&(0==tl)))
						&&((_WSBLOCK[64971]!=1)||(Alphanumeric.CompareAlphaToAlpha(_WSBLOCK,30036,_MF_LITBLOCK,0,4)!=0))) {
						_MF_PERFORM_802794_562(ref _MF_LCDATA);
						_MF_PERFORM_802794_348(ref _MF_LCDATA);
					} else {
						_MF_PERFORM_802794_327(ref _MF_LCDATA);
						if ((_WSBLOCK[35296]==48)) {
							_MF_PERFORM_802794_372(ref _MF_LCDATA);
						}
						Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,324,2);
						_MF_PERFORM_802794_373(ref _MF_LCDATA);
					}
				} else {
					if ((Comp5.Load32bitU(_WSBLOCK,65128,4)==0)) {
						break;
					}
					// If 40352 is above 11, the status is set from a literal, which is not 48 at
					// the loop's next test only if the literal differs; otherwise vr is stored at
					// 40280 and _327 reloads.
					if ((Comp5.Load32bitU(_WSBLOCK,40352,4)>11)) {
						Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,3029,2);
					} else {
						Comp5.Store64bit((long)vr, _WSBLOCK,40280);
						_MF_PERFORM_802794_327(ref _MF_LCDATA);
					}
				}
			}
		}
		/// <summary>
		/// Clears th and the status, then, only when uy is 2 and the flags at 40262 and 40270
		/// allow, sets uy to 3 and adds one to the key at 40520 whose last byte is at index ux.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_554(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			th=0;
			_WSBLOCK[35296]=0;
			if ((2==uy)&&(_WSBLOCK[40262]!=0)&&(_WSBLOCK[40270]==0)) {
				th=1;
				uy=3;
				Comp5.Store32bit((int)ux, _WSBLOCK,35480);
				while (true) {
					// The index at 35480 is 1-based, so index ux selects byte 40520+ux-1. Each
					// byte that wraps to 0 carries into the byte before it: 0x12 0xFF becomes 0x13
					// 0x00.
					int pos=40520+((int)Comp5.Load32bitU(_WSBLOCK,35480,4)-1);
					_WSBLOCK[pos]=(byte)(_WSBLOCK[pos]+1);
					if ((_WSBLOCK[pos]!=0)) {
						break;
					}
					Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK,35480,4)-1, _WSBLOCK,35480);
					// When the carry passes the first byte, every byte of the key has wrapped to
					// zero and _559 runs.
					if ((Comp5.Load32bitU(_WSBLOCK,35480,4)==0)) {
						_MF_PERFORM_802794_559(ref _MF_LCDATA);
						break;
					}
				}
			}
			sp=0;
			if ((_WSBLOCK[40267]!=0)) {
				_MF_PERFORM_802794_492(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Marks 40348 as -1, which _576 reads back as uint.MaxValue, and restores 40352 from the 4
		/// bytes at 60984.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_301(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			Comp5.Store32bit((-1), _WSBLOCK,40348);
			Buffer.BlockCopy((Array)(_WSBLOCK),60984,(Array)(_WSBLOCK),40352,4);
		}
		/// <summary>
		/// Starts with _554 and always ends with _559. When uu differs from 64512 or 64550 is 255,
		/// the work goes to _555; otherwise the current position is reloaded and checked first.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_455(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			_MF_PERFORM_802794_554(ref _MF_LCDATA);
			if ((uu!=Comp5.Load32bitU(_WSBLOCK,64512,4))||(_WSBLOCK[64550]==(byte)(255))) {
				_MF_PERFORM_802794_555(ref _MF_LCDATA);
				if (((_WSBLOCK[37092]!=0)&&(_WSBLOCK[35296]!=2))) {
					_WSBLOCK[64588]=0;
				}
			} else {
				_MF_PERFORM_802794_300(ref _MF_LCDATA);
				_MF_PERFORM_802794_301(ref _MF_LCDATA);
				_MF_PERFORM_802794_373(ref _MF_LCDATA);
				Buffer.BlockCopy((Array)(_WSBLOCK),40280,(Array)(_WSBLOCK),35328,8);
				_MF_PERFORM_802794_515(ref _MF_LCDATA);
				if (((_WSBLOCK[64550]<2)&&((_WSBLOCK[35296]==255)&&(_WSBLOCK[37092]==0)))) {
					// These 40 zero bytes cover 65100 to 65139, so the fields at 65120, 65124,
					// 65128 and 65132 used by other methods read as zero when _555 starts.
					Alphanumeric.InitBlock(_WSBLOCK,65100,(Byte)(0),40);
					_MF_PERFORM_802794_555(ref _MF_LCDATA);
				} else {
					_MF_PERFORM_802794_556(ref _MF_LCDATA);
					if ((_WSBLOCK[35296]!=48)) {
						_WSBLOCK[64588]=0;
					} else if ((_WSBLOCK[37092]==0)) {
						_MF_PERFORM_802794_557(ref _MF_LCDATA);
					} else {
						// When the key stored in the record is lower than the current key, the
						// position goes back to the entry at 65120 and status 2 is set.
						if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apv,(_MF_LCDATA.apw)+496,_WSBLOCK,40520,(int)(Comp5.Load32bitU(_WSBLOCK,40216,4)))>0)) {
							_WSBLOCK[35296]=2;
							Buffer.BlockCopy((Array)(_WSBLOCK),65120,(Array)(_WSBLOCK),40288,4);
							Buffer.BlockCopy((Array)(_WSBLOCK),65120,(Array)(_WSBLOCK),40292,4);
							_MF_PERFORM_802794_349(ref _MF_LCDATA);
							if ((Comp5.Load32bitU(_WSBLOCK,40256,4)!=0)) {
								sm=0;
								sn=0;
								if ((_WSBLOCK[40268]!=0)) {
									_MF_PERFORM_802794_558(ref _MF_LCDATA);
								}
							}
							if ((Comp5.Load32bitU(_WSBLOCK,40248,4)!=0)) {
								// The source offset is 40288 minus 64912 minus 40248: with 500, 4
								// and 10 it starts at aqe+486 and copies 10 bytes into 37056.
								Buffer.BlockCopy((Array)(_MF_LCDATA.aqd),((_MF_LCDATA.aqe)+((int)((Comp5.Load32bitU(_WSBLOCK,40288,4)-Comp5.Load32bitU(_WSBLOCK,64912,4)-Comp5.Load32bitU(_WSBLOCK,40248,4)))+1-1)),(Array)(_WSBLOCK),37056,(int)(Comp5.Load32bitU(_WSBLOCK,40248,4)));
							}
						} else {
							_WSBLOCK[64588]=0;
							_MF_PERFORM_802794_557(ref _MF_LCDATA);
						}
					}
				}
			}
			_MF_PERFORM_802794_559(ref _MF_LCDATA);
		}
		/// <summary>
		/// Clears the flag at 37092 before _455, so _455 takes its zero-flag branches unless a
		/// method it calls sets that flag.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_292(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			_WSBLOCK[37092]=0;
			_MF_PERFORM_802794_455(ref _MF_LCDATA);
		}
		/// <summary>
		/// Copies the 40248 bytes at 61288+40240 into 40520+40212 (the +1-1 cancels a 1-based
		/// index) and sets ux to 40216, the last index that _554 increments.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_410(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			Buffer.BlockCopy((Array)(_WSBLOCK),61288+((int)(Comp5.Load32bitU(_WSBLOCK,40240,4))+1-1),(Array)(_WSBLOCK),40520+((int)(Comp5.Load32bitU(_WSBLOCK,40212,4))+1-1),(int)(Comp5.Load32bitU(_WSBLOCK,40248,4)));
			ux=Comp5.Load32bitU(_WSBLOCK,40216,4);
		}
		/// <summary>
		/// uy is set to 0 or 10 here and nothing before _554 changes it, so on this path the
		/// increment in _554, which needs uy to be 2, is skipped.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_409(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			uy=0;
			if ((Comp5.Load32bitU(_WSBLOCK,40248,4)!=0)&&(_WSBLOCK[65075]!=0)) {
				_MF_PERFORM_802794_410(ref _MF_LCDATA);
				if ((_WSBLOCK[37081]!=255)) {
					uy=10;
				}
			}
			_MF_PERFORM_802794_292(ref _MF_LCDATA);
			// A status of 0 leads to _406. A status of 1 or 2 is replaced by one of two literals,
			// and higher values are left as they are.
			Byte _EVALUATE_TEMP495=_WSBLOCK[35296];
			if ((_EVALUATE_TEMP495==(byte)(0))) {
				_MF_PERFORM_802794_406(ref _MF_LCDATA);
			} else if ((_EVALUATE_TEMP495<=2)) {
				if (((_WSBLOCK[37081]==255)||(_WSBLOCK[37043]!=0))) {
					Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,324,2);
				} else {
					_WSBLOCK[64362]=1;
					_MF_PERFORM_802794_396(ref _MF_LCDATA);
					if ((0==ry)) {
						Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,2881,2);
					} else {
						Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,324,2);
					}
				}
			}
		}
		/// <summary>
		/// Does nothing unless vb differs from uu. _408 runs first, then either _409 or a literal
		/// status, and _249 always runs last.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_407(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			if ((vb!=uu)) {
				_MF_PERFORM_802794_408(ref _MF_LCDATA);
				if ((_WSBLOCK[35296]==1)
					&&((_WSBLOCK[64540]==0)||((_WSBLOCK[37081]==255)||((0==vg)||((_WSBLOCK[40262]!=0)&&((_WSBLOCK[64979]!=4)&&((_WSBLOCK[64979]!=8)&&((_WSBLOCK[64979]!=16)&&(_WSBLOCK[64979]!=12))))))))) {
					_MF_PERFORM_802794_409(ref _MF_LCDATA);
				} else {
					Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,324,2);
				}
				_MF_PERFORM_802794_249(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Expects 35320 to be set by the caller, as _469 and _507 do, and copies it to 35328 for
		/// _515. A status of 255 takes the longer _516/_517/_518/_236 path, and a final 48 adds
		/// _235 and _472.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_513(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			Buffer.BlockCopy((Array)(_WSBLOCK),35320,(Array)(_WSBLOCK),35328,8);
			_MF_PERFORM_802794_515(ref _MF_LCDATA);
			if ((_WSBLOCK[35296]==(byte)(255))) {
				_MF_PERFORM_802794_516(ref _MF_LCDATA);
				_MF_PERFORM_802794_517(ref _MF_LCDATA);
				if ((_WSBLOCK[35296]==48)) {
					_MF_PERFORM_802794_518(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_236(ref _MF_LCDATA);
			} else {
				_MF_PERFORM_802794_517(ref _MF_LCDATA);
			}
			if ((_WSBLOCK[35296]==48)) {
				_MF_PERFORM_802794_235(ref _MF_LCDATA);
				_MF_PERFORM_802794_472(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// A status other than 48 first runs _249 and pops every entry pushed on vs, then _140; a
		/// status of 48 drops those entries by setting uw to 0. Entries on vt are then popped while
		/// the status stays 48.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_469(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			if ((_WSBLOCK[35296]!=48)) {
				_MF_PERFORM_802794_249(ref _MF_LCDATA);
				while (true) {
					if (!(uw!=0)) {
						break;
					}
					uw--;
					Comp5.Store64bit((long)vs[(int)(uw+1-1)], _WSBLOCK,35320);
					_MF_PERFORM_802794_513(ref _MF_LCDATA);
					_MF_PERFORM_802794_514(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_140(ref _MF_LCDATA);
			} else {
				uw=0;
			}
			while (true) {
				if (!((uv!=0)&&(_WSBLOCK[35296]==48))) {
					break;
				}
				uv--;
				Comp5.Store64bit((long)vt[(int)(uv+1-1)], _WSBLOCK,35320);
				// Entries pushed by _507 carry 0 in vu, so they get only _514 and skip _513.
				if ((1==vu[(int)(uv+1-1)])) {
					_MF_PERFORM_802794_513(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_514(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// When 40352 is zero, 65128 is set from a literal before _508 and _458. Otherwise 40280 is
		/// saved in 35320 and the branch depends on 65132.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_507(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			if ((Comp5.Load32bitU(_WSBLOCK,40352,4)==0)) {
				Alphanumeric.CopyBlock(_WSBLOCK,65128,_MF_LITBLOCK,0,4);
				Buffer.BlockCopy((Array)(_WSBLOCK),64920,(Array)(_WSBLOCK),65120,4);
				_MF_PERFORM_802794_508(ref _MF_LCDATA);
				_MF_PERFORM_802794_458(ref _MF_LCDATA);
			} else {
				Buffer.BlockCopy((Array)(_WSBLOCK),40280,(Array)(_WSBLOCK),35320,8);
				Buffer.BlockCopy((Array)(_WSBLOCK),64920,(Array)(_WSBLOCK),65120,4);
				_MF_PERFORM_802794_508(ref _MF_LCDATA);
				// Values below 2 at 65132 are raised to 3 and the entry in 35320 is pushed on vt
				// at index uv, so _469 later pops the most recent entry first.
				if ((_WSBLOCK[65132]<2)) {
					_WSBLOCK[65132]=3;
					_MF_PERFORM_802794_458(ref _MF_LCDATA);
					_MF_PERFORM_802794_472(ref _MF_LCDATA);
					vt[(int)(uv+1-1)]=Comp5.Load64bitU(_WSBLOCK,35320,8);
					vu[(int)(uv+1-1)]=0;
					uv++;
					Alphanumeric.CopyBlock(_WSBLOCK,35296,_MF_LITBLOCK,324,2);
				} else {
					_MF_PERFORM_802794_458(ref _MF_LCDATA);
					_MF_PERFORM_802794_472(ref _MF_LCDATA);
					_MF_PERFORM_802794_512(ref _MF_LCDATA);
				}
				if ((_WSBLOCK[35296]==48)) {
					_MF_PERFORM_802794_373(ref _MF_LCDATA);
					_MF_PERFORM_802794_327(ref _MF_LCDATA);
				}
				if ((_WSBLOCK[35296]==48)) {
					if ((uu==Comp5.Load32bitU(_WSBLOCK,64512,4))) {
						_WSBLOCK[64550]=255;
					}
					_MF_PERFORM_802794_504(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// After _327 returns 48, the record from 44612 is written back into aqd in one of three
		/// ways chosen by 40265 and by whether the key at 40520 matches the key at 44612.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_511(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			_MF_PERFORM_802794_327(ref _MF_LCDATA);
			if ((_WSBLOCK[35296]==48)) {
				if ((_WSBLOCK[40265]==0)) {
					Buffer.BlockCopy((Array)(_WSBLOCK),44612,(Array)(_MF_LCDATA.aqd),(_MF_LCDATA.aqe)+((int)((Comp5.Load32bitU(_WSBLOCK,40288,4)))+1-1),(int)(Comp5.Load32bitU(_WSBLOCK,40216,4)));
					_MF_PERFORM_802794_458(ref _MF_LCDATA);
				} else {
					if ((Alphanumeric.CompareAlphaToAlpha(_WSBLOCK,40520,_WSBLOCK,44612,(int)(Comp5.Load32bitU(_WSBLOCK,40212,4)))==0)) {
						Buffer.BlockCopy((Array)(_WSBLOCK),44612+((int)(Comp5.Load32bitU(_WSBLOCK,40212,4))+1-1),(Array)(_MF_LCDATA.aqd),(_MF_LCDATA.aqe)+((int)((Comp5.Load32bitU(_WSBLOCK,40292,4)-Comp5.Load32bitU(_WSBLOCK,64912,4)-Comp5.Load32bitU(_WSBLOCK,40248,4)))+1-1),(int)(Comp5.Load32bitU(_WSBLOCK,40248,4)));
						_MF_PERFORM_802794_458(ref _MF_LCDATA);
					} else {
						// For a different key, the key, sp, ux, uy and 40288 are saved before
						// _305, _505, _492, _493 and _437 run, and restored afterwards, so the
						// caller's position survives the nested calls.
						Buffer.BlockCopy((Array)(_WSBLOCK),40520,(Array)(_WSBLOCK),52796,(int)(Comp5.Load32bitU(_WSBLOCK,40216,4)));
						sr=sp;
						ss=ux;
						tj=uy;
						Buffer.BlockCopy((Array)(_WSBLOCK),40288,(Array)(_WSBLOCK),35520,4);
						Buffer.BlockCopy((Array)(_WSBLOCK),40292,(Array)(_WSBLOCK),40288,4);
						_MF_PERFORM_802794_305(ref _MF_LCDATA);
						Buffer.BlockCopy((Array)(_WSBLOCK),35520,(Array)(_WSBLOCK),40288,4);
						Comp5.Store64bit((long)vr, _WSBLOCK,35336);
						_MF_PERFORM_802794_505(ref _MF_LCDATA);
						Buffer.BlockCopy((Array)(_WSBLOCK),44612,(Array)(_WSBLOCK),40520,(int)(Comp5.Load32bitU(_WSBLOCK,40216,4)));
						sp=0;
						if ((_WSBLOCK[40267]!=0)) {
							_MF_PERFORM_802794_492(ref _MF_LCDATA);
						}
						_MF_PERFORM_802794_493(ref _MF_LCDATA);
						_MF_PERFORM_802794_437(ref _MF_LCDATA);
						_WSBLOCK[64550]=255;
						Buffer.BlockCopy((Array)(_WSBLOCK),52796,(Array)(_WSBLOCK),40520,(int)(Comp5.Load32bitU(_WSBLOCK,40216,4)));
						sp=sr;
						ux=ss;
						uy=tj;
					}
				}
			}
		}
		/// <summary>
		/// Calls _373 until 40292 falls below 40296, giving status 0, or 40352 is zero, giving
		/// status 2. If neither happens, it repeats.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_510(ref _MF_LCTYPE_3 _MF_LCDATA) {
			byte[] _WSBLOCK=_MF_WSBLOCK;
			while (true) {
				_MF_PERFORM_802794_373(ref _MF_LCDATA);
				if ((Comp5.Load32bitU(_WSBLOCK,40292,4)<Comp5.Load32bitU(_WSBLOCK,40296,4))) {
					_WSBLOCK[35296]=0;
					break;
				}
				if ((Comp5.Load32bitU(_WSBLOCK,40352,4)==0)) {
					_WSBLOCK[35296]=2;
					break;
				}
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
