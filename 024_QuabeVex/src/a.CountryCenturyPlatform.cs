/*
 * Fills fields of a record addressed by the byte array awa at base offset awb, using the shared
 * working-storage block _MF_WSBLOCK for scratch fields, names and trace text. _MF_PERFORM_169_4
 * reads operating-system information, maps the platform code to a byte at the record start and to
 * flags at offsets 664 and 665, and when ef or ei holds calls CGPIINFO.go. _MF_PERFORM_169_3
 * derives two 2-digit fields and then runs a fixed chain of other paragraphs, among them
 * _MF_PERFORM_169_5, which can clear the flag at 665, and _MF_PERFORM_169_6, which fills the
 * 2-byte field at offset 138 from a called program, a 14-entry table or an environment variable.
 * Each trace line is assembled in _MF_LCBLOCK and handed to _MF_PERFORM_169_1 only when a bit of
 * the word at working-storage offset 204 is set and the word at 200 is not positive.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using System;
using System.Runtime.CompilerServices;

public partial class a : IObjectControl
{
	/// <summary>
	/// Picks the source of the 2-byte field at record offset 138 (awb + 133 + 5). When
	/// MVSIDE_000022A9 holds, the value comes from a called program or from a literal if that call
	/// fails. When ef or ei holds, it comes from the table. Otherwise it comes from an environment
	/// variable, which the table can then override.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			// These three values become the first, second and fourth call arguments. The third is
			// a reference to the 260-byte area at working-storage 2248, which is where the result
			// is read back from after a successful call.
			uidProject_00014D8B = 262144u;
			uidRelation_00014DF4 = 8386u;
			nWidth_00014D26 = 3u;
			// The 18-byte literal is moved into the 30-byte name field at working-storage 2512,
			// and its string form names the program that is called.
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, ws, 2512, 18, 30);
			string programName = Helper.MoveAlphaEToString(ws, 2512, 30, this);
			object[] args = new object[4]
			{
				uidProject_00014D8B,
				uidRelation_00014DF4,
				new Reference(ws, 2248, 260, -1207959552),
				nWidth_00014D26
			};
			ISIGNAL_00014CC0 = (int)Control.Call(0u, programName, args, this);
			// A return code of zero means success. In that case _MF_PERFORM_169_21 runs first, and
			// then the first 2 bytes of the returned area become the field. Any other code writes
			// the 2-byte literal at 2157 instead.
			if (ISIGNAL_00014CC0 == 0)
			{
				_MF_PERFORM_169_21(ref _MF_LCDATA);
				Buffer.BlockCopy(ws, 2248, _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, 2);
			}
			else
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 2157, _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, 2);
			}
		}
		else
		{
			int index;
			if (ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
			{
				// _MF_PERFORM_169_22 runs before dz is read, so the subscript reflects whatever
				// that paragraph sets.
				_MF_PERFORM_169_22(ref _MF_LCDATA);
				byte[] table = ws;
				int tableOffset = 1712;
				// dz is 1-based. Table entries are 21 bytes apart starting at working-storage
				// 1712, and only the first 2 bytes of the chosen entry are copied. For example, dz
				// = 3 gives index 2 and source offset 1712 + 42 = 1754. Values of dz of 0 or of 15
				// and above throw before any copy.
				index = dz - 1;
				if (index >= 14 || index < 0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				Buffer.BlockCopy(table, tableOffset + index * 21, _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, 2);
			}
			else
			{
				byte[] line;
				// Traces use bit value 2 of the flag word at 204. The trace line is a 5-byte
				// literal followed by the 7-byte variable name from working-storage 1619.
				if ((2u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
				{
					_MF_LCDATA.awp = 0u;
					_MF_LCDATA.awo = 3u;
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					index = 0;
					line = buffer;
					Buffer.BlockCopy(_MF_LITBLOCK, 4067, line, index, 5);
					Buffer.BlockCopy(ws, 1619, line, index + 5, 7);
					_MF_PERFORM_169_1(ref _MF_LCDATA);
				}
				// The variable name is the 7-byte field at working-storage 1619.
				EnvVar.SetName(Helper.MoveAlphaEToString(ws, 1619, 7, this), this);
				byte[] target = _MF_LCDATA.awa;
				int targetOffset = _MF_LCDATA.awb + 133 + 5;
				int targetLength = 2;
				string value = EnvVar.GetEnvVar(this);
				// On a lookup exception nothing is moved, so the field keeps the bytes it held
				// before this paragraph ran.
				if (EnvVar.IsOnException(this))
				{
				}
				else
				{
					Helper.MoveStringToAlphaE(target, targetOffset, targetLength, value, this);
				}
				// Above the all-literal comparison, the environment value is replaced from the
				// table only when it equals the second literal. At or below it, the table value
				// always replaces it.
				if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, _MF_LITBLOCK, 49, 2, 1) < 0)
				{
					if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, _MF_LITBLOCK, 4181, 2) == 0)
					{
						_MF_PERFORM_169_22(ref _MF_LCDATA);
						byte[] table = ws;
						int tableOffset = 1712;
						index = dz - 1;
						if (index >= 14 || index < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						Buffer.BlockCopy(table, tableOffset + index * 21, _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, 2);
					}
				}
				else
				{
					_MF_PERFORM_169_22(ref _MF_LCDATA);
					byte[] table = ws;
					int tableOffset = 1712;
					index = dz - 1;
					if (index >= 14 || index < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					Buffer.BlockCopy(table, tableOffset + index * 21, _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, 2);
				}
				// The closing trace appends a 3-byte literal at position 12 and the field's final
				// 2 bytes at position 15. The value shown is therefore the one left after any
				// table override.
				if ((2u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
				{
					_MF_LCDATA.awp = 0u;
					_MF_LCDATA.awo = 3u;
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					index = 0;
					line = buffer;
					Buffer.BlockCopy(_MF_LITBLOCK, 4067, line, index, 5);
					Buffer.BlockCopy(ws, 1619, line, index + 5, 7);
					Buffer.BlockCopy(_MF_LITBLOCK, 4183, line, index + 12, 3);
					Buffer.BlockCopy(_MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5, line, index + 15, 2);
					_MF_PERFORM_169_1(ref _MF_LCDATA);
				}
			}
		}
	}

	/// <summary>
	/// Resolves a procedure pointer for the name taken from the 7-byte literal and stores it at
	/// working-storage 2240. It then calls, with no arguments, the program named by the 15-byte
	/// literal. If that call succeeds, it calls the one named by the 23-byte literal. If the first
	/// call fails, or the second fails after the 13-byte-named program has been called, the flag
	/// byte at record offset 665 (133 + 5 + 527) is cleared. This is the same flag that
	/// _MF_PERFORM_169_4 sets.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4186, ws, 2512, 7, 30);
		Comp5.Store32bit(ProcedurePointer.GetProcedurePointer32Handle(Helper.MoveAlphaEToString(ws, 2512, 30, this), this), ws, 2240);
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4193, ws, 2512, 15, 30);
		object[] args = new object[0];
		ISIGNAL_00014CC0 = (int)Control.Call(0u, Helper.MoveAlphaEToString(ws, 2512, 30, this), args, this);
		if (ISIGNAL_00014CC0 == 0)
		{
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4208, ws, 2512, 23, 30);
			args = new object[0];
			ISIGNAL_00014CC0 = (int)Control.Call(0u, Helper.MoveAlphaEToString(ws, 2512, 30, this), args, this);
			if (ISIGNAL_00014CC0 != 0)
			{
				// The return code of this third call is stored but not tested, so the flag at 665
				// is cleared whatever it returns.
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3641, ws, 2512, 13, 30);
				args = new object[0];
				ISIGNAL_00014CC0 = (int)Control.Call(0u, Helper.MoveAlphaEToString(ws, 2512, 30, this), args, this);
				_MF_LCDATA.awa[_MF_LCDATA.awb + 133 + 5 + 527] = 0;
			}
		}
		else
		{
			_MF_LCDATA.awa[_MF_LCDATA.awb + 133 + 5 + 527] = 0;
		}
	}

	[SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		// A 2-byte literal is placed at record offset 642 (138 + 504), and that value is
		// subtracted from the 4-digit display number at awb + 2. The difference is kept as 4
		// display digits at working-storage 2048.
		Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5 + 504, _MF_LITBLOCK, 4231, 2);
		Display.Store32bitUE(Display.Load32bitU(_MF_LCDATA.awa, _MF_LCDATA.awb + 2, 4) - Display.Load32bitU(_MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5 + 504, 2), ws, 2048, 4);
		// The low two digits go to offset 644 and the high two to 646. For example, 2024 at awb +
		// 2 with 10 at 642 leaves 2014 in working storage, 14 at 644 and 20 at 646.
		BigDecimal.StoreDisplayUE(BigDecimal.NumValE(ws, 2048 + 2, 2, _MF_LITBLOCK, 238), _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5 + 506, 2, 0);
		BigDecimal.StoreDisplayUE(BigDecimal.NumValE(ws, 2048, 2, _MF_LITBLOCK, 238), _MF_LCDATA.awa, _MF_LCDATA.awb + 133 + 5 + 508, 2, 0);
		// _MF_PERFORM_169_5 runs under the same condition that _MF_PERFORM_169_6 tests. It
		// therefore runs before 6 reaches its call path, and before paragraphs 6 through 17 run in
		// this fixed order.
		if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			_MF_PERFORM_169_5(ref _MF_LCDATA);
		}
		_MF_PERFORM_169_6(ref _MF_LCDATA);
		_MF_PERFORM_169_7(ref _MF_LCDATA);
		_MF_PERFORM_169_8(ref _MF_LCDATA);
		_MF_PERFORM_169_9(ref _MF_LCDATA);
		_MF_PERFORM_169_10(ref _MF_LCDATA);
		_MF_PERFORM_169_11(ref _MF_LCDATA);
		_MF_PERFORM_169_12(ref _MF_LCDATA);
		_MF_PERFORM_169_13(ref _MF_LCDATA);
		_MF_PERFORM_169_14(ref _MF_LCDATA);
		_MF_PERFORM_169_15(ref _MF_LCDATA);
		_MF_PERFORM_169_16(ref _MF_LCDATA);
		_MF_PERFORM_169_17(ref _MF_LCDATA);
		// _MF_PERFORM_169_19 follows 18 or 20 only when awe is not null. If MVSIDE_000022A9 and ef
		// or ei both hold, 19 can run twice.
		if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			_MF_PERFORM_169_18(ref _MF_LCDATA);
			if (_MF_LCDATA.awe != null)
			{
				_MF_PERFORM_169_19(ref _MF_LCDATA);
			}
		}
		if (ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			_MF_PERFORM_169_20(ref _MF_LCDATA);
			if (_MF_LCDATA.awe != null)
			{
				_MF_PERFORM_169_19(ref _MF_LCDATA);
			}
		}
	}

	/// <summary>
	/// Sets the record's platform byte and flags from CBL_GET_OS_INFO, optionally probes and calls
	/// a resolvable entry point, and, when ef or ei holds, asks CGPIINFO.go for a value that
	/// decides dy.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		bool isEqual = true;
		byte[] ws = _MF_WSBLOCK;
		// The defaults are written before detection. Flags 664 and 665 start at 0 and the first
		// record byte starts at 64, and those defaults remain if the info call returns a non-zero
		// code in cq.
		_MF_LCDATA.awa[_MF_LCDATA.awb + 664] = 0;
		_MF_LCDATA.awa[_MF_LCDATA.awb + 665] = 0;
		_MF_LCDATA.awa[_MF_LCDATA.awb] = 64;
		// The 28-byte information area lands at working-storage 2016. The platform code is read
		// from bytes 2034 and 2035, which are offsets 18 and 19 of that area, as a big-endian
		// 16-bit number. For example, 0x00 followed by 0x05 gives 5.
		cq = (ushort)OsInfoAPI.CBL_GET_OS_INFO(new Reference(ws, 2016, 28, -1207959552));
		int offset;
		byte[] line;
		if ((1u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
		{
			_MF_LCDATA.awp = 0u;
			_MF_LCDATA.awo = 2u;
			// The code is reduced modulo 10000 so that it fits the 4-character edited field at 875
			// that the trace line shows.
			Edited.Store32bitNumericEditedE(((ws[2034] << 8) + ws[2035]) % 10000, ws, 875, 4, _MF_LITBLOCK, 236, 2, _MF_LITBLOCK, 238);
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
			byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
			offset = 0;
			line = buffer;
			Buffer.BlockCopy(_MF_LITBLOCK, 4233, line, offset, 12);
			Buffer.BlockCopy(ws, 875, line, offset + 12, 4);
			_MF_PERFORM_169_1(ref _MF_LCDATA);
		}
		// A default 16-byte label fills the 20-byte label field at 3344, and each recognised code
		// replaces it.
		Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4245, ws, 3344, 16, 20);
		int position;
		int length;
		int cursor;
		byte[] source;
		int size;
		if (0 == cq)
		{
			// Codes 1 and 2 set distinct bytes, and codes 3 and 4 share one byte and also set flag
			// 664. Code 5 chooses between two bytes depending on fa(). Any other code prints a
			// console line, may trace, and ends the run with ea as the return value.
			switch ((ws[2034] << 8) + ws[2035])
			{
			case 1:
				_MF_LCDATA.awa[_MF_LCDATA.awb] = 226;
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4261, ws, 3344, 11, 20);
				break;
			case 2:
				_MF_LCDATA.awa[_MF_LCDATA.awb] = 213;
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4272, ws, 3344, 11, 20);
				break;
			case 3:
			case 4:
				_MF_LCDATA.awa[_MF_LCDATA.awb] = 212;
				_MF_LCDATA.awa[_MF_LCDATA.awb + 664] = 1;
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4283, ws, 3344, 12, 20);
				break;
			case 5:
				if (fa())
				{
					_MF_LCDATA.awa[_MF_LCDATA.awb] = 229;
					Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4295, ws, 3344, 15, 20);
					break;
				}
				_MF_LCDATA.awa[_MF_LCDATA.awb] = 228;
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4310, ws, 3344, 16, 20);
				break;
			default:
				ConsoleIO.WriteLine("LE: Unknown Platform");
				if ((1u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
				{
					_MF_LCDATA.awp = 0u;
					_MF_LCDATA.awo = 2u;
					Edited.Store32bitNumericEditedE(((ws[2034] << 8) + ws[2035]) % 10000, ws, 875, 4, _MF_LITBLOCK, 236, 2, _MF_LITBLOCK, 238);
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					offset = 0;
					line = buffer;
					Buffer.BlockCopy(_MF_LITBLOCK, 4326, line, offset, 31);
					_MF_PERFORM_169_1(ref _MF_LCDATA);
				}
				Control.StopRun(ea, this);
				return;
			}
			if ((1u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
			{
				_MF_LCDATA.awp = 0u;
				_MF_LCDATA.awo = 2u;
				Edited.Store32bitNumericEditedE(((ws[2034] << 8) + ws[2035]) % 10000, ws, 875, 4, _MF_LITBLOCK, 236, 2, _MF_LITBLOCK, 238);
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
				offset = 0;
				line = buffer;
				position = 0;
				length = 11;
				Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4357, length);
				position = length + position;
				byte[] data = ws;
				cursor = 3344;
				source = data;
				size = 0;
				// This scan measures the label as the bytes before the first byte equal to 64,
				// capped at 20. It is the same byte that InitBlock pads with, so a label whose
				// fifth byte is 64 traces as 4 bytes.
				do
				{
					if (64 == source[cursor + size])
					{
						break;
					}

					size = 1 + size;
				}
				while (20 > size);
				length = size;
				Alphanumeric.CopyBlock(line, offset + position, ws, 3344, length);
				position = length + position;
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
		}
		if (MVSEXPRESS_00002219(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			// The slot at 2240 is zeroed before the lookup so that a failed resolve leaves a null
			// pointer. The name is the same literal that _MF_PERFORM_169_5 resolves.
			Comp5.Store32bit(0, ws, 2240);
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4186, ws, 2512, 7, 30);
			Comp5.Store32bit(ProcedurePointer.GetProcedurePointer32Handle(Helper.MoveAlphaEToString(ws, 2512, 30, this), this), ws, 2240);
			if ((8u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
			{
				_MF_LCDATA.awp = 0u;
				_MF_LCDATA.awo = 4u;
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				Display.Store32bitLSE(ea % 1000000000, ws, 883, 9);
				// The pointer compares unequal to 0 when it resolved. That chooses between the
				// 11-byte and the 15-byte literal in the trace, and both forms end with ea as
				// signed display copied as 10 bytes from 883.
				if (ProcedurePointer.Compare32((int)Comp5.Load32bitU(ws, 2240, 4), 0, this) != isEqual)
				{
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					offset = 0;
					line = buffer;
					position = 0;
					byte[] data = ws;
					length = 2512;
					source = data;
					cursor = 0;
					do
					{
						if (64 == source[length + cursor])
						{
							break;
						}

						cursor = 1 + cursor;
					}
					while (30 > cursor);
					size = cursor;
					Alphanumeric.CopyBlock(line, offset + position, ws, 2512, size);
					position = size + position;
					size = 11;
					Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4368, size);
					position = size + position;
					size = 10;
					Alphanumeric.CopyBlock(line, offset + position, ws, 883, size);
					position = size + position;
				}
				else
				{
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					offset = 0;
					line = buffer;
					position = 0;
					byte[] data = ws;
					length = 2512;
					source = data;
					cursor = 0;
					do
					{
						if (64 == source[length + cursor])
						{
							break;
						}

						cursor = 1 + cursor;
					}
					while (30 > cursor);
					size = cursor;
					Alphanumeric.CopyBlock(line, offset + position, ws, 2512, size);
					position = size + position;
					size = 15;
					Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4379, size);
					position = size + position;
					size = 10;
					Alphanumeric.CopyBlock(line, offset + position, ws, 883, size);
					position = size + position;
				}
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			// Only a resolved pointer leads to calling the 15-byte-named program, which is the
			// first one _MF_PERFORM_169_5 calls. When the pointer is unresolved, cw is forced to
			// 1, so flag 665 stays 0.
			if (ProcedurePointer.Compare32((int)Comp5.Load32bitU(ws, 2240, 4), 0, this) != isEqual)
			{
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 4193, ws, 2512, 15, 30);
				if ((8u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
				{
					_MF_LCDATA.awp = 0u;
					_MF_LCDATA.awo = 5u;
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					offset = 0;
					line = buffer;
					position = 0;
					byte[] data = ws;
					length = 2512;
					source = data;
					cursor = 0;
					do
					{
						if (64 == source[length + cursor])
						{
							break;
						}

						cursor = 1 + cursor;
					}
					while (30 > cursor);
					size = cursor;
					Alphanumeric.CopyBlock(line, offset + position, ws, 2512, size);
					position = size + position;
					size = 2;
					Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4394, size);
					position = size + position;
					_MF_PERFORM_169_1(ref _MF_LCDATA);
				}
				object[] args = new object[0];
				cw = (uint)Control.Call(0u, Helper.MoveAlphaEToString(ws, 2512, 30, this), args, this);
				if ((8u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
				{
					_MF_LCDATA.awp = 0u;
					_MF_LCDATA.awo = 5u;
					Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
					// The call result in cw is traced as a 9-character edited number, reduced
					// modulo 1000000000.
					Edited.Store32bitNumericEditedE((int)cw % 1000000000, ws, 866, 9, _MF_LITBLOCK, 285, 2, _MF_LITBLOCK, 238);
					byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
					offset = 0;
					line = buffer;
					position = 0;
					byte[] data = ws;
					length = 2512;
					source = data;
					cursor = 0;
					do
					{
						if (64 == source[length + cursor])
						{
							break;
						}

						cursor = 1 + cursor;
					}
					while (30 > cursor);
					size = cursor;
					Alphanumeric.CopyBlock(line, offset + position, ws, 2512, size);
					position = size + position;
					size = 14;
					Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4396, size);
					position = size + position;
					size = 9;
					Alphanumeric.CopyBlock(line, offset + position, ws, 866, size);
					position = size + position;
					_MF_PERFORM_169_1(ref _MF_LCDATA);
				}
			}
			else
			{
				cw = 1u;
			}
			// Only a zero return sets flag 665 to 1.
			if (cw == 0)
			{
				_MF_LCDATA.awa[_MF_LCDATA.awb + 665] = 1;
			}
		}
		if (ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			// If awc is present and its 2 bytes equal either of two literals, dy is set to 0 and
			// CGPIINFO.go is not called.
			if (_MF_LCDATA.awc != null && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.awc, _MF_LCDATA.awd, _MF_LITBLOCK, 4410, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.awc, _MF_LCDATA.awd, _MF_LITBLOCK, 4412, 2) == 0))
			{
				dy = 0;
				return;
			}
			dy = 0;
			// cm starts at 3 and is passed by reference in a 2-byte buffer. Its value after the
			// call decides dy.
			cm = 3;
			if ((8u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
			{
				_MF_LCDATA.awp = 0u;
				_MF_LCDATA.awo = 5u;
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				Edited.Store32bitNumericEditedE(cm % 100, ws, 864, 2, _MF_LITBLOCK, 4414, 2, _MF_LITBLOCK, 238);
				byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
				offset = 0;
				line = buffer;
				position = 0;
				length = 8;
				Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4416, length);
				position = length + position;
				length = 8;
				Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4424, length);
				position = length + position;
				length = 2;
				Alphanumeric.CopyBlock(line, offset + position, ws, 864, length);
				position = length + position;
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			a self = this;
			// The CGPIINFO instance is cached in _MF_CIPTR_27 and loaded only on first use.
			IObjectControl control = _MF_CIPTR_27;
			if (control == null)
			{
				_MF_CIPTR_27 = (control = Control.Load(typeof(CGPIINFO).TypeHandle, this));
			}
			// line is reused here as a fresh 2-byte argument buffer, separate from the trace
			// block.
			line = new byte[2];
			Comp5.Store16bit((short)cm, line, 0);
			// The result of go is stored in ea, the same value that the default case above passes
			// to StopRun.
			self.ea = ((CGPIINFO)(object)control).go(new Reference(line, 0, 2, 184664065));
			// go can change cm through the reference, and the new value is read back from the same
			// 2 bytes.
			cm = (ushort)Comp5.Load32bitU(line, 0, 2);
			if ((8u & Comp5.Load32bitU(ws, 204, 4)) != 0 && 0 >= Comp5.Load32bitU(ws, 200, 4))
			{
				_MF_LCDATA.awp = 0u;
				_MF_LCDATA.awo = 5u;
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, 64, 1000);
				Edited.Store32bitNumericEditedE(cm % 100, ws, 864, 2, _MF_LITBLOCK, 4414, 2, _MF_LITBLOCK, 238);
				Display.Store32bitLSE(ea % 1000000000, ws, 883, 9);
				byte[] buffer = _MF_LCDATA._MF_LCBLOCK;
				offset = 0;
				line = buffer;
				position = 0;
				length = 8;
				Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4416, length);
				position = length + position;
				length = 8;
				Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4432, length);
				position = length + position;
				length = 2;
				Alphanumeric.CopyBlock(line, offset + position, ws, 864, length);
				position = length + position;
				length = 4;
				Alphanumeric.CopyBlock(line, offset + position, _MF_LITBLOCK, 4440, length);
				position = length + position;
				length = 10;
				Alphanumeric.CopyBlock(line, offset + position, ws, 883, length);
				position = length + position;
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			// dy becomes 1 only when cm is still 3 after the call. Any other value leaves the
			// earlier 0.
			if (cm == 3)
			{
				dy = 1;
			}
		}
	}
}
