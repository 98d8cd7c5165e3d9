/*
 * Wraps a signed packed numeric field whose byte size is looked up by digit count in
 * DataField.c3bytes, and can store an initial value. A given string is parsed into a BigDecimal
 * and written with BigDecimal.StoreComp3S at the field's offset.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Comp6S : COBOLType
    {
        public Comp6S(int digits, int scaling) : this(digits, scaling, null, 0) { }
        public Comp6S(int digits, int scaling, string value) : this(digits, scaling, null, 0, value) { }
        public Comp6S(int digits, int scaling, byte[] bytes, int offset) : this(digits, scaling, bytes, offset, null) { }
        public Comp6S(int digits, int scaling, byte[] bytes, int offset, string value)
            :
            base(
                16,
                DataField.c3bytes[digits],
                6,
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
                // The store call below receives no size; the buffer it writes into is sized from
                // this same c3bytes entry for these digits.
                FieldSize = DataField.c3bytes[digits];
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                // The digits and scaling passed here must match those given to the base
                // constructor for the stored bytes to agree with the descriptor.
                BigDecimal.StoreComp3S(BigDecimal.Parse(value), Bytes, Offset, digits, scaling);
            }
        }
    }
}
