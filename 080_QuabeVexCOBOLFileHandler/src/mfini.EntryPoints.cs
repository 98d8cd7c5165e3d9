/*
 * Serves the callable entry dc, which moves the caller's request into a 35-byte field at offset
 * 3216 of a 3264-byte working-storage array. The request's first two bytes give how many bytes to
 * move. dc then dispatches on the two-byte code at 3218 and copies the field back, unless the
 * chosen paragraph reports that it has finished. The caller's References and the blocks resolved
 * from stored pointers travel as byte-array/offset pairs in one _MF_LCTYPE_1 value passed by ref.
 * _MF_INITDAT_0000015A fills working storage once, and again after each _MF_CANCEL.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {
public partial class mfini : QuabeVex.COBOL.Program.IObjectControl {
	/// <summary>
	/// Each byte array pairs with the int after it as an offset. asm, aso, asq and ass bind dc's
	/// four arguments in order. asu, asw and asy are bound from pointers stored at 3220, 3228, and
	/// 3256 or 1920.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		public byte[] asm;
		public int asn;
		public byte[] aso;
		public int asp;
		public byte[] asq;
		public int asr;
		public byte[] ass;
		public int ast;
		public byte[] asu;
		public int asv;
		public byte[] asw;
		public int asx;
		public byte[] asy;
		public int asz;
	}
	[SpecialName]
	private bool _MF_PERFORM_346_19(ref mfini._MF_LCTYPE_1 _MF_LCDATA) {
		byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		cz = 1;
		da = 1;
		// When the value at 2120 is nonzero, it and then the value at 2122 are each staged at 2078
		// for _MF_PERFORM_346_69.
		if (QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 2120, 2) != 0) {
			System.Buffer.BlockCopy(workingStorage, 2120, workingStorage, 2078, 2);
			_MF_PERFORM_346_69(ref _MF_LCDATA);
			System.Buffer.BlockCopy(workingStorage, 2122, workingStorage, 2078, 2);
			_MF_PERFORM_346_69(ref _MF_LCDATA);
		}
		;
		// With no pointer at 3220, _MF_PERFORM_346_20 runs and may end the call; otherwise the
		// block that pointer addresses is bound as asu.
		if (QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3220, 8) == 0) {
			if (_MF_PERFORM_346_20(ref _MF_LCDATA))
				return (true);
		} else {
			Reference pointerReference;
			pointerReference = Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3220, 8), 0, (IObjectControl)this);
			_MF_LCDATA.asu = pointerReference.Bytes;
			_MF_LCDATA.asv = pointerReference.Index;
		}
		;
		// A pointer kept at 3256 from an earlier call is moved to 1920 for _MF_PERFORM_346_26 and
		// then cleared, so it is handed over only once.
		if (QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3256, 8) != 0) {
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3256, 8), workingStorage, 1920);
			_MF_PERFORM_346_26(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Comp5.Store64bit(0, workingStorage, 3256);
		}
		;
		// A positive count at 3244 is widened to 4 bytes at 1972. After _MF_PERFORM_346_52 runs,
		// the pointer at 1920 is bound as asy and saved at 3256 for later calls.
		if ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 3244, 2) > 0) {
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 3244, 2), workingStorage, 1972);
			if (_MF_PERFORM_346_52(ref _MF_LCDATA))
				return (true);
			Reference bufferReference;
			bufferReference = Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 1920, 8), 0, (IObjectControl)this);
			_MF_LCDATA.asy = bufferReference.Bytes;
			_MF_LCDATA.asz = bufferReference.Index;
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 1920, 8), workingStorage, 3256);
			byte[] source;
			int sourceOffset;
			byte[] target;
			int targetOffset;
			int length;
			source = _MF_LCDATA.asq;
			sourceOffset = _MF_LCDATA.asr;
			target = _MF_LCDATA.asy;
			targetOffset = _MF_LCDATA.asz;
			// For a count of 5, data bytes asr to asr+4 are copied to asz to asz+4.
			length = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 1972, 4);
			System.Buffer.BlockCopy(source, sourceOffset, target, targetOffset, length);
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, workingStorage, 2090);
			// Byte 3248 is lowered around the two paragraphs below and raised again after them.
			// The byte cast wraps, so 0 becomes 255 and then returns to 0.
			workingStorage[3248] = (byte)(workingStorage[3248] - 1);
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, workingStorage, 2150);
			_MF_PERFORM_346_65(ref _MF_LCDATA);
			_MF_PERFORM_346_66(ref _MF_LCDATA);
			// If the paragraphs leave 2090 at 1, a count of 5 makes it 6.
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)(QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 2090, 2) + QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 3244, 2)), workingStorage, 2090);
			workingStorage[3248] = (byte)(workingStorage[3248] + 1);
		} else {
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 2150, _MF_LITBLOCK, 2, 2);
		}
		;
		// A nonzero flag first marks bytes 3209, 2156 and 2157. It then writes the 36 bytes at
		// 2128 to asu+6144, the same slot that code 13 in dc reads from.
		if (QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 2150, 2) != 0) {
			workingStorage[3209] = 1;
			workingStorage[2156] = workingStorage[3209];
			workingStorage[2157] = (byte)QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 2150, 2);
			System.Buffer.BlockCopy(workingStorage, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
		} else {
			// The status and the pointer at 3220 both lie inside the 35 bytes that dc copies back,
			// so the caller sees both of them.
			QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, workingStorage, 3246);
			QuabeVex.COBOL.Program.Comp5.Store64bit(0, workingStorage, 3220);
		}
		;
		return (false);
	}
	[QuabeVex.COBOL.Info.Callable()]
	public void dc(QuabeVex.COBOL.Program.Reference request, QuabeVex.COBOL.Program.Reference argument2, QuabeVex.COBOL.Program.Reference data, QuabeVex.COBOL.Program.Reference argument4) {
	byte[] workingStorage;
	mfini._MF_LCTYPE_1 localData = default(mfini._MF_LCTYPE_1);
	RunUnitThread runUnit = default(RunUnitThread);
		try {
			// The finally block pairs this call with ProgramExit, which runs even when a handler
			// throws.
			runUnit = Control.ProgramEnter((IObjectControl)this);
			_MF_INITDAT_0000015A(ref localData);
			Reference reference;
			reference = request;
			localData.asm = reference.Bytes;
			localData.asn = reference.Index;
			reference = argument2;
			localData.aso = reference.Bytes;
			localData.asp = reference.Index;
			reference = data;
			localData.asq = reference.Bytes;
			localData.asr = reference.Index;
			reference = argument4;
			localData.ass = reference.Bytes;
			localData.ast = reference.Index;
			localData.asu = null;
			localData.asv = 0;
			localData.asw = null;
			localData.asx = 0;
			localData.asy = null;
			localData.asz = 0;
			workingStorage = _MF_WSBLOCK;
			// This block runs while cx is 0 and sets cx before anything else. As a result,
			// CBL_GET_OS_INFO fills the 28 bytes at offset 0 once per initialization.
			if (0 == cx) {
				cx = 1;
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 0, 0, 28);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 0, _MF_LITBLOCK, 147, 2);
				db = QuabeVex.COBOL.Runtime.OsInfoAPI.CBL_GET_OS_INFO(new Reference(workingStorage, 0, 28, -1744830464));
			}
			;
			byte[] sourceBytes;
			int sourceOffset;
			int length;
			sourceBytes = localData.asm;
			sourceOffset = localData.asn;
			// A length of 12, for example, moves 12 bytes into the field that spans offsets 3216
			// to 3250.
			length = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(localData.asm, localData.asn, 2);
			QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(sourceBytes, sourceOffset, workingStorage, 3216, length, 35);
			bool finished = false;
			// When there is no pointer at 3220, codes 3 and above other than 34 get status 1 and
			// nothing is dispatched. Codes below 3, and code 34, still run.
			if (QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3220, 8) == 0 && (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 3218, 2) >= 3 && QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 3218, 2) != 34) {
				QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, workingStorage, 3246);
			} else {
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 3246, _MF_LITBLOCK, 2, 2);
				// When da is 1, the pointer at 3256 is bound as asy before dispatch and cz is set
				// to 1; otherwise cz is cleared.
				if (da == 1) {
					Reference bufferReference;
					bufferReference = Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3256, 8), 0, (IObjectControl)this);
					localData.asy = bufferReference.Bytes;
					localData.asz = bufferReference.Index;
					cz = 1;
				} else {
					cz = 0;
				}
				;
				// Codes without a case run nothing. Only the cases that assign finished can stop
				// the copy-back.
				switch (QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 3218, 2)) {
				case 1:
					finished = _MF_PERFORM_346_0(ref localData);
					break;
				case 2:
					finished = _MF_PERFORM_346_1(ref localData);
					break;
				case 3:
					_MF_PERFORM_346_2(ref localData);
					break;
				case 10:
					_MF_PERFORM_346_3(ref localData);
					break;
				case 11:
					_MF_PERFORM_346_4(ref localData);
					break;
				case 12:
					finished = _MF_PERFORM_346_5(ref localData);
					break;
				case 13:
					// Code 13 needs a pointer at 3228, or it gets status 2. With that pointer, the
					// 36 bytes at offset 6144 of the 3220 block are loaded into 2128. Byte 3210 is
					// then set to 1, which makes EOF_00004296 false.
					if (QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3228, 8) == 0) {
						QuabeVex.COBOL.Program.Comp5.Store16bit((short)2, workingStorage, 3246);
					} else {
						Reference pointerReference;
						pointerReference = Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3228, 8), 0, (IObjectControl)this);
						localData.asw = pointerReference.Bytes;
						localData.asx = pointerReference.Index;
						pointerReference = Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3220, 8), 0, (IObjectControl)this);
						localData.asu = pointerReference.Bytes;
						localData.asv = pointerReference.Index;
						System.Buffer.BlockCopy(localData.asu, localData.asv + 6144, workingStorage, 2128, 36);
						workingStorage[3210] = 1;
						_MF_PERFORM_346_6(ref localData);
					}
					break;
				case 14:
					finished = _MF_PERFORM_346_7(ref localData);
					break;
				case 15:
					_MF_PERFORM_346_8(ref localData);
					break;
				case 16:
					_MF_PERFORM_346_9(ref localData);
					break;
				case 20:
					_MF_PERFORM_346_10(ref localData);
					break;
				case 21:
					_MF_PERFORM_346_11(ref localData);
					break;
				case 22:
					_MF_PERFORM_346_12(ref localData);
					break;
				case 23:
					_MF_PERFORM_346_13(ref localData);
					break;
				case 24:
					finished = _MF_PERFORM_346_14(ref localData);
					break;
				case 25:
					_MF_PERFORM_346_15(ref localData);
					break;
				case 30:
					_MF_PERFORM_346_16(ref localData);
					break;
				case 31:
					_MF_PERFORM_346_17(ref localData);
					break;
				case 32:
					_MF_PERFORM_346_18(ref localData);
					break;
				case 34:
					finished = _MF_PERFORM_346_19(ref localData);
					break;
				}
			}
			// The copy-back reads the caller's length field again. Status and pointers inside the
			// 35-byte field reach the caller, but the pointer at 3256 lies past that field and
			// stays in working storage.
			if (!finished) {
				byte[] targetBytes;
				int storageOffset;
				byte[] requestBytes;
				int requestOffset;
				int requestLength;
				targetBytes = workingStorage;
				storageOffset = 3216;
				requestBytes = localData.asm;
				requestOffset = localData.asn;
				requestLength = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(localData.asm, localData.asn, 2);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(targetBytes, storageOffset, requestBytes, requestOffset, 35, requestLength);
			}
		} finally {
			Control.ProgramExit(runUnit);
		}
	}
	/// <summary>
	/// dd through dk and EOF_00004296 each read one byte and change nothing. Bytes 2158 to 2161,
	/// 3209, 3210, 3212 and 3213 are compared with 2, and byte 2190 with 1.
	/// </summary>
	[SpecialName]
	private bool dd() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[2158] == 2);
	}
	[SpecialName]
	private bool de() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[2159] == 2);
	}
	[SpecialName]
	private bool df() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[2160] == 2);
	}
	[SpecialName]
	private bool dg() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[2161] == 2);
	}
	[SpecialName]
	private bool dh() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[2190] == 1);
	}
	[SpecialName]
	private bool di() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[3209] == 2);
	}
	[SpecialName]
	private bool EOF_00004296() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[3210] == 2);
	}
	[SpecialName]
	private bool dj() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[3212] == 2);
	}
	[SpecialName]
	private bool dk() {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		return (workingStorage[3213] == 2);
	}
	[SpecialName]
	private void _MF_INITDAT_0000015A(ref mfini._MF_LCTYPE_1 _MF_LCDATA) {
	byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0) {
			_MF_FIRST_TIME_1 = 1;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 0, 32, 3264);
			cx = 0;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 848, 36, 3);
			{
				byte[] literals;
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 856, literals = _MF_LITBLOCK, 149, 11);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 1896, literals, 160, 3);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 1914, literals, 163, 4);
			}
			;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 1936, 0, 4);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 1944, 0, 4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 3201, _MF_LITBLOCK, 167, 13);
			cy = 0;
			cz = 0;
			da = 0;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 3256, 0, 8);
			db = 0;
		}
		;
	}
	/// <summary>
	/// Clears only the flag. Working storage keeps its bytes until the next dc call refills it.
	/// </summary>
	public void _MF_CANCEL() {
		if (0 != _MF_FIRST_TIME_1) {
			_MF_FIRST_TIME_1 = 0;
		}
		;
	}
	public mfini() {
		_MF_FIRST_TIME_1 = 0;
		// The array is sized to the 3264 bytes that the initializer fills on the first dc call.
		_MF_WSBLOCK = new byte[3264];
	}
}
}
