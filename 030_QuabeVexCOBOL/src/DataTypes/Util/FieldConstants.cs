namespace QuabeVex.COBOL.DataTypes.Util
{
    /// <summary>
    /// Item types (ctype) of a COBOLDesc: 16 numeric (binary, packed, display, COMP-1/2),
    /// 17 numeric edited, 18 external floating point, 20 alphanumeric, 22 national.
    /// </summary>
    internal static class BASE
    {
        internal const int BINARY = 16;
        internal const int PACKED_DECIMAL = 16;
        internal const int FLOATPOINT = 18;
        internal const int ALPHANUMERIC = 20;
        internal const int N_ALPHANUMERIC = 22;
    }

    /// <summary>Usages (cusage) of a numeric COBOLDesc, as COBOLDesc.LoadNumeric reads them.</summary>
    internal static class USAGE
    {
        internal const int USAGE_SINGLE_FLOAT = 1;
        internal const int USAGE_DOUBLE_FLOAT = 2;
        internal const int USAGE_COMP_X = 4;
    }
}
