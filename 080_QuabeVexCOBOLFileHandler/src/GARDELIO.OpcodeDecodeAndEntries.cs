/*
 * Turns a file-handler request held in working storage into an operation number at 37081 and
 * dispatches on it. _1 first resolves the 4-byte key at 37392 through a chained table (864). It
 * then swaps that handle's 200-byte and 568-byte areas into working storage (924) and loads
 * 14-byte values into 39896 and 39912. Last it decodes the two-byte code at 37078 and 37079,
 * calling 970 when the first byte is 1. _2 then dispatches on 37081. The fields qa/qb and py/pz
 * carry the attached buffers from one call to the next. A separate chain, _20, 1009 and 863,
 * builds a record and passes it to the tracing call.
 */
using QuabeVex.COBOL.Program;
using System;

namespace QuabeVex.COBOL.FileHandler
{
	// ------------------------------------
	// Program : GARDELIO
	// ------------------------------------

	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Sends each operation number at 37081 to one perform. 11 and 12 share a handler, and
		/// every unlisted value, including 129 from 970's default, goes to _74. 64548, set by cases
		/// 3, 15 and 25, lies inside the 200-byte area at 64392 that 924 keeps per handle.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_2(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			switch(_MF_WSL[37081])
			{
			case 5: _MF_PERFORM_802794_726(ref _MF_LCDATA); break;
			case 2: _MF_PERFORM_802794_727(ref _MF_LCDATA); break;
			case 3:
				// Case 3 is rewritten as operation 25 only when 64969 is zero, bit 128 of 37436 is
				// set and 64548 is 2. In that case it also gets a literal code at 37078 and a
				// 16-bit 1 at 37412, then runs 728, the same handler as case 25.
				if(((_MF_WSL[64969])==(0)) && (((_MF_WSL[37436]) & (128))!=0) && ((_MF_WSL[64548])==(2)))
				{
					_MF_WSL[37081] = 25;
					System.Buffer.BlockCopy(_MF_LITBLOCK, 3120, _MF_WSL, 37078, 2);
					Comp5.Store16bit((short)(1), _MF_WSL, 37412);
					_MF_PERFORM_802794_728(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_729(ref _MF_LCDATA);
				}
				break;
			case 15:
				// Inside this case 37081 is 15, so the two display digits compared against the
				// literal are those of 15.
				var W__MF_TMP389_26 /* PIC 99 */ = new byte[2];
				Display.Store32bitUU((uint)((_MF_WSL[37081])%(100)), W__MF_TMP389_26, 0, 2);
				if(Alphanumeric.CompareAlphaToAlpha(W__MF_TMP389_26, 0, _MF_LITBLOCK, 3122, 2, 2)==0)
				{
					_MF_WSL[64548] = 1;
				}
				else
				{
					_MF_WSL[64548] = 2;
				}
				_MF_PERFORM_802794_730(ref _MF_LCDATA);
				break;
			// Case 25 forces 64548 to 2 before running 728.
			case 25:
				_MF_WSL[64548] = 2;
				_MF_PERFORM_802794_728(ref _MF_LCDATA);
				break;
			case 4: _MF_PERFORM_802794_731(ref _MF_LCDATA); break;
			case 6: _MF_PERFORM_802794_732(ref _MF_LCDATA); break;
			case 7: _MF_PERFORM_802794_733(ref _MF_LCDATA); break;
			case 17: _MF_PERFORM_802794_734(ref _MF_LCDATA); break;
			case 1: _MF_PERFORM_802794_735(ref _MF_LCDATA); break;
			case 8: _MF_PERFORM_802794_62(ref _MF_LCDATA); break;
				case 11:
				case 12: _MF_PERFORM_802794_736(ref _MF_LCDATA); break;
			case 13: _MF_PERFORM_802794_691(ref _MF_LCDATA); break;
			case 14: _MF_PERFORM_802794_737(ref _MF_LCDATA); break;
			case 16: _MF_PERFORM_802794_692(ref _MF_LCDATA); break;
			case 18: _MF_PERFORM_802794_738(ref _MF_LCDATA); break;
			case 19: _MF_PERFORM_802794_739(ref _MF_LCDATA); break;
			case 20: _MF_PERFORM_802794_740(ref _MF_LCDATA); break;
			case 21: _MF_PERFORM_802794_741(ref _MF_LCDATA); break;
			case 22: _MF_PERFORM_802794_742(ref _MF_LCDATA); break;
			case 23: _MF_PERFORM_802794_743(ref _MF_LCDATA); break;
			case 24: _MF_PERFORM_802794_744(ref _MF_LCDATA); break;
			case 10: _MF_PERFORM_802794_745(ref _MF_LCDATA); break;
			case 128: _MF_PERFORM_802794_746(ref _MF_LCDATA); break;
			case 129: _MF_PERFORM_802794_695(ref _MF_LCDATA); break;
			default: _MF_PERFORM_802794_74(ref _MF_LCDATA); break;
			}
		}

		/// <summary>
		/// Decodes the subcode at 37079 of a request whose code starts with byte 1. It yields an
		/// operation number at 37081 and, for some subcodes, a variant at 37080 or a flag at 37036.
		/// Setting 37035 marks this form for the caller.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_970(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			_MF_WSL[37035] = 1;
			switch(_MF_WSL[37079])
			{
				case 0:
				case 1:
				case 2:
				case 3:
					// Subcodes 0 to 3 and 8 to 11 are also rewritten as code 250 with operation 1.
					// Subcodes 4 and 12 take a two-byte literal code instead.
					_MF_WSL[37078] = 250;
					_MF_WSL[37081] = 1;
					_MF_WSL[37084] = 1;
					break;
				case 4:
					_MF_WSL[37081] = 1;
					_MF_WSL[37084] = 1;
					System.Buffer.BlockCopy(_MF_LITBLOCK, 606, _MF_WSL, 37078, 2);
					break;
				case 8:
				case 9:
				case 10:
				case 11:
					_MF_WSL[37081] = 1;
					_MF_WSL[37078] = 250;
					// Subtracting 8 folds 8–11 onto 0–3, e.g. subcode 10 leaves 37079 holding 2.
					_MF_WSL[37079] =(byte)((_MF_WSL[37079])-(8));
					break;
				case 12:
					_MF_WSL[37081] = 1;
					System.Buffer.BlockCopy(_MF_LITBLOCK, 606, _MF_WSL, 37078, 2);
					break;
				case 32:
					_MF_WSL[37081] = 11;
					break;
				case 52:
					_MF_WSL[37081] = 10;
					_MF_WSL[37080] = 6;
					break;
				case 53:
					_MF_WSL[37081] = 10;
					_MF_WSL[37080] = 7;
					break;
				case 54:
				case 55:
				case 56:
				case 57:
				case 58:
					// Subcodes 54 to 58 give variants 1 to 5 by subtracting 53, e.g. 56 gives 3.
					// 52 and 53 give 6 and 7, so the seven variants of operation 10 stay distinct.
					_MF_WSL[37081] = 10;
					_MF_WSL[37080] =(byte)(_MF_WSL[37079]);
					_MF_WSL[37080] =(byte)((_MF_WSL[37080])-(53));
					break;
				case 64:
					_MF_WSL[37081] = 5;
					_MF_WSL[37036] = 1;
					break;
				case 65:
					_MF_WSL[37081] = 6;
					_MF_WSL[37080] = 6;
					break;
				case 66:
					_MF_WSL[37081] = 6;
					_MF_WSL[37080] = 7;
					break;
				case 67:
					_MF_WSL[37081] = 5;
					break;
				case 68:
					_MF_WSL[37081] = 9;
					break;
				case 69:
				case 70:
				case 71:
				case 72:
				case 73:
					// Operation 6 uses the same scheme: 69 to 73 minus 68 give 1 to 5 (71 gives
					// 3), while 65 and 66 give 6 and 7.
					_MF_WSL[37081] = 6;
					_MF_WSL[37080] =(byte)(_MF_WSL[37079]);
					_MF_WSL[37080] =(byte)((_MF_WSL[37080])-(68));
					break;
				case 80:
					_MF_WSL[37081] = 3;
					_MF_WSL[37036] = 1;
					break;
				case 81:
					_MF_WSL[37081] = 3;
					break;
				case 96:
					_MF_WSL[37081] = 4;
					_MF_WSL[37036] = 1;
					break;
				case 97:
					_MF_WSL[37081] = 4;
					_MF_WSL[37036] = 2;
					break;
				case 98:
					_MF_WSL[37081] = 4;
					break;
				case 112:
					_MF_WSL[37081] = 7;
					_MF_WSL[37036] = 1;
					break;
				case 113:
					_MF_WSL[37081] = 7;
					break;
				case 114:
					_MF_WSL[37081] = 7;
					_MF_WSL[37036] = 2;
					break;
				// Any subcode not listed becomes 129, which _2 passes to its default handler.
				default: _MF_WSL[37081] = 129; break;
			}
			// 37431 overrides the flag at 37033: 1 sets it, 2 and 3 clear it, and 3 also sets
			// 37034. Other values leave both unchanged.
			switch(_MF_WSL[37431])
			{
				case 1:
					_MF_WSL[37033] = 1;
					break;
				case 2:
					_MF_WSL[37033] = 0;
					break;
				case 3:
					_MF_WSL[37033] = 0;
					_MF_WSL[37034] = 1;
					break;
			}
		}

		/// <summary>
		/// Fills the 14-byte field at 39896 with six display digits of the current date and eight
		/// of the time. The modulo keeps only the last six and eight digits so each part fits its
		/// field. Setting uq matches what _1 does whenever it loads this field.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_16(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			Display.Store32bitUU((uint)((Date.GetDate())%(1000000)), _MF_WSL, 39896, 6);
			Display.Store32bitUU((uint)((Date.GetTime())%(100000000)), _MF_WSL, 39902, 8);
			uq = 1;
		}

		/// <summary>
		/// Finds the table entry for the key at 37392. The low half at 37394 is a one-based entry
		/// number into blocks chained from qq/qr, and the entry must carry the high half at 37392.
		/// A hit puts the entry's 8-byte pointer at 35432 and its 4-byte value in qm. A miss zeroes
		/// both, overwrites the key with a literal and sets 37427 to 128.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_864(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			_MF_LCDATA.aqm = qr;
			_MF_LCDATA.aql = qq;
			tq = Comp5.Load32bitU(_MF_WSL, 37394, 2);
			// Each block holds 511 entries of 16 bytes, and the slot at offset 8176 links to the
			// next block when its first byte is 2. Each hop subtracts 511: entry 600 becomes entry
			// 89 of the second block, and 1023 becomes entry 1 of the third. A missing link sets
			// tq to 0, which ends the loop and counts as a miss.
			while(true)
			{
				if(((int)(tq))>=(512))
				{
				}
				else
				{
					break;
				}
				if((_MF_LCDATA.aql[(_MF_LCDATA.aqm)+(8176)])==(2))
				{
					var _MF_REF309_47 = Reference.GetReference((long)(Comp5.Load64bitU(_MF_LCDATA.aql, (_MF_LCDATA.aqm)+(8)+(8176), 8)), 0, this);
					_MF_LCDATA.aql = _MF_REF309_47.Bytes;
					_MF_LCDATA.aqm = _MF_REF309_47.Index;
					tq =(uint)((tq)-(512));
					tq =(uint)((tq)+(1));
				}
				else
				{
					tq =(uint)(0);
				}
			}
			// Entry number 0, and any entry whose first byte is not 1, count as misses.
			if(((tq)!=(0)) && ((_MF_LCDATA.aql[(_MF_LCDATA.aqm)+(((int)(tq))-(1))*16])==(1)))
			{
				var _MF_R30 = _MF_LCDATA.aql;
				var _MF_I19 = (_MF_LCDATA.aqm)+(2)+(((int)(tq))-(1))*16;
				var _MF_T30 = _MF_R30;
				var _MF_E30 = _MF_I19+1;
				var _MF_X30 = (int)(_MF_T30[_MF_I19]);
				// Builds the big-endian value of the entry's bytes 2 and 3. The body runs exactly
				// once because the end index is one past the start.
				do
				{
					_MF_X30 =(int)(((_MF_X30)<<8)+((int)(_MF_T30[_MF_I19+=1])));
				}
				while(_MF_I19!=_MF_E30);
				if((_MF_X30)==((int)(Comp5.Load32bitU(_MF_WSL, 37392, 2))))
				{
					Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_LCDATA.aql, (_MF_LCDATA.aqm)+(8)+(((int)(tq))-(1))*16, 8)), _MF_WSL, 35432);
					qm = Comp5.Load32bitU(_MF_LCDATA.aql, (_MF_LCDATA.aqm)+(4)+(((int)(tq))-(1))*16, 4);
					return;
				}
			}
			Comp5.Store64bit(0, _MF_WSL, 35432);
			Alphanumeric.CopyBlock(_MF_WSL, 37392, _MF_LITBLOCK, 0, 4);
			_MF_WSL[37427] = 128;
			qm =(uint)(0);
		}

		/// <summary>
		/// Loads the current 568-byte buffer at apx/apy into working storage at 64592.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_681(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_LCDATA.apx, _MF_LCDATA.apy, _MF_WSL, 64592, 568);
		}

		/// <summary>
		/// Writes 64592 back to apx/apy. This must run before apx/apy are repointed, or changes
		/// made in working storage go to the wrong buffer.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_676(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WSL, 64592, _MF_LCDATA.apx, _MF_LCDATA.apy, 568);
		}

		/// <summary>
		/// Loads the 200-byte buffer at apv/apw into 64392; 677 below is the matching write-back.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_679(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_LCDATA.apv, _MF_LCDATA.apw, _MF_WSL, 64392, 200);
		}

		/// <summary>
		/// Points apv/apw at the buffer addressed by the pointer at 29992.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_678(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			var _MF_REF307_12 = Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSL, 29992, 8)), 0, this);
			_MF_LCDATA.apv = _MF_REF307_12.Bytes;
			_MF_LCDATA.apw = _MF_REF307_12.Index;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_677(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WSL, 64392, _MF_LCDATA.apv, _MF_LCDATA.apw, 200);
		}

		/// <summary>
		/// Makes the handle whose pointer is at 35432 current. 29992 and 30000 hold the pointers
		/// attached to the 200-byte and 568-byte areas. When a pointer changes, the old area is
		/// written back before the new one is loaded, and a zero pointer leaves both areas cleared
		/// and seeded.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_924(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_WSL, 35296, _MF_LITBLOCK, 324, 2);
			// Restores the buffers cached at the end of the previous call, so the write-backs
			// below reach the handle that is still attached.
			if((Comp5.Load64bitU(_MF_WSL, 29992, 8))!=(0))
			{
				_MF_LCDATA.apw = qb;
				_MF_LCDATA.apv = qa;
			}
			if((Comp5.Load64bitU(_MF_WSL, 30000, 8))!=(0))
			{
				_MF_LCDATA.apy = pz;
				_MF_LCDATA.apx = py;
			}
			// The old area is saved through 677 before 678 repoints apv/apw. In the other order,
			// the old data would be written into the new handle's buffer.
			if((Comp5.Load64bitU(_MF_WSL, 29992, 8))!=(Comp5.Load64bitU(_MF_WSL, 35432, 8)))
			{
				if((Comp5.Load64bitU(_MF_WSL, 29992, 8))!=(0))
				{
					_MF_PERFORM_802794_677(ref _MF_LCDATA);
				}
				Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WSL, 35432, 8)), _MF_WSL, 29992);
				if((Comp5.Load64bitU(_MF_WSL, 29992, 8))!=(0))
				{
					_MF_PERFORM_802794_678(ref _MF_LCDATA);
					var _MF_V308_15 = this;
					var _MF_V309_15 = this;
					var _MF_X308_15 = _MF_LCDATA.apv;
					var _MF_X309_15 = _MF_LCDATA.apw;
					_MF_V309_15.qa = _MF_X308_15;
					_MF_V308_15.qb = _MF_X309_15;
					_MF_PERFORM_802794_679(ref _MF_LCDATA);
					// The 200-byte area just loaded chooses the 568-byte area: pointer 64408 at
					// its offset 16, and a one-based index at 64416 into qo/qn, where index 1
					// selects element 0.
					if((Comp5.Load64bitU(_MF_WSL, 30000, 8))!=(Comp5.Load64bitU(_MF_WSL, 64408, 8)))
					{
						if((Comp5.Load64bitU(_MF_WSL, 30000, 8))!=(0))
						{
							_MF_PERFORM_802794_676(ref _MF_LCDATA);
						}
						Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WSL, 64408, 8)), _MF_WSL, 30000);
						pz =(int)(qo[((int)(Comp5.Load32bitU(_MF_WSL, 64416, 4)))-(1)]);
						py =(byte[])(qn[((int)(Comp5.Load32bitU(_MF_WSL, 64416, 4)))-(1)]);
						_MF_LCDATA.apy = pz;
						_MF_LCDATA.apx = py;
						_MF_PERFORM_802794_681(ref _MF_LCDATA);
					}
				}
			}
			// With no 200-byte area attached, a 568-byte area still attached is written back and
			// detached.
			if((((Comp5.Load64bitU(_MF_WSL, 29992, 8))==(0)) && ((Comp5.Load64bitU(_MF_WSL, 30000, 8))!=(0))))
			{
				_MF_PERFORM_802794_676(ref _MF_LCDATA);
				Comp5.Store64bit(0, _MF_WSL, 30000);
			}
			// For a zero pointer both areas are cleared, then 64544 is set to 128, 64969 takes
			// 37426, and 64587 and 37095 take 37429.
			if((Comp5.Load64bitU(_MF_WSL, 29992, 8))==(0))
			{
				_MF_WSL[37442] = 0;
				Alphanumeric.InitBlock(_MF_WSL, 64592, (byte)0, 568);
				Alphanumeric.InitBlock(_MF_WSL, 64392, (byte)0, 200);
				_MF_WSL[64544] = 128;
				_MF_WSL[64969] = _MF_WSL[37426];
				_MF_WSL[64587] = _MF_WSL[37429];
				_MF_WSL[37095] = _MF_WSL[37429];
			}
			// Keeps the 4 bytes at 64808 (568-byte area) and 64500 (200-byte area) equal. On a
			// difference it sets 64550 to 255 and copies the 568-byte value.
			if((Comp5.Load32bitU(_MF_WSL, 64808, 4))!=(Comp5.Load32bitU(_MF_WSL, 64500, 4)))
			{
				_MF_WSL[64550] = 255;
				System.Buffer.BlockCopy(_MF_WSL, 64808, _MF_WSL, 64500, 4);
			}
			// Caches the current buffers in the object so the next call can restore them,
			// including _1's path for an unchanged key.
			var _MF_V311_6 = this;
			var _MF_V312_6 = this;
			var _MF_X311_6 = _MF_LCDATA.apv;
			var _MF_X312_6 = _MF_LCDATA.apw;
			_MF_V312_6.qa = _MF_X311_6;
			_MF_V311_6.qb = _MF_X312_6;
			var _MF_V313_6 = this;
			var _MF_V314_6 = this;
			var _MF_X313_6 = _MF_LCDATA.apx;
			var _MF_X314_6 = _MF_LCDATA.apy;
			_MF_V314_6.py = _MF_X313_6;
			_MF_V313_6.pz = _MF_X314_6;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_1(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			// apj/apk addresses the buffer at pointer 37328; later steps copy 14-byte values out
			// of it.
			var _MF_REF306_9 = Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSL, 37328, 8)), 0, this);
			_MF_LCDATA.apj = _MF_REF306_9.Bytes;
			_MF_LCDATA.apk = _MF_REF306_9.Index;
			// The key is read big-endian, e.g. bytes 00 01 00 05 give 65541.
			var W__MF_TMP389_26 = (((((((uint)(_MF_WSL[37392]))<<(8))+(_MF_WSL[37393]))<<(8))+(_MF_WSL[37394]))<<(8))+(_MF_WSL[37395]);
			// A zero key detaches: 35432 becomes zero and a literal is recorded as the last key,
			// so 924 writes back and resets both areas.
			if((W__MF_TMP389_26)==(0))
			{
				Comp5.Store64bit(0, _MF_WSL, 35432);
				_MF_WSL[37427] = 128;
				Alphanumeric.CopyBlock(_MF_WSL, 30008, _MF_LITBLOCK, 545, 4);
				_MF_PERFORM_802794_924(ref _MF_LCDATA);
			}
			else if(((int)(W__MF_TMP389_26))==((((((((_MF_WSL[30008])<<(8))+(_MF_WSL[30009]))<<(8))+(_MF_WSL[30010]))<<(8))+(_MF_WSL[30011]))))
			{
				// The key equals the last one resolved, kept at 30008, so the cached buffers are
				// reused without a lookup.
				_MF_LCDATA.apw = qb;
				_MF_LCDATA.apv = qa;
				_MF_LCDATA.apy = pz;
				_MF_LCDATA.apx = py;
			}
			else
			{
				// The lookup runs first because a miss overwrites 37392 with a literal, and that
				// literal is what 30008 then records.
				_MF_PERFORM_802794_864(ref _MF_LCDATA);
				System.Buffer.BlockCopy(_MF_WSL, 37392, _MF_WSL, 30008, 4);
				_MF_PERFORM_802794_924(ref _MF_LCDATA);
			}
			// 64587 and 64569 lie inside the 200-byte area that 924 loaded, so 37095 and 37033
			// take the values kept for this handle.
			_MF_WSL[37095] = _MF_WSL[64587];
			_MF_WSL[37033] = _MF_WSL[64569];
			if((_MF_WSL[64541])==(1))
			{
				_MF_PERFORM_802794_16(ref _MF_LCDATA);
			}
			if((1)==(sd))
			{
				// For the three literal codes, the 14-byte value comes from the buffer at pointer
				// 37352 when that pointer is set.
				if(((((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 231, 2))==(0)) || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 250, 2))==(0)) || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 267, 2))==(0)))))
				{
					if((Comp5.Load64bitU(_MF_WSL, 37352, 8))!=(0))
					{
						uq = 1;
						var _MF_REF310_38 = Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSL, 37352, 8)), 0, this);
						_MF_LCDATA.apl = _MF_REF310_38.Bytes;
						_MF_LCDATA.apm = _MF_REF310_38.Index;
						System.Buffer.BlockCopy(_MF_LCDATA.apl, _MF_LCDATA.apm, _MF_WSL, 39896, 14);
					}
				}
				if((((_MF_WSL[37078])==(250)) && ((Comp5.Load64bitU(_MF_WSL, 37328, 8))!=(0))))
				{
					// The test reads the table byte at 29712 plus the subcode. The incoming value
					// is then compared with 64850 by bytes, and both take the greater, so 39896
					// never falls below the value kept for the handle.
					if((((((((_MF_WSL[29712+(((_MF_WSL[37079]) + (1)) - 1)])==(1)) || ((_MF_WSL[29712+(((_MF_WSL[37079]) + (1)) - 1)])==(11))) || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 3266, 2))==(0))) || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 571, 2))==(0))))))
					{
						uq = 1;
						var _MF_REF304_45 = Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSL, 37328, 8)), 0, this);
						_MF_LCDATA.apl = _MF_REF304_45.Bytes;
						_MF_LCDATA.apm = _MF_REF304_45.Index;
						System.Buffer.BlockCopy(_MF_LCDATA.apl, _MF_LCDATA.apm, _MF_WSL, 39896, 14);
						if((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 39896, _MF_WSL, 64850, 14))>(0))
						{
							System.Buffer.BlockCopy(_MF_WSL, 39896, _MF_WSL, 64850, 14);
						}
						else
						{
							System.Buffer.BlockCopy(_MF_WSL, 64850, _MF_WSL, 39896, 14);
						}
					}
				}
			}
			// These two codes load 39896 and 64850 from apj, replacing the kept maximum. The first
			// code is swapped for a literal; the second sets operation 128 and 64987.
			if(((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 3266, 2))==(0)) || ((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 571, 2))==(0)))
			{
				uq = 1;
				if((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 3266, 2))==(0))
				{
					System.Buffer.BlockCopy(_MF_LITBLOCK, 69, _MF_WSL, 37078, 2);
				}
				else
				{
					_MF_WSL[37081] = 128;
					_MF_WSL[64987] = 1;
				}
				System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_WSL, 39896, 14);
				System.Buffer.BlockCopy(_MF_WSL, 39896, _MF_WSL, 64850, 14);
			}
			// This code feeds the second 14-byte field at 39912 and its kept copy at 64836, then
			// becomes the literal at 490.
			if((Alphanumeric.CompareAlphaToAlpha(_MF_WSL, 37078, _MF_LITBLOCK, 3268, 2))==(0))
			{
				ur = 1;
				System.Buffer.BlockCopy(_MF_LITBLOCK, 490, _MF_WSL, 37078, 2);
				System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_WSL, 39912, 14);
				System.Buffer.BlockCopy(_MF_WSL, 39912, _MF_WSL, 64836, 14);
			}
			// 37035 marks a request in the x"01" form (970 sets it); it is cleared for every other.
			_MF_WSL[37035] = 0;
			switch(_MF_WSL[37078])
			{
				case 250:
					// Bits above the operation number are flags: 128 clears 37033 and 64 sets it,
					// and both are stripped. For example, 197 gives operation 5 with 37033 set,
					// while 133 gives 5 with it cleared.
					_MF_WSL[37081] = _MF_WSL[29712+(((_MF_WSL[37079]) + (1)) - 1)];
					if((_MF_WSL[37081])>=(64))
					{
						if((_MF_WSL[37081])>=(128))
						{
							_MF_WSL[37081] =(byte)((_MF_WSL[37081])-(128));
							_MF_WSL[37033] = 0;
						}
						if((_MF_WSL[37081])>=(64))
						{
							_MF_WSL[37081] =(byte)((_MF_WSL[37081])-(64));
							_MF_WSL[37033] = 1;
						}
					}
					break;
				// First byte 0 gives operation 128 and first byte 1 decodes the subcode in 970.
				// Any other first byte leaves 37081 as it was.
				case 0:
					_MF_WSL[37081] = 128;
					break;
				case 1:
					_MF_PERFORM_802794_970(ref _MF_LCDATA);
					break;
			}
			// When 64992, in the 568-byte area, is 1, each operation below 128 other than 11 and
			// 12 gets 37447 set to 29 and a literal code at 35296.
			if((((_MF_WSL[64992])==(1)) && ((_MF_WSL[37081])!=(11)) && ((_MF_WSL[37081])!=(12)) && ((_MF_WSL[37081])<(128))))
			{
				_MF_WSL[37447] = 29;
				Alphanumeric.CopyBlock(_MF_WSL, 35296, _MF_LITBLOCK, 2881, 2);
			}
		}

		/// <summary>
		/// Builds a 44-byte record at 65656 and passes it, with the 4 bytes at 34664, to the
		/// tracing call, storing the result in wo. The record holds a literal, the values at 65192
		/// and 65196, 65184 plus one, and pointers to arrays at 65704, 65760 and 65816. The method
		/// itself sets the first elements of those arrays to 1, 1 and a pointer to 34648.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_863(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_WSL, 65656, (byte)0, 44);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSL, 65704, 0, this), _MF_WSL, 65676);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSL, 65760, 0, this), _MF_WSL, 65684);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSL, 65816, 0, this), _MF_WSL, 65692);
			Alphanumeric.CopyBlock(_MF_WSL, 65660, _MF_LITBLOCK, 0, 4);
			System.Buffer.BlockCopy(_MF_WSL, 65192, _MF_WSL, 65664, 4);
			System.Buffer.BlockCopy(_MF_WSL, 65196, _MF_WSL, 65668, 4);
			System.Buffer.BlockCopy(_MF_WSL, 65184, _MF_WSL, 65672, 4);
			// With 65184 set to 2 by 1009, this stores 3, the number of elements filled in each
			// array.
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSL, 65672, 4)) + 1, _MF_WSL, 65672);
			Comp5.Store32bit(1, _MF_WSL, 65704);
			Comp5.Store32bit(1, _MF_WSL, 65760);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSL, 34648, 0, this), _MF_WSL, 65816);
			wo = (uint)QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_TRACE(0u,
			                                                                        new Reference(_MF_WSL, 34664, 4, 185122819),
			                                                                        new Reference(_MF_WSL, 65656, 44, -1744830464));
		}

		/// <summary>
		/// Fills the second and third elements of the three arrays: 2 and 4 at 65708, a literal and
		/// 3 at 65764, and pointers to 65320 and 65200 at 65824. 863 writes only the first
		/// elements, so these values survive it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_1009(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			Comp5.Store32bit(2, _MF_WSL, 65184);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSL, 65320, 0, this), _MF_WSL, 65824);
			Comp5.Store32bit(2, _MF_WSL, 65708);
			Alphanumeric.CopyBlock(_MF_WSL, 65764, _MF_LITBLOCK, 0, 4);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSL, 65200, 0, this), _MF_WSL, (65824)+(8));
			Comp5.Store32bit(4, _MF_WSL, (65708)+(4));
			Comp5.Store32bit(3, _MF_WSL, (65764)+(4));
			_MF_PERFORM_802794_863(ref _MF_LCDATA);
		}

		/// <summary>
		/// Sets to 1 the two values at 65192 and 65196 that 863 copies into the record, then builds
		/// and sends the record through 1009.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_20(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			var _MF_WSL = _MF_WSBLOCK;
			Comp5.Store32bit(1, _MF_WSL, 65192);
			Comp5.Store32bit(1, _MF_WSL, 65196);
			_MF_PERFORM_802794_1009(ref _MF_LCDATA);
		}
	}
}
