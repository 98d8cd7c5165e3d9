namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Values start at 1, so a default zero value matches neither style.
    /// </summary>
    internal enum PCPrinterBackgroundStyle
    {
        Transparent = 1,

        Opaque = 2,

        // the names the printing module (093) uses
        TRANSPARENT = Transparent,
        OPAQUE = Opaque
    }
}
