using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Supplies the X(B7) syscall function.
    /// </summary>
    [CLSCompliant(false)]
    [Callable()]
    public class XB7API
    {
        [Callable()]
        [Obsolete("Use CBL_..._SCR_ APIs", false)]
        public static int CBL_XB7(ref byte arg0, Reference arg1, Reference arg2)
        {
            int len;
            int start = arg1.Get2CompX();
            // The block carries start, length and stride as big-endian 2-byte fields; length and
            // stride are stored one higher than used.
            len = arg1.Get2CompX(2) - 1;
            int mod = arg1.Get2CompX(4) - 1;
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            // Arguments are passed as (len, start) against the (start, len) parameters, so the
            // value named len reaches start.
            return B7Function(runUnit, (B7Func)arg0, len, start, arg2, mod);
        }


        [Callable()]
        [Obsolete("Use CBL_..._SCR_ APIs", false)]
		public static int CBL_XB7(ref byte arg0, Reference arg1, ref byte arg2)
		{
			int len;
			int start = arg1.Get2CompX();
			len = arg1.Get2CompX(2) - 1;
			int mod = arg1.Get2CompX(4) - 1;
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            return B7Function(runUnit, (B7Func)arg0, len, start, ref arg2, mod);
		}

        internal enum B7Func
		{
			/// <summary>
			/// Read characters from the window image.
			/// </summary>
			ReadChars = 0X00,
			/// <summary>
			/// Write characters to the window image.
			/// </summary>
			WriteChars = 0X01,
			/// <summary>
			/// Read character attributes from the window image.
			/// </summary>
			ReadAttrs = 0X02,
			/// <summary>
			/// Write character attributes to the window image.
			/// </summary>
			WriteAttrs = 0X03,
			/// <summary>
			/// Clear characters in the window image.
			/// </summary>
			ClearChars = 0X04,
			/// <summary>
			/// Clear character attributes in the window image.
			/// </summary>
			ClearAttrs = 0X05,
			/// <summary>
			/// Store characters to the hidden window image
			/// </summary>
			StoreChars = 0X06,
			/// <summary>
			/// Store character attributes to the hidden window image.
			/// </summary>
			StoreAttrs = 0X07,
			/// <summary>
			/// Disable updating of the visible window image.
			/// </summary>
			DisableUpdate = 0X08,
			/// <summary>
			/// Enable updating of the visible window image.
			/// </summary>
			EnableUpdate = 0X09,
            /// <summary>
            /// Write attributes only
            /// </summary>
            StoreAttrs32 = 0X87,
            /// <summary>
            /// Write characters only
            /// </summary>
            WriteCharsOnly = 0X88
        }

		internal static int B7Function(RunUnit runUnit, B7Func func, int start, int len, Reference cblbuf, int mod)
		{
			IRuntimeWindow window = runUnit.CurrentWindow;
			switch(func)
			{
				case B7Func.ReadChars:
				{
					window.ReadText(cblbuf.Bytes, cblbuf.Index, mod, len, start);
					break;
				}
				case B7Func.WriteChars:
				case B7Func.WriteCharsOnly:
                {
                    SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();

                    // There is an extra color reset for this function only if u_attr is off
                    if(func != XB7API.B7Func.WriteCharsOnly && (saveArea.UserAttributeFlags & 0x01) == 0)
                    {
                        byte colour = saveArea.UserAttributeByte;
                        byte[] coloursArray = new byte[len];
                        for(int i=0; i<len; i++)
                        {
                            coloursArray[i] = colour;
                        }
                        window.WriteAttrs(coloursArray, 0, 0, len, start, false);
                    }
                    window.WriteText(cblbuf.Bytes, cblbuf.Index, mod, len, start, true);
                    break;
                }
				case B7Func.ReadAttrs:
				{
					window.ReadAttrs(cblbuf.Bytes, cblbuf.Index, mod, len, start);
					break;
				}
				case B7Func.WriteAttrs:
				{
					window.WriteAttrs(cblbuf.Bytes, cblbuf.Index, mod, len, start, true);
					break;
				}
				case B7Func.ClearChars:
				{
					SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
					// If u_attr is set then set the colours back to its original state
					byte[] backup = new byte[len];
					// When u_attr is set, the user attribute is restored before the span is
					// blanked with spaces.
					if ((saveArea.UserAttributeFlags & 0x01) != 0)
					{
						for(int i=0; i<len; i++)
						{
							backup[i] = saveArea.UserAttributeByte;
						}
						window.WriteAttrs(backup, 0, 0, len, start, false);
					}
					for(int i=0; i<len; i++)
					{
						backup[i] = 0x20;
					}
					window.WriteText(backup, 0, 0, len, start, true);
					break;
				}
				case B7Func.ClearAttrs:
				case B7Func.StoreChars:
				case B7Func.StoreAttrs:
				case B7Func.DisableUpdate:
				case B7Func.EnableUpdate:
				case B7Func.StoreAttrs32:
					break;
			}
			return 0;
		}

		/// <summary>
		/// The single-byte variant performs no screen operation and always returns 0.
		/// </summary>
		internal static int B7Function(RunUnit runUnit, B7Func func, int start, int len, ref byte b, int mod)
		{
			IRuntimeWindow window = runUnit.CurrentWindow;
			return 0;
		}
    }
}
