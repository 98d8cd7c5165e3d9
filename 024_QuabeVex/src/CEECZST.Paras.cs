using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEECZST's literal pool, its set-up (169_0), the reallocation (169_1) and its trace writer
/// (169_4).
/// </summary>
public partial class CEECZST
{
	static CEECZST()
	{
		// Offsets that no paragraph reads stay EBCDIC blanks (64); so do the trace texts whose
		// wording the code does not show.
		byte[] lit = new byte[753];
		Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
		// 0 edit descriptor ZZZ9; 2 decimal point and comma; 16 ZZZZZZZZ9; 237 Z9
		lit[0] = 0x62; lit[1] = 0x40;
		lit[2] = 0x4B; lit[3] = 0x6B;
		lit[16] = 0x67; lit[17] = 0x40;
		lit[237] = 0x60; lit[238] = 0x40;
		// 12 the CODESET length of the facility ID; 712 the zero byte of an empty feedback code
		lit[12] = 0; lit[13] = 0; lit[14] = 0; lit[15] = 3;
		lit[712] = 0;
		// The feedback codes: 111 severity 4 with 113 CEE0P2 (802, the heap's control records
		// cannot be read or written), 115 the facility CEE, 341 severity 0, 690 severity 3 with
		// 692 CEE0PA (810, the address was not obtained from a heap)
		lit[111] = 0; lit[112] = 4;
		lit[113] = 0x03; lit[114] = 0x22;
		Helper.MoveStringToAlphaE(lit, 115, 3, "CEE", null);
		lit[341] = 0; lit[342] = 0;
		lit[690] = 0; lit[691] = 3;
		lit[692] = 0x03; lit[693] = 0x2A;
		// 675 and 680 traced for a missing argument; 726 'RC='; 729 the name in trace records;
		// 737 the hex digits
		Helper.MoveStringToAlphaE(lit, 675, 5, "NULL ", null);
		Helper.MoveStringToAlphaE(lit, 680, 10, "OMITTED   ", null);
		Helper.MoveStringToAlphaE(lit, 726, 3, "RC=", null);
		Helper.MoveStringToAlphaE(lit, 729, 8, "CEECZST ", null);
		Helper.MoveStringToAlphaE(lit, 737, 16, "0123456789ABCDEF", null);
		_MF_LITBLOCK = lit;
	}

	/// <summary>
	/// Trace set-up once per load (level and flags from MFLETRCE into working storage 48 and 52);
	/// finds whether the caller is an ASCII program; clears the feedback code.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		if (ws[24] == 213)
		{
			ws[24] = 232;
			((MFLETRCE)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(ws, 48, 8, -1744830464), new Reference(ws, 56, 636, -1744830464));
		}
		parentAscii = 0;
		byte[] query = new byte[2];
		Comp5.Store16bit(2, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		if (Comp5.Load32bitU(query, 0, 2) == 3)
		{
			parentAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}

	/// <summary>
	/// Finds the heap that holds the caller's storage (169_8 over each heap's segments). A smaller
	/// size is cut in place there. A larger one keeps the old contents in the heap file (169_9),
	/// frees the old storage, gets the new size from the same heap and reads the contents back
	/// into it (169_10).
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] external = _MF_LCDATA.externalBytes;
		int at = _MF_LCDATA.externalOffset;
		_MF_PERFORM_169_7(ref _MF_LCDATA);
		found = 0;
		satisfied = 0;
		int heaps = PackedDecimal.Load32bit(external, at + 806, 3);
		for (int slot = 1; slot <= heaps && !IsFound(); slot++)
		{
			// A discarded heap's slot holds a negative id.
			if ((sbyte)external[at + 821 + (slot - 1) * 24] < 0)
				continue;
			Comp5.Store16bit((short)slot, external, at + ExternalHeapIndex);
			_MF_PERFORM_169_8(ref _MF_LCDATA);
			if (!FeedbackIsSuccess(ref _MF_LCDATA))
				return;
		}
		if (!IsFound())
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 690, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 692, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 115, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			return;
		}
		if (IsSatisfied())
			return;
		Reference heapId = new Reference(external, at + 821 + ((int)Comp5.Load32bitU(external, at + ExternalHeapIndex, 2) - 1) * 24, 4);
		Reference address = new Reference(_MF_LCDATA.addressBytes, _MF_LCDATA.addressOffset, 4);
		Reference fc = new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, 12);
		_MF_PERFORM_169_9(ref _MF_LCDATA);
		if (!FeedbackIsSuccess(ref _MF_LCDATA))
			return;
		returnCode = ((CEEFRST)(_MF_CIPTR_5 ?? (_MF_CIPTR_5 = Control.Load(typeof(CEEFRST).TypeHandle, this))))._CEEFRST(address, fc);
		if (!FeedbackIsSuccess(ref _MF_LCDATA))
			return;
		returnCode = ((CEEGTST)(_MF_CIPTR_6 ?? (_MF_CIPTR_6 = Control.Load(typeof(CEEGTST).TypeHandle, this))))._CEEGTST(heapId, new Reference(_MF_LCDATA.sizeBytes, _MF_LCDATA.sizeOffset, 4), address, fc);
		if (!FeedbackIsSuccess(ref _MF_LCDATA))
			return;
		_MF_PERFORM_169_10(ref _MF_LCDATA);
	}

	/// <summary>
	/// Writes the 1000-byte trace text at working storage 944 as one LE trace record: name,
	/// traced flag 1, text, then the event words traceSubId and traceId.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] tracm = new byte[1020];
		Buffer.BlockCopy(_MF_WSBLOCK, 16, tracm, 0, 8);
		Comp5.Store32bit(1, tracm, 8);
		Buffer.BlockCopy(_MF_WSBLOCK, TraceLine, tracm, 12, 1000);
		Comp5.Store32bit((int)traceSubId, tracm, 1012);
		Comp5.Store32bit((int)traceId, tracm, 1016);
		((MFLETRCE)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
	}
}
