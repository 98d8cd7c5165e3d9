/*
 * Wraps a display numeric field that takes one byte more than its digit count, and can store an
 * initial value. A given string is parsed into a BigDecimal and written with
 * BigDecimal.StoreDisplayTS at the field's offset, using the digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DisplayTS : COBOLType
    {
        public DisplayTS(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public DisplayTS(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public DisplayTS(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public DisplayTS(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                digits + 1,
                8,
                0,
                3,
                digits,
                scaling,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // Example: three digits give a four-byte field, the same digits + 1 given to the
                // base constructor.
                FieldSize = digits + 1;
                if (bytes == null)
                {
                    // A new buffer starts at offset 0; a supplied buffer keeps the caller's offset
                    // and is written in place.
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreDisplayTS(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
