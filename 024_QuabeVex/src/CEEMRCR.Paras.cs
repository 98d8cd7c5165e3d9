using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEEMRCR's set-up paragraph.</summary>
public partial class CEEMRCR
{
	/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		RESUME_REF = 0;
		RESUME_CB = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)RESUME_CB, query, 0);
		RESUME_MSG = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		RESUME_CB = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (RESUME_CB == 3)
		{
			RESUME_REF = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}
}
