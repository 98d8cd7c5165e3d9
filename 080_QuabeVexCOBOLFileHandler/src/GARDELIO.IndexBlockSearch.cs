/*
 * Searches and updates a key-ordered block of entries. Every method passes its inputs and results
 * through fixed offsets of the shared byte array _MF_WSBLOCK, with the block bytes held at
 * _MF_LCDATA.aqd from base _MF_LCDATA.aqe. _347 compares the key at 40520 with the key at 44612,
 * either in one pass (_580) or in segments (_581, _582), and leaves the result in the byte at
 * 35296. Callers must read that byte before the next call overwrites it. _482 drives _493, which
 * searches with _494 and may open room with _487 and then search again; _480 writes one entry and
 * _476 walks the length-prefixed entries.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;



namespace QuabeVex.COBOL.FileHandler {

	public partial class GARDELIO: QuabeVex.COBOL.Program.IObjectControl {

		/// <summary>
		/// Compares one segment that starts at the offset in 35516. Its length in 35512 starts as
		/// ux minus that offset and, after _239 runs, is capped by the value at 40400; for example,
		/// ux 10, offset 8 and cap 4 give a length of 2. The byte at 40409 then picks the comparer.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_582(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store32bit((Int32) (ux),_MF_WSBLOCK,35512);
			Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4) - Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4)),_MF_WSBLOCK,35512);
			_MF_PERFORM_802794_239(ref _MF_LCDATA);
			if (Comp5.Load32bitU(_MF_WSBLOCK,40400,(Int32) 4) < Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4))
			{
				Buffer.BlockCopy(_MF_WSBLOCK,40400,_MF_WSBLOCK,35512,(Int32) (4));
			}
			Byte sequenceType = _MF_WSBLOCK[40409];
			{
				System.UInt32 compareLength,compareOffset;
				Byte[] buffer;
				Int32 number;
				// Type bytes of 128 and up go to xc on a GARDELIO instance that is loaded once
				// into _MF_CIPTR_58 and reused. Its ref arguments may change the type byte, length
				// and offset, and those values are written back afterwards.
				if (sequenceType >= (System.Byte) 128)
				{
					IObjectControl control = _MF_CIPTR_58;
					if (null == control)
					{
						_MF_CIPTR_58 = Control.Load(typeof(GARDELIO).TypeHandle,this);
						control = _MF_CIPTR_58;
					}
					GARDELIO handler = (GARDELIO) (control);
					ref Byte typeFlag = ref _MF_WSBLOCK[40409];
					compareLength = Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4);
					compareOffset = Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4);
					Int32 result = handler.xc(ref typeFlag,ref compareLength,ref compareOffset,new Reference(_MF_WSBLOCK, 40520, 4092, -1744830464),new Reference(_MF_WSBLOCK, 44612, 4092, -1744830464));
					 buffer = _MF_WSBLOCK;
					 number = result;
					 // The 32-bit result is stored big-endian at 15464 and read back, so 35296
					 // receives its low byte: a result of 2 gives 2, and -1 gives 255.
					 buffer[15467] = (Byte) (number);
					buffer[15466] = (Byte) (number >>= (Int32) 8);
					buffer[15465] = (Byte) (number >>= (Int32) 8);
					buffer[15464] = (Byte) (number >> (Int32) 8);
					Comp5.Store32bit((Int32) (compareLength),_MF_WSBLOCK,35512);
					Comp5.Store32bit((Int32) (compareOffset),_MF_WSBLOCK,35516);
					_MF_WSBLOCK[35296] = (System.Byte) (((((SByte) (sbyte) _MF_WSBLOCK[15464] << (Int32) 8) + _MF_WSBLOCK[15465] << (Int32) 8) + _MF_WSBLOCK[15466] << (Int32) 8) + _MF_WSBLOCK[15467]);
				}
				else if (sequenceType == 0 || sequenceType == 64)
				{
					// When the two bytes at 65072 equal the literal at 696, the NLS compare is
					// skipped. Type 64 then goes to _583, and type 0 goes to _584 or _580
					// depending on the byte at 64970.
					if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,65072,_MF_LITBLOCK,696,(Int32) 2))
					{
						System.UInt32 lengthValue = Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4);
						 buffer = _MF_WSBLOCK;
						 number = (Int32) lengthValue;
						// CBL_CMPNLS receives the length and offset as 2-byte big-endian fields,
						// so only their low 16 bits are passed; a length of 70000 goes as 4464.
						buffer[35299] = (Byte) (number);
						buffer[35298] = (Byte) (number >>= (Int32) 8);
						System.UInt32 offsetValue = Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4);
						 buffer = _MF_WSBLOCK;
						 number = (Int32) offsetValue;
						buffer[35301] = (Byte) (number);
						buffer[35300] = (Byte) (number >>= (Int32) 8);
						Int32 nlsResult = NLSAPI.CBL_CMPNLS(new Reference(_MF_WSBLOCK, 65072, 2, 168017921),new Reference(_MF_WSBLOCK, 35298, 2, 168017921),new Reference(_MF_WSBLOCK, 35300, 2, 168017921),new Reference(_MF_WSBLOCK, 40520, 4092, -1744830464),new Reference(_MF_WSBLOCK, 44612, 4092, -1744830464));
						 buffer = _MF_WSBLOCK;
						 number = nlsResult;
						buffer[15467] = (Byte) (number);
						buffer[15466] = (Byte) (number >>= (Int32) 8);
						buffer[15465] = (Byte) (number >>= (Int32) 8);
						buffer[15464] = (Byte) (number >> (Int32) 8);
						_MF_WSBLOCK[35296] = (System.Byte) (((((SByte) (sbyte) _MF_WSBLOCK[15464] << (Int32) 8) + _MF_WSBLOCK[15465] << (Int32) 8) + _MF_WSBLOCK[15466] << (Int32) 8) + _MF_WSBLOCK[15467]);
					}
					else
					{
						if (_MF_WSBLOCK[40409] == 64)
						{
							_MF_PERFORM_802794_583(ref _MF_LCDATA);
						}
						else
						{
							if (_MF_WSBLOCK[64970] != (System.Byte) 0)
							{
								_MF_PERFORM_802794_584(ref _MF_LCDATA);
							}
							else
							{
								_MF_PERFORM_802794_580(ref _MF_LCDATA);
							}
						}
					}
				}
				else
				{
					_MF_PERFORM_802794_580(ref _MF_LCDATA);
				}
			}
			// With bit 64 of the byte at 40408 set, a nonzero result is inverted: 1 becomes 2, and
			// any other nonzero value becomes 1.
			if ((_MF_WSBLOCK[40408] & (System.Byte) 64) != 0 && _MF_WSBLOCK[35296] != (System.Byte) 0)
			{
				if (_MF_WSBLOCK[35296] == (System.Byte) 1)
				{
					_MF_WSBLOCK[35296] = (System.Byte) 2;
				}
				else
				{
					_MF_WSBLOCK[35296] = (System.Byte) 1;
				}
			}
		}

		/// <summary>
		/// Walks the keys segment by segment through _582 and stops at the first nonzero result.
		/// Each equal segment advances the offset by its own length. Reaching ux ends the walk with
		/// 0, while reaching the value at 40212 first ends it with one _580 compare whose length is
		/// the byte at 65076. Example: with ux 10, 40212 at 6 and equal 4-byte segments, the offset
		/// goes 0, 4, 8, and then the _580 compare runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_581(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WSBLOCK,40208,_MF_WSBLOCK,35476,(Int32) (4));
			while (true)
			{
				_MF_PERFORM_802794_582(ref _MF_LCDATA);
				if (_MF_WSBLOCK[35296] != (System.Byte) 0)
				{
					break;
				}
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4)),_MF_WSBLOCK,35516);
				if (Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4) >= ux)
				{
					break;
				}
				if (Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4) >= Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4))
				{
					Comp5.Store32bit((Int32) (_MF_WSBLOCK[65076] / 1L),_MF_WSBLOCK,35512);
					_MF_PERFORM_802794_580(ref _MF_LCDATA);
					break;
				}
			}
		}

		/// <summary>
		/// Compares the current segment of the search key (40520) with the block key (44612) at the
		/// same offset and length. The result goes to 35296: 2 if greater, 1 if less, 0 if equal.
		/// Zero length compares as equal.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_580(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// A negative comparison, where the bytes at 40520 order below those at 44612, sets 2,
			// and a positive one sets 1. The + 1 - 1 nets to zero, so both keys are read at the
			// offset in 35516.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,40520 + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4)+ 1 - 1,_MF_WSBLOCK,44612 + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4)+ 1 - 1,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4)) < 0)
			{
				_MF_WSBLOCK[35296] = (Byte) (2);
			}
			else
			{
				if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK,40520 + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4)+ 1 - 1,_MF_WSBLOCK,44612 + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35516,(Int32) 4)+ 1 - 1,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,35512,(Int32) 4)))
				{
					_MF_WSBLOCK[35296] = (Byte) (1);
				}
				else
				{
					_MF_WSBLOCK[35296] = (Byte) (0);
				}
			}
		}

		/// <summary>
		/// Compares the whole key, starting from the offset given by the literal at 0 with length
		/// ux. It compares once through _580 when the byte at 40270 is zero, and otherwise segment
		/// by segment through _581.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_347(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_WSBLOCK,35516,_MF_LITBLOCK,0,(Int32) 4);
			Comp5.Store32bit((Int32) (ux),_MF_WSBLOCK,35512);
			if (_MF_WSBLOCK[40270] == (System.Byte) 0)
			{
				_MF_PERFORM_802794_580(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_581(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Scans forward while comparisons return 2, saving each position from 40288 into 35504
		/// before calling _329 and _347, so the last compared position stays there. The loop ends
		/// only when a result differs from 2 or when the position reaches the limit in 65120.
		/// Reaching the limit gives 2, and also sets tl when the limit equals the start at 64920.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_567(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			while (true)
			{
				if (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) >= Comp5.Load32bitU(_MF_WSBLOCK,65120,(Int32) 4))
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK,65120,(Int32) 4) == Comp5.Load32bitU(_MF_WSBLOCK,64920,(Int32) 4))
					{
						tl = (System.Byte) (1);
					}
					_MF_WSBLOCK[35296] = (Byte) (2);
					break;
				}
				Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,35504,(Int32) (4));
				_MF_PERFORM_802794_329(ref _MF_LCDATA);
				_MF_PERFORM_802794_347(ref _MF_LCDATA);
				if (_MF_WSBLOCK[35296] != (System.Byte) 2)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Runs one search for the key at 40520, using ux and uy from the caller and starting at
		/// position 64920. If the byte at 65078 is set and 65128 is zero, it chooses _565, _566 or
		/// the scan _567. Otherwise the byte at 40271 chooses _565, _568 or _569, _566, or _570.
		/// Each path also sets 40376.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_494(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Buffer.BlockCopy(_MF_WSBLOCK,64920,_MF_WSBLOCK,40288,(Int32) (4));
			if (_MF_WSBLOCK[65078] != (System.Byte) 0 && Comp5.Load32bitU(_MF_WSBLOCK,65128,(Int32) 4) == 0L)
			{
				if (_MF_WSBLOCK[64981] == (System.Byte) 0)
				{
					Buffer.BlockCopy(_MF_WSBLOCK,64792,_MF_WSBLOCK,40376,(Int32) (4));
					Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40376,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,40252,(Int32) 4)),_MF_WSBLOCK,40376);
					if (_MF_WSBLOCK[40271] == (System.Byte) 0 && Comp5.Load32bitU(_MF_WSBLOCK,40244,(Int32) 4) == 1L)
					{
						Buffer.BlockCopy(_MF_WSBLOCK,40224,_MF_WSBLOCK,40380,(Int32) (4));
						_MF_PERFORM_802794_565(ref _MF_LCDATA);
					}
					else
					{
						_MF_PERFORM_802794_566(ref _MF_LCDATA);
					}
				}
				else
				{
					_MF_PERFORM_802794_567(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_WSBLOCK,37388,_MF_WSBLOCK,40376,(Int32) (4));
					Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40376,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,40252,(Int32) 4)),_MF_WSBLOCK,40376);
				}
			}
			else
			{
				Buffer.BlockCopy(_MF_WSBLOCK,40220,_MF_WSBLOCK,40376,(Int32) (4));
				System.Byte searchMode = _MF_WSBLOCK[40271];
				{
					if (searchMode == (System.Byte) (0L))
					{
						Alphanumeric.CopyBlock(_MF_WSBLOCK,40380,_MF_LITBLOCK,0,(Int32) 4);
						_MF_PERFORM_802794_565(ref _MF_LCDATA);
					}
					else
					{
						if (searchMode == (System.Byte) (1L))
						{
							{Buffer.BlockCopy(_MF_WSBLOCK,40520,_MF_WSBLOCK,44612,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4));}
							if (ux > Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4))
							{
								_MF_PERFORM_802794_568(ref _MF_LCDATA);
							}
							else
							{
								_MF_PERFORM_802794_569(ref _MF_LCDATA);
							}
							if (Comp5.Load32bitU(_MF_WSBLOCK,65128,(Int32) 4) == 0L)
							{
								// With 65128 at zero, a result of 1, or a result of 0 when ux is
								// below the full length at 40216, returns to the position saved in
								// 35504 and calls _304. Otherwise the search key is copied over
								// the block key again.
								if (_MF_WSBLOCK[35296] == 1 ||
									_MF_WSBLOCK[35296] == 0 && ux < Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4))
								{
									Buffer.BlockCopy(_MF_WSBLOCK,35504,_MF_WSBLOCK,40288,(Int32) (4));
									_MF_PERFORM_802794_304(ref _MF_LCDATA);
								}
								else
								{
									{Buffer.BlockCopy(_MF_WSBLOCK,40520,_MF_WSBLOCK,44612,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4));}
								}
							}
						}
						else
						{
							if (searchMode == (System.Byte) (2L))
							{
								_MF_PERFORM_802794_566(ref _MF_LCDATA);
							}
							else
							{
								_MF_PERFORM_802794_570(ref _MF_LCDATA);
							}
						}
					}
				}
			}
			// On an equal result, uy 2 keeps stepping with _571 while results stay 0, leaving
			// early at the limit 65120 when 65128 is nonzero. uy 0 with 65128 at zero also calls
			// _305 on each pass and stops when the byte at 65078 is set or vr equals the value at
			// 40304.
			if (_MF_WSBLOCK[35296] == (System.Byte) 0)
			{
				System.Byte direction = uy;
				{
					if (direction == (System.Byte) (2L))
					{
						do
						{
							_MF_PERFORM_802794_571(ref _MF_LCDATA);
							if (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) >= Comp5.Load32bitU(_MF_WSBLOCK,65120,(Int32) 4) && Comp5.Load32bitU(_MF_WSBLOCK,65128,(Int32) 4) != 0L)
							{
								break;
							}
						} while (_MF_WSBLOCK[35296] == 0);
					}
					else
					{
						if (direction == (System.Byte) (0L) && Comp5.Load32bitU(_MF_WSBLOCK,65128,(Int32) 4) == 0L)
						{
							do
							{
								tf = (Byte) (1);
								_MF_PERFORM_802794_305(ref _MF_LCDATA);
								if (_MF_WSBLOCK[65078] != (System.Byte) 0 || vr == Comp5.Load64bitU(_MF_WSBLOCK,40304,(Int32) 8))
								{
									break;
								}
								_MF_PERFORM_802794_571(ref _MF_LCDATA);
							} while (_MF_WSBLOCK[35296] == 0);
						}
					}
				}
			}
			// A result of 2 with 65128 at zero records the position in 40292, which _493 compares
			// with 65120. With 65128 nonzero, the 2 is cleared before _572 is called.
			if (_MF_WSBLOCK[35296] == 2)
			{
				if (Comp5.Load32bitU(_MF_WSBLOCK,65128,(Int32) 4) == 0L)
				{
					Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,40292,(Int32) (4));
				}
				else
				{
					_MF_WSBLOCK[35296] = (Byte) (0);
					_MF_PERFORM_802794_572(ref _MF_LCDATA);
				}
			}
			else
			{
				_MF_PERFORM_802794_572(ref _MF_LCDATA);
			}
			System.Byte operation = uy;
			{
				// For uy 11 or 0, when 40265 is zero and the position is past 64920, the entry
				// start is found by stepping back by 40376 or 40220, using the same test as at the
				// top. If its key matches 40520 for the length at 40212, the 40248 bytes after the
				// key are copied to 37056. Example: position 120 and step 20 give an entry at 100,
				// whose data starts at 108 for a key length of 8.
				if (11 == operation || 0 == operation)
				{
					if (_MF_WSBLOCK[40265] == (System.Byte) 0 && Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) > Comp5.Load32bitU(_MF_WSBLOCK,64920,(Int32) 4))
					{
						Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,35480,(Int32) (4));
						if (_MF_WSBLOCK[65078] != (System.Byte) 0 && Comp5.Load32bitU(_MF_WSBLOCK,65128,(Int32) 4) == 0L)
						{
							Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4) - Comp5.Load32bitU(_MF_WSBLOCK,40376,(Int32) 4)),_MF_WSBLOCK,35480);
						}
						else
						{
							Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4) - Comp5.Load32bitU(_MF_WSBLOCK,40220,(Int32) 4)),_MF_WSBLOCK,35480);
						}
						if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4)+ 1 - 1,_MF_WSBLOCK,40520,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4)) == 0)
						{
							Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4)),_MF_WSBLOCK,35480);
							Buffer.BlockCopy(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4)+ 1 - 1,_MF_WSBLOCK,37056,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40248,(Int32) 4));
							Comp5.Store32bit((Int32) (uu),_MF_WSBLOCK,37068);
						}
					}
				}
			}
		}

		/// <summary>
		/// With 40265 zero, this only fills 40216 bytes at the offset in 35532 with 255. Otherwise
		/// it saves the last 64912 bytes before the limit in 65120 to 35384. It then writes 40256
		/// zeros and 40216 bytes of 255 at the position _490 leaves in 40288, puts the saved bytes
		/// after them, and makes the new end the limit.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_487(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[40265] == (System.Byte) 0)
			{
				Alphanumeric.InitBlock(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35532,(Int32) 4)+ 1 - 1,(Byte) (255L),(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4));
			}
			else
			{
				Buffer.BlockCopy(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) (Comp5.Load32bitU(_MF_WSBLOCK,65120,(Int32) 4) - Comp5.Load32bitU(_MF_WSBLOCK,64912,(Int32) 4))+ 1 - 1,_MF_WSBLOCK,35384,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,64912,(Int32) 4));
				Buffer.BlockCopy(_MF_WSBLOCK,35532,_MF_WSBLOCK,40288,(Int32) (4));
				_MF_PERFORM_802794_490(ref _MF_LCDATA);
				Alphanumeric.InitBlock(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,(Byte) (0L),(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40256,(Int32) 4));
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,40256,(Int32) 4)),_MF_WSBLOCK,40288);
				Alphanumeric.InitBlock(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,(Byte) (255L),(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4));
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4)),_MF_WSBLOCK,40288);
				// Example: a limit of 100 with 64912 at 8 saves bytes 92 to 99. From position 50,
				// with 40256 at 4 and 40216 at 6, the saved bytes land at 60 to 67 and the limit
				// becomes 68.
				Buffer.BlockCopy(_MF_WSBLOCK,35384,_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,64912,(Int32) 4));
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,64912,(Int32) 4)),_MF_WSBLOCK,40288);
				Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,65120,(Int32) (4));
				_MF_PERFORM_802794_236(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Searches with the full key length. If the search ends equal with 40292 at the limit in
		/// 65120, _487 makes room at that position and the search runs again. 35296 then ends as a
		/// 2-byte status, copied from the literal at 324 when the result is 1, or from the literal
		/// at 2881 after _396 otherwise.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_493(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			ux = Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4);
			uy = (System.Byte) (3);
			_MF_PERFORM_802794_494(ref _MF_LCDATA);
			if (_MF_WSBLOCK[35296] == (System.Byte) 0 && Comp5.Load32bitU(_MF_WSBLOCK,40292,(Int32) 4) == Comp5.Load32bitU(_MF_WSBLOCK,65120,(Int32) 4))
			{
				Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,35532,(Int32) (4));
				_MF_PERFORM_802794_487(ref _MF_LCDATA);
				_MF_PERFORM_802794_494(ref _MF_LCDATA);
			}
			if (_MF_WSBLOCK[35296] == (System.Byte) 1)
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK,35296,_MF_LITBLOCK,324,(Int32) 2);
			}
			else
			{
				_MF_WSBLOCK[64362] = (Byte) 2;
				_MF_PERFORM_802794_396(ref _MF_LCDATA);
				Alphanumeric.CopyBlock(_MF_WSBLOCK,35296,_MF_LITBLOCK,2881,(Int32) 2);
			}
		}

		/// <summary>
		/// Counts the trailing bytes of the key at 40520 that equal the byte at 40266 into sp,
		/// capped at 255, and leaves si as the length without them. Example: a length of 8 with
		/// three such bytes gives si 5 and sp 3, while a key made only of them gives si 0 and sp 8.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_492(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			sp = Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4);
			si = Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4);
			while (true)
			{
				if (si == 0L)
				{
					break;
				}
				if (_MF_WSBLOCK[40520 + (Int32) si - 1] != _MF_WSBLOCK[40266])
				{
					break;
				}
				si--;
			}
			sp = (System.UInt32) (sp - si);
			if (sp > 255L/1L)
			{
				sp = (Byte) (255);
			}
		}

		/// <summary>
		/// A result byte of 48 from _327 loads the key from 48704 into 40520 and copies 8 bytes
		/// from 35320 into 40336. When 40265 is set, it then searches through _493, first running
		/// _492 if 40267 is set.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_482(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_PERFORM_802794_373(ref _MF_LCDATA);
			_MF_PERFORM_802794_327(ref _MF_LCDATA);
			if (_MF_WSBLOCK[35296] == 48)
			{
				Buffer.BlockCopy(_MF_WSBLOCK,48704,_MF_WSBLOCK,40520,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4));
				Buffer.BlockCopy(_MF_WSBLOCK,35320,_MF_WSBLOCK,40336,(Int32) (8));
				if (_MF_WSBLOCK[40265] != 0)
				{
					ux = Comp5.Load32bitU(_MF_WSBLOCK,40216,(Int32) 4);
					uy = (System.Byte) (2);
					sp = (Int32) (0);
					if (_MF_WSBLOCK[40267] != 0)
					{
						_MF_PERFORM_802794_492(ref _MF_LCDATA);
					}
					_MF_PERFORM_802794_493(ref _MF_LCDATA);
				}
			}
		}

		/// <summary>
		/// Any result other than 48 from _435 resets 64944 from the literal at 0 and calls _472. A
		/// result of 48 stores the value at 65100 in vs at index uw and advances uw.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_481(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_PERFORM_802794_435(ref _MF_LCDATA);
			if (_MF_WSBLOCK[35296] != (System.Byte) 48)
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK,64944,_MF_LITBLOCK,0,(Int32) 4);
				_MF_PERFORM_802794_472(ref _MF_LCDATA);
			}
			else
			{
				vs[(Int32) uw] = Comp5.Load64bitU(_MF_WSBLOCK,65100,(Int32) 8);
				uw = (System.UInt32) (uw + 1L);
			}
		}

		/// <summary>
		/// Writes one entry at position 64920. It writes a literal byte when 40268 is set, and a
		/// count of the key's trailing bytes equal to the byte at 40266 when 40267 is set. It then
		/// writes the key at 44612 without those bytes, followed by the 40248 bytes that come after
		/// the full key length. The end position becomes the limit in 65120.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_480(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Buffer.BlockCopy(_MF_WSBLOCK,64920,_MF_WSBLOCK,40288,(Int32) (4));
			if (_MF_WSBLOCK[40268] != (System.Byte) 0)
			{
				Buffer.BlockCopy(_MF_LITBLOCK,651,_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,(Int32) (1));
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + 1L),_MF_WSBLOCK,40288);
			}
			_MF_WSBLOCK[35298] = (System.Byte) (0);
			Buffer.BlockCopy(_MF_WSBLOCK,40212,_MF_WSBLOCK,35480,(Int32) (4));
			if (_MF_WSBLOCK[40267] != (System.Byte) 0)
			{
				while (true)
				{
					if (Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4) == 0L)
					{
						break;
					}
					// The 255 test runs before each increment, so the count byte never wraps.
					// Example: a key of length 6 holding two bytes followed by four matching ones
					// writes a count of 4 and then the 2 bytes.
					if (_MF_WSBLOCK[44612 + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4) - 1] != _MF_WSBLOCK[40266] ||
						_MF_WSBLOCK[35298] == (System.Byte) (255L))
					{
						break;
					}
					Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4) - 1L),_MF_WSBLOCK,35480);
					_MF_WSBLOCK[35298] = (System.Byte) (_MF_WSBLOCK[35298] + 1L);
				}
				_MF_LCDATA.aqd[_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1] = (Byte) (_MF_WSBLOCK[35298]);
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + 1L),_MF_WSBLOCK,40288);
			}
			Buffer.BlockCopy(_MF_WSBLOCK,44612,_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4));
			Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,35480,(Int32) 4)),_MF_WSBLOCK,40288);
			Buffer.BlockCopy(_MF_WSBLOCK,44612 + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40212,(Int32) 4)+ 1 - 1,_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,(Int32) Comp5.Load32bitU(_MF_WSBLOCK,40248,(Int32) 4));
			Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + Comp5.Load32bitU(_MF_WSBLOCK,40248,(Int32) 4)),_MF_WSBLOCK,40288);
			Comp5.Store64bit((Int64) (vr),_MF_WSBLOCK,35368);
			_MF_PERFORM_802794_498(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,65120,(Int32) (4));
		}

		/// <summary>
		/// Finds the last entry that starts before the position in 40288, walking from 64920 over
		/// entries that each begin with a 2-byte big-endian length, and saving each start in 35504.
		/// Example: with position 8 and entry lengths 3 and 5, starts 0 and 5 are at most 7 and the
		/// next start is 12, so the position becomes 5. If the first start is already past the
		/// limit, 35504 keeps its earlier value.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_476(ref _MF_LCTYPE_3 _MF_LCDATA) 
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) - 1L),_MF_WSBLOCK,40288);
			Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,35488,(Int32) (4));
			Buffer.BlockCopy(_MF_WSBLOCK,64920,_MF_WSBLOCK,40288,(Int32) (4));
			while (true)
			{
				if (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) > Comp5.Load32bitU(_MF_WSBLOCK,35488,(Int32) 4))
				{
					break;
				}
				Buffer.BlockCopy(_MF_WSBLOCK,40288,_MF_WSBLOCK,35504,(Int32) (4));
				Buffer.BlockCopy(_MF_LCDATA.aqd,_MF_LCDATA.aqe + (Int32) Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4)+ 1 - 1,_MF_WSBLOCK,35298,(Int32) (2));
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + 2L),_MF_WSBLOCK,40288);
				Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WSBLOCK,40288,(Int32) 4) + ((_MF_WSBLOCK[35298] << 8) + _MF_WSBLOCK[35299])),_MF_WSBLOCK,40288);
			}
			Buffer.BlockCopy(_MF_WSBLOCK,35504,_MF_WSBLOCK,40288,(Int32) (4));
		}
	}
}
