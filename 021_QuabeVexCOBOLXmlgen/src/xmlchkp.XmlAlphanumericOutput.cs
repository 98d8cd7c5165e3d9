using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Xmlgen
{
	/// <summary>
	///  Called from xmlgen to determine if any special characters exist
	///  in an XML string. If called with XCHK-LNG-TGT = zero it will
	///  simply check to see if any special characters are present.
	///  If call with XCHK-LNG-TGT > zero it copies the tag to a buffer
	///  then checks if any special characters are present and writes
	///  an encoded string to the buffer instead of the tag. In either
	///  case, if XCHK-LNG-TGT is updated the number of bytes is
	///  returned
	/// </summary>
	public partial class xmlchkp : IObjectControl
	{
		/// <summary>
		/// Appends a 2-byte literal and advances the output length by 2. The write offset is always
		/// the base _MF_LNKO_TGT plus the current length, because the stored length is zero-based
		/// and the COBOL positions are one-based.
		/// </summary>
		private void _MF_PERFORM_169692_29(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//COLM-X(XCHK-LNG-TGT:2) = "']'"
			Buffer.BlockCopy(_MF_LITBLOCK, 182, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
			// The length must be updated right after every write, because the next write computes
			// its position from it.
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
		}
		/// <summary>
		/// Closing sequence. It puts a space at the current last output byte, then adds the 4-byte
		/// literal if the flag at 3021 is set, a quote if the delimiter at 3025 equals 1, the bx
		/// bytes stored at 3048, and a 2-byte literal. The output length at offset 0 of _MF_TLBLOCK
		/// grows by each piece, so every later write lands right after the previous one.
		/// </summary>
		private void _MF_PERFORM_169692_28(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//W-NX(XCHK-LNG-TGT) = SPACE
			_MF_LCDATA._MF_LINK_TGT[_MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1)] = (byte)' ';
			//IF XCHK-FOR-ATTR THEN
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				//COLM-X(XCHK-LNG-TGT:4) = "att.'"
				Buffer.BlockCopy(_MF_LITBLOCK, 184, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			//IF XCHK-DELIM = SPACE THEN
			byte delimiter;
			delimiter = _MF_LCDATA._MF_LCBLOCK[3025];
			// Only the value 1 in the byte at 3025 adds the quote; any other value leaves it out.
			if (delimiter == 1)
			{
				//COLM-X(XCHK-LNG-TGT:1) = '"'
				Buffer.BlockCopy(_MF_LITBLOCK, 188, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
			}
			//COLM(XCHK-LNG-TGT : XCHK-TRANS-LNG-TGT) = XCHK-TRANS-TGT
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.bx, (int)_MF_LCDATA.bx);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bx), _MF_LCDATA._MF_TLBLOCK, 0);
			//COLM-X(XCHK-LNG-TGT:2) = "'>'"
			Buffer.BlockCopy(_MF_LITBLOCK, 189, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
		}
		/// <summary>
		/// Writes two bytes per source position from a table in working storage, indexed by the
		/// source byte's value (byte value n selects table offset 2n). When the flag at 3030 is
		/// set, the source is first converted in place with CBL_ASC_2_EBC.
		/// </summary>
		private void _MF_PERFORM_169692_40(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//IF XCHK-E-TEST > 0 THEN CALL 'CBL_ASC_2_EBC' USING
			if (_MF_LCDATA._MF_LCBLOCK[3030] != 0)
			{
				Runtime.CharAPI.CBL_ASC_2_EBC(new Reference(_MF_LCDATA.az, _MF_LCDATA.ba, _MF_LCDATA.bb, -1744830464), new Reference(_MF_LCDATA.az, _MF_LCDATA.ba, _MF_LCDATA.bb, -1744830464), (int)_MF_LCDATA.bb);
			}
			//PERFORM VARYING I FROM 1 BY 1 UNTIL I > POS-EXT-TEST
			_MF_LCDATA.TEMP_0002A926 = 1U;
			// The loop runs from 1 to the length held in bv inclusive, and adds 2 to the output
			// length on each pass.
			while (true)
			{
				if (_MF_LCDATA.TEMP_0002A926 > _MF_LCDATA.bv)
				{
					break;
				}
				//MOVE COLM-X(XCHK-POS-UNI-STR-X(N-NX(N-NX(XCHK-SRCH-PTR) + I - 1))) TO COLM(XCHK-LNG-TGT + 1 : 2)
				Buffer.BlockCopy(_MF_WSBLOCK, 2 * ((int)_MF_LCDATA.az[_MF_LCDATA.ba + ((int)_MF_LCDATA.TEMP_0002A926 - 1)] + 1 - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
				//ADD 2 TO XCHK-LNG-TGT
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
				//END-PERFORM.
				_MF_LCDATA.TEMP_0002A926 = (uint)((ulong)_MF_LCDATA.TEMP_0002A926 + (1U));
			}
		}
		/// <summary>
		/// Copy step. If the flag at 3021 is set, output comes from the code-table routine.
		/// Otherwise the source is copied unchanged when the pre-scan count at 3012 is zero, or
		/// escaped byte by byte when it is not.
		/// </summary>
		private void _MF_PERFORM_169692_27(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//IF XCHK-UNI-END-NAME > 0 THEN
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				//PERFORM XCHK-CPY-UNI-END-NAME-STRING
				_MF_PERFORM_169692_40(ref _MF_LCDATA);
			}
			//ELSE
			else
			{
			//	IF XCHK-UNI-START-LEN = ZERO THEN
				if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0U)
				{
	//			   IF XCHK-DELIM = SPACE THEN
					if (_MF_LCDATA._MF_LCBLOCK[3023] != 0)
					{
	//				   COLM-X(XCHK-LNG-TGT:1) = '"'
						Buffer.BlockCopy(_MF_LITBLOCK, 191, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
	//				   ADD 1 TO XCHK-LNG-TGT
						Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
	//			   END-IF
					}
	//			   COLM(XCHK-LNG-TGT : XCHK-POS-EXT-TEST) = XCHK-POS-EXT-SRC(1 : XCHK-POS-EXT-TEST)
					Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.az, _MF_LCDATA.ba + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.bv, (int)_MF_LCDATA.bv);
	//			   ADD XCHK-POS-EXT-TEST TO XCHK-LNG-TGT
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bv), _MF_LCDATA._MF_TLBLOCK, 0);
				}
	//		ELSE
				else
				{
	//			COMPUTE TEMP-ARY-NX = XCHK-POS-EXT-TEST + XCHK-POS-EXT-SRC-PT - 1
					_MF_LCDATA.RARY_0002A989 = _MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1U;
	//			PERFORM VARYING I FROM XCHK-POS-EXT-SRC-PT BY 1
	//				UNTIL I > TEMP-ARY-NX OR XCHK-UNI-START-LEN = ZERO
					_MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
					byte currentChar;
					while (true)
					{
						// Stopping once the count at 3012 reaches zero means the escape loop runs
						// only until the last special character, and the tail is then copied in
						// one move below. An input with one '&' at the start costs one escape plus
						// one bulk copy.
						if (_MF_LCDATA.TEMP_0002A926 > _MF_LCDATA.RARY_0002A989 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0U)
						{
							break;
						}
	//				EVALUATE XCHK-POS-EXT-SRC(I : 1)
						currentChar = _MF_LCDATA.az[_MF_LCDATA.ba + ((int)_MF_LCDATA.TEMP_0002A926 - 1)];
						// Each escape branch writes a fixed-length literal and advances the output
						// length by exactly that many bytes: 5 for code 38, 4 for 62 and 60, and 6
						// for 34 and 39. It also lowers the remaining count at 3012, so the loop
						// test above can end early.
						if (currentChar == 38)
						{
						   //WHEN XCHK-AMP
						   //MOVE COLM-X(XCHK-POS-EXT-STR-X(22 : 5)) TO
						   // COLM(XCHK-LNG-TGT + 1 : 5)
						   Buffer.BlockCopy(_MF_LITBLOCK, 192, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 5);
						   //ADD 5 TO XCHK-LNG-TGT
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5, _MF_LCDATA._MF_TLBLOCK, 0);
						   //SUBTRACT 1 FROM XCHK-UNI-START-LEN
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 62)
						{
						   //WHEN XCHK-GT
						   //MOVE COLM-X(47 : 4) TO COLM(XCHK-LNG-TGT + 1 : 4)
						   Buffer.BlockCopy(_MF_LITBLOCK, 197, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
						   //ADD 4 TO XCHK-LNG-TGT
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
						   //SUBTRACT 1 FROM XCHK-UNI-START-LEN
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 60)
						{
						   //WHEN XCHK-LT
						   //MOVE COLM-X(51 : 4) TO COLM(XCHK-LNG-TGT + 1 : 4)
						   Buffer.BlockCopy(_MF_LITBLOCK, 201, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
						   //ADD 4 TO XCHK-LNG-TGT
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
						   //SUBTRACT 1 FROM XCHK-UNI-START-LEN
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 34)
						{
						   //WHEN XCHK-QUOT
						   //MOVE COLM-X(55 : 6) TO COLM(XCHK-LNG-TGT + 1 : 6)
						   Buffer.BlockCopy(_MF_LITBLOCK, 205, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 6);
						   //ADD 6 TO XCHK-LNG-TGT
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
						   //SUBTRACT 1 FROM XCHK-UNI-START-LEN
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else if (currentChar == 39)
						{
						   //WHEN XCHK-APOS
						   //MOVE COLM-X(61 : 6) TO COLM(XCHK-LNG-TGT + 1 : 6)
						   Buffer.BlockCopy(_MF_LITBLOCK, 211, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 6);
						   //ADD 6 TO XCHK-LNG-TGT
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
						   //SUBTRACT 1 FROM XCHK-UNI-START-LEN
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
						}
						else
						{
						   //WHEN OTHER
						   //MOVE XCHK-POS-EXT-SRC (I : 1) TO COLM(XCHK-LNG-TGT + 1 : 1)
						   Buffer.BlockCopy(_MF_LCDATA.az, _MF_LCDATA.ba + ((int)_MF_LCDATA.TEMP_0002A926 - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
						   //ADD 1 TO XCHK-LNG-TGT
						   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
						}
	//			END-EVALUATE
	//		END-PERFORM
						_MF_LCDATA.TEMP_0002A926 = (uint)((ulong)_MF_LCDATA.TEMP_0002A926 + (1U));
					}
	//		IF TEMP-ARY-NX > 0 THEN
					_MF_LCDATA.TEMP_0002A926 = (uint)((ulong)_MF_LCDATA.TEMP_0002A926 - (1U));
					// After the loop the index is one past the last byte handled, so stepping it
					// back once and subtracting from the end index gives the number of bytes left.
					// If the loop ran to the end this is zero and nothing more is copied.
					_MF_LCDATA.RARY_0002A989 = (uint)((ulong)_MF_LCDATA.RARY_0002A989 - ((ulong)_MF_LCDATA.TEMP_0002A926));
					if (_MF_LCDATA.RARY_0002A989 != 0U)
					{
	//			   COLM(XCHK-LNG-TGT + 1 : TEMP-ARY-NX) =
						Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.az, _MF_LCDATA.ba + ((int)_MF_LCDATA.TEMP_0002A926 + 1 - 1), _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.RARY_0002A989, (int)_MF_LCDATA.RARY_0002A989);
	//				XCHK-POS-EXT-SRC(TEMP-ARY-NX)
	//			   ADD TEMP-ARY-NX TO XCHK-LNG-TGT
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002A989), _MF_LCDATA._MF_TLBLOCK, 0);
					}
	//		END-IF
				}
			}
	//   END-IF
		}
		/// <summary>
		/// Sets the flag at byte 3021. If the last-character flag at 3027 is set, it clears both
		/// that flag and the group type at 3026.
		/// </summary>
		private void _MF_PERFORM_169692_43(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//MOVE 1 TO XCHK-UNI-END-NAME
			_MF_LCDATA._MF_LCBLOCK[3021] = 1;
			//IF LST-TEST-CHR = SPACE THEN
			if (_MF_LCDATA._MF_LCBLOCK[3027] != 0)
			{
				//MOVE 0 TO LST-TEST-CHR
				_MF_LCDATA._MF_LCBLOCK[3027] = 0;
				//MOVE 0 TO CHR-GRP-TYPE
				_MF_LCDATA._MF_LCBLOCK[3026] = 0;
			}
		}
		/// <summary>
		/// Pre-scan pass: for each byte in the source range it adds 1 to the special-character
		/// count at offset 3012 and adds the extra bytes its escape needs to the length at offset
		/// 3016. For example, "a&amp;b" gives count 1 and adds 4, because one byte grows into a
		/// five-byte escape. The loop ends only on exact equality with the end index, so a start
		/// index already past the end would not stop it.
		/// </summary>
		private void _MF_PERFORM_169692_26(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//COMPUTE TEMP-ARY-NX = XCHK-UNI-START + XCHK-POS-EXT-TEST
			_MF_LCDATA.RARY_0002A989 = _MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
			//PERFORM VARYING I FROM XCHK-UNI-START BY 1 UNTIL I = TEMP-ARY-NX
			_MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
			while (true)
			{
				if (_MF_LCDATA.TEMP_0002A926 == _MF_LCDATA.RARY_0002A989)
				{
					break;
				}
				//MOVE XCHK-POS-EXT-SRC-CH(I) TO XCHK-ONE-X
				Buffer.BlockCopy(_MF_LCDATA.az, _MF_LCDATA.ba + ((int)_MF_LCDATA.TEMP_0002A926 - 1), _MF_LCDATA._MF_LCBLOCK, 3176, 1);
				//EVALUATE
				byte currentChar;
				currentChar = _MF_LCDATA._MF_LCBLOCK[3176];
				//WHEN XCHK-ONE AMP
				if (currentChar == 38)
				{
				   //ADD 1 TO XCHK-UNI-END-NAME
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
				   //ADD 4 TO XCHK-POS-EXT-TEST
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 4, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				//WHEN XCHK-ONE GT
				//WHEN XCHK-ONE LT
				else if (currentChar == 62 || currentChar == 60)
				{
				   //ADD 1 TO XCHK-UNI-END-NAME
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
				   //ADD 3 TO XCHK-POS-EXT-TEST
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 3, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				//WHEN XCHK-ONE QUOT
				//WHEN XCHK-ONE APOS
				else if (currentChar == 34 || currentChar == 39)
				{
				   //ADD 1 TO XCHK-UNI-END-NAME
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
				   //ADD 5 TO XCHK-POS-EXT-TEST
				   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5, _MF_LCDATA._MF_LCBLOCK, 3016);
				}
				//WHEN OTHER
				//   IF XCHK-ONE-X < 32  AND
				//     XCHK-ONE-X NOT = 05 AND
				//     XCHK-ONE-X NOT = 21 AND
				//     XCHK-ONE-X NOT = 09 AND
				//     XCHK-ONE-X NOT = 10 AND
				//     XCHK-ONE-X NOT = 13 THEN
				else if (_MF_LCDATA._MF_LCBLOCK[3176] < 32 && _MF_LCDATA._MF_LCBLOCK[3176] != 5 && _MF_LCDATA._MF_LCBLOCK[3176] != 21 && _MF_LCDATA._MF_LCBLOCK[3176] != 9 && _MF_LCDATA._MF_LCBLOCK[3176] != 10 && _MF_LCDATA._MF_LCBLOCK[3176] != 13)
				{
					// A control byte below 32 that is not one of the allowed codes stops the scan
					// at once. Counts already added are kept, and the routine below sets the flag
					// at 3021, so the copy step takes the code-table path instead of escaping.
					_MF_PERFORM_169692_43(ref _MF_LCDATA);
					break;
				}
				// The index advances only at the bottom, so both the escape branches and an
				// ordinary byte move on by one. The break above skips this step.
				_MF_LCDATA.TEMP_0002A926 = (uint)((ulong)_MF_LCDATA.TEMP_0002A926 + (1U));
			}
		}
		/// <summary>
		/// Opening sequence. It writes a 2-byte literal, then up to the 2-byte length at
		/// _MF_TLBLOCK offset 28 of source text from offset 3032 followed by '&gt;'. After that
		/// come the optional 4-byte literal and quote, the bx translated bytes, and a final '&gt;'.
		/// </summary>
		private void _MF_PERFORM_169692_23(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			//MOVE prefix literal TO colm-x(xchk-lng-tgt + 1 : 2)
			Buffer.BlockCopy(_MF_LITBLOCK, 217, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 2);
			//ADD 2 TO xchk-lng-tgt
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
			//IF XCHK-LNG-SRC > 0 THEN
			int delimiter;
			// When the source length is zero, neither the source text nor its '>' is written.
			if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0)
			{

			   //MOVE colm-x(1:XCHK-LNG-SRC) TO COLM(XCHK-LNG-TGT + 1 : XCHK-LNG-SRC)
			   Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_TLBLOCK, 3032, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1000, (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2));
	//		   ADD XCHK-LNG-SRC TO XCHK-LNG-TGT
			   Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
	//		   MOVE ">" TO COLM-X(XCHK-LNG-TGT + 1 : 1)
			   Buffer.BlockCopy(_MF_LITBLOCK, 219, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
	//		   ADD 1 TO XCHK-LNG-TGT
			   Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
	//		END-IF
			}
	//		IF XCHK-UNI-END-NAME > 0 THEN
			if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
			{
				//MOVE "att.'" TO colm-x(xchk-lng-tgt + 1 : 4)
				Buffer.BlockCopy(_MF_LITBLOCK, 184, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 4);
				//ADD 4 TO xchk-lng-tgt
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
			}
	//		IF XCHK-DELIM = SPACE THEN
			delimiter = _MF_LCDATA._MF_LCBLOCK[3025];
			if (delimiter == 1)
			{
	//		   MOVE '"' TO colm-x(xchk-lng-tgt + 1 : 1)
				Buffer.BlockCopy(_MF_LITBLOCK, 188, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
	//		   ADD 1 TO xchk-lng-tgt
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
	//		END-IF
			}
	//		MOVE xchk-trans-src(1:xchk-trans-lng-tgt) TO colm-x(xchk-lng-tgt + 1 : xchk-lng-tgt)
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), (int)_MF_LCDATA.bx, (int)_MF_LCDATA.bx);
	//		ADD xchk-trans-lng-tgt TO xchk-lng-tgt
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bx), _MF_LCDATA._MF_TLBLOCK, 0);
	//		MOVE '>' TO colm-x(xchk-lng-tgt + 1 : 1)
			Buffer.BlockCopy(_MF_LITBLOCK, 32, _MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1), 1);
	//		ADD 1 TO xchk-lng-tgt
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
		}
	}
}
