/*
 * Scans and writes national text, two bytes per character, held in the shared _MF_LCDATA record.
 * The scanning procedures read a field at bc from offset bd using 1-based positions. They keep the
 * field's length in bv and a working position as a 32-bit value at _MF_LCBLOCK offset 3008, and
 * move that position or shorten bv past runs of literal characters. The writing procedures append
 * characters to the linked target at a 32-bit count held at _MF_TLBLOCK offset 0, then raise that
 * count by the number written.
 */
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.Xmlgen
{
	public partial class xmlchkp
		: QuabeVex.COBOL.Program.IObjectControl
	{
		#region Procedures
		/// <summary>
		/// Finds where the field's content starts. If the first character equals literal 191, the
		/// position is set to 2, bv loses one and flag byte 3023 is set. If it equals the fill
		/// literal at offset 0, it is skipped the same way unless bv is 1. Otherwise the position
		/// is 1. If the character at that position matches literal 327, a run of it is then
		/// skipped.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_14( ref _MF_LCTYPE_1 _MF_LCDATA )
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			byte[] by = new byte[ 2 ];
			QuabeVex.COBOL.Program.National.MoveAlphaToNat( _MF_LITBLOCK, 191, by, 0, 1, 2, true, this );
			if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd, by, 0, 2, 2, true )  == 0)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit( 2, _MF_LCDATA._MF_LCBLOCK, 3008 );
				_MF_LCDATA.bv = _MF_LCDATA.bv - 1u;
				// Flag byte 3023 records that the literal-191 first character was seen; both other
				// branches clear it.
				_MF_LCDATA._MF_LCBLOCK[3023] = 1;
			}
			else
			{
				by = new byte[ 2 ];
				QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat( _MF_LITBLOCK, 0, by, 0, 1, 2, true, this );
				if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd, by, 0, 2, 2, true )  == 0)
				{
					// A bv of 1 is not lowered, so a one-character field keeps its character; the
					// position at 3008 is not rewritten in this case.
					if( _MF_LCDATA.bv != 1u)
					{
						QuabeVex.COBOL.Program.Comp5.Store32bit( 2, _MF_LCDATA._MF_LCBLOCK, 3008 );
						_MF_LCDATA.bv = _MF_LCDATA.bv - 1u;
					}
					_MF_LCDATA._MF_LCBLOCK[3023] = 0;
				}
				else
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit( 1, _MF_LCDATA._MF_LCBLOCK, 3008 );
					_MF_LCDATA._MF_LCBLOCK[3023] = 0;
				}
			}
			by = new byte[ 2 ];
			QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat( _MF_LITBLOCK, 327, by, 0, 1, 2, true, this );
			// bd + (position - 1) * 2 turns the 1-based position into a byte offset, so position 3
			// reads bytes bd+4 and bd+5.
			if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd + (int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 3008, 4)  - 1u ) * 2, by, 0, 2, 2, true )  == 0)
			{
				_MF_LCDATA.TEMP_0002A926 = QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 3008, 4);
				// Moves TEMP forward over consecutive literal-327 characters, taking one from bv
				// per step, and stops at another character or when bv reaches 1. Example: TEMP 1
				// and bv 4 with three matches ends with TEMP 4 and bv 1.
				while( true )
				{
					by = new byte[ 2 ];
					QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat( _MF_LITBLOCK, 327, by, 0, 1, 2, true, this );
					if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd + (int)( _MF_LCDATA.TEMP_0002A926 - 1u ) * 2, by, 0, 2, 2, true )  != 0 || _MF_LCDATA.bv == 1u)
					{
						break;
					}
					_MF_LCDATA.bv = _MF_LCDATA.bv - 1u;
					_MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926 + 1u;
				}
				by = new byte[ 2 ];
				QuabeVex.COBOL.Program.National.MoveAlphaToNat( _MF_LITBLOCK, 328, by, 0, 1, 2, true, this );
				// If the run stops on literal 328 or 262, the position moves back one and bv grows
				// by one, so the last skipped character is kept.
				bool stepBack = QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd + (int)( _MF_LCDATA.TEMP_0002A926 - 1u ) * 2, by, 0, 2, 2, true )  == 0;
				if( !stepBack )
				{
					by = new byte[ 2 ];
					QuabeVex.COBOL.Program.National.MoveAlphaToNat( _MF_LITBLOCK, 262, by, 0, 1, 2, true, this );
					stepBack = QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd + (int)( _MF_LCDATA.TEMP_0002A926 - 1u ) * 2, by, 0, 2, 2, true )  == 0;
				}
				if( stepBack )
				{
					_MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926 - 1u;
					_MF_LCDATA.bv = _MF_LCDATA.bv + 1u;
				}
				// The final position is written back to offset 3008 for later reads.
				QuabeVex.COBOL.Program.Comp5.Store32bit( (int)_MF_LCDATA.TEMP_0002A926, _MF_LCDATA._MF_LCBLOCK, 3008 );
			}
		}
		/// <summary>
		/// Sets the position to 1, then trims the fill literal from offset 0. With flag byte 3020
		/// set it skips leading fill characters, and otherwise it drops trailing ones by lowering
		/// bv. In both branches at least one character is left.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_13( ref _MF_LCTYPE_1 _MF_LCDATA )
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			QuabeVex.COBOL.Program.Comp5.Store32bit( 1, _MF_LCDATA._MF_LCBLOCK, 3008 );
			byte[] by;
			if( _MF_LCDATA._MF_LCBLOCK[3020] != 0)
			{
				by = new byte[ 2 ];
				QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat( _MF_LITBLOCK, 0, by, 0, 1, 2, true, this );
				if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd, by, 0, 2, 2, true )  == 0)
				{
					while( true )
					{
						by = new byte[ 2 ];
						QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat( _MF_LITBLOCK, 0, by, 0, 1, 2, true, this );
						// The loop also stops when the position reaches bv, so a field made
						// entirely of fill keeps its last character.
						if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd + (int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 3008, 4)  - 1u ) * 2, by, 0, 2, 2, true )  != 0 || QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 3008, 4) == _MF_LCDATA.bv)
						{
							break;
						}
						QuabeVex.COBOL.Program.Comp5.Store32bit( (int)QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 3008, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3008 );
					}
					// bv becomes the count from the position to the old end: bv 5 with two leading
					// fill characters gives position 3 and bv 5 + 1 - 3 = 3.
					_MF_LCDATA.bv = _MF_LCDATA.bv + 1u - QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 3008, 4);
				}
			}
			else
			{
				while( true )
				{
					by = new byte[ 2 ];
					QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat( _MF_LITBLOCK, 0, by, 0, 1, 2, true, this );
					// Checks the character at position bv, the current last one, and stops at 1 so
					// an all-fill field keeps one character.
					if( QuabeVex.COBOL.Program.National.CompareNatToNat( _MF_LCDATA.bc, _MF_LCDATA.bd + (int)( _MF_LCDATA.bv - 1u ) * 2, by, 0, 2, 2, true )  != 0 || _MF_LCDATA.bv == 1u)
					{
						break;
					}
					_MF_LCDATA.bv = _MF_LCDATA.bv - 1u;
				}
			}
		}
		/// <summary>
		/// Appends single characters chosen by flag bytes. With 3035 set, 3036 selects literal 277
		/// and continues, or literal 279 and an immediate return. After that, 3032 appends 275, or
		/// if it is clear, 3031 appends 279. Each append writes one character at the output count
		/// and adds one to the count.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_12( ref _MF_LCTYPE_1 _MF_LCDATA )
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if( _MF_LCDATA._MF_LCBLOCK[3035] != 0)
			{
				if( _MF_LCDATA._MF_LCBLOCK[3036] != 0)
				{
					// The target byte offset is _MF_LNKO_NATTGT plus the count times 2, so with 10
					// characters already written the new one lands 20 bytes past that base.
					QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_LITBLOCK, 277, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
					(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u ) * 2
					, 2, 2, true );
					QuabeVex.COBOL.Program.Comp5.Store32bit( (int)QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0 );
				}
				else
				{
					QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_LITBLOCK, 279, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
					(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u ) * 2
					, 2, 2, true );
					QuabeVex.COBOL.Program.Comp5.Store32bit( (int)QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0 );
					return;
				}
			}
			if( _MF_LCDATA._MF_LCBLOCK[3032] != 0)
			{
				QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_LITBLOCK, 275, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
				(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u ) * 2
				, 2, 2, true );
				QuabeVex.COBOL.Program.Comp5.Store32bit( (int)QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0 );
			}
			else
			{
				if( _MF_LCDATA._MF_LCBLOCK[3031] != 0)
				{
					QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_LITBLOCK, 279, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
					(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u ) * 2
					, 2, 2, true );
					QuabeVex.COBOL.Program.Comp5.Store32bit( (int)QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0 );
				}
			}
		}
		/// <summary>
		/// Appends six characters. The first two come from literal 329, then two more for each of
		/// the bytes at 3184 and 3185, read from a table of 4-byte entries at _MF_WSBLOCK offset
		/// 512. A byte value v selects offset 512 + v * 4, so value 10 reads bytes 552 to 555.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169692_44( ref _MF_LCTYPE_1 _MF_LCDATA )
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_LITBLOCK, 329, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
			(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1u - 1u ) * 2
			, 4, 4, true );
			QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_WSBLOCK, 512 + ( _MF_LCDATA._MF_LCBLOCK[3184] + 1 - 1 ) * 4, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
			(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 3u - 1u ) * 2
			, 4, 4, true );
			QuabeVex.COBOL.Program.National.MoveNatToNat( _MF_WSBLOCK, 512 + ( _MF_LCDATA._MF_LCBLOCK[3185] + 1 - 1 ) * 4, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + 
			(int)( QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 5u - 1u ) * 2
			, 4, 4, true );
			// The three writes landed at count+1, count+3 and count+5, so the count advances by 6.
			QuabeVex.COBOL.Program.Comp5.Store32bit( (int)QuabeVex.COBOL.Program.Comp5.Load32bitU( _MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0 );
		}
	#endregion
	}
}
