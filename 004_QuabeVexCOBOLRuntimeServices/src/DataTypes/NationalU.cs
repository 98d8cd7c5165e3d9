/*
 * Wraps a fixed-length national field over a byte buffer, and can load it from a string. Unlike
 * National, the string is encoded with DataField.GetUTF16Bytes and moved by National.MoveNatToNat.
 * That call receives the source length, the field size and the descriptor's IsNPORTABLE flag.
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
    public class NationalU : COBOLType
    {
        public NationalU(int length) : this(length, null, 0) { }
        public NationalU(int length, string value) : this(length, null, 0, value) { }
        public NationalU(int length, byte[] bytes, int offset) : this(length, bytes, offset, null) { }
        public NationalU(int length, byte[] bytes, int offset, string value)
            :
            base(
                21,
                length,
                9,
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
                // The length is a byte count, not a character count, and it sizes any buffer
                // allocated here.
                FieldSize = length;
                if (bytes == null)
                {
                    Bytes = new byte[FieldSize];
                    Offset = 0;
                }
                // The encoded length may differ from FieldSize; no check is made here, so a
                // mismatch is left to the move routine, which receives both lengths.
                byte[] contents = DataField.GetUTF16Bytes(value);
                // The cast through object reaches the IsNPORTABLE flag on the descriptor as a
                // Util.COBOLDesc.
                QuabeVex.COBOL.Program.National.MoveNatToNat(contents, 0, Bytes, Offset, contents.Length, FieldSize, ((Util.COBOLDesc)(object)Desc).IsNPORTABLE);
            }
        }
    }
}
