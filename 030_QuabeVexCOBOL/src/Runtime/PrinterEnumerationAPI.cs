/*
 * Enumerates installed printer names for COBOL callers in three steps. Start snapshots the
 * installed printer list and count into a state object kept in the run unit's X4Handles table and
 * writes its handle for the caller. Next returns one name per call and advances a cursor. Close
 * frees the handle and zeroes the caller's copy.
 */
namespace QuabeVex.COBOL.Runtime
{
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using System.Drawing.Printing;

    /// <summary>
    /// Support for CBL_PRINTER_ENUM_START CBL_PRINTER_ENUM_NEXT
    /// CBL_PRINTER_ENUM_CLOSE APIs
    /// </summary>
    [CLSCompliant(false)]
    public class PrinterEnumerationAPI : APIHandler
    {
        /// <summary>
        /// To capture the available print devices.
        /// </summary>
        /// <param name="ptr2EnumHandle"></param>
        /// <param name="flags"></param>
        /// <param name="number_of_printers"></param>
        /// <returns></returns>
        public static int PC_PRINTER_ENUM_START(Reference ptr2EnumHandle, int flags, ref int number_of_printers)
        {
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            printerEnum pe = new printerEnum();

            // With zero printers, start writes handle 0 and returns 29 without allocating
            // anything.
            pe.count = PrinterSettings.InstalledPrinters.Count;
            pe.printers = PrinterSettings.InstalledPrinters;
            pe.current = 0;

            number_of_printers = pe.count;
            if (number_of_printers == 0)
            {
                ptr2EnumHandle.Put4Comp5(0);
                return 29; //PRINT_DEVICE_NOT_FOUND
            }

            // The allocated handle id goes into the caller's four-byte field.
            ptr2EnumHandle.Put4Comp5((uint)rtsInfo.X4Handles.AllocateHandle(pe));

            return 0;
        }
        
        /// <summary>
        /// Per-enumeration state kept behind the handle; current indexes the next name to return.
        /// </summary>
        private class printerEnum
        {
            public PrinterSettings.StringCollection printers;
            public int count;
            public int current;
        }

        /// <summary>
        /// To enumerate the next print name
        /// </summary>
        /// <param name="enumHandle"></param>
        /// <param name="printerName"></param>
        /// <returns></returns>
        public static int PC_PRINTER_ENUM_NEXT(IntPtr enumHandle, Reference printerName)
        {
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            printerEnum pe = (printerEnum)rtsInfo.X4Handles.GetObject(enumHandle.ToInt32());

            // Offset 0 of printerName holds the buffer capacity on entry and the actual length on
            // return. The name bytes start at offset 2.
            short prtnameLen = (short)printerName.Get2Comp5(0);
            // Once every name has been returned, further calls return 29.
            if (pe.current >= pe.count)
            {
                return 29; //PRINT_DEVICE_NOT_FOUND
            }

            byte[] printer = CodePage.GetCurrent(rtsInfo).GetBytes(pe.printers[pe.current]);

            // A capacity of 0 is a length query. The needed byte count is returned without
            // advancing, so the next call with a buffer gets the same name.
            if (prtnameLen == 0)
            {
                printerName.Put2Comp5(0, (ushort)printer.Length);
                return 0;
            }

            // A buffer that is too small returns 30 without advancing, so the caller can retry
            // with a larger one.
            if (printer.Length > prtnameLen)
            {
                return 30; //PRINTER_DEVICE_NAME_TOOSHORT
            }
            
            printerName.PutBytes(2, printer, printer.Length);
            printerName.Put2Comp5(0, (ushort)printer.Length);
            pe.current++;

            return 0;
        }
                
        /// <summary>
        /// To close enumerating the print names
        /// </summary>
        /// <param name="ptr2EnumHandle"></param>
        /// <returns></returns>
        public static int PC_PRINTER_ENUM_CLOSE(Reference ptr2EnumHandle)
        {
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;

            // Handle 0, as left by an empty start or a previous close, returns 22.
            int id = (int)ptr2EnumHandle.Get4Comp5();
            if (id == 0)
            {
                return 22; //ITEM_INVALID
            }

            rtsInfo.X4Handles.FreeHandle(id);
            // Zeroing the caller's handle makes a repeated close return 22.
            ptr2EnumHandle.Put4Comp5(0);
            return 0;
        }

    }

}
