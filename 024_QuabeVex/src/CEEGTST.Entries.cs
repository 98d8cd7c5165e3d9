/*
 * Handles requests that name a heap: the _CEEGTST entry binds heap id, size, address and feedback
 * arguments into a per-call struct and checks the heap id against a table in a shared external
 * area. When the id is registered, it works out an addressing mode and a location before passing
 * control to further paragraphs, and three other entry points run dump and report paragraphs with
 * the same setup. Every entry calls ProgramEnter, initialises working storage, binds its
 * arguments, runs one paragraph and returns the instance field wv after ProgramExit. State is
 * shared through the 5032-byte working-storage array and instance fields such as amode_00011D43,
 * vn, wu and wv, so paragraph order matters: validation stores the table index that location
 * selection reads. When flag bits in working storage are set, paragraphs build text lines at
 * offset 1672 and pass them to _MF_PERFORM_169_4.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;

public partial class CEEGTST : IObjectControl {
	/// <summary>
	/// Holds, for one call, each linkage argument as a byte array plus the offset where the item
	/// starts; a null array marks an argument the entry point did not receive, which 169_29 tests
	/// before formatting heapId, size and address.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1  {
		/// <summary>
		/// Rebound on every call to the shared external area; heap entries are 24 bytes apart
		/// starting at offset 821, and offset 813 keeps the 1-based entry index.
		/// </summary>
		public byte[] leExternal;
		public Int32 leExternalOffset;
		public byte[] heapId;
		public Int32 heapIdOffset;
		public byte[] size;
		public Int32 sizeOffset;
		public byte[] address;
		public Int32 addressOffset;
		/// <summary>
		/// Feedback code area of 12 bytes; 169_29 uses working storage offset 240 instead when the
		/// caller passes none.
		/// </summary>
		public byte[] _MF_LINK_FC;
		public Int32 _MF_LNKO_FC;
		public byte[] reserved;
		public Int32 reservedOffset;
		public byte[] dumpComment;
		public Int32 dumpCommentOffset;
		// BASED item over the storage just obtained (169_10 fills it).
		public byte[] ahy;
		public Int32 ahz;
	}

[SpecialName]
	private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_ADDR;
		_MF_ADDR = _MF_WSBLOCK;

		// wv is the value _CEEGTST returns, so the CGPIINFO call below can overwrite this result.
		wv = MfpmAPI.CBL_MF_GET_AMODE(new Reference(_MF_ADDR, 1552, 2, 168017921));
		if (MVSEXPRESS_000035C1(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset)
		|| isModeSOrN(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset)
		|| isModeVOrU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset)) {
			amode_00011D43 = 0;
			// CGPIINFO is loaded once and cached in _MF_CIPTR_17 for later calls.
			IObjectControl amodeProgram = _MF_CIPTR_17;
			if ((object)amodeProgram == null) {
				_MF_CIPTR_17 = Control.Load(typeof(CGPIINFO).TypeHandle, this);
				amodeProgram = _MF_CIPTR_17;
			}
			CGPIINFO cgpiinfo = (CGPIINFO)amodeProgram;
			// A two-byte buffer carries the amode both ways: zero goes in, and the value CGPIINFO
			// leaves there is read back.
			byte[] amodeArgument = new byte[2];
			Comp5.Store16bit((short)amode_00011D43, amodeArgument, 0);
			wv = cgpiinfo.go(new Reference(amodeArgument, 0, 2, 184664065));
			amode_00011D43 = (ushort)Comp5.Load32bitU(amodeArgument, 0, 2);
		} else {
			amode_00011D43 = 2;
		}
		if (amode24_00011DA7()) {
			vn = 1;
		} else {
			// Reuses the 1-based index 169_1 stored at +813, so 169_1 must run first; index 1
			// gives entry offset 833, and index 999 gives 833 + 998*24 = 24785, still inside the
			// 24797-byte area.
			int subscript = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
			if (subscript >= 999 || subscript < 0) {
				throw new COBOLSubscriptOverflowException();
			}
			int heapEntry = _MF_LCDATA.leExternalOffset + 833 + subscript * 24;
			// The first three literals select location 1 on their own; the second three select it
			// only when the byte at +686 equals 241.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, heapEntry, _MF_LITBLOCK, 1818, 2) == 0
			|| Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, heapEntry, _MF_LITBLOCK, 1820, 2) == 0
			|| Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, heapEntry, _MF_LITBLOCK, 1822, 2) == 0
			|| ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, heapEntry, _MF_LITBLOCK, 1824, 2) == 0
			|| Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, heapEntry, _MF_LITBLOCK, 1826, 2) == 0
			|| Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, heapEntry, _MF_LITBLOCK, 1828, 2) == 0)
			&& isFlag686Set(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset))) {
				vn = 1;
			} else {
				vn = 2;
			}
		}
		// Location 1 stores the same two-byte literal that 169_1 compares the feedback code
		// against; any other location stores the literal at 1830.
		if (isLocationOne()) {
			Alphanumeric.CopyBlock(_MF_ADDR, 1560, _MF_LITBLOCK, 1260, 2);
		} else {
			Alphanumeric.CopyBlock(_MF_ADDR, 1560, _MF_LITBLOCK, 1830, 2);
		}
		// Output happens only when bit 0x80 of the word at 332 is set and the unsigned word at 328
		// is zero, since an unsigned value is never below zero.
		if ((Comp5.Load32bitU(_MF_ADDR, 332, 4) & 0x00000080) != 0
		&& Comp5.Load32bitU(_MF_ADDR, 328, 4) <= 0) {
			wm = 0u;
			wl = 7u;
			Alphanumeric.InitBlock(_MF_ADDR, 1672, (byte)64, 1000);

			// The remainders keep each value within its field: amode 2 and location 1 stay 2 and 1
			// in two positions, and the two bytes at 1560, read big-endian, are cut to four
			// digits.
			Edited.Store32bitNumericEditedE(amode_00011D43 % 100, _MF_ADDR, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
			Edited.Store32bitNumericEditedE(vn % 100, _MF_ADDR, 994, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
			Edited.Store32bitNumericEditedE(((_MF_ADDR[1560] << 8) + _MF_ADDR[1561]) % 10000, _MF_ADDR, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);

			// Builds a 25-byte line at 1672: literal at bytes 0-5, amode at 6-7, literal at 8-12,
			// location at 13-14, literal at 15-20 and the four digits at 21-24; the rest stays
			// byte 64.
			int position = 1672;
			Buffer.BlockCopy(_MF_LITBLOCK, 1832, _MF_ADDR, position, 6);
			Buffer.BlockCopy(_MF_ADDR, 992, _MF_ADDR, position + 6, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 1838, _MF_ADDR, position + 8, 5);
			Buffer.BlockCopy(_MF_ADDR, 994, _MF_ADDR, position + 13, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 1843, _MF_ADDR, position + 15, 6);
			Buffer.BlockCopy(_MF_ADDR, 1050, _MF_ADDR, position + 21, 4);
			_MF_PERFORM_169_4(ref _MF_LCDATA);
		}
	
}

/// <summary>
/// Validates the caller's heap id and, only when it is registered, runs the amode, allocation and
/// initialisation paragraphs.
/// </summary>
[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_ADDR;
		_MF_ADDR = _MF_WSBLOCK;

		byte[] heapBytes = _MF_LCDATA.heapId;
		int heapOffset = _MF_LCDATA.heapIdOffset;
		// heapId is read as a big-endian 32-bit value, and only its low 16 bits reach the index at
		// +813, which is then incremented to be 1-based; for example, heapId 3 gives index 4 and
		// entry offset 821 + 3*24 = 893.
		int requestedHeap = (heapBytes[heapOffset] << 24) | (heapBytes[heapOffset + 1] << 16)
			| (heapBytes[heapOffset + 2] << 8) | heapBytes[heapOffset + 3];
		Comp5.Store16bit((short)requestedHeap, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813);
		Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) + 1),
			_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813);

		bool validHeap = false;
		// The index must not exceed the packed count at +806; an id of 65535 or -1 stores 0xFFFF,
		// which wraps to 0 on increment, passes this test when the count is not negative, and then
		// throws at the subscript check.
		if ((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2)
		<= PackedDecimal.Load32bit(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 806, 3)) {
			int subscript = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
			if (subscript >= 999 || subscript < 0) {
				throw new COBOLSubscriptOverflowException();
			}
			byte[] table = _MF_LCDATA.leExternal;
			int entry = _MF_LCDATA.leExternalOffset + 821 + subscript * 24;
			int registeredHeap = (table[entry] << 24) | (table[entry + 1] << 16)
				| (table[entry + 2] << 8) | table[entry + 3];
			// The full 32-bit value is compared, so an id of 65536 that truncates to index 1 fails
			// unless the first entry holds 65536.
			validHeap = requestedHeap == registeredHeap;
		}

		// A rejected heap fills the feedback code with two literal bytes, two more literal bytes,
		// byte 89 at position 4 and three literal bytes at 5-7, and the rest of the request is
		// skipped.
		if (!validHeap) {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1253, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1849, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		} else {
			// 169_7 must follow validation because it reads the same index at +813.
			_MF_PERFORM_169_7(ref _MF_LCDATA);
			_MF_PERFORM_169_8(ref _MF_LCDATA);

			if (0==Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,1260,2)) {
				// 169_9 runs only when the caller's address argument is zero.
				if (Comp5.Load32bitU(_MF_LCDATA.address, _MF_LCDATA.addressOffset, 4)== 0) {
					_MF_PERFORM_169_9(ref _MF_LCDATA);
				}
				// Both tests are repeated because 169_9 runs in between; 169_10 is reached only
				// with the feedback literal intact and a nonzero address.
				if (0==Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,1260,2)
				&& Comp5.Load32bitU(_MF_LCDATA.address,_MF_LCDATA.addressOffset, 4)!= 0) {
					// Working-storage byte 1424 takes the byte at +712 only when the byte at +710
					// equals 241; otherwise it is zero, and it is set before 169_10 runs.
					if (isStorageInitSet(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset)) {
						_MF_ADDR[1424] = _MF_LCDATA.leExternal[_MF_LCDATA.leExternalOffset+712];
					} else {
						_MF_ADDR[1424] = 0;
					}
					_MF_PERFORM_169_10(ref _MF_LCDATA);
				}
			}
		}
	
}

	/// <summary>
	/// Runs the full _CEEGTST request and, when the trace bits are set, writes an argument line and
	/// a return-code line; it returns true on every path.
	/// </summary>
	[SpecialName]
	private Boolean _MF_PERFORM_169_29(ref _MF_LCTYPE_1 _MF_LCDATA) {
		Boolean sameAddress;
		sameAddress = true;
            byte[] _MF_ADDR;
            _MF_ADDR = _MF_WSBLOCK;

            // With no caller feedback area, the 12 bytes at working storage 240 are used instead,
            // so later paragraphs can write a feedback code without a null test.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                _MF_LCDATA._MF_LINK_FC = _MF_ADDR;
                _MF_LCDATA._MF_LNKO_FC = 240;
            }

		_MF_PERFORM_169_0(ref _MF_LCDATA);

		// 169_1 runs only while all 12 feedback bytes equal the one-byte literal at 9 repeated, so
		// a code already set by 169_0 skips validation.
		if (0==Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,9,12,1)) {
			_MF_PERFORM_169_1(ref _MF_LCDATA);
		}
		_MF_PERFORM_169_2(ref _MF_LCDATA);

		// Resets the reference to null when working storage 240 was used, so the output below
		// copies the feedback code to 4040 only for a caller-supplied area.
		if (Reference.CompareAddressToAddress(_MF_ADDR, 240, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC)==sameAddress) {
			_MF_LCDATA._MF_LINK_FC = null;
		}
		if ((Comp5.Load32bitU(_MF_ADDR, 332, 4)& 0x00000080) != 0) {
			// wv is saved in wu because the output paragraphs can change it, and it is restored at
			// the end so the caller still receives the request's result.
			wu = (uint)(wv);
			if ((Comp5.Load32bitU(_MF_ADDR, 332, 4)& 0x00000001) != 0
			&& Comp5.Load32bitU(_MF_ADDR, 328, 4)<= 0) {
				wm = 0u;
				wl = 99u;
				Alphanumeric.InitBlock(_MF_ADDR, 1672, (byte)64, 1000);

				if (_MF_LCDATA.heapId!= null) {
					byte[] heapBytes = _MF_LCDATA.heapId;
					int heapOffset = _MF_LCDATA.heapIdOffset;
					int heapValue = (heapBytes[heapOffset] << 24) | (heapBytes[heapOffset + 1] << 16)
						| (heapBytes[heapOffset + 2] << 8) | heapBytes[heapOffset + 3];
					// The remainder keeps nine digits, for example 1234567890 becomes 234567890;
					// ten bytes at 1058 are later copied, the width of the literal written when
					// heapId is absent.
					Display.Store32bitLSE(heapValue % 1000000000, _MF_ADDR, 1058, 9);
				} else {
					Alphanumeric.CopyBlock(_MF_ADDR, 1058, _MF_LITBLOCK, 1851, 10);
				}
				if (_MF_LCDATA.size!= null) {
					byte[] sizeBytes = _MF_LCDATA.size;
					int sizeOffset = _MF_LCDATA.sizeOffset;
					int sizeValue = (sizeBytes[sizeOffset] << 24) | (sizeBytes[sizeOffset + 1] << 16)
						| (sizeBytes[sizeOffset + 2] << 8) | sizeBytes[sizeOffset + 3];
					Display.Store32bitLSE(sizeValue % 1000000000, _MF_ADDR, 1068, 9);
				} else {
					Alphanumeric.CopyBlock(_MF_ADDR, 1068, _MF_LITBLOCK, 1851, 10);
				}
				if (_MF_LCDATA.address!= null) {
					// Copies the address value into the word at 2772 before 169_3 runs.
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA.address,_MF_LCDATA.addressOffset, 4)), _MF_ADDR, 2772);

					_MF_PERFORM_169_3(ref _MF_LCDATA);
				} else {
					// Without an address argument, a five-byte literal is moved into the 100-byte
					// text field at 2672.
					Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 1861, _MF_ADDR, 2672, 5, 100);

				}
				byte[] target = _MF_ADDR;
				int position;
				int length;
				// Lays out the argument line at 1672 as 10 literal bytes, heapId in 10, 11
				// literal, size in 10 and 11 literal, so the address text starts at position 52.
				position = 0;
				length = 10;
				Alphanumeric.CopyBlock(target, 1672+position, _MF_LITBLOCK, 1900, length);
				position=length +position;
				length = 10;
				Alphanumeric.CopyBlock(target, 1672+position, _MF_ADDR, 1058, length);
				position=length +position;
				length = 11;
				Alphanumeric.CopyBlock(target, 1672+position, _MF_LITBLOCK, 1876, length);
				position=length +position;
				length = 10;
				Alphanumeric.CopyBlock(target, 1672+position, _MF_ADDR, 1068, length);
				position=length +position;
				length = 11;
				Alphanumeric.CopyBlock(target, 1672+position, _MF_LITBLOCK, 1887, length);
				position=length +position;
				length = 0;
				// The address text length is the count of bytes before the first byte 64, capped
				// at 100; eight bytes then 64 gives length 8 and a line ending at 60, a leading 64
				// gives zero, and no 64 copies all 100.
				do {
					if (_MF_ADDR[2672 + length] == 64) {
						break;
					}
					length = length + 1;
				} while (length < 100);
				Alphanumeric.CopyBlock(target, 1672+position, _MF_ADDR, 2672, length);
				position=length +position;
				_MF_PERFORM_169_4(ref _MF_LCDATA);
				if (_MF_LCDATA._MF_LINK_FC != null) {
					Buffer.BlockCopy(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_ADDR, 4040, 12);
					_MF_PERFORM_169_5(ref _MF_LCDATA);
				}
				// The second line reuses the field at 1058 for the saved return code, placed after
				// three literal bytes.
				Display.Store32bitLSE((int)(wu) % 1000000000, _MF_ADDR, 1058, 9);
				Alphanumeric.InitBlock(_MF_ADDR, 1672, (byte)64, 1000);

				Buffer.BlockCopy(_MF_LITBLOCK, 1910, _MF_ADDR, 1672, 3);
				Buffer.BlockCopy(_MF_ADDR, 1058, _MF_ADDR, 1672 + 3, 10);
				_MF_PERFORM_169_4(ref _MF_LCDATA);
			}
			wv = (int)(wu);
		}
		/*GOBACK*/
		return true;
	}
/// <summary>
/// Each call builds a fresh argument struct, so arguments from one call never carry into the next.
/// </summary>
[QuabeVex.COBOL.Info.Callable]
	public int _CEEGTST( Reference heapId,  Reference size,  Reference address,  Reference FC) {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1 ();
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITHANDLE = default(RunUnitThread);
		try {
			// ProgramEnter is paired with ProgramExit in the finally block, so the exit still runs
			// when a subscript check throws.
			_MF_RUNUNITHANDLE = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			// Initialisation comes before argument binding because it also binds leExternal, which
			// validation reads.
			_MF_INITDAT_000000A9( ref _MF_LCDATA);
			Reference _criref;
			_criref = heapId;
			_MF_LCDATA.heapId =  _criref.Bytes;
			_MF_LCDATA.heapIdOffset =  _criref.Index;
			_criref = size;
			_MF_LCDATA.size =  _criref.Bytes;
			_MF_LCDATA.sizeOffset =  _criref.Index;
			_criref = address;
			_MF_LCDATA.address =  _criref.Bytes;
			_MF_LCDATA.addressOffset =  _criref.Index;
			_criref = FC;
			// A Reference whose Bytes is null leaves the feedback area null, which 169_29 then
			// replaces with working storage 240.
			_MF_LCDATA._MF_LINK_FC =  _criref.Bytes;
			_MF_LCDATA._MF_LNKO_FC =  _criref.Index;
			_MF_LCDATA.reserved = null;
			_MF_LCDATA.reservedOffset = 0;
			_MF_LCDATA.dumpComment = null;
			_MF_LCDATA.dumpCommentOffset = 0;
			_MF_PERFORM_169_29(ref _MF_LCDATA);
		}
		finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITHANDLE);
			 }
		// wv is an instance field zeroed only on first initialisation, so it keeps its last value
		// until a paragraph overwrites it.
		return wv ;
	}

	[QuabeVex.COBOL.Info.Callable]
	public int CEEGTST_DUMP_COMMENT( Reference dumpComment) {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1 ();
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITHANDLE = default(RunUnitThread);
		try {
			_MF_RUNUNITHANDLE = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_000000A9( ref _MF_LCDATA);
			_MF_LCDATA.heapId = null;
			_MF_LCDATA.heapIdOffset = 0;
			_MF_LCDATA.size = null;
			_MF_LCDATA.sizeOffset = 0;
			_MF_LCDATA.address = null;
			_MF_LCDATA.addressOffset = 0;
			_MF_LCDATA._MF_LINK_FC = null;
			_MF_LCDATA._MF_LNKO_FC = 0;
			_MF_LCDATA.reserved = null;
			_MF_LCDATA.reservedOffset = 0;
			Reference _criref;
			_criref = dumpComment;
			_MF_LCDATA.dumpComment =  _criref.Bytes;
			_MF_LCDATA.dumpCommentOffset =  _criref.Index;
			_MF_PERFORM_169_28(ref _MF_LCDATA);
		}
		finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITHANDLE);
			 }
		return wv ;
	}

	[QuabeVex.COBOL.Info.Callable]
	public int CEEGTST_DUMP_HEAP() {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1 ();
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITHANDLE = default(RunUnitThread);
		try {
			_MF_RUNUNITHANDLE = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_000000A9( ref _MF_LCDATA);
			_MF_LCDATA.heapId = null;
			_MF_LCDATA.heapIdOffset = 0;
			_MF_LCDATA.size = null;
			_MF_LCDATA.sizeOffset = 0;
			_MF_LCDATA.address = null;
			_MF_LCDATA.addressOffset = 0;
			_MF_LCDATA._MF_LINK_FC = null;
			_MF_LCDATA._MF_LNKO_FC = 0;
			_MF_LCDATA.reserved = null;
			_MF_LCDATA.reservedOffset = 0;
			_MF_LCDATA.dumpComment = null;
			_MF_LCDATA.dumpCommentOffset = 0;
			_MF_PERFORM_169_27(ref _MF_LCDATA);
		}
		finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITHANDLE);
			 }
		return wv ;
	}

	[QuabeVex.COBOL.Info.Callable]
	public int CEEGTST_STORAGE_REPORT() {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1 ();
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNITHANDLE = default(RunUnitThread);
		try {
			_MF_RUNUNITHANDLE = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_000000A9( ref _MF_LCDATA);
			_MF_LCDATA.heapId = null;
			_MF_LCDATA.heapIdOffset = 0;
			_MF_LCDATA.size = null;
			_MF_LCDATA.sizeOffset = 0;
			_MF_LCDATA.address = null;
			_MF_LCDATA.addressOffset = 0;
			_MF_LCDATA._MF_LINK_FC = null;
			_MF_LCDATA._MF_LNKO_FC = 0;
			_MF_LCDATA.reserved = null;
			_MF_LCDATA.reservedOffset = 0;
			_MF_LCDATA.dumpComment = null;
			_MF_LCDATA.dumpCommentOffset = 0;
			_MF_PERFORM_169_26(ref _MF_LCDATA);
		}
		finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNITHANDLE);
			 }
		return wv ;
	}

[SpecialName]
	private Boolean isModeSOrN(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		Boolean matches;
		matches = _MF_ADDR[_MF_ADDO+0] == 226;
		if (!matches) {
			matches = _MF_ADDR[_MF_ADDO+0] == 213;
		}
		return matches;
	}

[SpecialName]
	private Boolean isModeVOrU(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		Boolean matches;
		matches = _MF_ADDR[_MF_ADDO+0] == 229;
		if (!matches) {
			matches = _MF_ADDR[_MF_ADDO+0] == 228;
		}
		return matches;
	}

[SpecialName]
	private Boolean isSecondByteY(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		return ( _MF_ADDR[_MF_ADDO+1] == 232);
	}

[SpecialName]
	private Boolean MVSEXPRESS_000035C1(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		return ( _MF_ADDR[_MF_ADDO+664] == 1);
	}

[SpecialName]
	private Boolean MVSIDE_00003651(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		return ( _MF_ADDR[_MF_ADDO+665] == 1);
	}

[SpecialName]
	private Boolean isFlag686Set(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		return ( _MF_ADDR[_MF_ADDO+686] == 241);
	}

[SpecialName]
	private Boolean isStorageInitSet(byte[] _MF_ADDR,Int32 _MF_ADDO) {
		return ( _MF_ADDR[_MF_ADDO+710] == 241);
	}

[SpecialName]
	private Boolean amode24_00011DA7() {
		return ( amode_00011D43 == 1);
	}

[SpecialName]
	private Boolean amode31_00011DEE() {
		return ( amode_00011D43 == 2);
	}

[SpecialName]
	private Boolean isLocationOne() {
		return ( 1 == vn);
	}

[SpecialName]
	private Boolean isLocationTwo() {
		return ( 2 == vn);
	}

[SpecialName]
	private Boolean isWhOne() {
		return ( 1 == wh);
	}

[SpecialName]
	private Boolean parentisascii_000137A9() {
		return ( 1 == wk);
	}

[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_ADDR;
		_MF_ADDR = _MF_WSBLOCK;

		if ( _MF_FIRST_TIME_1==0 ) {
			_MF_FIRST_TIME_1=1;

			// The 216-byte block at 4600 is the one _MF_CANCEL passes to EXTFH; its words at +168
			// and +160 receive pointers to offset 4056 and to the start of working storage.
			Alphanumeric.CopyBlock(_MF_ADDR, 4600, _MF_LITBLOCK, 1913, 216);
			Alphanumeric.CopyBlock(_MF_ADDR, 4056, _MF_LITBLOCK, 1003, 8);
			Comp5.Store32bit(Reference.GetPointer32(_MF_ADDR, 4056, 0, this), _MF_ADDR, 4600 + 168);
			Comp5.Store32bit(Reference.GetPointer32(_MF_ADDR, 0, 0, this), _MF_ADDR, 4600 + 160);
			// The second 216-byte block ends exactly at 5032, the size the constructor allocates.
			Alphanumeric.CopyBlock(_MF_ADDR, 4816, _MF_LITBLOCK, 2129, 216);
			Comp5.Store32bit(Reference.GetPointer32(_MF_ADDR, 112, 0, this), _MF_ADDR, 4816 + 160);
			Alphanumeric.CopyBlock(_MF_ADDR, 296, _MF_LITBLOCK, 2345, 8);
			_MF_ADDR[ 304 ]= 213;
			// Clearing the word at 332 leaves both trace bits off until something sets them.
			Alphanumeric.InitBlock(_MF_ADDR, 332, (byte)0, 4);
			Alphanumeric.CopyBlock(_MF_ADDR, 976, _MF_LITBLOCK, 2353, 16);
			vm = 0u;
			Alphanumeric.InitBlock(_MF_ADDR, 1120, (byte)0, 2);

			// 1128 gets the literal 169_7 uses for location 2, and 1144 gets the first two bytes
			// of the rejected-heap feedback code.
			Alphanumeric.CopyBlock(_MF_ADDR, 1128, _MF_LITBLOCK, 1830, 2);
			Alphanumeric.CopyBlock(_MF_ADDR, 1136, _MF_LITBLOCK, 2369, 2);
			Alphanumeric.CopyBlock(_MF_ADDR, 1144, _MF_LITBLOCK, 1253, 2);
			Alphanumeric.InitBlock(_MF_ADDR, 1152, (byte)0, 260);

			sub_00011C7C = 0u;
			amode_00011D43 = 0;
			vn = 0;
			vo = 0u;
			// flags_0001200D is the only scalar in this block that starts nonzero.
			flags_0001200D = 4u;
			vp = 0u;
			rem_00012223 = 0;
			vq = 0u;
			vr = 0u;
			vs = 0u;
			vt = 0u;
			vu = 0u;
			vv = 0u;
			vw = 0u;
			vx = 0u;
			vy = 0u;
			vz = 0u;
			wa = 0u;
			wb = 0u;
			wc = 0u;
			wd = 0;
			we = 0;
			wf = 0u;
			wg = 0u;
			wh = 0;
			wi = 0;
			wj = 0;
			wk = 0;
			Alphanumeric.CopyBlock(_MF_ADDR, 1656, _MF_LITBLOCK, 2371, 4);
			Alphanumeric.CopyBlock(_MF_ADDR, 1664, _MF_LITBLOCK, 2375, 4);
			wl = 0u;
			wm = 0u;
			wn = 0u;
			wo = 0u;
			wp = 0u;
			wq = 0;
			wr = 0;
			Alphanumeric.CopyBlock(_MF_ADDR, 2985, _MF_LITBLOCK, 2353, 16);
			ws = 0;
			wt = 0;
			wu = 0u;
			wv = 0;
		}
		Reference _criref;
		// The 24797-byte size covers the largest offsets read: 24785 + 2 for the location literal
		// and 821 + 998*24 + 4 = 24777 for the registered id.
		_criref = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.leExternal =  _criref.Bytes;
		_MF_LCDATA.leExternalOffset =  _criref.Index;
	}
	/// <summary>
	/// Does nothing before initialisation; afterwards it clears the first-time flag so the next
	/// entry rebuilds working storage.
	/// </summary>
	public void _MF_CANCEL() {
		if ( _MF_FIRST_TIME_1!=0 ) {
			// EXTFH is called only when byte 4600+7 is below 128, and the handler program is
			// loaded once into _MF_CIPTR_21.
			if ( 128 >_MF_WSBLOCK[ 4600 + 7]) {
				QuabeVex.COBOL.Program.IObjectControl fileHandlerProgram;
				fileHandlerProgram = _MF_CIPTR_21;
				if ( (object)fileHandlerProgram==null ) {
					_MF_CIPTR_21 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this);
					fileHandlerProgram = _MF_CIPTR_21;
				}
				GARDELIO fileHandler=(GARDELIO)fileHandlerProgram;
				// The two-byte operation code at 4600+68 is set just before the call and passed
				// together with the whole 216-byte block.
				_MF_WSBLOCK[ 4600 + 68 ]= 250;
				_MF_WSBLOCK[ 4600 + 69 ]= 128;
				fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 4600 + 68, 2), new Reference(_MF_WSBLOCK,4600,216));
			}

			_MF_FIRST_TIME_1=0;
		}
	}

	/// <summary>
	/// Allocates the 5032-byte working storage and marks it uninitialised, so _MF_INITDAT_000000A9
	/// fills it on the first call.
	/// </summary>
	public CEEGTST () {
		_MF_WSBLOCK = new byte[5032]/* Size for CEEGTST WS */;
		_MF_FIRST_TIME_1 = 0;
	}

}
