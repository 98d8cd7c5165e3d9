/*
 * Keeps record lengths in step between the shared working-storage array `_MF_WSBLOCK` and a header
 * area reached through `acw` and `acx`. It pads record buffers with zeros or spaces, writes
 * lengths big-endian into the header, and calls a nested program by name with ten parameters,
 * branching on its return code. All the methods share state only through fixed offsets in
 * `_MF_WSBLOCK` and the `_MF_LCDATA` struct, which is passed by ref so buffer switches stay
 * visible to callers. Most of them return bool, and a true result is passed straight back up, so
 * every caller stops at once. `StoreBigEndian` and `LoadBigEndian` convert between the native
 * 32-bit length at 13800 and the big-endian fields.
 */
using System;

using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;


 
namespace QuabeVex.COBOL.FileHandler
{
public partial class EXTSM : IObjectControl
{
	/// <summary>
	/// Adjusts the current length at working-storage offset 13800 and writes it into the header.
	/// When `yx` is 3 it also writes the 64-bit value at 13384, and when header byte 7 is below 8
	/// it sets the two bytes at 1044 from the length at 1036. It then defers to
	/// `_MF_PERFORM_346_202` or `_MF_PERFORM_346_209` and returns true only when that routine does.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_346_191(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		int _MF_DISP2;
		int _MF_DISP1;
		if ((0) == (yy))
		{
			if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)) < (yu))
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)yu, _MF_WS, 696);
				// 696 ends up holding the gap, `yu` minus the current length: with `yu` 100 and
				// length 80 it is 20. The `<` test above keeps this unsigned difference positive.
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 696, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)), _MF_WS, 696);
				if ((((_MF_WS[5276] & 128) == (128) && (_MF_WS[267123]) == (2) && (_MF_WS[266199]) != (_MF_LITBLOCK[269]))))
				{
					byte[] _MF_WS_1 = _MF_LCDATA.adc;
					int _MF_row_offset = _MF_LCDATA.ade;
					// The `+ 1 - 1` turns the one-based position length+1 into a zero-based
					// offset, so the fill starts just past the current length. With length 80 and
					// gap 20, bytes 80 to 99 after `ade` become zero.
					_MF_DISP2 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4) + 1 - 1;
					_MF_DISP1 = (int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 696, 4));
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WS_1, (_MF_row_offset + _MF_DISP2), (byte)0, _MF_DISP1);
				}
				else
				{
					// Otherwise the gap left in 696 is handed to `_MF_PERFORM_346_77`.
					_MF_PERFORM_346_77(ref _MF_LCDATA);
				}
			}
		}
		else
		{
			// When bit 128 of byte 5276 is clear, a length below `yv` is raised to `yv`. The gap
			// is computed and passed on before 13800 is overwritten, because the subtraction has
			// to read the old length.
			if (((_MF_WS[5276] & 128) != (128)) && (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)) < (yv))
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)yv, _MF_WS, 696);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 696, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)), _MF_WS, 696);
				_MF_PERFORM_346_77(ref _MF_LCDATA);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)yv, _MF_WS, 13800);
			}
			// The cap comes after the raise, so if `yv` exceeds `yu`, `yu` wins.
			if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)) > (yu))
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)yu, _MF_WS, 13800);
			}
			if (((_MF_WS[267120]) != (0) && (_MF_WS[627]) == (0)))
			{
				// Removes four bytes when byte 267120 is set and byte 627 is zero, so 104 becomes
				// 100. `_MF_PERFORM_346_247` applies the same four when lengths pass to and from
				// the nested program.
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4) - 4, _MF_WS, 13800);
			}
			// Header byte 4 selects the layout. When it is 1, the length goes as four big-endian
			// bytes at offset 88; otherwise it goes as two bytes at 55, where only the low 16 bits
			// survive.
			if ((_MF_LCDATA.acw[_MF_LCDATA.acx + 4]) == (1))
			{
				StoreBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 88, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4), 4);
			}
			else
			{
				StoreBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 55, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4), 2);
			}
		}
		// The 64-bit value at 13384 is written in the same two layouts: eight bytes at 144, or
		// only the low four bytes at 50.
		if (((3) == (yx)))
		{
			if ((_MF_LCDATA.acw[_MF_LCDATA.acx + 4]) == (1))
			{
				StoreBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 144, (long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 13384, 8), 8);
			}
			else
			{
				StoreBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 50, (long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 13384, 8), 4);
			}
		}
		// The length at 1036 picks which two literal bytes go to 1044. Zero and `uint.MaxValue`
		// are never written to the header; any other value is also stored as two big-endian bytes
		// at 62 or 59.
		if ((_MF_LCDATA.acw[_MF_LCDATA.acx + 7]) < (8))
		{
			uint storedLength = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 1036, 4);
			if (storedLength == 0u)
			{
				System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 272, (System.Array)(_MF_WS), 1044, 2);
			}
			else if (storedLength == uint.MaxValue)
			{
				if (((_MF_WS[266192]) == (1)))
				{
					System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 272, (System.Array)(_MF_WS), 1044, 2);
				}
				else
				{
					System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 274, (System.Array)(_MF_WS), 1044, 2);
				}
			}
			else
			{
				// For ordinary lengths the literal at 276 is chosen only when `yx` is 0 or byte
				// 1061 is 1, and byte 266192 is also 0.
				if ((((((0) == (yx)) || ((_MF_WS[1061]) == (1))) && ((_MF_WS[266192]) == (0)))))
				{
					System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 276, (System.Array)(_MF_WS), 1044, 2);
				}
				else
				{
					System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 272, (System.Array)(_MF_WS), 1044, 2);
				}
				if (((_MF_LCDATA.acw[_MF_LCDATA.acx + 4]) == (1)))
				{
					StoreBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 62, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 1036, 4), 2);
				}
				else
				{
					StoreBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 59, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 1036, 4), 2);
				}
			}
			if (_MF_PERFORM_346_202(ref _MF_LCDATA))
			{
				return true;
			}
		}
		else if (_MF_PERFORM_346_209(ref _MF_LCDATA))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Runs a loop over the counter at 13492, from 1 up to the byte at 5273, while byte 13476 holds
	/// 48. Each pass advances the index at 13488, which starts from byte 5272. In each pass the
	/// pointer at 1064 is saved in 1072 and aimed at the current record buffer, and
	/// `_MF_PERFORM_346_189` and `_MF_PERFORM_346_191` run. Then the pointer is restored and
	/// `_MF_PERFORM_346_189` runs again. A true from `_MF_PERFORM_346_191` returns true at once;
	/// leaving the loop returns false.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_346_197(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		// Resets the four bytes at 1036 from the start of the literal block before the first pass.
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 1036, _MF_LITBLOCK, 0, 4);
		QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_WS[5272], _MF_WS, 13488);
		QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WS, 13492);
		while (true)
		{
			// The test comes before any work, so a count byte of 0 skips the loop. With a start of
			// 3 and a count of 2, indexes 4 and 5 are processed.
			if (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13492, 4)) > (_MF_WS[5273])) || ((_MF_WS[13476]) != (48)))
			{
				break;
			}
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13488, 4) + 1, _MF_WS, 13488);
			_MF_PERFORM_346_72(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 1064, 8), _MF_WS, 1072);
			// The record buffer pointer is staged through offset 1050 of the local block before it
			// lands in 1064.
			QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, (QuabeVex.COBOL.Program.IObjectControl)this), _MF_LCDATA._MF_LCBLOCK, 1050);
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8), _MF_WS, 1064);
			_MF_PERFORM_346_189(ref _MF_LCDATA);
			if ((_MF_PERFORM_346_191(ref _MF_LCDATA)))
			{
				return true;
			}
			if ((((_MF_WS[14172]) != (0) || (_MF_WS[14169]) == (1))))
			{
				// Each entry in `aeh` is 16 bytes holding two 64-bit counters, and both are
				// incremented. Index 4 addresses bytes `aei`+48 to `aei`+63.
				int entryOffset = _MF_LCDATA.aei + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13488, 4) - 1) * 16;
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.aeh, entryOffset, 8) + 1L, _MF_LCDATA.aeh, entryOffset);
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.aeh, entryOffset + 8, 8) + 1L, _MF_LCDATA.aeh, entryOffset + 8);
			}
			// Puts the saved pointer back in both places, so the next pass starts from the value
			// it had before this pass.
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 1072, 8), _MF_LCDATA._MF_LCBLOCK, 1050);
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 1072, 8), _MF_WS, 1064);
			_MF_PERFORM_346_189(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13492, 4) + 1, _MF_WS, 13492);
		}
		return false;
	}
	/// <summary>
	/// Sets byte 14174 to 1 and returns true if `_MF_PERFORM_346_244` does. Otherwise, if 14174 is
	/// still nonzero, it runs `_MF_PERFORM_346_53` when `zs` is nonzero, or else
	/// `_MF_PERFORM_346_197`. `_MF_PERFORM_346_198` follows only when `_MF_PERFORM_346_197`
	/// returned false and the 64-bit value at 267052 is nonzero. A true from any of these is
	/// returned.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_346_249(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		// The flag is tested again after the call, so anything that clears it in between
		// suppresses the follow-on work.
		_MF_WS[14174] = 1;
		if (!(_MF_PERFORM_346_244(ref _MF_LCDATA)))
		{
			if ((_MF_WS[14174]) != (0))
			{
				if (((zs) != (0u)))
				{
					if (_MF_PERFORM_346_53(ref _MF_LCDATA))
					{
						return true;
					}
				}
				else if ((_MF_PERFORM_346_197(ref _MF_LCDATA)) || ((((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267052, 8))) != (0ul)) && (_MF_PERFORM_346_198(ref _MF_LCDATA))))
				{
					return true;
				}
			}
			return false;
		}
		return true;
	}
	/// <summary>
	/// Zeroes bytes 40978 to 40980, inside the five-byte field at 40976 that `_MF_PERFORM_346_247`
	/// moves into its last call parameter. The first two bytes of that field keep their value.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_346_65(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		_MF_WS[40978] = 0;
		_MF_WS[40979] = 0;
		_MF_WS[40980] = 0;
	}
	/// <summary>
	/// Calls the nested program named by the eight bytes at 40680 with ten parameters and repeats
	/// the call while the return code stored at 672 is 12. Before each call it builds the
	/// big-endian lengths at 40692 and 40696 from 13800, and at 40700 from 5248. After the call it
	/// handles codes 4, 8, 12, 16 and 20. A true from any nested routine it runs is returned at
	/// once.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_346_247(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		// While 14207 is 0 and 40688 equals the literal at 257, the flag is set and 40688 takes
		// the first four literal bytes, so this swap happens only once while 14207 stays set.
		if (((_MF_WS[14207]) == (0)) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40688, _MF_LITBLOCK, 257, 4)) == (0))
		{
			_MF_WS[14207] = 1;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 40688, _MF_LITBLOCK, 0, 4);
		}
		// `adx`/`ady` point at the buffer addressed by the pointer at 14016, which becomes the
		// third parameter.
		QuabeVex.COBOL.Program.Reference reference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14016, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_LCDATA.adx = reference.Bytes;
		_MF_LCDATA.ady = reference.Index;
		do
		{
			StoreBigEndian(_MF_WS, 40692, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4), 4);
			if ((_MF_WS[267120]) != (0))
			{
				// Removes the four extra bytes before the length goes out, matching the +4 applied
				// when lengths come back on codes 12 and 20.
				StoreBigEndian(_MF_WS, 40692, (long)LoadBigEndian(_MF_WS, 40692) - 4, 4);
			}
			// Both outgoing length fields start equal. After the call, a 40696 holding the first
			// literal bytes falls back to 40692.
			System.Buffer.BlockCopy((System.Array)(_MF_WS), 40692, (System.Array)(_MF_WS), 40696, 4);
			StoreBigEndian(_MF_WS, 40700, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 5248, 4), 4);
			// For the program named by literal 9, the field at 40712 comes from literal 64 and the
			// five bytes at 40976 are moved into the 256-byte field at 40714. They are copied back
			// after the call.
			if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40680, _MF_LITBLOCK, 9, 8, 7)) == (0))
			{
				_MF_PERFORM_346_65(ref _MF_LCDATA);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 40712, _MF_LITBLOCK, 64, 2);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WS, 40976, _MF_WS, 40714, 5, 256);
			}
			// The literal-27 program does the same with the four bytes at 41000.
			if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40680, _MF_LITBLOCK, 27, 8, 7)) == (0))
			{
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 40712, _MF_LITBLOCK, 278, 2);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WS, 41000, _MF_WS, 40714, 4, 256);
			}
			object[] parameters = new object[10];
			QuabeVex.COBOL.Program.NestedProgram nestedProgram = _MF_NESTED_1;
			string programName = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_WS, 40680, 8, (QuabeVex.COBOL.Program.IObjectControl)this);
			parameters[0] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40688, 4, 168345603);
			parameters[1] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464);
			parameters[2] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.adx, _MF_LCDATA.ady, 10, -1744830464);
			parameters[3] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40700, 4, 168345603);
			parameters[4] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40704, 4, 168345603);
			parameters[5] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40692, 4, 168345603);
			parameters[6] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40696, 4, 168345603);
			parameters[7] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40708, 4, 168345603);
			parameters[8] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40712, 2, 168017921);
			parameters[9] = new QuabeVex.COBOL.Program.Reference(_MF_WS, 40714, 256, -1744830464);
			// The call's result is stored as a signed four-byte value at 672 and drives every
			// branch below.
			QuabeVex.COBOL.Program.Comp5.Store64bitS(QuabeVex.COBOL.Program.Control.Call(nestedProgram, 0u, programName, parameters, (QuabeVex.COBOL.Program.IObjectControl)this), _MF_WS, 672, 4);
			if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40680, _MF_LITBLOCK, 9, 8, 7)) == (0))
			{
				System.Buffer.BlockCopy((System.Array)(_MF_WS), 40714, (System.Array)(_MF_WS), 40976, 5);
			}
			if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40680, _MF_LITBLOCK, 27, 8, 7)) == (0))
			{
				System.Buffer.BlockCopy((System.Array)(_MF_WS), 40714, (System.Array)(_MF_WS), 41000, 4);
				// `_MF_PERFORM_346_248` runs only when `acd()` is true, 40688 holds the first
				// literal bytes and the value at 267052 is nonzero.
				if (acd() && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40688, _MF_LITBLOCK, 0, 4)) == (0) && (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267052, 8)) != (0ul))
				{
					_MF_PERFORM_346_248(ref _MF_LCDATA);
				}
			}
			// Code 12 from the program named by literal 280 leaves the loop before the code-12
			// handling, and the method returns false.
			if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40680, _MF_LITBLOCK, 280, 8)) == (0) && (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 672, 4)) == (12u))
			{
				break;
			}
			uint returnCode = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 672, 4);
			// Code 4 clears 14174, which `_MF_PERFORM_346_249` tests after its first call.
			if (returnCode == 4u)
			{
				_MF_WS[14174] = 0;
			}
			else if (returnCode == 8u)
			{
				// Code 8 blanks one of the two eight-byte names. When the mode byte 14206 is 15,
				// as `_MF_PERFORM_346_166` sets it, that is 267092; otherwise it is 267100.
				if ((_MF_WS[14206]) == (15))
				{
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WS, 267092, (byte)32, 8);
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WS, 267100, (byte)32, 8);
				}
			}
			else if (returnCode == 12u)
			{
				// Code 12 saves the record buffer pointer in 14040 and the length in 14100, so
				// both can be restored after the nested processing.
				QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, (QuabeVex.COBOL.Program.IObjectControl)this), _MF_WS, 14040);
				System.Buffer.BlockCopy((System.Array)(_MF_WS), 13800, (System.Array)(_MF_WS), 14100, 4);
				// The working length becomes `yu` when `yy` is 0. Otherwise it is the returned
				// big-endian length, plus 4 when byte 267120 is set, so 96 returned gives 100.
				if ((0) == (yy))
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)yu, _MF_WS, 13800);
				}
				else
				{
					if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40696, _MF_LITBLOCK, 0, 4)) == (0))
					{
						System.Buffer.BlockCopy((System.Array)(_MF_WS), 40692, (System.Array)(_MF_WS), 40696, 4);
					}
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)LoadBigEndian(_MF_WS, 40696), _MF_WS, 13800);
					if ((_MF_WS[267120]) != (0))
					{
						QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4) + 4, _MF_WS, 13800);
					}
				}
				// The record buffer switches to the one at 14016, the same buffer passed as the
				// third parameter.
				reference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14016, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
				_MF_LCDATA.adc = reference.Bytes;
				_MF_LCDATA.ade = reference.Index;
				if ((_MF_WS[14206]) == (15))
				{
					// When the returned length is below the value at 5248, the gap goes through
					// 696 to `_MF_PERFORM_346_77`, as in `_MF_PERFORM_346_191`.
					if ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)) < (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 5248, 4)))
					{
						System.Buffer.BlockCopy((System.Array)(_MF_WS), 5248, (System.Array)(_MF_WS), 696, 4);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 696, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4)), _MF_WS, 696);
						_MF_PERFORM_346_77(ref _MF_LCDATA);
					}
					// When either 64-bit value at 267032 or 267052 is nonzero, `adx`/`ady` use the
					// buffer at 14024 during `_MF_PERFORM_346_249`. They are set back to 14016
					// afterwards, and that pointer is also copied into 1064.
					if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267032, 8)) != (0ul) || (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267052, 8)) != (0ul))
					{
						reference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14024, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
						_MF_LCDATA.adx = reference.Bytes;
						_MF_LCDATA.ady = reference.Index;
					}
					if (_MF_PERFORM_346_249(ref _MF_LCDATA))
					{
						return true;
					}
					if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267032, 8)) != (0ul) || (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267052, 8)) != (0ul))
					{
						reference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14016, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
						_MF_LCDATA.adx = reference.Bytes;
						_MF_LCDATA.ady = reference.Index;
						QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14016, 8), _MF_WS, 1064);
					}
				}
				else if ((_MF_PERFORM_346_197(ref _MF_LCDATA)) || ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267052, 8)) != (0ul) && (_MF_PERFORM_346_198(ref _MF_LCDATA))))
				{
					// In any other mode the same `_MF_PERFORM_346_197`-then-`_MF_PERFORM_346_198`
					// sequence as in `_MF_PERFORM_346_249` runs.
					return true;
				}
				// Restores the saved buffer and length. If 40688 holds the first literal bytes, it
				// is reset to the literal at 257 before the next call.
				reference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14040, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
				_MF_LCDATA.adc = reference.Bytes;
				_MF_LCDATA.ade = reference.Index;
				System.Buffer.BlockCopy((System.Array)(_MF_WS), 14100, (System.Array)(_MF_WS), 13800, 4);
				if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40688, _MF_LITBLOCK, 0, 4)) == (0))
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 40688, _MF_LITBLOCK, 257, 4);
				}
			}
			else if (returnCode == 16u)
			{
				// Code 16 stores 40 or 41 at 14160 depending on the mode and moves the program
				// name into the 80-byte field at 135528. It then runs `_MF_PERFORM_346_211`, then
				// `_MF_PERFORM_346_250`, whose true is returned.
				if ((_MF_WS[14206]) == (15))
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit(40, _MF_WS, 14160);
				}
				else
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit(41, _MF_WS, 14160);
				}
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WS, 40680, _MF_WS, 135528, 8, 80);
				_MF_PERFORM_346_211(ref _MF_LCDATA);
				if (_MF_PERFORM_346_250(ref _MF_LCDATA))
				{
					return true;
				}
			}
			else if (returnCode == 20u)
			{
				// Code 20 takes the returned length as code 12 does, then copies that many bytes
				// from the `adx` buffer into the record buffer at `adc`/`ade`.
				if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 40696, _MF_LITBLOCK, 0, 4)) == (0))
				{
					System.Buffer.BlockCopy((System.Array)(_MF_WS), 40692, (System.Array)(_MF_WS), 40696, 4);
				}
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)LoadBigEndian(_MF_WS, 40696), _MF_WS, 13800);
				if ((_MF_WS[267120]) != (0))
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4) + 4, _MF_WS, 13800);
				}
				System.Buffer.BlockCopy((System.Array)(_MF_LCDATA.adx), _MF_LCDATA.ady, (System.Array)(_MF_LCDATA.adc), _MF_LCDATA.ade, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4));
				// When the name at 267100 matches literal 27, `acc()` is true and 267052 is
				// nonzero, the bytes after the length at 13800 become spaces. The count is 40692
				// minus 40696, so 120 minus 96 fills 24 bytes.
				if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WS, 267100, _MF_LITBLOCK, 27, 8, 7)) == (0) && acc() && (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 267052, 8)) != (0ul))
				{
					byte[] _MF_WS_1 = _MF_LCDATA.adc;
					int _MF_row_offset = _MF_LCDATA.ade;
					int _MF_DISP2 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 13800, 4) + 1 - 1;
					int _MF_DISP1 = (int)((long)LoadBigEndian(_MF_WS, 40692) - (long)LoadBigEndian(_MF_WS, 40696));
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WS_1, (_MF_row_offset + _MF_DISP2), (byte)32, _MF_DISP1);
				}
			}
		} while ((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 672, 4)) == (12u));
		// Only code 12 leads to another call; every other code ends the method with false after
		// its handling.
		return false;
	}
	/// <summary>
	/// Copies the eight-byte name at 267092 into 40680 as the program to call and sets the mode
	/// byte 14206 to 15. It then runs `_MF_PERFORM_346_247` and returns its result.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_346_166(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		System.Buffer.BlockCopy((System.Array)(_MF_WS), 267092, (System.Array)(_MF_WS), 40680, 8);
		_MF_WS[14206] = 15;
		if (!(_MF_PERFORM_346_247(ref _MF_LCDATA)))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Points `adx`/`ady` at the buffer at 14016 and may call the program named at 267092 through
	/// `_MF_PERFORM_346_166`. Afterwards it saves the length at 13800 in 14100 and runs
	/// `_MF_PERFORM_346_163` and `_MF_PERFORM_346_244`. It puts the saved length back when
	/// `_MF_PERFORM_346_244` returns false, byte 1050 is 1 and byte 1048 is nonzero.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		QuabeVex.COBOL.Program.Reference reference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14016, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
		_MF_LCDATA.adx = reference.Bytes;
		_MF_LCDATA.ady = reference.Index;
		QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14008, 8) + 1L, _MF_WS, 14008);
		// The 64-bit counter at 14008 is compared against the 32-bit limit at 267084. With a limit
		// of 3, 14174 stays 0 for counts 1 to 3 and becomes 1 from 4.
		if ((QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WS, 14008, 8)) <= ((ulong)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 267084, 4)))
		{
			_MF_WS[14174] = 0;
		}
		else
		{
			_MF_WS[14174] = 1;
		}
		// The program runs only once the limit is passed and the name at 267092 is not entirely
		// the literal at 8.
		if (((_MF_WS[14174]) != (0)) && (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WS, 267092, _MF_LITBLOCK, 8, 8, 1)) != (0))
		{
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WS, 40688, _MF_LITBLOCK, 257, 4);
			if (_MF_PERFORM_346_166(ref _MF_LCDATA))
			{
				return true;
			}
		}
		System.Buffer.BlockCopy((System.Array)(_MF_WS), 13800, (System.Array)(_MF_WS), 14100, 4);
		_MF_PERFORM_346_163(ref _MF_LCDATA);
		if (!(_MF_PERFORM_346_244(ref _MF_LCDATA)))
		{
			if (((_MF_WS[1050]) == (1)) && ((_MF_WS[1048]) != (0)))
			{
				System.Buffer.BlockCopy((System.Array)(_MF_WS), 14100, (System.Array)(_MF_WS), 13800, 4);
			}
			return false;
		}
		return true;
	}
	/// <summary>
	/// Sets 5336 to the value at 13920 minus the value at 5380, using unsigned values that wrap if
	/// 5380 is larger. It also increments the counter at 5428, stores 348 at 5340 and resets four
	/// bytes at offset 344 of `acy`/`acz`.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_346_41(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WS = _MF_WSBLOCK;
		System.Buffer.BlockCopy((System.Array)(_MF_WS), 13920, (System.Array)(_MF_WS), 5336, 4);
		QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 5336, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 5380, 4)), _MF_WS, 5336);
		QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WS, 5428, 4) + 1, _MF_WS, 5428);
		QuabeVex.COBOL.Program.Comp5.Store32bit(348, _MF_WS, 5340);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.acy, _MF_LCDATA.acz + 344, _MF_LITBLOCK, 0, 4);
	}
	/// <summary>
	/// Writes the low `length` bytes of `value`, most significant first, filling from the end
	/// backwards. 0x1234 with length 2 gives 0x12 0x34, and 70000 with length 2 keeps only 0x11
	/// 0x70. `length` must be at least 1: with 0 the loop steps below `offset` and never meets it.
	/// </summary>
	private static void StoreBigEndian(byte[] buffer, int offset, long value, int length)
	{
		int position = offset + length;
		do
		{
			position--;
			buffer[position] = (byte)value;
			value >>= 8;
		} while (position != offset);
	}
	/// <summary>
	/// Reads four bytes as a big-endian unsigned value, so 00 00 01 04 gives 260. Addition binds
	/// tighter than shift, so each byte is added before the next shift.
	/// </summary>
	private static uint LoadBigEndian(byte[] buffer, int offset)
	{
		return (uint)((((buffer[offset] << 8) + buffer[offset + 1] << 8) + buffer[offset + 2] << 8) + buffer[offset + 3]);
	}
}
}
