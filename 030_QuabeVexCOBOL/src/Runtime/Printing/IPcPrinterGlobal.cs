using System.IO;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Printer-wide operations; IPcPrinter inherits them, so every printer instance exposes these
    /// too.
    /// </summary>
    internal interface IPcPrinterGlobal
    {
        #region Public methods

        Stream OpenStream(int userProc, string path, FileMode mode, FileAccess access, FileShare share);

        /// <summary>
        /// Short form returning only the default printer name; the longer overload also reads and
        /// writes properties and flags.
        /// </summary>
        bool QueryPrinterDefaults(out string printerName);

        /// <summary>
        /// Query Printer Defaults
        /// </summary>
        bool QueryPrinterDefaults(out string printerName, PCPrinterPropertyFlags oldflags,
            ref PCPrinterProperties properties, ref PCPrinterPropertyFlags flags);

        Stream OpenRawStream(int userProc, string path, FileMode mode, FileAccess access, FileShare share);

        /// <summary>
        /// <para>Writes the file to the printer</para>
        /// <para>before using filename check for the file existance</para>
        /// </summary>
        int WriteRawFile(int flags, string title, string printerName, string filenName);


        #endregion
    }
}
