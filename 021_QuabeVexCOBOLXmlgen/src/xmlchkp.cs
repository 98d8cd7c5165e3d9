/*
 * Appends text to a national output buffer (two bytes per character) and keeps a shared character
 * count in the first four bytes of _MF_TLBLOCK. Each worker reads that count, writes at byte
 * offset _MF_LNKO_NATTGT plus twice the count, then stores the count advanced by the characters
 * written, so nothing may change it between a read and its store. Text comes from _MF_LITBLOCK
 * literals, a table in _MF_WSBLOCK, fields inside _MF_LCBLOCK and the source array bc, with flag
 * bytes in _MF_LCBLOCK choosing each branch. _MF_PERFORM_169692_37 chooses between table expansion
 * in _MF_PERFORM_169692_42, a straight copy and a per-character replacement pass, while
 * _MF_PERFORM_169692_38 can cut the buffer back to an earlier position.
 */
using System.Diagnostics;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Xmlgen
{
	[global::QuabeVex.COBOL.Info.Settings(49155, 1052164, 0)]
	[global::QuabeVex.COBOL.Info.Charset("ASCII")]
	[global::QuabeVex.COBOL.Info.Callable]
	public partial class xmlchkp : global::QuabeVex.COBOL.Program.IObjectControl
	{
		#region Class Control

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL{get{return _MF_control;} set { _MF_control=value;}}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1=0;

		#region Perform workers
		/// <summary>
		/// Literal pool shared by all instances; the workers read it only at fixed offsets and
		/// never write it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		/// <summary>
		/// Per-instance working storage; _MF_PERFORM_169692_42 reads four-byte table entries from
		/// it starting at byte 512.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169692_32(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] WS=_MF_WSBLOCK;
			byte[] LIT=_MF_LITBLOCK;
			// The count minus one is the zero-based index of the last character written, so this
			// overwrites that character with a literal fill and does not advance the count.
			uint pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)-1u;
			National.MoveAllAlphaLitToNat(LIT,0,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),1,2,true,this);
			// Each optional piece below is written at the current count and then counted. The
			// order of the pieces is their order in the output.
			if(_MF_LCDATA._MF_LCBLOCK[3021]!=0)
			{
				pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
				National.MoveNatToNat(LIT,1,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),8,8,true);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+4,_MF_LCDATA._MF_TLBLOCK,0);
			}
			byte F8=_MF_LCDATA._MF_LCBLOCK[3025];
			if(F8==1)
			{
				pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
				National.MoveNatToNat(LIT,9,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),2,2,true);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+1,_MF_LCDATA._MF_TLBLOCK,0);
			}
			pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
			// bx is the character length of the name. The name source is alphanumeric, one byte
			// per character, and is stored as bx national characters.
			uint nameLength=_MF_LCDATA.bx;
			National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK,3048,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),128,(int)(nameLength+nameLength),true,this);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+_MF_LCDATA.bx),_MF_LCDATA._MF_TLBLOCK,0);
			pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
			National.MoveNatToNat(LIT,11,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),4,4,true);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+2,_MF_LCDATA._MF_TLBLOCK,0);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169692_38(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] WS=_MF_WSBLOCK;
			byte[] LIT=_MF_LITBLOCK;
			// TE_0002A66B is a one-based character position, so TE_0002A66B minus one is its
			// zero-based index. The rollback happens only if the literal at offset 15 sits there.
			uint pos=_MF_LCDATA.TE_0002A66B-1u;
			if(National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),LIT,15,2,2,true)!=0) return;
			// The name length is the count minus TE_0002A66B minus 3. Example: TE_0002A66B = 10
			// and count = 20 give ca = 7, which is then copied from zero-based indexes 12 to 18
			// into _MF_LCBLOCK at 1000.
			_MF_LCDATA.ca=(ushort)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)-_MF_LCDATA.TE_0002A66B-3u);
			pos=_MF_LCDATA.TE_0002A66B+2u;
			int nameBytes=_MF_LCDATA.ca+_MF_LCDATA.ca;
			National.MoveNatToNat(_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),_MF_LCDATA._MF_LCBLOCK,1000,nameBytes,nameBytes,true);
			_MF_LCDATA.TS_0002A6CC=_MF_LCDATA.TE_0002A66B;
			// This scans backward for the literal at offset 17. The two-byte value at offset 16 of
			// _MF_TLBLOCK is the lower limit, and adding uint.MaxValue decrements by one through
			// unsigned wraparound.
			while(!(_MF_LCDATA.TS_0002A6CC==Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,16,2)))
			{
				pos=_MF_LCDATA.TS_0002A6CC-1u;
				if(National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),LIT,17,2,2,true)==0) break;
				_MF_LCDATA.TS_0002A6CC=_MF_LCDATA.TS_0002A6CC+uint.MaxValue;
			}
			// Reaching the limit means no match was found, and the output stays as it is.
			if(_MF_LCDATA.TS_0002A6CC==Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,16,2)) return;
			pos=_MF_LCDATA.TS_0002A6CC;
			nameBytes=_MF_LCDATA.ca+_MF_LCDATA.ca;
			if(National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),_MF_LCDATA._MF_LCBLOCK,1000,nameBytes,nameBytes,true)!=0) return;
			// The rollback needs the saved name directly after the match and the offset 15 literal
			// at TE_0002A66B minus one. Example: TS_0002A6CC = 2 and ca = 7 give 10, which equals
			// TE_0002A66B.
			_MF_LCDATA.C1_0002A72D=_MF_LCDATA.TS_0002A6CC+_MF_LCDATA.ca+1u;
			pos=_MF_LCDATA.C1_0002A72D-1u;
			if(National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),LIT,15,2,2,true)==0&&_MF_LCDATA.C1_0002A72D==_MF_LCDATA.TE_0002A66B&&_MF_LCDATA._MF_LCBLOCK[3033]==0)
			{
				pos=_MF_LCDATA.TS_0002A6CC-1u;
				// This covers every character from zero-based TS_0002A6CC minus one up to the end.
				// In the example, 20 − 2 + 1 = 19 characters are filled, and the count becomes 1.
				int count=(int)((long)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)-(long)_MF_LCDATA.TS_0002A6CC+1L);
				National.MoveAllAlphaLitToNat(LIT,0,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),1,count+count,true,this);
				Comp5.Store32bit((int)_MF_LCDATA.TS_0002A6CC-1,_MF_LCDATA._MF_TLBLOCK,0);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169692_42(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] WS=_MF_WSBLOCK;
			// TEMP_0002A926 walks the bv source characters, one-based. With bv of zero, nothing is
			// written.
			_MF_LCDATA.TEMP_0002A926=1u;
			while(!(_MF_LCDATA.TEMP_0002A926>_MF_LCDATA.bv))
			{
				uint charPos=_MF_LCDATA.TEMP_0002A926-1u;
				// The national character is copied into _MF_LCBLOCK 3184–3185 so that each of its
				// two bytes can be used on its own as a table subscript.
				National.MoveNatToNat(_MF_LCDATA.bc,_MF_LCDATA.bd+(int)(charPos+charPos),_MF_LCDATA._MF_LCBLOCK,3184,2,2,true);
				int digit=_MF_LCDATA._MF_LCBLOCK[3184];
				if(digit>=256||digit<0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				uint pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
				// Each byte value selects a two-character entry at 512 plus four times the value.
				// A byte is at most 255, so the entries span bytes 512 to 1535.
				National.MoveNatToNat(WS,512+digit*4,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),4,4,true);
				digit=_MF_LCDATA._MF_LCBLOCK[3185];
				if(digit>=256||digit<0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+2u;
				National.MoveNatToNat(WS,512+digit*4,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),4,4,true);
				// Each source character yields four output characters. Example: bv = 3 advances
				// the count by 12.
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+4,_MF_LCDATA._MF_TLBLOCK,0);
				_MF_LCDATA.TEMP_0002A926=_MF_LCDATA.TEMP_0002A926+1u;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_169692_37(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] WS=_MF_WSBLOCK;
			byte[] LIT=_MF_LITBLOCK;
			// The flag at 3021 also decides, in _MF_PERFORM_169692_32, whether a four-character
			// literal is written. Here it sends the text through table expansion instead of
			// copying it.
			if(_MF_LCDATA._MF_LCBLOCK[3021]!=0)
			{
				_MF_PERFORM_169692_42(ref _MF_LCDATA);
			}
			else
			{
				uint pos;
				// The four bytes at 3012 act as a remaining replacement budget. At zero, the
				// source is copied unchanged.
				if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)==0u)
				{
					// The flag at 3023 adds one literal character before the copied text, and only
					// on this zero-budget path.
					if(_MF_LCDATA._MF_LCBLOCK[3023]!=0)
					{
						pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
						National.MoveNatToNat(LIT,19,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),2,2,true);
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+1,_MF_LCDATA._MF_TLBLOCK,0);
					}
					// The four bytes at 3008 hold the one-based start of the text in bc, and bv is
					// its length in characters.
					uint start=Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3008,4)-1u;
					uint length=_MF_LCDATA.bv;
					pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
					National.MoveNatToNat(_MF_LCDATA.bc,_MF_LCDATA.bd+(int)(start+start),_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),(int)(length+length),(int)(length+length),true);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+_MF_LCDATA.bv),_MF_LCDATA._MF_TLBLOCK,0);
				}
				else
				{
					// RARY_0002A989 is the one-based index of the last source character. The loop
					// below ends at that index or as soon as the budget reaches zero.
					_MF_LCDATA.RARY_0002A989=_MF_LCDATA.bv+Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3008,4)-1u;
					_MF_LCDATA.TEMP_0002A926=Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3008,4);
					while(!((_MF_LCDATA.TEMP_0002A926>_MF_LCDATA.RARY_0002A989)||(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)==0u)))
					{
						uint charPos=_MF_LCDATA.TEMP_0002A926-1u;
						byte[] source=_MF_LCDATA.bc;
						int sourceOffset=_MF_LCDATA.bd+(int)(charPos+charPos);
						// Each candidate one-byte literal is widened into a fresh two-byte
						// national buffer before the comparison. The five candidates are tried in
						// order, and the first match wins.
						byte[] special=new byte[2];
						National.MoveAlphaToNat(LIT,21,special,0,1,2,true,this);
						if(National.CompareNatToNat(source,sourceOffset,special,0,2,2,true)==0)
						{
							pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
							// A match writes a longer literal, counts its characters (5 here, then
							// 4, 4, 6 and 6 below) and takes one from the budget in _MF_LCBLOCK,
							// which keeps that change after the call.
							National.MoveNatToNat(LIT,22,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),10,10,true);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+5,_MF_LCDATA._MF_TLBLOCK,0);
							Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)-1,_MF_LCDATA._MF_LCBLOCK,3012);
						}
						else
						{
							special=new byte[2];
							National.MoveAlphaToNat(LIT,32,special,0,1,2,true,this);
							if(National.CompareNatToNat(source,sourceOffset,special,0,2,2,true)==0)
							{
								pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
								National.MoveNatToNat(LIT,33,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),8,8,true);
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+4,_MF_LCDATA._MF_TLBLOCK,0);
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)-1,_MF_LCDATA._MF_LCBLOCK,3012);
							}
							else
							{
								special=new byte[2];
								National.MoveAlphaToNat(LIT,41,special,0,1,2,true,this);
								if(National.CompareNatToNat(source,sourceOffset,special,0,2,2,true)==0)
								{
									pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
									National.MoveNatToNat(LIT,42,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),8,8,true);
									Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+4,_MF_LCDATA._MF_TLBLOCK,0);
									Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)-1,_MF_LCDATA._MF_LCBLOCK,3012);
								}
								else
								{
									special=new byte[2];
									National.MoveAlphaToNat(LIT,50,special,0,1,2,true,this);
									if(National.CompareNatToNat(source,sourceOffset,special,0,2,2,true)==0)
									{
										pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
										National.MoveNatToNat(LIT,51,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),12,12,true);
										Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+6,_MF_LCDATA._MF_TLBLOCK,0);
										Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)-1,_MF_LCDATA._MF_LCBLOCK,3012);
									}
									else
									{
										special=new byte[2];
										National.MoveAlphaToNat(LIT,63,special,0,1,2,true,this);
										if(National.CompareNatToNat(source,sourceOffset,special,0,2,2,true)==0)
										{
											pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
											National.MoveNatToNat(LIT,64,_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),12,12,true);
											Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+6,_MF_LCDATA._MF_TLBLOCK,0);
											Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK,3012,4)-1,_MF_LCDATA._MF_LCBLOCK,3012);
										}
										else
										{
											// A character that matches no candidate is copied as
											// it is, one character.
											uint copyPos=_MF_LCDATA.TEMP_0002A926-1u;
											pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
											National.MoveNatToNat(_MF_LCDATA.bc,_MF_LCDATA.bd+(int)(copyPos+copyPos),_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),2,2,true);
											Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+1,_MF_LCDATA._MF_TLBLOCK,0);
										}
									}
								}
							}
						}
						_MF_LCDATA.TEMP_0002A926=_MF_LCDATA.TEMP_0002A926+1u;
					}
					// After this step, TEMP_0002A926 is the last index processed, and
					// RARY_0002A989 becomes the number of characters left. Example: start 1, bv 10
					// and a budget of 1 used up at character 3 leave 7 characters.
					_MF_LCDATA.TEMP_0002A926=_MF_LCDATA.TEMP_0002A926-1u;
					_MF_LCDATA.RARY_0002A989=_MF_LCDATA.RARY_0002A989-(_MF_LCDATA.TEMP_0002A926);
					// When the loop ran to the end, RARY_0002A989 is zero and nothing more is
					// written. Otherwise the rest is copied unchanged, starting at zero-based
					// index TEMP_0002A926.
					if(!(_MF_LCDATA.RARY_0002A989==0u))
					{
						uint restStart=_MF_LCDATA.TEMP_0002A926;
						uint restLength=_MF_LCDATA.RARY_0002A989;
						pos=Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4);
						National.MoveNatToNat(_MF_LCDATA.bc,_MF_LCDATA.bd+(int)(restStart+restStart),_MF_LCDATA._MF_LINK_NATTGT,_MF_LCDATA._MF_LNKO_NATTGT+(int)(pos+pos),(int)(restLength+restLength),(int)(restLength+restLength),true);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,0,4)+_MF_LCDATA.RARY_0002A989),_MF_LCDATA._MF_TLBLOCK,0);
					}
				}
			}
		}
		#endregion Perform workers


		#endregion
	}
}
