/*
 * Forwards a request to set a pointer to Reference.SetAddressToPointer for the debugger, turning
 * any exception into a return of -1 so that no failure escapes to the caller.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Debugging
{
    /// <summary>
    /// Class of pointer utility functions.
    /// </summary>
	[CLSCompliant(false)] 
	public class DbgPointer
	{
		public static int SetAddressToPointer(byte[] ptrBytes, int ptrIndex, ref byte[] addrBytes)
		{
			// Passes a null program instance.
			return SetAddressToPointer(ptrBytes, ptrIndex, ref addrBytes, null);
		}

		public static int SetAddressToPointer(byte[] ptrBytes, int ptrIndex, ref byte[] addrBytes, IObjectControl pgInstance)
		{
			try
			{
				return QuabeVex.COBOL.Program.Reference.SetAddressToPointer(ptrBytes, ptrIndex, ref addrBytes, pgInstance);
			}
			catch
			{
				return -1;
			}
		}

	}
}
