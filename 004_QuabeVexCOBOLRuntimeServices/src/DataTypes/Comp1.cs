namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using QuabeVex.COBOL.Program;
	
	/// <summary>
	/// This class represents the OS/2 4-byte computational format<br/>
	/// Instances of the types derived from this class may be passed to and received back
	/// from COBOL programs as Reference parameters and the underlying COBOL memory becomes
	/// directly addressable as if something had been placed in the DataSection for
	/// C# programs to use. This means that any data manipulation syntax permitted
	/// to C# programming will pass through directly to these Reference variables
	/// without the need of constructing special marshalling logic. This makes it
	/// possible for the managed programming language to perform operations on USAGE DISPLAY
	/// as if it were USAGE COMP-1.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DebuggerNonUserCode]
	public class Comp1: COBOLType {
		/// <summary>
		/// Constructor with no data values, implies field of size 4 bytes created
		/// </summary>
		public Comp1() : this(null, 0, null) {
		}
		
		/// <summary>
		/// Constructor with value data type string, implies field of size 4 bytes created
		/// </summary>
		public Comp1(String value) : this(null, 0, value) {
		}

		/// <summary>
		/// Constructor with a byte array buffer and offset
		/// </summary>
		public Comp1(byte[] bytes, int offset) : this(bytes, offset, null) {
		}

		/// <summary>
		/// Constructor with a byte array buffer, offset and field content
		/// </summary>
		public Comp1(byte[] bytes, int offset, string value) : 
			base(COBOLFieldProperty.S_COMPUTATIONAL, 4, COBOLFieldProperty.S_COMP1, 
			0, COBOLFieldProperty.S_UNSIGNED, 0, 0, null) {
			// With no value, a null buffer stays null and no storage is allocated.
			this.Bytes = bytes;
			this.Offset = offset;
			if (value != null) {
				// Four bytes hold a single-precision float.
				this.FieldSize = 4;
				if (bytes == null) {
					// Private storage is made only when a value is given and no buffer is
					// supplied.
					this.Bytes = new Byte[this.FieldSize];
					this.Offset = 0;
				}
				// The decimal text is narrowed to single precision, so digits beyond float
				// precision are lost.
				BigDecimal.StoreSingle(BigDecimal.GetSingle(BigDecimal.Parse(value)), this.Bytes, this.Offset);
			}
		}
	}
}
