namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>Page orientation of a PC printer's page settings.</summary>
    internal enum PCPrinterlLandscape : uint
    {
        PORTRAIT = 1,
        LANDSCAPE = 2
    }
}
