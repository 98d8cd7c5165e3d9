using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEE3DLY's set-up paragraph.</summary>
public partial class CEE3DLY
{
	/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentIsAscii = 0;
		reservedHalfword = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)reservedHalfword, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		reservedHalfword = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (reservedHalfword == 3)
		{
			parentIsAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}
}
