using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// Not publically callable
	/// </summary>
    [Callable()]
    [CLSCompliant(false)]
    public class XA7API
    {
        /// <summary>
        /// Bit values for the screen-type byte; only GetScreenType reports a type, and it returns
        /// the fixed value 0x11 built from COLOUR and VGA.
        /// </summary>
        private const uint OPSCRN_VID_MONO = 0x00000000;    /* Monochrome                           */
        private const uint OPSCRN_VID_COLOUR = 0x00000001;  /* Colour                               */
        private const uint OPSCRN_VID_3270 = 0x00000002;    /* 3270 (IBM dependent monochrome)      */
        private const uint OPSCRN_VID_GENERIC = 0x00000004; /* "Generic" video type                 */
        private const uint OPSCRN_VID_EGA = 0x00000008;     /* Enhanced Colour Graphics             */
        private const uint OPSCRN_VID_VGA = 0x00000010;     /* VGA adapter                          */
        private const uint OPSCRN_VID_PLASMA = 0x00000020;  /* Gas panel display interface          */
        private const uint OPSCRN_VID_5550 = 0x00000080;    /* CUA87 Terminal                       */
        private enum A7Func
        {
            ClearAttributes   = 0,              /*!< %A7(0="A7CA") Clear the attributes           */
            WriteHighlighting = 1,              /*!< %A7(1="A7HI") Write highlighting attributes  */
            SwapScreens       = 2,              /*!< %A7(2="A7SWP") Swap hidden/shown screen      */
            WriteAttribute    = 3,              /*!< %A7(3="A7AO") Write attribute (only)         */
            ScrollUp          = 4,              /*!< %A7(4="A7UP") Scroll screen up               */
            ScrollDown        = 5,              /*!< %A7(5="A7DOWN") Scroll screen down           */
            GetUserAttrib     = 6,              /*!< %A7(6="A7GETUAT") Get user attribute         */
            SetUserAttrib     = 7,              /*!< %A7(7="A7SETUAT") Set user attribute         */
            GetScreenSize     = 8,              /*!< %A7(8="A7SIZE") Get screen dimensions        */
            SetScreenSize     = 9,              /*!< %A7(9="A7SETSIZ") Set screen dimensions      */
            GetCursorPos      = 10,             /*!< %A7(10="A7GETCUR") Get cursor position       */
            GetScrollLength   = 11,             /*!< %A7(11="A7GETSCRL") Get scroll length        */
            SetTrapChar       = 12,             /*!< %A7(12="A7SETTRP") Set trap char (no acton)  */
            ResetTrapChar     = 13,             /*!< %A7(13="A7RESTRP") Reset trap char (no acton)*/
            SetScrollWindow   = 14,             /*!< %A7(14="A7SETSCRL") Set scroll window        */
            CopyToHiddenScreen = 15,            /*!< %A7(15="A7COPY") Copy to/from hidden screen  */
            SwitchUserAttribute = 16,           /*!< %A7(16="A7USRATBLK") Switch user attributes   */
            SetCursorShape    = 17,             /*!< %A7(17="A7SCRS") Set cursor shape            */
            SwitchAnsiOutput  = 18,             /*!< %A7(18="A7SCRA") Switch ansi output          */
            SetFlagByte       = 19,             /*!< %A7(19="A7SFLG") Set flag byte               */
            GetSystemAttributes = 20,           /*!< %A7(20="A7GETSYSAT") Get system attributes    */
            SetSystemAttributes = 21,           /*!< %A7(21="SETGETSYSAT Set system attributes    */
            GetSystemCursors  = 22,             /*!< %A7(22="A7GETSYSCUR") Get system cursors      */
            SetSystemCursors  = 23,             /*!< %A7(23="A7SETSYSCUR") Set system cursors      */
            ReadFlagByte      = 24,             /*!< %A7(24="A7RFLG") Read flag byte               */
            GetScreenType     = 25,             /*!< %A7(25="A7SCRTYP") Get screen type            */
            Unused            = 26,
            SetUserAttribute  = 27,             /*!< %A7(27="A7USATTRS") Set user attribute        */
        }

        /// <summary>
        /// Single-byte overload: the byte is wrapped in a one-element buffer so the shared handler
        /// can index it, and is copied back so any result reaches the caller.
        /// </summary>
        [Callable()]
        public static void CBL_XA7(ref byte arg0, ref byte arg1)
        {
            byte[] am = new byte[1];
            am[0] = arg1;
            CblXA7(ref arg0, new Reference(am, 0));
            arg1 = am[0];
        }

        [Callable()]
		public static void CBL_XA7(ref byte arg0, Reference arg1)
        {
			CblXA7(ref arg0, arg1);
		}

		/// <summary>
		/// Dispatches on the function number in arg0; arg1 is the parameter block, whose layout
		/// depends on the function.
		/// </summary>
		private static void CblXA7(ref byte arg0, Reference arg1)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();

			IRuntimeWindow window = runUnit.CurrentWindow;
			switch((A7Func)arg0)
			{
				case A7Func.ClearAttributes:
				case A7Func.WriteHighlighting:
				case A7Func.WriteAttribute:
				{
					int start;
					int len;
					window = runUnit.CurrentWindow;
					// Row-major screen offset from row arg1[0] and column arg1[1]; on an 80-column
					// screen, row 2 column 5 gives 2*80+5 = 165.
					start = arg1[0] * window.ScreenSize.Width + arg1[1];
					// Length is end column minus start column, so a single-column span gives zero.
					len = arg1[2] - arg1[1];
					byte attr;
					XB7API.B7Func func;
					switch((A7Func)arg0)
					{
						// The default label only satisfies definite assignment; the outer case
						// list admits just these three functions.
						default:
						case A7Func.ClearAttributes:
							func = XB7API.B7Func.ClearAttrs ;
							attr = 0;
							break;
						case A7Func.WriteHighlighting:
							SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
							func = XB7API.B7Func.StoreAttrs32;
							attr = saveArea.UserAttributeByte;
							break;
						case A7Func.WriteAttribute:
							func = XB7API.B7Func.StoreAttrs32;
							attr = arg1[3];
							break;
					}
					// ClearAttrs and StoreAttrs32 both fall into the no-op cases of the byte
					// overload of B7Function, so this call has no effect on the screen.
					XB7API.B7Function(runUnit, func, start, len, ref attr, 0);
					break;
				}
				case A7Func.ScrollUp:
				{
					window.ScrollUp(arg1[0], arg1[1], arg1[2]);
					break;
				}
				case A7Func.ScrollDown:
				{
					window.ScrollDown(arg1[0], arg1[1], arg1[2]);
					break;
				}
				case A7Func.GetUserAttrib:
				{
					SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
					arg1[0] = saveArea.UserAttributeByte;
					break;
				}
				case A7Func.SetUserAttrib:
				{
					SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
					saveArea.UserAttributeByte = arg1[0];
					break;
				}
				case A7Func.GetScreenSize:
				{
					GenericSize size = window.ScreenSize;
					// The block reports the start position as zero, then the last row and column
					// as zero-based values, so 25x80 is returned as 24 and 79.
					arg1.Put2CompX(0);	// Start character position
					arg1[2] = (byte)(size.Height - 1);
					arg1[3] = (byte)(size.Width - 1);
					break;
				}
				case A7Func.SetScreenSize:
				{
					// Inverse of GetScreenSize: zero-based last row and column are turned back
					// into counts, so 24 and 79 give 25x80.
					GenericSize size = new GenericSize(arg1[2]+1, arg1[3]+1);
					window.ScreenSize = size;
					break;
				}
				case A7Func.GetCursorPos:
				{
					arg1[0] = (byte)window.CursorPosition.Y;
					arg1[1] = (byte)window.CursorPosition.X;
					break;
				}
				case A7Func.GetScrollLength:
				{
					GenericRectangle rect = window.ScrollRegion;
					// A length is reported only for a window that starts at row 1, as
					// SetScrollWindow builds it; any other region reads back as zero.
					if (rect.Top == 1)
					{
						arg1[0] = (byte)(rect.Bottom - 1);
					}
					else
					{
						arg1[0] = 0;
					}
					break;
				}
				case A7Func.SetScrollWindow:
				{
					int rowCount = arg1[0];
					GenericRectangle rect;
					// Zero restores scrolling over the whole screen; otherwise the window starts
					// at row 1 and is rowCount rows deep across the full width.
					if (rowCount == 0)
					{
						rect = new GenericRectangle(new GenericPoint(0, 0), window.ScreenSize);
					}
					else
					{
						rect = new GenericRectangle(0, 1, window.ScreenSize.Width, rowCount);
					}
					window.ScrollRegion = rect;
					break;
				}
				case A7Func.SwitchUserAttribute:
				{
					UserAttributeControl(runUnit, (UserAttributeFlags)arg1[0]);
					break;
				}
				case A7Func.SetCursorShape:
				{
					int bottom = arg1[0];
					int top = arg1[1];
					int cursorType = 1;
					// Cursor scan lines arrive in 128ths of the cell and are rescaled to percent,
					// so 64 becomes 50.
					top = (top * 100) / 128;
					bottom = (bottom * 100) / 128;
					// 1/6 of the way through the cell is where the
					// transition from underline to block occurs
					if (bottom < top)
					{
						cursorType = 1;
					}
					else
					{
						// The height in percent is inclusive of both ends, and anything under 17
						// is raised to 17, about one sixth of the cell.
						cursorType = (1 + bottom - top);
						if (cursorType < 17)
						{
							cursorType = 17;
						}
					}
					window.CursorShape = (ushort)cursorType;
					break;
				}
				case A7Func.GetSystemAttributes :
				{
					byte[] systemAttributes = window.SystemAttributes;
					arg1.PutBytes(0, systemAttributes, 16);
					break;
				}
				case A7Func.SetSystemAttributes :
				{
					window.SystemAttributes = arg1.GetBytes(0, 16);
					break;
				}
				case A7Func.GetSystemCursors:
				{
					// The caller's buffer must hold two bytes per cursor entry; SetSystemCursors
					// always reads exactly eight entries, 16 bytes.
					int count = window.SystemCursors.Length;
					for(int i=0; i<count; i++)
					{
						arg1.Put2Comp5(i*2, window.SystemCursors[i]);
					}
					break;
				}
				case A7Func.SetSystemCursors:
				{
					ushort[] cursors = new ushort[8];
					for(int i=0; i<8; i++)
					{
						cursors[i] = arg1.Get2Comp5(i*2);
					}
					window.SystemCursors = cursors;
					break;
				}
				case A7Func.GetScreenType :
				{
					arg1[0] = 0x11;
					break;
				}
				case A7Func.SetUserAttribute:
				{
					// Converts the caller's four bytes to the window's layout before they are
					// applied.
					uint flags = mFt_sh_scrn_sysatbyte_get_p(arg1.Get4CompX());
					// The window computes the attribute byte from the flags; only the program's
					// save area keeps it, and the window's own byte is put back afterwards.
					byte oldAttrs = window.UserAttributeByte;
					window.UserAttribute = flags;
					SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
					saveArea.UserAttributeByte = window.UserAttributeByte;
					window.UserAttributeByte = oldAttrs;
					break;
				}
				case A7Func.SwapScreens:
				case A7Func.SetTrapChar:
				case A7Func.ResetTrapChar:
				case A7Func.CopyToHiddenScreen:
				case A7Func.SwitchAnsiOutput:
				case A7Func.SetFlagByte:
				case A7Func.ReadFlagByte:
					break;
				// Numbers outside the enum, including the unlisted 26, raise runtime error 107.
				default:
					string message = "x'A7' function "+arg0.ToString()+" not yet implemented";
					throw new COBOLRuntimeException(runUnit, 107, new ArgumentException(message));
			}
		}

		[Flags]
		internal enum UserAttributeFlags
		{
			UattrFlag = 0x01,	// UATTR flag indicating if we're currently in use (Set to zero)
			UInherit = 0x08,	// Inherit = x'01000000'  or x'08'
			UCaller = 0x20,		// Caller =  x'20000000'  or x'20'
		}


		/// <summary>
		/// Rotates left by one byte: 0xAABBCCDD becomes 0xBBCCDDAA.
		/// </summary>
		private static uint mFt_sh_scrn_sysatbyte_get_p(uint genat)
		{
			// Move the high byte to the bottom and shift the rest up by one byte
			return ((genat >> 24) & 0x000000ff) | (genat << 8);
		}


		/// <summary>
		/// With the inherit flag, copies the function-key table and attribute byte from a
		/// non-system program on the call stack and marks u_attr in use; otherwise ORs the flag
		/// into the stored flags.
		/// </summary>
		private static void UserAttributeControl(RunUnit runUnit, UserAttributeFlags flag)
		{
			SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
			if((flag & UserAttributeFlags.UInherit) != 0)
			{
				int callstackIndex = 0;
				CallStackEntry cse;
				CallStackEntry callerCSE = null;
				SaveArea callerSA = null;
				RunUnitThread thread = RunUnit.GetCurrentRunUnitThread();
				// The loop does not stop at the first match, so the last qualifying entry returned
				// by PeekCallStack wins.
				while ((cse = thread.PeekCallStack (callstackIndex++)) != null)
				{
					SaveArea sa = runUnit.GetSaveArea(cse.ProgramType);
					if(sa != null && !sa.classInfo.attrs.IsSystemProgram)
					{
						callerCSE = cse;
						callerSA = sa;
					}
				}
				if(callerCSE != null)
				{
					if (callerSA.b0Table != null)
					{
						// The copy shares the caller's key bytes and status byte, because the copy
						// constructor goes through Replace.
						saveArea.b0Table  = new FunctionKeyTable(callerSA.b0Table);
					}
					saveArea.UserAttributeByte = callerSA.UserAttributeByte;
					runUnit.CurrentWindow.UserAttributeByte = callerSA.UserAttributeByte;

					saveArea.UserAttributeFlags = (byte)UserAttributeFlags.UattrFlag;
				}
			}
			else
			{
				UserAttributeFlags currentFlag = (UserAttributeFlags)saveArea.UserAttributeFlags;
				currentFlag &= ~UserAttributeFlags.UattrFlag; // Ensure u_attr flag is removed as it can be inherited
				currentFlag |= flag;
				saveArea.UserAttributeFlags = (byte)currentFlag;
			}
		}
    }
}
