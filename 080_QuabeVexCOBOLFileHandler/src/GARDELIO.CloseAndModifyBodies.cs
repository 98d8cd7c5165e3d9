/*
 * Implements entry bodies that share one working-storage byte array and a per-call local block
 * passed by reference, and update fields at fixed offsets in both. Every bool-returning body first
 * runs _MF_PERFORM_346_2 when the 32-bit value at working-storage offset 8 is zero, then does its
 * work, leaves its result in _MF_RETTEMP and returns true. Most of them keep a signed 4-byte
 * big-endian status at working-storage offsets 15464–15467. External calls such as FS_AR_RENAME,
 * FS_AR_DELETE, FHR_STOP and CBL_CANCEL overwrite that status. When the 32-bit value at offset 44
 * is 0 or 1, the bodies place a 16-bit value at local offsets 14422–14423 and call a helper that
 * sets a code at offset 14288 before calling _MF_PERFORM_346_298.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : Program.IObjectControl
	{
		/// <summary>
		/// Copies the low 16 bits of the status into local bytes 14422 (high) and 14423 (low), then
		/// runs _MF_PERFORM_346_21. The upper two status bytes are dropped, so status bytes 00 00
		/// 01 02 (258) store 01 02.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_120(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The high byte is cast to sbyte, so the value is sign-extended: bytes FF FF FF FE
			// give -2, and bytes 00 00 01 02 give 258.
			int result = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			uint _MF_ARG11 = (uint) result;
			_MF_LCDATA._MF_LCBLOCK[14423] = (byte) _MF_ARG11;
			_MF_LCDATA._MF_LCBLOCK[14422] = (byte) (_MF_ARG11 >> 8);
			_MF_PERFORM_346_21(ref _MF_LCDATA);
		}

		/// <summary>
		/// Sets the flag byte at working-storage offset 3416 from the byte at ajh[aji]. A 2 is
		/// rewritten in place to 1 and the flag stays 0. A 1 sets the flag to 1. Any other value
		/// leaves the flag at 0. After this call ajh[aji] reads 1 in both cases, and only the flag
		/// tells them apart.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_119(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[3416] = 0;
			if (_MF_LCDATA.ajh[_MF_LCDATA.aji] == 2)
			{
				_MF_LCDATA.ajh[_MF_LCDATA.aji] = 1;
				_MF_WSBLOCK[3416] = 0;
			}
			else if (_MF_LCDATA.ajh[_MF_LCDATA.aji] == 1)
			{
				_MF_WSBLOCK[3416] = 1;
			}
		}

		/// <summary>
		/// Classifies the entry at ajh[aji] and returns the resulting status. The status starts
		/// from the 4 literal bytes at offset 0. A leading byte of 4 replaces the status with the
		/// literal at 440 and ends the classification. Otherwise _MF_PERFORM_346_119 normalises the
		/// leading byte, and the next four bytes are read as a code. Code 4354 saves the entry byte
		/// and flag at 3418–3419 and sets bit value 4 in the mask at 3417. Code 6152 saves them at
		/// 3420–3421 and sets bit value 2. Any other code loads the literal at 440.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private bool _MF_PERFORM_346_332(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
			if (_MF_LCDATA.ajh[_MF_LCDATA.aji] == 4)
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 440, 4);
			}
			else
			{
				_MF_PERFORM_346_119(ref _MF_LCDATA);
				{
					// Bytes aji+1 to aji+4 form an unsigned big-endian number, so bytes 00 00 01
					// 02 read as 258.
					uint code = (uint) ((((((_MF_LCDATA.ajh[_MF_LCDATA.aji + 1] << 8) + _MF_LCDATA.ajh[_MF_LCDATA.aji + 2]) << 8) + _MF_LCDATA.ajh[_MF_LCDATA.aji + 3]) << 8) + _MF_LCDATA.ajh[_MF_LCDATA.aji + 4]);
					if (code == 4354u)
					{
						// This byte is read after _MF_PERFORM_346_119 ran, so an entry that began
						// as 2 is saved here as 1.
						_MF_WSBLOCK[3418] = _MF_LCDATA.ajh[_MF_LCDATA.aji];
						_MF_WSBLOCK[3419] = _MF_WSBLOCK[3416];
						// The mask at 3417 is OR-ed rather than assigned, so a bit set by an
						// earlier call survives a later call with the other code until
						// _MF_PERFORM_346_333 clears the area.
						_MF_WSBLOCK[3417] |= 4;
					}
					else
					{
						if (code == 6152u)
						{
							_MF_WSBLOCK[3420] = _MF_LCDATA.ajh[_MF_LCDATA.aji];
							_MF_WSBLOCK[3421] = _MF_WSBLOCK[3416];
							_MF_WSBLOCK[3417] |= 2;
						}
						else
						{
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 440, 4);
						}
					}
				}
			}
			// The status is copied out through _MF_PERFORM_346_120 only when offset 44 holds 0 or
			// 1.
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_120(ref _MF_LCDATA);
			}
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// Resets the status to the literal at offset 0 and returns it. It also zeroes the 30 bytes
		/// from offset 3416, which covers the flag, the bit mask and the saved pairs at 3416–3421
		/// that _MF_PERFORM_346_332 writes.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private bool _MF_PERFORM_346_333(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
			Alphanumeric.InitBlock(_MF_WSBLOCK, 3416, (byte) (0), 30);
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_115(ref _MF_LCDATA);
			}
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// Stores the 16-bit value 3 at working-storage offset 3450 before handing over to
		/// _MF_PERFORM_346_198.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_117(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store16bit((short) (3), _MF_WSBLOCK, 3450);
			_MF_PERFORM_346_198(ref _MF_LCDATA);
		}

		/// <summary>
		/// Measures the 260-byte field at local offset 3584 by dropping trailing spaces, and copies
		/// its first 256 bytes to 11776 for _MF_PERFORM_346_198. After that call, the 256 bytes at
		/// 11776 are moved into working storage at 2888, and the trimmed length is saved as a
		/// 32-bit value at 3148. For example, "DATA.DAT" followed by spaces gives a length of 8.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_197(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store16bit((short) (260), _MF_WSBLOCK, 3476);
			// The 16-bit length at 3476 starts at 260 and drops by one for each trailing byte 32
			// (a space), so it ends on the position of the last non-space byte.
			while (_MF_LCDATA._MF_LCBLOCK[3584+(int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2) + -1] == 32)
			{
				Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2) + -1), _MF_WSBLOCK, 3476);
			}
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA._MF_LCBLOCK, 11776, 256);
			_MF_PERFORM_346_198(ref _MF_LCDATA);
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 11776, _MF_WSBLOCK, 2888, 256, 260);
			Comp5.Store32bit((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2), _MF_WSBLOCK, 3148);
		}

		/// <summary>
		/// Runs _MF_PERFORM_346_194, _MF_PERFORM_346_197 and _MF_PERFORM_346_196 in this fixed
		/// order on the local block.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_118(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_PERFORM_346_194(ref _MF_LCDATA);
			_MF_PERFORM_346_197(ref _MF_LCDATA);
			_MF_PERFORM_346_196(ref _MF_LCDATA);
		}

		/// <summary>
		/// Takes the first token of the text at ahz[aia], up to 260 bytes, and returns the 16-bit
		/// value at working-storage offset 3478. When lf is zero, that value is returned with no
		/// parsing. Otherwise the token is compared with a repeated literal. A match goes to
		/// _MF_PERFORM_346_93. Any other token is moved to local offset 3584 and handled by
		/// _MF_PERFORM_346_118.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated program")]
		private bool _MF_PERFORM_346_334(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			if (0 == lf)
			{
				_MF_LCDATA._MF_RETTEMP = (int) Comp5.Load32bitU(_MF_WSBLOCK, 3478, 2);
			}
			else
			{
				_MF_PERFORM_346_117(ref _MF_LCDATA);
				// A leading byte 34 (a double quote) makes the quote the terminator. Any other
				// first byte makes space the terminator. The terminator is kept at local offset
				// 352.
				if (_MF_LCDATA.ahz[_MF_LCDATA.aia] == 34)
				{
					Buffer.BlockCopy(_MF_LCDATA.ahz, _MF_LCDATA.aia, _MF_LCDATA._MF_LCBLOCK, 352, 1);
				}
				else
				{
					_MF_LCDATA._MF_LCBLOCK[352] = 32;
				}
				// The 1-based scan position is kept as a 32-bit value at local offset 28 and runs
				// up to 260.
				Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 28);
				while (true)
				{
					if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) > 260)
					{
						break;
					}
					// The scan stops at a zero byte or at the terminator. A quote is not accepted
					// as the terminator at position 1, so the opening quote is skipped. For "a b"
					// in quotes the scan stops at position 5, the closing quote. For abc def
					// unquoted it stops at position 4, the space. With no terminator in 260 bytes,
					// the position ends at 261.
					if ((_MF_LCDATA.ahz[_MF_LCDATA.aia+(int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + -1] == 0 || _MF_LCDATA.ahz[_MF_LCDATA.aia+(int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + -1] == _MF_LCDATA._MF_LCBLOCK[352]) && (_MF_LCDATA._MF_LCBLOCK[352] == 32 || _MF_LCDATA._MF_LCBLOCK[352] == 0 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) > 1))
					{
						break;
					}
					Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 28);
				}
				// For a quoted token the position moves one past the closing quote, so the token
				// length (position minus 1) includes both quotes. That gives 5 for the quoted
				// example above, against 3 for abc.
				if (_MF_LCDATA._MF_LCBLOCK[352] == 34)
				{
					Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 28);
				}
				// The value at 3478 is preset to 255 before either branch runs, and whatever it
				// holds afterwards is what the method returns.
				Comp5.Store16bit((short) (255), _MF_WSBLOCK, 3478);
				// Compares the token, whose length is the position minus 1, with the single
				// literal byte at 444 repeated across that length.
				if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.ahz, _MF_LCDATA.aia, _MF_LITBLOCK, 444, (int) (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) - 1), 1) == 0)
				{
					_MF_PERFORM_346_93(ref _MF_LCDATA);
				}
				else
				{
					Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ahz, _MF_LCDATA.aia, _MF_LCDATA._MF_LCBLOCK, 3584, (int) (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4) - 1), 4096);
					_MF_PERFORM_346_118(ref _MF_LCDATA);
				}
				if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
				{
					{
						// Only the low 16 bits of the result reach bytes 14422–14423, high byte
						// first.
						var _MF_ARG11 = (uint) Comp5.Load32bitU(_MF_WSBLOCK, 3478, 2);
						_MF_LCDATA._MF_LCBLOCK[14423] = (byte) _MF_ARG11;
						_MF_LCDATA._MF_LCBLOCK[14422] = (byte) (_MF_ARG11 >> 8);
					}
					_MF_PERFORM_346_21(ref _MF_LCDATA);
				}
				_MF_LCDATA._MF_RETTEMP = (int) Comp5.Load32bitU(_MF_WSBLOCK, 3478, 2);
			}
			return true;
		}

		/// <summary>
		/// Calls FHR_STOP with no arguments, then passes the 12-byte literal moved into local
		/// offset 3584 to CBL_CANCEL. It then clears the 8 bytes at working-storage offset 1956.
		/// Both calls write their result into the status bytes, so the returned status is the
		/// CBL_CANCEL result; the FHR_STOP result is overwritten.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private bool _MF_PERFORM_346_335(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			int result = (int) Control.Call(_MF_NESTED_1, 0u, "FHR_STOP", new object[0], this);
			{
				uint value = (uint) result;
				// The int result is stored high byte first across 15464–15467, so the decode reads
				// it back unchanged. For example, 258 is stored as 00 00 01 02 and -2 as FF FF FF
				// FE.
				_MF_WSBLOCK[15467] = (byte) value;
				_MF_WSBLOCK[15466] = (byte) (value >>= 8);
				_MF_WSBLOCK[15465] = (byte) (value >>= 8);
				_MF_WSBLOCK[15464] = (byte) (value >> 8);
			}
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 445, _MF_LCDATA._MF_LCBLOCK, 3584, 12, 16);
			// The Reference spans 4096 bytes from local offset 3584, and only the first 16 of them
			// are set from the literal just before.
			int cancelResult = (int) CancelAPI.CBL_CANCEL((uint) 4, new Reference(_MF_LCDATA._MF_LCBLOCK, 3584, 4096, -1744830464));
			{
				uint value = (uint) cancelResult;
				_MF_WSBLOCK[15467] = (byte) value;
				_MF_WSBLOCK[15466] = (byte) (value >>= 8);
				_MF_WSBLOCK[15465] = (byte) (value >>= 8);
				_MF_WSBLOCK[15464] = (byte) (value >> 8);
			}
			Comp5.Store64bit(0, _MF_WSBLOCK, (1944 + 12));
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_115(ref _MF_LCDATA);
			}
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// When offset 44 holds 0 or 1, sets code 8 at local offset 14288 and 1 at 14292, then
		/// calls _MF_PERFORM_346_298. Otherwise it does nothing.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_116(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				Comp5.Store32bit(8, _MF_LCDATA._MF_LCBLOCK, 14288);
				Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
				_MF_PERFORM_346_298(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Copies aiq into ll. When lf is non-zero, it also sets alu to 1 and runs
		/// _MF_PERFORM_346_1. It returns the status bytes as they stand after those calls.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private bool _MF_PERFORM_346_337(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			ll = _MF_LCDATA.aiq;
			if (0 != lf)
			{
				_MF_LCDATA.alu = 1;
				_MF_PERFORM_346_1(ref _MF_LCDATA);
			}
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_115(ref _MF_LCDATA);
			}
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// Puts the two fixed literal bytes at 324 into local offsets 14422–14423, instead of a
		/// value taken from the status, and calls _MF_PERFORM_346_21.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_115(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14422, _MF_LITBLOCK, 324, 2);
			_MF_PERFORM_346_21(ref _MF_LCDATA);
		}

		/// <summary>
		/// Acts only when ma is 2 and sets ma to 1 at the end, so a repeat call does nothing until
		/// ma is 2 again. If the 64-bit reference at working-storage offset 672 is non-zero, the
		/// 10476 bytes it resolves to are zeroed. The reference, zero or not, is then stored at
		/// local offset 14050, between _MF_PERFORM_346_184 and _MF_PERFORM_346_107.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_114(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (2 == ma)
			{
				if (Comp5.Load64bitU(_MF_WSBLOCK, 672, 8) != 0)
				{
					Reference _MF_REFTO2 = Reference.GetReference((long) Comp5.Load64bitU(_MF_WSBLOCK, 672, 8), (int) 0, this);
					_MF_LCDATA.akk = _MF_REFTO2.Bytes;
					_MF_LCDATA.akl = _MF_REFTO2.Index;
					Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl, (byte) (0), 10476);
				}
				Buffer.BlockCopy(_MF_LITBLOCK, 457, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
				_MF_PERFORM_346_184(ref _MF_LCDATA);
				Comp5.Store64bit((long) Comp5.Load64bitU(_MF_WSBLOCK, 672, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
				_MF_PERFORM_346_107(ref _MF_LCDATA);
				ma = 1;
			}
		}

		/// <summary>
		/// Clears ll and runs _MF_PERFORM_346_114 when ml is non-zero. Then, when lf is non-zero,
		/// it sets alu to 1 and runs _MF_PERFORM_346_1, so the step guarded by ma comes first.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private bool _MF_PERFORM_346_338(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			ll = (uint) 0;
			if (0 != ml)
			{
				_MF_PERFORM_346_114(ref _MF_LCDATA);
			}
			if (0 != lf)
			{
				_MF_LCDATA.alu = 1;
				_MF_PERFORM_346_1(ref _MF_LCDATA);
			}
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_115(ref _MF_LCDATA);
			}
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// Sets code 9 at local offset 14288 and calls _MF_PERFORM_346_298 with whatever the caller
		/// left at 14422–14423. Unlike _MF_PERFORM_346_19 and _MF_PERFORM_346_116, it leaves the
		/// value at 14292 unchanged.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store32bit(9, _MF_LCDATA._MF_LCBLOCK, 14288);
			_MF_PERFORM_346_298(ref _MF_LCDATA);
		}

		/// <summary>
		/// Copies two 4-byte fields, from ajo/ajp and ajm/ajn, into local offsets 12976 and 12968,
		/// and copies several scalar fields. The byte at 12348 is set to 0. It then becomes 1 if
		/// the field at 12976 differs from the 2-byte literal at 469; if they match,
		/// _MF_PERFORM_346_173 runs instead.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated program")]
		private void _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Buffer.BlockCopy(_MF_LCDATA.ajo, _MF_LCDATA.ajp, _MF_LCDATA._MF_LCBLOCK, 12976, 4);
			Buffer.BlockCopy(_MF_LCDATA.ajm, _MF_LCDATA.ajn, _MF_LCDATA._MF_LCBLOCK, 12968, 4);
			_MF_LCDATA.amb = _MF_LCDATA.ajl;
			_MF_LCDATA.alz = _MF_LCDATA.ajj;
			_MF_LCDATA.ama = _MF_LCDATA.ajk;
			{
				// ama is also stored as a 32-bit value at local offset 14148.
				uint _MF_ARG11 = (uint) _MF_LCDATA.ama;
				Comp5.Store32bit((int) _MF_ARG11, _MF_LCDATA._MF_LCBLOCK, 14148);
			}
			_MF_LCDATA.alm = (uint) _MF_LCDATA.amb;
			_MF_LCDATA._MF_LCBLOCK[12348] = 0;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12976, _MF_LITBLOCK, 469, 4, 2) != 0)
			{
				_MF_LCDATA._MF_LCBLOCK[12348] = 1;
			}
			else
			{
				_MF_PERFORM_346_173(ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Sets code 11 at local offset 14288 and 1 at 14292 before calling _MF_PERFORM_346_298.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		private void _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			Comp5.Store32bit(11, _MF_LCDATA._MF_LCBLOCK, 14288);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
			_MF_PERFORM_346_298(ref _MF_LCDATA);
		}

		/// <summary>
		/// Runs _MF_PERFORM_346_20 between two steps that each run only when offset 44 is 0 or 1:
		/// _MF_PERFORM_346_19 before and _MF_PERFORM_346_21 after. The byte at local offset 12348
		/// is the return value and is also placed in 14422–14423. Its high byte there is always 0,
		/// so a 1 is stored as 00 01.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated program")]
		private bool _MF_PERFORM_346_340(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_19(ref _MF_LCDATA);
			}
			_MF_PERFORM_346_20(ref _MF_LCDATA);
			{
				uint _MF_ARG11 = (uint) _MF_LCDATA._MF_LCBLOCK[12348];
				_MF_LCDATA._MF_LCBLOCK[14423] = (byte) _MF_ARG11;
				_MF_LCDATA._MF_LCBLOCK[14422] = (byte) (_MF_ARG11 >> 8);
			}
			if (1u >= Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				_MF_PERFORM_346_21(ref _MF_LCDATA);
			}
			_MF_LCDATA._MF_RETTEMP = _MF_LCDATA._MF_LCBLOCK[12348];
			return true;
		}

		/// <summary>
		/// On a call where lf is zero, sets lf to 1 and runs _MF_PERFORM_346_3, so that setup runs
		/// once. After _MF_PERFORM_346_6 and _MF_PERFORM_346_7, it calls FS_AR_RENAME with the
		/// 260-byte fields at local offsets 968 and 1748, nq set to 255 and byte 729 set to 21. The
		/// result goes into the status and, as a 32-bit value, into ain/aio.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated program")]
		private bool _MF_PERFORM_346_341(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			if (0 == lf)
			{
				lf = 1;
				_MF_PERFORM_346_3(ref _MF_LCDATA);
			}
			_MF_PERFORM_346_6(ref _MF_LCDATA);
			_MF_PERFORM_346_7(ref _MF_LCDATA);
			nq = (byte) (255);
			_MF_WSBLOCK[729] = 21;
			object[] _MF_ARG1 = new object[4] {new Reference(_MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1748, 260, -1744830464), nq, _MF_WSBLOCK[729]};
			int result = (int) Control.Call(_MF_NESTED_1, (uint) 0, "FS_AR_RENAME", _MF_ARG1, this);
			{
				uint value = (uint) result;
				_MF_WSBLOCK[15467] = (byte) value;
				_MF_WSBLOCK[15466] = (byte) (value >>= 8);
				_MF_WSBLOCK[15465] = (byte) (value >>= 8);
				_MF_WSBLOCK[15464] = (byte) (value >> 8);
			}
			// nq and byte 729 are read back from positions 2 and 3 of the argument array, matching
			// the order they were passed in.
			nq = (byte) _MF_ARG1[2];
			_MF_WSBLOCK[729] = (byte) _MF_ARG1[3];
			Comp5.Store32bit(((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467], _MF_LCDATA.ain, _MF_LCDATA.aio);
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// Makes the same rename call after a different setup. It copies the 260-byte field at 968
		/// to 448, sets ala from alb and copies 93 working-storage bytes from 968 to 680. It then
		/// runs _MF_PERFORM_346_8 through _MF_PERFORM_346_15 in order. Unlike _MF_PERFORM_346_341,
		/// it does not reset nq to 255 or byte 729 to 21.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated program")]
		private bool _MF_PERFORM_346_342(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			if (0 == lf)
			{
				lf = 1;
				_MF_PERFORM_346_3(ref _MF_LCDATA);
			}
			_MF_PERFORM_346_6(ref _MF_LCDATA);
			_MF_PERFORM_346_7(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 448, 260);
			_MF_LCDATA.ala = _MF_LCDATA.alb;
			Buffer.BlockCopy(_MF_WSBLOCK, 968, _MF_WSBLOCK, 680, 93);
			// The 93-byte copy fills offsets 680–772, so 729 then takes the copied byte at 770,
			// which came from 1058.
			_MF_WSBLOCK[729] = _MF_WSBLOCK[770];
			_MF_PERFORM_346_8(ref _MF_LCDATA);
			_MF_PERFORM_346_9(ref _MF_LCDATA);
			_MF_PERFORM_346_10(ref _MF_LCDATA);
			_MF_PERFORM_346_11(ref _MF_LCDATA);
			_MF_PERFORM_346_12(ref _MF_LCDATA);
			_MF_PERFORM_346_13(ref _MF_LCDATA);
			_MF_PERFORM_346_14(ref _MF_LCDATA);
			_MF_PERFORM_346_15(ref _MF_LCDATA);
			object[] _MF_ARG1 = new object[4] {new Reference(_MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1748, 260, -1744830464), nq, _MF_WSBLOCK[729]};
			int result = (int) Control.Call(_MF_NESTED_1, (uint) 0, "FS_AR_RENAME", _MF_ARG1, this);
			{
				uint value = (uint) result;
				_MF_WSBLOCK[15467] = (byte) value;
				_MF_WSBLOCK[15466] = (byte) (value >>= 8);
				_MF_WSBLOCK[15465] = (byte) (value >>= 8);
				_MF_WSBLOCK[15464] = (byte) (value >> 8);
			}
			nq = (byte) _MF_ARG1[2];
			_MF_WSBLOCK[729] = (byte) _MF_ARG1[3];
			Comp5.Store32bit(((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467], _MF_LCDATA.ain, _MF_LCDATA.aio);
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}

		/// <summary>
		/// Calls FS_AR_DELETE with the 260-byte field at local offset 968, nq set to 255, byte 729
		/// set to 21, and a one-byte buffer filled from the literal at 471. Only _MF_PERFORM_346_6
		/// runs first, not _MF_PERFORM_346_7. The result goes to the status and to ain/aio, as in
		/// the rename bodies.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId="_MF_LCDATA", Justification="Mainframe compatibility")]
		[SpecialName]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated program")]
		private bool _MF_PERFORM_346_343(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (Comp5.Load32bitU(_MF_WSBLOCK, 8, 4) == 0u)
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			if (0 == lf)
			{
				lf = 1;
				_MF_PERFORM_346_3(ref _MF_LCDATA);
			}
			_MF_PERFORM_346_6(ref _MF_LCDATA);
			nq = (byte) (255);
			_MF_WSBLOCK[729] = 21;
			byte[] _MF_ARG4 = new byte[1];
			Alphanumeric.CopyBlock(_MF_ARG4, 0, _MF_LITBLOCK, 471, 1);
			object[] _MF_ARG1 = new object[4] {new Reference(_MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464), nq, _MF_WSBLOCK[729], new Reference(_MF_ARG4, 0, 1, -1744830464)};
			int result = (int) Control.Call(_MF_NESTED_1, (uint) 0, "FS_AR_DELETE", _MF_ARG1, this);
			{
				uint value = (uint) result;
				_MF_WSBLOCK[15467] = (byte) value;
				_MF_WSBLOCK[15466] = (byte) (value >>= 8);
				_MF_WSBLOCK[15465] = (byte) (value >>= 8);
				_MF_WSBLOCK[15464] = (byte) (value >> 8);
			}
			// nq and byte 729 sit at positions 1 and 2 here, because this call takes one name
			// reference instead of two.
			nq = (byte) _MF_ARG1[1];
			_MF_WSBLOCK[729] = (byte) _MF_ARG1[2];
			Comp5.Store32bit(((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467], _MF_LCDATA.ain, _MF_LCDATA.aio);
			_MF_LCDATA._MF_RETTEMP = ((((((sbyte) _MF_WSBLOCK[15464] << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
			return true;
		}
	}
}
