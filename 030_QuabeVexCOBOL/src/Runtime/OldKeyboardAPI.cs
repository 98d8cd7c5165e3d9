/*
 * Two legacy call numbers, x'81' and x'83', both forward their argument unchanged to
 * KeyboardAPI.CBL_READ_KBD_CHAR and return its result, so they behave identically.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports functions for direct console I/O</summary>
	[Callable]
	public class OldKeyboardAPI {
		[CLSCompliant(false)]
		[Callable]
		[Obsolete("Use CBL_READ_KBD_CHAR", false)]
		public static int CBL_X81(
			Reference p1
		) {
			return KeyboardAPI.CBL_READ_KBD_CHAR(p1);
		}

		[CLSCompliant(false)]
		[Callable]
		[Obsolete("Use CBL_READ_KBD_CHAR", false)]
		public static int CBL_X83(
			Reference p1
		) {
			return KeyboardAPI.CBL_READ_KBD_CHAR(p1);
		}
	}
}
