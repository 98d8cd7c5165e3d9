/*
 * Implements printer entry points for COBOL callers. Calls that take a handle resolve it through
 * the current run unit's X4Handles table and use an IPcPrinter when the entry is one; otherwise
 * they use a PrinterAPI.PcPrinter, and failing both they return 3. The bitmap id returned by a
 * load call is the value callers pass back to the free and write calls. The default font and
 * default printer calls update both PrinterAPI statics and PCPrinterDefaults. Caller records are
 * read and written through Reference at fixed byte offsets whose pointer-sized slots follow
 * IntPtr.Size, so record layouts differ between 32-bit and 64-bit processes.
 */
namespace QuabeVex.COBOL.Runtime
{
    using System;
    using System.Text;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using QuabeVex.COBOL.Runtime.Printing;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Provides support for some of the C2 API routines to support printing
    /// Providing Support for PC_PRINTER_DEFAULT_FONT
    ///          -       PC_PRINTER_FREE_BMP
    ///          -       PC_PRINTER_INFO
    ///          -       PC_PRINTER_LOAD_BITMAP
    ///          -       PC_PRINTER_LOAD_BMP
    ///          -       PC_PRINTER_SET_COLOR
    ///          -       PC_PRINTER_SET_DEFAULT
    ///          -       PC_PRINTER_SET_FONT
    ///          -       PC_PRINTER_WRITE_BMP
    /// </summary>
    [CLSCompliant(false)]
    public class Printer2API : APIHandler
    {
        /// <summary>
        /// Defaults applied by SetPrinterProperties. Only the members whose bit is set in
        /// DefaultPropertyFlags are used, so with flags at 0 nothing is applied.
        /// </summary>
        internal static PrinterProperties DefaultProperties = new PrinterProperties();
        internal static PrinterPropertyFlags DefaultPropertyFlags = 0;
        /// <summary>
        /// Style bits as callers pass them; for example, 9 is Bold plus Italic. They are translated
        /// bit by bit to FontStyle because the numeric values differ.
        /// </summary>
        [Flags]
        private enum CobolFontStyle { Italic = 1, Underline = 2, Strikeout = 4, Bold = 8, };
        
        /// <summary>
        /// Set default text formatting for the specified printing device.
        /// </summary>
        /// <param name="font"></param>
        /// <param name="fontSize"></param>
        /// <param name="defaultStyle"></param>
        /// <returns></returns>
        public static int PC_PRINTER_DEFAULT_FONT(Program.Reference font, uint fontSize, uint defaultStyle)
        {
            // The font argument is a two-byte length followed by the name bytes, so the name
            // starts at offset 2.
            int pfNameLen = font.Get2Comp5();
            string pfName = font.GetString(2, pfNameLen);

            CobolFontStyle style = (CobolFontStyle)defaultStyle;
            // Each set caller bit adds the matching FontStyle bit. A style of 0 yields Regular,
            // and bits above 8 add nothing.
            FontStyle dotNetStyle = 0;

            if ((style & CobolFontStyle.Bold) != 0)
                dotNetStyle |= FontStyle.Bold;
            if ((style & CobolFontStyle.Italic) != 0)
                dotNetStyle |= FontStyle.Italic;
            if ((style & CobolFontStyle.Strikeout) != 0)
                dotNetStyle |= FontStyle.Strikeout;
            if ((style & CobolFontStyle.Underline) != 0)
                dotNetStyle |= FontStyle.Underline;

            // The size is taken as points by this Font constructor; the raw name and size are also
            // kept in PCPrinterDefaults.
            PrinterAPI.defaultFont = new Font(pfName, fontSize, dotNetStyle);
            PCPrinterDefaults.Font = pfName;
            PCPrinterDefaults.FontSize = (int)fontSize;
            // Stores the caller's unmapped style word, so PCPrinterDefaults keeps the caller's bit
            // numbering rather than FontStyle values.
            PCPrinterDefaults.Style = (PCPrinterlFontStyle)defaultStyle;

            return 0;
        }

        /// <summary>
        /// Setting default print settings
        /// </summary>
        /// <returns></returns>
        internal static int SetPrinterProperties(PrintDocument pd)
        {
            // Applies each flagged default to pd in a fixed order and returns at the first
            // failure, leaving the settings made before it in place; 0 means every flagged setting
            // was applied or skipped. Paper size is matched by PaperKind value, so papersize 9
            // selects the installed entry whose Kind is A4, and no match returns 28.
            if ((DefaultPropertyFlags & PrinterPropertyFlags.PAPERSIZE) != 0)
            {
                PrinterSettings.PaperSizeCollection paperSizes = pd.PrinterSettings.PaperSizes;
                PaperSize paperSize = null;
                foreach (PaperSize ps in paperSizes)
                {
                    if ((int)ps.Kind == DefaultProperties.papersize)
                    {
                        paperSize = ps;
                        break;
                    }
                }
                if (paperSize == null)
                {
                    return 28;
                }
                // Assigned before the length and width steps, which edit this PaperSize object in
                // place, so those steps act on the size chosen here.
                pd.DefaultPageSettings.PaperSize = paperSize;
            }
            if ((DefaultPropertyFlags & PrinterPropertyFlags.PAPERLENGTH) != 0)
            {
                // Length and width are stored as given; System.Drawing.Printing measures paper in
                // hundredths of an inch.
                pd.DefaultPageSettings.PaperSize.Height = DefaultProperties.paperlength;
            }
            if ((DefaultPropertyFlags & PrinterPropertyFlags.PAPERWIDTH) != 0)
            {
                pd.DefaultPageSettings.PaperSize.Width = DefaultProperties.paperwidth;
            }
            //SCALE IS NOT SUPPORTED

            if ((DefaultPropertyFlags & PrinterPropertyFlags.COPIES) != 0)
            {
                // A copy count above the printer's MaximumCopies returns 23 without setting
                // Copies; for example, 5 copies on a printer whose maximum is 1.
                if (DefaultProperties.copies > pd.PrinterSettings.MaximumCopies)
                {
                    return 23;
                }
                pd.PrinterSettings.Copies = DefaultProperties.copies;
            }
            if ((DefaultPropertyFlags & PrinterPropertyFlags.PAPERTRAY) != 0)
            {
                PrinterSettings.PaperSourceCollection paperSources = pd.PrinterSettings.PaperSources;
                PaperSource paperSource = null;
                foreach (PaperSource ps in paperSources)
                {
                    // Trays are matched by PaperSourceKind value, and no match returns 27.
                    if ((int)ps.Kind == DefaultProperties.papertray)
                    {
                        paperSource = ps;
                        break;
                    }
                }
                if (paperSource == null)
                {
                    return 27;
                }
                pd.DefaultPageSettings.PaperSource = paperSource;
            }
            if ((DefaultPropertyFlags & PrinterPropertyFlags.PRINTQUALITY) != 0)
            {
                PrinterSettings.PrinterResolutionCollection printResolutions = pd.PrinterSettings.PrinterResolutions;
                PrinterResolution printResolution = null;
                foreach (PrinterResolution pr in printResolutions)
                {
                    // Matched by PrinterResolutionKind value; unlike paper size and tray, a
                    // missing match is skipped and the current resolution kept.
                    if ((int)pr.Kind == DefaultProperties.printquality)
                    {
                        printResolution = pr;
                        break;
                    }
                }
                if (printResolution != null)
                {
                    pd.DefaultPageSettings.PrinterResolution = printResolution;
                }
            }
            // Skipped entirely when the printer reports no color support. Only 1 and 2 change
            // anything; other values leave Color as it was.
            if ((DefaultPropertyFlags & PrinterPropertyFlags.COLOR) != 0 && pd.PrinterSettings.SupportsColor)
            {
                switch (DefaultProperties.color)
                {
                    case 1: //MONOCHROME
                        pd.DefaultPageSettings.Color = false;
                        break;
                    case 2: //COLOR
                        pd.DefaultPageSettings.Color = true;
                        break;
                }
            }
            if ((DefaultPropertyFlags & PrinterPropertyFlags.DUPLEX) != 0)
            {
                // A printer that cannot duplex returns 26. The stored value is cast straight to
                // the Duplex enum, so it must use that enum's numbering.
                if (!pd.PrinterSettings.CanDuplex)
                {
                    return 26;
                }
                pd.PrinterSettings.Duplex = (Duplex)DefaultProperties.duplex;
            }
            if ((DefaultPropertyFlags & PrinterPropertyFlags.ORIENTATION) != 0)
            {
                // Only 1 and 2 change orientation; any other value leaves Landscape unchanged.
                switch (DefaultProperties.orientation)
                {
                    case 1: //PORTRAIT
                        pd.DefaultPageSettings.Landscape = false;
                        break;
                    case 2: //LANDSCAPE
                        pd.DefaultPageSettings.Landscape = true;
                        break;
                }
            }
            // Runs after the print quality step, so when both flags are set and both match, the
            // resolution whose Y value equals yresolution is the one kept.
            if ((DefaultPropertyFlags & PrinterPropertyFlags.YRESOLUTION) != 0)
            {
                PrinterSettings.PrinterResolutionCollection printResolutions = pd.PrinterSettings.PrinterResolutions;
                PrinterResolution printResolution = null;
                foreach (PrinterResolution pr in printResolutions)
                {
                    if (pr.Y == DefaultProperties.yresolution)
                    {
                        printResolution = pr;
                        break;
                    }
                }
                if (printResolution != null)
                {
                    pd.DefaultPageSettings.PrinterResolution = printResolution;
                }
            }

            return 0;
        }
       
        /// <summary>
        /// Free a bitmap
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bmpid"></param>
        /// <returns></returns>
        public static int PC_PRINTER_FREE_BMP(ref uint handle, uint bmpid)
        {
            // The handle indexes the run unit's X4Handles table. An IPcPrinter is served first,
            // then a PrinterAPI.PcPrinter, and anything else, including a null entry, returns 3.
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            PrinterAPI.PcPrinter printer;
            object handleObj = rtsInfo.X4Handles[(int)handle];
            if (handleObj is IPcPrinter pcPrinter)
            {
                // The bitmap id is the one returned by a load call on the same printer object.
                pcPrinter.FreeBitmap(bmpid);
                return 0;
            }
            if (handleObj is PrinterAPI.PcPrinter)
            {
                printer = (PrinterAPI.PcPrinter)handleObj;
            }
            else
            {
                return 3; //not a valid printer instance
            }
            printer.FreeBitmap(bmpid);
            return 0;
        }

        /// <summary>
        /// Managed copy of the basic printer information record; the constructor and PutBytes share
        /// one layout. Size is at 0, hdc in a pointer-sized slot at 4, hps after it, then ten
        /// four-byte values. With 8-byte pointers, hps sits at 12, orientation at 16 and curY at
        /// 52, for 56 bytes in all.
        /// </summary>
        internal struct PRT_USER_INFO_1
        {
            internal int size;
            internal int hdc;
            internal int hps;
            internal uint orientation;
            internal uint rows;
            internal uint cols;
            internal uint rowsleft;
            internal uint horz_size;
            internal uint vert_size;
            internal uint min_horiz;
            internal uint min_vert;
            internal uint curX;
            internal uint curY;

            internal static int Size
            {
                get
                {
                    // Size, four-byte hdc slot of IntPtr.Size, then eleven four-byte fields:
                    // 4 + 4 + 40 = 48 plus the handle width.
                    return 48 + IntPtr.Size;
                }
            }

            internal PRT_USER_INFO_1(Reference pinfo)
            {
                int disp = 0;
                this.size = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                // GetHandle reads the pointer-sized slot, and disp then advances by IntPtr.Size,
                // so every later offset shifts with the pointer width.
                this.hdc = pinfo.GetHandle(disp);
                disp += IntPtr.Size;
                this.hps = (int)pinfo.Get4Comp5(disp);  // Not needed but binary align the struct converting C API struct
                disp += 4;
                // The ten remaining fields are read at four-byte steps from the offset that
                // follows hps.
                this.orientation = pinfo.Get4Comp5(disp);
                this.rows = pinfo.Get4Comp5(disp + 4);
                this.cols = pinfo.Get4Comp5(disp + 8);
                this.rowsleft = pinfo.Get4Comp5(disp + 12);
                this.horz_size = pinfo.Get4Comp5(disp + 16);
                this.vert_size = pinfo.Get4Comp5(disp + 20);
                this.min_horiz = pinfo.Get4Comp5(disp + 24);
                this.min_vert = pinfo.Get4Comp5(disp + 28);
                this.curX = pinfo.Get4Comp5(disp + 32);
                this.curY = pinfo.Get4Comp5(disp + 36);
            }

            internal void PutBytes(Reference ptr)
            {
                // Writes the same layout the constructor reads, so a record read and written back
                // keeps every field in position.
                ptr.Put4Comp5(0, (uint)size);
                int disp = 4;
                ptr.PutHandle(4, hdc);
                disp += IntPtr.Size;
                ptr.Put4Comp5(disp, (uint)hps); // Not needed but binary align the struct by converting C API struct
                disp += 4;
                ptr.Put4Comp5(disp, orientation);
                ptr.Put4Comp5(disp + 4, rows);
                ptr.Put4Comp5(disp + 8, cols);
                ptr.Put4Comp5(disp + 12, rowsleft);
                ptr.Put4Comp5(disp + 16, horz_size);
                ptr.Put4Comp5(disp + 20, vert_size);
                ptr.Put4Comp5(disp + 24, min_horiz);
                ptr.Put4Comp5(disp + 28, min_vert);
                ptr.Put4Comp5(disp + 32, curX);
                ptr.Put4Comp5(disp + 36, curY);
            }

        }

        /// <summary>
        /// Extended record: a PRT_USER_INFO_1 block, then eight bytes holding copies, quality,
        /// color, a reserved byte and a version. Six pairs follow, each a four-byte count and a
        /// pointer-sized buffer address, for name, type, device, location, comment and paper size.
        /// </summary>
        private struct PRT_USER_INFO_2
        {
            internal PRT_USER_INFO_1 info1;
            internal ushort pcopies;
            internal ushort pquality;
            internal byte pcolor;
            internal byte reserved1_by;
            internal ushort pversionnumber;
            internal int cbsize_pname;
            internal Reference ppname;
            internal int cbsize_ptype;
            internal Reference ptype;
            internal int cbsize_pdevice;
            internal Reference pdevice;
            internal int cbsize_plocation;
            internal Reference plocation;
            internal int cbsize_pcomment;
            internal Reference pcomment;
            internal int cbsize_ppapersize;
            internal Reference ppapersize;

            internal static int Size
            {
                get
                {
                    // With 8-byte pointers this is 12 * 6 + 8 + 56 = 136 bytes; with 4-byte
                    // pointers it is 8 * 6 + 8 + 52 = 108.
                    return (4 + IntPtr.Size) * 6 + 8 + PRT_USER_INFO_1.Size;
                }
            }

            /// <summary>
            /// Reads only the six caller-supplied counts and buffer pointers, starting past the
            /// info1 block and the eight-byte field run. info1 and the small fields start zeroed
            /// for the caller to fill.
            /// </summary>
            internal PRT_USER_INFO_2(RunUnit runUnit, Reference pinfo)
            {
                this.info1 = new PRT_USER_INFO_1();
                this.pcopies = 0;
                this.pquality = 0;
                this.pcolor = 0;
                this.pversionnumber = 0;
                this.reserved1_by = 0;
                int info1Size = PRT_USER_INFO_1.Size;

                int disp = info1Size;
                disp += 8;  // Not needed but binary align the struct converting C API struct
                // On entry each count holds the byte capacity of the caller's buffer at the
                // pointer that follows. PC_PRINTER_INFO later replaces it with the number of bytes
                // actually written.
                this.cbsize_pname = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                // GetPointer resolves the stored address through the run unit so that text can
                // later be written into the caller's buffer.
                this.ppname = pinfo.GetPointer(disp, runUnit);
                disp += IntPtr.Size;
                this.cbsize_ptype = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                this.ptype = pinfo.GetPointer(disp, runUnit);
                disp += IntPtr.Size;
                this.cbsize_pdevice = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                this.pdevice = pinfo.GetPointer(disp, runUnit);
                disp += IntPtr.Size;
                this.cbsize_plocation = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                this.plocation = pinfo.GetPointer(disp, runUnit);
                disp += IntPtr.Size;
                this.cbsize_pcomment = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                this.pcomment = pinfo.GetPointer(disp, runUnit);
                disp += IntPtr.Size;
                this.cbsize_ppapersize = (int)pinfo.Get4Comp5(disp);
                disp += 4;
                this.ppapersize = pinfo.GetPointer(disp, runUnit);
            }

            /// <summary>
            /// Writes info1, the small fields, then each count. Each step skips the pointer slots,
            /// so the caller's buffer addresses stay as they were.
            /// </summary>
            internal void PutBytes(Reference bytePtr)
            {
                info1.PutBytes(bytePtr);
                int disp = PRT_USER_INFO_1.Size;
                bytePtr.Put2Comp5(disp, pcopies);
                bytePtr.Put2Comp5(disp + 2, pquality);
                // pcolor goes in as one byte at offset 4 of the run; the reserved byte at offset 5
                // is not written.
                bytePtr[disp + 4] = pcolor;
                bytePtr.Put2Comp5(disp + 6, pversionnumber);
                disp += 8;  // Not needed but binary align the struct by converting C API struct
                bytePtr.Put4Comp5(disp, (uint)cbsize_pname);
                disp += 4 + IntPtr.Size;
                bytePtr.Put4Comp5(disp, (uint)cbsize_ptype);
                disp += 4 + IntPtr.Size;
                bytePtr.Put4Comp5(disp, (uint)cbsize_pdevice);
                disp += 4 + IntPtr.Size;
                bytePtr.Put4Comp5(disp, (uint)cbsize_plocation);
                disp += 4 + IntPtr.Size;
                bytePtr.Put4Comp5(disp, (uint)cbsize_pcomment);
                disp += 4 + IntPtr.Size;
                bytePtr.Put4Comp5(disp, (uint)cbsize_ppapersize);
            }
        }

        /// <summary>
        /// To fill the print user info structure
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="infoptr"></param>
        /// <returns></returns>
        public static int PC_PRINTER_INFO(ref uint handle, Program.Reference infoptr)
        {
            // Handle lookup follows the same order as the other entry points: IPcPrinter first,
            // then PrinterAPI.PcPrinter, otherwise 3.
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            PrinterAPI.PcPrinter printer;
            object handleObj = rtsInfo.X4Handles[(int)handle];
            if (handleObj is IPcPrinter pcPrinter)
            {
                // The printing module's record: PRT-USER-INFO-1, followed in the larger record by
                // the PRT-USER-INFO-2 fields.
                int info1Size = Printing.PRT_USER_INFO_1.InfoSize(rtsInfo);
                // The caller states the record size in its first four bytes. Only the basic size,
                // or basic plus extended, is accepted; anything else returns 8 before any byte is
                // written.
                int passedSize = (int)infoptr.Get4Comp5();
                if (passedSize != info1Size && passedSize != info1Size + Printing.PRT_USER_INFO_2.InfoSize(rtsInfo))
                {
                    return 8; // Invalid size passed in print user info
                }
                Printing.PRT_USER_INFO_1 info1 = new Printing.PRT_USER_INFO_1(pcPrinter, rtsInfo);
                // The size field echoes what the caller passed, so the extended form reports the
                // combined size.
                info1.size = passedSize;
                // Written through the printing module's own PutBytes with the run unit, not
                // through this class's layout.
                info1.PutBytes(infoptr, rtsInfo);
                if (passedSize != info1Size)
                {
                    // The extended fields follow the basic block directly, at offset info1Size
                    // into the caller's record.
                    new Printing.PRT_USER_INFO_2(pcPrinter, rtsInfo).PutBytes(infoptr.Add(info1Size), rtsInfo);
                }
                return 0;
            }
            if (handleObj is PrinterAPI.PcPrinter)
            {
                printer = (PrinterAPI.PcPrinter)handleObj;
            }
            else
            {
                return 3; //not a valid printer instance
            }
            // This path checks against this class's own layout sizes, which are 56 or 136 bytes
            // with 8-byte pointers.
            int sizeOfPass = (int)infoptr.Get4Comp5();
            if (sizeOfPass != PRT_USER_INFO_1.Size
                && sizeOfPass != PRT_USER_INFO_2.Size)
            {
                return 8; // Invalid size passed in print user info
            }

            PRT_USER_INFO_1 pi1;
            pi1 = new PRT_USER_INFO_1();
            pi1.size = PRT_USER_INFO_1.Size;
            // hdc and hps are reported as 0.
            pi1.hdc = pi1.hps = 0; //not implemented

            PrinterSettings ps = printer.pd.PrinterSettings;
            // Values come from the printer's default page settings. Paper height and width go into
            // rows and cols, the right and bottom margins into horz_size and vert_size, and the
            // left and top margins into min_horiz and min_vert, all in hundredths of an inch.
            pi1.orientation = (ps.DefaultPageSettings.Landscape) ? (uint)PRT_ORIENTATION.PRT_OR_LANDSCAPE : (uint)PRT_ORIENTATION.PRT_OR_PORTRAIT;
            pi1.rows = (uint)ps.DefaultPageSettings.PaperSize.Height;
            pi1.cols = (uint)ps.DefaultPageSettings.PaperSize.Width;
            pi1.rowsleft = 0;
            pi1.horz_size = (uint)ps.DefaultPageSettings.Margins.Right;
            pi1.vert_size = (uint)ps.DefaultPageSettings.Margins.Bottom;
            pi1.min_horiz = (uint)ps.DefaultPageSettings.Margins.Left;
            pi1.min_vert = (uint)ps.DefaultPageSettings.Margins.Top;
            pi1.curX = 0;
            pi1.curY = 0;

            // pi1.size was just set to the basic size, so this branch serves the basic-only
            // request.
            if (sizeOfPass == pi1.size)
            {
                pi1.PutBytes(infoptr);
            }
            else
            {
                PRT_USER_INFO_2 pi2;

                // Built from the caller's record to pick up the buffer capacities and pointers
                // before the basic block is replaced.
                pi2 = new PRT_USER_INFO_2(rtsInfo, infoptr);
                pi2.info1 = pi1;
                // The extended record reports its full size rather than the basic size.
                pi2.info1.size = PRT_USER_INFO_2.Size;
                pi2.pcopies = (ushort)ps.Copies;
                // Maps the resolution kind to a quality code: Custom (0) gives 4, Draft 0, Low 1,
                // Medium 2 and High 3, and any other kind gives 5.
                switch ((int)ps.DefaultPageSettings.PrinterResolution.Kind)
                {
                    case 0:
                        pi2.pquality = 4;
                        break;
                    case (int)PrinterResolutionKind.Draft:
                        pi2.pquality = 0;
                        break;
                    case (int)PrinterResolutionKind.High:
                        pi2.pquality = 3;
                        break;
                    case (int)PrinterResolutionKind.Low:
                        pi2.pquality = 1;
                        break;
                    case (int)PrinterResolutionKind.Medium:
                        pi2.pquality = 2;
                        break;
                    default:
                        pi2.pquality = 5;
                        break;
                }

                pi2.pcolor = (byte)((ps.DefaultPageSettings.Color) ? PRT_COLOR.PRT_CL_COLOR : PRT_COLOR.PRT_CL_MONOCHROME);
                pi2.reserved1_by = 0;
                pi2.pversionnumber = 0; //not implemented

                // Text is encoded with the run unit's current code page before it is measured
                // against buffer capacity.
                Encoding defaultEncoding = CodePage.GetCurrent(rtsInfo);

                byte[] pname;
                int len;
                string prtName = ps.PrinterName;
                if (prtName != null)
                {
                    pname = defaultEncoding.GetBytes(prtName);
                    len = pname.Length;
                }
                else
                {
                    len = 0;
                    pname = null;
                }
                // An empty name, or one longer than the caller's buffer, is reported as length 0
                // and the buffer is not touched. For example, a 12-byte name and a 32-byte buffer
                // yield a copy and a count of 12, while an 8-byte buffer yields 0. No terminator
                // is written.
                if (len == 0 || len > pi2.cbsize_pname)
                {
                    pi2.cbsize_pname = 0;
                }
                else
                {
                    pi2.ppname.PutBytes(pname, len);
                    pi2.cbsize_pname = len;
                }

                byte[] papersize;
                string paperSize = ps.DefaultPageSettings.PaperSize.PaperName;
                if (paperSize != null)
                {
                    papersize = defaultEncoding.GetBytes(paperSize);
                    len = papersize.Length;
                }
                else
                {
                    len = 0;
                    papersize = null;
                }
                // The paper name follows the same rule: it is copied only when non-empty and
                // within capacity.
                if (len == 0 || len > pi2.cbsize_ppapersize)
                {
                    pi2.cbsize_ppapersize = 0;
                }
                else
                {
                    pi2.ppapersize.PutBytes(papersize, len);
                    pi2.cbsize_ppapersize = len;
                }

                // Type, device, location and comment are always reported empty.
                pi2.cbsize_ptype = 0;
                pi2.cbsize_pdevice = 0;
                pi2.cbsize_plocation = 0;
                pi2.cbsize_pcomment = 0;

                // Writes back counts and fields but keeps the caller's pointer slots as they were.
                pi2.PutBytes(infoptr);
            }
            return 0;
        }

        /// <summary>
        /// Load a bitmap for printing, given a bitmap id
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bmpName"></param>
        /// <param name="pbmpid"></param>
        /// <returns></returns>
        public static int PC_PRINTER_LOAD_BITMAP(ref uint handle,
                                                 Program.Reference bmpName,
                                                 ref uint pbmpid)
        {
            // The public entry delegates to PcPrinterLoadBitmap, which PC_PRINTER_LOAD_BMP also
            // reaches after converting its string.
            return PcPrinterLoadBitmap(ref handle, bmpName, ref pbmpid);
        }

        /// <summary>
        /// To load a bitmap for printing, given a bitmap id.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bmpName"></param>
        /// <param name="pbmpid"></param>
        /// <returns></returns>
        internal static int PcPrinterLoadBitmap(ref uint handle,
                                                Program.Reference bmpName,
                                                ref uint pbmpid)
        {
            // Both casts are taken up front. An object that is an IPcPrinter still takes the
            // IPcPrinter branch below, even if it is also a PcPrinter.
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            PrinterAPI.PcPrinter printer = null;
            object handleObj = rtsInfo.X4Handles[(int)handle];
            IPcPrinter pcPrinter = handleObj as IPcPrinter;
            if (handleObj is PrinterAPI.PcPrinter)
            {
                printer = (PrinterAPI.PcPrinter)handleObj;
            }
            else if (pcPrinter == null)
            {
                return 3; //not a valid printer instance
            }

            // The file name is a two-byte length followed by the name bytes.
            int bLen = bmpName.Get2Comp5();
            string bmpFileName = bmpName.GetString(2, bLen);
            if (pcPrinter != null)
            {
                try
                {
                    // The IPcPrinter assigns the id. Any exception while loading returns 18 and
                    // leaves pbmpid unchanged.
                    pbmpid = (uint)pcPrinter.LoadBitmap(new System.IO.FileInfo(bmpFileName));
                }
                catch (Exception)
                {
                    return 18; //Bitmap not loadable
                }
                return 0;
            }
            Bitmap bmp;
            try
            {
                // Any failure to open or decode the file returns 18 and leaves pbmpid unchanged.
                bmp = new Bitmap(bmpFileName);
            }
            catch (Exception)
            {
                return 18; //Bitmap not loadable
            }
            // The returned id is the bitmap object's hash code as a uint; callers pass this value
            // back to the free and write calls.
            uint bmpId = (uint)bmp.GetHashCode();
            printer.LoadBitmap(bmp);

            pbmpid = bmpId;
            return 0;
        }

        /// <summary>
        /// To load a bitmap for printing, given a bitmap id.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bmpstr"></param>
        /// <param name="bmpid"></param>
        /// <returns></returns>
        public static int PC_PRINTER_LOAD_BMP(ref uint handle,
                                              Program.Reference bmpstr,
                                              ref uint bmpid)
        {
            int bmpNameLen = 0;
            // Counts bytes up to the first zero byte, so the input must contain one. That zero
            // byte ends the name and is not included.
            for (; bmpstr[bmpNameLen] != 0; bmpNameLen++);

            // Rebuilds the name as a two-byte length plus bytes, the form PcPrinterLoadBitmap
            // expects. For example, a 5-byte name gives a 7-byte buffer holding 5 and then the
            // five bytes.
            byte[] len = new byte[bmpNameLen + 2];
            Reference lenptr = new Reference(len, 0);
            lenptr.Put2Comp5((ushort)bmpNameLen);
            lenptr.PutBytes(2, bmpstr.GetBytes(bmpNameLen), 0, bmpNameLen);

            return PcPrinterLoadBitmap(ref handle, lenptr, ref bmpid);
        }

        /// <summary>
        /// To set the foreground or background color of a graphic printout
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="foreOrBack"></param>
        /// <param name="redVal"></param>
        /// <param name="greenVal"></param>
        /// <param name="blueVal"></param>
        /// <returns></returns>
        public static int PC_PRINTER_SET_COLOR(ref uint handle,
                                               UInt16 foreOrBack,
                                               UInt16 redVal, UInt16 greenVal, UInt16 blueVal)
        {
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            PrinterAPI.PcPrinter printer;
            object handleObj = rtsInfo.X4Handles[(int)handle];
            if (handleObj is IPcPrinter pcPrinter)
            {
                // The IPcPrinter's own status is returned, while the PcPrinter path below always
                // reports 0.
                return (int)pcPrinter.SetColor(foreOrBack, redVal, greenVal, blueVal);
            }
            if (handleObj is PrinterAPI.PcPrinter)
            {
                printer = (PrinterAPI.PcPrinter)handleObj;
            }
            else
            {
                return 3; //not a valid printer instance
            }
            printer.SetColor(foreOrBack, redVal, greenVal, blueVal);
            return 0;
        }

        /// <summary>
        /// To set the default printing device.
        /// </summary>
        /// <param name="option"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static int PC_PRINTER_SET_DEFAULT(uint option, Program.Reference param)
        {
            // By name reads a two-byte length-prefixed string. Both options store the result in
            // PrinterAPI.defaultPrinter and PCPrinterDefaults.PrinterName.
            if (option == (uint)PC_PRINTER_SET_MODE.PC_PRINTER_SET_BY_NAME)
            {
                int prtNameLen = param.Get2Comp5();
                string prtName = param.GetString(2, prtNameLen);
                PrinterAPI.defaultPrinter = prtName;
                PCPrinterDefaults.PrinterName = prtName;
            }
            else if (option == (uint)PC_PRINTER_SET_MODE.PC_PRINTER_SET_BY_DIALOG)
            {
                // Shows a modal print dialog. Only OK changes the defaults; cancel leaves them
                // unchanged and still returns 0.
                PrintDialog pDialog = new PrintDialog();
                if (pDialog.ShowDialog() == DialogResult.OK)
                {
                    PrinterAPI.defaultPrinter = pDialog.PrinterSettings.PrinterName;
                    PCPrinterDefaults.PrinterName = PrinterAPI.defaultPrinter;
                }
                pDialog.Dispose();
            }
            else
            {
                return 22; //invalid item (OPTION)
            }
            return 0;
        }

        /// <summary>
        /// To set font information
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="pFont"></param>
        /// <param name="fontSize"></param>
        /// <param name="fontStyle"></param>
        /// <returns></returns>
        public static int PC_PRINTER_SET_FONT(ref uint handle,
                                              Program.Reference pFont, uint fontSize, uint fontStyle)
        {
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            PrinterAPI.PcPrinter printer = null;
            object handleObj = rtsInfo.X4Handles[(int)handle];
            IPcPrinter pcPrinter = handleObj as IPcPrinter;
            if (handleObj is PrinterAPI.PcPrinter)
            {
                printer = (PrinterAPI.PcPrinter)handleObj;
            }
            else if (pcPrinter == null)
            {
                return 3; //not a valid printer instance
            }

            // The font name uses the two-byte length prefix.
            int fontNameLen = pFont.Get2Comp5();
            string fontName = pFont.GetString(2, fontNameLen);
            if (pcPrinter != null)
            {
                // The style word's bits are the printing module's font style bits.
                pcPrinter.SetFont(fontName, fontSize, (PCPrinterlFontStyle)fontStyle);
                return 0;
            }

            // PcPrinter takes a FontStyle, so the caller's bits are translated, with bits above 8
            // dropped; the IPcPrinter branch above gets the raw word.
            FontStyle style = 0;
            if ((fontStyle & (uint)CobolFontStyle.Bold) != 0)
                style |= FontStyle.Bold;
            if ((fontStyle & (uint)CobolFontStyle.Italic) != 0)
                style |= FontStyle.Italic;
            if ((fontStyle & (uint)CobolFontStyle.Strikeout) != 0)
                style |= FontStyle.Strikeout;
            if ((fontStyle & (uint)CobolFontStyle.Underline) != 0)
                style |= FontStyle.Underline;

            printer.SetFont(fontName, fontSize, style);
            return 0;
        }

        /// <summary>
        /// To write a bitmap in a previously specified position
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bmpId"></param>
        /// <param name="reserved"></param>
        /// <param name="bmpRow"></param>
        /// <param name="bmpCol"></param>
        /// <param name="bmpWidth"></param>
        /// <param name="bmpHeight"></param>
        /// <returns></returns>
        public static int PC_PRINTER_WRITE_BMP(ref uint handle,
                                               uint bmpId,
                                               uint reserved,
                                               uint bmpRow, uint bmpCol, uint bmpWidth, uint bmpHeight)
        {
            RunUnit rtsInfo = RunUnit.CurrentRunUnit;
            PrinterAPI.PcPrinter printer;
            object handleObj = rtsInfo.X4Handles[(int)handle];
            if (handleObj is IPcPrinter pcPrinter)
            {
                // The IPcPrinter receives the column before the row, and 0 in place of the
                // reserved argument.
                pcPrinter.WriteBitmap(bmpId, 0, bmpCol, bmpRow, bmpWidth, bmpHeight);
                return 0;
            }
            if (handleObj is PrinterAPI.PcPrinter)
            {
                printer = (PrinterAPI.PcPrinter)handleObj;
            }
            else
            {
                return 3; //not a valid printer instance
            }
            // The column becomes the rectangle's x and the row its y, with width and height as
            // given.
            RectangleF r = new RectangleF(bmpCol, bmpRow, bmpWidth, bmpHeight);
            printer.WriteBitmap(bmpId, r);
            return 0;
        }

        /// <summary>
        /// Basic print settings hold the value of default paper size, paper length,
        /// paper width, scale, copies, papertray, printquality, color, duplex,
        /// orientation, yresolution.
        /// </summary>
        internal struct PrinterProperties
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

            internal static int Size
            {
                get
                {
                    return 22;
                }
            }

            /// <summary>
            /// Reads eleven two-byte values at offsets 2, 4 and so on up to 22, in declaration
            /// order; offset 0 is not read. Each is cast to short, so 65535 reads as -1.
            /// </summary>
            internal PrinterProperties(Reference pproperties)
            {
                this.papersize = (short)pproperties.Get2Comp5(2);
                this.paperlength = (short)pproperties.Get2Comp5(4);
                this.paperwidth = (short)pproperties.Get2Comp5(6);
                this.scale = (short)pproperties.Get2Comp5(8);
                this.copies = (short)pproperties.Get2Comp5(10);
                this.papertray = (short)pproperties.Get2Comp5(12);
                this.printquality = (short)pproperties.Get2Comp5(14);
                this.color = (short)pproperties.Get2Comp5(16);
                this.duplex = (short)pproperties.Get2Comp5(18);
                this.orientation = (short)pproperties.Get2Comp5(20);
                this.yresolution = (short)pproperties.Get2Comp5(22);
            }
        }

        /// <summary>
        /// Printer property flags
        /// </summary>
        [Flags]
        internal enum PrinterPropertyFlags
        {
            /// <summary>
            /// One bit per PrinterProperties member, in the same order. SetPrinterProperties checks
            /// each bit before using the member, and SCALE has no effect there.
            /// </summary>
            PAPERSIZE = 0x00000001,
            PAPERLENGTH = 0x00000002,
            PAPERWIDTH = 0x00000004,
            SCALE = 0x00000008,
            COPIES = 0x00000010,
            PAPERTRAY = 0x00000020,
            PRINTQUALITY = 0x00000040,
            COLOR = 0x00000080,
            DUPLEX = 0x00000100,
            ORIENTATION = 0x00000200,
            YRESOLUTION = 0x00000400,
        };
    }

}
