using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;

namespace COB
{
	/// <summary>
	/// CEEFMDA's set-up and main paragraphs and its literal pool: the date picture of a country (the current
	/// country, MF-LE-EXTERNAL +138 at the stack count +136, when the code is blank) from MFCTYDEF's table.
	/// </summary>
	public partial class CEEFMDA
	{
		static CEEFMDA()
		{
			_MF_LITBLOCK = new byte[] {
				0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
				0x00, 0x00, 0x00, 0x02, // 4 CODESET length of the country code
				0x00, 0x00, 0x00, 0x50, // 8 CODESET length of the 80-byte picture string
				0x00, 0x01, // 12 severity 1
				0x0D, 0x7C, // 14 message 3452 (CEE3BS): the country code is not in the country table; the default picture is given
				0xC3, 0xC5, 0xC5, // 16 facility ID 'CEE' (EBCDIC)
				0x40, 0x40, // 19 the blanks of an omitted country code
				0xE8, 0xE8, 0xE8, 0xE8, 0x60, 0xD4, 0xD4, 0x60, 0xC4, 0xC4, // 21 'YYYY-MM-DD', the default picture
				0x00 // 31 the all-zero feedback code
			};
		}

		/// <summary>
		/// Finds whether the caller is an ASCII program (CGPIINFO answers 3) and then turns its country
		/// code into EBCDIC (169_2 turns it back), and clears the feedback code.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			parentIsAsciiFlag = 0;
			workWord = 2;
			byte[] query = new byte[2];
			Comp5.Store16bit((short)workWord, query, 0);
			returnCode = ((CGPIINFO)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
			workWord = (ushort)Comp5.Load32bitU(query, 0, 2);
			if (workWord == 3)
			{
				parentIsAsciiFlag = 1;
				codesetFlag = 1;
				Alphanumeric.CopyBlock(ws, 104, _MF_LITBLOCK, 4, 4);
				returnCode = ((CODESET)(_MF_CIPTR_5 ?? (_MF_CIPTR_5 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref codesetFlag, new Reference(ws, 104, 4, 168345603), new Reference(_MF_LCDATA.LINK_COUNTRY, _MF_LCDATA.LNKO_COUNTRY, 2, -1207959552));
			}
			Alphanumeric.InitBlock(_MF_LCDATA.LINK_FC, _MF_LCDATA.LNKO_FC, (byte)0, 12);
		}

		/// <summary>
		/// Looks the country up in MFCTYDEF (WS 16 the code, WS 18 the column, WS 20 the 80-byte answer,
		/// x'FF' for a code that is not in the table) and hands the date picture back.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.LINK_COUNTRY, _MF_LCDATA.LNKO_COUNTRY, _MF_LITBLOCK, 19, 2) == 0)
			{
				int current = CompX.Load32bitS(_MF_LCDATA.LINK_LE_EXTERNAL, _MF_LCDATA.LNKO_LE_EXTERNAL + 136, 2);
				Buffer.BlockCopy(_MF_LCDATA.LINK_LE_EXTERNAL, _MF_LCDATA.LNKO_LE_EXTERNAL + 138 + (current > 1 ? current - 1 : 0) * 2, ws, 16, 2);
			}
			else
			{
				byte[] upper = Intrinsic.ToUpperE(_MF_LCDATA.LINK_COUNTRY, _MF_LCDATA.LNKO_COUNTRY, 2);
				Alphanumeric.MoveAlphaToAlphaE(upper, 0, ws, 16, upper.Length, 2);
			}
			((MFCTYDEF)(_MF_CIPTR_6 ?? (_MF_CIPTR_6 = Control.Load(typeof(MFCTYDEF).TypeHandle, this))))._MFCTYDEF(new Reference(ws, 16, 2, -1207959552), new Reference(ws, 18, 1, -1207959552), new Reference(ws, 20, 80, -1207959552));
			if (ws[20] == 0xFF)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA.LINK_FC, _MF_LCDATA.LNKO_FC, _MF_LITBLOCK, 12, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA.LINK_FC, _MF_LCDATA.LNKO_FC + 2, _MF_LITBLOCK, 14, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 16, _MF_LCDATA.LINK_FC, _MF_LCDATA.LNKO_FC + 5, 3);
				_MF_LCDATA.LINK_FC[_MF_LCDATA.LNKO_FC + 4] = 73;
				Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 21, _MF_LCDATA.LINK_PICSTR, _MF_LCDATA.LNKO_PICSTR, 10, 80);
			}
			else
			{
				Buffer.BlockCopy(ws, 20, _MF_LCDATA.LINK_PICSTR, _MF_LCDATA.LNKO_PICSTR, 80);
			}
		}
	}
}
