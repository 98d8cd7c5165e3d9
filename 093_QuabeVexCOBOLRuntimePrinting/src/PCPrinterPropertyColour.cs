namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>The colour value of a printer property block (PC_PRINTER_DEFAULT_PROPERTIES).</summary>
    internal enum PCPrinterPropertyColour
    {
        PD_PROP_NOCOLOUR = 1,
        PD_PROP_OPTIONCOLOUR = 2
    }
}
