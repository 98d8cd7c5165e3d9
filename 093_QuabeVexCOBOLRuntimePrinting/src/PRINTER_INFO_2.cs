/*
 * Mirrors the Win32 PRINTER_INFO_2 structure for marshaling a printer's details. Its string fields
 * are marshaled as ANSI pointers, so the structure matches the ANSI form of the API. Fields must
 * stay in native order.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Win32 PRINTER_INFO_2, as GetPrinter (level 2) fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct PRINTER_INFO_2
    {
        public string pServerName;
        public string pPrinterName;
        public string pShareName;
        public string pPortName;
        public string pDriverName;
        public string pComment;
        public string pLocation;
        /// <summary>
        /// Kept as a raw pointer to a DEVMODE block rather than marshaled inline.
        /// </summary>
        public IntPtr pDevMode;
        public string pSepFile;
        public string pPrintProcessor;
        public string pDatatype;
        public string pParameters;
        /// <summary>
        /// Raw pointer to a security descriptor; it is not marshaled.
        /// </summary>
        public IntPtr pSecurityDescriptor;
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }
}
