/*
 * Defines an exception that carries an assertion message and an optional cause, each in its own
 * settable property beside the base Message. The base constructor receives only the message, so
 * the cause is reachable through CauseOfException and not through InnerException.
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
	public class AssertErrorException
		: Exception
	{
		#region Working Storage fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string assertMessage;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Exception causeOfException;

		#endregion

		public AssertErrorException()
			: base("")
		{
		  // Assigning through the virtual property means a subclass override of AssertMessage runs
		  // during construction.
		  AssertMessage = "";
		}

		public AssertErrorException(string msg)
			: base(msg)
		{
		  AssertMessage = msg;
		}

		public AssertErrorException(string msg, Exception cause)
			: base(msg)
		{
		  AssertMessage = msg;
		  // The cause is stored as given. A null cause is accepted.
		  CauseOfException = cause;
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

		public virtual Exception CauseOfException
		{
			get
			{
				return causeOfException;
			}
			set
			{
				this.causeOfException = value;
			}
		}




		/// <summary>
		/// Passes this type's handle to Program.Control.Init. The runtime runs a static constructor
		/// once, before the first instance is created or any static member is used.
		/// </summary>
		static AssertErrorException()
		{
			Program.Control.Init(typeof(AssertErrorException).TypeHandle);
		}
	}
}
