/*
 * Reads delimited text, from a file or from an in-memory byte area, into the shared byte array
 * _MF_WSBLOCK, and splits it into items separated by a delimiter byte. Every method uses fixed
 * offsets in that array as its fields: a 4096-byte window at asu/asv, a read offset at 1936..1943,
 * a window base at 2132, a window length at 2136..2139, a total length at 2116..2119, and an item
 * buffer at 872 whose length is kept at 2094. _MF_PERFORM_346_65 drives the sequence: it sets up
 * state, finds the total length, fills the first window with _MF_PERFORM_346_71, then calls
 * _MF_PERFORM_346_32 for each item, refilling the window as it runs out. The byte at 3210 carries
 * the read status (1 or 2). _MF_PERFORM_346_20 points the window at a block it allocates, and
 * _MF_PERFORM_346_26 frees that block.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;


namespace QuabeVex.COBOL.FileHandler
{
	public partial class mfini: QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Collects the next item into the buffer at 872, one byte at a time from the window. It
		/// stops at the delimiter byte held at 2126 (as judged after _MF_PERFORM_346_38 runs), at a
		/// byte 26, or at the end of the data. A byte 10 ends a line, and a byte 13 just before it
		/// is dropped. Start and end positions are kept big-endian at 2140 and 2144 as base + pos -
		/// 1; for base 8192 and pos 5 that is 8196.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			// Nothing is read once EOF_00004296() reports true.
			if (EOF_00004296())
			{
				return;
			}
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSLOCAL, 2094, _MF_LITBLOCK, 2, 2);
			uint
			src;
			// The item's start position is the window base plus the 1-based window position minus
			// 1, stored big-endian one byte at a time and also copied to 1968.
			src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2132, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1;
			_MF_WSLOCAL[2143] = (byte)src;
			src >>= 8;
			_MF_WSLOCAL[2142] = (byte)src;
			src >>= 8;
			_MF_WSLOCAL[2141] = (byte)src;
			src >>= 8;
			_MF_WSLOCAL[2140] = (byte)src;
			System.Buffer.BlockCopy(_MF_WSLOCAL, 2140, _MF_WSLOCAL, 1968, 4);
			for (;;) {
				bool
				inBlock;
				// The position is 1-based, so a position equal to the window length still points
				// at the last loaded byte.
				inBlock = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) <= (uint)((((((_MF_WSLOCAL[2136] << 8) + _MF_WSLOCAL[2137]) << 8) + _MF_WSLOCAL[2138]) << 8) + _MF_WSLOCAL[2139]);
				byte
				current;
				current = _MF_LCDATA.asu[_MF_LCDATA.asv + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1];
				if (inBlock && current != 10 && current != 26)
				{
					_MF_WSLOCAL[872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2)] = current;
					QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) + 1), _MF_WSLOCAL, 2154);
					QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) + 1), _MF_WSLOCAL, 2094);
					continue;
				}
				// A byte 26 ends the data: the total length at 2116 and the end position are both
				// set to this byte's position, and 3210 becomes 2.
				if (current == 26)
				{
					src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2132, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1;
					_MF_WSLOCAL[2119] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2118] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2117] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2116] = (byte)src;
					_MF_WSLOCAL[3210] = 2;
					src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2132, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1;
					_MF_WSLOCAL[2147] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2146] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2145] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2144] = (byte)src;
					break;
				}
				// When the window is used up, the next one is loaded and reading restarts at
				// position 1. If EOF_00004296() is then true, the pending text is closed off as
				// the final item.
				if (!inBlock)
				{
					_MF_PERFORM_346_71(ref _MF_LCDATA);
					if (!EOF_00004296())
					{
						QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, _MF_WSLOCAL, 2154);
						continue;
					}
					src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2132, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1;
					_MF_WSLOCAL[2147] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2146] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2145] = (byte)src;
					src >>= 8;
					_MF_WSLOCAL[2144] = (byte)src;
					if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) != 0)
					{
						if (_MF_WSLOCAL[872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) - 1] == 13)
						{
							QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) - 1), _MF_WSLOCAL, 2094);
						}
						// The delimiter is written just after the text, then _MF_PERFORM_346_38
						// runs. If the byte at 872 + [2152] - 1 is not the delimiter, 3210 becomes
						// 1.
						System.Buffer.BlockCopy(_MF_WSLOCAL, 2126, _MF_WSLOCAL, 872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2), 1);
						_MF_PERFORM_346_38(ref _MF_LCDATA);
						if (_MF_WSLOCAL[872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2152, 2) - 1] != _MF_WSLOCAL[2126])
						{
							_MF_WSLOCAL[3210] = 1;
						}
					}
					break;
				}
				// Reached only on a byte 10 inside the window: a preceding 13 is stripped, the
				// position steps past the 10, and the end position is recorded.
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) != 0)
				{
					if (_MF_WSLOCAL[872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) - 1] == 13)
					{
						QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) - 1), _MF_WSLOCAL, 2094);
					}
				}
				QuabeVex.COBOL.Program.Comp5.Store16bit((short)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) + 1), _MF_WSLOCAL, 2154);
				src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2132, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1;
				_MF_WSLOCAL[2147] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2146] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2145] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2144] = (byte)src;
				// The delimiter is appended after the line. If the byte at 872 + [2152] - 1
				// differs from it, the item is returned. Otherwise, and also for an empty line,
				// the count is reset from the literal at 2 and a new start position is recorded,
				// so the next line is read into 872 afresh.
				System.Buffer.BlockCopy(_MF_WSLOCAL, 2126, _MF_WSLOCAL, 872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2), 1);
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2094, 2) != 0)
				{
					_MF_PERFORM_346_38(ref _MF_LCDATA);
					if (_MF_WSLOCAL[872 + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2152, 2) - 1] != _MF_WSLOCAL[2126])
					{
						break;
					}
				}
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSLOCAL, 2094, _MF_LITBLOCK, 2, 2);
				src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2132, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2154, 2) - 1;
				_MF_WSLOCAL[2143] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2142] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2141] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2140] = (byte)src;
			}
		}

		/// <summary>
		/// Reads window-length bytes (big-endian at 2136) into the 4096-byte window at asu/asv. It
		/// reads from the file whose handle is at 2104, starting at the 8-byte offset at 1936, with
		/// the flags byte at 3202. The call's result is not checked.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_76(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE((new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 2104, 4, -1744830464)), (new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 1936, 8, -1744830464)), (new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 2136, 4, 168345603)), ref _MF_WSLOCAL[(3202)], (new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.asu, _MF_LCDATA.asv, 4096, -1744830464)));
		}

		/// <summary>
		/// Loads the next window, first setting the base at 2132 to the low four bytes of the
		/// offset. When the total (2116) equals the offset, 3210 becomes 2 and nothing is read.
		/// Otherwise 3210 becomes 1, the length becomes total minus offset (replaced by the literal
		/// at 93 when above 4096), and the offset advances by that length. Example: total 10000 and
		/// offset 8192 give length 1808 and new offset 10000, so the next call sets 3210 to 2.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_71(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Program.Comp5.Store32bit(((((((_MF_WSLOCAL[1940]) << 8) + (_MF_WSLOCAL[1941])) << 8) + (_MF_WSLOCAL[1942])) << 8) + ((_MF_WSLOCAL[1943])), _MF_WSLOCAL, 2132);
			if ((((((_MF_WSLOCAL[2116] << 8) + _MF_WSLOCAL[2117]) << 8) + _MF_WSLOCAL[2118]) << 8) + _MF_WSLOCAL[2119] == (((((_MF_WSLOCAL[1940] << 8) + _MF_WSLOCAL[1941]) << 8) + _MF_WSLOCAL[1942]) << 8) + _MF_WSLOCAL[1943])
			{
				_MF_WSLOCAL[3210] = 2;
			}
			else
			{
				_MF_WSLOCAL[3210] = 1;
				System.Buffer.BlockCopy(_MF_WSLOCAL, 2116, _MF_WSLOCAL, 2136, 4);
				int
				src;
				src = (((((_MF_WSLOCAL[2136] << 8) + _MF_WSLOCAL[2137]) << 8) + _MF_WSLOCAL[2138]) << 8) + _MF_WSLOCAL[2139] - ((((((_MF_WSLOCAL[1940] << 8) + _MF_WSLOCAL[1941]) << 8) + _MF_WSLOCAL[1942]) << 8) + _MF_WSLOCAL[1943]);
				_MF_WSLOCAL[2139] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2138] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2137] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2136] = (byte)src;
				if (4096u < (uint)((((((_MF_WSLOCAL[2136] << 8) + _MF_WSLOCAL[2137]) << 8) + _MF_WSLOCAL[2138]) << 8) + _MF_WSLOCAL[2139]))
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSLOCAL, 2136, _MF_LITBLOCK, 93, 4);
				}
				// With cz zero, the bytes come from the file through _MF_PERFORM_346_76. Otherwise
				// they are copied from asy, starting at asz plus the offset.
				if (cz == 0)
				{
					_MF_PERFORM_346_76(ref _MF_LCDATA);
				}
				else
				{
					System.Buffer.BlockCopy(_MF_LCDATA.asy, _MF_LCDATA.asz + ((((((_MF_WSLOCAL[1940] << 8) + _MF_WSLOCAL[1941]) << 8) + _MF_WSLOCAL[1942]) << 8) + _MF_WSLOCAL[1943]), _MF_LCDATA.asu, _MF_LCDATA.asv, (((((_MF_WSLOCAL[2136] << 8) + _MF_WSLOCAL[2137]) << 8) + _MF_WSLOCAL[2138]) << 8) + _MF_WSLOCAL[2139]);
				}
				src = (((((_MF_WSLOCAL[1940] << 8) + _MF_WSLOCAL[1941]) << 8) + _MF_WSLOCAL[1942]) << 8) + _MF_WSLOCAL[1943] + ((((((_MF_WSLOCAL[2136] << 8) + _MF_WSLOCAL[2137]) << 8) + _MF_WSLOCAL[2138]) << 8) + _MF_WSLOCAL[2139]);
				_MF_WSLOCAL[1943] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[1942] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[1941] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[1940] = (byte)src;
			}
		}

		/// <summary>
		/// Calls CBL_READ_FILE on the handle at 2104 with no buffer and the flags at 3201. It then
		/// copies the low four bytes of the offset field at 1936 into the total length at 2116, so
		/// the total is whatever the call leaves there.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_70(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_READ_FILE((new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 2104, 4, -1744830464)), (new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 1936, 8, -1744830464)), (new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 2116, 4, 168345603)), ref _MF_WSLOCAL[(3201)], QuabeVex.COBOL.Program.Reference.getNull());
			System.Buffer.BlockCopy(_MF_WSLOCAL, 1940, _MF_WSLOCAL, 2116, 4);
		}

		/// <summary>
		/// Passes the 2-byte value at 2078 by reference to CBL_OPEN_VFILE, together with the field
		/// at 2080, and stores the value the call leaves back at 2078.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_68(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			ushort
			tempU16;
			tempU16 = (ushort)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2078, 2);
			QuabeVex.COBOL.Runtime.HeapAPI.CBL_OPEN_VFILE(ref tempU16, (new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 2080, 2, 184795137)));
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)tempU16, _MF_WSLOCAL, 2078);
		}

		/// <summary>
		/// Reads the whole input. It opens two virtual files and saves their 2078 results at 2120
		/// and 2122. It takes the total length from the file, or from the 2-byte value at 3244 when
		/// cz is nonzero, loads the first window, and reads items until EOF_00004296() reports
		/// true. The first item is checked against a 14-byte literal and the next against an
		/// 18-byte literal; a match is handed to _MF_PERFORM_346_72 or _MF_PERFORM_346_73
		/// respectively.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_65(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			_MF_PERFORM_346_68(ref _MF_LCDATA);
			System.Buffer.BlockCopy(_MF_WSLOCAL, 2078, _MF_WSLOCAL, 2120, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSLOCAL, (1232+876), _MF_LITBLOCK, 81, 4);
			_MF_WSLOCAL[2159] = 1;
			_MF_PERFORM_346_68(ref _MF_LCDATA);
			System.Buffer.BlockCopy(_MF_WSLOCAL, 2078, _MF_WSLOCAL, 2122, 2);
			QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSLOCAL, 2112);
			_MF_WSLOCAL[2160] = 1;
			if (cz == 0)
			{
				_MF_PERFORM_346_70(ref _MF_LCDATA);
			}
			else
			{
				uint
				src;
				src = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 3244, 2);
				_MF_WSLOCAL[2119] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2118] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2117] = (byte)src;
				src >>= 8;
				_MF_WSLOCAL[2116] = (byte)src;
			}
			// Reading starts at the offset given by the literal at 81, at window position 1.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSLOCAL, 1940, _MF_LITBLOCK, 81, 4);
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, _MF_WSLOCAL, 2154);
			_MF_WSLOCAL[3210] = 1;
			_MF_PERFORM_346_71(ref _MF_LCDATA);
			System.Buffer.BlockCopy(_MF_LITBLOCK, 131, _MF_WSLOCAL, 2124, 2);
			// The item delimiter starts as byte 59. It is saved at 3200 after the header items and
			// put back at 2126 after each _MF_PERFORM_346_74/_MF_PERFORM_346_75 pair.
			_MF_WSLOCAL[2126] = 59;
			_MF_PERFORM_346_32(ref _MF_LCDATA);
			if (!EOF_00004296())
			{
				if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL, 872, _MF_LITBLOCK, 133, 14, 14) == 0)
				{
					_MF_PERFORM_346_72(ref _MF_LCDATA);
					_MF_PERFORM_346_32(ref _MF_LCDATA);
				}
				if (!EOF_00004296() && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSLOCAL, 872, _MF_LITBLOCK, 113, 18, 18) == 0)
				{
					_MF_PERFORM_346_73(ref _MF_LCDATA);
					_MF_PERFORM_346_32(ref _MF_LCDATA);
				}
			}
			_MF_WSLOCAL[3200] = _MF_WSLOCAL[2126];
			for (;;) {
				if (EOF_00004296()) break;
				int
				position;
				position = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2152, 2);
				// An item whose byte at 872 + [2152] - 1 matches the first byte at 2124 is
				// processed by _MF_PERFORM_346_74 and then _MF_PERFORM_346_75. If a byte 92
				// directly precedes that byte, the item is skipped and the next one read instead.
				// The position != 1 test keeps this look-back inside the buffer.
				if (_MF_WSLOCAL[872 + position - 1] == _MF_WSLOCAL[2124])
				{
					if (position != 1 && _MF_WSLOCAL[872 + position - 1 - 1] == 92)
					{
						_MF_PERFORM_346_32(ref _MF_LCDATA);
					}
					else
					{
						_MF_PERFORM_346_74(ref _MF_LCDATA);
						_MF_PERFORM_346_75(ref _MF_LCDATA);
						_MF_WSLOCAL[2126] = _MF_WSLOCAL[3200];
					}
				}
				else
				{
					_MF_PERFORM_346_32(ref _MF_LCDATA);
				}
			}
		}

		/// <summary>
		/// Allocates the byte count held at 1972, storing the pointer at 1920 and the status at
		/// 2072. A nonzero status sets 3246 to 2, moves a message from asm/asn into the 35 bytes at
		/// 3216, and returns true. Success returns false.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_52(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM((new QuabeVex.COBOL.Program.Reference(_MF_WSLOCAL, 1920, 8, -1627389952)), QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 1972, 4), (uint)0), _MF_WSLOCAL, 2072);
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2072, 4) != 0)
			{
				QuabeVex.COBOL.Program.Comp5.Store16bit((short)2, _MF_WSLOCAL, 3246);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_WSLOCAL, 3216, _MF_LCDATA.asm, _MF_LCDATA.asn, 35, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.asm, _MF_LCDATA.asn, 2));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Frees the block whose 8-byte pointer _MF_PERFORM_346_52 stored at 1920.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((System.IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSLOCAL, 1920, 8));
		}

		/// <summary>
		/// Sizes the block as 288 times the byte at 3248, plus 6180; for example, 3 gives 7044. It
		/// allocates the block through _MF_PERFORM_346_52 and, on success, points asu/asv at it and
		/// copies the pointer to 3220. Returns true when allocation failed.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Program.Comp5.Store32bit(288, _MF_WSLOCAL, 1972);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 1972, 4) * _MF_WSLOCAL[3248], _MF_WSLOCAL, 1972);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 1972, 4) + 6180, _MF_WSLOCAL, 1972);
			if (!(_MF_PERFORM_346_52(ref _MF_LCDATA)))
			{
				QuabeVex.COBOL.Program.Reference _MF_ptr = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSLOCAL, 1920, 8), (int)0, this);
				_MF_LCDATA.asu = _MF_ptr.Bytes;
				_MF_LCDATA.asv = _MF_ptr.Index;
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSLOCAL, 1920, 8), _MF_WSLOCAL, 3220);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Closes the virtual file whose handle value is held at 2078.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_69(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSLOCAL;
			_MF_WSLOCAL = _MF_WSBLOCK;
			QuabeVex.COBOL.Runtime.HeapAPI.CBL_CLOSE_VFILE((ushort)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSLOCAL, 2078, 2));
		}
	}
}
