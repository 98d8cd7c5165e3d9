/*
 * Wraps an unsigned display numeric field that takes one byte per digit, and can store an initial
 * value. A given string is parsed into a BigDecimal and written with BigDecimal.StoreDisplayU at
 * the field's offset, using the digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DisplayU : COBOLType
    {
        public DisplayU(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public DisplayU(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public DisplayU(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public DisplayU(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                digits,
                8,
                0,
                0,
                digits,
                scaling,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // The size equals the digit count, so six digits occupy six bytes.
                FieldSize = digits;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                // The parse runs only after the buffer exists, so the store always has a target,
                // either the caller's array or the new one.
                BigDecimal.StoreDisplayU(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
