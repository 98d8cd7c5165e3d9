/*
 * Builds a per-category trace mask from tracing-facility settings and expands it into a table of
 * levels. It also fills the count, pointer, length and type tables that describe an event's
 * values. _MF_PERFORM_346_2 runs while the word at offset 8 is zero: it gets a tracer handle into
 * offset 16 and reads its level into 20. If that level is not 0xFFFFFFFF, it builds the mask at 24
 * by reading one property per category index through _MF_PERFORM_346_295, _MF_PERFORM_346_124 and
 * _MF_PERFORM_346_296. _MF_PERFORM_346_294 then turns the mask into ten level words at 40, and
 * emitters such as _MF_PERFORM_346_85 test one of those words, set an event code at 14288 and call
 * _MF_PERFORM_346_298 to build the tables. The local block words 14272, 14276, 14280 and 14296 are
 * scratch shared by these methods, so their values do not carry over from one helper to the next.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	
	public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
	{
		
		/// <summary>
		/// Builder for event code 9, which describes a single value: the field at 14422 in the
		/// local block, as slot 1 with length 2 and type 3. It writes the same tables the other
		/// builders use: the count at 14280, 4-byte lengths from 14804, 4-byte types from 14860 and
		/// 8-byte pointers from 14920.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_301(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			// With a count of 1, only entry 0 of each table is filled.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(
				(int) 1, 
				_MF_LCDATA._MF_LCBLOCK, 
				14280
			);
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(
				(int) 2, 
				_MF_LCDATA._MF_LCBLOCK, 
				14804
			);
			// The type here is the fixed value 3. The tail of _MF_PERFORM_346_300 takes the type
			// for the same field from the literal block instead.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(
				(int) 3, 
				_MF_LCDATA._MF_LCBLOCK, 
				14860
			);
			// The pointer is taken at offset 0 of the local block field at 14422 and pairs with
			// the length 2 stored above.
			global::QuabeVex.COBOL.Program.Comp5.Store64bit(
				global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14422, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
				_MF_LCDATA._MF_LCBLOCK, 
				14920
			);
		}
		
		/// <summary>
		/// Builder for event code 2. With an akm record, slots 1 and 2 point at two 4-byte fields
		/// of that record, picked by its selector byte, and slot 3 points at the local field at
		/// 14422. akn is added to every field offset, so it is the record's starting index inside
		/// akm.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_300(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			
			// With no akm record there is only the trailing value, so the count stays at 1 and the
			// tail writes slot 1.
			if (_MF_LCDATA.akm == null)
			{
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14280
				);
			}
			else
			{
				// Two record fields plus the trailing value give the count of 3.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 3, 
					_MF_LCDATA._MF_LCBLOCK, 
					14280
				);
				// A byte equal to 1 at akn + 4 selects the offsets 152 and 100. Any other value
				// selects 31 and 106. The byte at 160 makes the same test.
				if (_MF_LCDATA.akm[_MF_LCDATA.akn + 4] == 1)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 152, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920
					);
					// The length table steps 4 bytes per slot while the pointer table steps 8.
					// That is why slot 2 is at 14804 + 4 in this table and at 14920 + 8 in the
					// pointer table.
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 4, 
						_MF_LCDATA._MF_LCBLOCK, 
						14804
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 100, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 8
					);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 4, 
						_MF_LCDATA._MF_LCBLOCK, 
						14804 + 4
					);
				}
				else
				{
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 31, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920
					);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 4, 
						_MF_LCDATA._MF_LCBLOCK, 
						14804
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 106, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 8
					);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 4, 
						_MF_LCDATA._MF_LCBLOCK, 
						14804 + 4
					);
				}
				// In both branches, values 1 and 2 get type 4 here.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 4, 
					_MF_LCDATA._MF_LCBLOCK, 
					14860
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 4, 
					_MF_LCDATA._MF_LCBLOCK, 
					14860 + 4
				);
			}
			
			// The last slot always points at the block at 14422. Its offset comes from the count:
			// with a count of 1 the pointer goes to 14920, and with 3 it goes to 14920 + 16. The
			// method stores the count before it reaches this line, so moving the count store lower
			// would put this pointer in the wrong slot.
			global::QuabeVex.COBOL.Program.Comp5.Store64bit(
				global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14422, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
				_MF_LCDATA._MF_LCBLOCK, 
				(int)(14920 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280, 4) - 1) * 8))
			);
			// The length table holds 4-byte entries from 14804, so for a count of 3 the length
			// goes to 14804 + 8. This value is 2, which is the length of the final value.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(
				(int) 2, 
				_MF_LCDATA._MF_LCBLOCK, 
				(int)(14804 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280, 4) - 1) * 4))
			);
			// The type table holds 4-byte entries from 14860, and the type of the last slot is
			// copied from the first 4 bytes of the literal block.
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14860 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280, 4) - 1) * 4), _MF_LITBLOCK, (int) 0, (int) 4);
			// When this returns, slots 1 up to the count are complete in all three tables for
			// _MF_PERFORM_346_298.
			return;
		}
		
		/// <summary>
		/// Builder for event code 1. With an akm record it fills eleven slots, and slots 2 to 11
		/// point at record fields chosen by the selector byte. With selector 1 the offsets are 152,
		/// 100, 92, 96, 88, 6, 7, 22, 28 and 20. Otherwise they are 31, 106, 57, 45, 55, 6, 7, 25,
		/// 27 and 40.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_299(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			if (_MF_LCDATA.akm == null)
			{
				// When there is no akm record, the count is copied from the literal block and no
				// slots are filled.
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, (int) 14280, _MF_LITBLOCK, (int) 0, (int) 4);
			}
			else
			{
				// Eleven matches the last pointer written below, at 14920 + 80, since (11 - 1) * 8
				// = 80.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 11, 
					_MF_LCDATA._MF_LCBLOCK, 
					14280
				);
				// Slot 1 points at the selector byte itself and is given length 1 below. So the
				// byte that picks the branch is also passed on as a value.
				global::QuabeVex.COBOL.Program.Comp5.Store64bit(
					global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 4, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
					_MF_LCDATA._MF_LCBLOCK, 
					14920
				);
				// Only slots 2 to 11 depend on the selector. Slots 7 and 8 use offsets 6 and 7 in
				// both branches.
				if (_MF_LCDATA.akm[_MF_LCDATA.akn + 4] == 1)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 152, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 8
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 100, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 16
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 92, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 24
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 96, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 32
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 88, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 40
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 6, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 48
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 7, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 56
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 22, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 64
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 28, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 72
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 20, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 80
					);
				}
				else
				{
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 31, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 8
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 106, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 16
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 57, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 24
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 45, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 32
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 55, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 40
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 6, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 48
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 7, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 56
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 25, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 64
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 27, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 72
					);
					global::QuabeVex.COBOL.Program.Comp5.Store64bit(
						global::QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.akm, _MF_LCDATA.akn + 40, 0, (global::QuabeVex.COBOL.Program.IObjectControl) this), 
						_MF_LCDATA._MF_LCBLOCK, 
						14920 + 80
					);
				}
				// The lengths for slots 1 to 11 are 1, 4, 4, 2, 2, 2, 1, 1, 1, 1, 1. They are set
				// once for both selector values, so each branch's field in a given slot is
				// described with the same width.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 4, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 4
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 4, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 8
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 2, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 12
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 2, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 16
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 2, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 20
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 24
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 28
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 32
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 36
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14804 + 40
				);
				// Slots 1 and 2 get type 4, and the loop below continues the same type up to slot
				// 6.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 4, 
					_MF_LCDATA._MF_LCBLOCK, 
					14860
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 4, 
					_MF_LCDATA._MF_LCBLOCK, 
					14860 + 4
				);
				// Slots 3 to 6 get type 4. The loop counter lives at 14296 in the block rather
				// than in a local, so any helper that also uses 14296 must not be called inside
				// this loop.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 3, 
					_MF_LCDATA._MF_LCBLOCK, 
					14296
				);
				// The bound is inclusive: the counter takes 3, 4, 5 and 6, writing type entries
				// 14860 + 8 through 14860 + 20, and leaves 7 in 14296.
				while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) <= (uint) 6)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 4, 
						_MF_LCDATA._MF_LCBLOCK, 
						14860 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) - 1) * 4)
					);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) + 1), 
						_MF_LCDATA._MF_LCBLOCK, 
						14296
					);
				}
				// Slots 7 to 11 take the literal type, copied from the literal block in the same
				// way as the default case.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 7, 
					_MF_LCDATA._MF_LCBLOCK, 
					14296
				);
				// Again inclusive: counters 7 to 11 cover type entries 14860 + 24 through 14860 +
				// 40, and the counter finishes at 12.
				while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) <= (uint) 11)
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14860 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) - 1) * 4), _MF_LITBLOCK, (int) 0, (int) 4);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) + 1), 
						_MF_LCDATA._MF_LCBLOCK, 
						14296
					);
				}
			}
			// When akm is null only the count is set, so readers of these tables go by the count
			// at 14280 rather than assuming eleven slots.
			return;
		}
		
		/// <summary>
		/// Dispatches on the event code at 14288 to the builder that fills the count and value
		/// tables. It then calls _MF_PERFORM_346_76 with the same local data, whichever case ran.
		/// Codes 5, 6 and 7, and any code not listed, set only the count, which comes from the
		/// first 4 literal bytes. The code is read unsigned, so a negative value stored there would
		/// fall to the default case.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_298(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			// The caller sets the event code at 14288 before this runs.
			switch (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14288, 4))
			{
				case (uint) 1: 
				{
					_MF_PERFORM_346_299(ref _MF_LCDATA);
					break;
				}
				
				case (uint) 2: 
				{
					_MF_PERFORM_346_300(ref _MF_LCDATA);
					break;
				}
				
				case (uint) 9: 
				{
					_MF_PERFORM_346_301(ref _MF_LCDATA);
					break;
				}
				
				// Codes 10 and 14 share one builder.
				case (uint) 10: 
				case (uint) 14: 
				{
					_MF_PERFORM_346_302(ref _MF_LCDATA);
					break;
				}
				
				case (uint) 5: 
				case (uint) 6: 
				case (uint) 7: 
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, (int) 14280, _MF_LITBLOCK, (int) 0, (int) 4);
					break;
				}
				
				case (uint) 8: 
				{
					_MF_PERFORM_346_303(ref _MF_LCDATA);
					break;
				}
				
				default: 
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, (int) 14280, _MF_LITBLOCK, (int) 0, (int) 4);
					break;
				}
				
			}
			// This runs after every case, so it sees the count and tables left by the chosen case.
			_MF_PERFORM_346_76(ref _MF_LCDATA);
			return;
		}
		
		/// <summary>
		/// Emits event code 5 with the word at 14292 set to 1, but only when the third entry of the
		/// level table allows it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_85(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			// The event is built only when the word at offset 48 is 1 or lower; this is the flag
			// that _MF_PERFORM_346_294 derives for bit 2 (value 4), and it holds -1 when that flag
			// is off. Because the test is unsigned, -1 reads as 0xFFFFFFFF and skips the event.
			if ((uint) 1 >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 48, (int) 4))
			{
				// Code 5 takes the count-only case in _MF_PERFORM_346_298.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 5, 
					_MF_LCDATA._MF_LCBLOCK, 
					14288
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14292
				);
				_MF_PERFORM_346_298(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// Applies one property value, read into 14276 by _MF_PERFORM_346_124, to the mask at
		/// working-storage offset 24. The index at 14272 picks the target: 0 means the whole mask,
		/// and i from 1 to 10 means bit i - 1. For index 0, a nonzero value sets all 32 bits to -1
		/// and zero copies the first 4 literal bytes. For other indexes, a nonzero value sets the
		/// bit and zero clears it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_296(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) == (uint) 0)
			{
				if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14276, 4) != (uint) 0)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) -1, 
						GARDELIO, 
						(int) 24
					);
				}
				else
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(GARDELIO, (int) 24, _MF_LITBLOCK, (int) 0, (int) 4);
				}
			}
			else
			{
				// The index is copied into 14280 and reduced by one, and then 14296 is doubled
				// that many times to build the bit. Both fields are shared scratch space.
				System.Buffer.BlockCopy((System.Array) _MF_LCDATA._MF_LCBLOCK, (int) 14272, (System.Array) _MF_LCDATA._MF_LCBLOCK, (int) 14280, (int) 4);
				// Example: index 3 is copied as 3 and reduced to 2. Two doublings of the 1 at
				// 14296 then give 4, which is bit 2.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280, 4) - 1), 
					_MF_LCDATA._MF_LCBLOCK, 
					14280
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) 1, 
					_MF_LCDATA._MF_LCBLOCK, 
					14296
				);
				
				// The shift count is read into a local once, so the loop does not reread 14280
				// while it runs.
				uint shiftCount = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280, 4);
				while (shiftCount != (uint) 0)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) ((uint) global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) * 2), 
						_MF_LCDATA._MF_LCBLOCK, 
						14296
					);
					shiftCount--;
				}
				if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14276, 4) != (uint) 0)
				{
					// A nonzero property value ORs the bit in and leaves all other bits unchanged.
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) ((uint) global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 24, (int) 4) | global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4)), 
						GARDELIO, 
						(int) 24
					);
				}
				else
				{
					// A zero value clears only this bit by ANDing the mask with its complement.
					// For example, mask 7 with bit 4 gives 3.
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) ((uint) global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 24, (int) 4) & ~global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4)), 
						GARDELIO, 
						(int) 24
					);
				}
			}
		}
		
		/// <summary>
		/// Reads one component property for the tracer whose handle is at working-storage offset
		/// 16. The name is taken from the 271-byte field at 14480, so the caller places the name
		/// there first. The value comes back into 14276 as a 4-byte word, and the return code goes
		/// to amt.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_124(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			_MF_LCDATA.amt = (uint)global::QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(
				(uint) 536870915u, 
				new global::QuabeVex.COBOL.Program.Reference(GARDELIO, 16, 4, 185122819), 
				new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 14480, 271, (int) -1744830464), 
				global::QuabeVex.COBOL.Program.Reference.getNull(), 
				new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 14276, 4, 185122819)
			);
		}
		
		/// <summary>
		/// Reads the property named at 14480 and applies its value to the mask only when the read
		/// returns 0. On any other return the mask is left as it was.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_295(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			_MF_PERFORM_346_124(ref _MF_LCDATA);
			// amt is overwritten by every facility call, so it is tested right after
			// _MF_PERFORM_346_124.
			if (_MF_LCDATA.amt == (uint) 0)
			{
				_MF_PERFORM_346_296(ref _MF_LCDATA);
			}
			return;
		}
		
		/// <summary>
		/// Expands the mask at offset 24 into ten 4-byte words at offsets 40 to 79. Entry i gets
		/// the tracer level from offset 20 when bit i - 1 is set, and -1 otherwise. For example, a
		/// mask of 5 with level 2 gives 2, -1, 2, and then -1 for entries 4 to 10.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_294(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			// This reuses 14276 and 14272, which hold the property value and index during the
			// reads in _MF_PERFORM_346_2, so it runs only after those reads are done. 14276 starts
			// as the bit for entry 1 and doubles each pass, reaching 512 for entry 10.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(
				(int) 1, 
				_MF_LCDATA._MF_LCBLOCK, 
				14276
			);
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(
				(int) 1, 
				_MF_LCDATA._MF_LCBLOCK, 
				14272
			);
			while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) <= (uint) 10)
			{
				if ((global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 24, (int) 4) & global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14276, 4)) != (uint) 0)
				{
					// A set bit copies the 4 bytes of the level at offset 20 unchanged.
					System.Buffer.BlockCopy((System.Array) GARDELIO, (int) 20, (System.Array) GARDELIO, (int) (40 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) - 1) * 4)), (int) 4);
				}
				else
				{
					// -1 marks a category that is switched off.
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) -1, 
						GARDELIO, 
						(int) (40 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) - 1) * 4))
					);
				}
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) ((uint) global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14276, 4) * 2), 
					_MF_LCDATA._MF_LCBLOCK, 
					14276
				);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(
					(int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) + 1), 
					_MF_LCDATA._MF_LCBLOCK, 
					14272
				);
			}
			// The closing alphanumeric move, with lengths 40 and 128, runs after all ten entries
			// are filled, so it works on the finished table.
			global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(GARDELIO, (int) 40, GARDELIO, (int) 168, (int) 40, (int) 128);
		}
		
		/// <summary>
		/// One-time setup of tracing state, skipped once the word at offset 8 is nonzero. Both
		/// outcomes below store 288 there, so later calls return at once. The tracer name is 12
		/// literal bytes placed in a 16-byte field at 14256. The handle written to offset 16 is
		/// what every later property and level call here passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_2(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			#pragma warning disable 168, 219, 649
			byte[] GARDELIO = this._MF_WSBLOCK;
			#pragma warning restore 168, 219, 649
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 8, (int) 4) == (uint) 0)
			{
				System.Buffer.BlockCopy((System.Array) _MF_LITBLOCK, (int) 2545, (System.Array) _MF_LCDATA._MF_LCBLOCK, (int) 14256, (int) 12);
				_MF_LCDATA.amt = (uint)global::QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_TRACER_GET(
					(uint) 1073741824u, 
					new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 14256, 16, (int) -1744830464), 
					new global::QuabeVex.COBOL.Program.Reference(GARDELIO, 16, 4, 185122819)
				);
				// A nonzero return means no tracer was obtained. The mask falls back to the
				// literal bytes, but the level table is still built, so it exists after setup on
				// both paths.
				if (_MF_LCDATA.amt != (uint) 0)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 288, 
						GARDELIO, 
						(int) 8
					);
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(GARDELIO, (int) 24, _MF_LITBLOCK, (int) 0, (int) 4);
					_MF_PERFORM_346_294(ref _MF_LCDATA);
				}
				else
				{
					// The level written to offset 20 is the value that _MF_PERFORM_346_294 copies
					// into each enabled entry.
					_MF_LCDATA.amt = (uint)global::QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_TRACER_LEVEL_GET(
						(uint) 0u, 
						new global::QuabeVex.COBOL.Program.Reference(GARDELIO, 16, 4, 185122819), 
						new global::QuabeVex.COBOL.Program.Reference(GARDELIO, 20, 4, 185122819)
					);
					// A level of 0xFFFFFFFF leaves the mask at the literal value, so no category
					// properties are read.
					if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 20, (int) 4) == 4294967295u)
					{
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(GARDELIO, (int) 24, _MF_LITBLOCK, (int) 0, (int) 4);
					}
					else
					{
						// Setting 14296 to 1 and then subtracting 1 gives zero shifts, so the
						// starting mask is exactly 1, which is bit 0.
						global::QuabeVex.COBOL.Program.Comp5.Store32bit(
							(int) 1, 
							_MF_LCDATA._MF_LCBLOCK, 
							14296
						);
						global::QuabeVex.COBOL.Program.Comp5.Store32bit(
							(int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4) - 1), 
							_MF_LCDATA._MF_LCBLOCK, 
							14296
						);
						// The mask starts at 1, so bit 0 is on before any property is read. The
						// property for index 1 can still clear it.
						global::QuabeVex.COBOL.Program.Comp5.Store32bit(
							(int) 1, 
							GARDELIO, 
							(int) 24
						);
						
						uint shiftCount = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14296, 4);
						while (shiftCount != (uint) 0)
						{
							global::QuabeVex.COBOL.Program.Comp5.Store32bit(
								(int) ((uint) global::QuabeVex.COBOL.Program.Comp5.Load32bitU(GARDELIO, (int) 24, (int) 4) * 2), 
								GARDELIO, 
								(int) 24
							);
							shiftCount--;
						}
						// Index 0 first reads the property named by the 4 literal bytes, and that
						// property can set or clear the whole mask. Then indexes 1 to 10 read the
						// 8-byte names stored at 296 + (i-1)*8, so that each one can set or clear
						// its own bit.
						global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, (int) 14272, _MF_LITBLOCK, (int) 0, (int) 4);
						// Only the first 4 bytes of the 271-byte name field at 14480 are replaced
						// here, and only 8 in the loop below. The rest of the field keeps what it
						// already held.
						System.Buffer.BlockCopy((System.Array) _MF_LITBLOCK, (int) 2557, (System.Array) _MF_LCDATA._MF_LCBLOCK, (int) 14480, (int) 4);
						_MF_PERFORM_346_295(ref _MF_LCDATA);
						// 14272 is reset to 1 because it still holds the literal bytes used for
						// the index-0 read, and _MF_PERFORM_346_296 does not change it.
						global::QuabeVex.COBOL.Program.Comp5.Store32bit(
							(int) 1, 
							_MF_LCDATA._MF_LCBLOCK, 
							14272
						);
						while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) <= (uint) 10)
						{
							// Example: index 3 copies the 8 bytes at 296 + (3 - 1) * 8 = 312.
							System.Buffer.BlockCopy((System.Array) GARDELIO, (int) (296 + ((int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) - 1) * 8)), (System.Array) _MF_LCDATA._MF_LCBLOCK, (int) 14480, (int) 8);
							// Each read is applied before the next name is copied in, because all
							// reads share the name buffer at 14480 and the value word at 14276.
							_MF_PERFORM_346_295(ref _MF_LCDATA);
							global::QuabeVex.COBOL.Program.Comp5.Store32bit(
								(int) (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14272, 4) + 1), 
								_MF_LCDATA._MF_LCBLOCK, 
								14272
							);
						}
					}
					// 288 is stored after the mask is final and before the level table is built.
					// Any nonzero value here keeps setup from running again.
					global::QuabeVex.COBOL.Program.Comp5.Store32bit(
						(int) 288, 
						GARDELIO, 
						(int) 8
					);
					// The table is built last, so it reflects every property read above.
					_MF_PERFORM_346_294(ref _MF_LCDATA);
				}
			}
			return;
		}
	}
}
