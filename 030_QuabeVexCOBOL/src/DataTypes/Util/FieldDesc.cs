/*
 * FieldDesc holds integer codes that describe a record item. There are type codes for SOAP,
 * binary, JSON and COBOL categories, COBOL usage codes, sign and attribute codes, and one
 * per-instance size field. Each type family sits in its own numeric range, so a type code can be
 * placed in its family by value alone. The usage, sign and attribute codes are counted from 0 or 1
 * on their own, so their values repeat across groups.
 */
namespace QuabeVex.COBOL.DataTypes.Util
{
	/// <summary>
	/// This class is used to encapsulate a set of integer constants used to
	/// indicate the physical and category type of a data record item and also
	/// additional detail information about the record item depending upon the
	/// physical and category type specified.
	/// </summary>
	internal class FieldDesc
    {
        // 	Types in XML file.
        internal const int T_GEN_NSTRING = 0x0040;

        // csign: unsigned or signed
        internal const int NO_SIGN = 0;
        internal const int HAS_SIGN = 1;

        /// <summary>
        /// Offsets 64 to 81 from T_GEN_NSTRING (0x40) give 0x80 (128) through 0x91 (145). This
        /// keeps the SOAP codes clear of the COBOL codes below and the binary codes above.
        /// </summary>
        internal const int T_SOAP_STRING = (T_GEN_NSTRING + 64);
        internal const int T_SOAP_FLOAT = (T_GEN_NSTRING + 65);
        internal const int T_SOAP_DOUBLE = (T_GEN_NSTRING + 66);
        internal const int T_SOAP_DECIMAL = (T_GEN_NSTRING + 67);
        internal const int T_SOAP_INTEGER = (T_GEN_NSTRING + 68);
        internal const int T_SOAP_LONG = (T_GEN_NSTRING + 69);
        internal const int T_SOAP_INT = (T_GEN_NSTRING + 70);
        internal const int T_SOAP_SHORT = (T_GEN_NSTRING + 71);
        internal const int T_SOAP_BYTE = (T_GEN_NSTRING + 72);
        internal const int T_SOAP_ULONG = (T_GEN_NSTRING + 73);
        internal const int T_SOAP_UINT = (T_GEN_NSTRING + 74);
        internal const int T_SOAP_USHORT = (T_GEN_NSTRING + 75);
        internal const int T_SOAP_UBYTE = (T_GEN_NSTRING + 76);
        internal const int T_SOAP_IPOSITIVE = (T_GEN_NSTRING + 77);
        internal const int T_SOAP_INONPOSITIVE = (T_GEN_NSTRING + 78);
        internal const int T_SOAP_INEGATIVE = (T_GEN_NSTRING + 79);
        internal const int T_SOAP_INONNEGATIVE = (T_GEN_NSTRING + 80);
        internal const int T_SOAP_ANY = (T_GEN_NSTRING + 81);

        /// <summary>
        /// Binary codes run from 0x100 to 0x114. The offsets skip 8 to 10, 13, 15 and 16, so those
        /// values belong to no constant here.
        /// </summary>
        internal const int T_BINP_BYTE = 0x0100;
        internal const int T_BINP_SHORT = (T_BINP_BYTE + 1);
        internal const int T_BINP_INT32 = (T_BINP_BYTE + 2);
        internal const int T_BINP_INT64 = (T_BINP_BYTE + 3);
        internal const int T_BINP_FLOAT = (T_BINP_BYTE + 4);
        internal const int T_BINP_DOUBLE = (T_BINP_BYTE + 5);
        internal const int T_BINP_VSTRING = (T_BINP_BYTE + 6);
        internal const int T_BINP_CSTRING = (T_BINP_BYTE + 7);
        /// <summary>
        /// Offset 11 gives 0x10B, which is the first value after the gap left by the skipped
        /// offsets 8 to 10.
        /// </summary>
        internal const int T_BINP_DECIMAL = (T_BINP_BYTE + 11);
        internal const int T_BINP_LARGEINT = (T_BINP_BYTE + 12);
        internal const int T_BINP_OPAQUE = (T_BINP_BYTE + 14);
        internal const int T_BINP_UBYTE = (T_BINP_BYTE + 17);
        internal const int T_BINP_USHORT = (T_BINP_BYTE + 18);
        internal const int T_BINP_UINT32 = (T_BINP_BYTE + 19);
        internal const int T_BINP_UINT64 = (T_BINP_BYTE + 20);

        /// <summary>
        /// JSON codes are written as plain literals at 0x180 to 0x183, well above the highest
        /// binary code, 0x114.
        /// </summary>
        internal const int T_JSON_STRING = 0x0180;
        internal const int T_JSON_NUMBER = 0x0181;
        internal const int T_JSON_INTEGER = 0x0182;
        internal const int T_JSON_BOOLEAN = 0x0183;
        
        /// <summary>
        /// COBOL category codes run from 16 to 22. This is below T_GEN_NSTRING (64) and the SOAP
        /// range.
        /// </summary>
        internal const int T_CBL_NUMERIC = 16;
        internal const int T_CBL_NUMERICEDITED = (T_CBL_NUMERIC + 1);
        internal const int T_CBL_EXTERNALFLOAT = (T_CBL_NUMERIC + 2);

        internal const int T_CBL_ALPHANUMERIC = (T_CBL_NUMERIC + 3);
        internal const int T_CBL_ALPHANUEDITED = (T_CBL_NUMERIC + 4);
        internal const int T_CBL_NATIONAL = (T_CBL_NUMERIC + 5);
        internal const int T_CBL_NATIONALEDITED = (T_CBL_NUMERIC + 6);

        /// <summary>
        /// T_CBL_VALUE is set apart at 31 rather than continuing the 16 to 22 sequence.
        /// </summary>
        internal const int T_CBL_VALUE = 31;

        // Usage in XML file.
        internal const int U_CBL_COMP = 0;
        /// <summary>
        /// Usage codes 0 to 9 form their own numbering and share values with the sign and attribute
        /// constants below.
        /// </summary>
        internal const int U_CBL_COMP1 = 1;
        internal const int U_CBL_COMP2 = 2;
        internal const int U_CBL_COMP3 = 3;
        internal const int U_CBL_COMP4 = 4;
        internal const int U_CBL_COMP5 = 5;
        internal const int U_CBL_COMP6 = 6;
        internal const int U_CBL_COMPX = 7;
        internal const int U_CBL_DISPLAY = 8;
        internal const int U_CBL_NATIONAL = 9;

        // Miscellaneous.
        internal const int A_CBL_JUSTR = 1;
        /// <summary>
        /// This holds the same value, 1, as A_CBL_JUSTR, so a comparison against either constant
        /// matches both.
        /// </summary>
        internal const int A_CBL_BWZ = 1;
        internal const int S_CBL_UNSIGNED = 0; // unsigned
        internal const int S_CBL_SIGNED = 1;   // 	signed
        /// <summary>
        /// Sign-position codes run from 1 to 4. Value 1 also equals S_CBL_SIGNED and HAS_SIGN.
        /// </summary>
        internal const int S_CBL_TRAILINGINC = 1;
        internal const int S_CBL_LEADINGINC = 2;
        internal const int S_CBL_TRAILINGSEP = 3;
        internal const int S_CBL_LEADINGSEP = 4;

        /// <summary>
        /// csize is the only instance field, and nothing in this class sets it.
        /// </summary>
        internal int csize;
    }
}
