/*
 * Runs one fixed sequence of steps over the working-storage block _MF_WSBLOCK and the caller's
 * block _MF_LCDATA.aoc at offset aod, passing values through fixed byte offsets in both. A 4-byte
 * big-endian status word at ws 15464 holds the result of each callback, file call and helper.
 * After the opening steps, each stage runs only while that word still equals the literal at
 * _MF_LITBLOCK offset 0, so the first mismatch skips the stages that follow. The
 * _MF_PERFORM_496014_* helpers share these offsets, so fields are filled before a call and read
 * back after it. Branches on ww() pick between two variants of the counter, delete and rename
 * steps.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO: global::QuabeVex.COBOL.Program.IObjectControl
	{
		#region ProgramControl
		/// <summary>
		/// Reads length bytes as an unsigned big-endian number, most significant byte first; for
		/// bytes {0x01, 0x02} and length 2 it returns 0x0102 = 258. Lengths above 8 shift earlier
		/// bytes out of the long.
		/// </summary>
		private static long LoadBigEndian(byte[] data, int offset, int length)
		{
			long value = 0;
			for (int i = 0; i < length; i++)
			{
				value = (value << 8) + data[offset + i];
			}
			return value;
		}

		/// <summary>
		/// Writes the low length bytes of value big-endian, filling from the last byte back; 258
		/// with length 2 stores 0x01 then 0x02. Higher bytes that do not fit are dropped.
		/// </summary>
		private static void StoreBigEndian(long value, byte[] data, int offset, int length)
		{
			for (int i = length - 1; i >= 0; i--)
			{
				data[offset + i] = (byte)value;
				value >>= 8;
			}
		}

		[SpecialName]
		private void _MF_PERFORM_496014_22(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			bool expected = true;
			byte[] ws = _MF_WSBLOCK;
			object[] callArgs;
			byte[] target;
			int work;
			// The opening callback runs only when Compare64 of the 8-byte pointer at ws 17936
			// against 0 does not return true. The callback gets a 2-byte argument taken from
			// literal offset 721; the closing call uses offset 723.
			if(QuabeVex.COBOL.Program.ProcedurePointer.Compare64((long)Comp5.Load64bitU(ws, 17936,8), 0L, this) != expected)
			{
				Alphanumeric.CopyBlock(ws, 27288, _MF_LITBLOCK, 721,2);
				int callType = 0;
				ulong callback = Comp5.Load64bitU(ws, 17936,8);
				callArgs = new object[1];
				callArgs[0] = new Reference(ws, 27288,2, 168017921);
				int callResult = Control.Call((uint)callType, (long)callback, callArgs, this);
				target = ws;
				work = callResult;
				// Stores the callback result big-endian into the status word at 15464..15467, high
				// byte at 15464; 0x00000102 gives bytes 0, 0, 1, 2. The same four-line pattern
				// stores every later status.
				target[15467] = (byte)work;
				target[15466] = (byte)(work = work >> 8);
				target[15465] = (byte)(work = work >> 8);
				target[15464] = (byte)(work >> 8);
			}
			ox = 1;
			// Saves aoc+80 (4 bytes) into +76 and aoc+48 (12 bytes) into +24. The stages below
			// rotate these slots and the stage before ww() restores +48 from +36.
			System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 76, 4);
			System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 24, 12);
			// ws 17864 becomes 1 only when aoc+0 matches the 4-byte literal at offset 0 and the
			// byte at aoc+1141 is 1. Otherwise that literal is copied there.
			if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0, _MF_LITBLOCK, 0,4) == 0 && _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1141) + 0] == 1)
			{
				Comp5.Store32bit(1, ws, 17864);
			}
			else
			{
				Alphanumeric.CopyBlock(ws, 17864, _MF_LITBLOCK, 0,4);
			}
			Alphanumeric.CopyBlock(ws, 20200, _MF_LITBLOCK, 2618,17);
			_MF_PERFORM_496014_43(ref _MF_LCDATA);
			// Keeps the 260-byte field at aoc+96 in ws 19056, since later steps overwrite aoc+96
			// with the field at aoc+356 before calling _MF_PERFORM_496014_7.
			System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, (Array)ws, 19056, 260);
			_MF_PERFORM_496014_58(ref _MF_LCDATA);
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0 && !ww())
			{
				// Computes the counter at 17628 modulo the divisor at aoc+1152 in 32-bit unsigned
				// arithmetic: quotient into 17700, times divisor, subtracted from the counter into
				// 17696. For counter 10 and divisor 4: 10/4=2, 2*4=8, 10-8=2. With divisor 0 the
				// division is skipped, the product is 0 and the counter itself is the result.
				Comp5.Store64bitS(LoadBigEndian(ws, 17628, 8), ws, 17700, 4);
				uint dividend = Comp5.Load32bitU(ws, 17700, 4);
				uint divisor = Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152, 4);
				if(divisor != 0)
				{
					Comp5.Store32bit((int)(dividend / divisor), ws, 17700);
				}
				Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17700,4) * Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,4)),ws, 17700);
				Comp5.Store64bitS(LoadBigEndian(ws, 17628, 8), ws, 17696, 4);
				Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17696,4) - Comp5.Load32bitU(ws, 17700,4)),ws, 17696);
				// A zero remainder becomes the divisor, so counter 8 with divisor 4 yields 4 and
				// the result stays in 1..divisor when the divisor is non-zero.
				if(Comp5.Load32bitU(ws, 17696,4) == 0)
				{
					System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152, (Array)ws, 17696, 4);
				}
				// The remainder goes out as a 17-digit display field at 20200 for
				// _MF_PERFORM_496014_43. The value read back after that call is stored big-endian
				// at 27296 and 27312.
				Display.Store64bitUU((ulong)Comp5.Load32bitU(ws, 17696,4), ws, 20200, 17);
				_MF_PERFORM_496014_43(ref _MF_LCDATA);
				{
					long displayValue = Display.Load64bitU(ws, 20200,17);
					target = ws;
					work = (int)displayValue;
					target[27299] = (byte)work;
					target[27298] = (byte)(work = work >> 8);
					target[27297] = (byte)(work = work >> 8);
					target[27296] = (byte)(work >> 8);
				}
				{
					long displayValue = Display.Load64bitU(ws, 20200,17);
					target = ws;
					work = (int)displayValue;
					target[27315] = (byte)work;
					target[27314] = (byte)(work = work >> 8);
					target[27313] = (byte)(work = work >> 8);
					target[27312] = (byte)(work >> 8);
				}
				Comp5.Store32bit(3, ws, 17696);
				_MF_PERFORM_496014_49(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				if(ww())
				{
					Alphanumeric.CopyBlock(ws, 16935, _MF_LITBLOCK, 686,4);
					// When the counter at 17628 exceeds the divisor, 17636 becomes divisor+1;
					// otherwise it takes the counter. The counter is then overwritten with the
					// 8-byte literal at 2590.
					if((ulong)LoadBigEndian(ws, 17628, 8) > (ulong)Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,4))
					{
						StoreBigEndian(Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,4), ws, 17636, 8);
						StoreBigEndian(LoadBigEndian(ws, 17636, 8) + 1L, ws, 17636, 8);
					}
					else
					{
						System.Buffer.BlockCopy((Array)ws, 17628, (Array)ws, 17636, 8);
					}
					Alphanumeric.CopyBlock(ws, 17628, _MF_LITBLOCK, 2590,8);
				}
				else
				{
					Alphanumeric.CopyBlock(ws, 16935, _MF_LITBLOCK, 2635,4);
				}
				Alphanumeric.CopyBlock(ws, 16963, _MF_LITBLOCK, 0,4);
				{
					// Copies the name bytes at aoc+616, using the length at aoc+876, to ws 16967.
					// That length is then stored big-endian at 16963..16966, replacing the literal
					// written just before.
					System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 616, (Array)ws, 16967, (int)Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 876,4));
					uint nameLength = Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 876,4);
					uint storedLength = nameLength;
					target = ws;
					work = (int)storedLength;
					target[16966] = (byte)work;
					target[16965] = (byte)(work = work >> 8);
					target[16964] = (byte)(work = work >> 8);
					target[16963] = (byte)(work >> 8);
				}
				{
					// The record length at aoc+8 is stored big-endian at 16939..16942.
					uint recordLength = Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8,4);
					uint storedRecordLength = recordLength;
					target = ws;
					work = (int)storedRecordLength;
					target[16942] = (byte)work;
					target[16941] = (byte)(work = work >> 8);
					target[16940] = (byte)(work = work >> 8);
					target[16939] = (byte)(work >> 8);
				}
				// The counter is incremented before copying to 16943 and aoc+48; 16951 receives
				// divisor+1. For counter 4 and divisor 5, 16943 holds 5 and 16951 holds 6.
				StoreBigEndian(LoadBigEndian(ws, 17628, 8) + 1L, ws, 17628, 8);
				System.Buffer.BlockCopy((Array)ws, 17628, (Array)ws, 16943, 8);
				StoreBigEndian(Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,4), ws, 16951, 8);
				StoreBigEndian(LoadBigEndian(ws, 16951, 8) + 1L, ws, 16951, 8);
				System.Buffer.BlockCopy((Array)ws, 17628, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, 8);
				Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56, _MF_LITBLOCK, 0,4);
				_MF_PERFORM_496014_59(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				// Rotates the saved slots: +80 into +72, +48 into +36, the copy at +24 back into
				// +48, and +76 back into +80.
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 72, 4);
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 36, 12);
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 24, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, 12);
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 76, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4);
				_MF_PERFORM_496014_68(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				{
					// Subtracts the 32-bit value at 17892 from 17888 unsigned, so a larger
					// subtrahend wraps around instead of going negative.
					Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17888,4) - Comp5.Load32bitU(ws, 17892,4)),ws, 17888);
				}
				_MF_PERFORM_496014_69(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 76, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4);
				Alphanumeric.CopyBlock(ws, 16888, _MF_LITBLOCK, 0,4);
				if(ww())
				{
					System.Buffer.BlockCopy((Array)_MF_LCDATA.ane, _MF_LCDATA.anf, (Array)ws, 16892, 14);
				}
				_MF_PERFORM_496014_70(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				_MF_PERFORM_496014_71(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 72, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4);
				_MF_PERFORM_496014_71(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				if(ww())
				{
					Comp5.Store32bit(19, ws, 17696);
					_MF_PERFORM_496014_49(ref _MF_LCDATA);
					System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
					Comp5.Store32bit(5, ws, 17696);
					_MF_PERFORM_496014_72(ref _MF_LCDATA);
					_MF_PERFORM_496014_7(ref _MF_LCDATA);
					if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
					{
						// Equal 260-byte fields at aoc+356 and aoc+96 lead to deleting the file
						// named at 18264 and oh=0. Otherwise oh=1, the name at 18264 is kept at
						// 18528, aoc+356 replaces aoc+96, _MF_PERFORM_496014_7 runs again, and the
						// rename passes 18264 then 18528.
						if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, _MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260) == 0)
						{
							oh = 0;
							int deleteStatus = FileAPI.CBL_DELETE_FILE(new Reference(ws, 18264, 260, -1744830464));
							target = ws;
							work = deleteStatus;
							target[15467] = (byte)work;
							target[15466] = (byte)(work = work >> 8);
							target[15465] = (byte)(work = work >> 8);
							target[15464] = (byte)(work >> 8);
						}
						else
						{
							oh = 1;
							System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, (Array)ws, 18792, 260);
							System.Buffer.BlockCopy((Array)ws, 18264, (Array)ws, 18528, 260);
							System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
							_MF_PERFORM_496014_7(ref _MF_LCDATA);
							int renameStatus = FileAPI.CBL_RENAME_FILE(new Reference(ws, 18264, 260, -1744830464), new Reference(ws, 18528, 260, -1744830464));
							target = ws;
							work = renameStatus;
							target[15467] = (byte)work;
							target[15466] = (byte)(work = work >> 8);
							target[15465] = (byte)(work = work >> 8);
							target[15464] = (byte)(work >> 8);
						}
						// A status equal to the literal at 1089 is reset to the literal at offset
						// 0, so the stages below still run.
						if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089,4) == 0)
						{
							Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0,4);
						}
					}
				}
				else
				{
					// In the non-ww() branch, this delete or rename happens only when the counter
					// at 17628 exceeds the divisor at aoc+1152.
					if((ulong)LoadBigEndian(ws, 17628, 8) > (ulong)Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,4))
					{
						Comp5.Store32bit(5, ws, 17696);
						_MF_PERFORM_496014_49(ref _MF_LCDATA);
						_MF_PERFORM_496014_7(ref _MF_LCDATA);
						if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
						{
							if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, _MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260) == 0)
							{
								oh = 0;
								int deleteStatus = FileAPI.CBL_DELETE_FILE(new Reference(ws, 18264, 260, -1744830464));
								target = ws;
								work = deleteStatus;
								target[15467] = (byte)work;
								target[15466] = (byte)(work = work >> 8);
								target[15465] = (byte)(work = work >> 8);
								target[15464] = (byte)(work >> 8);
								if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089,4) == 0)
								{
									Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0,4);
								}
							}
							else
							{
								oh = 1;
								System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, (Array)ws, 18792, 260);
								System.Buffer.BlockCopy((Array)ws, 18264, (Array)ws, 18528, 260);
								System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
								_MF_PERFORM_496014_7(ref _MF_LCDATA);
								int renameStatus = FileAPI.CBL_RENAME_FILE(new Reference(ws, 18264, 260, -1744830464), new Reference(ws, 18528, 260, -1744830464));
								target = ws;
								work = renameStatus;
								target[15467] = (byte)work;
								target[15466] = (byte)(work = work >> 8);
								target[15465] = (byte)(work = work >> 8);
								target[15464] = (byte)(work >> 8);
							}
							if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089,4) == 0)
							{
								Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0,4);
							}
						}
					}
				}
				// A non-matching status here stores 1 in ws 16160 before _MF_PERFORM_496014_73;
				// the later failure paths store 2 and 3.
				if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) != 0)
				{
					Comp5.Store32bit(1, ws, 16160);
					_MF_PERFORM_496014_73(ref _MF_LCDATA);
				}
			}
			// The current aoc+96 is held in 19320 while the renames below change it, and it is put
			// back before the step after them.
			System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, (Array)ws, 19320, 260);
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0 && !ww())
			{
				_MF_PERFORM_496014_7(ref _MF_LCDATA);
				System.Buffer.BlockCopy((Array)ws, 18264, (Array)ws, 18528, 260);
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
				_MF_PERFORM_496014_7(ref _MF_LCDATA);
				int backupStatus = FileAPI.CBL_RENAME_FILE(new Reference(ws, 18264, 260, -1744830464), new Reference(ws, 18528, 260, -1744830464));
				target = ws;
				work = backupStatus;
				target[15467] = (byte)work;
				target[15466] = (byte)(work = work >> 8);
				target[15465] = (byte)(work = work >> 8);
				target[15464] = (byte)(work >> 8);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
				_MF_PERFORM_496014_7(ref _MF_LCDATA);
				System.Buffer.BlockCopy((Array)ws, 18264, (Array)ws, 18528, 260);
				// The field saved in 19056 goes back into aoc+96, so the second
				// _MF_PERFORM_496014_7 call builds the name at 18264 from it. The rename passes
				// that name first and the name saved at 18528 second.
				System.Buffer.BlockCopy((Array)ws, 19056, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
				_MF_PERFORM_496014_7(ref _MF_LCDATA);
				int restoreStatus = FileAPI.CBL_RENAME_FILE(new Reference(ws, 18264, 260, -1744830464), new Reference(ws, 18528, 260, -1744830464));
				target = ws;
				work = restoreStatus;
				target[15467] = (byte)work;
				target[15466] = (byte)(work = work >> 8);
				target[15465] = (byte)(work = work >> 8);
				target[15464] = (byte)(work >> 8);
			}
			else
			{
				Comp5.Store32bit(2, ws, 16160);
				_MF_PERFORM_496014_73(ref _MF_LCDATA);
			}
			System.Buffer.BlockCopy((Array)ws, 19320, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, (Array)ws, 19056, 260);
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
				_MF_PERFORM_496014_74(ref _MF_LCDATA);
			}
			else
			{
				Comp5.Store32bit(3, ws, 16160);
				_MF_PERFORM_496014_73(ref _MF_LCDATA);
			}
			if(Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0,4) == 0)
			{
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 36, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, 12);
				System.Buffer.BlockCopy((Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 64, (Array)_MF_LCDATA.aoc, _MF_LCDATA.aod + 60, 4);
				// A second callback pointer at 17912 is checked like the one at 17936. When it
				// does not compare true against 0 and ww() is false, 2 is stored in 17696 before
				// _MF_PERFORM_496014_72.
				if(QuabeVex.COBOL.Program.ProcedurePointer.Compare64((long)Comp5.Load64bitU(ws, 17912,8), 0L, this) != expected && !ww())
				{
					Comp5.Store32bit(2, ws, 17696);
					_MF_PERFORM_496014_72(ref _MF_LCDATA);
				}
			}
			if(ww())
			{
				Comp5.Store32bit(6, ws, 17696);
				Alphanumeric.InitBlock(ws, 19056, (byte)0, 260);
				_MF_PERFORM_496014_72(ref _MF_LCDATA);
				_MF_PERFORM_496014_57(ref _MF_LCDATA);
			}
			else
			{
				// Repeats the modulo into 17696 without the zero-to-divisor step. The test that
				// follows reads ws 17652, not this result.
				Comp5.Store64bitS(LoadBigEndian(ws, 17628, 8), ws, 17700, 4);
				uint dividend = Comp5.Load32bitU(ws, 17700, 4);
				uint divisor = Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152, 4);
				if(divisor != 0)
				{
					Comp5.Store32bit((int)(dividend / divisor), ws, 17700);
				}
				Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17700,4) * Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,4)),ws, 17700);
				Comp5.Store64bitS(LoadBigEndian(ws, 17628, 8), ws, 17696, 4);
				Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17696,4) - Comp5.Load32bitU(ws, 17700,4)),ws, 17696);
				if(Comp5.Load32bitU(ws, 17652,4) == 0)
				{
					Comp5.Store32bit(7, ws, 17696);
					Alphanumeric.InitBlock(ws, 19056, (byte)0, 260);
					_MF_PERFORM_496014_72(ref _MF_LCDATA);
				}
			}
			// ox was set to 1 before the stages. It is reset here before the closing callback,
			// whose result replaces the status word at 15464 whenever that callback is made.
			ox = 0;
			if(QuabeVex.COBOL.Program.ProcedurePointer.Compare64((long)Comp5.Load64bitU(ws, 17936,8), 0L, this) != expected)
			{
				Alphanumeric.CopyBlock(ws, 27288, _MF_LITBLOCK, 723,2);
				int endCallType = 0;
				ulong endCallback = Comp5.Load64bitU(ws, 17936,8);
				callArgs = new object[1];
				callArgs[0] = new Reference(ws, 27288,2, 168017921);
				int endCallResult = Control.Call((uint)endCallType, (long)endCallback, callArgs, this);
				target = ws;
				work = endCallResult;
				target[15467] = (byte)work;
				target[15466] = (byte)(work = work >> 8);
				target[15465] = (byte)(work = work >> 8);
				target[15464] = (byte)(work >> 8);
			}
		}
		#endregion ProgramControl
	}
}
