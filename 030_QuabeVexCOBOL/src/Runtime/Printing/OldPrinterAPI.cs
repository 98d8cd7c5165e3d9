/*
 * Maps the older PC_WIN_* printer entry points onto the newer PrinterAPI and Printer2API calls.
 * Every entry first asks RuntimePlatform.CanDoPrinting and returns 128 when printing is
 * unavailable, before touching any argument. Callers hold 16-bit ids. The current run unit's
 * X2Handles table maps those ids to the 32-bit handles the newer calls use. An id from
 * PC_WIN_OPEN_PRINTER or PC_WIN_LOAD_PBMP stays valid until the matching close or free releases
 * it. Zero-terminated caller strings are rebuilt as buffers with a 2-byte length prefix before
 * forwarding, and return codes pass through narrowed to ushort.
 */
using System;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime.Printing
{
	/// <summary>
	/// Holds no fields of its own; open printers and loaded bitmaps are tracked only through the
	/// run unit's X2Handles table.
	/// </summary>
	[CLSCompliant(false)]
	[Callable]
	public class OldPrinterAPI
	{
		/* PC_WIN_OPEN_PRINTER: Open a printer so that we can write to it     */
		        /*                      Equivalent to PC_PRINTER_OPEN
		 *              Printer handle is now new handle if successful, zero
		 *              otherwise
		 */
		[Callable]
		[Obsolete("Use PC_WIN_OPEN_PRINTER_EXT", false)]
		public static ushort PC_WIN_OPEN_PRINTER(ref ushort hPrinter)
		{
			// Behaves as the extended form with no printer name and options 0, so the default name
			// in PC_WIN_OPEN_PRINTER_EXT is used.
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			return PC_WIN_OPEN_PRINTER_EXT(ref hPrinter, Reference.getNull(), 0);
		}

		/* PC_WIN_OPEN_PRINTER_EXT: Open a printer so that we can write to it */
		/*                          Equivalent to PC_PRINTER_OPEN
		 *              Printer handle is now new handle if successful, zero
		 *              otherwise
		 */
		[Callable]
		[Obsolete("Use PC_WIN_OPEN_PRINTER_EXT", false)]
		public static ushort PC_WIN_OPEN_PRINTER_EXT(ref ushort hPrinter, Reference pname, ushort options)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;

			// Used when pname is null; the name and its length then come from this string rather
			// than from caller memory.
			string defaultPName = "Text document";
			UInt32 hPtr = 0;

			string name;
			int length;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			if (pname.IsNull)
			{
				name = defaultPName;
				length = defaultPName.Length;
			}
			else
			{
				// Counts bytes up to the first zero byte; e.g. memory holding LPT1 followed by 0
				// gives length 4, and GetString then converts those 4 bytes using the run unit.
				for (length = 0; pname[length] != 0; length++) ;
				name = pname.GetString(length, ru);
			}

			// Builds the length-prefixed form the open call takes: 2 bytes of length, then the
			// text. LPT1 therefore needs a 6-byte buffer, with 4 in bytes 0-1 and the text in
			// bytes 2-5.
			Reference name2 = new Reference(length + 2);
			name2.Put2Comp5((ushort)length);
			name2.PutString(2, name, ru);

			// hPtr receives the 32-bit printer handle; options are passed through unchanged.
			ushort ret = (ushort)PrinterAPI.PC_PRINTER_OPEN(ref hPtr, name2, options, 0);
			if (ret == 0)
				hPrinter = (ushort)RunUnit.GetCurrentRunUnit().X2Handles.AllocateHandle(hPtr);
			return ret;
		}

		/* PC_WIN_WRITE_PRINTER: Write text to printer */
		/*                      Equivalent to PC_PRINTER_WRITE */
		[Callable]
		[Obsolete("Use PC_PRINTER_WRITE", false)]
		public static ushort PC_WIN_WRITE_PRINTER(ref ushort hPrinter, Reference text, ushort size)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;

			// A size of 0 means the text is zero-terminated: the loop counts bytes up to the first
			// 0, so HELLO followed by 0 is sent as 5 bytes. Any other size is used as given, and
			// the text is not scanned.
			int length = size;
			if (length == 0)
			{
				for (; text[length] != 0; length++) ;
			}

			// The caller's id is only a key into X2Handles; the stored value is the handle that
			// PC_PRINTER_OPEN returned.
			UInt32 hPtr = (UInt32)RunUnit.GetCurrentRunUnit().X2Handles[hPrinter];
			ushort ret = (ushort)PrinterAPI.PC_PRINTER_WRITE(ref hPtr, text, (UInt32)length);
			return ret;
		}

		/* PC_WIN_CLOSE_PRINTER: Closes printer */
		/*                      Equivalent to PC_PRINTER_CLOSE */
		[Callable]
		[Obsolete("Use PC_PRINTER_CLOSE", false)]
		public static ushort PC_WIN_CLOSE_PRINTER(ref ushort hPrinter)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			UInt32 hPtr = (UInt32)ru.X2Handles[hPrinter];
			ushort ret = (ushort)PrinterAPI.PC_PRINTER_CLOSE(ref hPtr);
			// The table slot is released and the caller's id zeroed only after a successful close.
			// A failed close leaves the id usable for another attempt; after success the old id
			// must not be passed again.
			if (ret == 0)
			{
				ru.X2Handles.FreeHandle(hPrinter);
				hPrinter = 0;
			}
			return ret;
		}

		/* PC_WIN_SET_PCOLOR: Sets printer colour */
		/*                    Equivalent to PC_PRINTER_SET_COLOR */
		[Callable]
		[Obsolete("Use PC_PRINTER_SET_COLOR", false)]
		public static ushort PC_WIN_SET_PCOLOR(ref ushort hPrinter, byte foreOrBack, byte red, byte green, byte blue)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			UInt32 hPtr = (UInt32)RunUnit.GetCurrentRunUnit().X2Handles[hPrinter];
			// Shifts the caller's selector up by one before forwarding, so 0 arrives as 1 and 1 as
			// 2; the byte addition wraps, so 255 becomes 0.
			foreOrBack = (byte)(foreOrBack + 1);
			ushort ret = (ushort)Printer2API.PC_PRINTER_SET_COLOR(ref hPtr, foreOrBack, red, green, blue);
			return ret;
		}

		/* PC_WIN_PRINTER_CONTROL: Controls printer callback function */
		/*                         Equivalent to PC_PRINTER_CONTROL */
		[Callable]
		[Obsolete("Use PC_PRINTER_CONTROL", false)]
		public static ushort PC_WIN_PRINTER_CONTROL(ref ushort hPrinter, ushort option)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;

			UInt32 hPtr = (UInt32)RunUnit.GetCurrentRunUnit().X2Handles[hPrinter];
			ushort ret = (ushort)PrinterAPI.PC_PRINTER_CONTROL(ref hPtr, option);
			return ret;
		}

		/* PC_WIN_PRINT_FILE: Prints file to windows printer */
		/*                   Equivalent to PC_PRINT_FILE */
		[Callable]
		[Obsolete("Use PC_PRINT_FILE", false)]
		public static ushort PC_WIN_PRINT_FILE(Reference filename)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;

			int length;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			// Uses the same zero-terminated scan as the open call. The resulting length-prefixed
			// buffer name2 is then passed as both the file name and the document name, with setup
			// 0.
			for (length = 0; filename[length] != 0; length++) ;
			string name = filename.GetString(0, length, ru);
			Reference name2 = new Reference(length + 2);
			name2.Put2Comp5((ushort)length);
			name2.PutString(2, name, ru);

			ushort ret = (ushort)PrinterAPI.PC_PRINT_FILE(name2, name2, 0, 0);
			return ret;
		}

		/* PC_WIN_PRINT_FILE_EXT: Prints file to windows printer in a number of ways */
		/*                        Equivalent to PC_PRINT_FILE */

		[Callable]
		[Obsolete("Use PC_PRINT_FILE", false)]
		public static ushort PC_WIN_PRINT_FILE_EXT(Reference filename, Reference docname, ushort setup)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;

			int length;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			// Filename and docname are each scanned to their zero terminator and each is rebuilt
			// as its own length-prefixed buffer; setup is forwarded unchanged.
			for (length = 0; filename[length] != 0; length++) ;
			string name = filename.GetString(length, ru);
			int length2 = 0;
			length2 = 0;
			for (; docname[length2] != 0; length2++) ;
			string name2 = docname.GetString(length2, ru);
			Reference name3 = new Reference(length + 2);
			Reference docname2 = new Reference(length2 + 2);
			name3.Put2Comp5((ushort)length);
			name3.PutString(2, name, ru);
			docname2.Put2Comp5((ushort)length2);
			docname2.PutString(2, name2, ru);

			ushort ret = (ushort)PrinterAPI.PC_PRINT_FILE(name3, docname2, setup, 0);
			return ret;
		}

		/// <summary>
		/// Mirrors the older info block the caller supplies: ten fields packed without padding into
		/// 30 bytes. PutBytes writes them at fixed offsets, whatever the in-memory layout of the
		/// struct.
		/// </summary>
		private struct OLD_PRT_USER_INFO
		{
			internal ushort size;
			internal uint hdc;
			internal ushort orientation;
			internal ushort rows;
			internal ushort cols;
			internal ushort rowsleft;
			internal int horz_size;
			internal int vert_size;
			internal int curX;
			internal int curY;

			/* 2 bytes + 4 bytes + 2 bytes + 2 bytes + 2 bytes + 2 bytes + 4 bytes + 4 bytes + 4 bytes + 4 bytes = 30 bytes (not including paddings)*/
			internal static int Size { get { return 30; } }

			/// <summary>
			/// Offsets follow field order with no gaps: 2-byte fields at 0, 6, 8, 10 and 12, and
			/// 4-byte fields at 2, 14, 18, 22 and 26, so curY ends at byte 30. The signed sizes and
			/// positions are stored by bit pattern through the uint casts.
			/// </summary>
			internal void PutBytes(Reference ptr)
			{
				ptr.Put2Comp5(0, size);
				ptr.Put4Comp5(2, hdc);
				ptr.Put2Comp5(6, orientation);
				ptr.Put2Comp5(8, rows);
				ptr.Put2Comp5(10, cols);
				ptr.Put2Comp5(12, rowsleft);
				ptr.Put4Comp5(14, (uint)horz_size);
				ptr.Put4Comp5(18, (uint)vert_size);
				ptr.Put4Comp5(22, (uint)curX);
				ptr.Put4Comp5(26, (uint)curY);
			}
		}

		/* PC_WIN_PRINTER_INFO: Fill out PRT_USER_INFO structure */
		/*                          Equivalent to PC_PRINTER_INFO */
		[Callable]
		[Obsolete("Use PC_PRINTER_INFO", false)]
		public static ushort PC_WIN_PRINTER_INFO(ref ushort hPrinter, Reference userinfo)
		{

			if (!RuntimePlatform.CanDoPrinting()) return 128;

			RunUnit runUnit = RunUnit.GetCurrentRunUnit();

			UInt32 hPtr = (UInt32)runUnit.X2Handles[hPrinter];

			// The first 2 bytes of the caller's block give its size. Only 30, the old layout, is
			// accepted; any other value returns 22 without calling the printer layer.
			ushort infoSize = userinfo.Get2Comp5();

			/* This function will only work with the OLD struct passed in,
			 * so any other size is rejected.
			 */
			if (infoSize != OLD_PRT_USER_INFO.Size)
			{
				/* ERR-PROGRAM-MISMATCH */
				return 22;
			}


			// Data is fetched in the newer layout into a scratch buffer sized for the run unit's
			// pointer width, e.g. 52 bytes with 4-byte pointers or 56 with 8-byte pointers. The
			// size field at its start is set to that length before the call.
			int tmpInfoSize = PRT_USER_INFO_1.InfoSize(runUnit);

			byte[] tmp = new byte[tmpInfoSize];
			Reference tmpInfo = new Reference(tmp, 0);
			tmpInfo.Put4Comp5((UInt32)tmp.Length);
			int ret = Printer2API.PC_PRINTER_INFO(ref hPtr, tmpInfo);
			// Parsed with no printer attached, so the values come only from what PC_PRINTER_INFO
			// wrote into the scratch buffer.
			PRT_USER_INFO_1 info = new PRT_USER_INFO_1(null, runUnit, tmpInfo);

			if (ret == 0)
			{
				// The caller's block is written only on success. The newer 32-bit counts are
				// narrowed to ushort, so a rows value of 70000 arrives as 4464. hps, min_horiz and
				// min_vert have no place in the old layout and are dropped.
				OLD_PRT_USER_INFO olduser_info = new OLD_PRT_USER_INFO ();
				olduser_info.size = (ushort)OLD_PRT_USER_INFO.Size;
				olduser_info.hdc = (UInt32)info.hdc;
				olduser_info.orientation = (ushort)info.orientation;
				olduser_info.rows = (ushort)info.rows;
				olduser_info.cols = (ushort)info.cols;
				olduser_info.rowsleft = (ushort)info.rowsleft;
				olduser_info.horz_size = (int)info.horz_size;
				olduser_info.vert_size = (int)info.vert_size;
				olduser_info.curX = (int)info.curX;
				olduser_info.curY = (int)info.curY;
				olduser_info.PutBytes(userinfo);
			}

			return (ushort)ret;
		}

		/* PC_WIN_SET_PFONT: Sets printer font */
		/*                   Equivalent to PC_PRINTER_SET_FONT */
		[Callable]
		[Obsolete("Use PC_PRINTER_SET_FONT", false)]
		public static ushort PC_WIN_SET_PFONT(ref ushort hPrinter, Reference fontname, ushort pointsize, ushort style)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			UInt32 hPtr = (UInt32)ru.X2Handles[hPrinter];
			int length;
			for (length = 0; fontname[length] != 0; length++) ;
			string name = fontname.GetString(length, ru);
			Reference name2 = new Reference(length + 2);
			name2.Put2Comp5((UInt16)length);
			name2.PutString(2, name, ru);
			ushort ret = (ushort)Printer2API.PC_PRINTER_SET_FONT(ref hPtr, name2, pointsize, style);
			return ret;
		}

		/* PC_WIN_FREE_PBMP: Frees bit map for priting*/
		/*                   Equivalent to PC_PRINTER_FREE_BMP*/
		[Callable]
		[Obsolete("Use PC_PRINTER_FREE_BMP", false)]
		public static ushort PC_WIN_FREE_PBMP(ref ushort hPrinter, ref ushort pBmpId)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;

			RunUnit ru = RunUnit.GetCurrentRunUnit();

			UInt32 hPtr = (UInt32)ru.X2Handles[hPrinter];
			// Bitmap ids share the X2Handles table with printer ids, so the same table resolves
			// both.
			int pbmp = (int)ru.X2Handles[pBmpId];
			ushort ret = (ushort)Printer2API.PC_PRINTER_FREE_BMP(ref hPtr, (UInt32)pbmp);
			// The bitmap's slot is released only when the free succeeded; pBmpId itself is left
			// unchanged.
			if (ret == 0) ru.X2Handles.FreeHandle(pBmpId);
			return ret;
		}

		/* PC_WIN_LOAD_PBMP: Loads a bitmap file from disk */
		/*                    Equivalent to PC_PRINTER_LOAD_BMP */
		[Callable]
		[Obsolete("Use PC_PRINTER_LOAD_BMP", false)]
		public static ushort PC_WIN_LOAD_PBMP(ref ushort hPrinter, Reference bmpname, ref ushort pBmpId)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			UInt32 hPtr = (UInt32)ru.X2Handles[hPrinter];
			UInt32 rPBmp = 0;
			// rPBmp receives the 32-bit bitmap handle. The bitmap name is forwarded as the
			// caller's reference, without the length-prefix conversion applied to other strings
			// here.
			ushort ret = (ushort)Printer2API.PC_PRINTER_LOAD_BMP(ref hPtr, bmpname, ref rPBmp);
			if (ret == 0)
			{
				// Only a successful load allocates an id and writes it back; on failure pBmpId
				// keeps the value passed in.
				ushort newBId = (ushort)ru.X2Handles.AllocateHandle(rPBmp);
				pBmpId = newBId;
			}
			return ret;
		}

		/* PC_WIN_WRITE_PBMP: Asks printer to write bitmap to the printer coords given*/
		/*                    Equivalent to PC_PRINTER_WRITE_BMP */
		[Callable]
		[Obsolete("Use PC_PRINTER_WRITE_BMP", false)]
		public static ushort PC_WIN_WRITE_PBMP(ref ushort hPrinter, ref ushort pBmpId, ushort row, ushort col, ushort width, ushort height)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			UInt32 hPtr = (UInt32)ru.X2Handles[hPrinter];
			UInt32 pbmp = (UInt32)ru.X2Handles[pBmpId];
			// The third argument is fixed at 0; row, col, width and height pass through unchanged.
			ushort ret = (ushort)Printer2API.PC_PRINTER_WRITE_BMP(ref hPtr, pbmp, 0, row, col, width, height);
			return ret;
		}

		/* PC_WIN_SET_PDEFAULT: Sets the default printer*/
		/*                      Equivalent to PC_PRINTER_SET_DEFAULT*/
		[Callable]
		[Obsolete("Use PC_PRINTER_SET_DEFAULT", false)]
		public static ushort PC_WIN_SET_PDEFAULT(Reference printername)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			int length;
			// The printer name gets the same zero-terminated scan and 2-byte length prefix as the
			// open call, and the first argument of the forwarded call is fixed at 0.
			for (length = 0; printername[length] != 0; length++) ;
			string name = printername.GetString(length, ru);
			Reference name2 = new Reference(length + 2);
			name2.Put2Comp5((UInt16)length);
			name2.PutString(2, name, ru);
			ushort ret = (ushort)Printer2API.PC_PRINTER_SET_DEFAULT(0, name2);
			return ret;
		}

		/* PC_WIN_SET_PDEF_FONT: Sets the default printer font*/
		/*                      Equivalent to PC_PRINTER_DEFAULT_FONT*/
		[Callable]
		[Obsolete("Use PC_PRINTER_DEFAULT_FONT", false)]
		public static ushort PC_WIN_SET_PDEF_FONT(Reference fontname, ushort fontsize)
		{
			if (!RuntimePlatform.CanDoPrinting()) return 128;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			int length;
			for (length = 0; fontname[length] != 0; length++) ;
			string name = fontname.GetString(length, ru);
			Reference name2 = new Reference(length + 2);
			name2.Put2Comp5((UInt16)length);
			name2.PutString(2, name, ru);
			// The font name is length-prefixed as above, fontsize passes through, and the last
			// argument is fixed at 0.
			ushort ret = (ushort)Printer2API.PC_PRINTER_DEFAULT_FONT(name2, fontsize, 0);
			return ret;
		}
	}
 }
