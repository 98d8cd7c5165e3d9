namespace QuabeVex.COBOL.Runtime
{
    internal struct FLAGS
    {
        /* S M I T S   T O   M U L T I - B Y T E   C O N V E R S I O N   F L A G S */
        internal const int FG_CCSID_PURE_DB = 0x00000001;
        /// <summary>
        /// ALL_NONUNICODE equals PURE_DB ORed with SOSI_ASCII.
        /// </summary>
        internal const int FG_CCSID_SOSI_ASCII = 0x00000002;
        internal const int FG_CCSID_ALL_NONUNICODE = 0x00000003;
        /// <summary>
        /// ALLOW_CUSTOM lies above the low bits, so it can be ORed with any of them.
        /// </summary>
        internal const int FG_CCSID_ALLOW_CUSTOM = 0x00010000;       /* used with above flags to allow custom ccsids for conversion */
    };
}
