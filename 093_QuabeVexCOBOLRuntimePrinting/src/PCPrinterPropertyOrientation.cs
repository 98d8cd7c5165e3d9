namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>The orientation value of a printer property block (PC_PRINTER_DEFAULT_PROPERTIES).</summary>
    internal enum PCPrinterPropertyOrientation
    {
        PD_PRINETER_ORIENT_PORTRAIT = 1,
        PD_PRINTER_ORIENT_LANDSCAPE = 2
    }
}
