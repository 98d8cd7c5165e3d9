/*
 * Wraps a fixed-length field of double-byte characters over a byte buffer, and can load it from a
 * string. The string is encoded with DataField.GetOEMBytes and moved into the field by
 * DBCS.MoveDbcsToDbcs. That call receives both the source length and the field size, so values of
 * a different length are left to the move routine.
 */
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.Program;
using Util = QuabeVex.COBOL.DataTypes.Util;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class National : COBOLType
    {
        public National(int length) : this(length, null, 0) { }
        public National(int length, string value) : this(length, null, 0, value) { }
        public National(int length, byte[] bytes, int offset) : this(length, bytes, offset, null) { }
        public National(int length, byte[] bytes, int offset, string value)
            :
            base(
                21,
                length,
                8,
                0,
                0,
                0,
                0,
                null
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // The length is the byte size of the field, the same value given to the base
                // constructor.
                FieldSize = length;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                byte[] contents = DataField.GetOEMBytes(value);
                // The descriptor's IsDBSPACE flag is passed along with the move, and Desc is cast
                // through object to reach it as a Util.COBOLDesc.
                DBCS.MoveDbcsToDbcs(contents, 0, Bytes, Offset, contents.Length, FieldSize, ((Util.COBOLDesc)(object)Desc).IsDBSPACE);
            }
        }
    }
}
