/*
 * Wraps a display numeric field that takes one byte more than its digit count, and can store an
 * initial value. A given string is parsed into a BigDecimal and written with
 * BigDecimal.StoreDisplayLS at the field's offset, using the digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DisplayLS : COBOLType
    {
        public DisplayLS(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public DisplayLS(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public DisplayLS(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public DisplayLS(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                digits + 1,
                8,
                0,
                4,
                digits,
                scaling,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // Example: five digits give a six-byte field, which matches the digits + 1 passed
                // to the base constructor.
                FieldSize = digits + 1;
                if (bytes == null)
                {
                    // The extra byte is included here, so the store below has room for digits + 1
                    // bytes.
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreDisplayLS(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
