namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using QuabeVex.COBOL.DataTypes;
	using QuabeVex.COBOL.DataTypes.Util;
	using QuabeVex.COBOL.Program;
	
	/// <summary>
	/// This class serves as the base for representing COBOL types at the managed level.
	/// Instances of the types derived from this class may be passed to and received
	///	back from COBOL programs as Reference parameters and the underlying COBOL
	///	memory becomes directly addressable as if something had been placed in \the
	///	DataSection for C# programs to use. This means that any data manipulation
	///	syntax permitted to C# programming will pass through directly to these
	///	Reference variables without the need of constructing special marshalling
	///	logic. This makes it possible for the managed programming language to perform
	///	operations on USAGE DISPLAY as if it were USAGE COMP-1.
	/// </summary>
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class COBOLType: COBOLField
	{
		/// <summary>
		/// Field without storage; a subclass supplies Bytes and Offset.
		/// </summary>
		internal COBOLType(int type, int length, int usage, int attr, int sign, 
			int digits, int scaling, string pic): base(
			type, length, usage, attr, sign, digits, scaling, pic){
		}

		/// <summary>
		/// Field laid over an existing buffer at the given offset.
		/// </summary>
		internal COBOLType(int type, int length, int usage, int attr, int sign, 
			int digits, int scaling, string pic, 
			byte[] bytes, int offset) : base(
			type, length, usage, attr, sign, digits, scaling, pic, bytes, offset) {
		}

		/// <summary>
		/// Property that provides a generic way for accessing the Reference information
		/// that provides access to the underlying binary storage of a COBOL item.<br/>
		/// This item should show up as having a QuabeVex.COBOL.Program.Reference type,
		/// but accessed in the form of Object for generic use.
		/// </summary>
		public object Reference
		{
			get
			{
				// A new Reference over the same buffer and offset is made on each read, so writes
				// through it change this field.
				return new Reference(this.Bytes, this.Offset);
			}
		}

		/// <summary>
		/// This method provides a way to set local compatibility-related behaviors.
		/// </summary>
		public static void SetBehavior(int options, int ctrl, byte[] currency, byte decpt, byte comma) {
			// Forwarded to COBOLDesc, so the settings are process-wide, not per field.
			COBOLDesc.SetBehavior(options, ctrl, currency, decpt, comma);
		}
		
	}
}
