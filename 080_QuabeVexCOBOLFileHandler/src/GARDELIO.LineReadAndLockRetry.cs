/*
 * Reads line-sequential records from a buffered byte input into the caller's record area `apj`,
 * plus helpers for retry waits, status save and restore, and big-endian values. `_780` picks a
 * read path. With buffered input (64880 nonzero), `_845` scans to the first control byte and
 * copies the run in one block, handing off to `_849` when the expected terminator does not follow.
 * `_849` takes one byte at a time and passes data and unmatched control bytes to `_850`, which
 * appends to the record or sets the stop flag at 35512. All of them share working-storage state:
 * input position 64888, record length 35504, limit 64792, consumed count 35396 and status 35296.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Handles the byte at 35561 in one of two ways. It either appends the byte at record
		/// position 35504 and raises that length, or refuses it and sets 35512 to 1 so `_849`
		/// stops. It refuses when the record is full and 35736 is zero, or when the byte is 26 and
		/// bit 16 of 37445 is clear. A refusal steps 64888 and 35396 back by one, so that byte is
		/// read again next time. When the record is full but 35736 is nonzero, the byte is dropped
		/// and reading goes on.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_850(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LCDATA_apj = _MF_LCDATA.apj;
			int _MF_LCDATA_apk = _MF_LCDATA.apk;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Resets the stop flag from the literal at offset 0; callers test it for exactly 1
			// after this method returns.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, (int) 35512, _MF_LITBLOCK, (int) 0, (int) 4);
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64792, 4) && _MF_WSBLOCK[35736] == 0 || _MF_WSBLOCK[35561] == 26 && (_MF_WSBLOCK[37445] & 16) == 0)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35396, 4) - 1, _MF_WSBLOCK, (int) 35396);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) - 1, _MF_WSBLOCK, (int) 64888);
				// A refused byte with nothing yet in the record runs `_288` first.
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) == 0)
				{
					_MF_PERFORM_802794_288(ref _MF_LCDATA);
				}
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) 1, _MF_WSBLOCK, (int) 35512);
			}
			else
			{
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64792, 4))
				{
					// Cleared here; the byte is stored only if 35298 is still zero after `_851`
					// (for byte 9) or `_852` (for byte 0).
					_MF_WSBLOCK[35298] = 0;
					if (_MF_WSBLOCK[35561] == 9)
					{
						_MF_PERFORM_802794_851(ref _MF_LCDATA);
					}
					else
					if (_MF_WSBLOCK[35561] == 0)
					{
						_MF_PERFORM_802794_852(ref _MF_LCDATA);
					}
					if (_MF_WSBLOCK[35298] == 0)
					{
						// The +1-1 converts a one-based position, so the byte lands at apk plus
						// the current length; e.g. length 5 writes index apk+5 and the length
						// becomes 6.
						System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35561, _MF_LCDATA_apj, _MF_LCDATA_apk + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) + 1 - 1, 1);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) + 1, _MF_WSBLOCK, (int) 35504);
					}
				}
				// A status whose first byte is not 48 also stops the caller, even after the byte
				// was stored.
				if (_MF_WSBLOCK[35296] != 48)
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) 1, _MF_WSBLOCK, (int) 35512);
				}
			}
			return;
		}
	
		/// <summary>
		/// Byte-by-byte reader, entered from `_845` with tc at the line start in aqb, 35504 holding
		/// the length already scanned (capped at 64792) and 64888 at the first control byte. It
		/// copies that run into the record, then loops. The loop refills through `_844` or `_843`
		/// when 64888 reaches the end mark 64892, and it reads one byte each pass. It ends on the
		/// terminator 64966, on a full record, on a refill status, or when `_850` sets the stop
		/// flag.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_849(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LCDATA_apj = _MF_LCDATA.apj;
			int _MF_LCDATA_apk = _MF_LCDATA.apk;
			byte[] _MF_LCDATA_aqb = _MF_LCDATA.aqb;
			int _MF_LCDATA_aqc = _MF_LCDATA.aqc;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Re-creates the prefix `_845` measured, so appending continues right after it.
			System.Buffer.BlockCopy(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) tc + 1 - 1, _MF_LCDATA_apj, _MF_LCDATA_apk, (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4));
			// tb holds the record length at which byte 64967 was last seen; 0xFFFFFFFF means none
			// seen in this call.
			tb = 0xFFFFFFFF;
			while (true)
			{
				// At the end of buffered input it refills first. It then leaves if the status
				// matches the literal at 2905 (rewritten to the literal at 324), if 64892 is now
				// zero, or if the status's first byte is not 48.
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64892, 4))
				{
					if (_MF_WSBLOCK[64971] == 1)
					{
						_MF_PERFORM_802794_844(ref _MF_LCDATA);
					}
					else
					{
						_MF_PERFORM_802794_843(ref _MF_LCDATA);
					}
					if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (int) 35296, _MF_LITBLOCK, (int) 2905, (int) 2) == 0)
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, (int) 35296, _MF_LITBLOCK, (int) 324, (int) 2);
						break;
					}
					else
					if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64892, 4) == 0 || _MF_WSBLOCK[35296] != 48)
					{
						break;
					}
				}
				// Consumes one byte: copies it to 35561 and advances both the input position 64888
				// and the consumed count 35396.
				System.Buffer.BlockCopy(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1, _MF_WSBLOCK, (int) 35561, 1);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1, _MF_WSBLOCK, (int) 64888);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35396, 4) + 1, _MF_WSBLOCK, (int) 35396);
				// Bytes of 32 and above are data. On a full record with 35736 zero, the byte is
				// given back by stepping both counters back, leaving the rest for the next read;
				// with 35736 nonzero, excess data bytes are skipped.
				if (_MF_WSBLOCK[35561] >= 32)
				{
					if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64792, 4) && _MF_WSBLOCK[35736] == 0)
					{
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35396, 4) - 1, _MF_WSBLOCK, (int) 35396);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) - 1, _MF_WSBLOCK, (int) 64888);
						break;
					}
					else
					if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64792, 4))
					{
						System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35561, _MF_LCDATA_apj, _MF_LCDATA_apk + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) + 1 - 1, 1);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) + 1, _MF_WSBLOCK, (int) 35504);
					}
				}
				else
				{
					// The terminator 64966 adds 1 to 64524. If 64967 was seen at the same record
					// length, it directly preceded the terminator, so a second 1 is added. E.g.
					// 64967 then 64966 after 10 data bytes sets tb to 10, then adds 2.
					if (_MF_WSBLOCK[35561] == _MF_WSBLOCK[64966])
					{
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64524, 4) + 1, _MF_WSBLOCK, (int) 64524);
						if (tb == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4))
						{
							QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64524, 4) + 1, _MF_WSBLOCK, (int) 64524);
						}
						break;
					}
					else
					if (_MF_WSBLOCK[35561] == _MF_WSBLOCK[64967])
					{
						// The 64967 byte is kept as data through `_850` only when bit 64 of 37451
						// is set, and only if the terminator is one byte (64936 is 1), or two
						// bytes with the next input byte not 64966. Otherwise its position is
						// noted in tb and the byte is dropped.
						if ((_MF_WSBLOCK[37451] & 64) == 64 && (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4) == 1 || (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4) == 2 && _MF_LCDATA_aqb[_MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1] != _MF_WSBLOCK[64966])))
						{
							_MF_PERFORM_802794_850(ref _MF_LCDATA);
							if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35512, 4) == 1)
							{
								break;
							}
						}
						else
						{
							tb = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4);
						}
					}
					else
					{
						// Any other control byte goes to `_850`, which may store it, pass byte 9
						// or 0 to its handlers, or stop the read.
						_MF_PERFORM_802794_850(ref _MF_LCDATA);
						if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35512, 4) == 1)
						{
							break;
						}
					}
				}
			}
			return;
		}
	
		/// <summary>
		/// Fast path for buffered input. It sets the status from the literal at 324, records the
		/// line start tc, and advances 64888 to the first byte below 32; that loop has no other
		/// bound, so such a byte must exist in aqb at or after that point. The run length goes to
		/// 35504 and 35396. If the terminator expected by 64936 sits there (one byte matching
		/// 64966, or two matching 64960), the run is copied in one block and the terminator
		/// consumed. Otherwise `_849` takes over.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_845(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LCDATA_apj = _MF_LCDATA.apj;
			int _MF_LCDATA_apk = _MF_LCDATA.apk;
			byte[] _MF_LCDATA_aqb = _MF_LCDATA.aqb;
			int _MF_LCDATA_aqc = _MF_LCDATA.aqc;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, (int) 35296, _MF_LITBLOCK, (int) 324, (int) 2);
			tc = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4);
			while (true)
			{
				if (_MF_LCDATA_aqb[_MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1] < 32)
				{
					break;
				}
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1, _MF_WSBLOCK, (int) 64888);
			}
			System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64888, _MF_WSBLOCK, (int) 35504, 4);
			// Length is end minus start; e.g. tc 100 and a control byte at 130 give 30.
			QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) - tc), _MF_WSBLOCK, (int) 35504);
			System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35504, _MF_WSBLOCK, (int) 35396, 4);
			// Longer than the limit 64792, so the length is capped. With 35736 zero, only the
			// first 64792 bytes are copied and 64888 is set to tc plus the limit, leaving the
			// remainder for the next read. 64524 is reset since no terminator was consumed.
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64792, 4))
			{
				System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64792, _MF_WSBLOCK, (int) 35504, 4);
				if (_MF_WSBLOCK[35736] == 0)
				{
					System.Buffer.BlockCopy(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) tc + 1 - 1, _MF_LCDATA_apj, _MF_LCDATA_apk, (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4));
					System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64792, _MF_WSBLOCK, (int) 35396, 4);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) tc, _MF_WSBLOCK, (int) 64888);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4)), _MF_WSBLOCK, (int) 64888);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, (int) 64524, _MF_LITBLOCK, (int) 0, (int) 4);
				}
				else
				{
					// With 35736 nonzero and the terminator right at 64888, the capped length is
					// copied and the position moves past the terminator, so the bytes between the
					// cap and the terminator are discarded.
					if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4) == 2 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1, _MF_WSBLOCK, (int) 64960, (int) 2) == 0 || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4) == 1 && _MF_LCDATA_aqb[_MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1] == _MF_WSBLOCK[64966])
					{
						System.Buffer.BlockCopy(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) tc + 1 - 1, _MF_LCDATA_apj, _MF_LCDATA_apk, (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4));
						System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64936, _MF_WSBLOCK, (int) 64524, 4);
						// Consumes the terminator; e.g. one-byte terminator, tc 100, control byte
						// at 130: 64888 becomes 131, 35396 becomes 31, 64524 holds 1.
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4)), _MF_WSBLOCK, (int) 64888);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35396, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4)), _MF_WSBLOCK, (int) 35396);
					}
					else
					{
						_MF_PERFORM_802794_849(ref _MF_LCDATA);
					}
				}
			}
			else
			{
				// The line fits; the same terminator test applies, and without it `_849` continues
				// byte by byte.
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4) == 2 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1, _MF_WSBLOCK, (int) 64960, (int) 2) == 0 || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4) == 1 && _MF_LCDATA_aqb[_MF_LCDATA_aqc + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + 1 - 1] == _MF_WSBLOCK[64966])
				{
					System.Buffer.BlockCopy(_MF_LCDATA_aqb, _MF_LCDATA_aqc + (int) tc + 1 - 1, _MF_LCDATA_apj, _MF_LCDATA_apk, (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4));
					System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64936, _MF_WSBLOCK, (int) 64524, 4);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64888, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4)), _MF_WSBLOCK, (int) 64888);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35396, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64936, 4)), _MF_WSBLOCK, (int) 35396);
				}
				else
				{
					_MF_PERFORM_802794_849(ref _MF_LCDATA);
				}
			}
			return;
		}
	
		/// <summary>
		/// Reads one record into apj. It saves the 8 bytes at 35320 to 37296 and resets the
		/// terminator count 64524. It then runs `_845` for buffered input (64880 nonzero), `_846`
		/// when 65152 is 2, or `_847` otherwise. Afterwards it saves the length to 37388 and pads a
		/// short record with spaces unless bit 64 of 37440 is set. It may also replace two-byte
		/// sequences, and runs `_848` when 64575 is set.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_780(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LCDATA_apj = _MF_LCDATA.apj;
			int _MF_LCDATA_apk = _MF_LCDATA.apk;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35320, _MF_WSBLOCK, (int) 37296, 8);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, (int) 64524, _MF_LITBLOCK, (int) 0, (int) 4);
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64880, 4) != 0)
			{
				_MF_PERFORM_802794_845(ref _MF_LCDATA);
			}
			else
			if (_MF_WSBLOCK[65152] == 2)
			{
				_MF_PERFORM_802794_846(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_847(ref _MF_LCDATA);
			}
			System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35504, _MF_WSBLOCK, (int) 37388, 4);
			// 35480 becomes the pad count and 35484 the pad start. Above 16 pad bytes, 8 spaces
			// cover the gap and the start moves to the next multiple of 8 from apk. E.g. limit
			// 100, length 21: 79 pad bytes, 21 rounds down to 16, spaces go at 21..28, start
			// becomes 24, and 76 bytes are filled through 99.
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64792, 4) && (_MF_WSBLOCK[37440] & 64) == 0)
			{
				System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64792, _MF_WSBLOCK, (int) 35480, 4);
				QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35480, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4)), _MF_WSBLOCK, (int) 35480);
				System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35504, _MF_WSBLOCK, (int) 35484, 4);
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35480, 4) > 16)
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4) / 8), _MF_WSBLOCK, (int) 35484);
					QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4) * 8, _MF_WSBLOCK, (int) 35484);
					if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4) != QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4))
					{
						QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA_apj, _MF_LCDATA_apk + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) + 1 - 1, (byte) 32, (int) 8);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4) + 8, _MF_WSBLOCK, (int) 35484);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35480, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4)), _MF_WSBLOCK, (int) 35480);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35480, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4)), _MF_WSBLOCK, (int) 35480);
					}
				}
				// A 64-bit pointer to the pad start is stored at 35424 before the fill.
				QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA_apj, _MF_LCDATA_apk + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4) + 1 - 1, (int) 0, (QuabeVex.COBOL.Program.IObjectControl) this), _MF_WSBLOCK, (int) 35424);
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA_apj, _MF_LCDATA_apk + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35484, 4) + 1 - 1, (byte) 32, (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35480, 4));
			}
			// When 64574 is set, each non-overlapping occurrence of the two bytes at 30016 is
			// replaced by the two literal bytes at 3256. The loop stops one byte early so every
			// compared pair lies inside the record, and it skips the second byte after a
			// replacement.
			if (_MF_WSBLOCK[64574] != 0 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4) >= 2)
			{
				byte[] record = _MF_LCDATA_apj;
				int recordStart = _MF_LCDATA_apk;
				int recordLength = (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35504, 4);
				for (int charIndex = 0; charIndex < recordLength - 1; charIndex++)
				{
					if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (int) 30016, record, (int) (recordStart + charIndex), (int) 2) == 0)
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(record, (int) (recordStart + charIndex), _MF_LITBLOCK, (int) 3256, (int) 2);
						charIndex += 2 - 1;
					}
				}
			}
			if (_MF_WSBLOCK[64575] != 0)
			{
				_MF_PERFORM_802794_848(ref _MF_LCDATA);
			}
			return;
		}
	
		/// <summary>
		/// Yields the run unit through the runtime's `CBL_YIELD_RUN_UNIT`; `_892` calls it between
		/// attempts.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_119(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			QuabeVex.COBOL.Runtime.RunUnitAPI.CBL_YIELD_RUN_UNIT();
			return;
		}
	
		/// <summary>
		/// Turns four two-digit display fields at 37280 (hours, minutes, seconds, hundredths) into
		/// hundredths at 35464; e.g. 01 02 03 04 gives ((1*60+2)*60+3)*100+4 = 372304. Hours above
		/// 23 still count, which `_118` uses after midnight.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_919(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			QuabeVex.COBOL.Program.Comp5.Store32bit(((QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37280, 2) * 60 + QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37282, 2)) * 60 + QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37284, 2)) * 100 + QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37286, 2), _MF_WSBLOCK, (int) 35464);
			return;
		}
	
		/// <summary>
		/// Decides whether another attempt may follow, leaving 35548 at 1 to continue or 0 to stop;
		/// a zero limit at 37404 leaves it at 1. With bit 2 of 37433 clear, the limit is a count:
		/// the first call (37032 zero) stores it in 37064 and later calls decrease it. A limit of 3
		/// lets the second and third calls continue and stops the fourth. With the bit set, the
		/// limit is in seconds, checked against the clock.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_118(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[35548] = 1;
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37404, 2) != 0)
			{
				if ((_MF_WSBLOCK[37433] & 2) == 0)
				{
					if (_MF_WSBLOCK[37032] == 0)
					{
						_MF_WSBLOCK[37032] = 1;
						QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37404, 2), _MF_WSBLOCK, (int) 37064);
					}
					else
					{
						if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37064, 4) != 0)
						{
							QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37064, 4) - 1, _MF_WSBLOCK, (int) 37064);
						}
						if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37064, 4) == 0)
						{
							_MF_WSBLOCK[35548] = 0;
						}
					}
				}
				else
				{
					// The current time is stored as eight display digits at 37280, which `_919`
					// reads as hours, minutes, seconds and hundredths.
					QuabeVex.COBOL.Program.Display.Store32bitUAlpha((uint) QuabeVex.COBOL.Program.Date.GetTime(), _MF_WSBLOCK, (int) 37280, 8, (int) 8);
					if (_MF_WSBLOCK[37032] == 0)
					{
						_MF_PERFORM_802794_919(ref _MF_LCDATA);
						_MF_WSBLOCK[37032] = 1;
						// um keeps the starting hour and ul the deadline in hundredths: start plus
						// 37404 seconds times 100.
						um = (byte) QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37280, 2);
						ul = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35464, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37404, 2) * 100;
					}
					else
					{
						// An hour below the starting hour means midnight passed, so 24 is added
						// first. E.g. a start of 23:59:50.00 with 30 seconds gives ul 8642000, and
						// 00:00:10.00 becomes 8641000, so the wait goes on.
						if (QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37280, 2) < um)
						{
							QuabeVex.COBOL.Program.Display.Store32bitUU((uint) (QuabeVex.COBOL.Program.Display.Load32bitU(_MF_WSBLOCK, (int) 37280, 2) + 24), _MF_WSBLOCK, (int) 37280, 2);
						}
						_MF_PERFORM_802794_919(ref _MF_LCDATA);
						if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35464, 4) >= ul)
						{
							_MF_WSBLOCK[35548] = 0;
						}
					}
				}
			}
			return;
		}
	
		/// <summary>
		/// One retry step that clears 35298. When the status equals the literal at 2879 and bit 8
		/// of 37434 is set, it asks `_118` whether to continue. If so, it runs `_264`, `_22` and
		/// `_25`, yields the run unit and sets 35298 to 1; in every other case 35298 stays 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_892(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[35298] = 0;
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (int) 35296, _MF_LITBLOCK, (int) 2879, (int) 2) == 0 && (_MF_WSBLOCK[37434] & 8) != 0)
			{
				_MF_PERFORM_802794_118(ref _MF_LCDATA);
				if (_MF_WSBLOCK[35548] != 0)
				{
					_MF_PERFORM_802794_264(ref _MF_LCDATA);
					_MF_PERFORM_802794_22(ref _MF_LCDATA);
					_MF_PERFORM_802794_25(ref _MF_LCDATA);
					_MF_PERFORM_802794_119(ref _MF_LCDATA);
					_MF_WSBLOCK[35298] = 1;
				}
			}
			return;
		}
	
		/// <summary>
		/// Acts only on a status whose first byte is not 48. When 37038 is set, it restores the 8
		/// bytes at 35320 from 37048, runs `_398` and clears 37038. The status is saved to 37096
		/// first and copied back afterwards, so whatever `_398` leaves in 35296 is discarded. This
		/// also overwrites 37096, the value `_249` checks.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_717(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[35296] != 48)
			{
				System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35296, _MF_WSBLOCK, (int) 37096, 2);
				if (_MF_WSBLOCK[37038] != 0)
				{
					System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 37048, _MF_WSBLOCK, (int) 35320, 8);
					_MF_PERFORM_802794_398(ref _MF_LCDATA);
					_MF_WSBLOCK[37038] = 0;
				}
				System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 37096, _MF_WSBLOCK, (int) 35296, 2);
			}
			return;
		}
	
		/// <summary>
		/// Appends the 8 bytes at 64328 to arv at offset 64312 and advances that offset by 8, so
		/// successive calls fill it in order.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_998(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LCDATA_arv = _MF_LCDATA.arv;
			int _MF_LCDATA_arw = _MF_LCDATA.arw;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 64328, _MF_LCDATA_arv, _MF_LCDATA_arw + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64312, 4) + 1 - 1, 8);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64312, 4) + 8, _MF_WSBLOCK, (int) 64312);
			return;
		}
	
		/// <summary>
		/// When 64559 is set, runs `_995`. If the flag is still set afterwards, it writes the
		/// 64-bit value at 65100 to 64328 most significant byte first, appends it with `_998` and
		/// runs `_996`.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_365(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[64559] != 0)
			{
				_MF_PERFORM_802794_995(ref _MF_LCDATA);
			}
			if (_MF_WSBLOCK[64559] != 0)
			{
				ulong value = QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, (int) 65100, 8);
				// Byte 7 gets the low 8 bits; e.g. 0x0102030405060708 yields bytes 01 through 08
				// in order.
				for (int byteIndex = 7; byteIndex >= 0; byteIndex--)
				{
					_MF_WSBLOCK[64328 + byteIndex] = (byte) value;
					value >>= 8;
				}
				_MF_PERFORM_802794_998(ref _MF_LCDATA);
				_MF_PERFORM_802794_996(ref _MF_LCDATA);
			}
			return;
		}
	
		/// <summary>
		/// Reads a big-endian unsigned number of 64932 bytes from art, at offset 64952 plus 37384,
		/// and adds it to 35396. The bytes land at offset 64928 inside the 4-byte window at 35416,
		/// which is first reset from the literal at 0. So a 2-byte field at offset 2 fills the low
		/// 16 bits. Offset plus length must not exceed 4 to stay in the window.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_890(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LCDATA_art = _MF_LCDATA.art;
			int _MF_LCDATA_aru = _MF_LCDATA.aru;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, (int) 35416, _MF_LITBLOCK, (int) 0, (int) 4);
			System.Buffer.BlockCopy(_MF_LCDATA_art, _MF_LCDATA_aru + (int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64952, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 37384, 4)) + 1 - 1, _MF_WSBLOCK, (int) 35416 + (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64928, 4) + 1 - 1, (int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 64932, 4));
			// In C#, + binds tighter than <<, so this is ((b0*256+b1)*256+b2)*256+b3.
			QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, (int) 35396, 4) + ((((_MF_WSBLOCK[35416] << 8) + _MF_WSBLOCK[35417] << 8) + _MF_WSBLOCK[35418] << 8) + _MF_WSBLOCK[35419]), _MF_WSBLOCK, (int) 35396);
			return;
		}
	
		/// <summary>
		/// Copies the status into 37096 only while 37096 still equals the literal at 324, which
		/// `_845` also writes to the status; any other value already saved there is kept.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_249(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (int) 37096, _MF_LITBLOCK, (int) 324, (int) 2) == 0)
			{
				System.Buffer.BlockCopy(_MF_WSBLOCK, (int) 35296, _MF_WSBLOCK, (int) 37096, 2);
			}
			return;
		}
	}
}
