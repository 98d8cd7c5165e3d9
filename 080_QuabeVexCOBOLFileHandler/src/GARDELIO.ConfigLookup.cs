/*
 * Takes a value from an environment variable, runs further lookups, sizes buffers, allocates
 * memory and records trace events, with all state kept in the byte blocks _MF_WSBLOCK and
 * _MF_LCBLOCK. _93 drives the lookup: _194 resets the 35-byte request block at working-storage
 * 3448 (op code at 3450, key length 3472, value length 3476, status 3478, flag bytes 3480-3482).
 * _195 then loads the environment value into the 256-byte buffer at local 11776 and passes it to
 * _198, and _196 runs four keyed lookups through _103, each leaving a 93-byte record at
 * working-storage 680. _293, _109 and _302 fill parallel length, type and pointer tables that _76
 * sends through CBL_CTF_TRACE. _46 allocates memory and stores the call status big-endian at
 * working-storage 15464, which _88 reads back as its stop-run code.
 */
using System;
using QuabeVex.COBOL.Runtime;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		[SpecialName]
		private void _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// The counter at local 28 is shared with _91 and _291, so it is reset here before the
			// scan starts.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 28, _MF_LITBLOCK, 0, 4);
			while (true)
			{
				// The scan is bounded by the value length at working-storage 3476, not by the full
				// 256-byte buffer.
				if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) >= (int)Comp5.Load32bitU(_MF_WSTORAGE, 3476, 2))
				{
					break;
				};
				// Finds the first byte equal to 61 in the value buffer at 11776; only that first
				// match triggers _198, and the loop then ends.
				if ((_MF_LCDATA._MF_LCBLOCK)[(int) unchecked((11776 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + 1 - 1)))] == 61)
				{
					_MF_PERFORM_346_199(ref _MF_LCDATA);
					break;
				};
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 28);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_346_103(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// A status of 9, as set by _195 when the environment value is blank, skips the whole
			// lookup, so all four records in _196 keep earlier contents.
			if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) == 9)
			{
			}
			else
			{
				_MF_WSTORAGE[3481] = 0;
				Comp5.Store16bit((short)10, _MF_WSTORAGE, 3450);
				Comp5.Store16bit((short)256, _MF_WSTORAGE, 3476);
				// The first request goes out with op code 10; local byte 86 then records whether
				// it returned status 0.
				_MF_PERFORM_346_198(ref _MF_LCDATA);
				if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) == 0)
				{
					_MF_LCDATA._MF_LCBLOCK[86] = 1;
				}
				else
				{
					_MF_LCDATA._MF_LCBLOCK[86] = 0;
				}
				// Each pass scans the returned value and sends an op-code-11 request. The loop
				// runs until _198 leaves a nonzero status, so it relies on _198 to end the
				// sequence.
				while (true)
				{
					if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) != 0)
					{
						break;
					};
					_MF_PERFORM_346_35(ref _MF_LCDATA);
					Comp5.Store16bit((short)11, _MF_WSTORAGE, 3450);
					Comp5.Store16bit((short)256, _MF_WSTORAGE, 3476);
					_MF_PERFORM_346_198(ref _MF_LCDATA);
				}
			}
		}
		[SpecialName]
		private void _MF_PERFORM_346_196(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Runs only after a successful environment lookup; otherwise the else branch copies
			// the single record at 680 into all four slots.
			if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) == 0)
			{
				lh = 0;
				_MF_WSTORAGE[3482] = 0;
				// Each lookup moves an 11-byte literal key into the 256-byte key buffer at 12032
				// and sets the key length at 3472 to 11 before calling _103.
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LCBLOCK, 12032, 11, 256);
				Comp5.Store16bit((short)11, _MF_WSTORAGE, 3472);
				_MF_PERFORM_346_103(ref _MF_LCDATA);
				// Slots are 96 bytes apart (968, 1064, 1160, 1256). Each holds 93 bytes copied
				// from 680 after a lookup.
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 968, 93);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1237, _MF_LCDATA._MF_LCBLOCK, 12032, 11, 256);
				Comp5.Store16bit((short)11, _MF_WSTORAGE, 3472);
				_MF_PERFORM_346_103(ref _MF_LCDATA);
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 1064, 93);
				// The record saved at 968 by the first lookup is restored to 680 before the
				// second, third and fourth lookups, so each one starts from the same base record.
				Buffer.BlockCopy(_MF_WSTORAGE, 968, _MF_WSTORAGE, 680, 93);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1250, _MF_LCDATA._MF_LCBLOCK, 12032, 11, 256);
				Comp5.Store16bit((short)11, _MF_WSTORAGE, 3472);
				_MF_PERFORM_346_103(ref _MF_LCDATA);
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 1160, 93);
				Buffer.BlockCopy(_MF_WSTORAGE, 968, _MF_WSTORAGE, 680, 93);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1226, _MF_LCDATA._MF_LCBLOCK, 12032, 11, 256);
				Comp5.Store16bit((short)11, _MF_WSTORAGE, 3472);
				_MF_PERFORM_346_103(ref _MF_LCDATA);
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 1256, 93);
				lh = 1;
				// A final status of 1 is replaced by the 2-byte literal at offset 696.
				if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) == 1)
				{
					Alphanumeric.CopyBlock(_MF_WSTORAGE, 3478, _MF_LITBLOCK, 696, 2);
				};
			}
			else
			{
				lm = 0;
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 968, 93);
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 1064, 93);
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 1160, 93);
				Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 1256, 93);
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_293(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Records two parameters: the key buffer at 12032 with the length from 3472, and the
			// value buffer at 11776 with the length from 3476. The count at 14280 is 2; _76 raises
			// it to 3 to cover its own leading slot.
			Comp5.Store32bit(29, _MF_LCDATA._MF_LCBLOCK, 14288);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
			Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14280);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14860);
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 12032, 0, this), _MF_LCDATA._MF_LCBLOCK, 14920);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSTORAGE, 3472, 2), _MF_LCDATA._MF_LCBLOCK, 14804);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 4));
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 11776, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 8));
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSTORAGE, 3476, 2), _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 4));
			_MF_PERFORM_346_76(ref _MF_LCDATA);
		}
		[SpecialName]
		private void _MF_PERFORM_346_195(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Copies a 5-byte literal, padded to 260 bytes, into the name field at 1748 that _86
			// reads as the environment variable name.
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2244, _MF_LCDATA._MF_LCBLOCK, 1748, 5, 260);
			_MF_PERFORM_346_86(ref _MF_LCDATA);
			// _86 fills the 4096-byte buffer with byte 32 and overwrites it only when the variable
			// is found, so a 32 in the first byte means no value or a blank one.
			if ((_MF_LCDATA._MF_LCBLOCK)[3584] == 32)
			{
				Comp5.Store16bit((short)9, _MF_WSTORAGE, 3478);
				// Both fallbacks send a fixed literal as the value. The second runs only if status
				// is still nonzero, either from the first fallback or from the preset 9 when the
				// first was skipped.
				if (128 == mf)
				{
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2249, _MF_LCDATA._MF_LCBLOCK, 11776, 21, 256);
					Comp5.Store16bit((short)21, _MF_WSTORAGE, 3476);
					_MF_PERFORM_346_198(ref _MF_LCDATA);
				};
				if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) != 0)
				{
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2270, _MF_LCDATA._MF_LCBLOCK, 11776, 9, 256);
					Comp5.Store16bit((short)9, _MF_WSTORAGE, 3476);
					_MF_PERFORM_346_198(ref _MF_LCDATA);
				};
			}
			else
			{
				// Trims trailing 32 bytes to get the value length. For a value "ABC" followed by
				// padding, the count drops from 260 to 3.
				Comp5.Store16bit((short)260, _MF_WSTORAGE, 3476);
				while (true)
				{
					if (Comp5.Load32bitU(_MF_WSTORAGE, 3476, 2) == 0)
					{
						break;
					};
					if ((_MF_LCDATA._MF_LCBLOCK)[(int) unchecked((3584 + ((int)Comp5.Load32bitU(_MF_WSTORAGE, 3476, 2) - 1)))] != 32)
					{
						break;
					};
					Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSTORAGE, 3476, 2) + -1), _MF_WSTORAGE, 3476);
				}
				// Only the first 256 bytes reach the value buffer, although the trimmed length was
				// measured over 260.
				Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA._MF_LCBLOCK, 11776, 256);
				_MF_PERFORM_346_198(ref _MF_LCDATA);
			};
			if (Comp5.Load32bitU(_MF_WSTORAGE, 3478, 2) == 0)
			{
				// On success the returned value is saved at working-storage 2888, padded to 260
				// bytes, with its length as a 32-bit field at 3148.
				Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_WSTORAGE, 2888, 256, 260);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSTORAGE, 3476, 2), _MF_WSTORAGE, 3148);
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_194(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Clears the whole request block from 3448 through 3482 and stores its size, 35, in
			// the leading 16-bit field.
			Alphanumeric.InitBlock(_MF_WSTORAGE, 3448, 0, 35);
			Comp5.Store16bit((short)35, _MF_WSTORAGE, 3448);
			_MF_WSTORAGE[3480] = 1;
			Comp5.Store16bit((short)1, _MF_WSTORAGE, 3450);
			lm = 1;
		}
		[SpecialName]
		private void _MF_PERFORM_346_93(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			_MF_PERFORM_346_194(ref _MF_LCDATA);
			// Keeps a copy of the record at 680 at 872 before _195 and _196 change it.
			Buffer.BlockCopy(_MF_WSTORAGE, 680, _MF_WSTORAGE, 872, 93);
			_MF_PERFORM_346_195(ref _MF_LCDATA);
			_MF_PERFORM_346_196(ref _MF_LCDATA);
		}
		[SpecialName]
		private void _MF_PERFORM_346_92(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// When bit 32 of local byte 14221 is clear, the 26 bytes at 12288 are filled through
			// the X"91" call with function 14; otherwise they are copied from working-storage
			// 1352.
			if ((int)((_MF_LCDATA._MF_LCBLOCK)[14221] & 32) == 0)
			{
				(_MF_LCDATA._MF_LCBLOCK)[401] = 14;
				/*CALL X"91" USING _MF_LCBLOCK(401) */
				QuabeVex.COBOL.Runtime.X91API.CBL_X91(ref (_MF_LCDATA._MF_LCBLOCK)[400], ref (_MF_LCDATA._MF_LCBLOCK)[401], new Reference(_MF_LCDATA._MF_LCBLOCK, 12288, 26, -1744830464));
			}
			else
			{
				Buffer.BlockCopy(_MF_WSTORAGE, 1352, _MF_LCDATA._MF_LCBLOCK, 12288, 26);
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_91(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Local 44 receives an exponent such that 2 raised to it is at least the size at 24.
			// Example: size 10000 gives 4096, then 8192 (13), then 16384 (14), so the result is
			// 14. Any size up to 4096 gives 12. A size of 0 keeps the 4-byte literal.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
			if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) != 0)
			{
				Comp5.Store32bit(12, _MF_LCDATA._MF_LCBLOCK, 44);
				Comp5.Store32bit(4096, _MF_LCDATA._MF_LCBLOCK, 28);
				while (true)
				{
					if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4))
					{
						break;
					};
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 44);
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4)), _MF_LCDATA._MF_LCBLOCK, 28);
				}
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_291(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Uppercases in place only the first n bytes of the 4096-byte buffer, where n is the
			// count at local 28.
			QuabeVex.COBOL.Runtime.CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 3584, 4096, -1744830464), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4));
		}
		[SpecialName]
		private void _MF_PERFORM_346_90(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Uppercases 8 bytes but compares only a 4-byte and then a 3-byte prefix. Local byte
			// 74 becomes 0 or 1 on a match and 255 otherwise.
			Comp5.Store32bit(8, _MF_LCDATA._MF_LCBLOCK, 28);
			_MF_PERFORM_346_291(ref _MF_LCDATA);
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1264, 4, 4) == 0)
			{
				(_MF_LCDATA._MF_LCBLOCK)[74] = 0;
			}
			else
			{
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 2279, 3, 3) == 0)
				{
					(_MF_LCDATA._MF_LCBLOCK)[74] = 1;
				}
				else
				{
					(_MF_LCDATA._MF_LCBLOCK)[74] = 255;
				};
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_89(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Only the sizes 16384, 4096, 1024 and 512 set working-storage byte 732; any other
			// size leaves it unchanged.
			uint uii = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
			if (uii == 16384)
			{
				_MF_WSTORAGE[732] = 6;
			}
			else
			{
				if (uii == 4096)
				{
					_MF_WSTORAGE[732] = 4;
				}
				else
				{
					if (uii == 1024)
					{
						_MF_WSTORAGE[732] = 2;
					}
					else
					{
						if (uii == 512)
						{
							_MF_WSTORAGE[732] = 1;
						};
					};
				};
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_88(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			ConsoleIO.WriteLine("Not enough memory to run File Handler");
			// Rebuilds the status that _46 stored big-endian. The first byte is read as sbyte, so
			// a high byte of 128 or more gives a negative code.
			Control.StopRun(((((sbyte)_MF_WSTORAGE[15464] << 8 | _MF_WSTORAGE[15465]) << 8 | _MF_WSTORAGE[15466]) << 8 | _MF_WSTORAGE[15467]), this);
			_MF_LCDATA._MF_RETTEMP = ((((sbyte)_MF_WSTORAGE[15464] << 8 | _MF_WSTORAGE[15465]) << 8 | _MF_WSTORAGE[15466]) << 8 | _MF_WSTORAGE[15467]);
		}
		[SpecialName]
		private void _MF_PERFORM_346_109(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Trace event 12 with four parameters: the two 4-byte allocation arguments at 400 and
			// 404, the 8-byte pointer at 14050 and the 4-byte status at 15464. The field at 14292
			// is not set here, so _76 copies whatever an earlier caller left there.
			Comp5.Store32bit(12, _MF_LCDATA._MF_LCBLOCK, 14288);
			Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14280);
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 400, 0, this), _MF_LCDATA._MF_LCBLOCK, 14920);
			Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14804);
			Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 14860);
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 404, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 8));
			Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 4));
			Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 4));
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14050, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 16));
			Comp5.Store32bit(8, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 8));
			Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 8));
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSTORAGE, 15464, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 24));
			Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 12));
			Comp5.Store32bit(7, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 12));
			_MF_PERFORM_346_76(ref _MF_LCDATA);
		}
		[SpecialName]
		private void _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// The pointer is zeroed before the allocation so it does not keep an earlier value.
			// The size comes from 400 and the flags from the literal copied to 404.
			Comp5.Store64bit(0, _MF_LCDATA._MF_LCBLOCK, 14050);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 404, _MF_LITBLOCK, 0, 4);
			uint uii = (uint)QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_LCDATA._MF_LCBLOCK, 14050, 8, -1627389952), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 400, 4), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 404, 4));
			// Stores the return code big-endian, lowest byte at 15467, matching how _88
			// reassembles it.
			_MF_WSTORAGE[15467] = (byte)uii;
			_MF_WSTORAGE[15466] = (byte)(uii = uii >> 8);
			_MF_WSTORAGE[15465] = (byte)(uii = uii >> 8);
			_MF_WSTORAGE[15464] = (byte)(uii >> 8);
			// Because the level at 48 is read unsigned, the first test means it equals 0, which
			// traces every call. Levels 1 to 3 trace only when the status differs from the literal
			// at offset 0.
			if (0 >= Comp5.Load32bitU(_MF_WSTORAGE, 48, 4) || 3 >= Comp5.Load32bitU(_MF_WSTORAGE, 48, 4) && Alphanumeric.CompareAlphaToAlpha(_MF_WSTORAGE, 15464, _MF_LITBLOCK, 0, 4) != 0)
			{
				_MF_PERFORM_346_109(ref _MF_LCDATA);
			};
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSTORAGE, 15464, _MF_LITBLOCK, 0, 4) == 0)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 760, 2);
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_87(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			(_MF_LCDATA._MF_LCBLOCK)[76] = 0;
			// The numeric result at 24 starts from a literal and is overwritten only when the
			// leading field is all digits.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 24, _MF_LITBLOCK, 0, 4);
			int ii = 0;
			while (true)
			{
				// Counts bytes up to the first 32 or the 4096-byte limit. For "8192 " the count is
				// 4, and 8192 is stored as a 32-bit value at 24.
				if (4096 <= ii || 32 == (int)(_MF_LCDATA._MF_LCBLOCK)[3584 + ii])
				{
					break;
				};
				ii = 1 + ii;
			}
			(_MF_LCDATA._MF_LCBLOCK)[76] = (byte)((_MF_LCDATA._MF_LCBLOCK)[76] + ii);
			if (Display.IsNumericAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, (_MF_LCDATA._MF_LCBLOCK)[76]))
			{
				BigDecimal.StoreComp5S(BigDecimal.LoadDisplayU(_MF_LCDATA._MF_LCBLOCK, 3584, (_MF_LCDATA._MF_LCBLOCK)[76], 0), _MF_LCDATA._MF_LCBLOCK, 24, 4, 0, (int)0);
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_86(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// The fill with byte 32 runs before the lookup, so a missing variable leaves a fully
			// padded buffer, which _195 and _87 rely on.
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 3584, 32, 4096);
			EnvVar.SetName(Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 1748, 260, this), this);
			string ss = EnvVar.GetEnvVar(this);
			if (EnvVar.IsOnException(this))
			{
			}
			else
			{
				Helper.MoveStringToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, 4096, ss, this);
			};
		}
		[SpecialName]
		private void _MF_PERFORM_346_76(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Clears the 44-byte trace header and points it at three parallel tables: lengths at
			// 14800, types at 14856 and 8-byte pointers at 14912. Slot 0 of each table describes
			// working storage, so caller parameters start at 14804, 14860 and 14920.
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 14752, 0, 44);
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14800, 0, this), _MF_LCDATA._MF_LCBLOCK, 14772);
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14856, 0, this), _MF_LCDATA._MF_LCBLOCK, 14780);
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14912, 0, this), _MF_LCDATA._MF_LCBLOCK, 14788);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14756, _MF_LITBLOCK, 0, 4);
			// Copies the event id, the 14292 field and the parameter count from the caller's
			// fields. The count gains 1 for slot 0, so 2 parameters are reported as 3.
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14288, _MF_LCDATA._MF_LCBLOCK, 14760, 4);
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14292, _MF_LCDATA._MF_LCBLOCK, 14764, 4);
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14280, _MF_LCDATA._MF_LCBLOCK, 14768, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14768, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 14768);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14800);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14856);
			Comp5.Store64bit(Reference.GetPointer64(_MF_WSTORAGE, 0, 0, this), _MF_LCDATA._MF_LCBLOCK, 14912);
			// The handle is taken from working-storage 16, and the call's return value is kept in
			// amt.
			_MF_LCDATA.amt = (uint)QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, new Reference(_MF_WSTORAGE, 16, 4, 185122819), new Reference(_MF_LCDATA._MF_LCBLOCK, 14752, 44, -1744830464));
		}
		[SpecialName]
		private void _MF_PERFORM_346_303(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			// Resets the parameter count at 14280 from a literal, ready for _302 or another
			// builder.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14280, _MF_LITBLOCK, 0, 4);
		}
		[SpecialName]
		private void _MF_PERFORM_346_302(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSTORAGE = _MF_WSBLOCK;
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14860);
			// Only event 14 adds a second parameter, pointing at local 14440 with its length taken
			// from 14284. Every other event reports just one parameter, whose pointer and length
			// the caller sets.
			if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14288, 4) == 14)
			{
				Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14280);
				Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14440, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 8));
				Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14284, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 4), 4);
				Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 4));
			}
			else
			{
				Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14280);
			};
		}
	}
}
