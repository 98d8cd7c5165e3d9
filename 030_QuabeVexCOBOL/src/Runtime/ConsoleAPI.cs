/*
 * Maps four legacy call numbers onto the current run unit's window: a beep, a one-byte display, a
 * keyboard status query passed to KeyboardAPI, and a screen clear. The class keeps no state
 * between calls.
 */
namespace QuabeVex.COBOL.Runtime {
	using System;
	using System.Linq;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports console functions</summary>
	[Callable]
	[CLSCompliant(false)]
	public class ConsoleAPI {
	
		/// <summary>Support the x'E5' API</summary>
		[Callable]
		public static void CBL_XE5() {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			runUnit.CurrentWindow.Beep();
		}
	
	
		/// <summary>Support the x'82' API</summary>
		[Callable]
		public static int CBL_X82(
			Reference arg0
		) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			IRuntimeWindow window = runUnit.CurrentWindow;
			// Displays exactly one byte, the one at the reference's index, and returns the
			// window's result as the call's return code.
			return window.Display(arg0.Bytes, arg0.Index, 1);
		}
	
	
		/// <summary>Support the x'D9' API</summary>
		[Callable]
		public static int CBL_XD9(
			Reference arg0
		) {
			return KeyboardAPI.CBL_GET_KBD_STATUS(arg0);
		}
	
	
		/// <summary>Support the "x'E4'" API</summary>
		[Callable]
		public static int CBL_XE4() {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
			byte attr;
			// Bit 0 clear in the user flags selects the program's own attribute byte; set, it
			// selects the window's third system attribute. The screen is then cleared to spaces in
			// that attribute.
			if ((saveArea.UserAttributeFlags & 0x01) == 0) {
				attr = saveArea.UserAttributeByte;
			} else {
				attr = runUnit.CurrentWindow.SystemAttributes[2];
			}
			return ScreenAPI.CBL_CLEAR_SCR(
				(byte)' ',
				attr
			);
		}
	}
}
