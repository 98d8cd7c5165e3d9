using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Class for forwarding native FileHandler entry points.
    /// </summary>
	[CLSCompliant(false)] 
	[Callable]
	public class FileHandling
	{
		/// <summary>
		/// Entry for ACUFH.
		/// </summary>
		/// <param name="op">Ref describing the operation.</param>
		/// <param name="FCD">Ref describing theFile Control Data.</param>
		[Callable]
		public static void ACUFH(Reference op, Reference FCD)
		{
			// Passes the raw backing arrays with their start indexes, so the native side works
			// directly on the op and FCD data items.
			RuntimePlatform.Acufh(op.Bytes, op.Index, FCD.Bytes, FCD.Index);
		}

		/// <summary>
		/// Entry for NATIVEFH.
		/// </summary>
		/// <param name="op">Ref describing the operation.</param>
		/// <param name="FCD">Ref describing theFile Control Data.</param>
		[Callable]
		public static void NATIVEFH(Reference op, Reference FCD)
		{
			// Same forwarding pattern as ACUFH; a null Reference throws NullReferenceException
			// before the call.
			RuntimePlatform.NativeFH(op.Bytes, op.Index, FCD.Bytes, FCD.Index);
		}

		/// <summary>
		/// Entry for NATIVESM.
		/// </summary>
		/// <param name="op">Ref describing the operation.</param>
		/// <param name="FCD">Ref describing theFile Control Data.</param>
		[Callable]
		public static void NATIVESM(Reference op, Reference FCD)
		{
			// Same forwarding pattern as the other entries; no result is returned, so outcomes
			// must be read from the data items.
			RuntimePlatform.NativeSM(op.Bytes, op.Index, FCD.Bytes, FCD.Index);
		}
	}
}
