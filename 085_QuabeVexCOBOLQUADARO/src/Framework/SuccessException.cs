/*
 * Defines an exception with no extra state. Any text is held only in the base Message, and there
 * is no AssertMessage property.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.RuntimeServices;
using CallableAttribute = QuabeVex.COBOL.Info.CallableAttribute;
using CharsetAttribute = QuabeVex.COBOL.Info.CharsetAttribute;
using QuabeVex.COBOL.Xmlgen;
using System.Data.SqlTypes;
using System.CodeDom.Compiler;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;
using QuabeVex.IMRT;
using IMF=QuabeVex.COBOL;





namespace QuabeVex.COBOL.QUADARO.Framework
{
	[Charset("ASCII")]
	[Settings(49155, 5124, 0)]
	[Serializable()]
	public class SuccessException
		: Exception
	{
		public SuccessException()
			: base("")
		{
		}


		public SuccessException(string msg)
			: base(msg)
		{
		}


		static SuccessException()
		{
			// Hands this type's handle to Program.Control.Init once, before the type is first
			// used.
			Program.Control.Init(typeof(SuccessException).TypeHandle);
		}
	}
}
