using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO :
		  IObjectControl
	{
		[SpecialName]
		private void _MF_PERFORM_802794_154(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// All three offsets get the same 4-byte value, so after this they agree.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//MOVE OLD-BLOCK-OFFSET TO NEW-BLOCK-OFFSET
			Buffer.BlockCopy(_MF_TMP18, 35396, _MF_TMP18, 37376, 4);

			//MOVE OLD-BLOCK-OFFSET TO BLOCK-OFFSET
			Buffer.BlockCopy(_MF_TMP18, 35396, _MF_TMP18, 37380, 4);

			//MOVE OLD-BLOCK-OFFSET TO TMP-BLOCK-OFFSET
			Buffer.BlockCopy(_MF_TMP18, 35396, _MF_TMP18, 37384, 4);
		}

		[SpecialName]
		private void _MF_PERFORM_802794_224(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Writes the block trailer and resets the offsets, then decides whether a new extent
			// must be opened before the end-of-media handling.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//PERFORM gen-block-trailer
			_MF_PERFORM_802794_309(ref _MF_LCDATA);

			//PERFORM reset-tmp-block-offset
			_MF_PERFORM_802794_154(ref _MF_LCDATA);

			//MOVE 0 TO req-open-new-extent
			_MF_TMP18[35691] = 0;
			// With flag 37085 set, the base is reset to 128 and block space is checked. A new
			// extent is needed when the old offset has reached the block count.
			if (_MF_TMP18[37085] == 1)
			{
				//MOVE 128 TO saved-block-base-offset
				Comp5.Store64bit(128L, _MF_TMP18, 35320);

				//PERFORM check-block-space
				_MF_PERFORM_802794_542(ref _MF_LCDATA);
				if (_MF_TMP18[37082] == 48)
				{
					if ((Comp5.Load32bitU(_MF_TMP18, 35396, 4) >= Comp5.Load32bitU(_MF_TMP18, 37384, 4)))
					{
						//MOVE 1 TO req-open-new-extent
						_MF_TMP18[35691] = 1;

						//MOVE saved-block-base-offset TO cur-block-base-offset
						Buffer.BlockCopy(_MF_TMP18, 35320, _MF_TMP18, 64728, 8);
					}
				}

				//MOVE tmp-block-base-offset TO new-block-base-offset
				Buffer.BlockCopy(_MF_TMP18, 37384, _MF_TMP18, 35396, 4);
			}

			//IF req-open-new-extent = 0
			if (_MF_TMP18[35691] == 0)
			{
				//MOVE cur-block-base-offset TO tmp-block
				Buffer.BlockCopy(_MF_TMP18, 64672, _MF_TMP18, 64728, 8);

				//COMPUTE tmp-block = tmp-block + new-block-base-offset
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_TMP18, 64672, 8) + Comp5.Load32bitU(_MF_TMP18, 64800, 4), _MF_TMP18, 64672);

				//MOVE tmp-block TO saved-block-base-offset
				Buffer.BlockCopy(_MF_TMP18, 64728, _MF_TMP18, 35320, 8);
			}

			//IF do-open-new-extent-required = 0
			if (_MF_TMP18[65077] == 0)
			{
				//PERFORM open-block-extent
				_MF_PERFORM_802794_295(ref _MF_LCDATA);
			}
			else
			{
				//PERFORM check-eom
				_MF_PERFORM_802794_523(ref _MF_LCDATA);

				// apj/apk are set here so that the InitBlock below uses this storage when the
				// status is still good.
				_MF_LCDATA.apj = _MF_LCDATA.aqr;
				_MF_LCDATA.apk = _MF_LCDATA.aqs;

				//MOVE '00' TO status-code
				Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
			}

			//IF status-code = 48
			if (_MF_TMP18[35296] == 48)
			{
				//INITIALIZE block-count REPLACING NUMERIC DATA BY new-block-base-offset
				Alphanumeric.InitBlock(_MF_LCDATA.apj, _MF_LCDATA.apk, (byte)0x00, (int)Comp5.Load32bitU(_MF_TMP18, 35396, 4));

				//MOVE '0' TO tmp-status
				_MF_TMP18[37082] = 48;

				//PERFORM open-eom
				_MF_PERFORM_802794_543(ref _MF_LCDATA);

				//PERFORM get-eom
				_MF_PERFORM_802794_544(ref _MF_LCDATA);
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_238(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Writes the block descriptor into rdwbuffer at work-rdw-offset and advances the
			// offset by the bytes written: 7 for 4-byte descriptors, 24 otherwise. Callers must
			// leave room in rdwbuffer for that many bytes.
			byte[] _MF_TMP18 = _MF_WSBLOCK;
			byte[] _MF_L32;
			int _MF_L31;

			//IF WS-BLOCK-DESCR-LENGTH = 4
			if ((Comp5.Load32bitU(_MF_TMP18, 64912, 4) == 4))
			{
				//MOVE new-block-length TO tmp-block-len
				_MF_L32 = _MF_TMP18;
				// The block length is packed as two bytes, high byte first, so only its low 16
				// bits survive. For example, 0x1234 stores 0x12 at 40432 and 0x34 at 40433.
				_MF_L31 = (int)((vn));
				_MF_L32[40433] = (byte)(_MF_L31);
				_MF_L32[40432] = (byte)(_MF_L31 >> 8);

				//MOVE new-block-base-offset TO saved-block-base-offset
				Comp5.Store64bit((long)vm, _MF_TMP18, 35368);

				//IF block-max-count < 3
				if (_MF_TMP18[64979] < 3)
				{
					//PERFORM mod-block-length
					_MF_PERFORM_802794_221(ref _MF_LCDATA);
				}

				//MOVE saved-block-base-offset TO tmp-block-offset
				ulong _MF_TMP337 = Comp5.Load64bitU(_MF_TMP18, 35368, 8);
				// Only the low 32 bits of the 64-bit offset are kept, written high byte first into
				// 40434..40437.
				_MF_L32 = _MF_TMP18;
				_MF_L31 = (int)(_MF_TMP337);
				_MF_L32[40437] = (byte)(_MF_L31);
				_MF_L32[40436] = (byte)((_MF_L31 = _MF_L31 >> 8));
				_MF_L32[40435] = (byte)((_MF_L31 = _MF_L31 >> 8));
				_MF_L32[40434] = (byte)(_MF_L31 >> 8);

				//MOVE nbr-var-len-blocks-c4 TO tmp-nbr-vb
				_MF_TMP18[40438] = vo;

				//MOVE tmp-blkdsc-c4 TO rdwbuffer (work-rdw-offset:7)
				Buffer.BlockCopy(_MF_TMP18, 40432, _MF_LCDATA.art, _MF_LCDATA.aru + (int)((vl + 1)) - 1, 7);

				//ADD 7 TO work-rdw-offset
				vl += 7;
			}
			else
			{
				//MOVE new-block-length TO tmp-block-len
				_MF_L32 = _MF_TMP18;
				_MF_L31 = (int)((vn));
				_MF_L32[40433] = (byte)(_MF_L31);
				_MF_L32[40432] = (byte)(_MF_L31 >> 8);

				//MOVE tmp-reserved-data TO R1-BDW-RESERVED
				Alphanumeric.CopyBlock(_MF_TMP18, 40436, _MF_LITBLOCK, 2983, 6);

				//MOVE tmp-reserved-data TO R1-RDW-RESERVED
				Alphanumeric.CopyBlock(_MF_TMP18, 40442, _MF_LITBLOCK, 2983, 6);

				//MOVE new-block-base-offset TO tmp-block-offset
				ulong _MF_TMP747 = vm;
				byte[] _MF_L345 = _MF_TMP18;
				int _MF_L344 = 40448;
				byte[] _MF_L343;
				int _MF_L342 = _MF_L344 + (6);
				long _MF_L346 = (long)(_MF_TMP747);
				do
				{
					// Stores the low six bytes of the 64-bit offset most significant byte first,
					// filling 40453 down to 40448. The top two bytes are dropped:
					// 0x0000_0102_0304_0506 gives 01 02 03 04 05 06.
					_MF_L343 = _MF_L345; --_MF_L342; _MF_L344 = _MF_L342; _MF_L345 = _MF_L343; long _MF_L347 = _MF_L346; _MF_L346 >>= 8; _MF_L343[_MF_L344] = (byte)((int)((_MF_L347)));
				} while (_MF_L342 != 40448);

				//MOVE nbr-var-len-blocks-c4 TO tmp-nbr-vb
				_MF_TMP18[40454] = vo;

				//MOVE rec-type-local-c4 TO tmp-rec-type
				_MF_TMP18[40455] = vp;

				//MOVE tmp-reserved-data-c4 TO tmp-reserved-data
				Buffer.BlockCopy(_MF_TMP18, 40392, _MF_TMP18, 40434, 2);

				//MOVE tmp-blkdsc-c4 TO rdwbuffer (work-rdw-offset:24)
				Buffer.BlockCopy(_MF_TMP18, 40432, _MF_LCDATA.art, _MF_LCDATA.aru + (int)((vl + 1)) - 1, 24);

				//ADD 24 TO work-rdw-offset
				vl += 24;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_237(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Computes the descriptor length: per-record bytes times record count plus a header.
			// With 4-byte descriptors this is count*5+7, for example 3 records give 22. Otherwise
			// it is count*8+24, giving 48. These sizes match the 7/24-byte block descriptors and
			// the 5/8-byte record entries written below.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//MOVE work-record-count TO tmp-block-length
			Buffer.BlockCopy(_MF_TMP18, 40244, _MF_TMP18, 35492, 4);

			//IF WS-BLOCK-DESCR-LENGTH = 4
			if ((long)Comp5.Load32bitU(_MF_TMP18, 64912, 4) == 4)
			{
				//COMPUTE tmp-block-length = tmp-block-length * 5
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35492, 4) * (5L)), _MF_TMP18, 35492);

				//ADD 7 TO tmp-block-length
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35492, 4) + 7), _MF_TMP18, 35492);
			}
			else
			{
				//COMPUTE tmp-block-length = tmp-block-length * 8
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35492, 4) * (8L)), _MF_TMP18, 35492);

				//ADD 24 TO tmp-block-length
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35492, 4) + 24), _MF_TMP18, 35492);
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_241(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Writes one record descriptor entry, 5 bytes for 4-byte descriptors and 8 otherwise,
			// and advances work-rdw-offset by the same amount.
			byte[] _MF_TMP18 = _MF_WSBLOCK;
			byte[] _MF_L32;
			int _MF_L31;

			//IF WS-BLOCK-DESCR-LENGTH = 4
			if ((Comp5.Load32bitU(_MF_TMP18, 64912, 4) == 4))
			{
				//MOVE tmp-block-cur-sz TO tmp-block-len
				uint _MF_TMP749 = Comp5.Load32bitU(_MF_TMP18, 40416, 4);
				_MF_L32 = _MF_TMP18;
				_MF_L31 = (int)((_MF_TMP749));
				_MF_L32[40457] = (byte)(_MF_L31);
				_MF_L32[40456] = (byte)(_MF_L31 >> 8);

				//IF req-block-must-positive = 1 AND tmp-fill = 0
				if ((0 != vq && Comp5.Load32bitU(_MF_TMP18, 35496, 4) == 0))
				{
					//COMPUTE tmp-block-len = tmp-block-len + 32768
					int _MF_TMP750 = (_MF_TMP18[40456] << 8) + _MF_TMP18[40457] + 32768;
					_MF_L32 = _MF_TMP18;
					_MF_L31 = _MF_TMP750;
					_MF_L32[40457] = (byte)(_MF_L31);
					_MF_L32[40456] = (byte)(_MF_L31 >> 8);
				}

				//MOVE block-offset TO tmp-block-offset
				uint _MF_TMP751 = Comp5.Load32bitU(_MF_TMP18, 40420, 4);
				_MF_L32 = _MF_TMP18;
				_MF_L31 = (int)((_MF_TMP751));
				_MF_L32[40459] = (byte)(_MF_L31);
				_MF_L32[40458] = (byte)(_MF_L31 >> 8);

				//MOVE tmp-rt TO tmp-nbr-vb
				_MF_TMP18[40460] = _MF_TMP18[40425];

				//IF tmp-screening-flag = 1
				if (_MF_TMP18[64979] == 1)
				{
					//IF tmp-rt = X'A2' OR X'A0'
					byte _switch = _MF_TMP18[40425];
					// For screened records, the record type together with the current size picks
					// the tmp-nbr-vb code. Sizes not listed keep the raw type byte copied above.
					if (_switch == 0xA2 || _switch == 0xA0)
					{
						if (Comp5.Load32bitU(_MF_TMP18, 40416, 4) == 2)
						{
							//MOVE 1 TO tmp-nbr-vb
							_MF_TMP18[40460] = (1);
						}
						else if (Comp5.Load32bitU(_MF_TMP18, 40416, 4) == 4)
						{
							//MOVE 2 TO tmp-nbr-vb
							_MF_TMP18[40460] = (2);
						}
					}
					else if (_switch == 0xE4)
					{
						//IF tmp-block-cur-sz = 4
						if ((Comp5.Load32bitU(_MF_TMP18, 40416, 4) == 4))
						{
							//MOVE 3 TO tmp-nbr-vb
							_MF_TMP18[40460] = (3);
						}
						//IF tmp-block-cur-sz = 8
						else if ((Comp5.Load32bitU(_MF_TMP18, 40416, 4) == 8))
						{
							//MOVE 4 TO tmp-nbr-vb
							_MF_TMP18[40460] = (4);
						}
					}
				}

				//MOVE tmp-blkdsc TO rdwbuffer (work-rdw-offset:5)
				Buffer.BlockCopy(_MF_TMP18, 40456, _MF_LCDATA.art, _MF_LCDATA.aru + (int)((vl + 1)) - 1, 5);

				//ADD 5 TO work-rdw-offset
				vl += 5;
			}
			else
			{
				//MOVE tmp-block-cur-sz TO tmp-block-len
				uint _MF_TMP765 = Comp5.Load32bitU(_MF_TMP18, 40416, 4);
				_MF_L32 = _MF_TMP18;
				_MF_L31 = (int)((_MF_TMP765));
				_MF_L32[40457] = (byte)(_MF_L31);
				_MF_L32[40456] = (byte)(_MF_L31 >> 8);

				//MOVE block-offset TO tmp-block-offset
				uint _MF_TMP766 = Comp5.Load32bitU(_MF_TMP18, 40420, 4);
				_MF_L32 = _MF_TMP18;
				_MF_L31 = (int)((_MF_TMP766));
				_MF_L32[40461] = (byte)(_MF_L31);
				_MF_L32[40460] = (byte)((_MF_L31 = _MF_L31 >> 8));
				_MF_L32[40459] = (byte)((_MF_L31 = _MF_L31 >> 8));
				_MF_L32[40458] = (byte)(_MF_L31 >> 8);

				//MOVE tmp-nbr-vb TO tmp-nbr-vb
				_MF_TMP18[40462] = _MF_TMP18[40424];

				//MOVE tmp-rt TO tmp-rt-field
				_MF_TMP18[40463] = _MF_TMP18[40425];

				//MOVE tmp-blkdsc TO rdwbuffer (work-rdw-offset:8)
				Buffer.BlockCopy(_MF_TMP18, 40456, _MF_LCDATA.art, _MF_LCDATA.aru + (int)((vl + 1)) - 1, 8);

				//ADD 8 TO work-rdw-offset
				vl += 8;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_229(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Each stage runs only while status-code still begins with '0' (48). The first failing
			// stage skips everything after it.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//PERFORM write-work-rdw-buffer-record
			// The key's root is taken as the index takes its nodes (478): a free node first,
			// else a new one at the end (233). A free node of the file's chain (64736) is found by
			// reading the chain's node (527, 252) into the buffer where 223 builds the
			// key-information block (art, its place vi, vj and its entries vk to vl): they are
			// kept over it.
			byte[] kib = new byte[Comp5.Load32bitU(_MF_TMP18, 64784, 4)];
			Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru, kib, 0, kib.Length);
			ulong ki = vi, kj = vj;
			uint kk = vk, kl = vl;
			_MF_PERFORM_802794_478(ref _MF_LCDATA);
			Buffer.BlockCopy(kib, 0, _MF_LCDATA.art, _MF_LCDATA.aru, kib.Length);
			vi = ki; vj = kj; vk = kk; vl = kl;

			//IF status-code = 48
			if (_MF_TMP18[35296] == 48)
			{
				//MOVE cur-block-base-offset TO bi-next-seq-blk-offset
				Buffer.BlockCopy(_MF_TMP18, 35320, _MF_TMP18, 40200, 8);

				//MOVE 1 TO bi-prealloc
				_MF_TMP18[40272] = (1);

				//PERFORM write-block-header
				_MF_PERFORM_802794_234(ref _MF_LCDATA);
			}

			//IF status-code = 48
			if (_MF_TMP18[35296] == 48)
			{
				//MOVE block-size TO tmp-block-size
				Comp5.Store32bit((int)(uu), _MF_TMP18, 65124);

				Alphanumeric.CopyBlock(_MF_TMP18, 65128, _MF_LITBLOCK, 0, 4);

				//PERFORM write-block
				_MF_PERFORM_802794_235(ref _MF_LCDATA);

				_MF_PERFORM_802794_236(ref _MF_LCDATA);
			}

			//IF status-code = 48
			if (_MF_TMP18[35296] == 48)
			{
				//MOVE bi-next-seq-blk-offset TO saved-next-seq-blk
				vm = Comp5.Load64bitU(_MF_TMP18, 40200, 8);

				//MOVE block-count TO tmp-block-cur-sz
				Buffer.BlockCopy(_MF_TMP18, 40212, _MF_TMP18, 40416, 4);

				//MOVE tmp-lvblkhdr TO saved-lvblkhdr
				vo = _MF_TMP18[40265];
				vp = _MF_TMP18[40264];

				//MOVE tmp-reserved-data TO tmp-reserved-data-c4
				Buffer.BlockCopy(_MF_TMP18, 40260, _MF_TMP18, 40392, 2);

				//MOVE tmp-rectype TO rec-type-local-c4
				vq = _MF_TMP18[40262];

				//PERFORM calculate-block-descriptor-length
				_MF_PERFORM_802794_237(ref _MF_LCDATA);

				//MOVE tmp-block-len TO old-block-len
				vn = Comp5.Load32bitU(_MF_TMP18, 35492, 4);

				//MOVE work-rdw-offset TO tmp-work-rdw-offset
				Buffer.BlockCopy(_MF_TMP18, 64776, _MF_TMP18, 35484, 4);

				//COMPUTE tmp-work-rdw-offset = tmp-work-rdw-offset - work-rdw-offset
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35484, 4) - vl), _MF_TMP18, 35484);

				//IF old-block-len > tmp-work-rdw-offset
				if (Comp5.Load32bitU(_MF_TMP18, 35492, 4) > Comp5.Load32bitU(_MF_TMP18, 35484, 4))
				{
					//PERFORM write-work-rdw-buffer-record
					_MF_PERFORM_802794_233(ref _MF_LCDATA);

					//IF status-code = '0'
					if (_MF_TMP18[35296] == 48)
					{
						//MOVE saved-block-base-offset TO tmp-old-block-offset
						vj = Comp5.Load64bitU(_MF_TMP18, 35320, 8);

						//MOVE tmp-block-offset TO saved-block-base-offset
						Comp5.Store64bit((long)vi, _MF_TMP18, 35320);

						//PERFORM mod-block-offset
						_MF_PERFORM_802794_232(ref _MF_LCDATA);

						//MOVE tmp-old-block-offset TO saved-block-base-offset
						Comp5.Store64bit((long)vj, _MF_TMP18, 35320);

						//IF status-code = 0
						if (_MF_TMP18[35296] == 48)
						{
							//PERFORM write-rdw-buffer-record
							_MF_PERFORM_802794_222(ref _MF_LCDATA);

							//MOVE work-rdw-offset TO tmp-work-rdw-offset
							Buffer.BlockCopy(_MF_TMP18, 64776, _MF_TMP18, 35484, 4);

							//COMPUTE tmp-work-rdw-offset = tmp-work-rdw-offset - work-rdw-offset
							Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35484, 4) - vl), _MF_TMP18, 35484);

							//IF old-block-len > tmp-work-rdw-offset
							if (Comp5.Load32bitU(_MF_TMP18, 35492, 4) > Comp5.Load32bitU(_MF_TMP18, 35484, 4))
							{
								//PERFORM write-work-rdw-buffer
								_MF_PERFORM_802794_6(ref _MF_LCDATA);
							}
						}
					}
				}
			}

			//IF status-code = 48
			if (_MF_TMP18[35296] == 48)
			{
				//PERFORM build-block-descriptor
				_MF_PERFORM_802794_238(ref _MF_LCDATA);

				//MOVE work-rdw-offset TO old-work-rdw-offset
				Buffer.BlockCopy(_MF_TMP18, 40208, _MF_TMP18, 35476, 4);

				// loop-count is seeded from a literal before the loop. The loop stops as soon as
				// it equals work-record-count.
				Alphanumeric.CopyBlock(_MF_TMP18, 35496, _MF_LITBLOCK, 0, 4);
				while (true)
				{
					//PERFORM UNTIL loop-count = work-record-count
					if (!(Comp5.Load32bitU(_MF_TMP18, 35496, 4) != Comp5.Load32bitU(_MF_TMP18, 40244, 4)))
					{
						break;
					}
					//PERFORM calculate-rdw-data
					_MF_PERFORM_802794_239(ref _MF_LCDATA);

					//MOVE tmp-block-cur-rdw-idx TO tmp-block-cur-sz, tmp-block-count, tmp-block-offset, tmp-block-space, tmp-block-end, tmp-fill
					Buffer.BlockCopy(_MF_TMP18, 40400, _MF_TMP18, 40416, 10);
					//IF work-record-count = 1 *> One record in the file
					if (Comp5.Load32bitU(_MF_TMP18, 40244, 4) == 1)
					{
						//PERFORM calculate-rdw-data-final
						_MF_PERFORM_802794_240(ref _MF_LCDATA);
					}

					//PERFORM populate-rdw-record
					_MF_PERFORM_802794_241(ref _MF_LCDATA);

					//ADD 1 TO loop-count
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_TMP18, 35496, 4) + 1), _MF_TMP18, 35496);
				}

				// These two steps run only after every record entry has been written.
				_MF_PERFORM_802794_242(ref _MF_LCDATA);

				_MF_PERFORM_802794_230(ref _MF_LCDATA);
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_223(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Marks tmp-fill with HIGH-VALUE (255) before the block loop starts.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//MOVE HIGH-VALUE TO tmp-fill
			_MF_TMP18[64978] = 255;

			//IF eod-point = HIGH-VALUE
			if ((Comp5.Load32bitU(_MF_TMP18, 64520, 4) == uint.MaxValue))
			{
				//PERFORM write-work-rdw-buffer
				_MF_PERFORM_802794_228(ref _MF_LCDATA);
			}
			else
			{
				//PERFORM set-variable-record-min
				_MF_PERFORM_802794_127(ref _MF_LCDATA);
			}

			//PERFORM UNTIL tmp-block-cur-rdw-idx >= tmp-block-space
			while (true)
			{
				// The loop runs while the current RDW index is below tmp-block-space. Only a
				// failed write-block-info ends it early; a failed header write does not.
				if (!(uu < Comp5.Load32bitU(_MF_TMP18, 64900, 4)))
				{
					break;
				}
				//IF saved-next-seq-blk = 0
				if (Comp5.Load64bitU(_MF_TMP18, 40200, 8) == 0)
				{
					//PERFORM write-block-info
					_MF_PERFORM_802794_229(ref _MF_LCDATA);

					//IF status-code NOT = 48
					if (_MF_TMP18[35296] != 48)
					{
						//EXIT PERFORM
						break;
					}
				}
				else
				{
					//MOVE 0 TO bi-prealloc
					_MF_TMP18[40272] = 0;

					//PERFORM write-block-header
					_MF_PERFORM_802794_230(ref _MF_LCDATA);
				}

				//IF tmp-block-cur-rdw-idx = eod-point
				if (uu == Comp5.Load32bitU(_MF_TMP18, 64520, 4))
				{
					//PERFORM write-work-rdw-buffer
					_MF_PERFORM_802794_228(ref _MF_LCDATA);
				}
				else
				{
					//PERFORM write-rdw-buffer
					_MF_PERFORM_802794_231(ref _MF_LCDATA);
				}

				//IF tmp-block-cur-rdw-idx = eod-point
				if (uu == Comp5.Load32bitU(_MF_TMP18, 64520, 4))
				{
					//PERFORM write-rdw-buffer
					_MF_PERFORM_802794_231(ref _MF_LCDATA);
				}
			}

			//IF status-code = 48
			if (_MF_TMP18[35296] == 48)
			{
				//MOVE cur-block-base-offset TO saved-block-base-offset
				Comp5.Store64bit((long)vi, _MF_TMP18, 35320);

				//MOVE 0 TO tmp-old-block-offset
				vj = 0;

				//PERFORM mod-block-offset
				_MF_PERFORM_802794_232(ref _MF_LCDATA);
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_149(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Writes the block info starting at newpos-offset. The file is enlarged only on
			// success, with a nonzero eof write point and preallocation allowed.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//MOVE newpos-offset TO block-base-offset
			vi = Comp5.Load64bitU(_MF_TMP18, 65008, 8);

			//PERFORM init-block-info
			_MF_PERFORM_802794_222(ref _MF_LCDATA);

			//PERFORM write-block-info
			_MF_PERFORM_802794_223(ref _MF_LCDATA);

			//IF status-code = 48 AND eof-wr-point > 0 AND no-preallocation = 0
			if (_MF_TMP18[35296] == 48 && _MF_TMP18[64981] != 0 && _MF_TMP18[65078] == 0)
			{
				//PERFORM eof-enlarge
				_MF_PERFORM_802794_224(ref _MF_LCDATA);
			}

			//MOVE saved-block0-base-offset TO saved-block-base-offset
			Buffer.BlockCopy(_MF_TMP18, 64672, _MF_TMP18, 64680, 8);
			// The record length, attributes and CRC are written only for a type byte of 2 or less.
			if (_MF_TMP18[35296] == 48)
			{
				if (_MF_TMP18[64980] <= 2)
				{
					//PERFORM write-rec-length
					_MF_PERFORM_802794_225(ref _MF_LCDATA);

					//PERFORM write-rec-attrs
					_MF_PERFORM_802794_226(ref _MF_LCDATA);

					//PERFORM calculate-crc16
					_MF_PERFORM_802794_227(ref _MF_LCDATA);
				}
			}

			//IF status-code NOT = 48
			if (_MF_TMP18[35296] != 48)
			{
				//PERFORM reset-block
				_MF_PERFORM_802794_216(ref _MF_LCDATA);
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_169(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Input-open lock evaluation. A '41' left on extend becomes '00', and any other mode
			// gets '41'.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//PERFORM set-block-base-offset
			_MF_PERFORM_802794_175(ref _MF_LCDATA);

			//IF not-initialized = 0
			if (_MF_TMP18[35298] == 0)
			{
				//EVALUATE current-open-mode
				byte _switch = _MF_TMP18[37082];
				if (_switch == 32)
				{
					//WHEN open-extend
					//IF status-code = '41'
					if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2) == 0)
					{
						//MOVE '00' TO status-code
						Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
					}
				}
				else if (_switch == 64)
				{
					//WHEN open-input
					//IF status-code = '0'
					if (_MF_TMP18[35296] == 48)
					{
						//MOVE 4294967295 TO block0-base-offset
						uu = uint.MaxValue;

						//PERFORM position-and-read
						_MF_PERFORM_802794_180(ref _MF_LCDATA);
					}
				}
				else
				{
					//WHEN other
					//MOVE '41' TO status-code
					Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2);
				}
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_168(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Update-open lock evaluation. It saves the old block state, then reopens at the
			// rewrite-lock position.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//PERFORM set-block-base-offset
			_MF_PERFORM_802794_175(ref _MF_LCDATA);

			//IF not-initialized = 0
			if (_MF_TMP18[35298] == 0)
			{
				//EVALUATE current-open-mode
				byte _switch = _MF_TMP18[37082];
				if (_switch == 32)
				{
					//WHEN open-extend
					//IF status-code = '41'
					if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2) == 0)
					{
						//MOVE '00' TO status-code
						Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
					}
				}
				else if (_switch == 112)
				{
					//WHEN open-i-o
					//IF status-code = '0'
					if (_MF_TMP18[35296] == 48)
					{
						//MOVE saved-block-base-offset TO old-block-offset
						Buffer.BlockCopy(_MF_TMP18, 35320, _MF_TMP18, 40312, 8);

						//MOVE block-count TO old-block-count
						Buffer.BlockCopy(_MF_TMP18, 37384, _MF_TMP18, 35708, 4);

						//MOVE block-offset TO old-block-offset-i
						Buffer.BlockCopy(_MF_TMP18, 37380, _MF_TMP18, 35712, 4);

						//MOVE rewlock-file-position TO tmp-file-off
						byte[] _MF_L33 = _MF_LCDATA.art;
						// Reads eight bytes from the caller's buffer, most significant first, into
						// one 64-bit value. The same pattern at other offsets reads the position
						// bytes at +192.
						int _MF_L34 = _MF_LCDATA.aru + 200;
						int _MF_L35 = _MF_L34 + 7;
						long _MF_L36 = _MF_L33[_MF_L34];
						do
						{
							_MF_L34 = 1 + _MF_L34;
							_MF_L36 = (_MF_L36 << 8) + _MF_L33[_MF_L34];
						} while (_MF_L34 != _MF_L35);
						Comp5.Store64bit(_MF_L36, _MF_TMP18, 35320);

						//MOVE tmp-file-off TO saved-block-base-offset
						Buffer.BlockCopy(_MF_TMP18, 35320, _MF_TMP18, 40304, 8);

						//MOVE tmp-file-off TO saved-t-rewrite-block-base-off
						Buffer.BlockCopy(_MF_TMP18, 35320, _MF_TMP18, 40320, 8);

						//MOVE '00' TO tmp-status
						Alphanumeric.CopyBlock(_MF_TMP18, 37096, _MF_LITBLOCK, 324, 2);

						//MOVE do-force-open-io TO do-force-open-io-loc
						vy = _MF_TMP18[64994];

						//MOVE 1 TO do-force-open-io
						_MF_TMP18[64994] = (1);

						//MOVE 0 TO cur-file-pos
						tm = 0;

						//PERFORM open-block-extent-r-s
						_MF_PERFORM_802794_177(ref _MF_LCDATA);

						//MOVE do-force-open-io-loc TO do-force-open-io
						_MF_TMP18[64994] = vy;

						//IF cur-file-pos = tmp-file-off
						ulong _MF_TMP116 = tm;
						// Rebuilds the 64-bit position at +192 the same way, to compare it with
						// the position found by the extent open.
						_MF_L33 = _MF_LCDATA.art;
						_MF_L34 = _MF_LCDATA.aru + 192;
						_MF_L35 = _MF_L34 + 7;
						long _MF_L37 = _MF_L33[_MF_L34];
						do
						{
							_MF_L34 = 1 + _MF_L34;
							_MF_L37 = (_MF_L37 << 8) + _MF_L33[_MF_L34];
						} while (_MF_L34 != _MF_L35);
						// If the extent open landed on the expected position, the status is
						// cleared. Otherwise the block is searched by offset and the lock buffer
						// is re-pointed at c4-lockoffset.
						if ((long)_MF_TMP116 == _MF_L37)
						{
							//MOVE '00' TO status-code
							Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
						}
						else
						{
							//PERFORM search-block-by-offset
							_MF_PERFORM_802794_178(ref _MF_LCDATA);

							Reference _MF_REF = Reference.GetReference((long)Comp5.Load64bitU(_MF_TMP18, 35600, 8), 0, this);
							_MF_LCDATA.apj = _MF_REF.Bytes;
							_MF_LCDATA.apk = _MF_REF.Index;
							if (_MF_TMP18[35296] == 48)
							{
								//MOVE tmp-status TO status-code
								Buffer.BlockCopy(_MF_TMP18, 37096, _MF_TMP18, 35296, 2);
							}

							//PERFORM move-c4-lock-information
							_MF_PERFORM_802794_179(ref _MF_LCDATA);

							// This particular status from the search is treated as success.
							if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 35296, _MF_LITBLOCK, 366, 2) == 0)
							{
								//MOVE '00' TO status-code
								Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
							}
						}
					}
				}
				else
				{
					//WHEN other
					//MOVE '41' TO status-code
					Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2);
				}
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_184(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//IF implicit-key-position = 1
			if (_MF_TMP18[64559] != 0)
			{
				//PERFORM update-implicit-key
				_MF_PERFORM_802794_995(ref _MF_LCDATA);
			}

			//IF implicit-key-position = 1
			if (_MF_TMP18[64559] != 0)
			{
				//MOVE c4-keydefalt TO imp-k-data
				Buffer.BlockCopy(_MF_TMP18, 37076, _MF_TMP18, 64348, 2);

				//PERFORM find-implicit-key
				_MF_PERFORM_802794_997(ref _MF_LCDATA);

				//MOVE rec-layout-k1-strt TO idx-strt
				Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 192, _MF_TMP18, 64328, 8);

				//PERFORM replace-implicit-key
				_MF_PERFORM_802794_998(ref _MF_LCDATA);

				//MOVE rec-layout-k2-strt TO idx-strt
				Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 200, _MF_TMP18, 64328, 8);

				//PERFORM replace-implicit-key
				_MF_PERFORM_802794_998(ref _MF_LCDATA);

				//PERFORM undo-find-implicit-key
				_MF_PERFORM_802794_996(ref _MF_LCDATA);
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_175(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Sets up the block base for an open. Block0 and the eof maximum are updated first,
			// and the block info is written only while not-initialized is 0.
			byte[] _MF_TMP18 = _MF_WSBLOCK;
			byte[] _MF_L31;
			int _MF_L32, _MF_L30;

			//PERFORM global-block-dsc-init
			_MF_PERFORM_802794_44(ref _MF_LCDATA);

			//IF saved-block0-base-offset NOT = cur-block-base-offset
			if (Comp5.Load64bitU(_MF_TMP18, 64680, 8) != Comp5.Load64bitU(_MF_TMP18, 64672, 8))
			{
				// The copy defaults to true, so the case where saved is greater than current
				// always copies.
				bool _MF_COPY = true;

				//IF cur-block-base-offset <= saved-block0-base-offset
				if ((Comp5.Load64bitU(_MF_TMP18, 64680, 8) <= Comp5.Load64bitU(_MF_TMP18, 64672, 8)))
				{
					//IF saved-block0-base-offset = newpos-offset
					ulong _MF_TMP115 = Comp5.Load64bitU(_MF_TMP18, 64680, 8);
					// The saved base offset is only copied when it matches the big-endian position
					// at +192. When it is above the current offset, the copy happens without this
					// check.
					_MF_L31 = _MF_LCDATA.art;
					_MF_L32 = _MF_LCDATA.aru + 192;
					_MF_L30 = _MF_L32 + 7;
					long _MF_L33 = _MF_L31[_MF_L32];
					do
					{
						_MF_L32 = 1 + _MF_L32;
						_MF_L33 = (_MF_L33 << 8) + _MF_L31[_MF_L32];
					} while (_MF_L32 != _MF_L30);
					_MF_COPY = (long)_MF_TMP115 == _MF_L33;
				}

				if (_MF_COPY)
				{
					//MOVE cur-block-base-offset TO saved-block0-base-offset
					Buffer.BlockCopy(_MF_TMP18, 64680, _MF_TMP18, 64672, 8);
				}
			}

			//IF no-mf-lock = 0
			if (_MF_TMP18[65074] == 0)
			{
				//MOVE file-size TO c4-lock-filesize
				Buffer.BlockCopy(_MF_TMP18, 64816, _MF_TMP18, 35460, 4);

				//PERFORM compute-file-sys-index
				_MF_PERFORM_802794_181(ref _MF_LCDATA);

				//IF eof-position > max-eof-pos
				if (Comp5.Load64bitU(_MF_TMP18, 35312, 8) > Comp5.Load64bitU(_MF_TMP18, 64688, 8))
				{
					//MOVE eof-position TO max-eof-pos
					Buffer.BlockCopy(_MF_TMP18, 35312, _MF_TMP18, 64688, 8);
				}
			}

			//MOVE newpos-offset TO tmp-file-off
			_MF_L31 = _MF_LCDATA.art;
			_MF_L32 = _MF_LCDATA.aru + 192;
			_MF_L30 = _MF_L32 + 7;
			long _MF_L34 = _MF_L31[_MF_L32];
			do
			{
				_MF_L32 = 1 + _MF_L32;
				_MF_L34 = (_MF_L34 << 8) + _MF_L31[_MF_L32];
			} while (_MF_L32 != _MF_L30);
			Comp5.Store64bit(_MF_L34, _MF_TMP18, 35320);

			//MOVE newpos-offset TO saved-block-base-offset
			Buffer.BlockCopy(_MF_TMP18, 35320, _MF_TMP18, 40304, 8);

			//PERFORM check-block-has-been-read
			_MF_PERFORM_802794_182(ref _MF_LCDATA);

			//IF not-initialized = 0
			if (_MF_TMP18[35298] == 0)
			{
				//MOVE '00' TO tmp-status
				Alphanumeric.CopyBlock(_MF_TMP18, 37096, _MF_LITBLOCK, 324, 2);

				//MOVE do-force-open-io TO do-force-open-io-loc
				vy = _MF_TMP18[64994];

				//MOVE 1 TO do-force-open-io
				_MF_TMP18[64994] = (1);

				//PERFORM write-block-info
				_MF_PERFORM_802794_183(ref _MF_LCDATA);

				//MOVE do-force-open-io-loc TO do-force-open-io
				_MF_TMP18[64994] = vy;

				//IF status-code = '0'
				if (_MF_TMP18[35296] == 48)
				{
					//MOVE tmp-status TO status-code
					Buffer.BlockCopy(_MF_TMP18, 37096, _MF_TMP18, 35296, 2);
				}

				//MOVE block-count TO block0-count
				Buffer.BlockCopy(_MF_TMP18, 37384, _MF_TMP18, 35396, 4);

				//PERFORM calculate-next-block0-offset
				_MF_PERFORM_802794_136(ref _MF_LCDATA);

				//MOVE block0-count TO block-base-offset
				Buffer.BlockCopy(_MF_TMP18, 35396, _MF_TMP18, 37380, 4);

				//MOVE eot TO cur-eom-type(cur-open-idx)
				_MF_TMP18[64362] = 12;

				//PERFORM set-next-cur-eom
				_MF_PERFORM_802794_184(ref _MF_LCDATA);

				//MOVE 0 TO not-initialized
				_MF_TMP18[35298] = 0;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_167(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Extend-open lock evaluation. On input opens, this status from position-and-read is
			// mapped to '00'.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//PERFORM set-block-base-offset
			_MF_PERFORM_802794_175(ref _MF_LCDATA);

			//IF not-initialized = 0
			if (_MF_TMP18[35298] == 0)
			{
				//EVALUATE current-open-mode
				byte _switch = _MF_TMP18[37082];
				if (_switch == 32)
				{
					//WHEN open-extend
					//IF status-code = '41'
					if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2) == 0)
					{
						//MOVE '00' TO status-code
						Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
					}
				}
				else if (_switch == 64)
				{
					//WHEN open-input
					//IF status-code = '0'
					if (_MF_TMP18[35296] == 48)
					{
						//PERFORM position-and-read
						_MF_PERFORM_802794_176(ref _MF_LCDATA);

						if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 35296, _MF_LITBLOCK, 366, 2) == 0)
						{
							//MOVE '00' TO status-code
							Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 324, 2);
						}
					}
				}
				else
				{
					//WHEN other
					//MOVE '41' TO status-code
					Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2);
				}
			}
		}

		[SpecialName]
		private void _MF_PERFORM_802794_148(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// The no-lock-message flag is raised after step 52 and cleared at the end, so it
			// covers only this lock evaluation.
			byte[] _MF_TMP18 = _MF_WSBLOCK;

			//MOVE 1 TO lock-error-noplockmsg
			_MF_PERFORM_802794_52(ref _MF_LCDATA);
			_MF_TMP18[37043] = 1;

			//MOVE 0 TO c4-lockoffset
			Comp5.Store64bit(0L, _MF_TMP18, 35600);

			//EVALUATE saved-rt
			ushort _switch = (ushort)(((uint)(_MF_TMP18[37076] << 8) + _MF_TMP18[37077]));
			if (_switch == 3)
			{
				//WHEN x'0003'
				//PERFORM eval-lock-for-openext
				_MF_PERFORM_802794_167(ref _MF_LCDATA);
			}
			else if (_switch == 4)
			{
				//WHEN x'0004'
				//PERFORM eval-lock-for-openio
				_MF_PERFORM_802794_168(ref _MF_LCDATA);
			}
			else if (_switch == 7)
			{
				//WHEN x'0007'
				//PERFORM eval-lock-for-openinput
				_MF_PERFORM_802794_169(ref _MF_LCDATA);
			}
			else if (_switch == 130)
			{
				//WHEN x'0082'
				//MOVE status-eof-unlock TO imp-k-data
				Alphanumeric.CopyBlock(_MF_TMP18, 64348, _MF_LITBLOCK, 600, 2);

				//MOVE '41' TO status-code
				Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2);
			}
			else
			{
				//WHEN OTHER
				//MOVE '41' TO status-code
				Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2);
			}

			//IF status-code = '0'
			if (_MF_TMP18[35296] == 48)
			{
				//MOVE DB-EXCLUSIVE-LOCK TO implicit-lock-type
				_MF_TMP18[64987] = 1;

				//PERFORM evaluate-record-lock-mode
				_MF_PERFORM_802794_170(ref _MF_LCDATA);

				//PERFORM push-lock-queue
				_MF_PERFORM_802794_171(ref _MF_LCDATA);
			}
			else
			{
				//IF saved-rt NOT = rt-eof-unlock
				if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 37076, _MF_LITBLOCK, 2975, 2) != 0)
				{
					//MOVE DB-NO-LOCK TO implicit-lock-type
					_MF_TMP18[64987] = 0;

					//PERFORM evaluate-record-lock-mode
					_MF_PERFORM_802794_172(ref _MF_LCDATA);

					//MOVE eot TO cur-eom-type(cur-open-idx)
					_MF_TMP18[64362] = 13;

					//PERFORM set-eof-at-specified-pos-(r)
					_MF_PERFORM_802794_147(ref _MF_LCDATA);

					//MOVE '41' TO status-code
					Alphanumeric.CopyBlock(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2);
				}
				else if (Alphanumeric.CompareAlphaToAlpha(_MF_TMP18, 35296, _MF_LITBLOCK, 2881, 2) == 0)
				{
					//IF status-code = '41'
					//PERFORM set-eof-at-specified-pos-(r)
					_MF_PERFORM_802794_173(ref _MF_LCDATA);
				}
			}

			//IF c4-lockoffset NOT = 0
			if (Comp5.Load64bitU(_MF_TMP18, 35600, 8) != 0)
			{
				//MOVE c4-lockoffset TO c4-lockoffset-u
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_TMP18, 35600, 8), _MF_TMP18, 35432);

				//PERFORM lock-record-c4
				_MF_PERFORM_802794_174(ref _MF_LCDATA);
			}

			//MOVE 0 TO lock-error-noplockmsg
			_MF_TMP18[37043] = 0;
		}
	}
}
