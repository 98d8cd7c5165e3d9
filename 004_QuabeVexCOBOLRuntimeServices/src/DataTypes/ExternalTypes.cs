/*
 * Maps external data types onto a byte buffer: each class either wraps a caller's buffer and
 * offset, or encodes a given value there. Every convenience constructor chains to the
 * three-argument form. That form passes a fixed type code to ExternalType and records Bytes and
 * Offset. Only when a value is supplied does it set FieldSize, allocate a buffer of exactly
 * FieldSize bytes if none was given, and write the encoding starting at Offset. Numeric types are
 * parsed through BigDecimal, text types write UTF-8 after one or two 4-byte length words, and the
 * opaque type writes an 8-byte length.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
	/// <summary>
	/// Unsigned 32-bit integer external type.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BUINT : ExternalType
	{
		/// <summary>
		/// Leaves Bytes null and does not set FieldSize, because only the value path sizes and
		/// fills a buffer.
		/// </summary>
		public BUINT() : this(null, 0, null)
		{
		}

		/// <summary>
		/// Passes a null buffer and offset 0, so the value path allocates a fresh 4-byte array and
		/// encodes the value at its start.
		/// </summary>
		public BUINT(string value) : this(null, 0, value)
		{
		}

		/// <summary>
		/// Wraps an existing buffer at the given offset and leaves the bytes already there
		/// untouched.
		/// </summary>
		public BUINT(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BUINT(byte[] bytes, int offset, string value) : base(275)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				// Set before allocation, so a new buffer is exactly the 4-byte width that the
				// store below writes.
				FieldSize = 4;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				// Parses the text to a BigDecimal and stores it as a 4-byte unsigned binary field
				// at Offset, with the DataField.uNinesize entry for width 4; the width matches
				// FieldSize.
				BigDecimal.StoreCompXU(BigDecimal.Parse(value), Bytes, Offset, 4, DataField.uNinesize[4], 0);
			}
		}
	}

	/// <summary>
	/// Unsigned 64-bit integer external type.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BULONG : ExternalType
	{
		public BULONG() : this(null, 0, null)
		{
		}

		public BULONG(string value) : this(null, 0, value)
		{
		}

		public BULONG(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BULONG(byte[] bytes, int offset, string value) : base(276)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				FieldSize = 8;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				// Follows the BUINT path with width 8, so the stored field fills the 8 bytes sized
				// above.
				BigDecimal.StoreCompXU(BigDecimal.Parse(value), Bytes, Offset, 8, DataField.uNinesize[8], 0);
			}
		}
	}

	/// <summary>
	/// Single precision floating point external type.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BFLOAT : ExternalType
	{
		public BFLOAT() : this(null, 0, null)
		{
		}

		public BFLOAT(string value) : this(null, 0, value)
		{
		}

		public BFLOAT(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BFLOAT(byte[] bytes, int offset, string value) : base(260)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				FieldSize = 4;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				// The text is parsed with BigDecimal rules first and only then narrowed to a
				// single, so 4-byte float precision applies to the final value.
				BigDecimal.StoreSingle(BigDecimal.GetSingle(BigDecimal.Parse(value)), Bytes, Offset);
			}
		}
	}

	/// <summary>
	/// Double precision floating point external type.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BDOUBLE : ExternalType
	{
		public BDOUBLE() : this(null, 0, null)
		{
		}

		public BDOUBLE(string value) : this(null, 0, value)
		{
		}

		public BDOUBLE(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BDOUBLE(byte[] bytes, int offset, string value) : base(261)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				FieldSize = 8;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				// Same parse-then-convert order as BFLOAT, narrowing to an 8-byte double.
				BigDecimal.StoreDouble(BigDecimal.GetDouble(BigDecimal.Parse(value)), Bytes, Offset);
			}
		}
	}

	/// <summary>
	/// Variable length string external type: two 4-byte length words followed by the UTF-8 text.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BVSTRING : ExternalType
	{
		public BVSTRING() : this(null, 0, null)
		{
		}

		public BVSTRING(string value) : this(null, 0, value)
		{
		}

		public BVSTRING(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BVSTRING(byte[] bytes, int offset, string value) : base(262)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				byte[] utf8Bytes = DataField.GetUTF8Bytes(value);
				// Two 4-byte length words precede the text, hence +8; for "abc" FieldSize is 3 + 8
				// = 11.
				FieldSize = utf8Bytes.Length + 8;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				// Text lands after both length words, at Offset+8 through Offset+10 for "abc". The
				// lengths count UTF-8 bytes, not characters, so multi-byte characters make them
				// larger.
				Buffer.BlockCopy(utf8Bytes, 0, Bytes, Offset + 8, utf8Bytes.Length);
				// Both length words receive the same UTF-8 byte count, one at Offset and one at
				// Offset+4.
				QuabeVex.COBOL.Program.CompX.Store32bitS(utf8Bytes.Length, Bytes, Offset, 4);
				QuabeVex.COBOL.Program.CompX.Store32bitS(utf8Bytes.Length, Bytes, Offset + 4, 4);
			}
		}
	}

	/// <summary>
	/// Counted string external type: a 4-byte length followed by the UTF-8 text.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BCSTRING : ExternalType
	{
		public BCSTRING() : this(null, 0, null)
		{
		}

		public BCSTRING(string value) : this(null, 0, value)
		{
		}

		public BCSTRING(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BCSTRING(byte[] bytes, int offset, string value) : base(263)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				byte[] utf8Bytes = DataField.GetUTF8Bytes(value);
				// One 4-byte length word plus the text: "abc" gives FieldSize 7, with length 3 at
				// Offset and the text at Offset+4 through Offset+6.
				FieldSize = utf8Bytes.Length + 4;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				QuabeVex.COBOL.Program.CompX.Store32bitS(utf8Bytes.Length, Bytes, Offset, 4);
				Buffer.BlockCopy(utf8Bytes, 0, Bytes, Offset + 4, utf8Bytes.Length);
			}
		}
	}

	/// <summary>
	/// Decimal external type held as its text: a 4-byte length followed by the UTF-8 text.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BDECIMAL : ExternalType
	{
		public BDECIMAL() : this(null, 0, null)
		{
		}

		public BDECIMAL(string value) : this(null, 0, value)
		{
		}

		public BDECIMAL(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BDECIMAL(byte[] bytes, int offset, string value) : base(267)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				byte[] utf8Bytes = DataField.GetUTF8Bytes(value);
				// Same layout as BCSTRING: the decimal is kept as its UTF-8 text, not converted to
				// a number.
				FieldSize = utf8Bytes.Length + 4;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				QuabeVex.COBOL.Program.CompX.Store32bitS(utf8Bytes.Length, Bytes, Offset, 4);
				Buffer.BlockCopy(utf8Bytes, 0, Bytes, Offset + 4, utf8Bytes.Length);
			}
		}
	}

	/// <summary>
	/// Integer external type held as its text: a 4-byte length followed by the UTF-8 text.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BINTEGER : ExternalType
	{
		public BINTEGER() : this(null, 0, null)
		{
		}

		public BINTEGER(string value) : this(null, 0, value)
		{
		}

		public BINTEGER(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BINTEGER(byte[] bytes, int offset, string value) : base(268)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				// Same length-plus-text layout as BCSTRING, with no numeric parsing of the value.
				byte[] utf8Bytes = DataField.GetUTF8Bytes(value);
				FieldSize = utf8Bytes.Length + 4;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				QuabeVex.COBOL.Program.CompX.Store32bitS(utf8Bytes.Length, Bytes, Offset, 4);
				Buffer.BlockCopy(utf8Bytes, 0, Bytes, Offset + 4, utf8Bytes.Length);
			}
		}
	}

	/// <summary>
	/// Opaque binary external type: an 8-byte length followed by the raw bytes.
	/// </summary>
	[DebuggerNonUserCode]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BOPAQUE : ExternalType
	{
		public BOPAQUE() : this(null, 0, null)
		{
		}

		public BOPAQUE(byte[] value) : this(null, 0, value)
		{
		}

		public BOPAQUE(byte[] bytes, int offset) : this(bytes, offset, null)
		{
		}

		public BOPAQUE(byte[] bytes, int offset, byte[] value) : base(270)
		{
			Bytes = bytes;
			Offset = offset;
			if (value != null)
			{
				// An 8-byte length precedes the raw bytes: a 5-byte value gives FieldSize 13, with
				// length 5 at Offset and the data starting at Offset+8.
				FieldSize = value.Length + 8;
				if (bytes == null)
				{
					Bytes = new byte[FieldSize];
				}
				// The length is written with the 64-bit store to fill all 8 bytes, unlike the
				// 4-byte length words of the string types.
				QuabeVex.COBOL.Program.CompX.Store64bitS(value.Length, Bytes, Offset, 8);
				Buffer.BlockCopy(value, 0, Bytes, Offset + 8, value.Length);
			}
		}
	}
}
