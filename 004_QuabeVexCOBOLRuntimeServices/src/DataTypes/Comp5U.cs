/*
 * Wraps an unsigned numeric field sized by digit count through DataField.c4ubytes, and can store
 * an initial value. When a string is given, it is parsed into a BigDecimal and written by
 * BigDecimal.StoreComp5U at the field's offset, using the looked-up size, digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Comp5U : COBOLType
    {
        public Comp5U(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public Comp5U(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public Comp5U(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public Comp5U(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                DataField.c4ubytes[digits],
                5,
                0,
                0,
                digits,
                scaling,
                null
            )
        {
            // With no value, only the buffer reference and offset are kept; nothing is written and
            // no buffer is created.
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // Example: whatever byte count c4ubytes holds for the declared digits is both the
                // allocation size and the size handed to the store.
                FieldSize = DataField.c4ubytes[digits];
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreComp5U(BigDecimal.Parse(value), Bytes, Offset, FieldSize, digits, scaling);
            }
        }
    }
}
