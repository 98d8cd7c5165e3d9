namespace QuabeVex.COBOL.Runtime
{
    /// <summary>Page orientation reported by PC_PRINTER_INFO.</summary>
    internal enum PRT_ORIENTATION : uint
    {
        PRT_OR_PORTRAIT = 1,
        PRT_OR_LANDSCAPE = 2
    }

    /// <summary>Colour mode reported by PC_PRINTER_INFO.</summary>
    internal enum PRT_COLOR : byte
    {
        PRT_CL_MONOCHROME = 1,
        PRT_CL_COLOR = 2
    }

    /// <summary>How PC_PRINTER_SET_DEFAULT picks the printer: by its name or through the print dialog.</summary>
    internal enum PC_PRINTER_SET_MODE : uint
    {
        PC_PRINTER_SET_BY_NAME = 1,
        PC_PRINTER_SET_BY_DIALOG = 2
    }
}
