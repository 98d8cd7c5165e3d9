namespace QuabeVex.COBOL.RuntimeServices
{
	using System;
	using System.Diagnostics;
	using System.ComponentModel;
	
	/// <summary>
	/// This attribute is used to mark a module as being callable - that is, containing one
	/// or more entry points intended for calling - may be marked on both classes and methods. 
	/// Despite what the generic name suggests, this attribute is intended exclusively for use with 
	/// the COBOL compiler and Runtime system.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerNonUserCode]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Assembly)]
	public sealed class CallableAttribute: QuabeVex.COBOL.Info.CallableAttribute {
		
		/// <summary>
		/// Default constructor - prevent code generation of empty constructor
		/// </summary>
		public CallableAttribute() {
		}
	}
	
}
