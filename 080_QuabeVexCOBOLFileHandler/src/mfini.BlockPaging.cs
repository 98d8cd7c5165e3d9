/*
 * Turns text lines in the line buffer at 872 into fixed-format records and stores them in a
 * virtual file through a 1024-byte page buffer at offset 5120 of the local data. A 1-based cursor
 * at 2152 walks each line. 346_79 builds a record at 2168 from the text before '=': a 22-byte
 * header, then that text twice. 346_77 links records by writing each one only after the next
 * record's offset is known. 346_50 copies a record into the cached page, flushing and re-reading
 * the page when the record falls outside the window held in 2032 and 2036.
 */
namespace QuabeVex.COBOL.FileHandler {
	using System;
    using System.Runtime.CompilerServices;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime;
	using QuabeVex.COBOL.Info;
	
	public partial class mfini : IObjectControl {
		/// <summary>
		/// Reads 1024 bytes at file offset 1984 from the virtual file whose handle is at 2122, then
		/// records the window as 2032 = 1984 and 2036 = 1984 + 1024. A read at 3000 covers [3000,
		/// 4024), so windows begin at the record offset, not at a multiple of 1024.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_83(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,83,0,0} */
			{
				byte[] __expr_0 = _MF_WSBLOCK;
				HeapAPI.CBL_READ_VFILE(
				     (ushort)Comp5.Load32bitU(__expr_0,2122,2),
				     Comp5.Load32bitU(__expr_0,1984,4),
				     1024u,
				     new Reference(_MF_LCDATA.asu,_MF_LCDATA.asv + 5120,1024,-1744830464)
				     );
			}
			Buffer.BlockCopy( _MF_WSBLOCK, 1984, _MF_WSBLOCK, 2032, 4 );
			Buffer.BlockCopy( _MF_WSBLOCK, 1984, _MF_WSBLOCK, 2036, 4 );
			Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,2036,4) + (int)1024, _MF_WSBLOCK,2036 );
			_MF_WSBLOCK[2160] = (byte)1;
		}
	
		/// <summary>
		/// Writes the whole page buffer back at the window start 2032. 346_50 calls it when df() is
		/// true, before 346_83 replaces the buffer. Both routines set 2160 to 1, while 346_50 sets
		/// it to 2 after changing the buffer.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_82(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,82,0,0} */
			{
				byte[] __expr_0 = _MF_WSBLOCK;
				HeapAPI.CBL_WRITE_VFILE(
				     (ushort)Comp5.Load32bitU(__expr_0,2122,2),
				     Comp5.Load32bitU(__expr_0,2032,4),
				     1024u,
				     new Reference(_MF_LCDATA.asu,_MF_LCDATA.asv + 5120,1024,-1744830464)
				     );
			}
			_MF_WSBLOCK[2160] = (byte)1;
		}
	
		/// <summary>
		/// Stores the record built at 2168, which is 1988 bytes long, at file offset 1984 by way of
		/// the cached page.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_50(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,50,0,0} */
			Buffer.BlockCopy( _MF_WSBLOCK, 1984, _MF_WSBLOCK, 2020, 4 );
			// 2020 is the record's exclusive end offset, 1984 + 1988.
			Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,2020,4) + (int)Comp5.Load32bitU(_MF_WSBLOCK,1988,4), _MF_WSBLOCK,2020 );
			// The page is replaced when the record starts before the window or ends past 2036; a
			// record ending exactly at 2036 still fits. With window [1024, 2048), a 32-byte record
			// at 2040 ends at 2072, so the page is reloaded from 2040.
			if (((Comp5.Load32bitU(_MF_WSBLOCK,1984,4) < Comp5.Load32bitU(_MF_WSBLOCK,2032,4)) ||
			    (Comp5.Load32bitU(_MF_WSBLOCK,2020,4) > Comp5.Load32bitU(_MF_WSBLOCK,2036,4)))) { /* {346,52,0,0} */
				if (df()) { /* {346,53,0,0} */
					_MF_PERFORM_346_82(ref _MF_LCDATA);
				}
				_MF_PERFORM_346_83(ref _MF_LCDATA);
			}
			Buffer.BlockCopy( _MF_WSBLOCK, 1984, _MF_WSBLOCK, 2020, 4 );
			// 2020 is reused as the record's offset inside the page; a record at 2000 in window
			// [1024, 2048) lands at 976.
			Comp5.Store32bit( ((int)Comp5.Load32bitU(_MF_WSBLOCK,2020,4) - (int)Comp5.Load32bitU(_MF_WSBLOCK,2032,4)), _MF_WSBLOCK,2020 );
			Buffer.BlockCopy( _MF_WSBLOCK, 2168, _MF_LCDATA.asu, _MF_LCDATA.asv + 5120 + ((int)Comp5.Load32bitU(_MF_WSBLOCK,2020,4) + 1 - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK,1988,4) );
			_MF_WSBLOCK[2160] = (byte)2;
		}
	
		/// <summary>
		/// Scans from the first non-space byte to '=' or to the 2126 byte; only '=' produces a
		/// record, and otherwise 1984, 1988 and 2112 are left unchanged.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_79(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,79,0,0} */
			_MF_PERFORM_346_38(ref _MF_LCDATA);
			Buffer.BlockCopy( _MF_WSBLOCK, 2152, _MF_WSBLOCK, 2086, 2 );
			while (true) {
				if (((bool)(((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) - 1] == _MF_WSBLOCK[2126])) || ((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) - 1] == 61))))) { /* {346,80,2,0} */
					break;
				} else {
					Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) + (int)1) , _MF_WSBLOCK,2086);
				}
			}
			// Turns the index into the key length, from the key start in 2152 to just before the '='.
			if (((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) - 1] == 61)))) { /* {346,91,0,0} */
				Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) - (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2)) , _MF_WSBLOCK,2086);
				// The header holds the big-endian values from 2140–2143 and 2144–2147 stored as
				// native 32-bit words, then the 4 literal bytes at 2180. 2176 is filled by 346_77,
				// and 2188 receives the length.
				Comp5.Store32bit( (((((_MF_WSBLOCK[2140] << 8) + _MF_WSBLOCK[2141]) << 8) + _MF_WSBLOCK[2142]) << 8) + _MF_WSBLOCK[2143], _MF_WSBLOCK,2168 );
				Comp5.Store32bit( (((((_MF_WSBLOCK[2144] << 8) + _MF_WSBLOCK[2145]) << 8) + _MF_WSBLOCK[2146]) << 8) + _MF_WSBLOCK[2147], _MF_WSBLOCK,2172 );
				Alphanumeric.CopyBlock( _MF_WSBLOCK,2180, _MF_LITBLOCK,81, 4 );
				// The text is stored twice back to back from 2190, and only the first copy is
				// upper-cased below, so the second keeps its original case.
				Buffer.BlockCopy( _MF_WSBLOCK, 872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1, _MF_WSBLOCK, 2190, (int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) );
				Buffer.BlockCopy( _MF_WSBLOCK, 872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1, _MF_WSBLOCK, 2190 + ((int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) + 1 - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2) );
				Buffer.BlockCopy( _MF_WSBLOCK, 2086, _MF_WSBLOCK, 2188, 2 );
				{
					byte[] __expr_0 = _MF_WSBLOCK;
					CharAPI.CBL_TOUPPER(
					    new Reference(__expr_0,2190,510,-1744830464),
					    Comp5.Load32bitU(__expr_0,2086,2)
					    );
				}
				// The record goes at the write offset 2112, which then advances by 22 + 2 ×
				// length; a 5-byte name gives 32.
				Buffer.BlockCopy( _MF_WSBLOCK, 2112, _MF_WSBLOCK, 1984, 4 );
				Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,2086,2), _MF_WSBLOCK,1988 );
				Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,1988,4) * (int)2, _MF_WSBLOCK,1988 );
				Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,1988,4) + (int)22, _MF_WSBLOCK,1988 );
				Comp5.Store32bit( ((int)Comp5.Load32bitU(_MF_WSBLOCK,2112,4) + (int)Comp5.Load32bitU(_MF_WSBLOCK,1988,4)), _MF_WSBLOCK,2112 );
			}
		}
	
		/// <summary>
		/// Builds records line by line, counting lines in 2004, until a line starts with the
		/// unescaped 2124 byte or the input reaches EOF. 1964 keeps the offset of the first record.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_77(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,77,0,0} */
			Buffer.BlockCopy( _MF_WSBLOCK, 2112, _MF_WSBLOCK, 1964, 4 );
			Buffer.BlockCopy( _MF_WSBLOCK, 2112, _MF_WSBLOCK, 1984, 4 );
			Comp5.Store32bit( (int)1, _MF_WSBLOCK,2004 );
			_MF_PERFORM_346_79(ref _MF_LCDATA);
			_MF_PERFORM_346_32(ref _MF_LCDATA);
			while (true) {
				// A 2124 byte preceded by a backslash does not end the loop; at cursor 1 there is
				// no preceding byte to check.
				if ((((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1] == _MF_WSBLOCK[2124]))) &&
				    ((((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) == 1) ||
				    ((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1 - 1] != 92))))))) { /* {346,78,3,0} */
					break;
				}
				if (EOF_00004296()) { /* {346,106,0,0} */
					break;
				}
				// Once 346_79 has built a record, 1984 differs from 2112. The latest record is
				// then written with 2176 set to 2112, the offset where the next record will go.
				if (((bool)(((int)Comp5.Load32bitU(_MF_WSBLOCK,1984,4) != (int)Comp5.Load32bitU(_MF_WSBLOCK,2112,4))))) { /* {346,73,0,0} */
					Buffer.BlockCopy( _MF_WSBLOCK, 2112, _MF_WSBLOCK, 2176, 4 );
					_MF_PERFORM_346_50(ref _MF_LCDATA);
				}
				_MF_PERFORM_346_79(ref _MF_LCDATA);
				Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,2004,4) + (int)1, _MF_WSBLOCK,2004 );
				_MF_PERFORM_346_32(ref _MF_LCDATA);
			}
			// If any record was built, the last one is written with the literal at 81 in its link
			// field; otherwise 1964 itself receives that literal.
			if (((bool)(((int)Comp5.Load32bitU(_MF_WSBLOCK,2112,4) != (int)Comp5.Load32bitU(_MF_WSBLOCK,1964,4))))) { /* {346,93,0,0} */
				Alphanumeric.CopyBlock( _MF_WSBLOCK,2176, _MF_LITBLOCK,81, 4 );
				_MF_PERFORM_346_50(ref _MF_LCDATA);
			} else {
				Alphanumeric.CopyBlock( _MF_WSBLOCK,1964, _MF_LITBLOCK,81, 4 );
			}
		}
	
		/// <summary>
		/// Reads a line. If it matches the 18-byte literal at 113, 346_73 updates the delimiters
		/// from it and the next line is read. Both branches below fill 2180–2191 and call 346_44;
		/// only the first builds records through 346_77.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_75(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,75,0,0} */
			_MF_PERFORM_346_32(ref _MF_LCDATA);
			// The single & evaluates the literal comparison even at EOF.
			if (((bool)(((!EOF_00004296() &
			    ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 872, _MF_LITBLOCK, 113, 18, 18) == 0))))))) { /* {346,66,0,0} */
				_MF_PERFORM_346_73(ref _MF_LCDATA);
				_MF_PERFORM_346_32(ref _MF_LCDATA);
			}
			Buffer.BlockCopy( _MF_WSBLOCK, 1968, _MF_WSBLOCK, 1956, 4 );
			_MF_PERFORM_346_38(ref _MF_LCDATA);
			if (!EOF_00004296() &&
			    !(((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1] == _MF_WSBLOCK[2124]))) &&
			    (((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) == 1) ||
			    ((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1 - 1] != 92)))))) { /* {346,67,2,0} */
				_MF_PERFORM_346_77(ref _MF_LCDATA);
				// Only this branch clears 2190.
				_MF_WSBLOCK[2190] = (byte)0;
				Comp5.Store32bit( (((((_MF_WSBLOCK[2140] << 8) + _MF_WSBLOCK[2141]) << 8) + _MF_WSBLOCK[2142]) << 8) + _MF_WSBLOCK[2143], _MF_WSBLOCK,2180 );
				// 2180 is the big-endian value at 2140–2143 minus the big-endian value at
				// 1956–1959 (copied from 1968 above); for example, 5000 − 1200 = 3800.
				Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,2180,4) - (int)((((((_MF_WSBLOCK[1956] << 8) + _MF_WSBLOCK[1957]) << 8) + _MF_WSBLOCK[1958]) << 8) + _MF_WSBLOCK[1959]) , _MF_WSBLOCK,2180 );
				Alphanumeric.CopyBlock( _MF_WSBLOCK,2184, _MF_LITBLOCK,81, 4 );
				_MF_WSBLOCK[2191] = _MF_WSBLOCK[2126];
				_MF_PERFORM_346_44(ref _MF_LCDATA);
			} else {
				_MF_PERFORM_346_78(ref _MF_LCDATA);
				Comp5.Store32bit( (((((_MF_WSBLOCK[2140] << 8) + _MF_WSBLOCK[2141]) << 8) + _MF_WSBLOCK[2142]) << 8) + _MF_WSBLOCK[2143], _MF_WSBLOCK,2180 );
				Comp5.Store32bit( (int)Comp5.Load32bitU(_MF_WSBLOCK,2180,4) - (int)((((((_MF_WSBLOCK[1956] << 8) + _MF_WSBLOCK[1957]) << 8) + _MF_WSBLOCK[1958]) << 8) + _MF_WSBLOCK[1959]) , _MF_WSBLOCK,2180 );
				Alphanumeric.CopyBlock( _MF_WSBLOCK,2184, _MF_LITBLOCK,81, 4 );
				_MF_WSBLOCK[2191] = _MF_WSBLOCK[2126];
				_MF_PERFORM_346_44(ref _MF_LCDATA);
			}
		}
	
		/// <summary>
		/// Copies a delimited value into the 255-byte area at 1384, which is blanked first. The
		/// cursor steps past the opening byte, and copying stops on the 2125 or 2126 byte. A
		/// backslash makes the following byte be copied as is, so with ';' in 2125, a\;b; yields
		/// a;b.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_74(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,74,0,0} */
			Alphanumeric.CopyBlock( _MF_WSBLOCK,2084, _MF_LITBLOCK,2, 2 );
			Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) + (int)1) , _MF_WSBLOCK,2152);
			Alphanumeric.InitBlock( _MF_WSBLOCK,1384, (byte)32, 255 );
			while (true) {
				if (((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1] == _MF_WSBLOCK[2125])))) { /* {346,88,4,0} */
					break;
				}
				if (((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1] == _MF_WSBLOCK[2126])))) { /* {346,90,2,0} */
					break;
				}
				if (((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1] == 92)))) { /* {346,92,2,0} */
					// At position 255 the backslash is not skipped; that line byte is turned into
					// a space and copied instead.
					if ((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) != (255)) {
						Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) + (int)1) , _MF_WSBLOCK,2152);
					} else {
						Alphanumeric.InitBlock( _MF_WSBLOCK,872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1, (byte)32, 1 );
					}
				}
				Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2084,2) + (int)1) , _MF_WSBLOCK,2084);
				_MF_WSBLOCK[1384 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2084,2) - 1] = _MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1];
				Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) + (int)1) , _MF_WSBLOCK,2152);
			}
		}
	
		/// <summary>
		/// When line byte 19 is a space and byte 20 is neither a space nor the 2124 byte, byte 20
		/// goes to 2126. The exception is when byte 20 equals 2125 and 2125 is not ';'. If 2125 is
		/// still ';', it is set to the same byte as well.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_73(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,73,0,0} */
			if ((((bool)((_MF_WSBLOCK[872 + 18] == 32))) &&
			    (_MF_WSBLOCK[872 + 19] != 32) &&
			    (_MF_WSBLOCK[872 + 19] != _MF_WSBLOCK[2124]))) {
				if ((((bool)((_MF_WSBLOCK[872 + 19] == _MF_WSBLOCK[2125]))) &&
				    ((bool)((_MF_WSBLOCK[2125] != 59))))) { /* {346,74,0,0} */
				} else {
					{
						Buffer.BlockCopy( _MF_WSBLOCK, 872 + 19, _MF_WSBLOCK, 2126, 1 );
					}
					if (((bool)((_MF_WSBLOCK[2125] == 59)))) { /* {346,76,0,0} */
						_MF_WSBLOCK[2125] = _MF_WSBLOCK[2126];
					}
				}
			}
		}
	
		/// <summary>
		/// Takes line byte 16 into 2124 when bytes 15 and 17 are spaces around a non-space, or
		/// whenever byte 17 is ';'. 2125 then gets byte 18 if the value at 2094 exceeds 17, or ';'
		/// otherwise.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_72(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,72,0,0} */
			if ((((bool)((_MF_WSBLOCK[872 + 14] == 32))) &&
			    (_MF_WSBLOCK[872 + 15] != 32) &&
			    ((bool)((_MF_WSBLOCK[872 + 16] == 32)))) ||
			    ((bool)((_MF_WSBLOCK[872 + 16] == 59)))) { /* {346,63,0,0} */
				{
					Buffer.BlockCopy( _MF_WSBLOCK, 872 + 15, _MF_WSBLOCK, 2124, 1 );
				}
				if (((bool)(((int)Comp5.Load32bitU(_MF_WSBLOCK,2094,2) > (17))))) { /* {346,65,0,0} */
					{
						Buffer.BlockCopy( _MF_WSBLOCK, 872 + 17, _MF_WSBLOCK, 2125, 1 );
					}
				} else {
					_MF_WSBLOCK[2125] = (byte)59;
				}
			}
		}
	
		/// <summary>
		/// Leaves the cursor 2152 on the first non-space byte of the line, or at 1 at EOF.
		/// </summary>
		[SpecialName]
		void _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA) { /* {346,38,0,0} */
			if (((bool)(!EOF_00004296()))) { /* {346,39,0,0} */
				Comp5.Store16bit( (short)1 , _MF_WSBLOCK,2152);
				while (true) {
					if (((bool)((_MF_WSBLOCK[872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) - 1] == 32)))) { /* {346,40,2,0} */
						Comp5.Store16bit( (short)((int)Comp5.Load32bitU(_MF_WSBLOCK,2152,2) + (int)1) , _MF_WSBLOCK,2152);
					} else {
						break;
					}
				}
			} else {
				Comp5.Store16bit( (short)1 , _MF_WSBLOCK,2152);
			}
		}
	
	}
}
