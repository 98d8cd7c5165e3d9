/*
 * Wraps a display numeric field that takes one byte per digit, and can store an initial value. A
 * given string is parsed into a BigDecimal and written with BigDecimal.StoreDisplayTI at the
 * field's offset, using the digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DisplayTI : COBOLType
    {
        public DisplayTI(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public DisplayTI(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public DisplayTI(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public DisplayTI(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                digits,
                8,
                0,
                1,
                digits,
                scaling,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // Unlike the digits + 1 sizing in DisplayTS, this field needs no extra byte, so
                // seven digits occupy seven bytes.
                FieldSize = digits;
                if (bytes == null)
                {
                    // When a buffer is supplied, no allocation happens and the write goes into
                    // that shared array.
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreDisplayTI(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
