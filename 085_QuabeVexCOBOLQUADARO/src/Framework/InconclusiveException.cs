/*
 * Defines an exception with a settable AssertMessage property next to the base Message. Only the
 * string constructor fills AssertMessage.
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
	public class InconclusiveException
		: Exception
	{
		#region Working Storage fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string assertMessage;

		#endregion

		/// <summary>
		/// Unlike the other constructor, this one leaves AssertMessage null while the base Message
		/// is empty.
		/// </summary>
		public InconclusiveException()
			: base("")
		{
		}

		public InconclusiveException(string msg)
			: base(msg)
		{
		  // Message and AssertMessage start equal here. Setting AssertMessage later does not
		  // change Message.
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




		/// <summary>
		/// Passes this type's handle to Program.Control.Init once, before first use of the type.
		/// </summary>
		static InconclusiveException()
		{
			Program.Control.Init(typeof(InconclusiveException).TypeHandle);
		}
	}
}
