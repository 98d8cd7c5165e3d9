/*
 * Handles requests that add, remove and report 76-byte entries in a table, using the shared byte
 * block _MF_WSBLOCK at fixed offsets. The byte at 37079 picks a handler in _73. Each handler
 * reports its result through the two status bytes at 35296, and callers go on only while the first
 * of them is 48. The entry count is kept at 64900. _111 checks a request and passes it to _661,
 * which inserts an entry and undoes the insert through _666 if a later step fails. _666 also
 * serves removal requests via _112. _109 and _110 write results into a record reached through the
 * 64-bit value at 37352, and _647 compares two 8-byte fields.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
using System;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Runs _307 and stops unless the first status byte is still 48. Otherwise it sets byte
		/// 37091 to 1 when byte 37081 is 9, and to 0 in every other case, before _322 runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_306(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_307(ref _MF_LCDATA);
			if (_MF_BLOCK[35296] == 48)
			{
				_MF_BLOCK[37091] = 0;
				if (_MF_BLOCK[37081] == 9)
				{
					_MF_BLOCK[37091] = 1;
				}
				this._MF_PERFORM_802794_322(ref _MF_LCDATA);
			}
			return;
		}
		/// <summary>
		/// When the 32-bit value at 64512 has all bits set (4294967295), control goes to _306. Any
		/// other value runs _307, and then runs _308 only if the first status byte stays 48.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_54(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = this._MF_WSBLOCK;
			if ((uint) Comp5.Load32bitU(_MF_BLOCK, 64512, 4) == 4294967295)
			{
				this._MF_PERFORM_802794_306(ref _MF_LCDATA);
			}
			else
			{
				this._MF_PERFORM_802794_307(ref _MF_LCDATA);
				if (_MF_BLOCK[35296] == 48)
				{
					this._MF_PERFORM_802794_308(ref _MF_LCDATA);
				}
			}
			return;
		}
		[SpecialName]
		private void _MF_PERFORM_802794_109(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			// A byte of 128 or more at 64544 rejects the request with a fixed two-byte status, and
			// nothing is written to the record.
			if (mfBlock[64544] >= 128)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 1208, 2);
			}
			else
			{
				// The 64-bit value at 37352 resolves to a byte array and index kept in apn/apo.
				// The record gets 16-bit fields at +0, +2 and +4 and a 4-byte field at +6.
				Reference reference = Reference.GetReference((long)Comp5.Load64bitU(mfBlock, 37352, 8), 0, (IObjectControl)this);
				_MF_LCDATA.apn = reference.Bytes;
				_MF_LCDATA.apo = reference.Index;
				Comp5.Store16bit((short)Comp5.Load32bitU(mfBlock, 64900, 4), _MF_LCDATA.apn, _MF_LCDATA.apo);
				if (mfBlock[64979] != 1)
				{
					this._MF_PERFORM_802794_52(ref _MF_LCDATA);
					// When _52 leaves a nonzero byte at art offset 48, 32768 is added to the
					// 16-bit field at +0. For a count below 32768 this sets the top bit, so 5
					// becomes 32773.
					if (_MF_LCDATA.art[(_MF_LCDATA.aru + 48)] != 0)
					{
						Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo, 2) + 32768), _MF_LCDATA.apn, _MF_LCDATA.apo);
					}
				}
				Comp5.Store16bit((short)Comp5.Load32bitU(mfBlock, 64796, 4), _MF_LCDATA.apn, _MF_LCDATA.apo + 2);
				Comp5.Store16bit((short)Comp5.Load32bitU(mfBlock, 64780, 4), _MF_LCDATA.apn, _MF_LCDATA.apo + 4);
				// 35336 is the 64-bit working value. It starts as a copy of 64672, and when byte
				// 64981 is not 0 it is written to +6 unchanged.
				Buffer.BlockCopy((Array)mfBlock, 64672, (Array)mfBlock, 35336, 8);
				if (mfBlock[64981] == 0)
				{
					// Subtract the value at 64772, then divide by the value at 64800, plus the
					// value at 65052 when byte 65076 is 4. A zero divisor leaves the value
					// undivided.
					Comp5.Store64bit((long)Comp5.Load64bitU(mfBlock, 35336, 8) - (long)(uint)Comp5.Load32bitU(mfBlock, 64772, 4), mfBlock, 35336);
					Buffer.BlockCopy((Array)mfBlock, 64800, (Array)mfBlock, 35484, 4);
					if (mfBlock[65076] == 4)
					{
						Comp5.Store32bit((int)((long)Comp5.Load32bitU(mfBlock, 35484, 4) + (long)Comp5.Load32bitU(mfBlock, 65052, 4)), mfBlock, 35484);
					}
					ulong dividend = Comp5.Load64bitU(mfBlock, 35336, 8);
					long divisor = (long)Comp5.Load32bitU(mfBlock, 35484, 4);
					if (divisor != 0)
					{
						Comp5.Store64bit((long)(dividend / (ulong)divisor), mfBlock, 35336);
					}
					// 35496 sums amounts per entry starting from the value at 64940, and 35320
					// holds the current link. The loop stops when the first status byte leaves 48
					// or when vj, reloaded after each _379 call, is 0.
					Buffer.BlockCopy((Array)mfBlock, 64940, (Array)mfBlock, 35496, 4);
					Buffer.BlockCopy((Array)mfBlock, 64728, (Array)mfBlock, 35320, 8);
					while (Comp5.Load64bitU(mfBlock, 35320, 8) != (long)0)
					{
						mfBlock[35302] = 254;
						this._MF_PERFORM_802794_379(ref _MF_LCDATA);
						if (mfBlock[35296] != 48)
						{
							break;
						}
						else
						{
							// Each entry adds (vl minus the value at 64924) divided by the value
							// at 64912. The division is skipped when 64912 holds 0.
							Comp5.Store32bit((int)this.vl, mfBlock, 35484);
							Comp5.Store32bit((int)((long)Comp5.Load32bitU(mfBlock, 35484, 4) - (long)Comp5.Load32bitU(mfBlock, 64924, 4)), mfBlock, 35484);
							uint size = Comp5.Load32bitU(mfBlock, 35484, 4);
							uint unit = Comp5.Load32bitU(mfBlock, 64912, 4);
							if (unit != 0)
							{
								Comp5.Store32bit((int)((long)size / (long)unit), mfBlock, 35484);
							}
							Comp5.Store32bit((int)((long)Comp5.Load32bitU(mfBlock, 35496, 4) + (long)Comp5.Load32bitU(mfBlock, 35484, 4)), mfBlock, 35496);
							Comp5.Store64bit((long)this.vj, mfBlock, 35320);
						}
					}
					// Worked example: 64672=1000 and 64772=200 with a divisor of 16 give 50. One
					// entry with vl=104, 64924=4 and 64912=20 adds 5, so with 64940=0 the field at
					// +6 receives 45.
					Comp5.Store64bit((long)Comp5.Load64bitU(mfBlock, 35336, 8) - (long)Comp5.Load32bitU(mfBlock, 35496, 4), mfBlock, 35336);
				}
				Comp5.Store64bitS((long)Comp5.Load64bitU(mfBlock, 35336, 8), _MF_LCDATA.apn, _MF_LCDATA.apo + 6, 4);
			}
			return;
		}
		/// <summary>
		/// Unless byte 64544 is 128 or more, this increments the 32-bit counter at 64812 and widens
		/// the new value into the 64-bit field at 37304. Both steps happen before _225 and _76 run.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_113(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			if (mfBlock[64544] >= 128)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 1208, 2);
			}
			else
			{
				Comp5.Store32bit((int)Comp5.Load32bitU(mfBlock, 64812, 4) + 1, mfBlock, 64812);
				Comp5.Store64bit((long)Comp5.Load32bitU(mfBlock, 64812, 4), mfBlock, 37304);
				this._MF_PERFORM_802794_225(ref _MF_LCDATA);
				this._MF_PERFORM_802794_76(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Seeds ui with 12336 (48*256+48, both status bytes 48) before _666. Unless _668 changes
		/// ui, the removal then leaves the status bytes as they are instead of rewriting them from
		/// ui.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_112(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			this.ui = 12336;
			this._MF_PERFORM_802794_666(ref _MF_LCDATA);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_667(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = this._MF_WSBLOCK;
			// Byte 65075 is set to 1, then it and byte 65076 are copied into art at offsets 142
			// and 143.
			_MF_BLOCK[65075] = 1;
			_MF_LCDATA.art[_MF_LCDATA.aru + 142] = _MF_BLOCK[65075];
			_MF_LCDATA.art[_MF_LCDATA.aru + 143] = _MF_BLOCK[65076];
			// The value at 35500 goes to both 65056 and 65060. Only 65060 is divided by the value
			// at 40248, and the division is skipped when that is 0, so 35396 starts from the
			// undivided copy.
			Buffer.BlockCopy((Array)_MF_BLOCK, 35500, (Array)_MF_BLOCK, 65056, 4);
			Buffer.BlockCopy((Array)_MF_BLOCK, 35500, (Array)_MF_BLOCK, 65060, 4);
			uint dividend = Comp5.Load32bitU(_MF_BLOCK, 65060, 4);
			uint divisor = Comp5.Load32bitU(_MF_BLOCK, 40248, 4);
			if (divisor != 0)
			{
				Comp5.Store32bit((int)((long)dividend / (long)divisor), _MF_BLOCK, 65060);
			}
			Buffer.BlockCopy((Array)_MF_BLOCK, 65056, (Array)_MF_BLOCK, 35396, 4);
			this._MF_PERFORM_802794_136(ref _MF_LCDATA);
			// After _136 the value at 64952 is added, and the sum is kept at 65052. _109 adds
			// 65052 to its divisor when byte 65076 is 4.
			Comp5.Store32bit((int)((long)Comp5.Load32bitU(_MF_BLOCK, 35396, 4) + (long)Comp5.Load32bitU(_MF_BLOCK, 64952, 4)), _MF_BLOCK, 35396);
			Buffer.BlockCopy((Array)_MF_BLOCK, 35396, (Array)_MF_BLOCK, 65052, 4);
			return;
		}
		/// <summary>
		/// Removes entry uu from the table of 76-byte entries counted at 64900, or rejects the
		/// request with a fixed status.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_666(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			// Byte 64971 equal to 1, and then byte 64544 other than 2, each set their own literal
			// status without touching the table.
			if (mfBlock[64971] == 1)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2891, 2);
			}
			else if (mfBlock[64544] != 2)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 330, 2);
			}
			else
			{
				// _282 must succeed. After that, uu equal to the 32-bit value at 64520, or uu
				// equal to 4294967295, rejects the request with its own status.
				this._MF_PERFORM_802794_282(ref _MF_LCDATA);
				if (mfBlock[35296] == 48)
				{
					if (this.uu == (uint)Comp5.Load32bitU(mfBlock, 64520, 4))
					{
						Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2893, 2);
					}
					else if (this.uu == 4294967295)
					{
						Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2895, 2);
					}
				}
				if (mfBlock[35296] == 48)
				{
					// The count is decremented first. Entries move only when uu is not the new
					// count: count 5 with uu 4 drops to 4 and nothing moves.
					Comp5.Store32bit((int)Comp5.Load32bitU(mfBlock, 64900, 4) - 1, mfBlock, 64900);
					if (this.uu != (uint)Comp5.Load32bitU(mfBlock, 64900, 4))
					{
						this._MF_PERFORM_802794_242(ref _MF_LCDATA);
						// The source is one 76-byte entry past the destination at 35476, and the
						// length is (count - uu) * 76. With count 4 and uu 1 that is 228 bytes.
						Buffer.BlockCopy((Array)mfBlock, 35476, (Array)mfBlock, 35488, 4);
						Comp5.Store32bit((int)Comp5.Load32bitU(mfBlock, 35488, 4) + 76, mfBlock, 35488);
						Buffer.BlockCopy((Array)mfBlock, 64900, (Array)mfBlock, 35484, 4);
						Comp5.Store32bit((int)((long)Comp5.Load32bitU(mfBlock, 35484, 4) - (long)this.uu), mfBlock, 35484);
						Comp5.Store32bit((int)Comp5.Load32bitU(mfBlock, 35484, 4) * 76, mfBlock, 35484);
						bool overlaps = false;
						// When the length is larger than the 76-byte gap, meaning more than one
						// entry follows, the move goes through art at aru so every source byte is
						// read before it is overwritten. A single-entry move copies directly.
						if (Comp5.Load32bitU(mfBlock, 35488, 4) > Comp5.Load32bitU(mfBlock, 35476, 4))
						{
							long gap = (long)Comp5.Load32bitU(mfBlock, 35488, 4) - (long)Comp5.Load32bitU(mfBlock, 35476, 4);
							long length = (long)Comp5.Load32bitU(mfBlock, 35484, 4);
							overlaps = length < (long)0 || gap < length;
						}
						if (overlaps)
						{
							// The +1 - 1 pair turns the one-based position into the zero-based
							// offset, so each copy starts exactly at the stored offset from apy.
							Buffer.BlockCopy((Array)_MF_LCDATA.apx, _MF_LCDATA.apy + ((int)Comp5.Load32bitU(mfBlock, 35488, 4) + 1) - 1, (Array)_MF_LCDATA.art, _MF_LCDATA.aru, (int)Comp5.Load32bitU(mfBlock, 35484, 4));
							Buffer.BlockCopy((Array)_MF_LCDATA.art, _MF_LCDATA.aru, (Array)_MF_LCDATA.apx, _MF_LCDATA.apy + ((int)Comp5.Load32bitU(mfBlock, 35476, 4) + 1) - 1, (int)Comp5.Load32bitU(mfBlock, 35484, 4));
						}
						else
						{
							Buffer.BlockCopy((Array)_MF_LCDATA.apx, _MF_LCDATA.apy + ((int)Comp5.Load32bitU(mfBlock, 35488, 4) + 1) - 1, (Array)_MF_LCDATA.apx, _MF_LCDATA.apy + ((int)Comp5.Load32bitU(mfBlock, 35476, 4) + 1) - 1, (int)Comp5.Load32bitU(mfBlock, 35484, 4));
						}
					}
					// A ui of 65535 yields a fixed status. Otherwise _668 runs, and a ui other
					// than 12336 is split back into the two status bytes, high byte first: 12593
					// gives 49 and 49.
					if (65535 != this.ui)
					{
						this._MF_PERFORM_802794_668(ref _MF_LCDATA);
						if (12336 != this.ui)
						{
							ushort status = this.ui;
							mfBlock[35297] = (byte)status;
							mfBlock[35296] = (byte)((long)status >> 8 & (long)255);
						}
					}
					else
					{
						Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 735, 2);
					}
					// Byte 64992 is cleared only on this path, where _282 succeeded and neither uu
					// check rejected the request.
					mfBlock[64992] = 0;
				}
			}
			return;
		}
		/// <summary>
		/// Adds one 76-byte entry whose zero-based index uu ends up as count - 1. If _665 fails,
		/// the entry is removed again through _666.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_661(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_92(ref _MF_LCDATA);
			Buffer.BlockCopy((Array)_MF_BLOCK, 65064, (Array)_MF_BLOCK, 35700, 4);
			// 65064 grows by ten times the 16-bit field at apo+2 plus 76, so a field value of 3
			// adds 106. The previous value is saved at 35700 first.
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo + 2, 2), _MF_BLOCK, 35488);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 35488, 4) * 10, _MF_BLOCK, 35488);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 35488, 4) + 76, _MF_BLOCK, 35488);
			Comp5.Store32bit((int)((long)Comp5.Load32bitU(_MF_BLOCK, 65064, 4) + (long)Comp5.Load32bitU(_MF_BLOCK, 35488, 4)), _MF_BLOCK, 65064);
			// The count is incremented before _662, so every offset computed below uses the new
			// count.
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 64900, 4) + 1, _MF_BLOCK, 64900);
			this._MF_PERFORM_802794_662(ref _MF_LCDATA);
			if (_MF_BLOCK[35296] == 48)
			{
				// 35492 = count*76 + the value at 65020, 35476 is 76 less, and the length at 35480
				// is the value at 64832 minus 35492. With count 3, 65020=100 and 64832=1000, this
				// copies 672 bytes from apz offset 252 to apx offset 328.
				Buffer.BlockCopy((Array)_MF_BLOCK, 64900, (Array)_MF_BLOCK, 35476, 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 35476, 4) * 76, _MF_BLOCK, 35476);
				Comp5.Store32bit((int)((long)Comp5.Load32bitU(_MF_BLOCK, 35476, 4) + (long)Comp5.Load32bitU(_MF_BLOCK, 65020, 4)), _MF_BLOCK, 35476);
				Buffer.BlockCopy((Array)_MF_BLOCK, 35476, (Array)_MF_BLOCK, 35492, 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 35476, 4) - 76, _MF_BLOCK, 35476);
				Buffer.BlockCopy((Array)_MF_BLOCK, 64832, (Array)_MF_BLOCK, 35480, 4);
				Comp5.Store32bit((int)((long)Comp5.Load32bitU(_MF_BLOCK, 35480, 4) - (long)Comp5.Load32bitU(_MF_BLOCK, 35492, 4)), _MF_BLOCK, 35480);
				Buffer.BlockCopy((Array)_MF_LCDATA.apz, _MF_LCDATA.aqa + ((int)Comp5.Load32bitU(_MF_BLOCK, 35476, 4) + 1) - 1, (Array)_MF_LCDATA.apx, _MF_LCDATA.apy + ((int)Comp5.Load32bitU(_MF_BLOCK, 35492, 4) + 1) - 1, (int)Comp5.Load32bitU(_MF_BLOCK, 35480, 4));
				this._MF_PERFORM_802794_663(ref _MF_LCDATA);
				Comp5.Store32bit(1, _MF_BLOCK, 35504);
				Buffer.BlockCopy((Array)_MF_BLOCK, 35696, (Array)_MF_BLOCK, 35488, 4);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 35488, 4) + 76, _MF_BLOCK, 35488);
				Comp5.Store32bit((int)((long)Comp5.Load32bitU(_MF_BLOCK, 35488, 4) - (long)Comp5.Load32bitU(_MF_BLOCK, 65024, 4)), _MF_BLOCK, 35488);
				// uu becomes the new entry's index. _666 relies on it if the insert has to be
				// undone.
				this.uu = Comp5.Load32bitU(_MF_BLOCK, 64900, 4);
				this.uu--;
				// 35508 is reset from a 4-byte literal before _664, and 64788 keeps the larger of
				// the two values afterwards.
				Alphanumeric.CopyBlock(_MF_BLOCK, 35508, GARDELIO._MF_LITBLOCK, 0, 4);
				this._MF_PERFORM_802794_664(ref _MF_LCDATA);
				if (Comp5.Load32bitU(_MF_BLOCK, 35508, 4) > Comp5.Load32bitU(_MF_BLOCK, 64788, 4))
				{
					Buffer.BlockCopy((Array)_MF_BLOCK, 35508, (Array)_MF_BLOCK, 64788, 4);
				}
				this._MF_PERFORM_802794_166(ref _MF_LCDATA);
				// Walks the chain starting at the value at 65008 with _252. It stops at the first
				// status whose first byte is not 48, or when vj is 0.
				Buffer.BlockCopy((Array)_MF_BLOCK, 65008, (Array)_MF_BLOCK, 35320, 8);
				while (Comp5.Load64bitU(_MF_BLOCK, 35320, 8) != (long)0)
				{
					this._MF_PERFORM_802794_252(ref _MF_LCDATA);
					if (_MF_BLOCK[35296] != 48)
					{
						break;
					}
					else
					{
						Comp5.Store64bit((long)this.vj, _MF_BLOCK, 35320);
					}
				}
			}
			if (_MF_BLOCK[35296] == 48)
			{
				this._MF_PERFORM_802794_223(ref _MF_LCDATA);
				this._MF_PERFORM_802794_665(ref _MF_LCDATA);
				if (_MF_BLOCK[35296] != 48)
				{
					// The failing status is packed into ui with the first byte high, so 57 and 49
					// give 14641. Because the first byte is not 48, ui cannot be 12336 here.
					this.ui = (ushort)(((uint)_MF_BLOCK[35296] << 8 & 65280) + (uint)_MF_BLOCK[35297]);
					this._MF_PERFORM_802794_666(ref _MF_LCDATA);
				}
				else
				{
					this._MF_PERFORM_802794_225(ref _MF_LCDATA);
					if (_MF_BLOCK[65076] == 4 && _MF_BLOCK[40262] != 0)
					{
						this._MF_PERFORM_802794_667(ref _MF_LCDATA);
					}
					// The new count is stored big-endian in two bytes of art: offsets 8-9 when
					// byte 64979 is below 3, and 140-141 otherwise. _111 rejects any request once
					// the count reaches 256, so the count stays well within 16 bits.
					if (_MF_BLOCK[64979] < 3)
					{
						uint keyCount = Comp5.Load32bitU(_MF_BLOCK, 64900, 4);
						_MF_LCDATA.art[_MF_LCDATA.aru + 9] = (byte)(keyCount & 255);
						_MF_LCDATA.art[_MF_LCDATA.aru + 8] = (byte)(keyCount >> 8 & 255);
					}
					else
					{
						uint keyCount = Comp5.Load32bitU(_MF_BLOCK, 64900, 4);
						_MF_LCDATA.art[_MF_LCDATA.aru + 141] = (byte)(keyCount & 255);
						_MF_LCDATA.art[_MF_LCDATA.aru + 140] = (byte)(keyCount >> 8 & 255);
					}
					this._MF_PERFORM_802794_76(ref _MF_LCDATA);
					this._MF_PERFORM_802794_227(ref _MF_LCDATA);
				}
			}
			return;
		}
		/// <summary>
		/// Runs the same two guards as _666, then rejects a count of 256 or more. Success from _282
		/// also rejects the request, so _661 runs only when _282 fails.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_111(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			if (mfBlock[64971] == 1)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2891, 2);
			}
			else if (mfBlock[64544] != 2)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 330, 2);
			}
			else if ((uint) Comp5.Load32bitU(mfBlock, 64900, 4) >= 256)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2897, 2);
			}
			else
			{
				this._MF_PERFORM_802794_282(ref _MF_LCDATA);
				if (mfBlock[35296] == 48)
				{
					Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2899, 2);
				}
				else
				{
					this._MF_PERFORM_802794_661(ref _MF_LCDATA);
				}
			}
			return;
		}
		/// <summary>
		/// Fills the caller's record after _281 succeeds: a 4-byte header followed by one 6-byte
		/// slot per entry.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_110(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			if (mfBlock[64544] >= 128)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 1208, 2);
				return;
			}
			else
			{
				Reference reference = Reference.GetReference((long)Comp5.Load64bitU(mfBlock, 37352, 8), 0, (IObjectControl)this);
				_MF_LCDATA.apn = reference.Bytes;
				_MF_LCDATA.apo = reference.Index;
				this._MF_PERFORM_802794_281(ref _MF_LCDATA);
				if (mfBlock[35296] == 48)
				{
					Comp5.Store16bit((short)Comp5.Load32bitU(mfBlock, 40244, 4), _MF_LCDATA.apn, _MF_LCDATA.apo + 2);
					Comp5.Store16bit((short)mfBlock[40265], _MF_LCDATA.apn, _MF_LCDATA.apo);
					// The header's +0 field is byte 40265 times 2 plus byte 40262, so 3 and 1 give
					// 7. Its +2 field holds the count from 40244.
					Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo, 2) * 2), _MF_LCDATA.apn, _MF_LCDATA.apo);
					Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo, 2) + mfBlock[40262]), _MF_LCDATA.apn, _MF_LCDATA.apo);
					Buffer.BlockCopy((Array)mfBlock, 40208, (Array)mfBlock, 35476, 4);
					// 35492 is the write offset just past the header, and 35496 is the one-based
					// entry index. With 40244=2 the slots land at +4 and +10, and a count of 0
					// writes no slots.
					Comp5.Store32bit(4, mfBlock, 35492);
					Comp5.Store32bit(1, mfBlock, 35496);
					while (Comp5.Load32bitU(mfBlock, 35496, 4) <= Comp5.Load32bitU(mfBlock, 40244, 4))
					{
						this._MF_PERFORM_802794_239(ref _MF_LCDATA);
						// After each _239 call, the values at 40404 and 40400 (as 16-bit) and byte
						// 40409 are packed into 6 bytes at 40504 and copied out.
						Comp5.Store16bit((short)Comp5.Load32bitU(mfBlock, 40404, 4), mfBlock, 40504);
						Comp5.Store16bit((short)Comp5.Load32bitU(mfBlock, 40400, 4), mfBlock, 40506);
						Comp5.Store16bit((short)mfBlock[40409], mfBlock, 40508);
						Buffer.BlockCopy((Array)mfBlock, 40504, (Array)_MF_LCDATA.apn, _MF_LCDATA.apo + ((int)Comp5.Load32bitU(mfBlock, 35492, 4) + 1) - 1, 6);
						Comp5.Store32bit((int)(Comp5.Load32bitU(mfBlock, 35492, 4) + 6), mfBlock, 35492);
						Comp5.Store32bit((int)(Comp5.Load32bitU(mfBlock, 35496, 4) + 1), mfBlock, 35496);
					}
					return;
				}
				else
				{
					return;
				}
			}
		}
		/// <summary>
		/// Routes the function byte at 37079 to a single handler. Because 160 is tested last, every
		/// value not listed goes to _114.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_73(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			byte function = mfBlock[37079];
			if (function == 48)
			{
				this._MF_PERFORM_802794_109(ref _MF_LCDATA);
			}
			else if (function == 49)
			{
				this._MF_PERFORM_802794_110(ref _MF_LCDATA);
			}
			else if (function == 50)
			{
				this._MF_PERFORM_802794_111(ref _MF_LCDATA);
			}
			else if (function == 51)
			{
				this._MF_PERFORM_802794_112(ref _MF_LCDATA);
			}
			else if (function != 160)
			{
				this._MF_PERFORM_802794_114(ref _MF_LCDATA);
			}
			else
			{
				this._MF_PERFORM_802794_113(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Sets byte 35740 to 1 before _438 runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_81(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = this._MF_WSBLOCK;
			_MF_BLOCK[35740] = 1;
			this._MF_PERFORM_802794_438(ref _MF_LCDATA);
		}
		/// <summary>
		/// When byte 64544 is 0, a literal status is preset before _634 and _647 run.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_108(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = this._MF_WSBLOCK;
			if (_MF_BLOCK[64544] == 0)
			{
				Alphanumeric.CopyBlock(_MF_BLOCK, 35296, GARDELIO._MF_LITBLOCK, 328, 2);
			}
			this._MF_PERFORM_802794_634(ref _MF_LCDATA);
			this._MF_PERFORM_802794_647(ref _MF_LCDATA);
			// The three 8-byte fields are reset and _225/_76 run only when the resulting status
			// equals the literal at 324. The reset of 64624 comes after _647 has compared it.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 35296, GARDELIO._MF_LITBLOCK, 324, 2) == 0)
			{
				Alphanumeric.CopyBlock(_MF_BLOCK, 64624, GARDELIO._MF_LITBLOCK, 2590, 8);
				Alphanumeric.CopyBlock(_MF_BLOCK, 64640, GARDELIO._MF_LITBLOCK, 2590, 8);
				Alphanumeric.CopyBlock(_MF_BLOCK, 64632, GARDELIO._MF_LITBLOCK, 2590, 8);
				this._MF_PERFORM_802794_225(ref _MF_LCDATA);
				this._MF_PERFORM_802794_76(ref _MF_LCDATA);
				return;
			}
			else
			{
				return;
			}
		}
		/// <summary>
		/// Reads the 8 bytes at 30248 and at 64624, each as a big-endian 64-bit number, and sets a
		/// literal status when they differ. For example, bytes 0,0,0,0,0,0,1,2 give 258. Equal
		/// numbers mean all eight bytes match.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_647(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] mfBlock = this._MF_WSBLOCK;
			int offset = 30248;
			int end = offset + 7;
			long storedValue = mfBlock[offset];
			do
			{
				// Shifting left by 8 before adding each next byte keeps the first byte most
				// significant. A first byte of 128 or more makes the long negative, which does not
				// affect the equality test.
				long shifted = storedValue << 8;
				offset++;
				storedValue = shifted + mfBlock[offset];
			}
			while (offset != end);
			offset = 64624;
			end = offset + 7;
			long currentValue = mfBlock[offset];
			do
			{
				long shifted = currentValue << 8;
				offset++;
				currentValue = shifted + mfBlock[offset];
			}
			while (offset != end);
			if (storedValue != currentValue)
			{
				Alphanumeric.CopyBlock(mfBlock, 35296, GARDELIO._MF_LITBLOCK, 2901, 2);
			}
		}
	}
}
