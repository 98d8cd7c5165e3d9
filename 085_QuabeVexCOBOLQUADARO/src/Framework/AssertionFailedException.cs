/*
 * Defines an exception holding an assertion message in a settable AssertMessage property. Each
 * constructor also passes the message to the base Exception, so Message and AssertMessage start
 * equal but can diverge once the setter is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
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
	public class AssertionFailedException
		: Exception
	{
		#region Working Storage fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string assertMessage;

		#endregion

		public AssertionFailedException()
			: base("")
		{
		  // The parameterless form sets AssertMessage to the same text as the base message, so it
		  // is never left null by construction.
		  AssertMessage = "";
		}

		public AssertionFailedException(string msg)
			: base(msg)
		{
		  AssertMessage = msg;
		}

		public virtual string AssertMessage
		{
			get
			{
				return assertMessage;
			}
			set
			{
				this.assertMessage = value;
			}
		}




		static AssertionFailedException()
		{
			// Hands this type's handle to Program.Control.Init once, before the type is first
			// used.
			Program.Control.Init(typeof(AssertionFailedException).TypeHandle);
		}
	}
}
