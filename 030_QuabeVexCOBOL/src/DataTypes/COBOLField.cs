/*
 * Describes a COBOL data item: each constructor builds a COBOLDesc from the numeric attributes
 * plus either an encoded description or a picture string, and may bind a byte buffer and offset.
 */
using QuabeVex.COBOL.DataTypes.Util;

namespace QuabeVex.COBOL.DataTypes
{
    /// <summary>
    /// For internal use
    /// </summary>
    public class COBOLField : DataField
    {
        // constructor for external encoded data
        internal COBOLField(byte[] edesc, int type, int length, int usage, int attr, int sign,
                             int digits, int scaling)
        {
            Desc = new COBOLDesc(type, length, usage, attr, sign, digits, scaling, edesc);
            // The encoded-description form attaches no storage, so Bytes is null and Offset 0.
            Bytes = null;
            Offset = 0;
            FieldSize = 0;
        }
        /// <summary>
        /// Picture form with no storage: chains with a null buffer and offset 0.
        /// </summary>
        internal COBOLField(int type, int length, int usage, int attr, int sign,
                             int digits, int scaling, string pic)
            : this(type, length, usage, attr, sign, digits, scaling, pic, null, 0)
        { }
        // constructor for field on field
        internal COBOLField(int type, int length, int usage, int attr, int sign,
                             int digits, int scaling, string pic, byte[] bytes, int offset)
        {
            Desc = new COBOLDesc(type, length, usage, attr, sign,
                                  digits, scaling, pic);
            Bytes = bytes;
            Offset = offset;
            // FieldSize starts at 0; ExternalField.ConvertTo replaces it with the size its
            // conversion returns.
            FieldSize = 0;
        }
    }
}
