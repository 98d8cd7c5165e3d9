/*
 * Processes a request held in the local data block _MF_LCDATA by running performed routines in a
 * fixed order; _32 is the entry sequence and re-tests the byte at local offset 14048 against ASCII
 * '0' before most steps, because earlier steps can rewrite it. _65 picks between _133 and _134,
 * and _133 resolves a linked JSEB record from a 64-bit pointer, issues three _42 requests through
 * it and hands failures to _175. The four-byte status at working-storage offset 15464 is shared
 * across these methods: callees set it, the code tests it against the literal at offset 0, and
 * copying that literal back clears it. _64 and _133 also fill a 16-byte info area at local offset
 * 400 through CBL_GET_FILE_INFO or the nested FS_CHECK_FILE_EXIST call.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler {
	public partial class GARDELIO : IObjectControl {
		/// <summary>
		/// Handles a failed status after the code 5 request in _133. It first runs _134 and writes
		/// the literal at 662 into the two-byte result at 14048. It then chooses one outcome from
		/// byte 79, the code at 368, JSEB byte 16 onward and flag bits. Branches that handle the
		/// case clear the status, call _178 and set byte 80 to 1 or 2. Branches that do not handle
		/// it leave the status as it was.
		/// </summary>
		void _MF_PERFORM_346_175(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] workingStorage = _MF_WSBLOCK;

			// amh is 0 on every exit. Only the branch at 45 raises it, and that branch lowers it
			// again before returning.
			_MF_LCDATA.amh = (byte)0;

			_MF_PERFORM_346_134(ref _MF_LCDATA);

			System.Buffer.BlockCopy(_MF_LITBLOCK, 662, _MF_LCDATA._MF_LCBLOCK, 14048, 2);

			// A nonzero byte 79 takes priority over every code-based branch below.
			if (_MF_LCDATA._MF_LCBLOCK[79] != (byte)0) {
				System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 15464, 4);

				// When alx is 0, JSEB byte 90 becomes 8. Otherwise the byte is blanked with a
				// space and alx is cleared, so the next call takes the value-8 path.
				if ((int)_MF_LCDATA.alx == 0) {
					_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 90] = (byte)8;
				} else {
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 90, (byte)32, 1);

					_MF_LCDATA.alx = (byte)0;
				}

				_MF_LCDATA._MF_LCBLOCK[14234] = (byte)0;

				_MF_PERFORM_346_178(ref _MF_LCDATA);
			} else {
				// This path needs all six tests to hold. Even then, the return at 62 only happens
				// when 368 also matches one of the three two-byte literals. Otherwise control
				// falls through to the tests at 66.
				if ((int)workingStorage[1666] == 1 &&
				    (int)_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 1 &&
				    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 664, 8, 6) != 0 &&
				    (int)_MF_LCDATA._MF_LCBLOCK[14217] != 15 &&
				    (int)_MF_LCDATA._MF_LCBLOCK[14217] != 16 &&
				    (int)_MF_LCDATA._MF_LCBLOCK[12347] == 0) {
					if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 656, 2) == 0 ||
					    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 658, 2) == 0 ||
					    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 490, 2) == 0) {
						// Keeps only the top bit of byte 14211 in byte 76. A value of 0x80 keeps
						// 128; 0x7F keeps 0.
						_MF_LCDATA._MF_LCBLOCK[76] = (byte)((int)_MF_LCDATA._MF_LCBLOCK[14211] & 128);

						// The literal at 490 qualifies without the flag bit; the other two codes
						// need it. If neither holds, the method returns with the status still set.
						if ((int)_MF_LCDATA._MF_LCBLOCK[76] != 0 ||
						    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 490, 2) == 0) {
							_MF_LCDATA.amh = (byte)1;

							System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 15464, 4);

							_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 90] = (byte)128;

							_MF_LCDATA.alb = 0U;

							_MF_PERFORM_346_178(ref _MF_LCDATA);

							System.Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_LCDATA._MF_LCBLOCK, 14048, 2);

							_MF_LCDATA.amh = (byte)0;

							_MF_LCDATA._MF_LCBLOCK[80] = (byte)1;
						}

						return;
					}
				}

				// These three codes always return here. Recovery, with code 8 in alb and the
				// literal at 670 moved into the 260-byte name at 968, happens only when bit 0x80
				// of 14211 is set.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 61, 2) == 0 ||
				    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 604, 2) == 0 ||
				    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 606, 2) == 0) {
					_MF_LCDATA._MF_LCBLOCK[76] = (byte)((int)_MF_LCDATA._MF_LCBLOCK[14211] & 128);

					if ((int)_MF_LCDATA._MF_LCBLOCK[76] != 0) {
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 670, _MF_LCDATA._MF_LCBLOCK, 968, 8, 260);

						_MF_LCDATA.alb = 8U;

						_MF_PERFORM_346_178(ref _MF_LCDATA);

						System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 15464, 4);

						System.Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_LCDATA._MF_LCBLOCK, 14048, 2);

						_MF_LCDATA._MF_LCBLOCK[80] = (byte)2;
					}

					return;
				}

				// Byte 13288 is set to '0' by _133 before the request and overwritten from the
				// JSEB afterwards. A JSEB match at 16 on its own also enters this branch.
				if (((int)_MF_LCDATA._MF_LCBLOCK[13288] == 48 &&
				     ((int)_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 1 || (int)_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 0) &&
				     (int)_MF_LCDATA._MF_LCBLOCK[14217] != 15 &&
				     (int)_MF_LCDATA._MF_LCBLOCK[14217] != 16) ||
				    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 664, 8, 6) == 0) {
					System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 15464, 4);

					_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 90] = (byte)128;

					_MF_LCDATA._MF_LCBLOCK[76] = (byte)4;

					// Keeps only bit value 4 of byte 14212. For example, 0x06 leaves 4 and 0x03
					// leaves 0.
					_MF_LCDATA._MF_LCBLOCK[76] = (byte)(_MF_LCDATA._MF_LCBLOCK[76] & ((int)_MF_LCDATA._MF_LCBLOCK[14212]));

					if ((int)_MF_LCDATA._MF_LCBLOCK[76] != 0 ||
					    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 664, 8, 6) == 0) {
						byte openMode = _MF_LCDATA._MF_LCBLOCK[12347];

						// Open-mode byte 12347: 0 blanks JSEB byte 90 and 1 sets it to 16. Any
						// other value leaves the 128 written above.
						if (openMode == 0) {
							Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 90, (byte)32, 1);
						} else if (openMode == 1) {
							_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 90] = (byte)16;
						}

						_MF_LCDATA.alb = 0U;

						_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 124] = (byte)42;
					} else {
						// This else branch does not clear the status. It only replaces it with the
						// literal at 686 when JSEB 16 matches the literal at 678.
						if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 678, 8) == 0)
							System.Buffer.BlockCopy(_MF_LITBLOCK, 686, workingStorage, 15464, 4);
					}

					_MF_PERFORM_346_178(ref _MF_LCDATA);

					_MF_LCDATA._MF_LCBLOCK[80] = (byte)1;

					System.Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_LCDATA._MF_LCBLOCK, 14048, 2);
				}
			}
		}

		/// <summary>
		/// Resets flags and writes 268 into offset 400, then runs _46. Nothing else happens unless
		/// byte 14048 is '0'. The 64-bit pointer at 14050 is saved in 13280 and resolved into the
		/// JSEB reference.
		/// </summary>
		void _MF_PERFORM_346_133(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] workingStorage = _MF_WSBLOCK;

			_MF_LCDATA._MF_LCBLOCK[79] = (byte)0;

			_MF_LCDATA._MF_LCBLOCK[80] = (byte)0;

			_MF_LCDATA.amf = (byte)0;

			Comp5.Store64bit(0L, _MF_LCDATA._MF_LCBLOCK, 13280);

			_MF_LCDATA._MF_LCBLOCK[13288] = (byte)48;

			Comp5.Store32bit(268, _MF_LCDATA._MF_LCBLOCK, 400);

			System.Buffer.BlockCopy(_MF_LITBLOCK, 690, _MF_LCDATA._MF_LCBLOCK, 14058, 4);

			_MF_PERFORM_346_46(ref _MF_LCDATA);

			if ((int)_MF_LCDATA._MF_LCBLOCK[14048] != 48)
				return;

			// Saving the pointer in 13280 lets the ly == 0 path give it back to _107 and then zero
			// the copy.
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_LCDATA._MF_LCBLOCK, 13280);

			Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), 0, this);
			_MF_LCDATA._MF_LINK_JSEB = reference.Bytes;
			_MF_LCDATA._MF_LNKO_JSEB = reference.Index;

			_MF_PERFORM_346_174(ref _MF_LCDATA);

			// When ly is 0, the three _42 requests below are skipped and the method ends through
			// _134.
			if ((int)ly == 0) {
				if (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 13280, 8) != 0UL) {
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 13280, 8), _MF_LCDATA._MF_LCBLOCK, 14050);

					_MF_PERFORM_346_107(ref _MF_LCDATA);

					Comp5.Store64bit(0L, _MF_LCDATA._MF_LCBLOCK, 13280);
				}

				_MF_PERFORM_346_134(ref _MF_LCDATA);

				return;
			}

			// Each _42 request reuses the same 268-byte JSEB area, so it is zeroed first, and the
			// selector at 400 is set to 1, 2 and then 5 in turn.
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, (byte)0, 268);

			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 400);

			_MF_PERFORM_346_42(ref _MF_LCDATA);

			// On failure, 13288 takes the literal byte at 577 and the status is cleared so that
			// the following requests start from a clean status.
			if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 0, 4) != 0) {
				_MF_LCDATA._MF_LCBLOCK[13288] = (byte)_MF_LITBLOCK[577];

				System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 15464, 4);
			} else {
				_MF_LCDATA.amf = (byte)_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 176];

				_MF_LCDATA._MF_LCBLOCK[13288] = (byte)_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 86];

				// If the five bytes at JSEB 74 differ from the literal at 361, they are read as a
				// 5-digit display number. Otherwise the four bytes at 200 are read big-endian and
				// reduced modulo 10000000. For example, bytes 00 98 96 81 give 10000001, which
				// reduces to 1.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 74, _MF_LITBLOCK,
				                                     361, 5) != 0) {
					_MF_LCDATA.ame = (uint)Display.Load32bitU(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 74, 5);
				} else {
					int start = _MF_LCDATA._MF_LNKO_JSEB + 200;
					int value = _MF_LCDATA._MF_LINK_JSEB[start];
					for (int offset = start + 1; offset <= start + 3; offset++)
						value = (value << 8) + _MF_LCDATA._MF_LINK_JSEB[offset];

					_MF_LCDATA.ame = (uint)(value % 10000000);
				}

				// The fields from ne through nm are reloaded only when ame changes, so a repeated
				// value keeps the earlier counters.
				if (np != _MF_LCDATA.ame) {
					np = _MF_LCDATA.ame;

					ne = 0U;

					workingStorage[4024] = (byte)0;

					// Follows a second 64-bit pointer stored at JSEB 16 to reach the record read
					// through aki and akj.
					reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, 8), 0, this);
					_MF_LCDATA.aki = reference.Bytes;
					_MF_LCDATA.akj = reference.Index;

					// Multiplies by 1000 in 64-bit arithmetic and then truncates to uint. For
					// example, 5 gives 5000 for both nf and ng.
					long scaled = 1000L * Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 72, 4);
					nf = (uint)scaled;
					ng = (uint)scaled;

					nh = Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 68, 4);
					ni = Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 68, 4);
					nj = Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 80, 4);
					nk = Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 80, 4);
					nl = Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 60, 4);
					nm = Comp5.Load32bitU(_MF_LCDATA.aki, _MF_LCDATA.akj + 60, 4);
				}

				// The ajd table holds 368-byte entries, and the entry number at local offset 388
				// is 1-based. For example, entry 3 with field 24 is at aje + 24 + 2 * 368 = aje +
				// 760.
				_MF_LCDATA.ajd[_MF_LCDATA.aje + 24 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] = _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 41];
			}

			Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, (byte)0, 268);

			Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 400);

			_MF_PERFORM_346_42(ref _MF_LCDATA);

			if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 0, 4) != 0) {
				_MF_LCDATA.amg = (uint)0;

				System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 15464, 4);
			} else {
				// amg comes from JSEB 68 when the code 2 request succeeds. On failure it is set to
				// 0 and the status is cleared.
				_MF_LCDATA.amg = Comp5.Load32bitU(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 68, 4);
			}

			Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, (byte)0, 268);

			// Before the code 5 request, the cleared block starts with its length of 268. Its
			// pointer goes to field 16 of the current ajd entry, and the 8-byte prefix of the name
			// at 968 is copied into both JSEB 16 and the entry start.
			Comp5.Store32bit(268, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB);

			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, 0, this), _MF_LCDATA.ajd, _MF_LCDATA.aje + 16 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368);

			System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, 8);

			System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA.ajd, _MF_LCDATA.aje + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8);

			Comp5.Store32bit(5, _MF_LCDATA._MF_LCBLOCK, 400);

			_MF_PERFORM_346_42(ref _MF_LCDATA);

			// This test is separate from the next one because _175 can clear the status, and once
			// it is cleared _176 still runs.
			if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 0, 4) != 0)
				_MF_PERFORM_346_175(ref _MF_LCDATA);

			if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 0, 4) == 0) {
				_MF_PERFORM_346_176(ref _MF_LCDATA);

				// When 368 matches the literal at 61, lz must also be nonzero; the literal at 656
				// needs no such test. The xx check uses the JSEB record.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2) == 0 &&
				    Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 198, _MF_LITBLOCK, 694,
				                                     2) == 0 &&
				    xx(_MF_LCDATA._MF_LINK_JSEB, (int)_MF_LCDATA._MF_LNKO_JSEB) &&
				    (int)workingStorage[1667] == 1 &&
				    (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 61, 2) == 0 ||
				     Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 656, 2) == 0) &&
				    (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 61, 2) != 0 || (int)lz != 0)) {
					// Zeroes the 16-byte output area before the call, so stale data cannot remain
					// there. The name argument is the 260 bytes at 968.
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 400, (byte)0, 16);

					object[] arguments = new object[2];
					arguments[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464);
					arguments[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 400, 16, -1744830464);

					long callResult = Control.Call(_MF_NESTED_1, 0U, "FS_CHECK_FILE_EXIST", arguments, this);

					// Splits the return value big-endian into 15464 to 15467. For example,
					// 0x00000102 gives the bytes 00 00 01 02.
					int status = (int)callResult;
					workingStorage[15467] = (byte)status;
					workingStorage[15466] = (byte)(status >> 8);
					workingStorage[15465] = (byte)(status >> 16);
					workingStorage[15464] = (byte)(status >> 24);

					// Rebuilds the signed value from those four bytes and checks whether it is
					// zero.
					if (((((((sbyte)workingStorage[15464] << 8) + workingStorage[15465]) << 8) + workingStorage[15466]) << 8) + workingStorage[15467] == 0) {
						// Reads the first eight bytes of the info area as a big-endian 64-bit
						// size.
						long fileSize = _MF_LCDATA._MF_LCBLOCK[400];
						for (int offset = 401; offset <= 407; offset++)
							fileSize = (fileSize << 8) + _MF_LCDATA._MF_LCBLOCK[offset];

						// A zero size with none of the low three bits of JSEB byte 151 set puts
						// the literal at 662 back into 14048, the same value _175 writes.
						if (fileSize == 0L &&
						    (_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 151] & 4) != 4 &&
						    (_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 151] & 2) != 2 &&
						    (_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 151] & 1) != 1)
							System.Buffer.BlockCopy(_MF_LITBLOCK, 662, _MF_LCDATA._MF_LCBLOCK, 14048, 2);
					}
				}
			}

			_MF_PERFORM_346_177(ref _MF_LCDATA);
		}

		/// <summary>
		/// Clears ale, byte 14239 and mj before choosing a path. _133 runs only when bit 0x80 of
		/// byte 14220 is set and ly is nonzero; every other case runs _134.
		/// </summary>
		void _MF_PERFORM_346_65(ref _MF_LCTYPE_1 _MF_LCDATA) {
			_MF_LCDATA.ale = (uint)0;

			_MF_LCDATA._MF_LCBLOCK[14239] = (byte)0;

			mj = (byte)0;

			if ((_MF_LCDATA._MF_LCBLOCK[14220] & 128) != 0 && (int)ly != 0)
				_MF_PERFORM_346_133(ref _MF_LCDATA);
			else
				_MF_PERFORM_346_134(ref _MF_LCDATA);
		}

		void _MF_PERFORM_346_64(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] workingStorage = _MF_WSBLOCK;

			// When all 260 bytes of the name at working storage 2888 equal the literal byte at
			// 444, the method returns without a lookup, leaving 3478 and the status unchanged.
			if (Alphanumeric.CompareAlphaToAllAlpha(workingStorage, 2888, _MF_LITBLOCK, 444, 260, 1) == 0)
				return;

			_MF_LCDATA._MF_LCBLOCK[75] = (byte)1;

			int result =
				FileAPI.CBL_GET_FILE_INFO((uint)_MF_LCDATA._MF_LCBLOCK[75],
				                          new Reference(workingStorage, 2888, 260, -1744830464),
				                          new Reference(_MF_LCDATA._MF_LCBLOCK, 400, 16, -1744830464));

			// The status is stored big-endian so that later four-byte comparisons against the
			// literal at 0 can test it.
			workingStorage[15467] = (byte)(result & 255);

			workingStorage[15466] = (byte)((result >> 8) & 255);

			workingStorage[15465] = (byte)((result >> 16) & 255);

			workingStorage[15464] = (byte)((result >> 24) & 255);

			// On success, 3478 gets the two-byte literal at 696. On failure, it gets the 16-bit
			// value 9.
			if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 0, 4) == 0)
				System.Buffer.BlockCopy(_MF_LITBLOCK, 696, workingStorage, 3478, 2);
			else
				Comp5.Store16bit((short)9, workingStorage, 3478);
		}

		/// <summary>
		/// Runs the request steps in order. Bit tests on bytes 14235 and 14225 set mm, mn and me.
		/// _63 and _65 run only after a '0' in 14048. _66 and _67 are gated by amq. The last block
		/// either runs _73 to _75 or remaps codes 17 to 22 in byte 14217 to 8.
		/// </summary>
		void _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA) {
			_MF_PERFORM_346_62(ref _MF_LCDATA);

			if ((_MF_LCDATA._MF_LCBLOCK[14235] & 1) != 0) {
				mm = (byte)0;

				mn = 1;
			}

			if ((_MF_LCDATA._MF_LCBLOCK[14225] & 2) != 0) {
				_MF_LCDATA._MF_LCBLOCK[84] = (byte)0;

				me = (byte)1;
			}

			// This test comes after the bit-2 test, so when both bits are set, me ends at 2.
			if ((_MF_LCDATA._MF_LCBLOCK[14225] & 1) != 0) {
				_MF_LCDATA._MF_LCBLOCK[84] = (byte)0;

				me = (byte)2;
			}

			// amq is cleared here so that only the steps between here and 375 decide whether _66
			// runs.
			_MF_LCDATA.amq = (byte)0;

			if ((int)_MF_LCDATA._MF_LCBLOCK[14048] == 48) {
				// Copies the 8 bytes at 14112 to 432 and takes alp from the 2 bytes at 14182
				// before _63 runs.
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14112, 8), _MF_LCDATA._MF_LCBLOCK, 432);

				_MF_LCDATA.alp = (ushort)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14182, 2);

				_MF_PERFORM_346_63(ref _MF_LCDATA);
			}

			// _64 runs when the whole two-byte result differs from the literal at 324, whether or
			// not its first byte is '0'.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2) != 0)
				_MF_PERFORM_346_64(ref _MF_LCDATA);

			if ((int)_MF_LCDATA._MF_LCBLOCK[14048] == 48)
				_MF_PERFORM_346_65(ref _MF_LCDATA);

			// _67 runs only when amq has become 1 after _66 returns.
			if ((int)_MF_LCDATA.amq == 0) {
				_MF_PERFORM_346_66(ref _MF_LCDATA);

				if ((int)_MF_LCDATA.amq == 1)
					_MF_PERFORM_346_67(ref _MF_LCDATA);
			}

			if ((int)_MF_LCDATA._MF_LCBLOCK[14048] == 48) {
				if ((int)mj == 0)
					_MF_PERFORM_346_68(ref _MF_LCDATA);

				_MF_PERFORM_346_69(ref _MF_LCDATA);
			}

			if ((int)_MF_LCDATA._MF_LCBLOCK[14048] == 48)
				_MF_PERFORM_346_51(ref _MF_LCDATA);

			if ((int)_MF_LCDATA._MF_LCBLOCK[14048] == 48) {
				// Dispatches on the mode byte at ahx + 5. Values 0 and 1 use _70 only for codes 15
				// and 16 in 14217, and values other than 0 to 3 run nothing.
				switch ((int)_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5]) {
					case 0:
					case 1:
						if ((int)_MF_LCDATA._MF_LCBLOCK[14217] == 16 || (int)_MF_LCDATA._MF_LCBLOCK[14217] == 15)
							_MF_PERFORM_346_70(ref _MF_LCDATA);
						else
							_MF_PERFORM_346_71(ref _MF_LCDATA);
						break;
					case 2:
						_MF_PERFORM_346_70(ref _MF_LCDATA);
						break;
					case 3:
						_MF_PERFORM_346_72(ref _MF_LCDATA);
						break;
				}
			}

			// When this condition fails, codes 17 to 22 in byte 14217 are reduced to 8; for
			// example, 20 becomes 8 and 23 stays 23.
			if (1 == lv && (0 == mh || 1 == lw)) {
				_MF_PERFORM_346_73(ref _MF_LCDATA);

				_MF_PERFORM_346_74(ref _MF_LCDATA);

				if ((int)_MF_LCDATA.amq == 1)
					_MF_PERFORM_346_75(ref _MF_LCDATA);
			} else if ((int)_MF_LCDATA._MF_LCBLOCK[14217] >= 17 && (int)_MF_LCDATA._MF_LCBLOCK[14217] <= 22) {
				_MF_LCDATA._MF_LCBLOCK[14217] = (byte)8;
			}
		}
	}
}
