using System;
using System.IO;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Sends bytes to a printer through the Windows spooler as a RAW document, so the printer gets
    /// them unchanged (CBL_RW_SPOOLFILE_FSF and the raw printer stream).
    /// </summary>
    internal static class RawPrinterUtils
    {
        private const int StatusSuccess = 0;
        private const int StatusFailed = 1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal class DOC_INFO_1
        {
            public string pDocName;
            public string pOutputFile;
            public string pDatatype;
        }

        internal static class NativeMethods
        {
            [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
            internal static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

            [DllImport("winspool.drv", SetLastError = true)]
            internal static extern bool ClosePrinter(IntPtr hPrinter);

            [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
            internal static extern int StartDocPrinter(IntPtr hPrinter, int level, [In] DOC_INFO_1 di);

            [DllImport("winspool.drv", SetLastError = true)]
            internal static extern bool EndDocPrinter(IntPtr hPrinter);

            [DllImport("winspool.drv", SetLastError = true)]
            internal static extern bool StartPagePrinter(IntPtr hPrinter);

            [DllImport("winspool.drv", SetLastError = true)]
            internal static extern bool EndPagePrinter(IntPtr hPrinter);

            [DllImport("winspool.drv", SetLastError = true)]
            internal static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);
        }

        /// <summary>
        /// Opens a RAW document with one page on the printer; IntPtr.Zero when the printer cannot
        /// be opened or the document cannot be started.
        /// </summary>
        internal static IntPtr StartRawDocument(string title, string printerName)
        {
            IntPtr hPrinter;
            if (!NativeMethods.OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                return IntPtr.Zero;

            DOC_INFO_1 di = new DOC_INFO_1();
            di.pDocName = title;
            di.pDatatype = "RAW";
            if (NativeMethods.StartDocPrinter(hPrinter, 1, di) == 0)
            {
                NativeMethods.ClosePrinter(hPrinter);
                return IntPtr.Zero;
            }
            NativeMethods.StartPagePrinter(hPrinter);
            return hPrinter;
        }

        internal static bool WriteRaw(IntPtr hPrinter, byte[] bytes, int count)
        {
            int written;
            return NativeMethods.WritePrinter(hPrinter, bytes, count, out written) && written == count;
        }

        internal static void EndRawDocument(IntPtr hPrinter)
        {
            NativeMethods.EndPagePrinter(hPrinter);
            NativeMethods.EndDocPrinter(hPrinter);
            NativeMethods.ClosePrinter(hPrinter);
        }

        /// <summary>
        /// Sends the whole file as one RAW document; 0 when it was spooled, 1 when the file cannot
        /// be read or the printer refuses it.
        /// </summary>
        internal static int SendFileToPrinter(string title, string printerName, string fileName)
        {
            byte[] bytes;
            try
            {
                bytes = File.ReadAllBytes(fileName);
            }
            catch (IOException)
            {
                return StatusFailed;
            }
            catch (UnauthorizedAccessException)
            {
                return StatusFailed;
            }

            IntPtr hPrinter = StartRawDocument(title, printerName);
            if (hPrinter == IntPtr.Zero)
                return StatusFailed;

            bool written = WriteRaw(hPrinter, bytes, bytes.Length);
            EndRawDocument(hPrinter);
            return written ? StatusSuccess : StatusFailed;
        }
    }
}
