namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using QuabeVex.COBOL.DataTypes;
	using QuabeVex.COBOL.Program;
	
	/// <summary>
	/// This class represents the decimal type COMPUTATIONAL-5 in the signed form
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
	public class CompS: COBOLType {
		/// <summary>
		/// Constructor with specified total digit count (integral+fract) and
		/// rational scaling of the value (><num> aka fractional digits)
		/// </summary>
		public CompS(int digits, int scaling) : this(digits, scaling, null, 0, null) {
		}
		
		/// <summary>
		/// Constructor with specified total digit count (integral+fract) and
		/// rational scaling of the value (><num> aka fractional digits) and
		/// string value, useful for filling initial content
		/// </summary>
		public CompS(int digits, int scaling, String value) : this(digits, scaling, null, 0, value) {
		}
		
		/// <summary>
		/// Constructor with specified total digit count (integral+fract) and
		/// rational scaling of the value (><num> aka fractional digits) and
		/// byte array buffer (location for the data), with specified offset
		/// into the buffer.
		/// </summary>
		public CompS(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) {
		}
		
		/// <summary>
		/// Constructor with specified total digit count (integral+fract) and
		/// rational scaling of the value (><num> aka fractional digits) and
		/// string value, useful for filling initial content and
		/// byte array buffer (location for the data), with specified offset
		/// into the buffer.
		/// </summary>
		public CompS(int digits, int scaling, byte[] bytes, int offset, string value) : 
			base(COBOLFieldProperty.S_COMPUTATIONAL, DataField.c4sbytes[digits], COBOLFieldProperty.S_COMP4, 
			0, COBOLFieldProperty.S_SIGNED, digits, scaling, null) {
			// With no value, a null buffer stays null and no storage is allocated.
			this.Bytes = bytes;
			this.Offset = offset;
			if (value != null) {
				// The byte width comes from the signed binary table by digit count; a digits value
				// outside it throws.
				this.FieldSize = DataField.c4sbytes[digits];
				if (bytes == null) {
					// Private storage is made only when a value is given and no buffer is
					// supplied.
					this.Bytes = new Byte[this.FieldSize];
					this.Offset = 0;
				}
				// The field size is passed on, so the value is stored as a signed binary integer
				// of exactly that width.
				BigDecimal.StoreCompXS(BigDecimal.Parse(value), this.Bytes, this.Offset, this.FieldSize, digits, scaling);
			}
		}
	}
}
