/*
 * Routines that share one working-storage byte array, _MF_WSBLOCK, addressed by fixed offsets,
 * along with the reference pairs in _MF_LCDATA and the fields zx, zy, zz, aaa, aac, aad and aan.
 * _MF_PERFORM_346_108 gathers a run of 276-byte table entries, and _MF_PERFORM_346_83 flattens
 * their counts into the aan index list. _MF_PERFORM_346_22 then lays out one record per index and
 * passes each record to _MF_PERFORM_346_231, which handles it directly or through
 * _MF_PERFORM_346_236. After a loop driven by _MF_PERFORM_346_69 and _MF_PERFORM_346_110,
 * _MF_PERFORM_346_111 flushes a buffer, either through CBL_WRITE_FILE or into an in-memory pointer
 * list. Every bool method returns true only when a callee returned true, which jumps to L0, and
 * each caller passes that straight up.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class EXTSM
		: IObjectControl
	{
		/// <summary>
		/// The record at the pointer in offset 13424 is updated from the results of
		/// _MF_PERFORM_346_160/184 and _MF_PERFORM_346_161/54, and adc/ade are repointed for that
		/// work. The byte at 13476 equal to 48 selects the compare-and-copy path at the end; any
		/// other value marks the record with 2 and lowers the count at 5464.
		/// </summary>
		private bool _MF_PERFORM_346_236(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			// The saved zy value picks the 16-byte slot in the aeh/aei table whose 64-bit counter
			// at slot offset 8 is incremented below.
			Comp5.Store32bit( (int)zy, _MF_LOCAL_WS, (int)13488U );
			_MF_PERFORM_346_72(ref _MF_LCDATA);
			if(_MF_LOCAL_WS[1048] == 0)
			{
				if(_MF_PERFORM_346_160(ref _MF_LCDATA))
					goto L0;
			}
			else
			{
				_MF_PERFORM_346_184(ref _MF_LCDATA);
			}
			// The current adc/ade view is saved as a pointer at 656 and restored at the end. An
			// early return through L0 skips that restore, so adc/ade stay pointed at the address
			// from 1064.
			Comp5.Store64bit( Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, (IObjectControl)this), _MF_LOCAL_WS, (int)656U );
			Reference _MF_TEMP_REF_15 = Reference.GetReference( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 1064, 8 ), 0, (IObjectControl)this );
			_MF_LCDATA.adc = _MF_TEMP_REF_15.Bytes;
			_MF_LCDATA.ade = _MF_TEMP_REF_15.Index;
			if(_MF_LOCAL_WS[14172] == 0)
			{
				if(_MF_PERFORM_346_161(ref _MF_LCDATA))
					goto L0;
				if( ( _MF_LOCAL_WS[14169] == 1 ) && ( _MF_LOCAL_WS[13476] == 48 ) )
				{
					// With the value 3 stored at 13488, the counter sits at aei + 8 + (3 - 1) *
					// 16, that is aei + 40.
					Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA.aeh, _MF_LCDATA.aei + 8 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 13488, 4 ) - 1) * 16, 8 ) + (long)1,  _MF_LCDATA.aeh, _MF_LCDATA.aei + 8 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 13488, 4 ) - 1) * 16);
				}
			}
			else
			{
				// _MF_PERFORM_346_161 repeats until the byte at 13476 is no longer 48, or until
				// _MF_PERFORM_346_54 leaves 14174 nonzero. In the second case both the total at
				// 13992 and the per-slot counter are incremented once.
				while(true)
				{
					if(_MF_PERFORM_346_161(ref _MF_LCDATA))
						goto L0;
					if(_MF_LOCAL_WS[13476] != 48)
						break;
					if(_MF_PERFORM_346_54(ref _MF_LCDATA))
						goto L0;
					if(_MF_LOCAL_WS[14174] != 0)
					{
						Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13992, 8 ) + (long)1,  _MF_LOCAL_WS, 13992);
						Comp5.Store64bit((long)Comp5.Load64bitU( _MF_LCDATA.aeh, _MF_LCDATA.aei + 8 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 13488, 4 ) - 1) * 16, 8 ) + (long)1,  _MF_LCDATA.aeh, _MF_LCDATA.aei + 8 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 13488, 4 ) - 1) * 16);
						break;
					}
				}
			}
			if(_MF_LOCAL_WS[13476] != 48)
			{
				Reference _MF_TEMP_REF_213 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
				// Writes 2 into the byte 8 into the record, drops the remaining count at 5464 by
				// one, and resets 13476 from literal bytes 6–7.
				_MF_TEMP_REF_213.Bytes[_MF_TEMP_REF_213.Index+8] = (byte)2;
				Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5464, 4 ) - 1, _MF_LOCAL_WS, (int)5464U );
				Alphanumeric.CopyBlock(_MF_LOCAL_WS, 13476, _MF_LITBLOCK, 6, 2);
			}
			else
			{
				if(_MF_PERFORM_346_63(ref _MF_LCDATA))
					goto L0;
				_MF_LOCAL_WS[65892] = (byte)0;
				Reference _MF_TEMP_REF_279 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
				// Only the first byte of 65892 is cleared here, and the compare runs for the
				// length stored at 5400. Because of the && short-circuit, _MF_PERFORM_346_238 is
				// called only when the record data sorts lower.
				if( ( Alphanumeric.CompareAlphaToAlpha(_MF_TEMP_REF_279.Bytes, _MF_TEMP_REF_279.Index+8, _MF_LOCAL_WS, 65892, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5400, 4 ), (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5400, 4 )) < 0 ) && ( _MF_PERFORM_346_238(ref _MF_LCDATA)))
					goto L0;
				Reference _MF_TEMP_REF_307 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
				// Equal data sets flag 1056. Otherwise the bytes at 65892 overwrite the record's
				// data at offset 8.
				if(Alphanumeric.CompareAlphaToAlpha(_MF_TEMP_REF_307.Bytes, _MF_TEMP_REF_307.Index+8, _MF_LOCAL_WS, 65892, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5400, 4 ), (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5400, 4 )) == 0)
				{
					_MF_LOCAL_WS[1056] = (byte)1;
				}
				else
				{
					Reference _MF_TEMP_REF_337 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
					Alphanumeric.MoveAlphaToAlpha(_MF_LOCAL_WS, 65892, _MF_TEMP_REF_337.Bytes, _MF_TEMP_REF_337.Index+8, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5400, 4 ), (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5400, 4 ));
				}
			}
			Reference _MF_TEMP_REF_367 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 656, 8 ), 0, (IObjectControl)this);
			_MF_LCDATA.adc = _MF_TEMP_REF_367.Bytes;
			_MF_LCDATA.ade = _MF_TEMP_REF_367.Index;
			return false;
		L0: ;
			return true;
		}
		/// <summary>
		/// Clears flag 1056, then either hands the record to _MF_PERFORM_346_236 (when 1050 is
		/// nonzero) or copies its data into 65892 and works on its 4-byte field at record offset 4.
		/// zy is saved in zz and restored on normal exit only; an L0 exit leaves zy changed.
		/// </summary>
		private bool _MF_PERFORM_346_231(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			_MF_LOCAL_WS[1056] = (byte)0;
			zz = zy;
			if(_MF_LOCAL_WS[1050] != 0)
			{
				if(_MF_PERFORM_346_236(ref _MF_LCDATA))
					goto L0;
			}
			else
			{
				Reference _MF_TEMP_REF_437 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
				Alphanumeric.MoveAlphaToAlpha(_MF_TEMP_REF_437.Bytes, _MF_TEMP_REF_437.Index+8, _MF_LOCAL_WS, 65892, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5392, 4 ), (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5392, 4 ));
				Reference _MF_TEMP_REF_510 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
				System.Buffer.BlockCopy(_MF_TEMP_REF_510.Bytes, _MF_TEMP_REF_510.Index+4, _MF_LOCAL_WS, 1024, 4);
				// The in-place path needs all three conditions: the byte at 5432 is 2, flag 1059
				// is clear and the record's field is nonzero. The field is then decremented and
				// written back. A field of 1 becomes 0, so the next visit takes the else branch.
				if( ( _MF_LOCAL_WS[5432] == 2 ) && ( _MF_LOCAL_WS[1059] == 0 ) && ( Comp5.Load32bitU( _MF_LOCAL_WS, 1024, 4 ) != 0 ))
				{
					Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 1024, 4 ) - 1, _MF_LOCAL_WS, (int)1024U );
					Reference _MF_TEMP_REF_574 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
					System.Buffer.BlockCopy(_MF_LOCAL_WS, 1024, _MF_TEMP_REF_574.Bytes, _MF_TEMP_REF_574.Index+4, 4);
					_MF_LOCAL_WS[1056] = (byte)1;
				}
				else
				{
					// zy is swapped for its aan entry so that _MF_PERFORM_346_237 sees the mapped
					// index. zy is restored from zz afterwards.
					zy = aan[ (int)zy - 1];
					if(_MF_PERFORM_346_237(ref _MF_LCDATA))
						goto L0;
				}
			}
			zy = zz;
			return false;
		L0: ;
			return true;
		}
		/// <summary>
		/// Walks zx records that start at the base pointer in 5352 and sit the stride in 5396
		/// apart. For each record it writes the 1-based position zy into the first 4 bytes and runs
		/// _MF_PERFORM_346_231. It then fills a table of record pointers and computes a power of
		/// two from the count left at 5464.
		/// </summary>
		private bool _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 5352, 8 ), _MF_LOCAL_WS, (int)13424U );
			_MF_LOCAL_WS[1048] = (byte)0;
			Comp5.Store32bit( (int)zx, _MF_LOCAL_WS, (int)5464U );
			for(zy = 1;zy <= zx;zy+=1) 
			{
				Reference _MF_TEMP_REF_639;
				if(_MF_LOCAL_WS[1050] == 0)
				{
					Comp5.Store32bit( (int)aan[ (int)zy - 1], _MF_LOCAL_WS, (int)688U );
					// Entry aan[zy-1] of the 44-byte table at 7700 is copied into the work area at
					// 5288, changed, and copied back at the end of the pass.
					System.Buffer.BlockCopy(_MF_LOCAL_WS, 7700 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 688, 4 ) - 1) * 44, _MF_LOCAL_WS, 5288, 44);
					Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 13440, 8 ), _MF_LOCAL_WS, (int)5316U );
					// A nonzero pointer at entry offset 36 (5324) gets its first 4 bytes reset
					// from the literal block.
					if( Comp5.Load64bitU( _MF_LOCAL_WS, 5324, 8 ) != 0 )
					{
						_MF_TEMP_REF_639 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 5324, 8 ), 0, (IObjectControl)this);
						_MF_LCDATA.aep = _MF_TEMP_REF_639.Bytes;
						_MF_LCDATA.aeq = _MF_TEMP_REF_639.Index;
						Alphanumeric.CopyBlock(_MF_LCDATA.aep, _MF_LCDATA.aeq, _MF_LITBLOCK, 0, 4);
					}
					// The pointer at 13440 moves by the per-item size in 1028 after being stored
					// into the entry, so each entry receives its own region.
					Reference.ChangePointer64Address(_MF_LOCAL_WS, 13440, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 1028, 4 ), 0, (IObjectControl)this);
					System.Buffer.BlockCopy(_MF_LOCAL_WS, 5288, _MF_LOCAL_WS, 7700 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 688, 4 ) - 1) * 44, 44);
				}
				uint _MF_TEMP_REF_754;
				_MF_TEMP_REF_754 = zy;
				_MF_TEMP_REF_639 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this); Comp5.Store32bit( (int)_MF_TEMP_REF_754, _MF_TEMP_REF_639.Bytes, (int)_MF_TEMP_REF_639.Index );
				_MF_TEMP_REF_639 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), 0, (IObjectControl)this);
				Alphanumeric.CopyBlock(_MF_TEMP_REF_639.Bytes, _MF_TEMP_REF_639.Index+4, _MF_LITBLOCK, 0, 4);
				if(_MF_PERFORM_346_231(ref _MF_LCDATA))
					goto L0;
				// Moves the record pointer at 13424 by the stride in 5396 to reach the next
				// record.
				Reference.ChangePointer64Address(_MF_LOCAL_WS, 13424, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5396, 4 ), 0, (IObjectControl)this);
			}
			Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 5352, 8 ), _MF_LOCAL_WS, (int)13424U );
			// A second pass from the base stores each record's address into a table at 59736 with
			// 24-byte rows. Row aaa holds the record at base + (aaa - 1) * stride.
			for(aaa = 1;aaa <= zx;aaa+=1) 
			{
				Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 13424, 8 ), _MF_LOCAL_WS, (int)59736 + ((int)aaa - 1) * 24);
				Reference.ChangePointer64Address(_MF_LOCAL_WS, 13424, (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5396, 4 ), 0, (IObjectControl)this);
			}
			_MF_LOCAL_WS[1057] = (byte)0;
			_MF_PERFORM_346_232(ref _MF_LCDATA);
			_MF_LOCAL_WS[1048] = (byte)1;
			// Doubles 5468 from 1 while it stays below the count at 5464, then halves it. A count
			// of 5 steps 1, 2, 4, 8 and ends at 4. A count of 8 also gives 4. A count of 0 or 1
			// gives 0.
			for(Comp5.Store32bit( (int)1, _MF_LOCAL_WS, (int)5468U );Comp5.Load32bitU( _MF_LOCAL_WS, 5468, 4 ) < Comp5.Load32bitU( _MF_LOCAL_WS, 5464, 4 );Comp5.Store32bit( (int)( Comp5.Load32bitU( _MF_LOCAL_WS, 5468, 4 ) + Comp5.Load32bitU( _MF_LOCAL_WS, 5468, 4 ) ), _MF_LOCAL_WS, (int)5468U )) 
			{
			}
			Comp5.Store32bit( (int)( Comp5.Load32bitU( _MF_LOCAL_WS, 5468, 4 ) / 2 ), _MF_LOCAL_WS, (int)5468U );
			return false;
		L0: ;
			return true;
		}
		/// <summary>
		/// For aac running down from the value at 5488 to 1, entry aac's count is added to the
		/// total and the indices (aac - 1) * 16 + 1 through (aac - 1) * 16 + count are appended to
		/// aan. Each count is then reset. zx becomes the total and is used to size the per-item
		/// region before _MF_PERFORM_346_22 runs.
		/// </summary>
		private bool _MF_PERFORM_346_83(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			zy = 0;
			Alphanumeric.CopyBlock(_MF_LOCAL_WS, 5472, _MF_LITBLOCK, 0, 4);
			for(aac = Comp5.Load32bitU( _MF_LOCAL_WS, 5488, 4 );aac != 0;aac-=1) 
			{
				Comp5.Store32bit( (int)( Comp5.Load32bitU( _MF_LOCAL_WS, 5472, 4 ) + Comp5.Load32bitU( _MF_LOCAL_WS, 5764 + ((int)aac - 1) * 276, 4 ) ), _MF_LOCAL_WS, (int)5472U );
				Comp5.Store32bit( (int)aac, _MF_LOCAL_WS, (int)5476U );
				Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5476, 4 ) - 1, _MF_LOCAL_WS, (int)5476U );
				if(Comp5.Load32bitU( _MF_LOCAL_WS, 5476, 4 ) != 0)
				{
					// For aac = 2 with a count of 3, the base becomes 16 and aan receives 17, 18
					// and 19. For aac = 1 the base stays 0.
					Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5476, 4 ) * 16, _MF_LOCAL_WS, (int)5476U );
				}
				for(aad = 1;aad <= Comp5.Load32bitU( _MF_LOCAL_WS, 5764 + ((int)aac - 1) * 276, 4 );aad+=1) 
				{
					Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5476, 4 ) + 1, _MF_LOCAL_WS, (int)5476U );
					zy+=1;
					aan[ (int)zy - 1] = Comp5.Load32bitU( _MF_LOCAL_WS, 5476, 4 );
				}
				Alphanumeric.CopyBlock(_MF_LOCAL_WS, 5764 + ((int)aac - 1) * 276, _MF_LITBLOCK, 0, 4);
			}
			zx = Comp5.Load32bitU( _MF_LOCAL_WS, 5472, 4 );
			System.Buffer.BlockCopy(_MF_LOCAL_WS, 13920, _MF_LOCAL_WS, 1028, 4);
			if(zx != 0)
			{
				// The guard skips division when zx is 0, leaving the full value from 13920.
				Comp5.Store32bit( (int)( Comp5.Load32bitU( _MF_LOCAL_WS, 1028, 4 ) / zx ), _MF_LOCAL_WS, (int)1028U );
			}
			// Dividing by 4096 and multiplying back rounds down to a multiple of 4096. For
			// example, 1,000,000 over zx = 10 gives 100,000, which becomes 98,304. When the byte
			// at 630 is 1, the result is capped at 1,048,576.
			Comp5.Store32bit( (int)( Comp5.Load32bitU( _MF_LOCAL_WS, 1028, 4 ) / 4096 ), _MF_LOCAL_WS, (int)1028U );
			Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 1028, 4 ) * 4096, _MF_LOCAL_WS, (int)1028U );
			if( ( _MF_LOCAL_WS[630] == 1 ) && ( Comp5.Load32bitU( _MF_LOCAL_WS, 1028, 4 ) > 1048576 ))
			{
				Comp5.Store32bit( (int)1048576, _MF_LOCAL_WS, (int)1028U );
			}
			// _MF_PERFORM_346_16 runs only when the stride in 5396 is larger than the per-item
			// size. If it returns true, the layout is skipped and true is returned.
			if( ( Comp5.Load32bitU( _MF_LOCAL_WS, 5396, 4 ) <= Comp5.Load32bitU( _MF_LOCAL_WS, 1028, 4 ) ) || ( !_MF_PERFORM_346_16(ref _MF_LCDATA)))
			{
				Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 5344, 8 ), _MF_LOCAL_WS, (int)13440U );
				if(!_MF_PERFORM_346_22(ref _MF_LCDATA))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Advances aac over consecutive entries whose count is at least 16 and adds those counts
		/// to zx. Running past the limit at 5444 increments that limit. Later steps process the
		/// gathered run and store the 8-byte value from 992 into the entry that follows it.
		/// </summary>
		private bool _MF_PERFORM_346_108(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			while(true)
			{
				if(aac > Comp5.Load32bitU( _MF_LOCAL_WS, 5444, 4 ))
				{
					Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5444, 4 ) + 1, _MF_LOCAL_WS, (int)5444U );
					break;
				}
				if(Comp5.Load32bitU( _MF_LOCAL_WS, 5764 + ((int)aac - 1) * 276, 4 ) < 16)
					break;
				zx += Comp5.Load32bitU( _MF_LOCAL_WS, 5764 + ((int)aac - 1) * 276, 4 );
				aac+=1;
			}
			if(!_MF_PERFORM_346_109(ref _MF_LCDATA))
			{
				Comp5.Store32bit( (int)aac, _MF_LOCAL_WS, (int)5488U );
				// The last gathered entry index is aac - 1, and _MF_PERFORM_346_83 counts down
				// from it.
				Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LOCAL_WS, 5488, 4 ) - 1, _MF_LOCAL_WS, (int)5488U );
				if(!_MF_PERFORM_346_83(ref _MF_LCDATA))
				{
					_MF_LOCAL_WS[1059] = (byte)1;
					// The value of 1056 from before each _MF_PERFORM_346_69 call is passed on
					// through 1058 into 1055. The loop ends once 13476 matches literal bytes
					// 70–71, after which 13476 is reset from literal bytes 6–7.
					while(true)
					{
						_MF_LOCAL_WS[1058] = (byte)_MF_LOCAL_WS[1056];
						if(_MF_PERFORM_346_69(ref _MF_LCDATA))
							goto L0;
						if( Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WS, 13476, _MF_LITBLOCK, 70, 2) == 0)
						{
							Alphanumeric.CopyBlock(_MF_LOCAL_WS, 13476, _MF_LITBLOCK, 6, 2);
							break;
						}
						Comp5.Store64bit( Reference.GetPointer64(_MF_LOCAL_WS, 65893, 0, (IObjectControl)this), _MF_LOCAL_WS, (int)640U );
						_MF_LOCAL_WS[1055] = (byte)_MF_LOCAL_WS[1058];
						if(_MF_PERFORM_346_110(ref _MF_LCDATA))
							goto L0;
					}
					if(!_MF_PERFORM_346_111(ref _MF_LCDATA))
					{
						// The destination lies 12 bytes ahead of the count field of entry 5488 + 1
						// in the 276-byte table.
						System.Buffer.BlockCopy(_MF_LOCAL_WS, 992, _MF_LOCAL_WS, 5752 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 5488, 4 ) + 1 - 1) * 276, 8);
						return false;
					}
				}
			}
		L0: ;
			return true;
		}
		/// <summary>
		/// The 32-bit length at 13888 is written most-significant byte first into 1008–1011, the
		/// byte order the transfer helpers read it back in. The buffer is then written to the file
		/// handle (no target pointer at 13896) or appended in memory. The new offset from 13880 is
		/// recorded in the 44-byte entry indexed by 5448.
		/// </summary>
		private bool _MF_PERFORM_346_111(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			{
				uint _MF_CONV_24;
				_MF_CONV_24 = Comp5.Load32bitU( _MF_LOCAL_WS, 13888, 4 );
				byte[] _MF_WORK = _MF_LOCAL_WS;
				int _MF_INDEX = 1008;
				_MF_WORK[_MF_INDEX + 3] = (byte) _MF_CONV_24 ;
				_MF_WORK[_MF_INDEX + 2] = (byte) (_MF_CONV_24 >>= 8) ;
				_MF_WORK[_MF_INDEX + 1] = (byte) (_MF_CONV_24 >>= 8) ;
				_MF_WORK[_MF_INDEX + 0] = (byte) (_MF_CONV_24 >>= 8) ;
			}
			if(Comp5.Load64bitU( _MF_LOCAL_WS, 13896, 8 ) == 0)
			{
				if(_MF_PERFORM_346_105(ref _MF_LCDATA))
					goto L0;
			}
			else
			{
				_MF_PERFORM_346_106(ref _MF_LCDATA);
			}
			System.Buffer.BlockCopy(_MF_LOCAL_WS, 7700 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 5448, 4 ) - 1) * 44, _MF_LOCAL_WS, 5288, 44);
			// 13880 is copied to entry offset 16 while the entry sits in the 5288 work area.
			System.Buffer.BlockCopy(_MF_LOCAL_WS, 13880, _MF_LOCAL_WS, 5304, 8);
			System.Buffer.BlockCopy(_MF_LOCAL_WS, 5288, _MF_LOCAL_WS, 7700 + ((int)Comp5.Load32bitU( _MF_LOCAL_WS, 5448, 4 ) - 1) * 44, 44);
			System.Buffer.BlockCopy(_MF_LOCAL_WS, 13880, _MF_LOCAL_WS, 992, 8);
			// Rounds 992 up to a multiple of 4096. 5000 becomes 8192, 8192 stays 8192, and 0 stays
			// 0.
			Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 992, 8 ) + (long)4095,  _MF_LOCAL_WS, (int)992U );
			Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 992, 8 ) & (long)(int)-4096,  _MF_LOCAL_WS, (int)992U );
			return false;
		L0: ;
			return true;
		}
		/// <summary>
		/// aer/aes are pointed at the address held in slot n of the 8-byte slot list at aep + 12,
		/// where n is the 32-bit count at aep. A count of 1 reads the slot at aep + 12.
		/// </summary>
		private void _MF_PERFORM_346_107(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			Reference _MF_TEMP_REF_3252 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LCDATA.aep,  _MF_LCDATA.aeq + 12 + ((int)Comp5.Load32bitU( _MF_LCDATA.aep,  _MF_LCDATA.aeq, 4 ) - 1) * 8, 8 ), 0, (IObjectControl)this);
			_MF_LCDATA.aer = _MF_TEMP_REF_3252.Bytes;
			_MF_LCDATA.aes = _MF_TEMP_REF_3252.Index;
		}
		/// <summary>
		/// The count at aep is incremented and copied to aep + 8 before _MF_PERFORM_346_107 runs,
		/// so the lookup reaches the new count's slot. The buffer is copied into that slot's
		/// memory, and the offset at 13880 moves forward by the copied length.
		/// </summary>
		private void _MF_PERFORM_346_106(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			Reference _MF_TEMP_REF_3195 = Reference.GetReference((long)Comp5.Load64bitU( _MF_LOCAL_WS, 13896, 8 ), 0, (IObjectControl)this);
			_MF_LCDATA.aep = _MF_TEMP_REF_3195.Bytes;
			_MF_LCDATA.aeq = _MF_TEMP_REF_3195.Index;
			Comp5.Store32bit( (int)Comp5.Load32bitU( _MF_LCDATA.aep,  _MF_LCDATA.aeq, 4 ) + 1,  _MF_LCDATA.aep,  _MF_LCDATA.aeq);
			System.Buffer.BlockCopy(_MF_LCDATA.aep,  _MF_LCDATA.aeq, _MF_LCDATA.aep,  _MF_LCDATA.aeq + 8, 4);
			_MF_PERFORM_346_107(ref _MF_LCDATA);
			System.Buffer.BlockCopy(_MF_LCDATA.adl, _MF_LCDATA.adm, _MF_LCDATA.aer, _MF_LCDATA.aes, ((((_MF_LOCAL_WS[1008] << 8) + _MF_LOCAL_WS[1009] << 8) + _MF_LOCAL_WS[1010] << 8) + _MF_LOCAL_WS[1011]));
			Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 13880, 8 ) + (uint)((((_MF_LOCAL_WS[1008] << 8) + _MF_LOCAL_WS[1009] << 8) + _MF_LOCAL_WS[1010] << 8) + _MF_LOCAL_WS[1011]), _MF_LOCAL_WS, (int)13880U );
			Alphanumeric.CopyBlock(_MF_LOCAL_WS, 13476, _MF_LITBLOCK, 6, 2);
		}
		/// <summary>
		/// The 64-bit offset from 13880 is encoded most-significant byte first into 984–991.
		/// CBL_WRITE_FILE is called with the handle at 13892, that offset, the length at 1008, the
		/// flag byte at 265144 and the buffer at adl/adm.
		/// </summary>
		private bool _MF_PERFORM_346_105(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCAL_WS = _MF_WSBLOCK;
			ulong _MF_TEMP_REF_3143 = Comp5.Load64bitU( _MF_LOCAL_WS, 13880, 8 );
			byte[] _MF_MEM = _MF_LOCAL_WS;
			int _MF_TEMP_SUB_3144;
			byte[] _MF_TEMP_REF_3145;
			_MF_TEMP_REF_3145 = _MF_MEM;
			_MF_TEMP_SUB_3144 = 984 + 8;
			long _MF_TEMP_SHIFT_3146 = (long)_MF_TEMP_REF_3143;
			// Bytes are filled from 991 down to 984, so the lowest byte of the offset lands last.
			do { _MF_TEMP_REF_3145[--_MF_TEMP_SUB_3144] = (byte)_MF_TEMP_SHIFT_3146; _MF_TEMP_SHIFT_3146 >>= 8; } while(_MF_TEMP_SUB_3144 != 984);
			{
				int _MF_CONV_3142 = ByteStreamAPI.CBL_WRITE_FILE( new Reference( _MF_LOCAL_WS, 13892, 4, 168345603 ), new Reference( _MF_LOCAL_WS, 984, 8, 169000967 ), new Reference( _MF_LOCAL_WS, 1008, 4, 168345603 ), ref _MF_LOCAL_WS[265144], new Reference( _MF_LCDATA.adl, _MF_LCDATA.adm, 8000, -1744830464 ));
				byte[] _MF_WORK = _MF_LOCAL_WS;
				int _MF_INDEX = 284920;
				// The return code is stored most-significant byte first at 284920 before
				// _MF_PERFORM_346_99 runs.
				_MF_WORK[_MF_INDEX + 3] = (byte) _MF_CONV_3142 ;
				_MF_WORK[_MF_INDEX + 2] = (byte) (_MF_CONV_3142 >>= 8) ;
				_MF_WORK[_MF_INDEX + 1] = (byte) (_MF_CONV_3142 >>= 8) ;
				_MF_WORK[_MF_INDEX + 0] = (byte) (_MF_CONV_3142 >>= 8) ;
			}
			if(_MF_PERFORM_346_99(ref _MF_LCDATA))
				goto L0;
			// The offset advances by the written length only when _MF_PERFORM_346_99 returned
			// false.
			Comp5.Store64bit( (long)Comp5.Load64bitU( _MF_LOCAL_WS, 13880, 8 ) + (uint)((((_MF_LOCAL_WS[1008] << 8) + _MF_LOCAL_WS[1009] << 8) + _MF_LOCAL_WS[1010] << 8) + _MF_LOCAL_WS[1011]), _MF_LOCAL_WS, (int)13880U );
			return false;
		L0: ;
			return true;
		}
	}
}
