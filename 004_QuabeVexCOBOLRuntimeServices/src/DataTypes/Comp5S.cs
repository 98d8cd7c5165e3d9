/*
 * Wraps a signed numeric field whose byte size is looked up by digit count in DataField.c4sbytes,
 * and can store an initial value. A given string is parsed into a BigDecimal and written with
 * BigDecimal.StoreComp5S, which receives the offset, field size, digits and scaling.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Comp5S : COBOLType
    {
        public Comp5S(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public Comp5S(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public Comp5S(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public Comp5S(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                DataField.c4sbytes[digits],
                5,
                0,
                1,
                digits,
                scaling,
                null
            )
        {
            // A supplied buffer is shared by reference, so the value lands at Offset inside it and
            // every other field over the same array sees it.
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // This is the same table entry passed to the base constructor, so the allocated
                // size matches it.
                FieldSize = DataField.c4sbytes[digits];
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreComp5S(BigDecimal.Parse(value), Bytes, Offset, FieldSize, digits, scaling);
            }
        }
    }
}
