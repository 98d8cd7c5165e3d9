/*
 * Turns a call carrying a one-byte error number into a COBOLRuntimeException for the current run
 * unit; the call never returns normally.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	[CLSCompliant(false)]
	[Callable]
	public class X8FAPI {
		[Callable]
		public static void CBL_X8F(
			ref byte arg0
		) {
			throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), arg0);
		}
	}
}
