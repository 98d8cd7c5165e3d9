/*
 * Wraps an unsigned numeric field whose byte size is looked up by digit count in
 * DataField.c6bytes, and can store an initial value. A given string is parsed into a BigDecimal
 * and written with BigDecimal.StoreComp6, which receives the offset, digits and scaling but not
 * the size.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Comp6U : COBOLType
    {
        public Comp6U(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public Comp6U(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public Comp6U(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public Comp6U(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                DataField.c6bytes[digits],
                6,
                0,
                0,
                digits,
                scaling,
                null
            )
        {
            // A caller-supplied array is used in place; writing the value changes that array at
            // Offset.
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // When the constructor allocates, the new buffer is exactly this many bytes, so
                // the store cannot write past it unless its layout for these digits is larger.
                FieldSize = DataField.c6bytes[digits];
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreComp6(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
