namespace QuabeVex.COBOL.Runtime {
	using System;
	using System.Linq;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports functions relating to the "x'B8'" API.</summary>
	[CLSCompliant(false)]
	[Callable]
	public class XB8API {

		/// <summary>This function supports C$XB8</summary>
		[Callable]
		[Obsolete("Use CBL_..._SCR_ APIs", false)]
		public static int CBL_XB8(
			Reference arg0,
			Reference arg1,
			Reference arg2,
			Reference arg3
		) {
			// arg1 holds three 2-byte COMP-X words: column count at offset 0, a one-based row and
			// a one-based screen offset at offsets 2 and 4.
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			int numcols = arg1.Get2CompX();
			// Row and offset arrive one-based and are made zero-based here, so a caller passing 1
			// means the first row or position.
			int numrows = arg1.Get2CompX(2) - 1;
			int offset = arg1.Get2CompX(4) - 1;
			IRuntimeWindow window = ru.CurrentWindow;
			switch ((B8Func)arg0[0]) {
			case B8Func.ReadScreen:
				window.ReadText(
					arg2.Bytes,
					arg2.Index,
					offset,
					numcols,
					numrows
				);
				window.ReadAttrs(
					arg3.Bytes,
					arg3.Index,
					offset,
					numcols,
					numrows
				);
				break;
			case B8Func.WriteScreen:
				window.WriteText(
					arg2.Bytes,
					arg2.Index,
					offset,
					numcols,
					numrows,
					false
				);
				window.WriteAttrs(
					arg3.Bytes,
					arg3.Index,
					offset,
					numcols,
					numrows,
					true
				);
				break;
			case B8Func.SwapScreen:
				// this mode is intended to be used when a screen has saved the
				// output before calling a subprogram, and after the screen has
				// returned from the subprogram, so the "saved" screen should
				// now be replace with the subprogram's output.
				byte[] saved = new byte[numcols];
				Reference savedref = new Reference(saved, 0);
				// Current screen text is read before the caller's text is written, so after the
				// write the caller's buffer can receive what was on screen; reversing these steps
				// would lose it.
				window.ReadText(savedref.Bytes, savedref.Index, 0, numcols, numrows);
				window.WriteText(
					arg2.Bytes,
					arg2.Index,
					offset,
					numcols,
					numrows,
					false
				);
				arg2.PutBytes(offset, saved, numcols);
				// The same scratch buffer is reused for attributes, which is only possible because
				// the text has already been copied into arg2.
				window.ReadAttrs(savedref.Bytes, savedref.Index, 0, numcols, numrows);
				window.WriteAttrs(
					arg3.Bytes,
					arg3.Index,
					offset,
					numcols,
					numrows,
					true
				);
				arg3.PutBytes(offset, saved, numcols);
				break;
			// Any function byte other than 0, 1 or 2 raises runtime error 107.
			default:
				string unrecognized = "x'B8' function "
				                      + arg0[0].ToString()
				                      + " not yet implemented";
				throw new COBOLRuntimeException(
					ru,
					107,
					new ArgumentException(unrecognized)
				);
			}
			return 0;
		}

		/// <summary>
		/// Values follow the function byte in arg0: 0 reads, 1 writes, 2 swaps.
		/// </summary>
		private enum B8Func {
			ReadScreen = 0,
			WriteScreen,
			SwapScreen
		};
	}
}
