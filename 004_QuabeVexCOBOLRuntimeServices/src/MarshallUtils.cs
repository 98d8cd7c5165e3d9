using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.RuntimeServices {
	/// <summary>
	/// Summary description for MarshallUtils.
	/// </summary>
	public class MarshallUtils {

		/// <summary>
		/// Extracts an array of bytes from an object.
		/// </summary>
		public static Byte [] GetBytes(Object anything) {

			// A null argument is rejected at once, before SizeOf, so the caller gets a clear
			// argument error.
			if (anything == null) {
				throw new System.ArgumentNullException();
			}

			// The size is the unmanaged layout size, which can differ from the managed size of the
			// object.
			int rawsize = Marshal.SizeOf(anything);
			IntPtr buffer = Marshal.AllocHGlobal(rawsize);
			Marshal.StructureToPtr(anything, buffer, false);

			Byte[] rawdatas = new Byte[rawsize];
			Marshal.Copy(buffer, rawdatas, 0, rawsize);
			// The unmanaged buffer is freed only when no call throws first; an exception on the
			// way leaks it.
			Marshal.FreeHGlobal(buffer);
			return rawdatas;
		}
		/// <summary>
		/// Fills a structure object from an array of bytes.
		/// </summary>
		public static object GetStruct(byte[] rawData, int position, Type anyType) {
			int rawsize = Marshal.SizeOf(anyType);
			// Only the total length is checked, not position plus size, so a nonzero position can
			// still read past the end.
			if (rawsize > rawData.Length) {
				return null;
			}

			IntPtr buffer = Marshal.AllocHGlobal(rawsize);
			Marshal.Copy(rawData, position, buffer, rawsize);
			object retobj = Marshal.PtrToStructure(buffer, anyType);
			Marshal.FreeHGlobal(buffer);
			return retobj;
		}
	}
}
