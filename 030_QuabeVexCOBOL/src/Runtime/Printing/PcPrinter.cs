/*
 * Defines the data types the printer layer exchanges with COBOL programs, plus the per-run-unit
 * printer defaults. PRT_USER_INFO_1 and PRT_USER_INFO_2 take settings from an IPcPrinter and write
 * them into caller memory. Their layouts depend on the run unit's program pointer size, so every
 * offset past the first pointer slot differs between 32-bit and 64-bit programs.
 * PCPrinterProperties reads a block of 2-byte fields from the caller. PCPrinterDefaults keeps the
 * default name, font, size, style, properties and flags on the current run unit, locking the run
 * unit for writes.
 */
using System;
using System.Text;

using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Printing
{
	/// <summary>
	/// Option bits are distinct powers of two, so they can be OR-ed together; e.g. FgPrintDialog |
	/// FgLandscape is 9.
	/// </summary>
	internal class PcPrinterConsts
	{
		internal const int FgPrintDialog = 1;
		internal const int FgFontDialog = 2;
		internal const int FgPortrait = 4;
		internal const int FgLandscape = 8;
		internal const int FgProgress = 16;
		internal const int FgUseSpooler = 32;
	}

	/// <summary>
	/// Carries the PCPrinterStatus given at construction; the base Exception is built with no
	/// message.
	/// </summary>
	internal class PrinterException : Exception
	{
		internal PCPrinterStatus Status;

		internal PrinterException(PCPrinterStatus Status) : base()
		{
			this.Status = Status;
		}
	}


	internal class PCPrinterProperties
	{
		internal short papersize;
		internal short paperlength;
		internal short paperwidth;
		internal short scale;
		internal short copies;
		internal short papertray;
		internal short printquality;
		internal short color;
		internal short duplex;
		internal short orientation;
		internal short yresolution;

		internal PCPrinterProperties()
		{
			papersize = 0;
			paperlength = 0;
			paperwidth = 0;
			scale = 0;
			copies = 0;
			papertray = 0;
			printquality = 0;
			color = 0;
			duplex = 0;
			orientation = 0;
			yresolution = 0;
		}

		/// <summary>
		/// Reads eleven 2-byte values at even offsets 2 through 22 of the caller's block, skipping
		/// the first 2 bytes. Each value is reinterpreted as signed, so 65535 becomes -1.
		/// </summary>
		internal PCPrinterProperties(Reference pproperties)
		{
			papersize = (short)pproperties.Get2Comp5(2);
			paperlength = (short)pproperties.Get2Comp5(4);
			paperwidth = (short)pproperties.Get2Comp5(6);
			scale = (short)pproperties.Get2Comp5(8);
			copies = (short)pproperties.Get2Comp5(10);
			papertray = (short)pproperties.Get2Comp5(12);
			printquality = (short)pproperties.Get2Comp5(14);
			color = (short)pproperties.Get2Comp5(16);
			duplex = (short)pproperties.Get2Comp5(18);
			orientation = (short)pproperties.Get2Comp5(20);
			yresolution = (short)pproperties.Get2Comp5(22);
		}

		/* 22 bytes (not including paddings)*/
		internal static int Size { get { return 22; } }
	}

	/// <summary>
	/// Information block in the newer layout: a 4-byte size, a pointer-sized hdc, a 4-byte hps,
	/// then ten 4-byte fields. With 8-byte pointers, hdc sits at 4, hps at 12, orientation at 16
	/// and curY at 52, filling the 56 bytes InfoSize gives.
	/// </summary>
	internal class PRT_USER_INFO_1 : IUpdate
	{
		internal int size;
		internal int hdc;
		internal int hps;
		internal UInt32 orientation;
		internal UInt32 rows;
		internal UInt32 cols;
		internal UInt32 rowsleft;
		internal UInt32 horz_size;
		internal UInt32 vert_size;
		internal UInt32 min_horiz;
		internal UInt32 min_vert;
		internal UInt32 curX;
		internal UInt32 curY;
		/// <summary>
		/// When null, UpdateRequired does nothing and the fields keep the values they were built
		/// with.
		/// </summary>
		private IPcPrinter printer;

		internal PRT_USER_INFO_1(IPcPrinter printer, RunUnit runUnit, Reference pinfo)
		{
			// Every offset after hdc depends on this size, so the block must have been laid out
			// for the same run unit's pointer width.
			int programPointerSize = runUnit.GetCurrentProgramPointerSize;
			int offset = 0;

			this.size = (int)pinfo.Get4Comp5(offset);
			offset += 4;

			// hdc is read through the run unit's handle mapping rather than as a raw 4-byte value.
			this.hdc = pinfo.GetHandleAsPointer(offset, runUnit);
			offset += programPointerSize;

			this.hps = (int)pinfo.Get4Comp5(offset);
			offset += 4;

			this.orientation = pinfo.Get4Comp5(offset);
			this.rows = pinfo.Get4Comp5(offset + 4);
			this.cols = pinfo.Get4Comp5(offset + 8);
			this.rowsleft = pinfo.Get4Comp5(offset + 12);
			this.horz_size = pinfo.Get4Comp5(offset + 16);
			this.vert_size = pinfo.Get4Comp5(offset + 20);
			this.min_horiz = pinfo.Get4Comp5(offset + 24);
			this.min_vert = pinfo.Get4Comp5(offset + 28);
			this.curX = pinfo.Get4Comp5(offset + 32);
			this.curY = pinfo.Get4Comp5(offset + 36);
			this.printer = printer;
		}

		internal PRT_USER_INFO_1(IPcPrinter printer, RunUnit runUnit)
		{
			// Only size, hdc and hps are set here. The remaining fields come from the printer via
			// UpdateRequired, and stay zero if printer is null.
			size = InfoSize(runUnit);
			this.hdc = 0;
			this.hps = 0;
			this.printer = printer;
			UpdateRequired();
		}

		// Information size, the RunUnit's bitness matters - 32 or 64bit
		internal static int InfoSize(RunUnit runUnit)
		{
			// Returns 48 bytes of 4-byte fields plus one pointer: 52 with 4-byte pointers, 56 with
			// 8-byte pointers.
			return 48 + runUnit.GetCurrentProgramPointerSize;
		}

		internal void PutBytes(Reference ptr, RunUnit runUnit)
		{
			// Refreshes from the printer first, so the block reflects the current page settings
			// and cursor position rather than those at construction.
			UpdateRequired();

			ptr.Put4Comp5(0, (UInt32)this.size);
			int offset = 4;
			ptr.PutHandleAsPointer(4, this.hdc, runUnit);
			offset += runUnit.GetCurrentProgramPointerSize;
			ptr.Put4Comp5(offset, (UInt32)this.hps); /* HPS */
			offset += 4;
			ptr.Put4Comp5(offset, this.orientation);
			ptr.Put4Comp5(offset + 4, this.rows);
			ptr.Put4Comp5(offset + 8, this.cols);
			ptr.Put4Comp5(offset + 12, this.rowsleft);
			ptr.Put4Comp5(offset + 16, this.horz_size);
			ptr.Put4Comp5(offset + 20, this.vert_size);
			ptr.Put4Comp5(offset + 24, this.min_horiz);
			ptr.Put4Comp5(offset + 28, this.min_vert);
			ptr.Put4Comp5(offset + 32, this.curX);
			ptr.Put4Comp5(offset + 36, this.curY);
		}

		public void UpdateRequired()
		{
			if (printer != null)
			{
				PCPrinterlPageSettings settings = printer.CurrentPageSettings;
				// Orientation is one of two enum values chosen by the Landscape flag; the cursor
				// positions are cast to UInt32 by bit pattern.
				this.orientation = settings.Landscape ? (UInt32)PCPrinterlLandscape.LANDSCAPE : (UInt32)PCPrinterlLandscape.PORTRAIT;
				this.rows = settings.Rows;
				this.cols = settings.Cols;
				this.rowsleft = settings.RowsLeft;
				this.horz_size = settings.HorzSize;
				this.vert_size = settings.VertSize;
				this.min_horiz = settings.MinHoriz;
				this.min_vert = settings.MinVert;
				this.curX = (UInt32)printer.CurrentX;
				this.curY = (UInt32)printer.CurrentY;
			}
		}
	}

	/// <summary>
	/// Second information block: an 8-byte header of copies, quality, colour, a reserved byte and
	/// driver version. Six entries follow, each a 4-byte length and then a pointer. Each *_offset
	/// field records where that entry's pointer sits, with its length slot 4 bytes before.
	/// </summary>
	internal class PRT_USER_INFO_2 : IUpdate
	{
		internal ushort pcopies;
		internal ushort pquality;
		internal byte pcolor;        /* 1=SOLBENOR_PMCOLOR_ON      2=SOLBENOR_PMCOLOR_OFF    */
		internal byte reserved1_by;
		internal ushort pversionnumber;
		internal byte[] pname;
		internal int pname_offset;
		internal byte[] ptype;
		internal int ptype_offset;
		internal byte[] pdevice;
		internal int pdevice_offset;
		internal byte[] plocation;
		internal int plocation_offset;
		internal byte[] pcomment;
		internal int pcomment_offset;
		internal byte[] ppapersize;
		internal int ppapersize_offset;
		internal IPcPrinter printer = null;
		internal int ptrSize;
		internal System.Text.Encoding encoding;

		// 32 bit = 32 + ptrSize*6 ( 56 )
		// 64 bit = 32 + adjPtrSize*6 ( 80 )
		internal static int InfoSize(RunUnit runUnit) { return 32 + (runUnit.GetCurrentProgramPointerSize * 6); }

		internal PRT_USER_INFO_2(IPcPrinter printer, RunUnit runUnit)
		{
			this.printer = printer;
			this.ptrSize = runUnit.GetCurrentProgramPointerSize;

			PCPrinterlPageSettings pageSettings = printer.CurrentPageSettings;
			this.pcopies = (ushort)pageSettings.Copies;
			this.pquality = pageSettings.PrinterResolution;
			this.pcolor = (byte)(pageSettings.Colour ? 1 : 0);
			this.reserved1_by = 0;
			this.pversionnumber = (ushort)pageSettings.PrinterDeviceVersion;
			// Walks the layout in step with PutBytes: start after the 8-byte header, then for each
			// entry skip 4 length bytes to reach the pointer slot, record it and skip the pointer.
			// With 8-byte pointers, pname's pointer is at 12, ptype's at 24 and ppapersize's at
			// 72, ending at 80. With 4-byte pointers they are at 12, 20 and 52, ending at 56.
			int offset = 8;

			// All six strings are encoded with the run unit's code page, so byte counts, not
			// character counts, decide whether they fit.
			this.encoding = runUnit.CurrentCodePage;

			offset += 4;
			this.pname_offset = offset;
			offset += this.ptrSize;
			this.pname = encoding.GetBytes(pageSettings.PrinterName);


			offset += 4;
			this.ptype_offset = offset;
			offset += this.ptrSize;
			this.ptype = encoding.GetBytes(pageSettings.PrinterType);

			offset += 4;
			this.pdevice_offset = offset;
			offset += this.ptrSize;
			this.pdevice = encoding.GetBytes(pageSettings.PrinterPort);

			offset += 4;
			this.plocation_offset = offset;
			offset += this.ptrSize;
			// A null location or comment is replaced by an empty string on the settings object
			// itself. It then encodes to zero bytes, and PutBytes writes length 0 for it.
			if (pageSettings.PrinterLocation == null)
				pageSettings.PrinterLocation = "";
			this.plocation = encoding.GetBytes(pageSettings.PrinterLocation);

			offset += 4;
			this.pcomment_offset = offset;
			offset += this.ptrSize;
			if (pageSettings.PrinterComment == null)
				pageSettings.PrinterComment = "";
			this.pcomment = encoding.GetBytes(pageSettings.PrinterComment);

			offset += 4;
			this.ppapersize_offset = offset;
			// no need to do anything to ppapersize_offset. "Pointer" is a misnomer and 
			//the actual value is the bytes of paper name copied afterwards
			this.ppapersize = encoding.GetBytes(pageSettings.PaperName);
		}


		/*
		 * This is the structure being written to
		 *	USHORT	pcopies;	number of copies 
		 *	USHORT	pquality;       printer resolution (pixels per inch)
		 *	BYTE	pcolor		1=SOLBENOR_PMCOLOR_ON      2=SOLBENOR_PMCOLOR_OFF    
		 *	BYTE	reserved1_by      pad byte
		 *	USHORT	pversionnumber  DRIVERVERSION extracted from device caps
		 *	COBGLB *pname;     printer name 
		 *	COBGLB *ptype;     printer type 
		 *	COBGLB *pdevice;   initial cs0 of printer 
		 *	COBGLB *plocation; location of printer 
		 *	COBGLB *pcomment;  comment memo field 
		 *	COBGLB *ppapaersize;paper size, A4, A5 etc 
		 */
		internal void PutBytes(Reference bytePtr, RunUnit runUnit)
		{
			// Before anything is overwritten, each length slot is read as the capacity of the
			// buffer its pointer refers to. The same slots receive the actual lengths below, so
			// these reads must come first.
			int ptrNameLength = (int)bytePtr.Get4Comp5(this.pname_offset - 4);
			int ptrTypeLength = (int)bytePtr.Get4Comp5(this.ptype_offset - 4);
			int ptrDeviceLength = (int)bytePtr.Get4Comp5(this.pdevice_offset - 4);
			int ptrLocationLength = (int)bytePtr.Get4Comp5(this.plocation_offset - 4);
			int ptrCommentLength = (int)bytePtr.Get4Comp5(this.pcomment_offset - 4);
			int ptrPaperSizeLength = (int)bytePtr.Get4Comp5(this.ppapersize_offset - 4);
			int programPointerSize = runUnit.GetCurrentProgramPointerSize;
			/* then what follows is the strings */
			int currentOffset = 0;
			bytePtr.Put2Comp5(currentOffset, this.pcopies);
			bytePtr.Put2Comp5(currentOffset + 2, this.pquality);
			// The reserved byte at offset 5 is not written and keeps whatever the caller had
			// there.
			bytePtr[currentOffset + 4] = this.pcolor;
			bytePtr.Put2Comp5(currentOffset + 6, this.pversionnumber);

			currentOffset += 8;

			// A string is copied only if it is non-empty and within capacity. With a 32-byte
			// capacity, a 10-byte name writes 10 to the length slot and copies 10 bytes through
			// the pointer. A 40-byte or empty name writes 0 and copies nothing. No terminating
			// zero is added, so readers must go by the length.
			int thisLength = this.pname.Length;
			if (thisLength == 0 || thisLength > ptrNameLength)
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)0);
			}
			else
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)thisLength);
				Reference ptr = bytePtr.GetPointer(this.pname_offset, runUnit);
				ptr.PutBytes(this.pname, thisLength);
			}
			// Steps over this entry's length and pointer to the next length slot; every entry uses
			// the same stride, matching the offsets recorded in the constructor.
			currentOffset += 4 + programPointerSize;

			thisLength = this.ptype.Length;
			if (thisLength == 0 || thisLength > ptrTypeLength)
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)0);
			}
			else
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)thisLength);
				Reference ptr = bytePtr.GetPointer(this.ptype_offset, runUnit);
				ptr.PutBytes(this.ptype, thisLength);
			}
			currentOffset += 4 + programPointerSize;

			thisLength = this.pdevice.Length;
			if (thisLength == 0 || thisLength > ptrDeviceLength)
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)0);
			}
			else
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)thisLength);
				Reference ptr = bytePtr.GetPointer(this.pdevice_offset, runUnit);
				ptr.PutBytes(this.pdevice, thisLength);
			}
			currentOffset += 4 + programPointerSize;

			thisLength = this.plocation.Length;
			if (thisLength == 0 || thisLength > ptrLocationLength)
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)0);
			}
			else
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)thisLength);
				Reference ptr = bytePtr.GetPointer(this.plocation_offset, runUnit);
				ptr.PutBytes(this.plocation, thisLength);
			}
			currentOffset += 4 + programPointerSize;

			thisLength = this.pcomment.Length;
			if (thisLength == 0 || thisLength > ptrCommentLength)
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)0);
			}
			else
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)thisLength);
				Reference ptr = bytePtr.GetPointer(this.pcomment_offset, runUnit);
				ptr.PutBytes(this.pcomment, thisLength);
			}
			currentOffset += 4 + programPointerSize;

			thisLength = this.ppapersize.Length;
			if (thisLength == 0 || thisLength > ptrPaperSizeLength)
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)0);
			}
			else
			{
				bytePtr.Put4Comp5(currentOffset, (UInt32)thisLength);
				Reference ptr = bytePtr.GetPointer(this.ppapersize_offset, runUnit);
				ptr.PutBytes(this.ppapersize, thisLength);
			}
		}

		public void UpdateRequired()
		{
			// Re-reads every value from the printer's current settings. The offsets are not
			// recomputed, since they depend only on the pointer size fixed at construction.
			PCPrinterlPageSettings settings = printer.CurrentPageSettings;
			this.pcopies = (ushort)settings.Copies;
			this.pquality = settings.PrinterResolution;
			this.pcolor = (byte)(settings.Colour ? 1 : 0);
			this.pversionnumber = (ushort)settings.PrinterDeviceVersion;
			this.pname = encoding.GetBytes(settings.PrinterName);
			this.ptype = encoding.GetBytes(settings.PrinterType);
			this.pdevice = encoding.GetBytes(settings.PrinterPort);
			this.plocation = encoding.GetBytes(settings.PrinterLocation);
			this.pcomment = encoding.GetBytes(settings.PrinterComment);
			this.ppapersize = encoding.GetBytes(settings.PaperName);
		}
	}

	/// <summary>
	/// Defaults are stored on the current run unit, so each run unit has its own values. Reads go
	/// straight to the run unit; writes are made under SafeThreadLock on that run unit.
	/// </summary>
	public class PCPrinterDefaults
	{
		internal static string PrinterName
		{
			get { return RunUnit.GetCurrentRunUnit().DefaultPrinterName; }
			set
			{
				RunUnit ru = RunUnit.GetCurrentRunUnit();
				using (new SafeThreadLock(ru))
				{
					ru.DefaultPrinterName = value;
				}
			}
		}

		internal static string Font
		{
			get { return RunUnit.GetCurrentRunUnit().DefaultPrinterFont; }
			set
			{
				RunUnit ru = RunUnit.GetCurrentRunUnit();
				using (new SafeThreadLock(ru))
				{
					ru.DefaultPrinterFont = value;
				}
			}
		}

		internal static int FontSize
		{
			get { return RunUnit.GetCurrentRunUnit().DefaultPrinterFontSize; }
			set
			{
				RunUnit ru = RunUnit.GetCurrentRunUnit();
				using (new SafeThreadLock(ru))
				{
					ru.DefaultPrinterFontSize = value;
				}
			}
		}

		internal static PCPrinterlFontStyle Style
		{
			get { return RunUnit.GetCurrentRunUnit().DefaultPrinterFontStyle; }
			set
			{
				RunUnit ru = RunUnit.GetCurrentRunUnit();
				using (new SafeThreadLock(ru))
				{
					ru.DefaultPrinterFontStyle = value;
				}
			}
		}

		internal static PCPrinterProperties Properties
		{
			get { return RunUnit.GetCurrentRunUnit().DefaultPrinterProperties; }
			set
			{
				RunUnit ru = RunUnit.GetCurrentRunUnit();
				using (new SafeThreadLock(ru))
				{
					ru.DefaultPrinterProperties = value;
				}
			}
		}

		internal static PCPrinterPropertyFlags Flags
		{
			get { return RunUnit.GetCurrentRunUnit().DefaultPrinterFlags; }
			set
			{
				RunUnit ru = RunUnit.GetCurrentRunUnit();
				using (new SafeThreadLock(ru))
				{
					ru.DefaultPrinterFlags = value;
				}
			}
		}
	}
}
