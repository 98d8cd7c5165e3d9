/*
 * Wraps a binary field declared by byte length rather than digits. The digit count is derived from
 * the length through DataField.uNinesize, and the scaling is fixed at DataField.INTSCALING. An
 * initial string is parsed into a BigDecimal and written with the signed store
 * BigDecimal.StoreComp5S.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Comp5X : COBOLType
    {
        public Comp5X(int length) : this(length, null, 0) { }
        public Comp5X(int length, string value) : this(length, null, 0, value) { }
        public Comp5X(int length, byte[] bytes, int offset) : this(length, bytes, offset, null) { }
        public Comp5X(int length, byte[] bytes, int offset, string value)
            : base(
                16,
                length,
                5,
                0,
                0,
                DataField.uNinesize[length],
                DataField.INTSCALING,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // FieldSize equals length, so uNinesize[FieldSize] below gives the same digit
                // count the base constructor received.
                FieldSize = length;
                if (bytes == null)
                {
                    // A new buffer always starts at offset 0, even though the caller could not
                    // have supplied a useful offset without a buffer.
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                BigDecimal.StoreComp5S(BigDecimal.Parse(value), Bytes, Offset, FieldSize, DataField.uNinesize[FieldSize], DataField.INTSCALING);
            }
        }
    }
}
