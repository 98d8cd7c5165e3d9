/*
 * Wraps a fixed-length alphanumeric field over a byte buffer and can load it from a string. The
 * shorter constructors chain into the full one. That one records the buffer and offset, and only
 * when a value is given does it allocate a buffer if none was passed. It then encodes the string
 * with DataField.GetOEMBytes and writes it left-justified, truncated or padded to the field
 * length.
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
    public class Alphanumeric : COBOLType
    {
        public Alphanumeric(int length) : this(length, null, 0) { }
        public Alphanumeric(int length, string value) : this(length, null, 0, value) { }
        public Alphanumeric(int length, byte[] bytes, int offset) : this(length, bytes, offset, null) { }
        public Alphanumeric(int length, byte[] bytes, int offset, string value)
            :
            base(
                19,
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
            // A null value writes nothing, so wrapping an existing record keeps its contents.
            if (value != null)
            {
                FieldSize = length;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                byte[] contents = DataField.GetOEMBytes(value);
                // Example: a length of 5 with "ABCDEFG" copies only the first five bytes, while
                // "AB" copies two bytes and pads positions 2 to 4.
                if (contents.Length >= FieldSize)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(contents, 0, Bytes, Offset, FieldSize, FieldSize);
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(contents, 0, Bytes, Offset, contents.Length, contents.Length);
                    // The pad byte is the space character of whichever encoding the descriptor
                    // reports.
                    byte fillChar = ((Util.COBOLDesc)(object)Desc).IsEBCDIC ? (byte)64 : (byte)32;
                    for (int p = contents.Length; p < FieldSize; p++)
                    {
                        Bytes[Offset + p] = fillChar;
                    }
                }
            }
        }
    }
}
