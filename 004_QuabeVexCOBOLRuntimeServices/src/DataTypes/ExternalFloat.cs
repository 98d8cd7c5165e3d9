/*
 * Wraps an external floating-point field whose size is read from the descriptor for the given
 * picture, and can load it from a string. The string must already be the exact text to store,
 * because its encoded bytes are copied verbatim, with no numeric parsing, truncation or padding.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ExternalFloat : COBOLType
    {
        public ExternalFloat(string picture) : this(picture, null, 0) { }
        public ExternalFloat(string picture, string value) : this(picture, null, 0, value) { }
        public ExternalFloat(string picture, byte[] bytes, int offset) : this(picture, bytes, offset, null) { }
        public ExternalFloat(string picture, byte[] bytes, int offset, string value)
            :
            base(
                18,
                0,
                8,
                0,
                0,
                0,
                0,
                picture
            )
        {
            Bytes = bytes;
            Offset = offset;
            if (value != null)
            {
                // No length argument exists here, so the field size is Desc.csize.
                FieldSize = Desc.csize;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                byte[] contents = DataField.GetOEMBytes(value);
                // Any length mismatch throws, for example a 9-byte encoded string for a 10-byte
                // picture, and nothing is copied into a supplied buffer.
                if (contents.Length != FieldSize) { throw new ApplicationException("Invalid value for external float field"); }
                // The check above guarantees exactly FieldSize source bytes, so this copy never
                // reads past contents.
                Buffer.BlockCopy(contents, 0, Bytes, Offset, FieldSize);
            }
        }
    }
}
