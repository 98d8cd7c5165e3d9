/*
 * Exposes COBOL-callable print functions that send text, colours, fonts and bitmaps to a Windows
 * printer through System.Drawing.Printing. PC_PRINTER_OPEN uses the printer from the separate
 * Printing module when that module can be loaded, and otherwise uses the nested PcPrinter; either
 * object is stored in the run unit's handle table. The other PC_PRINTER_* calls look up the handle
 * and call the matching method on whichever type they find. PcPrinter does not draw as it is
 * called: it queues items and replays them page by page when the document prints. The expected
 * order is construct, Open, then Write, Control and the other calls, then Print or Close.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Printing;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// PC printer API support
    /// </summary>
    [CLSCompliant(false)]
    public class PrinterAPI : APIHandler
    {
        #region API functions

        // default printer name
        internal static string defaultPrinter = null;
        /// <summary>
        /// Every new PcPrinter starts with this single shared instance as both its print font and
        /// its layout font.
        /// </summary>
        internal static Font defaultFont = new Font("Arial", 10);


        /// <summary>
        /// Bit flags tested one by one against pFlags in Open, so callers combine them with OR.
        /// </summary>
        internal const int FgPrintDialog = 0x0001;
        internal const int FgFontDialog = 0x0002;
        internal const int FgPortrait = 0x0004;
        /// <summary>
        /// When both orientation bits are set, this one is tested second and landscape wins.
        /// </summary>
        internal const int FgLandscape = 0x0008;
        internal const int FgProgress = 0x0010;

        /// <summary>
        /// Commands accepted by Control; any other value is ignored.
        /// </summary>
        internal const uint PC_CANCEL = 1;
        internal const uint PC_FORMFEED = 2;
        internal const uint PC_NEWLINE = 4;
        /// <summary>
        /// In GetColor and SetColor, 1 selects the foreground colour and any other value selects
        /// the background colour.
        /// </summary>
        internal const int PC_FOREGROUND_COLOR = 1;
        /// <summary>
        /// PC_PRINTER_DEFAULT_NAME accepts only this flag and returns X4_BAD_FUNCTION for any
        /// other.
        /// </summary>
        internal const int PC_PRINTER_SET_DEFAULT = 1;
        internal const int X4_BAD_FUNCTION = 181;

        internal class PcPrinter
        {
            /// <summary>
            /// Set by Control(PC_CANCEL) and checked at the start of each page, so the job is
            /// cancelled when the next page is laid out.
            /// </summary>
            private bool cancel = false;

            /// <summary>
            /// FIFO of print items, filled by Write, Control, SetFont and WriteBitmap and drained
            /// by pd_PrintPage. Items are removed as they are drawn, so only the first print run
            /// has content.
            /// </summary>
            private Queue infoToPrint;

            /// <summary>
            /// printFont is the font GetFont reports. initialFont is the font each print job starts
            /// with. currentFont is the font in force while pages are laid out.
            /// </summary>
            private Font printFont;
            internal PrintDocument pd;
            Color foreColor = Color.Black;
            Color backColor = Color.White;
            /// <summary>
            /// Keyed by each bitmap's hash code and created on the first LoadBitmap call.
            /// </summary>
            Hashtable bitmaps = null;
            private Font initialFont;
            private Font currentFont;

            /// <summary>
            /// If creating the PrintDocument throws, the exception is swallowed and pd stays null.
            /// </summary>
            public PcPrinter(string documentTitle)
            {
                infoToPrint = new Queue();
                printFont = initialFont = defaultFont;
                try
                {
                    pd = new PrintDocument();
                    pd.DocumentName = documentTitle;
                    pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
                    pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Returns the non-zero status from SetPrinterProperties, 1 if the printer is invalid
            /// or a dialog is cancelled, and otherwise 0. Exceptions after the properties step are
            /// swallowed and also give 0. Settings are applied before the validity check, and the
            /// print dialog opens only after the printer name is set.
            /// </summary>
            public int Open(uint pFlags, uint pWindow)
            {
                DialogResult result;

                // Set the properties for the PrintDocument object pd.

                int status = Printer2API.SetPrinterProperties(pd);
                if (status != 0)
                {
                    return status;
                }
                try
                {
                    if ((pFlags & FgPortrait) != 0)
                    {
                        pd.DefaultPageSettings.Landscape = false;
                    }
                    if ((pFlags & FgLandscape) != 0)
                    {
                        pd.DefaultPageSettings.Landscape = true;
                    }
                    if ((pFlags & FgProgress) != 0)
                    {
                        // Wrapping the standard controller sends pages to the printer while a
                        // progress dialog is shown.
                        StandardPrintController standardPrintController = new StandardPrintController();
                        PrintControllerWithStatusDialog printControllerWithStatusDialog = new PrintControllerWithStatusDialog(standardPrintController);
                        pd.PrintController = printControllerWithStatusDialog;
                    }
                    // A name stored by PC_PRINTER_DEFAULT_NAME overrides whatever printer
                    // SetPrinterProperties chose.
                    if (defaultPrinter != null)
                    {
                        pd.PrinterSettings.PrinterName = defaultPrinter;
                    }
                    if (!pd.PrinterSettings.IsValid)
                    {
                        return 1;
                    }
                    if ((pFlags & FgPrintDialog) != 0)
                    {
                        // Because the dialog is bound to pd, the user's choices change
                        // pd.PrinterSettings directly.
                        PrintDialog dlg = new PrintDialog();
                        dlg.Document = pd;
                        result = dlg.ShowDialog();
                        if (result != DialogResult.OK)
                        {
                            return 1;
                        }
                    }
                    // printFont takes the dialog's initial font even when no font dialog is shown;
                    // a font chosen in the dialog becomes both printFont and the layout font.
                    FontDialog theFontDialog = new FontDialog();
                    printFont = theFontDialog.Font;
                    if ((pFlags & FgFontDialog) != 0)
                    {
                        result = theFontDialog.ShowDialog();
                        if (result != DialogResult.OK)
                        {
                            return 1;
                        }
                        printFont = initialFont = theFontDialog.Font;
                    }
                }
                catch (Exception)
                {
                }
                return 0;
            }

            /// <summary>
            /// Runs the print job, which raises BeginPrint and then PrintPage for each page.
            /// Clearing pd afterwards stops a later Close from printing the same document a second
            /// time.
            /// </summary>
            public uint Print()
            {
                pd.Print();
                pd = null;
                return 0;
            }
            /// <summary>
            /// Splits the text on CR, LF and FF. Each run of text between them becomes a
            /// PrintString in the current colours, and each control character becomes a marker. For
            /// "AB\r\nC" the queue gets "AB", CarriageReturn, LineFeed, "C". Adjacent control
            /// characters produce no empty strings. Always returns 0.
            /// </summary>
            public uint Write(string inputString)
            {
                int start = 0;
                int current = -1;
                char[] controlCharacters = new char[] { '\r', '\n', '\f' };
                current = inputString.IndexOfAny(controlCharacters, start);
                while (start < inputString.Length && current != -1)
                {
                    int lengthToPrint = current - start;
                    if (lengthToPrint != 0)
                    {
                        infoToPrint.Enqueue(new PrintString(inputString.Substring(start, lengthToPrint), foreColor, backColor));
                    }
                    switch (inputString[current])
                    {
                        case '\r':
                            infoToPrint.Enqueue(new CarriageReturn());
                            break;
                        case '\n':
                            infoToPrint.Enqueue(new LineFeed());
                            break;
                        case '\f':
                            infoToPrint.Enqueue(new PageThrow());
                            break;
                        default:
                            break;
                    }
                    start = current + 1;
                    // If the input ends with a control character, start reaches the length and
                    // current keeps its old non-negative value. The loop then ends and the tail
                    // block below is skipped, which is correct because there is no tail text.
                    if (start < inputString.Length)
                    {
                        current = inputString.IndexOfAny(controlCharacters, start);
                    }
                }
                // No control characters remain after start, so the rest of the string is queued as
                // plain text. For an empty input nothing is queued.
                if (current == -1)
                {
                    int lengthToPrint = inputString.Length - start;
                    if (lengthToPrint != 0)
                    {
                        infoToPrint.Enqueue(new PrintString(inputString.Substring(start, lengthToPrint), foreColor, backColor));
                    }
                }
                return 0;
            }
            /// <summary>
            /// Prints the queue if Print has not already run, swallowing any print error. It then
            /// drops unprinted items and disposes all loaded bitmaps, so bitmaps can only be drawn
            /// by a print that happens before this call.
            /// </summary>
            public uint Close()
            {
                if (pd != null)
                {
                    try
                    {
                        pd.Print();
                    }
                    catch (Exception)
                    {
                    }
                }
                infoToPrint.Clear();
                if (bitmaps != null)
                {
                    foreach (Bitmap bmp in bitmaps.Values)
                    {
                        bmp.Dispose();
                    }
                    bitmaps.Clear();
                    bitmaps = null;
                }
                return 0;
            }
            public uint Control(uint control)
            {
                switch (control)
                {
                    case PC_CANCEL:
                        cancel = true;
                        break;
                    case PC_FORMFEED:
                        infoToPrint.Enqueue(new PageThrow());
                        break;
                    // Queues a carriage return and then a line feed, so the next text starts at
                    // the left margin on the next line.
                    case PC_NEWLINE:
                        infoToPrint.Enqueue(new CarriageReturn());
                        infoToPrint.Enqueue(new LineFeed());
                        break;
                    default:
                        break;
                }
                return 0;
            }
            /// <summary>
            /// Reports the colours that will be used for later writes, not the colours of text
            /// already queued.
            /// </summary>
            public uint GetColor(int where, out int red, out int green, out int blue)
            {
                if (where == PC_FOREGROUND_COLOR)
                {
                    red = foreColor.R;
                    green = foreColor.G;
                    blue = foreColor.B;
                }
                else
                {
                    red = backColor.R;
                    green = backColor.G;
                    blue = backColor.B;
                }
                return 0;
            }
            /// <summary>
            /// Only strings written afterwards are affected, because each PrintString copies the
            /// colours at Write time. Color.FromArgb throws for any component outside 0–255.
            /// </summary>
            internal uint SetColor(int where, int red, int green, int blue)
            {
                if (where == PC_FOREGROUND_COLOR)
                {
                    foreColor = Color.FromArgb(red, green, blue);
                }
                else
                {
                    backColor = Color.FromArgb(red, green, blue);
                }
                return 0;
            }
            /// <summary>
            /// The size is truncated to whole points, so 10.5 becomes 10. The style is 1 if the
            /// font is italic, underlined, struck out or bold, and 0 otherwise.
            /// </summary>
            public uint GetFont(out string family, out int fontSize, out int fontStyle)
            {
                family = printFont.FontFamily.Name;
                fontSize = (int)printFont.SizeInPoints;
                fontStyle = 0;
                if (printFont.Italic)
                {
                    fontStyle |= 1;
                }
                if (printFont.Underline)
                {
                    fontStyle |= 1;
                }
                if (printFont.Strikeout)
                {
                    fontStyle |= 1;
                }
                if (printFont.Bold)
                {
                    fontStyle |= 1;
                }
                return 0;
            }
            /// <summary>
            /// Queuing the font makes the change take effect at this point in the output, not for
            /// the whole document. initialFont is left unchanged.
            /// </summary>
            internal void SetFont(string family, float fontSize, FontStyle fontStyle)
            {
                printFont = new Font(family, fontSize, fontStyle);
                infoToPrint.Enqueue(printFont);
            }

            /// <summary>
            /// The caller identifies the bitmap later by the hash code used as the key.
            /// Hashtable.Add throws if that key is already loaded.
            /// </summary>
            internal void LoadBitmap(System.Drawing.Bitmap bmp)
            {
                if (bitmaps == null)
                    bitmaps = new Hashtable();
                bitmaps.Add(bmp.GetHashCode(), bmp);
            }

            /// <summary>
            /// The rectangle is in character cells and lines, and pd_PrintPage converts it to page
            /// units. An unknown id looks up null and queues a PrintBitmap with no image.
            /// </summary>
            internal void WriteBitmap(uint bitmapId, RectangleF rect)
            {
                Bitmap bmp = (Bitmap)bitmaps[(int)bitmapId];
                infoToPrint.Enqueue(new PrintBitmap(bmp, rect));
            }

            /// <summary>
            /// Only removes the table entry and does not dispose the bitmap, so items already
            /// queued still refer to it.
            /// </summary>
            internal void FreeBitmap(uint bmpid)
            {
                bitmaps.Remove((int)bmpid);
            }

            /// <summary>
            /// Each job begins with initialFont, which is either the default font or the font
            /// chosen in Open. Font items in the queue switch it as layout reaches them.
            /// </summary>
            void pd_BeginPrint(object sender, PrintEventArgs ev)
            {
                currentFont = initialFont;
            }
            /// <summary>
            /// Lays out one page from the front of the queue, starting at the top-left of the
            /// margin bounds. The page ends when a page throw is reached, the vertical space runs
            /// out, or the queue is empty. HasMorePages asks PrintDocument to call again while
            /// items remain.
            /// </summary>
            void pd_PrintPage(object sender, PrintPageEventArgs ev)
            {
                float linesPerPage = 0;
                float yPos;
                float xPos;

                // topMargin holds MarginBounds.Left and seeds xPos, and leftMargin holds
                // MarginBounds.Top and seeds yPos. All text and bitmap positions are measured from
                // these two values.
                float topMargin = ev.MarginBounds.Left;
                float leftMargin = ev.MarginBounds.Top;
                yPos = leftMargin;
                xPos = topMargin;
                if (cancel)
                {
                    ev.Cancel = true;
                    return;
                }

                // Builds the 96 characters with codes 32 through 127, whose combined width divided
                // by 96 gives blockW, an average character width. For example, a measured width of
                // 576 gives a blockW of 6.
                char[] chars = new char[96];

                for (int indexCounter = 0; indexCounter < 96; indexCounter++)
                {
                    chars[indexCounter] = (char)(' ' + indexCounter);
                }
                float linebreak = currentFont.GetHeight(ev.Graphics);

                SizeF sizeOfString = ev.Graphics.MeasureString(new string(chars), currentFont, new PointF(topMargin, leftMargin), new StringFormat());

                float blockW = sizeOfString.Width / 96; // size of one char

                // The remaining vertical space on the page. Each line feed subtracts one line
                // height. With a height of 1000 and a line height of 16, the page ends after 62
                // line feeds, leaving 8.
                linesPerPage = ev.MarginBounds.Height;

                while (linebreak < linesPerPage)
                {
                    if (infoToPrint.Count == 0)
                    {
                        break;
                    }
                    // Print each string in the array.
                    Object control = infoToPrint.Dequeue();
                    // The page throw is consumed here, so the next page starts with the item after
                    // it. If nothing follows, HasMorePages is false and no blank page is added.
                    if (control is PageThrow)
                    {
                        break;
                    }

                    else if (control is LineFeed)
                    {
                        yPos += linebreak;
                        if (linebreak >= linesPerPage)
                        {
                            break;
                        }
                        linesPerPage -= linebreak;
                    }
                    else if (control is CarriageReturn)
                    {
                        // Only x is reset. A bare line feed keeps the column, and a bare carriage
                        // return overprints the same line.
                        xPos = topMargin;
                    }
                    else if (control is Font)
                    {
                        // A font change recomputes the line height and the average character
                        // width, so later line feeds and bitmap positions use the new font's
                        // metrics.
                        currentFont = (Font)control;
                        linebreak = currentFont.GetHeight(ev.Graphics);
                        sizeOfString = ev.Graphics.MeasureString(new string(chars), currentFont, new PointF(topMargin, leftMargin), new StringFormat());
                        blockW = sizeOfString.Width / 96; // size of one char
                    }

                    else if (control is PrintBitmap)
                    {
                        PrintBitmap Pr = (PrintBitmap)control;
                        RectangleF rect = new RectangleF(0, 0, 0, 0);
                        // Bitmap positions are measured from the margin origin, not from the
                        // current text position. For a rectangle of (2,3,10,4) with blockW 6 and
                        // line height 16, the image is drawn at (Left+12, Top+48) with a size of
                        // 60×64.
                        rect.X = Pr.theRectangle.X * blockW + topMargin;
                        rect.Y = Pr.theRectangle.Y * linebreak + leftMargin;
                        rect.Width = Pr.theRectangle.Width * blockW;
                        rect.Height = Pr.theRectangle.Height * linebreak;
                        ev.Graphics.DrawImage(Pr.theBitmap, rect);
                    }
                    else if (control is PrintString)
                    {
                        PrintString ps = (PrintString)control;
                        StringFormat format = new StringFormat(StringFormatFlags.NoClip);
                        PointF location = new PointF(xPos, yPos);

                        sizeOfString = ev.Graphics.MeasureString(ps.text, currentFont, location, format);
                        // A white background is left unpainted. Any other colour fills the
                        // measured text box before the text is drawn over it.
                        if (ps.backColor != Color.White)
                        {
                            ev.Graphics.FillRectangle(new System.Drawing.SolidBrush(ps.backColor), xPos, yPos, sizeOfString.Width, sizeOfString.Height);
                        }
                        ev.Graphics.DrawString(ps.text, currentFont, new System.Drawing.SolidBrush(ps.foreColor), location, format);
                        // Moves x past the drawn text, so the next string on the same line
                        // continues after it.
                        xPos += sizeOfString.Width;
                    }
                }
                if (infoToPrint.Count > 0)
                {
                    ev.HasMorePages = true;
                }
                else
                {
                    ev.HasMorePages = false;
                }
            }
            #region Private classes
            /// <summary>
            /// Marker types that pd_PrintPage tells apart by type alone; they carry no data.
            /// </summary>
            private class LineFeed
            {
                internal LineFeed()
                {
                }
            }

            private class CarriageReturn
            {
                internal CarriageReturn()
                {
                }
            }

            private class PageThrow
            {
                internal PageThrow()
                {
                }
            }

            /// <summary>
            /// Holds the text together with the colours that were in force when Write was called.
            /// </summary>
            private class PrintString
            {
                internal string text;
                internal Color foreColor;
                internal Color backColor;
                internal PrintString(string theText, Color theForeColor, Color theBackColor)
                {
                    text = theText;
                    foreColor = theForeColor;
                    backColor = theBackColor;
                }
            }

            private class PrintBitmap
            {
                internal RectangleF theRectangle;
                internal Bitmap theBitmap;
                internal PrintBitmap(System.Drawing.Bitmap bmp, RectangleF rect)
                {
                    theBitmap = bmp;
                    theRectangle = rect;
                }
            }
            #endregion
        }

        #region APIS
        /// <summary>
        /// Each parameter has a length read with Get2Comp5, and its text starts at offset 2. The
        /// function prints each line of the file followed by a newline. It returns Open's non-zero
        /// status when Open fails, and otherwise 0, including when the file cannot be opened,
        /// because those exceptions are swallowed.
        /// </summary>
        public static int PC_PRINT_FILE(Program.Reference pFilename, Program.Reference pTitle, uint pFlags, uint pWindow)
        {
            FileStream textFile = null;

            int l = pFilename.Get2Comp5();
            int n = pTitle.Get2Comp5();
            Filename filename = new Filename(pFilename, 2, FilenamePart.Format.AnyTerm, l);
            string title = pTitle.GetString(2, n);
            try
            {
                textFile = File.Open(filename.Name, FileMode.Open);
                PcPrinter printer = new PcPrinter(title);
                int status = printer.Open(pFlags, pWindow);
                if (status != 0)
                    return status;

                // The file is decoded with the encoding returned by CodePage.GetCurrent.
                StreamReader sr = new StreamReader(textFile, CodePage.GetCurrent());
                string line;
                try
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        printer.Write(line);
                        printer.Control(PC_NEWLINE);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    sr.Close();
                    // Print runs the job and clears pd, so the following Close only empties the
                    // queue and disposes bitmaps.
                    printer.Print();
                    printer.Close();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (textFile != null)
                    textFile.Close();
            }
            return 0;
        }

        /// <summary>
        /// A handle is allocated even when Open returns an error or throws, so the caller always
        /// receives a handle it can later pass to PC_PRINTER_CLOSE. Exceptions are swallowed and
        /// leave the status at 0.
        /// </summary>
        public static int PC_PRINTER_OPEN(ref uint handle, Program.Reference pTitle, uint pFlags, uint pWindow)
        {
            // handle => storage indicating where to store the handle. This value is populated on exit
            // pTitle => The name of the print job as it will appear in the print queue 
            RunUnit ru = RunUnit.CurrentRunUnit;
            PcPrinter printer = null;
            IPcPrinter pcPrinter = null;
            int l = pTitle.Get2Comp5();
            string title = pTitle.GetString(2, l);
            int status = 0;
            try
            {
                // The printing module's printer when that module is there, else this PcPrinter.
                pcPrinter = LoadPcPrinter(title);
                if (pcPrinter != null)
                {
                    status = pcPrinter.Open(pFlags, pWindow, title);
                }
                else
                {
                    printer = new PcPrinter(title);
                    status = printer.Open(pFlags, pWindow);
                }
            }
            catch (Exception)
            {
            }

            // Stores the Printing module's printer when it was loaded, and otherwise the local
            // PcPrinter.
            handle = (uint)ru.X4Handles.AllocateHandle((object)pcPrinter ?? printer);
            return status;
        }
        public static int PC_PRINTER_WRITE(ref uint handle, Program.Reference buffer, uint bufferLen)
        {
            RunUnit ru = RunUnit.CurrentRunUnit;
            // The buffer is read as bufferLen characters from its start, with no length prefix,
            // unlike the title.
            string text = buffer.GetString((int)bufferLen);
            // The module printer's own result is returned, while the local PcPrinter path always
            // returns 0.
            if (ru.X4Handles[(int)handle] is IPcPrinter pcPrinter)
                return (int)pcPrinter.Write(text);
            PcPrinter printer = (PcPrinter)ru.X4Handles[(int)handle];
            printer.Write(text);
            return 0;
        }
        public static int PC_PRINTER_CLOSE(ref uint handle)
        {
            RunUnit ru = RunUnit.CurrentRunUnit;
            if (ru.X4Handles[(int)handle] is IPcPrinter pcPrinter)
                pcPrinter.Close();
            else
                ((PcPrinter)ru.X4Handles[(int)handle]).Close();
            // The printer is closed before the handle is freed, so later calls with the same
            // handle no longer reach it.
            ru.X4Handles.FreeHandle((int)handle);
            return 0;
        }
        public static int PC_PRINTER_CONTROL(ref uint handle, uint command)
        {
            RunUnit ru = RunUnit.CurrentRunUnit;
            if (ru.X4Handles[(int)handle] is IPcPrinter pcPrinter)
                pcPrinter.Control(command);
            else
                ((PcPrinter)ru.X4Handles[(int)handle]).Control(command);
            // The printer's result is discarded, so this function always returns 0.
            return 0;
        }

        public static int PC_PRINTER_GET_COLOR(ref uint handle, ushort where, ref ushort red, ref ushort green, ref ushort blue)
        {
            int r, g, b;
            RunUnit ru = RunUnit.CurrentRunUnit;
            if (ru.X4Handles[(int)handle] is IPcPrinter pcPrinter)
                pcPrinter.GetColor(where, out r, out g, out b);
            else
                ((PcPrinter)ru.X4Handles[(int)handle]).GetColor(where, out r, out g, out b);
            // Colour components are narrowed to ushort for the caller's fields.
            red = (ushort)r;
            green = (ushort)g;
            blue = (ushort)b;
            return 0;
        }

        public static int PC_PRINTER_GET_FONT(ref uint handle, Program.Reference family, ref ushort fontSize, ref ushort fontStyle)
        {
            RunUnit ru = RunUnit.CurrentRunUnit;
            object printer = ru.X4Handles[(int)handle];
            int l;
            l = family.Get2Comp5();
            // The family field's length prefix is its capacity, and a zero capacity returns
            // nothing at all. The size and style are written whenever the capacity is non-zero,
            // even if the name does not fit.
            if (l != 0)
            {
                string fontFamily;
                int iFontSize, iFontStyle;
                byte charset;
                if (printer is IPcPrinter pcPrinter)
                    pcPrinter.GetFont(out fontFamily, out iFontSize, out iFontStyle, out charset);
                else
                    ((PcPrinter)printer).GetFont(out fontFamily, out iFontSize, out iFontStyle);
                // The name is written only if it fits, and the prefix is then replaced with the
                // actual length. With a capacity of 20 and "Arial", the prefix becomes 5 and
                // "Arial" is stored at offset 2. The charset from the module printer is not used.
                if (l >= fontFamily.Length)
                {
                    family.Put2Comp5((ushort)fontFamily.Length);
                    family.PutString(2, fontFamily);
                }
                fontSize = (ushort)iFontSize;
                fontStyle = (ushort)iFontStyle;
            }
            return 0;
        }

        public static int PC_PRINTER_DEFAULT_NAME(ushort flags, Program.Reference pName)
        {
            /*
             * PC_PRINTER_SET_DEFAULT - Set the name of the default printer 
             */

            if (flags != PC_PRINTER_SET_DEFAULT)
            {
                return X4_BAD_FUNCTION;
            }
            // The name is kept in the static field used by later PcPrinter.Open calls and also
            // passed to PCPrinterDefaults.
            defaultPrinter = pName.GetString(2, pName.Get2Comp5());
            PCPrinterDefaults.PrinterName = defaultPrinter;
            return 0;
        }

        /// <summary>
        /// Creates the printing module's (QuabeVex.COBOL.Runtime.Printing) printer; null when that
        /// module is not installed.
        /// </summary>
        internal static IPcPrinter LoadPcPrinter(string title)
        {
            // Only FileNotFoundException is turned into null. GetType is called with throwOnError
            // set, so a missing type, and any other failure, propagates to the caller.
            try
            {
                Type printerType = RuntimeAssemblyLoader.LoadRuntimeModule("Printing").GetType("QuabeVex.COBOL.Runtime.Printing.PcPrinter", true);
                return (IPcPrinter)Activator.CreateInstance(printerType, title);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        #endregion
        #endregion
    }
}
