using System;

namespace QuabeVex.COBOL.Runtime.Common
{
	//-----------------------------------------------------------------------------
	// Class Math Static Wrapper
	//-----------------------------------------------------------------------------
	// @@com "The .NET .Net Framework Class Library Math class is a wrapper around"
	// @@com "static methods in the Math class in System namespace"
	// @@url http://msdn.microsoft.com/en-us/library/system.math_members(v=vs.110).aspx
	//-----------------------------------------------------------------------------
	public static class MathMF
	{
		/// <summary>
		/// Returns the quotient, and the remainder takes the sign of a: DivRem(-7, 2) gives -3 with
		/// result -1. A zero b throws DivideByZeroException.
		/// </summary>
		public static Int32 DivRem(Int32 a, Int32 b, out Int32 result)
		{
			return Math.DivRem(a, b, out result);
		}

		public static Int64 DivRem(Int64 a, Int64 b, out Int64 result)
		{
			return Math.DivRem(a, b, out result);
		}
	}
}
