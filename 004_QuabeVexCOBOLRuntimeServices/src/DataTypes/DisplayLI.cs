/*
 * Wraps an unsigned-style display numeric field that takes one byte per digit, and can store an
 * initial value. A given string is parsed into a BigDecimal and written with
 * BigDecimal.StoreDisplayLI at the field's offset, using the digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DisplayLI : COBOLType
    {
        public DisplayLI(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public DisplayLI(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public DisplayLI(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public DisplayLI(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                digits,
                8,
                0,
                2,
                digits,
                scaling,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // The size is exactly the digit count, so five digits occupy five bytes with no
                // extra byte.
                FieldSize = digits;
                if (bytes == null)
                {
                    // Only a missing buffer is allocated; a supplied one is written in place at
                    // Offset.
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreDisplayLI(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
