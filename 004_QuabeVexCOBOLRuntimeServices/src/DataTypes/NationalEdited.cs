/*
 * Defines a picture-driven field whose value string must encode, through DataField.GetOEMBytes, to
 * exactly the size the base descriptor reports, and is then copied into the field's own buffer or
 * a caller's.
 */
using QuabeVex.COBOL.DataTypes;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class NationalEdited : COBOLType
    {
        public NationalEdited(string picture)
          : this(picture, null, 0, null)
        {
        }

        public NationalEdited(string picture, string value)
          : this(picture, null, 0, value)
        {
        }

        public NationalEdited(string picture, byte[] bytes, int offset)
          : this(picture, bytes, offset, null)
        {
        }

        public NationalEdited(string picture, byte[] bytes, int offset, string value)
          : base(22, 0, 8, 0, 0, 0, 0, picture)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            // The size comes from Desc.csize and not from the value's length.
            this.FieldSize = this.Desc.csize;
            if (bytes == null)
            {
                this.Bytes = new byte[this.FieldSize];
                // A new buffer always starts at 0, whatever offset was passed.
                this.Offset = 0;
            }
            byte[] oemBytes = DataField.GetOEMBytes(value);
            // Nothing is padded or truncated: a value that encodes to even one byte more or fewer
            // than csize throws before any copy is made.
            if (oemBytes.Length != this.FieldSize)
                throw new ApplicationException("Invalid value for national edited field");
            Buffer.BlockCopy(oemBytes, 0, this.Bytes, this.Offset, this.FieldSize);
        }
    }
}
