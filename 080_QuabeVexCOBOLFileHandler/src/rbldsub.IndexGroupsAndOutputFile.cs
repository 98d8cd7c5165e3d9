/*
 * Packs groups of 10-byte entries into a growable byte buffer held in _MF_LCDATA.bby/bbz, then
 * fills a 216-byte block at working-storage offset 2128 that points at the buffer. The buffer has
 * a 14-byte prefix, then one 16-byte header per group, then a data area holding the entries. Three
 * working-storage values steer the packing: 428 is where the next header goes, 412 is where the
 * next entry goes, and 484 is the buffer's capacity. 346_64 must set 428 and 412 before its loop
 * calls 346_108 once per group. Other methods fill 33-byte text fields, create a file, and look
 * for a free file name by joining numbered suffixes and checking each one with
 * FS_CHECK_FILE_EXIST.
 */
using QuabeVex.COBOL.Runtime;
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub : IObjectControl
	{
		/// <summary>
		/// Appends the 10-byte entry at 2584 to the data area. The old cursor from 412 is kept at
		/// 408 as the write offset, and 412 moves on by 10. The buffer grows first if the new end
		/// passes the capacity at 484. Example: with 412 at 62, the entry lands at buffer offsets
		/// 62..71 and 412 becomes 72.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_99(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_RDBLOCK, 412, _MF_RDBLOCK, 408, 4);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) + 10, _MF_RDBLOCK, 412);
			// The compare is unsigned and strict, so an end exactly equal to the capacity still
			// fits without growing.
			if (Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) > Comp5.Load32bitU(_MF_RDBLOCK, 484, 4))
			{
				this._MF_PERFORM_346_111(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(_MF_RDBLOCK, 2584, _MF_LCDATA.bby, _MF_LCDATA.bbz + (int)Comp5.Load32bitU(_MF_RDBLOCK, 408, 4) + 1 - 1, 10);
			// Raises the group header's two-byte big-endian entry count at 22248 by one. Only the
			// low 16 bits are stored, so 65535 wraps to 0.
			int _MF_TWOBYTE_4 = (_MF_RDBLOCK[22248] << 8) + _MF_RDBLOCK[22249] + 1;
			byte _MF_byte = (byte)_MF_TWOBYTE_4;
			_MF_RDBLOCK[22249] = _MF_byte;
			_MF_RDBLOCK[22248] = (byte)(_MF_TWOBYTE_4 >> 8);
		}

		/// <summary>
		/// Grows the buffer to the size now in 412. The old reference is parked in bca/bcb, and 412
		/// is copied to 480. After 346_16 runs, the address at 472 becomes the new bby/bbz. As many
		/// bytes as the old capacity at 484 are copied across before 484 takes the value at 480.
		/// The old memory is then released with CBL_FREE_MEM, whose status goes to baj. The copy
		/// must come before both the capacity update and the free.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_111(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			// This is a ref alias of _MF_LCDATA, so the store to bca through it and the store to
			// bcb below change the same struct.
			ref _MF_LCTYPE_1 _MF_ARGPARM1_1 = ref _MF_LCDATA;
			byte[] _MF_OLDBLOCK_1 = _MF_LCDATA.bby;
			int _MF_OLDINDEX_1 = _MF_LCDATA.bbz;
			_MF_ARGPARM1_1.bca = _MF_OLDBLOCK_1;
			_MF_LCDATA.bcb = _MF_OLDINDEX_1;
			Buffer.BlockCopy(_MF_RDBLOCK, 412, _MF_RDBLOCK, 480, 4);
			this._MF_PERFORM_346_16(ref _MF_LCDATA);
			Reference _MF_REFMOD_1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_RDBLOCK, 472, 8), 0, this);
			_MF_LCDATA.bby = _MF_REFMOD_1.Bytes;
			_MF_LCDATA.bbz = _MF_REFMOD_1.Index;
			Buffer.BlockCopy(_MF_LCDATA.bca, _MF_LCDATA.bcb, _MF_LCDATA.bby, _MF_LCDATA.bbz, (int)Comp5.Load32bitU(_MF_RDBLOCK, 484, 4));
			Buffer.BlockCopy(_MF_RDBLOCK, 480, _MF_RDBLOCK, 484, 4);
			this.baj = MemoryAPI.CBL_FREE_MEM(new Reference(_MF_LCDATA.bca, _MF_LCDATA.bcb, 1, -1744830464));
		}

		/// <summary>
		/// Appends a group's entries from the source buffer bci/bcj. The two-byte count at 2568
		/// times 10 gives the byte length, kept at 4936, and the two-byte value at 2570 is the
		/// source offset. Example: count 3 and offset 20 copy source bytes 20..49 to the old 412
		/// cursor, and 412 moves on by 30.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_110(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			Comp5.Store32bit((_MF_RDBLOCK[2570] << 8) + _MF_RDBLOCK[2571], _MF_RDBLOCK, 408);
			Comp5.Store32bit((_MF_RDBLOCK[2568] << 8) + _MF_RDBLOCK[2569], _MF_RDBLOCK, 4936);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 4936, 4) * 10, _MF_RDBLOCK, 4936);
			// The write offset at 408 is the cursor before this group's bytes are added.
			Buffer.BlockCopy(_MF_RDBLOCK, 412, _MF_RDBLOCK, 408, 4);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) + Comp5.Load32bitU(_MF_RDBLOCK, 4936, 4)), _MF_RDBLOCK, 412);
			if (Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) > Comp5.Load32bitU(_MF_RDBLOCK, 484, 4))
			{
				this._MF_PERFORM_346_111(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(_MF_LCDATA.bci, _MF_LCDATA.bcj + (_MF_RDBLOCK[2570] << 8) + _MF_RDBLOCK[2571] + 1 - 1, _MF_LCDATA.bby, _MF_LCDATA.bbz + (int)Comp5.Load32bitU(_MF_RDBLOCK, 408, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_RDBLOCK, 4936, 4));
			// Only when the pointer at 31760 is non-zero is the second copied byte checked; if
			// that byte is zero, it becomes the one-byte literal at 400.
			if ((Comp5.Load64bitU(_MF_RDBLOCK, 31760, 8) != 0L) && (_MF_LCDATA.bby[_MF_LCDATA.bbz + (int)Comp5.Load32bitU(_MF_RDBLOCK, 408, 4) + 2 - 1] == 0))
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 400, _MF_LCDATA.bby, _MF_LCDATA.bbz + (int)Comp5.Load32bitU(_MF_RDBLOCK, 408, 4) + 2 - 1, 1);
			}
		}

		/// <summary>
		/// Writes one complete group. After 346_59, the 16 bytes at 2568 are snapshotted to 22248
		/// as the group header. Bytes 2–3 of the header get the low 16 bits of 412, recording where
		/// the group's entries start. 346_110 then copies the entries, and one or two extra 10-byte
		/// entries follow, each raising the header's count through 346_99. Last, the header is
		/// written at 428.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_108(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			this._MF_PERFORM_346_59(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_RDBLOCK, 2568, _MF_RDBLOCK, 22248, 16);
			uint _MF_NUMBER_1 = Comp5.Load32bitU(_MF_RDBLOCK, 412, 4);
			byte _MF_byte = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[22251] = _MF_byte;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte2 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[22250] = _MF_byte2;
			this._MF_PERFORM_346_110(ref _MF_LCDATA);
			// The extra entries are built at 2584..2593: two zero bytes, then two big-endian
			// 32-bit values at 2586 and 2590.
			_MF_RDBLOCK[2584] = 0;
			_MF_RDBLOCK[2585] = 0;
			// The optional entry is added only when bit 0x20 or 0x40 of byte 2572 is set and byte
			// 490 is non-zero. It carries the running value at 22300, which then grows by the
			// literal placed in the entry's last four bytes.
			if (((_MF_RDBLOCK[2572] & 0x60) != 0) && (_MF_RDBLOCK[490] != 0))
			{
				Alphanumeric.CopyBlock(_MF_RDBLOCK, 2590, _MF_LITBLOCK, 401, 4);
				uint _MF_NUMBER_3 = Comp5.Load32bitU(_MF_RDBLOCK, 22300, 4);
				byte _MF_byte3 = (byte)_MF_NUMBER_3;
				_MF_RDBLOCK[2589] = _MF_byte3;
				_MF_NUMBER_3 = _MF_NUMBER_3 >> 8;
				byte _MF_byte4 = (byte)_MF_NUMBER_3;
				_MF_RDBLOCK[2588] = _MF_byte4;
				_MF_NUMBER_3 = _MF_NUMBER_3 >> 8;
				byte _MF_byte5 = (byte)_MF_NUMBER_3;
				_MF_RDBLOCK[2587] = _MF_byte5;
				_MF_NUMBER_3 = _MF_NUMBER_3 >> 8;
				byte _MF_byte6 = (byte)_MF_NUMBER_3;
				_MF_RDBLOCK[2586] = _MF_byte6;
				this._MF_PERFORM_346_99(ref _MF_LCDATA);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_RDBLOCK, 22300, 4) + (((((_MF_RDBLOCK[2590] << 8) + _MF_RDBLOCK[2591] << 8) + _MF_RDBLOCK[2592] << 8) + _MF_RDBLOCK[2593]))), _MF_RDBLOCK, 22300);
			}
			// The closing entry is always added. It holds the value at 22296 in its middle four
			// bytes and the value at 22312 in its last four.
			uint _MF_NUMBER_5 = Comp5.Load32bitU(_MF_RDBLOCK, 22312, 4);
			byte _MF_byte7 = (byte)_MF_NUMBER_5;
			_MF_RDBLOCK[2593] = _MF_byte7;
			_MF_NUMBER_5 = _MF_NUMBER_5 >> 8;
			byte _MF_byte8 = (byte)_MF_NUMBER_5;
			_MF_RDBLOCK[2592] = _MF_byte8;
			_MF_NUMBER_5 = _MF_NUMBER_5 >> 8;
			byte _MF_byte9 = (byte)_MF_NUMBER_5;
			_MF_RDBLOCK[2591] = _MF_byte9;
			_MF_NUMBER_5 = _MF_NUMBER_5 >> 8;
			byte _MF_byte10 = (byte)_MF_NUMBER_5;
			_MF_RDBLOCK[2590] = _MF_byte10;
			uint _MF_NUMBER_6 = Comp5.Load32bitU(_MF_RDBLOCK, 22296, 4);
			byte _MF_byte11 = (byte)_MF_NUMBER_6;
			_MF_RDBLOCK[2589] = _MF_byte11;
			_MF_NUMBER_6 = _MF_NUMBER_6 >> 8;
			byte _MF_byte12 = (byte)_MF_NUMBER_6;
			_MF_RDBLOCK[2588] = _MF_byte12;
			_MF_NUMBER_6 = _MF_NUMBER_6 >> 8;
			byte _MF_byte13 = (byte)_MF_NUMBER_6;
			_MF_RDBLOCK[2587] = _MF_byte13;
			_MF_NUMBER_6 = _MF_NUMBER_6 >> 8;
			byte _MF_byte14 = (byte)_MF_NUMBER_6;
			_MF_RDBLOCK[2586] = _MF_byte14;
			this._MF_PERFORM_346_99(ref _MF_LCDATA);
			// Headers go to their own slot at 428. Since 428 starts at 14, the Nth group's header
			// lands at 14 + 16·(N−1).
			Buffer.BlockCopy(_MF_RDBLOCK, 22248, _MF_LCDATA.bby, _MF_LCDATA.bbz + (int)Comp5.Load32bitU(_MF_RDBLOCK, 428, 4) + 1 - 1, 16);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 428, 4) + 16, _MF_RDBLOCK, 428);
		}

		/// <summary>
		/// Clears the 216-byte block at 2128 and fills it with: a byte from bbq offset 4, the value
		/// 128 at 2135, the buffer's address at 2312, the eight bytes from 384 at 2288, and the
		/// value at 424 as big-endian at 2224. The address of 31504 goes to 2320 only when the
		/// pointer at 31760 is non-zero; otherwise that slot stays zero.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_109(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_RDBLOCK, 2128, (byte)0, 216);
			_MF_RDBLOCK[2132] = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 4];
			_MF_RDBLOCK[2135] = 128;
			// The address is taken after every group is written, so it is the buffer's address
			// after its last growth.
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bby, _MF_LCDATA.bbz, 0, this), _MF_RDBLOCK, 2312);
			if (Comp5.Load64bitU(_MF_RDBLOCK, 31760, 8) != 0L)
			{
				Comp5.Store64bit(Reference.GetPointer64(_MF_RDBLOCK, 31504, 0, this), _MF_RDBLOCK, 2320);
			}
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_RDBLOCK, 384, 8), _MF_RDBLOCK, 2288);
			uint _MF_NUMBER_1 = Comp5.Load32bitU(_MF_RDBLOCK, 424, 4);
			byte _MF_byte = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[2227] = _MF_byte;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte2 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[2226] = _MF_byte2;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte3 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[2225] = _MF_byte3;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte4 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[2224] = _MF_byte4;
		}

		/// <summary>
		/// Builds the whole buffer and passes it on. The upper group number comes from source bytes
		/// 6–7 and is kept at 500, and the start number is read from 496. The prefix is zeroed and
		/// 428 is set to 14. 412 is set to 14 + 16 × (upper − start), so entries begin after room
		/// for every header. Example: start 2 and upper 5 give three groups and 412 = 62.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_346_64(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			// The loop runs once, folding bytes 6 and 7 into one big-endian value; for example,
			// 0x00 and 0x05 give 5.
			int _MF_POSPTR_5 = _MF_LCDATA.bcj + 7 - 1;
			int _MF_POSENDPTR_1 = _MF_POSPTR_5 + 1;
			int _MF_TWOBYTE_6 = _MF_LCDATA.bci[_MF_POSPTR_5];
			while (_MF_POSPTR_5 != _MF_POSENDPTR_1)
			{
				_MF_POSPTR_5++;
				_MF_TWOBYTE_6 = (_MF_TWOBYTE_6 << 8) + _MF_LCDATA.bci[_MF_POSPTR_5];
			}
			uint _MF_NUMBER_1 = (uint)_MF_TWOBYTE_6;
			byte _MF_byte = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[503] = _MF_byte;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte2 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[502] = _MF_byte2;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte3 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[501] = _MF_byte3;
			_MF_NUMBER_1 = _MF_NUMBER_1 >> 8;
			byte _MF_byte4 = (byte)_MF_NUMBER_1;
			_MF_RDBLOCK[500] = _MF_byte4;
			Alphanumeric.InitBlock(_MF_LCDATA.bby, _MF_LCDATA.bbz, (byte)0, 14);
			Comp5.Store32bit(14, _MF_RDBLOCK, 428);
			Comp5.Store32bit(((((_MF_RDBLOCK[500] << 8) + _MF_RDBLOCK[501] << 8) + _MF_RDBLOCK[502] << 8) + _MF_RDBLOCK[503]), _MF_RDBLOCK, 412);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) - ((((_MF_RDBLOCK[496] << 8) + _MF_RDBLOCK[497] << 8) + _MF_RDBLOCK[498] << 8) + _MF_RDBLOCK[499]), _MF_RDBLOCK, 412);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) * 16, _MF_RDBLOCK, 412);
			Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 412, 4) + 14, _MF_RDBLOCK, 412);
			Comp5.Store32bit(((((_MF_RDBLOCK[496] << 8) + _MF_RDBLOCK[497] << 8) + _MF_RDBLOCK[498] << 8) + _MF_RDBLOCK[499]), _MF_RDBLOCK, 404);
			// When the upper number is not above the start, no group is written.
			while (Comp5.Load32bitU(_MF_RDBLOCK, 404, 4) < (uint)((((_MF_RDBLOCK[500] << 8) + _MF_RDBLOCK[501] << 8) + _MF_RDBLOCK[502] << 8) + _MF_RDBLOCK[503]))
			{
				this._MF_PERFORM_346_108(ref _MF_LCDATA);
				int _MF_POSPTR_4 = _MF_LCDATA.bbz + 7 - 1;
				int _MF_POSENDPTR_3 = _MF_POSPTR_4 + 1;
				int _MF_TWOBYTE_5 = _MF_LCDATA.bby[_MF_POSPTR_4];
				while (_MF_POSPTR_4 != _MF_POSENDPTR_3)
				{
					_MF_POSPTR_4++;
					_MF_TWOBYTE_5 = (_MF_TWOBYTE_5 << 8) + _MF_LCDATA.bby[_MF_POSPTR_4];
				}
				// Writes the raised group count back to prefix bytes 7, then 6; 65535 wraps to 0.
				int _MF_POSSTARTPTR_2 = _MF_LCDATA.bbz + 7 - 1;
				int _MF_POSPTR_3 = _MF_POSSTARTPTR_2 + 2;
				int _MF_NUMBER_2 = _MF_TWOBYTE_5 + 1;
				while (_MF_POSPTR_3 != _MF_POSSTARTPTR_2)
				{
					_MF_POSPTR_3--;
					_MF_LCDATA.bby[_MF_POSPTR_3] = (byte)_MF_NUMBER_2;
					_MF_NUMBER_2 = _MF_NUMBER_2 >> 8;
				}
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_RDBLOCK, 404, 4) + 1, _MF_RDBLOCK, 404);
			}
			// 424 must be set before 346_109, which copies it into the block.
			Buffer.BlockCopy(_MF_RDBLOCK, 22304, _MF_RDBLOCK, 424, 4);
			this._MF_PERFORM_346_109(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 48, _MF_RDBLOCK, 2176, 2);
			_MF_RDBLOCK[2145] = 32;
			Buffer.BlockCopy(_MF_LITBLOCK, 307, _MF_RDBLOCK, 2612, 2);
			if (!this._MF_PERFORM_346_81(ref _MF_LCDATA))
			{
				// The alternate path runs only when 346_81 returns false and the bytes at 2610
				// match the literal at 333. In that case azv goes to both azu and 404 before
				// 346_100 is called.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_RDBLOCK, 2610, _MF_LITBLOCK, 333, 2) == 0)
				{
					this.azu = this.azv;
					Comp5.Store32bit((int)this.azv, _MF_RDBLOCK, 404);
					if (this._MF_PERFORM_346_100(ref _MF_LCDATA))
					{
						return true;
					}
					// When 346_100 returns false, bdk+276 gets the literal at 401 and bdk+272 gets
					// the value at 22312 plus 4, stored big-endian. Example: 100 stores 00 00 00
					// 68.
					Alphanumeric.CopyBlock(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 276, _MF_LITBLOCK, 401, 4);
					uint _MF_NUMBER_3 = Comp5.Load32bitU(_MF_RDBLOCK, 22312, 4) + 4;
					byte _MF_byte5 = (byte)_MF_NUMBER_3;
					_MF_LCDATA.bdk[_MF_LCDATA.bdl + 275] = _MF_byte5;
					_MF_NUMBER_3 = _MF_NUMBER_3 >> 8;
					byte _MF_byte6 = (byte)_MF_NUMBER_3;
					_MF_LCDATA.bdk[_MF_LCDATA.bdl + 274] = _MF_byte6;
					_MF_NUMBER_3 = _MF_NUMBER_3 >> 8;
					byte _MF_byte7 = (byte)_MF_NUMBER_3;
					_MF_LCDATA.bdk[_MF_LCDATA.bdl + 273] = _MF_byte7;
					_MF_NUMBER_3 = _MF_NUMBER_3 >> 8;
					byte _MF_byte8 = (byte)_MF_NUMBER_3;
					_MF_LCDATA.bdk[_MF_LCDATA.bdl + 272] = _MF_byte8;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// The byte at bbo+10 picks one of two paths. When it is zero, 346_20 and 346_53 run.
		/// 346_55 and a cursor read into 460 follow only if bav is false, bbo+34 differs from the
		/// literal at 31, and either 2898 differs from the literal at 405 or bbo+27 is zero. Byte
		/// 492 is then set to 1.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_63(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_RDBLOCK, 2904, _MF_LITBLOCK, 291, 2);
			if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == 0)
			{
				this._MF_PERFORM_346_20(ref _MF_LCDATA);
				this._MF_PERFORM_346_53(ref _MF_LCDATA);
				if (!this.bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp) && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 34, _MF_LITBLOCK, 31, 4) != 0)
				{
					if (Alphanumeric.CompareAlphaToAlpha(_MF_RDBLOCK, 2898, _MF_LITBLOCK, 405, 2) != 0 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] == 0)
					{
						Alphanumeric.CopyBlock(_MF_RDBLOCK, 2898, _MF_LITBLOCK, 36, 2);
						this._MF_PERFORM_346_55(ref _MF_LCDATA);
						try
						{
							this.baj = ScreenAPI.CBL_GET_CSR_POS(new Reference(_MF_RDBLOCK, 460, 2, -1744830464));
						}
						catch (System.NotImplementedException)
						{
							// No screen window in this run unit: no cursor to read; the call
							// ends as on a screen, and the progress goes on after the heading (346_71).
							this.baj = 0;
						}
					}
				}
				_MF_RDBLOCK[492] = 1;
			}
			else
			{
				this._MF_PERFORM_346_114(ref _MF_LCDATA);
				// 2968 is copied right after each 346_114 call, so the second result, stored at
				// 2665, cannot overwrite the first at 2632.
				Buffer.BlockCopy(_MF_RDBLOCK, 2968, _MF_RDBLOCK, 2632, 33);
				if (((Alphanumeric.CompareAlphaToAlpha(_MF_RDBLOCK, 2898, _MF_LITBLOCK, 405, 2) != 0) || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] != 0))
				{
					Alphanumeric.CopyBlock(_MF_RDBLOCK, 2898, _MF_LITBLOCK, 1, 2);
					this._MF_PERFORM_346_114(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_RDBLOCK, 2968, _MF_RDBLOCK, 2665, 33);
				}
				else
				{
					Alphanumeric.InitBlock(_MF_RDBLOCK, 2665, (byte)32, 33);
				}
				// The three 33-byte fields at 2632, 2665 and 2698 are contiguous; the third is
				// always blanked on this path.
				Alphanumeric.InitBlock(_MF_RDBLOCK, 2698, (byte)32, 33);
			}
		}

		/// <summary>
		/// If byte 489 is set, 2898 takes the literal at 407 or 409 depending on byte 2614, and
		/// 346_63 runs. When bytes 2615 and bbo+27 are both non-zero, 346_59 and 346_64 run, and a
		/// true result ends the method with true. Otherwise the result is that of 346_65.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			if (_MF_RDBLOCK[489] != 0)
			{
				if (_MF_RDBLOCK[2614] == 0)
				{
					Alphanumeric.CopyBlock(_MF_RDBLOCK, 2898, _MF_LITBLOCK, 407, 2);
				}
				else
				{
					Alphanumeric.CopyBlock(_MF_RDBLOCK, 2898, _MF_LITBLOCK, 409, 2);
				}
				Alphanumeric.CopyBlock(_MF_RDBLOCK, 2912, _MF_LITBLOCK, 147, 2);
				this._MF_PERFORM_346_63(ref _MF_LCDATA);
			}
			if ((_MF_RDBLOCK[2615] != 0) && (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] != 0))
			{
				Alphanumeric.CopyBlock(_MF_RDBLOCK, 404, _MF_LITBLOCK, 31, 4);
				this._MF_PERFORM_346_59(ref _MF_LCDATA);
				if (this._MF_PERFORM_346_64(ref _MF_LCDATA))
				{
					return true;
				}
			}
			if (!this._MF_PERFORM_346_65(ref _MF_LCDATA))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Calls FS_CREATE_FILE with the 256-byte name at bcy/bcz, the byte fields aze, azf and
		/// azg, and four bytes at 4608. aze is 234 here. Entries 1–3 of the argument array are read
		/// back after the call and must come back as boxed bytes for the unboxing casts. On a
		/// non-zero status, the method reports the error and returns true; on success it returns
		/// false.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			this.aze = 0;
			this.aze = 2 | 8 | 0x20 | 0x40 | 0x80;
			this.azf = 0;
			object[] _MF_FOUR_WORD_1;
			this.baj = (int)Program.Control.Call(_MF_NESTED_1, (uint)0, "FS_CREATE_FILE", _MF_FOUR_WORD_1 = new object[] { new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), this.aze, this.azf, this.azg, new Reference(_MF_RDBLOCK, 4608, 4, -1744830464) }, this);
			this.aze = (byte)_MF_FOUR_WORD_1[1];
			this.azf = (byte)_MF_FOUR_WORD_1[2];
			this.azg = (byte)_MF_FOUR_WORD_1[3];
			if (0 != this.baj)
			{
				// The status's low 16 bits go big-endian through 5880 into the two bytes at
				// bbs/bbt, and baj is set to 32 before 346_13 runs.
				int _MF_TWOBYTE_1 = this.baj;
				byte _MF_byte = (byte)_MF_TWOBYTE_1;
				_MF_RDBLOCK[5881] = _MF_byte;
				_MF_TWOBYTE_1 = _MF_TWOBYTE_1 >> 8;
				byte _MF_byte2 = (byte)_MF_TWOBYTE_1;
				_MF_RDBLOCK[5880] = _MF_byte2;
				Buffer.BlockCopy(_MF_RDBLOCK, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
				this.baj = 32;
				this._MF_PERFORM_346_13(ref _MF_LCDATA);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets fields 4660 and 4662 of the 24-byte block at 4648, then calls CBL_JOIN_FILENAME.
		/// The 256-byte buffer at bcy/bcz is passed as the second, third and fourth arguments, and
		/// the 7-byte field at 4640 is passed last. The status goes to baj.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_RDBLOCK, 4660, _MF_LITBLOCK, 291, 2);
			Alphanumeric.CopyBlock(_MF_RDBLOCK, 4662, _MF_LITBLOCK, 405, 2);
			this.baj = FileNameAPI.CBL_JOIN_FILENAME(new Reference(_MF_RDBLOCK, 4648, 24, -1744830464), new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new Reference(_MF_RDBLOCK, 4640, 7, -1744830464));
		}

		/// <summary>
		/// When 4662 does not hold the literal at 147, 4658 is raised by one plus the value at
		/// 4662; for example, 10 and 3 give 14, wrapping at 65536. 4662 must be read before 346_15
		/// overwrites it.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_RDBLOCK, 4662, _MF_LITBLOCK, 147, 2) != 0)
			{
				int _MF_TWOBYTE_4 = (_MF_RDBLOCK[4658] << 8) + _MF_RDBLOCK[4659] + 1;
				byte _MF_byte = (byte)_MF_TWOBYTE_4;
				_MF_RDBLOCK[4659] = _MF_byte;
				_MF_RDBLOCK[4658] = (byte)(_MF_TWOBYTE_4 >> 8);
				int _MF_TWOBYTE_5 = (_MF_RDBLOCK[4658] << 8) + _MF_RDBLOCK[4659] + ((_MF_RDBLOCK[4662] << 8) + _MF_RDBLOCK[4663]);
				byte _MF_byte2 = (byte)_MF_TWOBYTE_5;
				_MF_RDBLOCK[4659] = _MF_byte2;
				_MF_RDBLOCK[4658] = (byte)(_MF_TWOBYTE_5 >> 8);
			}
			this._MF_PERFORM_346_15(ref _MF_LCDATA);
		}

		/// <summary>
		/// Splits the name with FS_SPLIT_FILENAME into the block at 4648, puts the six-byte literal
		/// at 411 into the 7-byte field at 4640, and rejoins the name through 346_14. It then tries
		/// names in turn until FS_CHECK_FILE_EXIST returns 14605, which clears baj and returns
		/// false.
		/// </summary>
		[SpecialName]
		private bool _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_RDBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_RDBLOCK, 4666, _MF_LITBLOCK, 185, 2);
			Alphanumeric.CopyBlock(_MF_RDBLOCK, 4668, _MF_LITBLOCK, 185, 2);
			_MF_RDBLOCK[4650] = 0;
			Alphanumeric.CopyBlock(_MF_RDBLOCK, 4648, _MF_LITBLOCK, 103, 2);
			object[] _MF_TWO_WORD_1;
			this.baj = (int)Program.Control.Call(_MF_NESTED_1, (uint)0, "FS_SPLIT_FILENAME", _MF_TWO_WORD_1 = new object[] { new Reference(_MF_RDBLOCK, 4648, 24, -1744830464), new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464) }, this);
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 411, _MF_RDBLOCK, 4640, 6, 7);
			this._MF_PERFORM_346_14(ref _MF_LCDATA);
			// baj here holds the status of the join made in 346_15.
			if (0 != this.baj)
			{
				// 14596 is 0x3904, so 5880 gets 0x39 and 5881 gets 0x04.
				this.baj = 14596;
				int _MF_TWOBYTE_1 = this.baj;
				byte _MF_byte = (byte)_MF_TWOBYTE_1;
				_MF_RDBLOCK[5881] = _MF_byte;
				_MF_TWOBYTE_1 = _MF_TWOBYTE_1 >> 8;
				byte _MF_byte2 = (byte)_MF_TWOBYTE_1;
				_MF_RDBLOCK[5880] = _MF_byte2;
				Buffer.BlockCopy(_MF_RDBLOCK, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
				this.baj = 32;
				this._MF_PERFORM_346_13(ref _MF_LCDATA);
			}
			else
			{
				this.baj = (int)Program.Control.Call(_MF_NESTED_1, (uint)0, "FS_CHECK_FILE_EXIST", _MF_TWO_WORD_1 = new object[] { new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new Reference(_MF_RDBLOCK, 4592, 16, -1744830464) }, this);
				Alphanumeric.CopyBlock(_MF_RDBLOCK, 2848, _MF_LITBLOCK, 291, 2);
				// A first check that already returned 14605 skips the loop, so no numbered suffix
				// is tried.
				while (!((Alphanumeric.CompareAlphaToAlpha(_MF_RDBLOCK, 2848, _MF_LITBLOCK, 417, 2) == 0) || (14605 == this.baj)))
				{
					// The counter is written as four display characters at 4833..4836, and the
					// last three go to the start of 4640; for example, counter 7 gives "007".
					Display.Store32bitUAlpha(((uint)_MF_RDBLOCK[2848] << 8) + _MF_RDBLOCK[2849], _MF_RDBLOCK, 4833, 4, 4);
					Buffer.BlockCopy(_MF_RDBLOCK, 4834, _MF_RDBLOCK, 4640, 3);
					this._MF_PERFORM_346_15(ref _MF_LCDATA);
					if (0 != this.baj)
					{
						this.baj = 14596;
						int _MF_TWOBYTE_8 = this.baj;
						byte _MF_byte3 = (byte)_MF_TWOBYTE_8;
						_MF_RDBLOCK[5881] = _MF_byte3;
						_MF_TWOBYTE_8 = _MF_TWOBYTE_8 >> 8;
						byte _MF_byte4 = (byte)_MF_TWOBYTE_8;
						_MF_RDBLOCK[5880] = _MF_byte4;
						Buffer.BlockCopy(_MF_RDBLOCK, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
						this.baj = 32;
						this._MF_PERFORM_346_13(ref _MF_LCDATA);
						return true;
					}
					// The counter is raised only after this check, so the loop test pairs this
					// name's status with the next counter value.
					this.baj = (int)Program.Control.Call(_MF_NESTED_1, (uint)0, "FS_CHECK_FILE_EXIST", _MF_TWO_WORD_1 = new object[] { new Reference(_MF_LCDATA.bcy, _MF_LCDATA.bcz, 256, -1744830464), new Reference(_MF_RDBLOCK, 4592, 16, -1744830464) }, this);
					int _MF_TWOBYTE_9 = (_MF_RDBLOCK[2848] << 8) + _MF_RDBLOCK[2849] + 1;
					byte _MF_byte5 = (byte)_MF_TWOBYTE_9;
					_MF_RDBLOCK[2849] = _MF_byte5;
					_MF_RDBLOCK[2848] = (byte)(_MF_TWOBYTE_9 >> 8);
				}
				// Reaching the counter limit at 417 without status 14605 reports code 14601 and
				// returns true.
				if (14605 == this.baj)
				{
					this.baj = 0;
				}
				else
				{
					this.baj = 14601;
					int _MF_TWOBYTE_10 = this.baj;
					byte _MF_byte6 = (byte)_MF_TWOBYTE_10;
					_MF_RDBLOCK[5881] = _MF_byte6;
					_MF_TWOBYTE_10 = _MF_TWOBYTE_10 >> 8;
					byte _MF_byte7 = (byte)_MF_TWOBYTE_10;
					_MF_RDBLOCK[5880] = _MF_byte7;
					Buffer.BlockCopy(_MF_RDBLOCK, 5880, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
					this.baj = 32;
					this._MF_PERFORM_346_13(ref _MF_LCDATA);
					return true;
				}
				return false;
			}
			return true;
		}
	}
}
