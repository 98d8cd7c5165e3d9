/*
 * A value struct of page and printer details, read through IPcPrinter.CurrentPageSettings. Because
 * it is a struct, each read of that property returns a copy, so changes to a field do not reach
 * the printer.
 */
namespace QuabeVex.COBOL.Runtime.Printing
{
    internal struct PCPrinterlPageSettings
    {
        internal bool Landscape;
        internal uint Rows;
        internal uint Cols;
        internal uint RowsLeft;
        internal uint HorzSize;
        internal uint VertSize;
        internal uint MinHoriz;
        internal uint MinVert;
        internal uint Copies;
        internal bool Colour;
        internal bool Duplex;
        internal string PrinterName;
        internal string PrinterType;
        internal string PrinterPort;
        internal string PrinterLocation;
        internal string PrinterComment;
        internal short PrinterDeviceVersion;
        internal string PaperName;
        /// <summary>
        /// A plain ushort number, not the PCPrinterResolution enum.
        /// </summary>
        internal ushort PrinterResolution;
    }
}
