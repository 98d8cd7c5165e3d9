/*
 * Wraps a numeric-edited field whose size is read from the descriptor for the given picture, and
 * can load it from a string. The value must already be the edited text, because its encoded bytes
 * are copied verbatim; no number is parsed or formatted.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class NumericEdited : COBOLType
    {
        public NumericEdited(string picture) : this(picture, null, 0) { }
        public NumericEdited(string picture, string value) : this(picture, null, 0, value) { }
        public NumericEdited(string picture, byte[] bytes, int offset) : this(picture, bytes, offset, null) { }
        public NumericEdited(string picture, byte[] bytes, int offset, string value)
            :
            base(
                17,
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
                // No length argument exists, so the size is Desc.csize.
                FieldSize = Desc.csize;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                byte[] contents = DataField.GetOEMBytes(value);
                // A string whose encoded length differs from the picture size, such as 8 bytes for
                // a 10-byte picture, throws, and a supplied buffer stays unchanged.
                if (contents.Length != FieldSize) { throw new ApplicationException("Invalid value for numeric field"); }
                // After the check, exactly FieldSize bytes are copied into the buffer at Offset.
                Buffer.BlockCopy(contents, 0, Bytes, Offset, FieldSize);
            }
        }
    }
}
