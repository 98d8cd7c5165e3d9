/*
 * Converts values between an external byte buffer and a COBOLField in both directions, using an
 * external descriptor chosen from a numeric type code. The constructor maps the code to a
 * descriptor in Desc and may bind a buffer and offset. ConvertTo casts Desc to ExternalItem and
 * calls SetCOBOLItem, storing the returned size in the COBOL field's FieldSize. ConvertFrom calls
 * GetCOBOLItem and stores the returned size in this field's own FieldSize. Each direction has an
 * out-code form, a throwing form, and shorter overloads that take buffers and offsets from the two
 * fields. The short ConvertTo overloads pass this field's FieldSize as the external length; it
 * starts at 0 and ConvertFrom updates it, so ConvertFrom must run first to get a nonzero length.
 */
using QuabeVex.COBOL.DataTypes.Util;

namespace QuabeVex.COBOL.DataTypes
{

    /// <summary>
    /// For internal use
    /// </summary>
    public class ExternalField : DataField
    {
        /// <summary>
        /// Builds a descriptor only, so the overloads that read this field's own Bytes need the
        /// buffer form instead.
        /// </summary>
        internal ExternalField(int etype)
            : this(etype, null, 0)
        { }
        // constructor for field on field
        internal ExternalField(int etype,
                             byte[] bytes, int offset)
        {
            // Several codes share one descriptor: 128 and 384, 131 and 385, and 133 and 386 each
            // share one, and 145 also gets the alphanumeric descriptor. There is no default
            // branch, so a code not listed here leaves Desc unassigned by this constructor, and
            // the later casts of Desc to ExternalItem depend on it.
            switch (etype)
            {
                case 128:
                case 384:
                    Desc = new ExternalEncodedAlphanumeric();
                    break;
                // 129 and 130 use the flag-only ExternalEncodedBinaryNumeric constructor with true
                // and false. 132 to 136 pass 16, 8, 4, 2 or 1 with true, and 137 to 140 pass 8, 4,
                // 2 or 1 with false.
                case 129:
                    Desc = new ExternalEncodedBinaryNumeric(true);
                    break;
                case 130:
                    Desc = new ExternalEncodedBinaryNumeric(false);
                    break;
                case 131:
                case 385:
                    Desc = new ExternalEncodedNumeric();
                    break;
                case 132:
                    Desc = new ExternalEncodedBinaryNumeric(16, true);
                    break;
                case 133:
                case 386:
                    Desc = new ExternalEncodedBinaryNumeric(8, true);
                    break;
                case 134:
                    Desc = new ExternalEncodedBinaryNumeric(4, true);
                    break;
                case 135:
                    Desc = new ExternalEncodedBinaryNumeric(2, true);
                    break;
                case 136:
                    Desc = new ExternalEncodedBinaryNumeric(1, true);
                    break;
                case 137:
                    Desc = new ExternalEncodedBinaryNumeric(8, false);
                    break;
                case 138:
                    Desc = new ExternalEncodedBinaryNumeric(4, false);
                    break;
                case 139:
                    Desc = new ExternalEncodedBinaryNumeric(2, false);
                    break;
                case 140:
                    Desc = new ExternalEncodedBinaryNumeric(1, false);
                    break;
                case 145:
                    Desc = new ExternalEncodedAlphanumeric();
                    break;
                // 256 to 259 pass 1, 2, 4 and 8 with true to ExternalBinaryNumeric, and 273 to 276
                // pass the same values with false. 260 and 261 use its flag-only constructor.
                case 256:
                    Desc = new ExternalBinaryNumeric(1, true);
                    break;
                case 257:
                    Desc = new ExternalBinaryNumeric(2, true);
                    break;
                case 258:
                    Desc = new ExternalBinaryNumeric(4, true);
                    break;
                case 259:
                    Desc = new ExternalBinaryNumeric(8, true);
                    break;
                case 260:
                    Desc = new ExternalBinaryNumeric(true);
                    break;
                case 261:
                    Desc = new ExternalBinaryNumeric(false);
                    break;
                case 262:
                    Desc = new ExternalEncodedVAlphanumeric();
                    break;
                case 263:
                    Desc = new ExternalEncodedCAlphanumeric();
                    break;
                case 267:
                    Desc = new ExternalEncodedVNumeric();
                    break;
                case 268:
                    Desc = new ExternalEncodedVInteger();
                    break;
                case 270:
                    Desc = new ExternalVOpaque();
                    break;
                // 64 is the only accepted code below 128; the order of case labels does not affect
                // matching.
                case 64:
                    Desc = new ExternalEncodedNAlphanumeric();
                    break;
                case 273:
                    Desc = new ExternalBinaryNumeric(1, false);
                    break;
                case 274:
                    Desc = new ExternalBinaryNumeric(2, false);
                    break;
                case 275:
                    Desc = new ExternalBinaryNumeric(4, false);
                    break;
                case 276:
                    Desc = new ExternalBinaryNumeric(8, false);
                    break;
            }
            // The external-side overloads that take no buffer argument read from Bytes at Offset.
            Bytes = bytes;
            Offset = offset;
            // Stays 0 until ConvertFrom records the size that GetCOBOLItem returns.
            FieldSize = 0;
        }
        // Convert
        /// <summary>
        /// Convert field
        /// </summary>
        /// <param name="extBytes">External Bytes</param>
        /// <param name="extOff">External Offset</param>
        /// <param name="extLen">External Length</param>
        /// <param name="cobField">COBOL Field</param>
        /// <param name="cobBytes">COBOL Bytes</param>
        /// <param name="cobOff">COBOL Offset</param>
        /// <param name="ret">Return code</param>
        public int ConvertTo(byte[] extBytes, int extOff, int extLen,
                             COBOLField cobField, byte[] cobBytes, int cobOff, out int ret)
        {
            // The assignment expression both stores the descriptor's result in cobField.FieldSize
            // and returns it, so the caller and the COBOL field see the same size. This overload
            // passes ret back without inspecting it.
            return cobField.FieldSize = ((ExternalItem)Desc).SetCOBOLItem(extBytes, extOff, extLen, (COBOLDesc)cobField.Desc,
                                                         cobBytes, cobOff, out ret);
        }
        /// <summary>
        /// Convert external value to COBOL field, throwing error on failure
        /// </summary>
        /// <param name="extBytes">External Bytes</param>
        /// <param name="extOff">External Offset</param>
        /// <param name="extLen">External Length</param>
        /// <param name="cobField">COBOL Field</param>
        /// <param name="cobBytes">COBOL Bytes</param>
        /// <param name="cobOff">COBOL Offset</param>
        public int ConvertTo(byte[] extBytes, int extOff, int extLen,
                             COBOLField cobField, byte[] cobBytes, int cobOff)
        {
            int ret, rc;
            rc = ConvertTo(extBytes, extOff, extLen, cobField,
                               cobBytes, cobOff, out ret);
            // Translates the status into exceptions: 0 returns the size, and 700, 701, 702, 711
            // and 712 each have their own message. Any other code gets the number appended, for
            // example ret 705 gives "Invalid external data 705".
            switch (ret)
            {
                case 0:
                    return rc;
                case 700:
                    throw new COBOLRuntimeException("Invalid external data");
                case 701:
                    throw new COBOLRuntimeException("Invalid external sign");
                case 702:
                    throw new COBOLRuntimeException("Invalid external overflow");
                case 711:
                    throw new COBOLRuntimeException("Invalid cobol field");
                case 712:
                    throw new COBOLRuntimeException("Invalid mapping combination");
                default:
                    throw new COBOLRuntimeException("Invalid external data " + ret);
            }
        }
        // Convert external to field
        /// <summary>
        /// Convert field
        /// </summary>
        /// <param name="extBytes">External Bytes</param>
        /// <param name="extOff">External Offset</param>
        /// <param name="extLen">External Length</param>
        /// <param name="cobField">COBOL Field</param>
        public int ConvertTo(byte[] extBytes, int extOff, int extLen,
                             COBOLField cobField)
        {
            // Takes the COBOL side from cobField's own Bytes and Offset; the external bytes,
            // offset and length stay explicit.
            return ConvertTo(extBytes, extOff, extLen, cobField,
                              cobField.Bytes, cobField.Offset);
        }
        /// <summary>
        /// Convert field
        /// </summary>
        /// <param name="cobField">COBOL Field</param>
        /// <param name="cobBytes">COBOL Bytes</param>
        /// <param name="cobOff">COBOL Offset</param>
        public int ConvertTo( COBOLField cobField, byte[] cobBytes, int cobOff)
        {
            // Takes the external side from this field's Bytes, Offset and FieldSize. If no
            // ConvertFrom has run, FieldSize is still 0 from construction and extLen is passed as
            // 0.
            return ConvertTo(Bytes, Offset, FieldSize, cobField, cobBytes, cobOff);
        }

        /// <summary>
        /// Convert field
        /// </summary>
        /// <param name="cobField">COBOL Field</param>
        public int ConvertTo(COBOLField cobField)
        {
            // Both sides come from the fields' own storage. The same FieldSize dependency applies,
            // and failures throw through the throwing overload.
            return ConvertTo(Bytes, Offset, FieldSize, cobField,
                              cobField.Bytes, cobField.Offset);
        }
        /// <summary>
        /// Convert field
        /// </summary>
        /// <param name="extBytes">External Bytes</param>
        /// <param name="extOff">External Offset</param>
        /// <param name="cobField">COBOL Field</param>
        /// <param name="cobBytes">COBOL Bytes</param>
        /// <param name="cobOff">COBOL Offset</param>
        /// <param name="ret">COBOL Return Code</param>
        public int ConvertFrom(byte[] extBytes, int extOff,
                                COBOLField cobField, byte[] cobBytes, int cobOff, out int ret)
        {
            // Unlike ConvertTo, the returned size is stored in this external field's FieldSize,
            // which the short ConvertTo overloads later pass as extLen. GetCOBOLItem receives the
            // COBOL descriptor and buffer first and the external buffer second.
            return FieldSize = ((ExternalItem)Desc).GetCOBOLItem( (COBOLDesc)cobField.Desc, cobBytes, cobOff,
                                                         extBytes, extOff, out ret);
        }
        /// <summary>
        /// Convert field, throwing error on failure
        /// </summary>
        /// <param name="extBytes">External Bytes</param>
        /// <param name="extOff">External Offset</param>
        /// <param name="cobField">COBOL Field</param>
        /// <param name="cobBytes">COBOL Bytes</param>
        /// <param name="cobOff">COBOL Offset</param>
        public int ConvertFrom(byte[] extBytes, int extOff,
                                COBOLField cobField, byte[] cobBytes, int cobOff)
        {
            int ret, rc;
            rc = ConvertFrom(extBytes, extOff, cobField, cobBytes, cobOff, out ret);
            // Only 711 and 712 get dedicated messages here. Any other nonzero code, including 700
            // to 702 which ConvertTo names, gets the generic message, for example ret 701 gives
            // "Invalid external data 701".
            switch (ret)
            {
                case 0:
                    return rc;
                case 711:
                    throw new COBOLRuntimeException("Invalid cobol field");
                case 712:
                    throw new COBOLRuntimeException("Invalid mapping combination");
                default:
                    throw new COBOLRuntimeException("Invalid external data " + ret);
            }
        }
        /// <summary>
        /// Convert field, throwing error on failure
        /// </summary>
        /// <param name="extBytes">External Bytes</param>
        /// <param name="extOff">External Offset</param>
        /// <param name="cobField">COBOL Field</param>
        public int ConvertFrom(byte[] extBytes, int extOff, COBOLField cobField)
        {
            // External bytes are explicit and the COBOL side comes from cobField's own Bytes and
            // Offset; failure throws.
            return ConvertFrom(extBytes, extOff, cobField, cobField.Bytes, cobField.Offset);
        }
        /// <summary>
        /// Convert field, throwing error on failure
        /// </summary>
        /// <param name="cobField">COBOL Field</param>
        /// <param name="cobBytes">COBOL Bytes</param>
        /// <param name="cobOff">COBOL Offset</param>
        public int ConvertFrom(COBOLField cobField, byte[] cobBytes, int cobOff)
        {
            // External side comes from this field's Bytes and Offset; no length is passed because
            // GetCOBOLItem takes none.
            return ConvertFrom(Bytes, Offset, cobField, cobBytes, cobOff);
        }
        /// <summary>
        /// Convert field, throwing error on failure
        /// </summary>
        /// <param name="cobField">COBOL Field</param>
        public int ConvertFrom(COBOLField cobField)
        {
            // Uses both fields' own storage; the returned size is also kept in FieldSize for a
            // following ConvertTo(cobField).
            return ConvertFrom(Bytes, Offset, cobField, cobField.Bytes, cobField.Offset);
        }
    }
}
