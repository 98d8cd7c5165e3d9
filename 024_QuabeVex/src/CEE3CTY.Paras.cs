using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEE3CTY's set-up, set (1) and push (3) paragraphs and its literal pool. MF-LE-EXTERNAL +136
/// counts the countries on the stack and +138 holds them, 2 bytes each, the current one last;
/// a code is checked against MFCTYDEF's table (WS 16 the code, WS 18 the column '7', WS 20 the
/// answer, x'FF' for a code that is not there).
/// </summary>
public partial class CEE3CTY
{
	static CEE3CTY()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
			0x00, 0x00, 0x00, 0x02, // 4 CODESET length of the country code
			0x00, 0x02,             // 8 severity 2
			0x0D, 0x7B,             // 10 message 3451 (CEE3BR): the only country on the stack cannot be popped
			0xC3, 0xC5, 0xC5,       // 12 facility ID 'CEE' (EBCDIC)
			0x00, 0x03,             // 15 severity 3
			0x0D, 0x7C,             // 17 message 3452 (CEE3BS): the country code is not in the country table
			0x0D, 0x7D,             // 19 message 3453 (CEE3BT): the function code is not 1 to 4
			0x40,                   // 21
			0x00                    // 22 the all-zero feedback code
		};
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program (CGPIINFO answers 3) and then turns its country
	/// code into EBCDIC (169_2 turns it back), clears the feedback code and checks the function code.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		parentCharset = 0;
		auxiliaryCode = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)auxiliaryCode, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		auxiliaryCode = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (auxiliaryCode == 3)
		{
			parentCharset = 1;
			codesetFlag = 1;
			Alphanumeric.CopyBlock(ws, 104, _MF_LITBLOCK, 4, 4);
			returnCode = ((CODESET)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref codesetFlag, new Reference(ws, 104, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_CountryCode, _MF_LCDATA._MF_LNKO_CountryCode, 2, -1207959552));
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		int function = ReadInt32BigEndian(_MF_LCDATA._MF_LINK_Func, _MF_LCDATA._MF_LNKO_Func);
		if (function < 1 || function > 4)
		{
			SetFeedback(ref _MF_LCDATA, 15, 19, 89);
		}
	}

	/// <summary>Set: the caller's country becomes the current one.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (IsKnownCountry(ref _MF_LCDATA))
		{
			int count = ReadInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136);
			if (count < 1)
			{
				count = 1;
				WriteInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136, count);
			}
			Buffer.BlockCopy(_MF_WSBLOCK, 16, _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 138 + (count - 1) * 2, 2);
		}
	}

	/// <summary>Push: the caller's country goes on top of the stack (99 at most); pop (4) gives the one before back.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (IsKnownCountry(ref _MF_LCDATA))
		{
			int count = ReadInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136) + 1;
			if (count > 99 || count < 1)
			{
				throw new COBOLSubscriptOverflowException();
			}
			WriteInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136, count);
			Buffer.BlockCopy(_MF_WSBLOCK, 16, _MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 138 + (count - 1) * 2, 2);
		}
	}

	/// <summary>Keeps the caller's country, in upper case, at WS 16 and looks it up in MFCTYDEF's table.</summary>
	private bool IsKnownCountry(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		byte[] upper = Intrinsic.ToUpperE(_MF_LCDATA._MF_LINK_CountryCode, _MF_LCDATA._MF_LNKO_CountryCode, 2);
		Alphanumeric.MoveAlphaToAlphaE(upper, 0, ws, 16, upper.Length, 2);
		((MFCTYDEF)(_MF_CIPTR_5 ?? (_MF_CIPTR_5 = Control.Load(typeof(MFCTYDEF).TypeHandle, this))))._MFCTYDEF(new Reference(ws, 16, 2, -1207959552), new Reference(ws, 18, 1, -1207959552), new Reference(ws, 20, 80, -1207959552));
		if (ws[20] == 0xFF)
		{
			SetFeedback(ref _MF_LCDATA, 15, 17, 89);
			return false;
		}
		return true;
	}

	private void SetFeedback(ref _MF_LCTYPE_1 _MF_LCDATA, int severity, int message, byte caseSeverity)
	{
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, severity, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, message, 2);
		Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = caseSeverity;
	}
}
