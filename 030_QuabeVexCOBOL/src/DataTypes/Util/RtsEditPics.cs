/*
 * Integer constants: bit values named after PIC characters in EDT, and numeric conversion result
 * codes in IM.
 */
namespace QuabeVex.COBOL.DataTypes.Util
{
    /// <summary>
    /// These are all the characters that are used in PIC string.
    /// </summary>
    internal struct EDT
    {
        /// <summary>
        /// Each value is a distinct single bit, so the three can be ORed into one mask and told
        /// apart with a bitwise AND.
        /// </summary>
        internal const int A = (0x10);
        internal const int _9 = (0x40);
        internal const int X = (0x80);
    }

    /// <summary>
    /// OK is zero and every error code is distinct, running contiguously from 700 to 712, so any
    /// nonzero value signals a failed conversion.
    /// </summary>
    internal struct IM
    {
        internal const int OK = (0);
        internal const int ERR_CONVERT_INVALID_EXTERNAL_DATA = (700);
        internal const int ERR_CONVERT_INVALID_EXTERNAL_SIGN = (701);
        internal const int ERR_CONVERT_DATA_EXTERNAL_OVERFLOW = (702);
        internal const int ERR_CONVERT_INVALID_INTERNAL_PD_DATA = (703);
        internal const int ERR_CONVERT_INVALID_INTERNAL_ZD_DATA = (704);
        internal const int ERR_CONVERT_INVALID_INTERNAL_SIGN = (705);
        internal const int ERR_CONVERT_DATA_INTERNAL_OVERFLOW = (706);
        internal const int ERR_CONVERT_INPUT_TOO_LONG = (707);
        internal const int ERR_CONVERT_NO_FRACTION_DIGITS = (708);
        internal const int ERR_CONVERT_FRACTION_TOO_LONG = (709);
        internal const int ERR_CONVERT_INVALID_INTERNAL_NAT_DATA = (710);
        internal const int ERR_CONVERT_INVALID_COBOL_FIELD = (711);
        internal const int ERR_CONVERT_INVALID_MAPPING_COMBINATION = (712);
    }
}
