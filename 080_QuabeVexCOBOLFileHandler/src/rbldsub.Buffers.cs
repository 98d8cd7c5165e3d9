/*
 * Sets up work buffers and file names in the shared byte block _MF_WSBLOCK and in the array and
 * index pairs carried in _MF_LCDATA. To obtain a buffer, a method writes a size at offset 480,
 * calls _MF_PERFORM_346_16, then reads the 64-bit value left at offset 472. _MF_PERFORM_346_5
 * fills six such buffers with a name, reworking it through FS_SPLIT_FILENAME and CBL_JOIN_FILENAME
 * when byte 491 is 2. _MF_PERFORM_346_38 sizes and fills bbw, then sizes a second buffer from
 * per-entry counts, and _MF_PERFORM_346_61 counts the entries that _MF_PERFORM_346_59 flags. The
 * field baj carries the status: each step runs only while it is 0, and a nonzero value is handed
 * to _MF_PERFORM_346_13.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class rbldsub : IObjectControl
	{
		/// <summary>
		/// Returns false once all six buffers are obtained and filled with baj still 0. Returns
		/// true as soon as _MF_PERFORM_346_17 or _MF_PERFORM_346_18 does, or after
		/// _MF_PERFORM_346_13 has handled a nonzero baj.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// An alias, not a copy: arrays are references, so every write below lands in
			// _MF_WSBLOCK and is seen by the other methods.
			byte[] _MF_LOCALSTORAGE = _MF_WSBLOCK;
			// Offset 480 is the size input to _MF_PERFORM_346_16. Each block sets it first, then
			// turns the value at 472 into an array and index pair with Reference.GetReference.
			QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_LOCALSTORAGE, 480);
			_MF_PERFORM_346_16(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
				_MF_LCDATA.bda = 
				_MF_REFPERUNIT.Bytes; _MF_LCDATA.bdb = _MF_REFPERUNIT.Index;;
			}
			// Every later step is guarded by baj being 0, so the first nonzero status skips the
			// remaining buffers and falls through to the error path at the end.
			if (0 == baj)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_LOCALSTORAGE, 480);
				_MF_PERFORM_346_16(ref _MF_LCDATA);
				{
					QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
					_MF_LCDATA.bde = 
					_MF_REFPERUNIT.Bytes; _MF_LCDATA.bdf = _MF_REFPERUNIT.Index;;
				}
			}
			if (0 == baj)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_LOCALSTORAGE, 480);
				_MF_PERFORM_346_16(ref _MF_LCDATA);
				{
					QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
					_MF_LCDATA.bcy = 
					_MF_REFPERUNIT.Bytes; _MF_LCDATA.bcz = _MF_REFPERUNIT.Index;;
				}
			}
			if (0 == baj)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_LOCALSTORAGE, 480);
				_MF_PERFORM_346_16(ref _MF_LCDATA);
				{
					QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
					_MF_LCDATA.bdc = 
					_MF_REFPERUNIT.Bytes; _MF_LCDATA.bdd = _MF_REFPERUNIT.Index;;
				}
			}
			if (0 == baj)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_LOCALSTORAGE, 480);
				_MF_PERFORM_346_16(ref _MF_LCDATA);
				{
					QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
					_MF_LCDATA.bdg = 
					_MF_REFPERUNIT.Bytes; _MF_LCDATA.bdh = _MF_REFPERUNIT.Index;;
				}
			}
			if (0 == baj)
			{
				// Only this buffer is requested with 57344 bytes; the other five get 256.
				QuabeVex.COBOL.Program.Comp5.Store32bit(57344, _MF_LOCALSTORAGE, 480);
				_MF_PERFORM_346_16(ref _MF_LCDATA);
				{
					QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
					_MF_LCDATA.bdi = 
					_MF_REFPERUNIT.Bytes; _MF_LCDATA.bdj = _MF_REFPERUNIT.Index;;
				}
			}
			if (0 == baj)
			{
				// Only bdg and bdc are space-filled here, because bda and bde are fully
				// overwritten by the 256-byte copies that follow.
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bdg, _MF_LCDATA.bdh, 32, 256);
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bdc, _MF_LCDATA.bdd, 32, 256);
				// The source length is the big-endian 16-bit value at bbq offsets 54 and 55, so
				// bytes 0x00 0x0C give 12. The target bcy is 256 bytes long.
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp, _MF_LCDATA.bcy, _MF_LCDATA.bcz, ((((_MF_LCDATA.bbq[_MF_LCDATA.bbr + 54]) << 8) | _MF_LCDATA.bbq[_MF_LCDATA.bbr + 55])), 256);
				System.Buffer.BlockCopy(_MF_LCDATA.bcy, _MF_LCDATA.bcz, _MF_LCDATA.bda, _MF_LCDATA.bdb, 256);
				if (_MF_PERFORM_346_17(ref _MF_LCDATA))
				{
					return true;
				}
			}
			if (0 == baj)
			{
				System.Buffer.BlockCopy(_MF_LCDATA.bcy, _MF_LCDATA.bcz, _MF_LCDATA.bde, _MF_LCDATA.bdf, 256);
				if (_MF_PERFORM_346_18(ref _MF_LCDATA))
				{
					return true;
				}
				System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 4608, _MF_LOCALSTORAGE, 4624, 4);
			}
			// The split and join path runs only when byte 491 holds 2.
			if (0 == baj && _MF_LOCALSTORAGE[491] == 2)
			{
				// FS_SPLIT_FILENAME fills the 24-byte block at 4648 from the 256-byte name at
				// 3528, and its result becomes baj.
				object[] _MF_PARA = new object[2];
				int _MF_INT_RESULT = 0;
				_MF_PARA[0] = new QuabeVex.COBOL.Program.Reference(_MF_LOCALSTORAGE, 4648, 24, -1744830464);
				_MF_PARA[1] = new QuabeVex.COBOL.Program.Reference(_MF_LOCALSTORAGE, 3528, 256, -1744830464);
				_MF_INT_RESULT = (int)(QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1, 0x00000000u, "FS_SPLIT_FILENAME", _MF_PARA, this));;
				baj = _MF_INT_RESULT;
				if (0 == baj)
				{
					System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 4658, _MF_LOCALSTORAGE, 2848, 2);
					{
						// Length is the value at 4658 plus the value at 4662 plus 1, kept
						// big-endian at 2848. Only the low 16 bits are written back, so a sum
						// above 65535 wraps.
						int _MF_TEMP_30 = (((_MF_LOCALSTORAGE[2848]) << 8) | _MF_LOCALSTORAGE[2849]) + (((_MF_LOCALSTORAGE[4662]) << 8) | _MF_LOCALSTORAGE[4663]);
						_MF_LOCALSTORAGE[2849] = (byte)_MF_TEMP_30;
						_MF_LOCALSTORAGE[2848] = (byte)(_MF_TEMP_30 >> 8);
					}
					{
						int _MF_TEMP_31 = (((_MF_LOCALSTORAGE[2848]) << 8) | _MF_LOCALSTORAGE[2849]) + 1;
						_MF_LOCALSTORAGE[2849] = (byte)_MF_TEMP_31;
						_MF_LOCALSTORAGE[2848] = (byte)(_MF_TEMP_31 >> 8);
					}
					// Shifts the name at 3528 left so that it starts at the one-based position
					// held in 4656. For example, 4656=5, 4658=3 and 4662=4 move 8 bytes from
					// 3528+4 to 3528.
					QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LOCALSTORAGE, 3528 + ((((_MF_LOCALSTORAGE[4656]) << 8) | _MF_LOCALSTORAGE[4657]) - 1), _MF_LOCALSTORAGE, 3528, (((_MF_LOCALSTORAGE[2848]) << 8) | _MF_LOCALSTORAGE[2849]), 256);
					// bcy is reset from all 256 bytes of bco before it is split, which replaces
					// the name moved into bcy earlier.
					System.Buffer.BlockCopy(_MF_LCDATA.bco, _MF_LCDATA.bcp, _MF_LCDATA.bcy, _MF_LCDATA.bcz, 256);
				}
				if (0 == baj)
				{
					_MF_PARA = new object[2];
					_MF_INT_RESULT = 0;
					_MF_PARA[0] = new QuabeVex.COBOL.Program.Reference(_MF_LOCALSTORAGE, 4648, 24, -1744830464);
					_MF_PARA[1] = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464);
					_MF_INT_RESULT = (int)(QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1, 0x00000000u, "FS_SPLIT_FILENAME", _MF_PARA, this));;
					baj = _MF_INT_RESULT;
				}
				if (0 == baj)
				{
					// The split block is refilled before the join. Offset 4640 gets seven spaces,
					// 4660-4661 take the low 16 bits of ayz big-endian, and 4658 takes the length
					// computed at 2848.
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LOCALSTORAGE, 4640, 32, 7);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCALSTORAGE, 4662, _MF_LITBLOCK, 147, 2);
					{
						uint _MF_TEMP_36 = ayz;
						_MF_LOCALSTORAGE[4661] = (byte)_MF_TEMP_36;
						_MF_LOCALSTORAGE[4660] = (byte)(_MF_TEMP_36 >> 8);
					}
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCALSTORAGE, 4656, _MF_LITBLOCK, 291, 2);
					System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 2848, _MF_LOCALSTORAGE, 4658, 2);
					// bcy is passed in two positions, so the joined name replaces the name it was
					// built from.
					baj = QuabeVex.COBOL.Runtime.FileNameAPI.CBL_JOIN_FILENAME(new QuabeVex.COBOL.Program.Reference(_MF_LOCALSTORAGE, 4648, 24, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LOCALSTORAGE, 3528, 256, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LOCALSTORAGE, 4640, 7, -1744830464));
				}
				// A failed split or join stores status 14596 big-endian into the first two bytes
				// at bbs. It then sets baj to 32, runs _MF_PERFORM_346_13 and returns true.
				if (0 != baj)
				{
					baj = 14596;
					{
						int _MF_TEMP_41 = baj;
						_MF_LOCALSTORAGE[5881] = (byte)_MF_TEMP_41;
						_MF_LOCALSTORAGE[5880] = (byte)(_MF_TEMP_41 >> 8);
					}
					System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
					baj = 32;
					_MF_PERFORM_346_13(ref _MF_LCDATA);
					return true;
				}
				if (0 == baj)
				{
					// After the join, bdc and bdg receive the new name, while bda and bde keep the
					// name copied before the split.
					System.Buffer.BlockCopy(_MF_LCDATA.bcy, _MF_LCDATA.bcz, _MF_LCDATA.bdc, _MF_LCDATA.bdd, 256);
					if (_MF_PERFORM_346_17(ref _MF_LCDATA))
					{
						return true;
					}
				}
				if (0 == baj)
				{
					System.Buffer.BlockCopy(_MF_LCDATA.bcy, _MF_LCDATA.bcz, _MF_LCDATA.bdg, _MF_LCDATA.bdh, 256);
					if (_MF_PERFORM_346_18(ref _MF_LCDATA))
					{
						return true;
					}
					// The 4 bytes at 4608 are saved after each _MF_PERFORM_346_18 call: to 4624
					// after the first call and to 4632 after this one.
					System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 4608, _MF_LOCALSTORAGE, 4632, 4);
				}
			}
			// Any nonzero baj reaching here goes to _MF_PERFORM_346_13 and yields true; false
			// means every step left baj at 0.
			if (0 != baj)
			{
				_MF_PERFORM_346_13(ref _MF_LCDATA);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Obtains bbw, sized by the big-endian 32-bit value at bbs offset 92, and fills it. It
		/// then works out a second size, obtains that buffer and stores its 64-bit value at offset
		/// 160 of both bbq and bbs. Returns false on success and true after _MF_PERFORM_346_13 when
		/// baj is nonzero.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCALSTORAGE = _MF_WSBLOCK;
			QuabeVex.COBOL.Program.Comp5.Store32bit(((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 92] << 24) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 93] << 16) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 94] << 8) | _MF_LCDATA.bbs[_MF_LCDATA.bbt + 95]), _MF_LOCALSTORAGE, 480);
			_MF_PERFORM_346_16(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), 0, this);
				_MF_LCDATA.bbw = 
				_MF_REFPERUNIT.Bytes; _MF_LCDATA.bbx = _MF_REFPERUNIT.Index;;
			}
			// If byte 2 of bbo is 0, bbw gets spaces when bbs byte 5 is 0 and zero bytes
			// otherwise. If it is not 0, every byte gets that value, unless the 4 bytes at bbs
			// offset 92 equal the literal at 31, in which case bbw is left as it is.
			if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 2] == 0)
			{
				if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] == 0)
				{
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bbw, _MF_LCDATA.bbx, 0x20, ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 92] << 24) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 93] << 16) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 94] << 8) | _MF_LCDATA.bbs[_MF_LCDATA.bbt + 95]));
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bbw, _MF_LCDATA.bbx, 0x00, ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 92] << 24) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 93] << 16) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 94] << 8) | _MF_LCDATA.bbs[_MF_LCDATA.bbt + 95]));
				}
			}
			else
			{
				if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 92, _MF_LITBLOCK, 31, 4) != 0)
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LOCALSTORAGE, 4936);
					// The counter at 4936 runs from 1 to the length inclusive and writes at
					// counter minus 1, so a length of 3 fills positions 0, 1 and 2.
					while (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 4936, 4) <= (uint)((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 92] << 24) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 93] << 16) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 94] << 8) | _MF_LCDATA.bbs[_MF_LCDATA.bbt + 95]))
					{
						System.Buffer.BlockCopy(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 2, _MF_LCDATA.bbw, _MF_LCDATA.bbx + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 4936, 4) - 1, 1);
						QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 4936, 4) + 1, _MF_LOCALSTORAGE, 4936);
					}
				}
			}
			// Offset 480 is reused as an accumulator for the second size, starting from the
			// big-endian value at bbq offset 96.
			QuabeVex.COBOL.Program.Comp5.Store32bit(((_MF_LCDATA.bbq[_MF_LCDATA.bbr + 96] << 24) | (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 97] << 16) | (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 98] << 8) | _MF_LCDATA.bbq[_MF_LCDATA.bbr + 99]), _MF_LOCALSTORAGE, 480);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCALSTORAGE, 404, _MF_LITBLOCK, 31, 4);
			// Steps the counter at 404 from the literal at 31 until it equals the 16-bit value at
			// bci offsets 6-7. Each entry whose byte 2572 has bit 32 or 64 set after
			// _MF_PERFORM_346_59 adds 4.
			while ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 404, 4) != (((_MF_LCDATA.bci[_MF_LCDATA.bcj + 6]) << 8) | _MF_LCDATA.bci[_MF_LCDATA.bcj + 7]))
			{
				_MF_PERFORM_346_59(ref _MF_LCDATA);
				if ((_MF_LOCALSTORAGE[2572] & 96) != 0)
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 480, 4) + 4, _MF_LOCALSTORAGE, 480);
				}
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 404, 4) + 1, _MF_LOCALSTORAGE, 404);
			}
			// The sum is saved to 22296, then 8 is added and saved to 22304. The size is then
			// raised to at least the bbs offset 96 value and at least 1024. For example, base 100
			// with three flagged entries gives 112, then 120, then 500 if bbs holds 500, then
			// 1024.
			System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 480, _MF_LOCALSTORAGE, 22296, 4);
			{
				int _MF_TEMP_49 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 480, 4) + 8;
				QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_TEMP_49, _MF_LOCALSTORAGE, 480);
			}
			System.Buffer.BlockCopy(_MF_LOCALSTORAGE, 480, _MF_LOCALSTORAGE, 22304, 4);
			if ((uint)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 480, 4) < (uint)((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 96] << 24) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 97] << 16) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 98] << 8) | _MF_LCDATA.bbs[_MF_LCDATA.bbt + 99]))
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 96] << 24) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 97] << 16) | (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 98] << 8) | _MF_LCDATA.bbs[_MF_LCDATA.bbt + 99]), _MF_LOCALSTORAGE, 480);
			}
			if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 480, 4) < 1024u)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(1024, _MF_LOCALSTORAGE, 480);
			}
			_MF_PERFORM_346_16(ref _MF_LCDATA);
			// A nonzero baj from _MF_PERFORM_346_16 is replaced by status 10 before the error
			// handler runs.
			if (0 != baj)
			{
				baj = 10;
				_MF_PERFORM_346_13(ref _MF_LCDATA);
			}
			else
			{
				// The new value passes from 472 through 384 into offset 160 of both bbq and bbs,
				// so both point at the same buffer, which bck and bcl then address.
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 472, 8), _MF_LOCALSTORAGE, 384);
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 384, 8), _MF_LCDATA.bbq, _MF_LCDATA.bbr + 160);
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 384, 8), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 160);
				{
					QuabeVex.COBOL.Program.Reference _MF_REFPERUNIT = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCALSTORAGE, 384, 8), 0, this);
					_MF_LCDATA.bck = 
					_MF_REFPERUNIT.Bytes; _MF_LCDATA.bcl = _MF_REFPERUNIT.Index;;
				}
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 13, _MF_LITBLOCK, 147, 2);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 15, _MF_LITBLOCK, 147, 2);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 17, _MF_LITBLOCK, 147, 2);
				azb = 0x0u;
				azc = 0x0u;
				azy = 0x0u;
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCALSTORAGE, 4584, _MF_LITBLOCK, 147, 2);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCALSTORAGE, 4586, _MF_LITBLOCK, 147, 2);
				_MF_LCDATA.bbq[_MF_LCDATA.bbr + 22] = 8;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds one to the 32-bit field at 2600 for each entry whose byte 2572 has bit 32 or 64 set
		/// after _MF_PERFORM_346_59, using the same loop bounds as _MF_PERFORM_346_38. The field at
		/// 2600 is not reset here, so the caller must clear it for a fresh count.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_61(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_LOCALSTORAGE = _MF_WSBLOCK;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCALSTORAGE, 404, _MF_LITBLOCK, 31, 4);
			while ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 404, 4) != (((_MF_LCDATA.bci[_MF_LCDATA.bcj + 6]) << 8) | _MF_LCDATA.bci[_MF_LCDATA.bcj + 7]))
			{
				_MF_PERFORM_346_59(ref _MF_LCDATA);
				if ((_MF_LOCALSTORAGE[2572] & 96) != 0)
				{
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 2600, 4) + 1, _MF_LOCALSTORAGE, 2600);
				}
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCALSTORAGE, 404, 4) + 1, _MF_LOCALSTORAGE, 404);
			}
		}
	}
}
