/*
 * Fills a table in apx, starting at apy, with 76-byte entries and the 10-byte segment records they
 * point to; all methods work through the shared working-storage block and the counter uu. 190
 * resets status and limits and runs 587, which picks a builder: 592 for a single entry read from
 * art, 589 for a chain starting at 65008 with one 593 call per item, or 590 or 591. Each entry is
 * zeroed at 40200 and gets its segment records from 594, which advances 65068 by 10 per record.
 * 595, 597 and 598 then complete the entry before 230 copies it out and 35476 moves on by 76. 599
 * and 600 derive an offset as a whole number of units above a base, 201 sets mode bytes from
 * 64979, and 214 clears the tail of art.
 */
#pragma warning disable RedundantUsingDirective
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class @GARDELIO : IObjectControl
	{
		/// <summary>
		/// Builds one table entry: emits one 10-byte segment record per loop pass through 594, then
		/// has 595 finish and write the entry; uu counts the entries built, which 589 compares with
		/// its limit.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_593(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			// The 76 bytes at 40200 are the whole entry being built, so every field not set below
			// reads as zero, including 40266 and 40267 when 598 finds neither of its flags set.
			Alphanumeric.InitBlock(_MF_L_LCLBLOCK, 40200, ((Byte)(0)), 76);
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 65068, _MF_L_LCLBLOCK, 40208, 4);
			// 40208 is the offset in apx of this entry's first segment record, counted from 65024;
			// 597 reads that first record back from there.
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40208,
			    4)
			    +
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    65024,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40208
			    );
			
			_MF_PERFORM_802794_253(ref _MF_LCDATA);
			Comp5.Store32bit((Int32)(
			    vn
			   ),
			    _MF_L_LCLBLOCK,
			    40244
			    );
			
			// The segment count comes from vn by one of two layouts: with 64912 equal to 4 it is
			// (vn-7)/5, so 27 gives 4; otherwise it is (vn-24)/8, so 56 gives 4. The subtraction
			// is unsigned, so a vn below 7 or 24 wraps to a very large count.
			if (Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    64912,
			    4)
			    == 4)
			{
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40244,
				    4)
				    -7),
				    _MF_L_LCLBLOCK,
				    40244
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40244,
				    4)
				    /
				    5),
				    _MF_L_LCLBLOCK,
				    40244
				    );
				
			}
			else
			{
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40244,
				    4)
				    -24),
				    _MF_L_LCLBLOCK,
				    40244
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40244,
				    4)
				    /
				    8),
				    _MF_L_LCLBLOCK,
				    40244
				    );
				
			}
			_MF_L_LCLBLOCK[40483] = (Byte)(
			    vo
			   );
			
			// The first 8 bytes of the entry take vm here, after 253 has run; 592 copies them from
			// 65008 instead.
			Comp5.Store64bit((Int64)(
			    vm
			   ),
			    _MF_L_LCLBLOCK,
			    40200
			    );
			
			// 35496 counts segments from its literal start value, one per pass, until it equals
			// the count at 40244.
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35496, _MF_LITBLOCK, 0, 4);
			while (true)
			{
				if (!(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35496,
				    4)
				    !=
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40244,
				    4)
				    ))
				{
					break;
				}
				
				// Each pass has 254 supply a segment at 40416..40425, then moves it into the
				// record layout 594 expects: 32-bit values at 40400 and 40404, flag bytes at 40408
				// and 40409.
				_MF_PERFORM_802794_254(ref _MF_LCDATA);
				_MF_L_LCLBLOCK[40408] = (Byte)(
				    _MF_L_LCLBLOCK[40424]
				   );
				
				_MF_L_LCLBLOCK[40409] = (Byte)(
				    _MF_L_LCLBLOCK[40425]
				   );
				
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 40420, _MF_L_LCLBLOCK, 40404, 4);
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 40416, _MF_L_LCLBLOCK, 40400, 4);
				// 240 runs only when the entry has exactly one segment, before that segment is
				// written.
				if (Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40244,
				    4)
				    ==
				    1)
				{
					_MF_PERFORM_802794_240(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_594(ref _MF_LCDATA);
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35496,
				    4)
				    +1),
				    _MF_L_LCLBLOCK,
				    35496
				    );
				
			}
			// 595 copies 40264 into 35548 as the input for 596, so it must be set before the call.
			_MF_L_LCLBLOCK[40264] = (Byte)(
			    vp
			   );
			
			_MF_PERFORM_802794_595(ref _MF_LCDATA);
			// uu is incremented only after the entry is written, so inside 595 and 597 it still
			// holds this entry's zero-based index.
			uu++;
		}
		/// <summary>
		/// Copies the finished 76-byte entry from 40200 into apx at apy plus 35476; 597 then
		/// advances 35476 by 76, so entries lie back to back.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_230(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_LCDATA.apx, _MF_LCDATA.apy + (Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35476,
			      4)
			    +1-1), _MF_L_LCLBLOCK, 40200, 76);
			
		}
		/// <summary>
		/// Computes two offsets with 599: first with 64792 plus 40252 as the unit, then with the
		/// entry's 40220 as the unit, which 600 may then replace.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_588(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 64792, _MF_L_LCLBLOCK, 35480, 4);
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35480,
			    4)
			    +
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40252,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			      35480
			    );
			
			_MF_PERFORM_802794_599(ref _MF_LCDATA);
			// 599 overwrites 40228, so its first result is saved in 40236 before the second call.
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40228, _MF_L_LCLBLOCK, 40236, 4);
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40220, _MF_L_LCLBLOCK, 35480, 4);
			_MF_PERFORM_802794_599(ref _MF_LCDATA);
			_MF_PERFORM_802794_600(ref _MF_LCDATA);
		}
		/// <summary>
		/// Keeps 599's result in 40232; only when 64979 is 1 and 40265 is zero, it replaces 40228
		/// with the last whole unit, (40356 - 1) times 35480 plus 64920, so 90 units of 100 above
		/// 1000 give 9900. It relies on 599 having just set 40356 and 35480.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_600(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40228, _MF_L_LCLBLOCK, 40232, 4);
			if (_MF_L_LCLBLOCK[64979] == 1
			    &&
			    _MF_L_LCLBLOCK[40265]       == 0)
			{
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 40356, _MF_L_LCLBLOCK, 40228, 4);
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    -1),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    *
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    64920,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
			}
			return;
		}
		/// <summary>
		/// Divides the span 64776 minus 64920 into units of 35480 and keeps the whole count in
		/// 40356. It takes two thirds of that count when uu and 64545 are zero, else half, adds one
		/// when 40265 is zero, and scales back as count times unit plus 64920. With 10000, 1000 and
		/// unit 100: 90 units, two thirds is 60, plus one is 61, result 7100.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_599(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 64776, _MF_L_LCLBLOCK, 40228, 4);
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40228,
			    4)
			    -
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    64920,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40228
			    );
			
			uint _MF_L_LVDIV    = Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40228,
			    4);
			uint _MF_L_LVRED   = Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35480,
			    4);
			// A zero unit skips the division, leaving the raw span as the count; the later
			// multiply by that zero unit then leaves only 64920.
			if (_MF_L_LVRED   != 0)
			{
				Comp5.Store32bit((Int32)(_MF_L_LVDIV   /
				    _MF_L_LVRED   ),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
			}
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40228, _MF_L_LCLBLOCK, 40356, 4);
			if (uu       == 0
			    &&
			    _MF_L_LCLBLOCK[64545] == 0)
			{
				// Doubling before dividing by three gives two thirds with truncation: 90 becomes
				// 180, then 60.
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    /3),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
			}
			else
			{
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    /2),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
			}
			if (_MF_L_LCLBLOCK[40265]
			    ==
			    0)
			{
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40228,
				    4)
				    +1),
				    _MF_L_LCLBLOCK,
				    40228
				    );
				
			}
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40228,
			    4)
			    *
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35480,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40228
			    );
			
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40228,
			    4)
			    +
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    64920,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40228
			    );
			
		}
		/// <summary>
		/// Has 596 look up the byte at 40265 through 35548, then fills the attribute bytes 40266 to
		/// 40269 from the result at 35748..35751 and sets the 32-bit totals at 40256, 40216 and
		/// 40220.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_598(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			_MF_L_LCLBLOCK[35548] = (Byte)(
			    _MF_L_LCLBLOCK[40265]
			   );
			
			_MF_PERFORM_802794_596(ref _MF_LCDATA);
			// 35748 takes precedence over 35749: the first sets 40266 to 0, the second sets it to
			// 32; with neither set, both bytes keep the zero from the entry's initialization.
			if (_MF_L_LCLBLOCK[35748]
			    !=
			    0)
			{
				_MF_L_LCLBLOCK[40267] = (Byte)(
				    1
				   );
				
				_MF_L_LCLBLOCK[40266] = (Byte)(
				    0
				   );
				
			}
			else if (_MF_L_LCLBLOCK[35749]
			    !=
			    0)
			{
				_MF_L_LCLBLOCK[40267] = (Byte)(
				    1
				   );
				
				_MF_L_LCLBLOCK[40266] = (Byte)(
				    32
				   );
				
			}
			_MF_L_LCLBLOCK[40268] = (Byte)(
			    _MF_L_LCLBLOCK[35750]
			   );
			
			_MF_L_LCLBLOCK[40269] = (Byte)(
			    _MF_L_LCLBLOCK[35751]
			   );
			
			Comp5.Store32bit((Int32)(
			    _MF_L_LCLBLOCK[40267]
			   ),
			    _MF_L_LCLBLOCK,
			    40256
			    );
			
			// 40256 is 40267 plus 40268, so 1 and 3 give 4.
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40256,
			    4)
			    +
			    _MF_L_LCLBLOCK[40268]
			    ),
			    _MF_L_LCLBLOCK,
			    40256
			    );
			
			// 40216 starts from the total at 40212 that 594 summed over the segments' first
			// values.
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40212, _MF_L_LCLBLOCK, 40216, 4);
			// With 40262 zero and 64979 not 1, 40269 is subtracted from 40265 as a byte (modulo
			// 256) and then cleared, so 65081 is not set below. With 40262 nonzero and 64979
			// nonzero, the byte at 65076 goes into both 40248 and 40252 and is added to 40216.
			if (_MF_L_LCLBLOCK[40262]
			    == 0)
			{
				if (_MF_L_LCLBLOCK[64979]
				    !=
				    1)
				{
					_MF_L_LCLBLOCK[40265] = (Byte)(
					    _MF_L_LCLBLOCK[40265]
					    -_MF_L_LCLBLOCK[40269]
					   );
					
					_MF_L_LCLBLOCK[40269] = (Byte)(
					    0
					   );
					
				}
			}
			else if (_MF_L_LCLBLOCK[64979]
			    !=
			    0)
			{
				Comp5.Store32bit((Int32)(_MF_L_LCLBLOCK[65076]),
				    _MF_L_LCLBLOCK,
				    40248
				    );
				
				Comp5.Store32bit((Int32)(_MF_L_LCLBLOCK[65076]),
				    _MF_L_LCLBLOCK,
				    40252
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40216,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40248,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    40216
				    );
				
			}
			// 40220 is 40216 plus 64912, so 40 and 4 give 44.
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40216, _MF_L_LCLBLOCK, 40220, 4);
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40220,
			    4)
			    +
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    64912,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40220
			    );
			
			// 40270 is set to 1 here or by 594, and otherwise keeps the zero from the entry's
			// initialization; 597 folds it into 40271.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_L_LCLBLOCK, 65072, _MF_LITBLOCK, 696, 2 ) != 0
			    ||
			    _MF_L_LCLBLOCK[64970]                  !=       0)
			{
				_MF_L_LCLBLOCK[40270] = (Byte)(
				    1
				   );
				
			}
			if (_MF_L_LCLBLOCK[40269]
			    != 0)
			{
				_MF_L_LCLBLOCK[65081] = (Byte)(
				    1
				   );
				
			}
		}
		/// <summary>
		/// After 598 it stores uu at 64904 or 64908, as chosen by 40262. With 35504 zero it only
		/// tracks the largest total in 65016; otherwise it completes the entry and writes it.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_597(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_598(ref _MF_LCDATA);
			if (_MF_L_LCLBLOCK[40262] == 0)
			{
				Comp5.Store32bit((Int32)(uu),
				    _MF_L_LCLBLOCK,
				    64904
				    );
				
			}
			else
			{
				// With 40262 nonzero, the entry takes the offset 35500 before 35500 is advanced by
				// 40248: 100 with 12 gives 40240 = 100 and 35500 = 112.
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 35500, _MF_L_LCLBLOCK, 40240, 4);
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35500,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40248,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    35500
				    );
				
				Comp5.Store32bit((Int32)(uu),
				    _MF_L_LCLBLOCK,
				    64908
				    );
				
			}
			// With 35504 zero nothing is written to apx, here or in 594; only 65016 keeps the
			// largest per-entry total from 40212.
			if (Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35504,
			    4)
			    ==
			    0)
			{
				if (Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40212,
				    4)
				    >
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    65016,
				    4)
				    )
				{
					Buffer.BlockCopy(_MF_L_LCLBLOCK, 40212, _MF_L_LCLBLOCK, 65016, 4);
				}
			}
			else
			{
				// With 65078 zero, the offset comes from 599 and 600 using the entry's 40220 as
				// the unit. Otherwise 588 runs, except for the entry whose index an earlier 595
				// call stored in 64520.
				if (_MF_L_LCLBLOCK[65078] == 0)
				{
					Buffer.BlockCopy(_MF_L_LCLBLOCK, 40220, _MF_L_LCLBLOCK, 35480, 4);
					_MF_PERFORM_802794_599(ref _MF_LCDATA);
					_MF_PERFORM_802794_600(ref _MF_LCDATA);
				}
				else
				{
					if (uu
					    != Comp5.Load32bitU(
					    _MF_L_LCLBLOCK,
					    64520,
					    4)
					    )
					{
						_MF_PERFORM_802794_588(ref _MF_LCDATA);
					}
				}
				// 40271 adds 1 for a nonzero 40265 and 2 for a set 40270, so it ranges from 0 to
				// 3.
				_MF_L_LCLBLOCK[40271] = (Byte)(
				    0
				   );
				
				if (_MF_L_LCLBLOCK[40265]
				    !=0)
				{
					_MF_L_LCLBLOCK[40271] = (Byte)(
					    1
					   );
					
				}
				if (_MF_L_LCLBLOCK[40270]
				    !=0)
				{
					_MF_L_LCLBLOCK[40271] = (Byte)(
					    _MF_L_LCLBLOCK[40271] + 2
					   );
					
				}
				// Reloads the entry's first 10-byte segment record from apx at the offset saved in
				// 40208, so 40400 and 40404 hold the first segment, not the last; 40224 then takes
				// its second value.
				Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 40400, _MF_LCDATA.apx, _MF_LCDATA.apy + (Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40208,
				    4)
				    +1-1), 10);
				
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 40404, _MF_L_LCLBLOCK, 40224, 4);
				_MF_PERFORM_802794_230(ref _MF_LCDATA);
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35476,
				    4)
				    +76),
				    _MF_L_LCLBLOCK,
				    35476
				    );
				
			}
			return;
		}
		/// <summary>
		/// Has 596 look up the byte at 40264 and takes 8 bytes of the result into 40510..40517. It
		/// derives 40262 and 40263 from them and sets 40265 from 40483, then 597 writes the entry.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_595(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			_MF_L_LCLBLOCK[35548] = (Byte)(
			    _MF_L_LCLBLOCK[40264]
			   );
			
			_MF_PERFORM_802794_596(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 35744, _MF_L_LCLBLOCK, 40510, 8);
			_MF_L_LCLBLOCK[40262] = (Byte)(
			    _MF_L_LCLBLOCK[40511]
			   );
			
			// When re is nonzero, a nonzero 40511 moves to 40273 and 40262 is cleared, so 40512 is
			// used instead; 40512 is also the fallback whenever 40511 is zero.
			if (_MF_L_LCLBLOCK[40262] != 0
			    &&
			    re              !=       0)
			{
				_MF_L_LCLBLOCK[40273] = (Byte)(
				    _MF_L_LCLBLOCK[40262]
				   );
				
				_MF_L_LCLBLOCK[40262] = (Byte)(
				    0
				   );
				
			}
			if (_MF_L_LCLBLOCK[40262] == 0)
			{
				_MF_L_LCLBLOCK[40262] = (Byte)(
				    _MF_L_LCLBLOCK[40512]
				   );
				
			}
			_MF_L_LCLBLOCK[40263] = (Byte)(
			    _MF_L_LCLBLOCK[40516]
			   );
			
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 40484, _MF_L_LCLBLOCK, 40260, 2);
			// 40265 comes from 40483, which 593 sets from vo and 592 sets to zero.
			_MF_L_LCLBLOCK[40265] = (Byte)(
			    _MF_L_LCLBLOCK[40483]
			   );
			
			_MF_PERFORM_802794_597(ref _MF_LCDATA);
			// A nonzero 40513 stores this entry's index at 64520 as 32 bits and its low byte at
			// 64538; 597 compares later entries' uu with 64520.
			if (_MF_L_LCLBLOCK[40513] != 0)
			{
				Comp5.Store32bit((Int32)(uu),
				    _MF_L_LCLBLOCK,
				    64520
				    );
				
				_MF_L_LCLBLOCK[64538] = (Byte)(
				    uu
				   );
				
			}
		}
		/// <summary>
		/// Adds one segment record to the entry: its first value is added to 40212, and either flag
		/// byte sets 40270. Unless 35504 is zero, the record is written to apx at 65068 plus 65024.
		/// 65068 advances by 10 whatever 35504 is, so record offsets come out the same in both
		/// modes.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_594(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40212,
			    4)
			    +
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40400,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40212
			    );
			
			if (_MF_L_LCLBLOCK[40408] != 0
			    ||
			    _MF_L_LCLBLOCK[40409] != 0)
			{
				_MF_L_LCLBLOCK[40270] = (Byte)(
				    1
				   );
				
			}
			if (Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35504,
			    4)
			    ==
			    0)
			{
				// A first value of zero stores -1 in 65016. Read back unsigned, that is
				// 4294967295, which 597's maximum never exceeds and which triggers 190's check
				// against 4080.
				if (Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40400,
				    4)
				    ==
				    0)
				{
					Comp5.Store32bit((Int32)(-1),
					    _MF_L_LCLBLOCK,
					    65016
					    );
					
				}
			}
			else
			{
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 40404, _MF_L_LCLBLOCK, 35480, 4);
				// The sum is taken modulo 2^32; if it is smaller than either value, the addition
				// wrapped, as 0xFFFFFFF0 plus 0x20 gives 0x10, and the status byte becomes 0x39.
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40400,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    35480
				    );
				
				if (Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40404,
				    4)
				    >
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    ||
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    40400,
				    4)
				    >
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    )
				{
					_MF_L_LCLBLOCK[35296] = (Byte)(
					    0x39
					   );
					
				}
				// 35508 keeps the largest end value over all segments; 587 resets it before each
				// build.
				if (Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    >
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35508,
				    4)
				    )
				{
					Buffer.BlockCopy(_MF_L_LCLBLOCK, 35480, _MF_L_LCLBLOCK, 35508, 4);
				}
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 65068, _MF_L_LCLBLOCK, 35480, 4);
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    65024,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    35480
				    );
				
				Alphanumeric.CopyBlock(_MF_LCDATA.apx, _MF_LCDATA.apy + (Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    35480,
				    4)
				    +1-1), _MF_L_LCLBLOCK, 40400, 10);
				
			}
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    65068,
			    4)
			    +
			    10),
			    _MF_L_LCLBLOCK,
			    65068
			    );
			
		}
		/// <summary>
		/// Builds a single entry when 64979 is zero: the first 8 bytes come from 65008, the count
		/// at 40244 is 1, and the one segment's two values are read from art at aru+10 and aru+8.
		/// After 595 writes the entry, 64900 is set to 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_592(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_L_LCLBLOCK, 40200, ((Byte)(0)), 76);
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 65068, _MF_L_LCLBLOCK, 40208, 4);
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    40208,
			    4)
			    +
			    Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    65024,
			    4)
			    ),
			    _MF_L_LCLBLOCK,
			    40208
			    );
			
			Comp5.Store32bit((Int32)(1),
			    _MF_L_LCLBLOCK,
			    40244
			    );
			
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 65008, _MF_L_LCLBLOCK, 40200, 8);
			_MF_L_LCLBLOCK[40408] = (Byte)(
			    0
			   );
			
			_MF_L_LCLBLOCK[40409] = (Byte)(
			    0
			   );
			
			int _MF_L_LVERR, _MF_L_LVOFS,_MF_L_LVLEN;
			// Each loop reads two bytes of art as a big-endian number, starting at aru+10 and
			// stopping after aru+11, so bytes 0x01 and 0x2C give 300.
			_MF_L_LVOFS   = _MF_LCDATA.aru + (Int32)(10); _MF_L_LVLEN = 1; _MF_L_LVERR = _MF_LCDATA.art[_MF_L_LVOFS];
			do { _MF_L_LVERR     = ( 0x100 * _MF_L_LVERR     ) + _MF_LCDATA.art[++_MF_L_LVOFS]; } while(_MF_L_LVOFS != _MF_L_LVLEN + _MF_LCDATA.aru + (Int32)(10));
			Comp5.Store32bit((Int32)(_MF_L_LVERR    ),
			    _MF_L_LCLBLOCK,
			    40404
			    );
			
			_MF_L_LVOFS   = _MF_LCDATA.aru + (Int32)(8); _MF_L_LVLEN = 1; _MF_L_LVERR = _MF_LCDATA.art[_MF_L_LVOFS];
			do { _MF_L_LVERR     = ( 0x100 * _MF_L_LVERR     ) + _MF_LCDATA.art[++_MF_L_LVOFS]; } while(_MF_L_LVOFS != _MF_L_LVLEN + _MF_LCDATA.aru + (Int32)(8));
			Comp5.Store32bit((Int32)(_MF_L_LVERR    ),
			    _MF_L_LCLBLOCK,
			    40400
			    );
			
			_MF_PERFORM_802794_594(ref _MF_LCDATA);
			// 595 copies 40483 into 40265, so it is zeroed before that call.
			_MF_L_LCLBLOCK[40483] = (Byte)(
			    0
			   );
			
			_MF_PERFORM_802794_595(ref _MF_LCDATA);
			Comp5.Store32bit((Int32)(1),
			    _MF_L_LCLBLOCK,
			    64900
			    );
			
		}
		/// <summary>
		/// With 64979 nonzero, walks a chain starting from the 64-bit value at 65008: each link is
		/// stored at 35320 and passed to 252, and 593 runs while vk is below vl. The walk stops on
		/// a zero link, on a status other than 0x30, or when uu reaches the count at 64900; uu then
		/// replaces that count.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_589(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			if (_MF_L_LCLBLOCK[64979] == 0)
			{
				_MF_PERFORM_802794_592(ref _MF_LCDATA);
			}
			else
			{
				// The key table holds the keys of the FCD's key block (190 sized it by them,
				// 64900): of a file that holds more, only as many are taken, and 122 maps them
				// when 37086 allows a mismatch; else the file's keys do not fit the FCD ("39").
				uint sized = Comp5.Load32bitU(_MF_L_LCLBLOCK, 64900, 4);
				bool full = false;
				// uu restarts at zero because 593 uses it as each entry's index and 599 tests it.
				uu       = 0;
				vj    = Comp5.Load64bitU(
				    _MF_L_LCLBLOCK,
				    65008,
				    8);
				while (true)
				{
					if (vj
					    ==
					    0)
					{
						break;
					}
					Comp5.Store64bit((Int64)(vj),
					    _MF_L_LCLBLOCK,
					    35320
					    );
					
					_MF_PERFORM_802794_252(ref _MF_LCDATA);
					if (_MF_L_LCLBLOCK[35296]
					    != 0x30)
					{
						break;
					}
					while (true)
					{
						if (vk   
						    >=
						    vl)
						{
							break;
						}
						if (uu >= sized)
						{
							full = true;
							break;
						}
						_MF_PERFORM_802794_593(ref _MF_LCDATA);
					}
					if (full)
					{
						if (_MF_L_LCLBLOCK[37086] == 0)
						{
							Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35296, _MF_LITBLOCK, 735, 2);
						}
						break;
					}
				}
				Comp5.Store32bit((Int32)(uu),
				    _MF_L_LCLBLOCK,
				    64900
				    );
				
			}
		}
		/// <summary>
		/// Resets the status and the running values 35500, 35508 and 65068 from the literal at
		/// offset 0. It then builds with 589 when tz is 1, otherwise with 590 or 591 as chosen by
		/// 37035.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_587(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35296, _MF_LITBLOCK, 324, 2);
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35500, _MF_LITBLOCK, 0, 4);
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35508, _MF_LITBLOCK, 0, 4);
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 65068, _MF_LITBLOCK, 0, 4);
			// No key of either class is recorded yet (597 sets the last one, 64904 without and
			// 64908 with duplicates; HIGH-VALUE is "none", as 448, 449 and 405 test it).
			Alphanumeric.InitBlock(_MF_L_LCLBLOCK, 64904, (byte)255, 8);
			if (1          == tz)
			{
				_MF_PERFORM_802794_589(ref _MF_LCDATA);
			}
			else if (_MF_L_LCLBLOCK[37035]               == 0)
			{
				_MF_PERFORM_802794_590(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_591(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Sets 65016 and 35504 from the literal at offset 0 and points apn/apo at the reference
		/// held at 37352 before running 587. Afterwards, a largest total above 4080 sets the status
		/// from the literal at 700 and 37447 to 7.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_190(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			_MF_L_LCLBLOCK[64978] = (Byte)(
			    255
			   );
			
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 65016, _MF_LITBLOCK, 0, 4);
			Reference _MF_L_LVVAR;
			_MF_L_LVVAR   = Reference.GetReference((Int64)(Comp5.Load64bitU(
			    _MF_L_LCLBLOCK,
			    37352,
			    8)),
			    0
			    ,
			    this
			    ); _MF_LCDATA.apn = _MF_L_LVVAR.Bytes; _MF_LCDATA.apo = _MF_L_LVVAR.Index;
			
			Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35504, _MF_LITBLOCK, 0, 4);
			_MF_PERFORM_802794_587(ref _MF_LCDATA);
			if (Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    65016,
			    4)
			    >
			    4080)
			{
				Alphanumeric.CopyBlock(_MF_L_LCLBLOCK, 35296, _MF_LITBLOCK, 700, 2);
				_MF_L_LCLBLOCK[37447] = (Byte)(
				    7
				   );
				
			}
			// While the status is still 0x30, 65064 becomes 64900 times 76 plus 65068, so 3
			// entries and 40 record bytes give 268.
			if (_MF_L_LCLBLOCK[35296] == 0x30)
			{
				Buffer.BlockCopy(_MF_L_LCLBLOCK, 64900, _MF_L_LCLBLOCK, 65064, 4);
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    65064,
				    4)
				    *  76),
				    _MF_L_LCLBLOCK,
				    65064
				    );
				
				Comp5.Store32bit((Int32)(Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    65064,
				    4)
				    +
				    Comp5.Load32bitU(
				    _MF_L_LCLBLOCK,
				    65068,
				    4)
				    ),
				    _MF_L_LCLBLOCK,
				    65064
				    );
				
				// 210 runs only for these five values of 37441.
				if (_MF_L_LCLBLOCK[37441] == 4
				    ||
				    _MF_L_LCLBLOCK[37441] == 8
				    ||
				    _MF_L_LCLBLOCK[37441] == 16
				    ||
				    _MF_L_LCLBLOCK[37441] == 9
				    ||
				    _MF_L_LCLBLOCK[37441] == 12)
				{
					_MF_PERFORM_802794_210(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Sets mode bytes by the value at 64979: 9 sets 65078, 65074 and 64995 and clears 64990; 8
		/// and 16 set 65074; 9, 8, 16 and 12 then call 207. For 64979 of 3 or more, 64983 becomes
		/// 64981 plus one. 208 runs in every case.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_201(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			switch (_MF_L_LCLBLOCK[64979])
			{
				case 9:
				_MF_L_LCLBLOCK[65078] = (Byte)(
				    1
				   );
				
				_MF_L_LCLBLOCK[65074] = (Byte)(
				    1
				   );
				
				_MF_L_LCLBLOCK[64995] = (Byte)(
				    2
				   );
				
				_MF_L_LCLBLOCK[64990] = (Byte)(
				    0
				   );
				
				_MF_PERFORM_802794_207(ref _MF_LCDATA);
				break;
				case 8:
				case 16:
				_MF_L_LCLBLOCK[65074] = (Byte)(
				    1
				   );
				
				_MF_PERFORM_802794_207(ref _MF_LCDATA);
				break;
				case 12:
				_MF_PERFORM_802794_207(ref _MF_LCDATA);
				break;
			}
			// Case 9 clears 64990 before 207 runs, so setting 64981 here and calling 209 below
			// depend on what 207 leaves in 64990.
			if (_MF_L_LCLBLOCK[64990]            != 0)
			{
				_MF_L_LCLBLOCK[64981] = (Byte)(
				    1
				   );
				
			}
			if (_MF_L_LCLBLOCK[64979] >= 3)
			{
				_MF_L_LCLBLOCK[64983] = (Byte)(
				    _MF_L_LCLBLOCK[64981]
				   );
				
				_MF_L_LCLBLOCK[64983] = (Byte)(
				    _MF_L_LCLBLOCK[64983] + 1
				   );
				
			}
			_MF_PERFORM_802794_208(ref _MF_LCDATA);
			if (_MF_L_LCLBLOCK[64990]            != 0)
			{
				_MF_PERFORM_802794_209(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Zeroes art from aru+241 up to aru plus 64784, a length of 64784 minus 241, so 1024
		/// clears 783 bytes. It then stores 64784 at 35396 and calls 623.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_214(
		    ref _MF_LCTYPE_3 _MF_LCDATA
		)
		{
			byte[] _MF_L_LCLBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 64784, _MF_L_LCLBLOCK, 35480, 4);
			Comp5.Store32bit((Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35480,
			    4)
			    -  241),
			    _MF_L_LCLBLOCK,
			    35480
			    );
			
			Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru +  241,
			    ((Byte)(0x0)), (Int32)(Comp5.Load32bitU(
			    _MF_L_LCLBLOCK,
			    35480,
			    4)));
			
			Buffer.BlockCopy(_MF_L_LCLBLOCK, 64784, _MF_L_LCLBLOCK, 35396, 4);
			_MF_PERFORM_802794_623(ref _MF_LCDATA);
		}
	}
}
