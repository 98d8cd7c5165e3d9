/*
 * Declares the P/Invoke entry points into the native library mfidmap.dll, and the struct passed to
 * them by reference. XmlIdMap wraps these calls by copying managed data into pinned buffers and
 * passing their addresses here.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.XmlIO
{
	class MFIdMap
    {
        const string mfIdMapDll = "mfidmap.dll";

        [DllImport(mfIdMapDll, EntryPoint = "DMInit", CharSet = CharSet.Auto)]

        internal static extern IntPtr DMInit(int options, int ctrl, IntPtr currency, int dcpt, int comma);

        [DllImport(mfIdMapDll, EntryPoint = "DMTerm", CharSet = CharSet.Auto)]
        internal static extern void DMTerm(IntPtr mph);

        [DllImport(mfIdMapDll, EntryPoint = "DMSetCblData", CharSet = CharSet.Auto)]
        internal static extern int DMSetCblData(IntPtr mph, ref IDESC idesc, IntPtr iAddr, int edesc, IntPtr eAddr, int eLen);

        [DllImport(mfIdMapDll, EntryPoint = "DMGetCblData", CharSet = CharSet.Auto)]
        internal static extern int DMGetCblData(IntPtr mph, ref IDESC idesc, IntPtr iAddr, int edesc, IntPtr eAddr, ref int eLen);

		/// <summary>
		/// As a C# struct this defaults to sequential layout. dpic holds the address of a
		/// zero-terminated picture byte string, not an array.
		/// </summary>
		internal struct IDESC {
			internal int dlength;
			internal int dtype;
			internal int dusage;
			internal int dattr;
			internal int dsign;
			internal int ddigits;
			internal int dscaling;
			internal IntPtr dpic;
		}
    }
}
