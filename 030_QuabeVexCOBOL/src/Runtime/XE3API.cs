/*
 * Reports the current window's last row and column index, height and width minus one, each
 * truncated to a byte; a 25 by 80 screen gives 24 and 79, and the call returns 0.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports functions relating to "x'E3'"</summary>
	[Callable]
	public class XE3API {
		/// <summary>This function is superceded by CBL_GET_SCR_SIZE</summary>
		[Callable]
		[Obsolete("Use CBL_GET_SCR_SIZE", false)]
		public static int CBL_XE3(
			ref byte arg0,
			ref byte arg1
		) {
			RunUnit runtime = RunUnit.GetCurrentRunUnit();
			IRuntimeWindow window = runtime.CurrentWindow;
			arg0 = (byte)(window.ScreenSize.Height - 1);
			arg1 = (byte)(window.ScreenSize.Width - 1);
			return 0;
		}
	}
}
