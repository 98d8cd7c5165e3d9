/*
 * Lists three kinds of statement target (method, property get, property set) and a bit-flag set of
 * COBOL dialects.
 */
using System;

namespace QuabeVex.COBOL.CodeDom
{
	public enum CodeStatementTypes
	{
		Method,
		PropertyGet,
		PropertySet,
	}

	/// <summary>
	/// One bit per dialect, so sets combine: BIT_MF | BIT_ANS85 is 3.
	/// </summary>
	[Flags]
	public enum CHK_DIALECT
	{
		BIT_DOTNET	= 1 << 15,
		BIT_VSC2R3	= 1 << 14,
		BIT_ENTCOBOL	=1 << 13,
		BIT_OS390		= 1 << 12,
		BIT_EUC		= 1 << 11,
		BIT_MVS		= 1 << 10,
		BIT_SNI		= 1 << 9,
		BIT_ANS2000	= 1 << 8,
		BIT_COBOL370	= 1 << 7,
		BIT_DOSVS		= 1 << 6,
		BIT_SAA		= 1 << 5,
		BIT_ANS74	= 1 << 4,
		BIT_OSVS		= 1 << 3,
		BIT_VSC2		= 1 << 2,
		BIT_ANS85	= 1 << 1,
		BIT_MF		= 1 << 0,
		NONE			= 0,
	}
}
