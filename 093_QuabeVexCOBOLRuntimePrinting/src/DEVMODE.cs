/*
 * Mirrors the Win32 DEVMODEW structure field for field, for marshaling a device-mode block.
 * Sequential layout and the Unicode character set make the string fields fixed-size inline
 * wide-character arrays. The fields therefore must keep their order and types, or every later
 * offset shifts.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Win32 DEVMODE (wide form), as PrinterSettings.GetHdevmode hands it out.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct DEVMODE
    {
        /// <summary>
        /// Inline 32-character buffer, not a pointer. Longer names are cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        /// <summary>
        /// Size of the public part of the structure, in bytes. Driver-specific data of
        /// dmDriverExtra bytes follows it in memory.
        /// </summary>
        public short dmSize;
        public short dmDriverExtra;
        /// <summary>
        /// Bit mask telling which of the following members hold meaningful values.
        /// </summary>
        public int dmFields;
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        /// <summary>
        /// Also an inline 32-character buffer, matching the device name's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public int dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;
        public int dmPanningWidth;
        public int dmPanningHeight;
    }
}
