/*
 * Converts a numeric field into a 31-digit display number in the output buffer, and returns a sign
 * indicator through the by-reference type byte; a 9-byte descriptor gives the field's 1-based
 * start, its length and a type code. ato copies the caller's buffers into a local struct and runs
 * one-time setup of the 824-byte working block. It then dispatches on the type code. Each branch
 * stages the field in the working block, usually right-aligned over a preset, optionally
 * translating or sign-extending it, then loads it with the matching BigDecimal reader. Working
 * storage and counters persist on the instance between calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	[Callable]
	[Charset("ASCII")]
	[Settings(16387, 7172, 0)]
	public class MFJSNUM : IObjectControl
	{
		private uint I_0000102B;

		/// <summary>
		/// Set to the staging area's width, then reduced by the field length so that 16 +
		/// J_0000106B is the first byte of the right-aligned copy.
		/// </summary>
		private uint J_0000106B;

		private uint K_000010AB;

		/// <summary>
		/// Layout: 0–1 byte-order probe, 2–9 start and length, 10 type code, 11 saved sign byte, 12
		/// scratch, 16–46 digit area, 47 sign byte, 56 translation table, 312 and 568 tables where
		/// 1 marks negative.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;

		/// <summary>
		/// Masks at 0–2, staging presets at 3, 34 and 44, table sources at 52, 308 and 500.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get
			{
				return _MF_control;
			}
			set
			{
				_MF_control = value;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			// Fills 33 bytes with ASCII '0', covering the digit area, the sign byte at 47 and byte
			// 48, so unfilled leading positions read as zeros.
			Alphanumeric.InitBlock(wSBLOCK, 16, 48, 33);
			wSBLOCK[47] = 43;
			_MF_LCDATA.awp = 48;
			// Position of the field's last byte (start + length - 1); the scan walks back from
			// there to the start.
			K_000010AB = Comp5.Load32bitU(wSBLOCK, 2, 4) + Comp5.Load32bitU(wSBLOCK, 6, 4) - 1;
			I_0000102B = K_000010AB;
			while (true)
			{
				if (I_0000102B < Comp5.Load32bitU(wSBLOCK, 2, 4))
				{
					break;
				}
				// Digits fill from the right end leftward and other bytes are skipped; e.g.
				// "(1,234)" with code 197 yields 1234 in bytes 43–46 and a '-' sign from ')'.
				if (Display.IsNumericAlpha(_MF_LCDATA.awn, _MF_LCDATA.awo + (int)(I_0000102B - 1), 1))
				{
					wSBLOCK[16 + (int)J_0000106B - 1] = _MF_LCDATA.awn[_MF_LCDATA.awo + (int)(I_0000102B - 1)];
					J_0000106B--;
				}
				else if (wSBLOCK[10] == 197 && (_MF_LCDATA.awn[_MF_LCDATA.awo + (int)(I_0000102B - 1)] == 45 || _MF_LCDATA.awn[_MF_LCDATA.awo + (int)(I_0000102B - 1)] == 41))
				{
					wSBLOCK[47] = 45;
					_MF_LCDATA.awp = 112;
				}
				// Adding uint.MaxValue wraps to a decrement by one.
				I_0000102B += uint.MaxValue;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			// 16 + J_0000106B is the first copied byte; it and the area's last byte at 25 are
			// masked with literal bytes, and byte 25 is then ORed with a third.
			wSBLOCK[16 + (int)J_0000106B + 1 - 1] = (byte)(wSBLOCK[16 + (int)J_0000106B + 1 - 1] & _MF_LITBLOCK[0]);
			wSBLOCK[16 + 9] = (byte)(wSBLOCK[16 + 9] & _MF_LITBLOCK[1]);
			wSBLOCK[16 + 9] = (byte)(wSBLOCK[16 + 9] | _MF_LITBLOCK[2]);
		}

		[SpecialName]
		private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			// Scans the digit area from the right for the first byte outside 48–57 and 240–249.
			I_0000102B = 31u;
			while (true)
			{
				if (I_0000102B == 0)
				{
					break;
				}
				wSBLOCK[12] = wSBLOCK[16 + (int)I_0000102B - 1];
				if ((wSBLOCK[12] < 48 || wSBLOCK[12] > 57) && (wSBLOCK[12] < 240 || wSBLOCK[12] > 249))
				{
					// Zero-fills that byte and everything left of it, and makes it the saved sign
					// byte tested by the caller; if all 31 bytes are digits, offset 11 keeps the
					// field's leading byte.
					Alphanumeric.InitBlock(wSBLOCK, 16, 48, (int)I_0000102B);
					wSBLOCK[11] = wSBLOCK[12];
					break;
				}
				I_0000102B += uint.MaxValue;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			I_0000102B = 0u;
			while (true)
			{
				if (I_0000102B >= 31)
				{
					break;
				}
				wSBLOCK[12] = wSBLOCK[16 + (int)I_0000102B + 1 - 1];
				// Replaces each byte with the translation table entry at 56 plus its value.
				wSBLOCK[16 + (int)I_0000102B + 1 - 1] = wSBLOCK[56 + wSBLOCK[12] + 1 - 1];
				I_0000102B++;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			// Copies the field from its 1-based start so it ends at the area's last byte; e.g.
			// width 31 and length 5 fill 42–46. Assumes the length does not exceed the width.
			J_0000106B -= Comp5.Load32bitU(wSBLOCK, 6, 4);
			Buffer.BlockCopy(_MF_LCDATA.awn, _MF_LCDATA.awo + (int)Comp5.Load32bitU(wSBLOCK, 2, 4) - 1, wSBLOCK, 16 + (int)J_0000106B + 1 - 1, (int)Comp5.Load32bitU(wSBLOCK, 6, 4));
		}

		[SpecialName]
		private bool _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wSBLOCK = _MF_WSBLOCK;
			// The descriptor lands at 2–10; type codes not listed leave the output and the type
			// byte untouched.
			Buffer.BlockCopy(_MF_LCDATA.awj, _MF_LCDATA.awk, wSBLOCK, 2, 9);
			switch (wSBLOCK[10])
			{
			case 192:
			case 128:
			case 194:
			case 174:
			case 177:
				// Resets the staging area from a preset so bytes left of a short field come from
				// it, not from a previous call.
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 3, 31);
				J_0000106B = 31u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				// The sign byte is captured before translation: the first copied byte for 194,
				// byte 46 otherwise.
				if (wSBLOCK[10] == 194)
				{
					wSBLOCK[11] = wSBLOCK[16 + (int)J_0000106B + 1 - 1];
				}
				else
				{
					wSBLOCK[11] = wSBLOCK[16 + 30];
				}
				_MF_PERFORM_346_1(ref _MF_LCDATA);
				// A table entry of 1 means negative and sets the type byte to 112, otherwise 48.
				if (wSBLOCK[312 + wSBLOCK[11] + 1 - 1] == 1)
				{
					wSBLOCK[47] = 45;
					_MF_LCDATA.awp = 112;
				}
				else
				{
					wSBLOCK[47] = 43;
					_MF_LCDATA.awp = 48;
				}
				BigDecimal.StoreDisplayTI(BigDecimal.LoadDisplayTS(wSBLOCK, 16, 31, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 193:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 3, 31);
				// Width 32 makes the field's last byte land on the sign byte at 47; the type byte
				// is left unchanged.
				J_0000106B = 32u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				_MF_PERFORM_346_1(ref _MF_LCDATA);
				if (wSBLOCK[47] == 45 || wSBLOCK[47] == 96)
				{
					wSBLOCK[47] = 45;
				}
				else
				{
					wSBLOCK[47] = 43;
				}
				BigDecimal.StoreDisplayTI(BigDecimal.LoadDisplayTS(wSBLOCK, 16, 31, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 195:
			case 196:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 3, 31);
				// Saves the leading sign byte, then advances the start and shortens the length by
				// one; e.g. "-123" at position 1 stages "123" at 44–46.
				wSBLOCK[11] = _MF_LCDATA.awn[_MF_LCDATA.awo + (int)Comp5.Load32bitU(wSBLOCK, 2, 4) - 1];
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 2, 4) + 1, wSBLOCK, 2);
				Comp5.Store32bit((int)Comp5.Load32bitU(wSBLOCK, 6, 4) - 1, wSBLOCK, 6);
				J_0000106B = 31u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				if (wSBLOCK[10] == 195)
				{
					_MF_PERFORM_346_1(ref _MF_LCDATA);
				}
				else
				{
					// Code 196 zero-fills from the rightmost non-digit instead of translating.
					_MF_PERFORM_346_2(ref _MF_LCDATA);
				}
				if (wSBLOCK[11] == 45 || wSBLOCK[11] == 96)
				{
					wSBLOCK[47] = 45;
					_MF_LCDATA.awp = 112;
				}
				else
				{
					wSBLOCK[47] = 43;
					_MF_LCDATA.awp = 48;
				}
				BigDecimal.StoreDisplayTI(BigDecimal.LoadDisplayTS(wSBLOCK, 16, 31, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 225:
			case 175:
			case 178:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 34, 10);
				J_0000106B = 10u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				// Reads the 10 bytes as packed decimal; the type byte then comes from the table at
				// 568, indexed by the last byte.
				BigDecimal.StoreDisplayTI(BigDecimal.LoadComp3S(wSBLOCK, 16, 18, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				wSBLOCK[11] = wSBLOCK[16 + 9];
				if (wSBLOCK[568 + wSBLOCK[11] + 1 - 1] == 1)
				{
					_MF_LCDATA.awp = 112;
				}
				else
				{
					_MF_LCDATA.awp = 48;
				}
				break;
			case 168:
			case 176:
			case 179:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 34, 10);
				J_0000106B = 10u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				_MF_PERFORM_346_3(ref _MF_LCDATA);
				BigDecimal.StoreDisplayTI(BigDecimal.LoadComp3S(wSBLOCK, 16, 18, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 160:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 44, 8);
				J_0000106B = 8u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				BigDecimal.StoreDisplayTI(BigDecimal.LoadCompXU(wSBLOCK, 16, 8, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 224:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 44, 8);
				J_0000106B = 8u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				// A set high bit in the first copied byte is sign-extended by filling the pad
				// bytes with 255, and only then is the type byte set to 112.
				if (wSBLOCK[16 + (int)J_0000106B + 1 - 1] >= 128)
				{
					Alphanumeric.InitBlock(wSBLOCK, 16, 255, (int)J_0000106B);
					_MF_LCDATA.awp = 112;
				}
				BigDecimal.StoreDisplayTI(BigDecimal.LoadCompXS(wSBLOCK, 16, 8, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 163:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 44, 8);
				// Stores 1 as 16 bits; byte 0 being zero means high-order byte first, so the field
				// is right-aligned, otherwise copied to offset 16.
				Comp5.Store16bit(1, wSBLOCK, 0);
				if (wSBLOCK[0] == 0)
				{
					J_0000106B = 8u;
					_MF_PERFORM_346_0(ref _MF_LCDATA);
				}
				else
				{
					Buffer.BlockCopy(_MF_LCDATA.awn, _MF_LCDATA.awo + (int)Comp5.Load32bitU(wSBLOCK, 2, 4) - 1, wSBLOCK, 16, (int)Comp5.Load32bitU(wSBLOCK, 6, 4));
				}
				BigDecimal.StoreDisplayTI(BigDecimal.LoadComp5U(wSBLOCK, 16, 8, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 227:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 44, 8);
				Comp5.Store16bit(1, wSBLOCK, 0);
				if (wSBLOCK[0] == 0)
				{
					J_0000106B = 8u;
					_MF_PERFORM_346_0(ref _MF_LCDATA);
					if (wSBLOCK[16 + (int)J_0000106B + 1 - 1] >= 128)
					{
						Alphanumeric.InitBlock(wSBLOCK, 16, 255, (int)J_0000106B);
					}
				}
				else
				{
					Buffer.BlockCopy(_MF_LCDATA.awn, _MF_LCDATA.awo + (int)Comp5.Load32bitU(wSBLOCK, 2, 4) - 1, wSBLOCK, 16, (int)Comp5.Load32bitU(wSBLOCK, 6, 4));
					// In low-order-first layout the sign is the high bit of the last copied byte;
					// unlike code 224, the type byte is not changed.
					if (wSBLOCK[16 + (int)Comp5.Load32bitU(wSBLOCK, 6, 4) - 1] >= 128)
					{
						Alphanumeric.InitBlock(wSBLOCK, 16 + (int)Comp5.Load32bitU(wSBLOCK, 6, 4) + 1 - 1, 255, 8);
					}
				}
				BigDecimal.StoreDisplayTI(BigDecimal.LoadComp5S(wSBLOCK, 16, 8, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 165:
				Alphanumeric.CopyBlock(wSBLOCK, 16, _MF_LITBLOCK, 44, 8);
				J_0000106B = 8u;
				_MF_PERFORM_346_0(ref _MF_LCDATA);
				BigDecimal.StoreDisplayTI(BigDecimal.LoadComp5S(wSBLOCK, 16, 8, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			case 228:
				// Any length other than 4 is read as an 8-byte double.
				if (Comp5.Load32bitU(wSBLOCK, 6, 4) == 4)
				{
					J_0000106B = 4u;
					_MF_PERFORM_346_0(ref _MF_LCDATA);
					BigDecimal.StoreDisplayTI(BigDecimal.LoadSingle(BigDecimal.LoadSingle(wSBLOCK, 16)), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				}
				else
				{
					J_0000106B = 8u;
					_MF_PERFORM_346_0(ref _MF_LCDATA);
					BigDecimal.StoreDisplayTI(BigDecimal.LoadDouble(BigDecimal.LoadDouble(wSBLOCK, 16)), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				}
				break;
			case 197:
			case 198:
				// Only 197 treats '-' or ')' as a negative sign.
				J_0000106B = 31u;
				_MF_PERFORM_346_4(ref _MF_LCDATA);
				BigDecimal.StoreDisplayTI(BigDecimal.LoadDisplayTS(wSBLOCK, 16, 31, 0), _MF_LCDATA.awl, _MF_LCDATA.awm, 31, 0);
				break;
			}
			return true;
		}

		[Callable]
		public int ato(Reference argItemDescriptor, Reference argDataitemIn, Reference argDataitemOut, ref byte argXdatatype)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				// The type byte is copied in so branches that don't set it return it unchanged.
				_MF_LCDATA.awj = argItemDescriptor.Bytes;
				_MF_LCDATA.awk = argItemDescriptor.Index;
				_MF_LCDATA.awl = argDataitemOut.Bytes;
				_MF_LCDATA.awm = argDataitemOut.Index;
				_MF_LCDATA.awn = argDataitemIn.Bytes;
				_MF_LCDATA.awo = argDataitemIn.Index;
				_MF_LCDATA.awp = argXdatatype;
				_MF_PERFORM_346_6(ref _MF_LCDATA);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			// Written back only after a normal return; the result is always 0.
			argXdatatype = _MF_LCDATA.awp;
			return 0;
		}

		[SpecialName]
		private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Runs once until _MF_CANCEL clears the flag: spaces the block, zeroes the counters
			// and loads the tables.
			if (_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 824);
				I_0000102B = 0u;
				J_0000106B = 0u;
				K_000010AB = 0u;
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 56, _MF_LITBLOCK, 52, 256);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 312, 0, 64);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 376, _MF_LITBLOCK, 308, 192);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 568, _MF_LITBLOCK, 500, 240);
			}
		}

		public void _MF_CANCEL()
		{
			if (_MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}

		public MFJSNUM()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[824];
		}

		/// <summary>
		/// awj/awk descriptor, awl/awm output, awn/awo input, each a byte array and offset; awp the
		/// type byte.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] awj;

			public int awk;

			public byte[] awl;

			public int awm;

			public byte[] awn;

			public int awo;

			public byte awp;
		}
	}
}
