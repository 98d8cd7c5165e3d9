/*
 * Walks the table entries selected by bbc, from 1 up to bbd (at most 128), and copies each into a
 * fixed work area at offset 127216 of _MF_WSBLOCK. Entries that pass either of two test pairs are
 * skipped. For every other entry, the 8146-byte area at 2458611 is refilled piece by piece, and
 * _MF_PERFORM_1261562_9 runs after each fill; this includes an inner pass over up to 25 name
 * entries. The second routine builds a path from a name that ends at the first byte 32 and checks
 * it with CBL_CHECK_FILE_EXIST, then checks a second suffix when the first result is zero. If both
 * results are zero, it writes a text into the local block, performs _MF_PERFORM_1261562_17 and
 * returns true.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using System.Runtime.CompilerServices;
namespace QuabeVex.COBOL.QUADARO.@internal {

	public partial class quadaro_genexecsnippet : IObjectControl {
		[SpecialName]
		private void _MF_PERFORM_1261562_31(ref _MF_LCTYPE_1 _MF_LCDATA) {
			// The local shares the array held in the field, so every write below is seen by the
			// performed routines that read this._MF_WSBLOCK.
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2116, _MF_WSBLOCK, 2458611, 18, 8146);
			this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
			this.bbc = 1;
			// When bbd is below 1 the body never runs, and only the closing move and call after
			// the loop take place.
			while(true) {
				if (this.bbc > this.bbd) {
					break;
				}
				// bbc must lie in 1..128; an out-of-range value throws before anything is copied.
				if (this.bbc - 1 >= 128 || this.bbc - 1 < 0) {
					throw new COBOLSubscriptOverflowException();
				}
				// Entries sit 17503 bytes apart, but only 17496 bytes are copied, filling
				// 127216..144711 just below the table start at 144712; for example, bbc 3 reads
				// from 144712 + 2 * 17503 = 179718. The offsets 127217, 127381 and 127431 used
				// below are positions 1, 165 and 215 of the copied entry.
				Buffer.BlockCopy(_MF_WSBLOCK, 144712 + (this.bbc - 1) * 17503, _MF_WSBLOCK, 127216, 17496);
				// Both branches are empty, so an entry that meets either test is skipped. Because
				// && short-circuits, bcz runs only when the byte equals 49, and the 50-byte
				// compare runs only when bcz returns true; the same holds for bda with 50.
				if (_MF_WSBLOCK[127217] == 49 && this.bcz(_MF_LCDATA.cca, _MF_LCDATA.ccb) && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 135637, _MF_WSBLOCK, 127381, 50) == 0) {
				}
				else if (_MF_WSBLOCK[127217] == 50 && this.bda(_MF_LCDATA.cca, _MF_LCDATA.ccb) && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 135637, _MF_WSBLOCK, 127381, 50) == 0) {
				}
				else {
					// Buffer.BlockCopy writes exactly the given count, so bytes past 2458638 keep
					// whatever an earlier fill left there.
					Buffer.BlockCopy(_MF_LITBLOCK, 2134, _MF_WSBLOCK, 2458611, 12);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458623, 8);
					Buffer.BlockCopy(_MF_LITBLOCK, 2146, _MF_WSBLOCK, 2458631, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2154, _MF_WSBLOCK, 2458611, 24, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2178, _MF_WSBLOCK, 2458611, 23);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458634, 8);
					Buffer.BlockCopy(_MF_LITBLOCK, 2201, _MF_WSBLOCK, 2458642, 6);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2207, _MF_WSBLOCK, 2458611, 25);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458636, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2232, _MF_WSBLOCK, 2458611, 26);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458637, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2258, _MF_WSBLOCK, 2458611, 12, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2270, _MF_WSBLOCK, 2458611, 26, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2296, _MF_WSBLOCK, 2458611, 46);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458657, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2342, _MF_WSBLOCK, 2458611, 18, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2360, _MF_WSBLOCK, 2458611, 35);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458646, 8);
					_MF_WSBLOCK[2458654] = 41;
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2395, _MF_WSBLOCK, 2458611, 20);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458631, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2415, _MF_WSBLOCK, 2458611, 23, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2438, _MF_WSBLOCK, 2458611, 19, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					// Only when the byte at 2385373 is 89 are three literals of 7, 7 and 8 bytes
					// moved in turn into the 255-byte field at 2385384, with
					// _MF_PERFORM_1261562_32 after each move.
					if (_MF_WSBLOCK[2385373] == 89) {
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 878, _MF_WSBLOCK, 2385384, 7, 255);
						this._MF_PERFORM_1261562_32(ref _MF_LCDATA);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 885, _MF_WSBLOCK, 2385384, 7, 255);
						this._MF_PERFORM_1261562_32(ref _MF_LCDATA);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 892, _MF_WSBLOCK, 2385384, 8, 255);
						this._MF_PERFORM_1261562_32(ref _MF_LCDATA);
					}
					// The inner loop runs only when the 3 bytes at 135596 differ from literal 701,
					// and its upper bound is read from those same bytes on every pass.
					if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 135596, _MF_LITBLOCK, 701, 3) != 0) {
						this.bbg = 1;
						while(true) {
							if (this.bbg > Display.Load32bitU(_MF_WSBLOCK, 135596, 3)) {
								break;
							}
							// bbg must lie in 1..25; each name entry is 361 bytes apart, and its
							// first 255 bytes are trimmed.
							if (this.bbg - 1 >= 25 || this.bbg - 1 < 0) {
								throw new COBOLSubscriptOverflowException();
							}
							byte[] trimmedName = Intrinsic.TrimIBM(_MF_WSBLOCK, 135687 + (this.bbg - 1) * 361, 255, 3);
							// Example with a trimmed name of 10 bytes: the literal fills 0..20 and
							// the name 21..30, so position becomes 31; 4 bytes take it to 35, 9
							// bytes to 44, and the 8-byte entry field lands at 44..51. Clamping to
							// 8125 keeps the name inside the area after the 21-byte prefix.
							int position = 21;
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611, _MF_LITBLOCK, 2457, 21);
							int length = 8146 - position;
							if (trimmedName.Length < length) {
								length = trimmedName.Length;
							}
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611 + position, trimmedName, 0, length);
							position += length;
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611 + position, _MF_LITBLOCK, 793, 4);
							position += 4;
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611 + position, _MF_LITBLOCK, 29, 9);
							position += 9;
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611 + position, _MF_WSBLOCK, 127431, 8);
							this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
							if (this.bbg - 1 >= 25 || this.bbg - 1 < 0) {
								throw new COBOLSubscriptOverflowException();
							}
							trimmedName = Intrinsic.TrimIBM(_MF_WSBLOCK, 135687 + (this.bbg - 1) * 361, 255, 3);
							// The second line is a 23-byte literal followed by the name, with one
							// closing byte added only if position is still below 8146.
							position = 23;
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611, _MF_LITBLOCK, 2478, 23);
							length = 8146 - position;
							if (trimmedName.Length < length) {
								length = trimmedName.Length;
							}
							Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611 + position, trimmedName, 0, length);
							position += length;
							if (8146 > position) {
								Alphanumeric.CopyBlock(_MF_WSBLOCK, 2458611 + position, _MF_LITBLOCK, 673, 1);
							}
							this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
							this.bbg++;
						}
					}
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2501, _MF_WSBLOCK, 2458611, 16, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2517, _MF_WSBLOCK, 2458611, 17);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458628, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Buffer.BlockCopy(_MF_LITBLOCK, 2534, _MF_WSBLOCK, 2458611, 16);
					Buffer.BlockCopy(_MF_WSBLOCK, 127431, _MF_WSBLOCK, 2458627, 8);
					Buffer.BlockCopy(_MF_LITBLOCK, 2146, _MF_WSBLOCK, 2458635, 8);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 900, _MF_WSBLOCK, 2458611, 10, 8146);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
					this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
				}
				this.bbc++;
			}
			// This runs once after the loop, no matter how many entries were skipped.
			Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 216, _MF_WSBLOCK, 2458611, 1, 8146);
			this._MF_PERFORM_1261562_9(ref _MF_LCDATA);
		}
		[SpecialName]
		private bool _MF_PERFORM_1261562_30(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			int nameLength;
			// The 1024-byte area is blanked with byte 32 before the 5-byte prefix is written. The
			// scan then stops at the first byte 32 or after 128 bytes.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 2474920, (byte)32, 1024);
			Buffer.BlockCopy(_MF_LITBLOCK, 2550, _MF_WSBLOCK, 2474920, 5);
			nameLength = 0;
			while(_MF_WSBLOCK[2394808 + nameLength] != 32) {
				nameLength++;
				if (128 <= nameLength) {
					break;
				}
			}
			Buffer.BlockCopy(_MF_WSBLOCK, 2394808, _MF_WSBLOCK, 2474925, nameLength);
			// Example with nameLength 6: the prefix fills 0..4, the name 5..10 and the suffix
			// 11..14, and the terminator goes to 2474929 + 6, which is position 15.
			Buffer.BlockCopy(_MF_LITBLOCK, 1200, _MF_WSBLOCK, 2474925 + nameLength, 4);
			if (1024 > 5 + nameLength + 4) {
				Buffer.BlockCopy(_MF_LITBLOCK, 43, _MF_WSBLOCK, 2474929 + nameLength, 1);
			}
			// The result is kept in bbx; the second argument is the 16 bytes at offset 4096 of the
			// local block.
			this.bbx = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 2474920, 1024, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));
			// A nonzero result from either check skips the rest and returns false.
			if (0L == this.bbx) {
				// Re-blanking removes the old 4-byte suffix and terminator before the 12-byte
				// suffix takes their place.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 2474920, (byte)32, 1024);
				Buffer.BlockCopy(_MF_LITBLOCK, 2550, _MF_WSBLOCK, 2474920, 5);
				nameLength = 0;
				while(_MF_WSBLOCK[2394808 + nameLength] != 32) {
					nameLength++;
					if (128 <= nameLength) {
						break;
					}
				}
				Buffer.BlockCopy(_MF_WSBLOCK, 2394808, _MF_WSBLOCK, 2474925, nameLength);
				Buffer.BlockCopy(_MF_LITBLOCK, 1204, _MF_WSBLOCK, 2474925 + nameLength, 12);
				if (1024 > 5 + nameLength + 12) {
					Buffer.BlockCopy(_MF_LITBLOCK, 43, _MF_WSBLOCK, 2474937 + nameLength, 1);
				}
				this.bbx = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 2474920, 1024, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));
				if (0L == this.bbx) {
					// Example with a name of 6 bytes: literal 0..42, prefix 43..47, name 48..53, 9
					// bytes 54..62, prefix 63..67, name 68..73, 13 bytes 74..86 and 24 bytes
					// 87..110, with the final byte at 111.
					Buffer.BlockCopy(_MF_LITBLOCK, 2555, _MF_LCDATA._MF_LCBLOCK, 0, 43);
					Buffer.BlockCopy(_MF_LITBLOCK, 2550, _MF_LCDATA._MF_LCBLOCK, 43, 5);
					nameLength = 0;
					while(_MF_WSBLOCK[2394808 + nameLength] != 32) {
						nameLength++;
						if (128 <= nameLength) {
							break;
						}
					}
					Buffer.BlockCopy(_MF_WSBLOCK, 2394808, _MF_LCDATA._MF_LCBLOCK, 48, nameLength);
					Buffer.BlockCopy(_MF_LITBLOCK, 1255, _MF_LCDATA._MF_LCBLOCK, 48 + nameLength, 9);
					Buffer.BlockCopy(_MF_LITBLOCK, 2550, _MF_LCDATA._MF_LCBLOCK, 57 + nameLength, 5);
					int secondLength = 0;
					// This rescans the same bytes as before, and nothing in between writes to
					// _MF_WSBLOCK, so secondLength equals nameLength.
					while(_MF_WSBLOCK[2394808 + secondLength] != 32) {
						secondLength++;
						if (128 <= secondLength) {
							break;
						}
					}
					Buffer.BlockCopy(_MF_WSBLOCK, 2394808, _MF_LCDATA._MF_LCBLOCK, 62 + nameLength, secondLength);
					Buffer.BlockCopy(_MF_LITBLOCK, 1264, _MF_LCDATA._MF_LCBLOCK, 62 + nameLength + secondLength, 13);
					Buffer.BlockCopy(_MF_LITBLOCK, 1277, _MF_LCDATA._MF_LCBLOCK, 75 + nameLength + secondLength, 24);
					if (4096 > 99 + nameLength + secondLength) {
						Buffer.BlockCopy(_MF_LITBLOCK, 0, _MF_LCDATA._MF_LCBLOCK, 99 + nameLength + secondLength, 1);
					}
					this._MF_PERFORM_1261562_17(ref _MF_LCDATA);
					// bbx is zero on this path, so _MF_RETTEMP is set to zero before true is
					// returned.
					_MF_LCDATA._MF_RETTEMP = this.bbx;
					return true;
				}
			}
			return false;
		}
	}
}
