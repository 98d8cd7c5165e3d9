/*
 * Wraps a binary field declared by byte length. Its digit count comes from
 * DataField.uNinesize[length], and its scaling is DataField.INTSCALING. An initial string is
 * parsed into a BigDecimal and written with BigDecimal.StoreCompXS, using the same derived digits
 * and scaling the base constructor received.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CompX : COBOLType
    {
        public CompX(int length) : this(length, null, 0) { }
        public CompX(int length, string value) : this(length, null, 0, value) { }
        public CompX(int length, byte[] bytes, int offset) : this(length, bytes, offset, null) { }
        public CompX(int length, byte[] bytes, int offset, string value)
            : base(
                16,
                length,
                4,
                0,
                0,
                DataField.uNinesize[length],
                DataField.INTSCALING,
                null
            )
        {
            // Without a value, the field only points at the given buffer and offset, which may
            // both be null and zero.
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // The length is the byte size, so a length of 4 allocates four bytes and looks up
                // uNinesize[4] for the digits.
                FieldSize = length;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreCompXS(BigDecimal.Parse(value), Bytes, Offset, FieldSize, DataField.uNinesize[FieldSize], DataField.INTSCALING);
            }
        }
    }
}
