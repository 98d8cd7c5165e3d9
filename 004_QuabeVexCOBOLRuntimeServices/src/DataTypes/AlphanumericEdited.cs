/*
 * Wraps an alphanumeric-edited field whose size is read from the descriptor for the given picture,
 * and can load it from a string. The value must already be in its final edited form, because its
 * encoded bytes are copied as they are, with no editing, truncation or padding.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using QuabeVex.COBOL.DataTypes;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class AlphanumericEdited : COBOLType
    {
        public AlphanumericEdited(string picture) : this(picture, null, 0) { }
        public AlphanumericEdited(string picture, string value) : this(picture, null, 0, value) { }
        public AlphanumericEdited(string picture, byte[] bytes, int offset) : this(picture, bytes, offset, null) { }
        public AlphanumericEdited(string picture, byte[] bytes, int offset, string value)
            :
            base(
                20,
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
                // No length argument exists here, so the size comes from Desc.csize.
                FieldSize = Desc.csize;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                byte[] contents = DataField.GetOEMBytes(value);
                // An encoded value of any other length, such as 7 bytes for a 6-byte picture,
                // throws before anything is copied, so a supplied buffer is left unchanged.
                if (contents.Length != FieldSize) { throw new ApplicationException("Invalid value for external float field"); }
                Buffer.BlockCopy(contents, 0, Bytes, Offset, FieldSize);
            }
        }
    }
}
