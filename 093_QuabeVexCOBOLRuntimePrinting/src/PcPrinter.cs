using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using QuabeVex.COBOL.Runtime.Common.ByteStream;


namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Implements both printer interfaces over one PrintDocument. State written by the worker
    /// thread (positions, font metrics, colours, page settings) is read by caller-thread accessors,
    /// and the accessors that need an up-to-date value drain the queue first.
    /// </summary>
    internal class PcPrinter : IPcPrinter, IPcPrinterGlobal
    {
        // Open flags
        private const int OpenFlagPrintDialog = 1;
        private const int OpenFlagFontDialog = 2;
        private const int OpenFlagPortrait = 4;
        private const int OpenFlagLandscape = 8;
        private const int OpenFlagStatusDialog = 16;
        private const int OpenFlagParentWindow = 32;

        // Control codes
        private const int ControlAbort = 1;
        private const int ControlEject = 2;
        private const int ControlNewLine = 4;

        // Colour target
        private const int PrinterPen = 1;

        // User defined paper size and tray
        private const int PaperSizeUser = 256;
        private const int PaperTrayUser = 256;

        // Status codes
        private const int StatusFailed = 1;
        /// <summary>
        /// These values are returned directly as int results or wrapped in PrinterException for
        /// LastException; 0 means success in every method here.
        /// </summary>
        private const int StatusNotStarted = 5;
        private const int StatusCancelled = 10;
        private const int StatusPrintingAborted = 14;
        private const int StatusInvalidParameter = 22;
        private const int StatusInvalidCopies = 23;
        private const int StatusNoDuplex = 26;
        private const int StatusInvalidTray = 27;
        private const int StatusInvalidPaperSize = 28;
        private const int StatusSecurity = 128;

        /// <summary>
        /// Created by initPrinterDocument and disposed by PrinterQueuePump when pd.Print returns,
        /// so one instance carries a single print job.
        /// </summary>
        private PrintDocument pd;
        /// <summary>
        /// Set when pd.Print throws in PrinterQueuePump; once it is true, Control refuses work,
        /// Close sends no end request, pages are cancelled and waitUntilEmpty stops waiting.
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Set by pd_EndPrint on the worker thread; after that, waitUntilEmpty returns at once and
        /// Close skips the end request.
        /// </summary>
        private bool endedPrinting;
        private PageSettings currentPageSettings;
        private float linesPerPage;
        /// <summary>
        /// Whole lines still free on the current page, recomputed from remainingHeight after each
        /// queued item and copied into RowsLeft of the public snapshot.
        /// </summary>
        private float linesLeft;
        /// <summary>
        /// Width of the widest sample character in the current font, used as the cell width for
        /// column counts, tab stops and relative bitmap positions.
        /// </summary>
        private float fontMaxWidth;
        private float fontHeight;
        /// <summary>
        /// Vertical space left on the page, starting at the full page height and reduced by
        /// fontHeight on each line feed.
        /// </summary>
        private float remainingHeight;
        private PrinterException lastException;
        /// <summary>
        /// Becomes true once any page has begun; the first page copies its settings only while it
        /// is false, and pd_EndPrint reports StatusNotStarted if it stays false.
        /// </summary>
        private bool pd_started;
        /// <summary>
        /// Drawing position in page units, owned by the worker thread and reset to the page's
        /// top-left corner at each new page.
        /// </summary>
        private float yPos;
        private float xPos;
        private Font currentFont;

        /// <summary>
        /// Returns the latest snapshot built by updatePageRelatedSettings. A font or page change
        /// replaces the whole object, while pd_PrintPage writes only RowsLeft into it in place
        /// after each item.
        /// </summary>
        public PCPrinterlPageSettings CurrentPageSettings
        {
            get { return pcCurrentPageSettings; }
        }

        public PrinterException LastException
        {
            get { return lastException; }
        }
        
        /// <summary>
        /// Gets or sets whether page information should be dispatched to PRT-USER-INFO-1
        /// </summary>
        public PRT_USER_INFO_1 PRT_USER_INFO_1 { get; set; }

        /// <summary>
        /// Gets or sets whether page information should be dispatched to PRT-USER-INFO-2
        /// </summary>
        public PRT_USER_INFO_2 PRT_USER_INFO_2 { get; set; }

        // Have to cache this otherwise the starting the printer queue resets it
        bool cachedDefaultLandscapeSetting = false;

        // Have to cache this otherwise when we have finished printing the data is destroyed
        CachedPrinterSettings cachedPrinterSetttings;

        // Have to cache this otherwise when we have finished printing the data is destroyed
        RectangleF cachedPrintableArea;

        /// <summary>
        /// Reflects only the cancel flag, which is set when pd.Print fails in PrinterQueuePump.
        /// </summary>
        public bool UserCancelled
        {
            get { return cancel; }
        }
        
        #region PCPrinter_Experimental_Methods
        /// <summary>
        /// Read without synchronising with the worker, so these reflect the last font the worker
        /// applied, not fonts still waiting in the queue.
        /// </summary>
        public float FontWidth
        {
            get { return fontMaxWidth; }
        }
        public float FontHeight
        {
            get { return fontHeight; }
        }

        /// <summary>
        /// Looks the id up in the bitmap map. An unknown id throws KeyNotFoundException, which the
        /// catch turns into zero sizes and status 22, the same value as StatusInvalidParameter. A
        /// map already set to null by Close also ends in the catch.
        /// </summary>
        public uint GetBitmapInfo(uint bitmapId, out uint bmpHeight, out uint bmpWidth)
        {
            Bitmap bmp;
            try
            {
                bmp = bitmaps[(int)bitmapId];
                bmpWidth = (uint)bmp.Width;
                bmpHeight = (uint)bmp.Height;
                return 0;
            }
            catch
            {
                bmpWidth = bmpHeight = 0;
                return 22;
            }
        }


        /// <summary>
        /// Converts the last stored exception into a status code value.
        /// </summary>
        /// <returns>
        /// 0 when no exception is stored, otherwise the integer value of the stored <see cref="PrinterException.Status"/>.
        /// </returns>
        private int returnOKOrExceptionStatus()
        {
            if (lastException == null)
                return 0;
            else
                return (int)lastException.Status;
        }

        /// <summary>
        /// FIFO hand-off between the caller thread, which adds through Enqueue or waitUntilEmpty,
        /// and the worker, which takes items in pd_PrintPage. When initPrinterDocument creates pd,
        /// it replaces this queue with a fresh collection.
        /// </summary>
        private BlockingCollection<QueuedItem> printerQueue = new BlockingCollection<QueuedItem>();

        /// <summary>
        /// Text foreground and background used by the PrintString case. They change only on the
        /// worker thread through SetColor items, which is why GetColor drains the queue before
        /// reading them.
        /// </summary>
        private Color foreColor = Color.Black, backColor = Color.White;

        /// <summary>
        /// Maps ids from LoadBitmap to images. WriteBitmap fetches the Bitmap at call time and
        /// queues the object itself, so removing the id later does not affect an item already
        /// queued.
        /// </summary>
        private Dictionary<int, Bitmap> bitmaps = new Dictionary<int, Bitmap>();

        /// <summary>
        /// Shared by every DrawString and MeasureString of queued text. The constructors add
        /// trailing-space measuring and no-wrap, so each run advances xPos by its full width;
        /// updateFontInformation resets the tab stops for each font.
        /// </summary>
        private readonly StringFormat formatStyle = new StringFormat(StringFormat.GenericTypographic);

        /// <summary>
        /// Collects plain text from Write; writeFlush turns it into one PrintString item, so
        /// consecutive Write calls become a single drawn run.
        /// </summary>
        private readonly StringBuilder writeBuffer = new StringBuilder();

        /// <summary>
        /// Signalled when the first page begins, when printing ends or when pd.Print fails, and
        /// never reset. After the first signal, waits in startPrinterQueue and waitUntilEmpty pass
        /// straight through.
        /// </summary>
        private ManualResetEvent printingStarted = new ManualResetEvent(false);

        /// <summary>
        /// Together with backColor, decides whether text gets a filled background.
        /// SetBackgroundStyle items set it, and each drawn rectangle forces it back to transparent.
        /// </summary>
        private PCPrinterBackgroundStyle backgroundStyle = PCPrinterBackgroundStyle.TRANSPARENT;

        /// <summary>
        /// Cancelled by pd_EndPrint so that a Take blocked in pd_PrintPage returns instead of
        /// waiting for items that will never be processed.
        /// </summary>
        private CancellationTokenSource cancelToken = new CancellationTokenSource();

        /// <summary>
        /// Leaves pd null; Open needs pd, which OpenStream can create later with a generic title.
        /// </summary>
        public PcPrinter()
        {
            formatStyle.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// A null title returns before pd is created and before the format flags are added.
        /// </summary>
        public PcPrinter(string documentTitle)
        {
            if (documentTitle == null)
                return;

            initPrinterDocument(documentTitle);
            formatStyle.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Does nothing when pd already exists, so a later OpenStream keeps the original title and
        /// queue. Otherwise it builds the starting font from PCPrinterDefaults, creates a fresh
        /// queue and wires the three print events that carry the job.
        /// </summary>
        private void initPrinterDocument(string documentTitle)
        {
            if (pd == null)
            {
                printerQueue = new BlockingCollection<QueuedItem>();

                // Character set held in the upper word of the style ?
                if (((int)PCPrinterDefaults.Style & 0x8000) != 0)
                {
                    // Bit 0x8000 selects this branch. The shift and byte cast keep bits 16 to 23
                    // of the style, so a style of 0x00128000 yields charset 0x12; the style flags
                    // themselves go through GetFontStyleGivenCobolFontStyle.
                    byte charset = (byte)((int)PCPrinterDefaults.Style >> 16);
                    currentFont = new Font(PCPrinterDefaults.Font, PCPrinterDefaults.FontSize, GetFontStyleGivenCobolFontStyle(PCPrinterDefaults.Style), GraphicsUnit.Point, charset);
                }
                else
                {
                    currentFont = new Font(PCPrinterDefaults.Font, PCPrinterDefaults.FontSize, GetFontStyleGivenCobolFontStyle(PCPrinterDefaults.Style));
                }

                pd = new PrintDocument();
                pd.DocumentName = documentTitle;
                pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
                pd.EndPrint += new PrintEventHandler(pd_EndPrint);
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                // Starts from the document defaults; Open's print dialog or the first page later
                // replaces it.
                currentPageSettings = pd.DefaultPageSettings;
            }
        }

        /// <summary>
        /// Opens a printer stream, forwarding data to the current document.
        /// </summary>
        public System.IO.Stream OpenStream(int userProc, string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
        {
            // Ensures pd exists, titled "Document" only if it had to be created here, then hands
            // the current run unit to PrinterStream.
            initPrinterDocument("Document");
            var runtime = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();
            return new PrinterStream(runtime, path, mode, access, share);
        }

        /// <summary>
        /// Opens a raw printer stream.
        /// </summary>
        public System.IO.Stream OpenRawStream(int userProc, string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
        {
            // Unlike OpenStream, this does not create pd.
            var runtime = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();
            return new RawPrinterStream(runtime, path, mode, access, share);
        }

        /// <summary>
        /// CBL_RW_SPOOLFILE_FSF (Windows)
        /// </summary>
        public int WriteRawFile(int pFlags, string title, string printerName, string filenName)
        {
            // Orientation and status dialogue are not valid flags
            if ((pFlags & OpenFlagPortrait) != 0 || (pFlags & OpenFlagLandscape) != 0 || (pFlags & OpenFlagStatusDialog) != 0)
                return StatusInvalidParameter;

            // Check the printer name
            if (string.IsNullOrEmpty(printerName))
            {
                // A null or empty name falls back to the system default printer, read from a new
                // PrinterSettings.
                PrinterSettings ps = new PrinterSettings();
                printerName = ps.PrinterName;
            }

            // Show dialog box ?
            if ((pFlags & OpenFlagPrintDialog) != 0)
            {
                try
                {
                    // The dialog's choice replaces any name passed in or defaulted above;
                    // cancelling returns StatusCancelled and nothing is sent.
                    PrintDialog printDialog = new PrintDialog();

                    if (printDialog.ShowDialog(new WindowWrapper(NativeMethods.GetForegroundWindow())) != DialogResult.OK)
                    {
                        return StatusCancelled;
                    }
                    printerName = printDialog.PrinterSettings.PrinterName;
                }
                catch (System.Security.SecurityException)
                {
                    return StatusSecurity;
                }
            }
            // Returns whatever status RawPrinterUtils reports for sending the file to the chosen
            // printer.
            return RawPrinterUtils.SendFileToPrinter(title, printerName, filenName);
        }


        /// <summary>
        /// Only shows the dialog; nothing from PCPrinterDefaults is applied and no property data is
        /// returned, just the printer name on OK.
        /// </summary>
        public bool QueryPrinterDefaults(out string printerName)
        {
            PrintDialog printDialog = new PrintDialog();

            if (printDialog.ShowDialog(new WindowWrapper(NativeMethods.GetForegroundWindow())) != DialogResult.OK)
            {
                printerName = string.Empty;
                return false;
            }
            printerName = printDialog.PrinterSettings.PrinterName;
            return true;
        }


        /// <summary>
        /// Reads the dialog's printer and default page settings into the COBOL property block and
        /// ORs in a flag for each value filled. Paper size, height, width, copies, quality and
        /// orientation are always filled. Tray is filled only when the printer lists paper sources,
        /// colour only when it supports colour, and duplex only when it can duplex. Flags are only
        /// added, so callers start from zero to see which values were read.
        /// </summary>
        private void QueryPCPrinterProperties(PrintDialog dlg,  ref PCPrinterProperties properties, ref PCPrinterPropertyFlags flags)
        {
            PrinterSettings ps = dlg.PrinterSettings;
            PageSettings pgSettings = ps.DefaultPageSettings;
            PaperSize paperSize = pgSettings.PaperSize;

            // PaperKind and the PaperSize dimensions, which are in hundredths of an inch, are
            // narrowed to short.
            properties.papersize = (short)paperSize.Kind;
            flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERSIZE;

            properties.paperlength = (short)paperSize.Height;
            flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERHEIGHT;

            properties.paperwidth = (short)paperSize.Width;
            flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERWIDTH;

            properties.copies = ps.Copies;
            flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COPIES;

            if (ps.PaperSources.Count > 0)
            {
                properties.papertray = (short)pgSettings.PaperSource.Kind;
                flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERTRAY;
            }

            // Query the print qality in similar way
            properties.printquality = (short)pgSettings.PrinterResolution.Kind;
            flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PRINTQUALITY;

            if (ps.SupportsColor)
            {
                if (!pgSettings.Color)
                {
                    properties.color = (int)PCPrinterPropertyColour.PD_PROP_NOCOLOUR;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COLOR;
                }
                else
                {
                    properties.color = (int)PCPrinterPropertyColour.PD_PROP_OPTIONCOLOUR;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COLOR;
                }
            }

            if (ps.CanDuplex)
            {
                properties.duplex = (short)ps.Duplex;
                flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_DUPLEX;
            }

            if (!pgSettings.Landscape)
            {
                properties.orientation = (int)PCPrinterPropertyOrientation.PD_PRINETER_ORIENT_PORTRAIT;
                flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_ORIENT;
            }
            else
            {
                properties.orientation = (int)PCPrinterPropertyOrientation.PD_PRINTER_ORIENT_LANDSCAPE;
                flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_ORIENT;
            }
        }

        /// <summary>
        /// Shows a print dialog and reports back only what the user changed. Any non-zero oldflags
        /// first applies PCPrinterDefaults (not oldflags itself) to the dialog's settings, and a
        /// failure status from that returns false without showing the dialog. The settings are read
        /// before and after the dialog; each differing value is copied into properties, with its
        /// flag ORed into flags. For example, switching Letter to A4 sets papersize and its flag
        /// but leaves copies alone.
        /// </summary>
        public bool QueryPrinterDefaults(out string printerName, PCPrinterPropertyFlags oldflags, ref PCPrinterProperties properties, ref PCPrinterPropertyFlags flags)
        {
            PrintDialog dlg = new PrintDialog();

            if (oldflags != 0 && (SetPrinterProperties(dlg.PrinterSettings, dlg.PrinterSettings.DefaultPageSettings) != 0))
            {
                // Print settings are invalid, so don't show the dialogue.
                printerName = string.Empty;
                return false;
            }

            PCPrinterProperties originalProperties = new PCPrinterProperties();
            PCPrinterPropertyFlags originalFlags = 0;
            QueryPCPrinterProperties(dlg, ref originalProperties, ref originalFlags);
            
            if (dlg.ShowDialog(new WindowWrapper(NativeMethods.GetForegroundWindow())) != DialogResult.OK)
            {
                printerName = string.Empty;
                return false;
            }

            PCPrinterProperties userSelectedProperties = new PCPrinterProperties();
            PCPrinterPropertyFlags userSelectedFlags = 0;
            QueryPCPrinterProperties(dlg, ref userSelectedProperties, ref userSelectedFlags);

            PrinterSettings printerSettings = dlg.PrinterSettings;

            // Set the printer name so the calling code knows what printer the user had chosen.
            printerName = printerSettings.PrinterName;

            PageSettings pgSettings = printerSettings.DefaultPageSettings;
            PaperSize paperSize = pgSettings.PaperSize;

            // A null block is replaced, so the caller still receives a filled one through the ref
            // parameter.
            if (properties == null)
                properties = new PCPrinterProperties();

            bool customPaperSize = false;

            // Papersize
            if ((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERSIZE) != 0)
            {
                // Choosing a custom size sets customPaperSize, which forces both dimensions to be
                // returned below even when they equal the earlier values.
                if (originalProperties.papersize != userSelectedProperties.papersize)
                {
                   properties.papersize = userSelectedProperties.papersize;
                   flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERSIZE;
                   if (properties.papersize == (int)PaperKind.Custom)
                   {
                        customPaperSize = true;
                   }
                }
            }        

            // A custom paper size always passes back its height and width
            if (customPaperSize || (((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERHEIGHT) != 0)
                && (originalProperties.paperlength != userSelectedProperties.paperlength)))
            {
                properties.paperlength = userSelectedProperties.paperlength;
                flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERHEIGHT;
            }

            if (customPaperSize || (((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERWIDTH) != 0)
                && (originalProperties.paperwidth != userSelectedProperties.paperwidth)))
            {
                properties.paperwidth = userSelectedProperties.paperwidth;
                flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERWIDTH;
            }

            // Copies
            if ((userSelectedFlags &  PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COPIES) != 0)
            {
                if (originalProperties.copies != userSelectedProperties.copies)
                {
                    properties.copies = userSelectedProperties.copies;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COPIES;
                }
            }

            // Paper tray
            if (printerSettings.PaperSources.Count > 0)
            { 
            // Trays are compared only when the chosen printer lists paper sources, the same
            // condition under which QueryPCPrinterProperties fills papertray.
            if ((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERTRAY) != 0)
            {
                if (originalProperties.papertray != userSelectedProperties.papertray)
                {
                    properties.papertray = userSelectedProperties.papertray;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERTRAY;
                }
            }
            }
            // Print quality
            if ((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PRINTQUALITY) != 0)
            {
                if (originalProperties.printquality != userSelectedProperties.printquality)
                {
                    properties.printquality = userSelectedProperties.printquality;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PRINTQUALITY;        
                }              
            }

            // Color Setting
            if (printerSettings.SupportsColor && ((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COLOR) != 0))
            { 
                if (originalProperties.color != userSelectedProperties.color)
                {
                    properties.color = userSelectedProperties.color;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COLOR;
                }
            }

            // Duplex Setting
            if (printerSettings.CanDuplex && ((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_DUPLEX) != 0))
            { 
                 if (originalProperties.duplex != userSelectedProperties.duplex)
                {
                    properties.duplex = userSelectedProperties.duplex;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_DUPLEX;
                }
            }

            // Orient Setting
            if ((userSelectedFlags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_ORIENT) != 0)
            {
                if (originalProperties.orientation != userSelectedProperties.orientation)
                {
                    properties.orientation = userSelectedProperties.orientation;
                    flags |= PCPrinterPropertyFlags.PD_PRINTERDEFAULT_ORIENT;
                }
            }

            // Returns true whenever the dialog was confirmed, even if nothing changed and flags
            // gained no bits.
            return true;
        }
 #endregion PCPrinter_Experimental_Methods
        #region PCPrinter_ImplementedMethods

        /// <summary>
        /// Queues the delegate and blocks until the worker has run it, because the sync point used
        /// by WaitForEmptyQueue is released only after every earlier item. The worker calls it
        /// through DynamicInvoke with the page Graphics, page bounds, page settings and userObject,
        /// so its parameters must accept those four values in that order.
        /// </summary>
        public void InvokeCallback(MulticastDelegate callback, object userObject)
        {

            Enqueue(new QueuedItem(callback, userObject));
            WaitForEmptyQueue();
        }


        /// <summary>
        /// Configures pd from PCPrinterDefaults and the flags, optionally shows print and font
        /// dialogs, then starts the worker thread. Early returns for the parent-window flag, bad
        /// properties, cancelled dialogs or security errors hand back a status without recording
        /// it. Other exceptions inside the try are stored in lastException and returned through
        /// returnOKOrExceptionStatus. pd must already exist from the titled constructor or
        /// OpenStream.
        /// </summary>
        public int Open(uint pFlags, uint pWindow, string title)
        {
            // Parent window not supported
            if ((pFlags & OpenFlagParentWindow) != 0)
            {
                return StatusInvalidParameter;
            }

            if (!String.IsNullOrEmpty(PCPrinterDefaults.PrinterName))
            {
                // Set before SetPrinterProperties, so paper sizes, trays and resolutions are
                // matched against the chosen printer's own lists.
                pd.PrinterSettings.PrinterName = PCPrinterDefaults.PrinterName;
            }
            
            int setpropertiesStatus = SetPrinterProperties(pd);
            if (setpropertiesStatus != 0)
            {
                return setpropertiesStatus;
            }
            
           
            try
            {
                // Portrait ?
                if ((pFlags & OpenFlagPortrait) != 0)
                {
                    // Both orientation flags may be set; landscape is tested second, so it wins.
                    pd.PrinterSettings.DefaultPageSettings.Landscape = false;
                }

                // Landscape ?
                if ((pFlags & OpenFlagLandscape) != 0)
                {
                    pd.PrinterSettings.DefaultPageSettings.Landscape = true;
                }

                // Show status dialogue ?
                if ((pFlags & OpenFlagStatusDialog) != 0)
                {
                    try
                    {
                        // Wrapping StandardPrintController shows a progress window captioned with
                        // title while pages are printed.
                        System.Windows.Forms.PrintControllerWithStatusDialog printController =
                            new System.Windows.Forms.PrintControllerWithStatusDialog(
                                                    new StandardPrintController(),
                                                    title
                                                );
                        pd.PrintController = printController;
                    }
                    catch (System.Security.SecurityException)
                    {
                        return StatusSecurity;
                    }
                }
                else
                {
                    pd.PrintController = new StandardPrintController();
                }

                // Checked after the name and properties are applied, so an unknown
                // PCPrinterDefaults.PrinterName ends here with StatusFailed.
                if (!pd.PrinterSettings.IsValid)
                {
                    return StatusFailed;
                }

                if ((pFlags & OpenFlagPrintDialog) != 0)
                {
                    try
                    {
                        PrintDialog printDialog = new PrintDialog();
                        // Binding the dialog to pd makes the user's choices apply to pd's own
                        // printer settings, which startPrinterQueue reads next.
                        printDialog.Document = pd;				   

                        if (printDialog.ShowDialog(new WindowWrapper(NativeMethods.GetForegroundWindow())) != DialogResult.OK)
                        {
                            return StatusCancelled;
                        }

                        // Cached here because the page-settings snapshot built just below reads
                        // these values, and they must remain available after printing ends.
                        currentPageSettings = printDialog.PrinterSettings.DefaultPageSettings;
                        cachedPrinterSetttings = new CachedPrinterSettings(printDialog.PrinterSettings);
                        cachedDefaultLandscapeSetting = currentPageSettings.Landscape;
                        cachedPrintableArea = currentPageSettings.PrintableArea;
                      
                        // Update stuff
                        updatePageRelatedSettings();
                    }
                    catch (System.Security.SecurityException)
                    {
                        return StatusSecurity;
                    }
                }
                
                // Show font dialogue ?
                if ((pFlags & OpenFlagFontDialog) != 0)
                {
                    try
                    {
                        // Starts from currentFont and replaces it only on OK; because this runs
                        // before the worker starts, the chosen font applies from the first page.
                        FontDialog fd = new FontDialog();

                        fd.AllowSimulations = false;
                        fd.FontMustExist = true;
                        fd.ShowColor = pd.DefaultPageSettings.PrinterSettings.SupportsColor;
                        fd.Font = currentFont;

                        if (fd.ShowDialog(new WindowWrapper(NativeMethods.GetForegroundWindow())) != DialogResult.OK)
                        {
                            return StatusCancelled;
                        }
                        currentFont = fd.Font;
                    }
                    catch (System.Security.SecurityException)
                    {
                        return StatusSecurity;
                    }
                }

                // Returns only after the first page has begun, or printing has ended or failed, so
                // queued items can be taken right away.
                startPrinterQueue();
            }
            catch (System.Security.SecurityException)
            {
                lastException = new PrinterException((PCPrinterStatus)StatusSecurity);
            }
            catch (Exception)
            {
                lastException = new PrinterException((PCPrinterStatus)StatusFailed);
            }

            return returnOKOrExceptionStatus();
        }

        /// <summary>
        /// Resets the printed-item count, settles orientation and caches printer settings. It then
        /// starts PrinterQueuePump on a new thread and waits for printingStarted before building
        /// the first snapshot, because that snapshot needs the font metrics the first page sets.
        /// </summary>
        private void startPrinterQueue()
        {
            itemsPrinted = 0;

            // ORing keeps landscape chosen in either the document's page settings or the printer
            // defaults; nothing here turns a landscape document back to portrait.
            pd.DefaultPageSettings.Landscape |= pd.PrinterSettings.DefaultPageSettings.Landscape;
            cachedDefaultLandscapeSetting = pd.DefaultPageSettings.Landscape;

            cachedPrinterSetttings = new CachedPrinterSettings(pd.PrinterSettings);

            printerThreadQueue = new System.Threading.Thread(new ThreadStart(PrinterQueuePump));
            printerThreadQueue.Start();

            printingStarted.WaitOne();

            updatePageRelatedSettings();
        }

        /// <summary>
        /// Runs on the worker thread. pd.Print raises BeginPrint, then PrintPage repeatedly until
        /// HasMorePages is false, then EndPrint, and returns only when the job is over. On any
        /// exception it first signals printingStarted, releasing a caller waiting in
        /// startPrinterQueue, marks the job cancelled and, except for Win32Exception, records a
        /// status. pd is disposed in every case.
        /// </summary>
        public void PrinterQueuePump()
        {

            try
            {
              
                pd.Print();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                printingStarted.Set();

                // Was killed due to invalid handle ?
                cancel = true;
                // printerThreadQueue is the thread running this method, so Abort targets the
                // current thread; the finally block still disposes pd.
                printerThreadQueue.Abort();
            }
            catch (System.Security.SecurityException)
            {
                printingStarted.Set();

                cancel = true;

                lastException = new PrinterException((PCPrinterStatus)StatusSecurity);

                printerThreadQueue.Abort();
            }
            catch (Exception)
            {
                printingStarted.Set();

                cancel = true;

                lastException = new PrinterException((PCPrinterStatus)StatusFailed);

                printerThreadQueue.Abort();
            }
            finally
            {
                pd.Dispose();
            }
        }

        /// <summary>
        /// Splits the text on CR, LF, FF and NUL, turns each control character into its own queue
        /// item and appends everything else to writeBuffer. Because Enqueue flushes writeBuffer
        /// before any control item, "AB\r\nC" becomes the text item "AB", a carriage return and a
        /// line feed, with "C" held until the next non-text request. Always returns 0.
        /// </summary>
        public uint Write(string inputString)
        {
            foreach (string s in StringUtils.SmoothSplit(inputString, controlChars))
            {
                // SmoothSplit returns control characters as one-character pieces, but a
                // one-character piece can also be ordinary text, which the default branch keeps.
                if ( s.Length == 1 )
                {
                    switch (s[0])
                    {
                        case '\0':
                                // Ignore
                            break;

                        // CR and LF act independently: CR returns x to the left margin and LF
                        // moves down one line, so text needs both to start a fresh line at the
                        // margin.
                        case '\r':
                            Enqueue(ControlType.CarriageReturn);
                            break;

                        case '\n':
                            Enqueue(ControlType.LineFeed);
                            break;

                        // A form feed starts a new page only once something has been printed in
                        // the job; see the PageThrow handling in pd_PrintPage.
                        case '\f':
                            Enqueue( ControlType.PageThrow );
                            break;

                        default:
                            writeBuffer.Append(s);
                            break;
                    }
                }
                else
                {
                    writeBuffer.Append(s);
                }
            }

            return 0;
        }

        /// <summary>
        /// Sends EndPrinting, which also flushes buffered text, and waits up to one minute for the
        /// worker to finish pd.Print; nothing is sent when the job already ended or was cancelled.
        /// Loaded bitmaps are then disposed and the map set to null, so LoadBitmap, WriteBitmap and
        /// FreeBitmap cannot be used on this instance afterwards.
        /// </summary>
        public uint Close()
        {
            // Only issue an end print request if something hasn't gone wrong, like user has cancelled, or exception has occured
            if (!endedPrinting && !cancel)
            {
                // Failures here, such as a null printerThreadQueue when Open never started
                // printing, are swallowed so that the bitmaps below are still released.
                try
                {
                    Enqueue(ControlType.EndPrinting);
                    // Join here to prevent a race-condition with the underlying process being fast to exit.
                    printerThreadQueue.Join(TimeSpan.FromMinutes(1));
                }
                catch
                {
                }
            }

            // Dispose bitmaps cached in mapping
            if (bitmaps != null)
            {
                foreach (var bitmap in bitmaps.Values)
                {
                    bitmap.Dispose();
                }
                bitmaps.Clear();
                bitmaps = null;
            }

            return 0;
        }

        /// <summary>
        /// Returns false only when the job was cancelled; unknown control codes are ignored and
        /// still return true. An abort takes effect when the worker reaches it, after all earlier
        /// items, and ends both the page and the job.
        /// </summary>
        public bool Control(uint control)
        {

            // Ignore if cancelled...
            if (cancel)
                return false;

            switch (control)
            {
                // Terminate printing
                case ControlAbort:
                    Enqueue(new QueuedItem(QueuedItemType.Abort));
                    break;

                case ControlEject:
                    Enqueue(ControlType.PageThrow);
                    break;

                // A new line is the two-item sequence CR then LF, ending at the left margin of the
                // next line.
                case ControlNewLine:
                    Enqueue(ControlType.CarriageReturn);
                    Enqueue(ControlType.LineFeed);
                    break;
            }

            return true;
        }
 
        /// <summary>
        /// Drains the queue first so the colours reflect every SetColor already issued. A where
        /// value equal to PrinterPen (1) reads the text colour; any other value reads the
        /// background colour.
        /// </summary>
        public uint GetColor(int where, out int red, out int green, out int blue)
        {
            waitUntilEmpty();

            if (where == PrinterPen)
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
        /// Queued rather than applied, so the change affects only text drawn after it.
        /// Color.FromArgb throws for a component outside 0 to 255, before anything is queued.
        /// </summary>
        public uint SetColor(int where, int red, int green, int blue)
        {
            Enqueue(new PrinterSetColor((where == PrinterPen), Color.FromArgb(red, green, blue)));
            return 0;
        }

        /// <summary>
        /// Drains the queue, then reports the worker's current font. Style bits are italic 1,
        /// underline 2, strikeout 4 and bold 8, so bold italic gives 9. The size is rounded with
        /// Math.Round's to-even rule, so 10.5 points reports 10.
        /// </summary>
        public uint GetFont(out string family, out int fontSize, out int fontStyle, out byte charset)
        {
            waitUntilEmpty();
            family = currentFont.FontFamily.Name;
            fontSize = (int)Math.Round(currentFont.SizeInPoints);
            fontStyle = 0;

            if (currentFont.Italic)
            {
                fontStyle |= 0x01;
            }

            if (currentFont.Underline)
            {
                fontStyle |= 0x02;
            }

            if (currentFont.Strikeout)
            {
                fontStyle |= 0x04;
            }

            if (currentFont.Bold)
            {
                fontStyle |= 0x08;
            }

            charset = currentFont.GdiCharSet;
            return 0;
        }

        /// <summary>
        /// Creates the font on the caller's thread, with the size in points by default. It becomes
        /// current when the worker reaches it, which also recomputes cell width, tab stops, and the
        /// rows and columns of the snapshot.
        /// </summary>
        public void SetFont(string family, float fontSize, PCPrinterlFontStyle fontStyle)
        {
            Enqueue(new Font(family, fontSize, GetFontStyleGivenCobolFontStyle(fontStyle)));
        }

        public void SetFont(string family, float fontSize, PCPrinterlFontStyle fontStyle, byte charset)
        {
            Enqueue(new Font(family, fontSize, GetFontStyleGivenCobolFontStyle(fontStyle), GraphicsUnit.Point, charset));
        }

        private int lastBitmapId = 0;

        /// <summary>
        /// Ids start at 1 and rise by one per load across both overloads. The CompareExchange with
        /// identical comparand and value is only an atomic read of the new id. The caller's Bitmap
        /// is stored as is and is disposed by Close.
        /// </summary>
        public int LoadBitmap(Bitmap bmp)
        {
            Interlocked.Increment(ref lastBitmapId);

            int savedBitmapId = Interlocked.CompareExchange(ref lastBitmapId, 0, 0);           
            bitmaps.Add(savedBitmapId, bmp);
            return savedBitmapId;
        }

        /// <summary>
        /// Loads the file at once, so a missing or invalid file throws here, after the counter has
        /// already advanced; that id is then skipped.
        /// </summary>
        public int LoadBitmap(FileInfo bmpFilename)
        {
            Interlocked.Increment(ref lastBitmapId);

            Bitmap b = new Bitmap(bmpFilename.FullName);
            int savedBitmapId = Interlocked.CompareExchange(ref lastBitmapId, 0, 0);
            bitmaps.Add(savedBitmapId, b);
            return savedBitmapId;
        }

        /// <summary>
        /// Units depend on writeFlags: with PD_BITMAPABSOLUTE the rectangle is in page units;
        /// otherwise column, row, width and height are character cells that the worker scales by
        /// fontMaxWidth and fontHeight. An unknown id throws KeyNotFoundException here, on the
        /// caller's thread.
        /// </summary>
        public void WriteBitmap(uint bitmapId, BitmapWriteFlags writeFlags, float bmpCol, float bmpRow, float bmpWidth, float bmpHeight)
        {
            RectangleF rectangle = new RectangleF(bmpCol, bmpRow, bmpWidth, bmpHeight);

            Bitmap b = bitmaps[(int)bitmapId];

            Enqueue(new PrintBitmap(b, writeFlags, rectangle));
        }

        /// <summary>
        /// Drops the id from the map without disposing the image. An id that is not present is
        /// ignored, and items already queued keep their own reference.
        /// </summary>
        public void FreeBitmap(uint bmpid)
        {
            bitmaps.Remove((int)bmpid);
        }

        /// <summary>
        /// Current line pen and fill brush, created by SetPenColor items on the worker. Line and
        /// rectangle drawing fall back to a one-unit black pen when none has been set.
        /// </summary>
        private System.Drawing.Pen hPen = null;
        private System.Drawing.Brush hBrush = null;

        /// <summary>
        /// penStyle is cast straight to DashStyle, so 0 is solid, 1 dash, 2 dot, 3 dash-dot and 4
        /// dash-dot-dot; width goes to Pen.Width.
        /// </summary>
        public void SetPen(int width, int penStyle, int red, int green, int blue)
        {
            Color color = Color.FromArgb(red, green, blue);
            DashStyle dashStyle = (DashStyle)penStyle;

            Enqueue(new PrinterSetPenColor(width, dashStyle, color));
        }

        /// <summary>
        /// Coordinates are absolute page units, independent of xPos and yPos. The worker draws
        /// between (x, y) and (sx, sy), and drawing does not move the text position.
        /// </summary>
        public void DrawLineFromTo(int sx, int sy, int x, int y)
        {
            Enqueue(new PrinterDrawLineToFrom(sx, sy, x, y));
        }

        /// <summary>
        /// Moves the text position in page units. It lasts only until the next page, which resets
        /// the position to the top-left corner.
        /// </summary>
        public void SetPosition(int x, int y)
        {
            Enqueue(new PrinteSetPosition(x, y));
        }

        /// <summary>
        /// Opaque makes later text fill its background and switches the page Graphics to SourceCopy
        /// compositing; drawing a rectangle resets it to transparent.
        /// </summary>
        public void SetBackgroundMode(PCPrinterBackgroundStyle style)
        {
            Enqueue(new PrinterSetBackground(style));
        }

        /// <summary>
        /// Corners are absolute page units. Style 0 outlines with the current pen and any other
        /// style fills with the current brush; corners (10, 20) and (110, 70) give a rectangle 100
        /// wide and 50 high.
        /// </summary>
        public void DrawRectangle(int style, int xUpper, int yUpper, int xLowerRight, int yLowerRight)
        {
            Enqueue(new PrinterDrawRectangle(style, xUpper, yUpper, xLowerRight, yLowerRight));
        }

        /// <summary>
        /// Copies the system list of installed printer names into a new array on each call.
        /// </summary>
        public string[] InstalledPrinters
        {
            get
            {
                string[] printers = new string[System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count];
                System.Drawing.Printing.PrinterSettings.InstalledPrinters.CopyTo(printers, 0);
                return printers;
            }
        }

        /// <summary>
        /// Read without draining the queue, so it reflects only items the worker has already
        /// processed.
        /// </summary>
        public float CurrentX
        {
            get { return xPos; }
        }

        public float CurrentY
        {
            get { return yPos; }
        }
        
        #endregion PCPrinter_ImplementedMethods
        #region PCPrinterInternalMethods

        /// <summary>
        /// Applies PCPrinterDefaults to the document's own printer settings and default page
        /// settings.
        /// </summary>
        internal static int SetPrinterProperties(PrintDocument pd)
        {
            return SetPrinterProperties(pd.PrinterSettings, pd.DefaultPageSettings);
        }

        /// <summary>
        /// Applies each property whose flag is set in PCPrinterDefaults.Flags, in a fixed order:
        /// paper size, height and width, copies, tray, quality, colour, duplex, orientation, then Y
        /// resolution. The first property that cannot be met returns its status at once, and
        /// properties applied before it stay written into the settings. Quality, colour,
        /// orientation and Y resolution values the printer cannot match are left unchanged instead
        /// of being rejected.
        /// </summary>
        internal static int SetPrinterProperties(PrinterSettings printerSettings, PageSettings pageSettings)
        {
            bool donewidthandheight = false;
            bool donewidthorheight = false;
            bool customPageSettings = false;

            // Set the paper size
            if ((PCPrinterDefaults.Flags & PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERSIZE) != 0)
            {
                PaperSize paperSize = null;

                // A user defined custom size is required
                if (PCPrinterDefaults.Properties.papersize == PaperSizeUser)
                {
                    // User size 256 builds a custom PaperSize of 2100 by 2970; the height and
                    // width flags below must both be set, and their values replace these
                    // dimensions where they differ.
                    paperSize = new PaperSize("DMPAPER-USER/Custom", 2100, 2970);
                    customPageSettings = true;
                }

                else
                {
                    // Otherwise the printer's list is searched by PaperKind. A listed Custom size
                    // is accepted only when both the height and width flags are set and both
                    // dimensions equal the requested ones.
                    foreach (PaperSize ps in printerSettings.PaperSizes)
                    {
                        if ((int)ps.Kind == PCPrinterDefaults.Properties.papersize)
                        {
                            // Test custom sizes...
                            if (ps.Kind == PaperKind.Custom)
                            {
                                bool heightmatches = false;
                                bool widthmatches = false;

                                // Height set ?
                                if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERHEIGHT) != 0)
                                {
                                    if (ps.Height != PCPrinterDefaults.Properties.paperlength)
                                        continue;
                                    heightmatches = true;
                                }

                                if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERWIDTH) != 0)
                                {
                                    if (ps.Width != PCPrinterDefaults.Properties.paperwidth)
                                        continue;
                                    widthmatches = true;
                                }

                                if ( !(heightmatches && widthmatches) )
                                    continue;
                            }

                            paperSize = ps;
                            break;
                        }
                    }
                }

                // A requested kind the printer does not list fails with StatusInvalidPaperSize,
                // except Custom, which is created here just as for the user size.
                if (paperSize == null)
                {
                    // The printer may not list a custom size, so just specify a custom paper size
                    if ( PCPrinterDefaults.Properties.papersize == (int)PaperKind.Custom)
                    {
                        paperSize = new PaperSize("DMPAPER-USER/Custom", 2100, 2970);
                        customPageSettings = true;
                    }
                    else
                    {
                        return StatusInvalidPaperSize;
                    }
                }              
              
                pageSettings.PaperSize = paperSize;
            }

           // Dimensions apply only to a custom size built in this call; for a listed size, the
           // height and width flags serve only in the match above. The height flag sets
           // donewidthorheight and the width flag sets donewidthandheight. A custom size needs
           // both, so a custom request with only a width flag fails with StatusInvalidPaperSize.
           if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERHEIGHT) != 0)
            {
               if ( customPageSettings )
               {
                    if (pageSettings.PaperSize.Height != PCPrinterDefaults.Properties.paperlength)
                    {
                        // If custom paper size and height and width set we will re-use
                        pageSettings.PaperSize.Height = PCPrinterDefaults.Properties.paperlength;
                    }
                    donewidthorheight = true;
                }
            }

            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERWIDTH) != 0)
            {
                if (customPageSettings)
                {
                    if (pageSettings.PaperSize.Width != PCPrinterDefaults.Properties.paperwidth)
                    {
                        // If custom paper size and height and width set we will re-use
                        pageSettings.PaperSize.Width = PCPrinterDefaults.Properties.paperwidth;
                    }
                    donewidthandheight = true;
                }
                
            }

            if (customPageSettings)
            {
                if (!donewidthandheight || !donewidthorheight  )
                {
                    // Must supply both
                    return StatusInvalidPaperSize;
                }
            }

            // Copies
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COPIES) != 0)
            {
                // A copy count above the printer's maximum is rejected; no lower bound is checked
                // here.
                if (PCPrinterDefaults.Properties.copies > printerSettings.MaximumCopies)
                {
                    return StatusInvalidCopies;
                }
                printerSettings.Copies = PCPrinterDefaults.Properties.copies;
            }

            // Paper Tray
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PAPERTRAY) != 0)
            {
                PaperSource pkind = null;
                // Tray value 256 creates a PaperSource named Custom instead of searching.
                // Otherwise, a kind the printer does not list fails with StatusInvalidTray.
                if (PCPrinterDefaults.Properties.papertray == PaperTrayUser)
                {
                    pkind = new PaperSource();
                    pkind.SourceName = "Custom";
                }
                else
                {
                    foreach (PaperSource papersrc in printerSettings.PaperSources)
                    {
                        if ((int)papersrc.Kind == PCPrinterDefaults.Properties.papertray)
                        {
                            pkind = papersrc;
                            break;
                        }
                    }
                }

                if (pkind == null)
                {
                    return StatusInvalidTray;
                }
                pageSettings.PaperSource = pkind;
            }

            // PrintQuality
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_PRINTQUALITY) != 0)
            {
                // Matches by PrinterResolutionKind; a value with no match leaves the page's
                // resolution unchanged.
                PrinterSettings.PrinterResolutionCollection prc = printerSettings.PrinterResolutions;
                PrinterResolution qualityStruct = null;
                foreach (PrinterResolution p in prc)
                {
                    if ((int)p.Kind == PCPrinterDefaults.Properties.printquality)
                    {
                        qualityStruct = p;
                        break;
                    }
                }

                // Resolution is optional, so an unknown value is ignored
                if (qualityStruct != null)
                {
                    pageSettings.PrinterResolution = qualityStruct;
                }
            }

            // Colour
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_COLOR) != 0)
            {
                // On a printer without colour support, the colour flag is ignored rather than
                // failing.
                if (printerSettings.SupportsColor)
                {
                    switch (PCPrinterDefaults.Properties.color)
                    {
                        case (int)PCPrinterPropertyColour.PD_PROP_NOCOLOUR:
                            pageSettings.Color = false;
                            break;

                        case (int)PCPrinterPropertyColour.PD_PROP_OPTIONCOLOUR:
                            pageSettings.Color = true;
                            break;

                        default:
                            // Other colour options leave the setting unchanged
                            break;
                    }

                }
            }

            // Duplex
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_DUPLEX) != 0)
            {
                // Unlike colour, a duplex request on a printer that cannot duplex fails with
                // StatusNoDuplex. An accepted value is cast straight to Duplex.
                if (!printerSettings.CanDuplex)
                {
                    return StatusNoDuplex;
                }
                printerSettings.Duplex = (Duplex)PCPrinterDefaults.Properties.duplex;
            }

            // Orientation
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_ORIENT) != 0)
            {
                // Orientation values other than the two known ones leave Landscape unchanged.
                switch (PCPrinterDefaults.Properties.orientation)
                {
                    case (int)PCPrinterPropertyOrientation.PD_PRINETER_ORIENT_PORTRAIT:
                        pageSettings.Landscape = false;
                        break;

                    case (int)PCPrinterPropertyOrientation.PD_PRINTER_ORIENT_LANDSCAPE:
                        pageSettings.Landscape = true;
                        break;
                }
            }

            // YResoluution 
            if ((((uint)PCPrinterDefaults.Flags) & (uint)PCPrinterPropertyFlags.PD_PRINTERDEFAULT_YRESOLUTION) != 0)
            {
                // This step runs after print quality, so when both flags are set and a resolution
                // matches this Y value, it replaces the quality choice.
                PrinterSettings.PrinterResolutionCollection prc = printerSettings.PrinterResolutions;
                PrinterResolution qualityStruct = null;
                foreach (PrinterResolution p in prc)
                {
                    if (p.Y == PCPrinterDefaults.Properties.yresolution)
                    {
                        qualityStruct = p;
                        break;
                    }
                }

                if (qualityStruct != null)
                {
                    pageSettings.PrinterResolution = qualityStruct;
                }
            }
            return 0;
        }
        
        #endregion

        #region printingqueue
        /// <summary>
        /// Public wrapper that blocks the caller until the worker has handled everything queued so
        /// far.
        /// </summary>
        public void WaitForEmptyQueue()
        {
            waitUntilEmpty();
        }

        /// <summary>
        /// Runs on the worker thread once per page and keeps the page open while it pulls requests
        /// from printerQueue and draws them. Returning with HasMorePages true makes pd.Print call
        /// it again for a fresh page. That happens on a page throw once something has been printed,
        /// on a line feed with no room left, and when the loop stops because less than one line
        /// height remains. EndPrinting and Abort finish the job.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            if (!pd_started)
            {
                // Only the first page copies its settings and printable area into the cached
                // fields, which later snapshots rely on once pd is gone.
                currentPageSettings = ev.PageSettings;
                currentPageSettings.PaperSize = ev.PageSettings.PaperSize;
                currentPageSettings.Color = ev.PageSettings.Color;
                currentPageSettings.PrinterResolution = ev.PageSettings.PrinterResolution;
                cachedPrintableArea = ev.PageSettings.PrintableArea;
            }
            pd_started = true;

            // Fixed to false, so positions start at the page's physical top-left corner and the
            // whole page height is available for lines.
            bool useMargins = false;
            Rectangle printArea = (useMargins) ? ev.MarginBounds : ev.PageBounds;

            float leftMargin = printArea.Left;
            float topMargin = printArea.Top;

            // Each page restarts at the top-left corner, discarding any position set on the
            // previous page.
            yPos = printArea.Top;
            xPos = printArea.Left;

            // Cancelled by user or by COBOL abort printer?
            if (cancel)
            {
                ev.Cancel = true;
                return;
            }  

            // Specified font
            fontHeight = currentFont.GetHeight(ev.Graphics);

            updateFontInformation(ev, leftMargin, topMargin, printArea.Width);

            remainingHeight = (useMargins) ? ev.MarginBounds.Height : ev.PageBounds.Height;
            // Page height in lines: a 1100-unit page with a 16-unit font gives 68.75, so linesLeft
            // starts at 68.
            linesPerPage = remainingHeight / fontHeight;
            linesLeft = (int)linesPerPage;
            currentPageSettings = ev.PageSettings;

            QueuedItem request = null;

            // Cache the page settings for updates made while printing the page
            CachedPageSettings cps = new CachedPageSettings(this.currentPageSettings);         
      
            bool stop = false;
            // Set before the loop, so any return other than EndPrinting, Abort or an ended job
            // continues on a fresh page.
            ev.HasMorePages = true;

            // Released only now, once this page's font metrics are set, so startPrinterQueue can
            // build its snapshot from them; later pages signal it again with no effect.
            printingStarted.Set();
            try
            {
                while (!stop)
                {
                    request = null;

                    try
                    {
                        // Blocks until the caller queues something; cancellation of the token by
                        // pd_EndPrint ends this page instead.
                        request = printerQueue.Take(cancelToken.Token);
                    }
                    catch (OperationCanceledException)
                    {
                        ev.HasMorePages = endedPrinting;                       
                        return;
                    }

                    if (request != null)
                    {
                        switch (request.ItemType)
                        {
                            case QueuedItemType.Abort:
                                ev.Cancel = true;
                                ev.HasMorePages = false; 
                                return;

                            // A font change keeps xPos and yPos but changes the line height used
                            // by later line feeds, and it rebuilds the rows, columns and tab stops
                            // from the page snapshot cps.
                            case QueuedItemType.Font:
                                currentFont = request.Font;
                                fontHeight = currentFont.GetHeight(ev.Graphics);
                                updateFontInformation(ev, leftMargin, topMargin, printArea.Width);
                                updatePageRelatedSettings( cps);
                                break;

                            case QueuedItemType.ControlType:
                                ControlType requestType = request.ControlTypeRequest;
                                // itemsPrinted counts text and bitmaps over the whole job and is
                                // reset only by startPrinterQueue. So only a page throw that
                                // arrives before anything is printed is skipped; every later one
                                // returns to start a new page.
                                if (requestType.CompareTo(ControlType.PageThrow) == 0)
                                {
                                    // if PageThrow and itemsPrinted == 0, the previous document/query essentially printed as a blank page already, so don't print another
                                    if (itemsPrinted != 0)
                                    {
                                        return;
                                    }
                                }

                                // yPos moves first; if the remaining space is not more than one
                                // line, the page ends and the next page starts at the top. With
                                // remainingHeight 20 and fontHeight 16, the first line feed leaves
                                // 4, and the check after the item then stops the page.
                                if (requestType.CompareTo(ControlType.LineFeed) == 0)
                                {
                                    yPos += fontHeight;

                                    if (fontHeight < remainingHeight)
                                    {
                                        remainingHeight -= fontHeight;
                                    }
                                    else
                                    {
                                        stop = true;
                                        return;
                                    }
                                }

                                if (requestType.CompareTo(ControlType.CarriageReturn) == 0)
                                {
                                    xPos = leftMargin;
                                }

                                if (requestType.CompareTo(ControlType.EndPrinting) == 0)
                                {
                                    ev.HasMorePages = false;
                                    return;
                                }
                                break;

                            // The queue is first in, first out, so reaching this item means every
                            // earlier request has been drawn.
                            case QueuedItemType.SyncPoint:
                                // Release the caller waiting for the queue to empty
                                request.SyncPointer.Set();
                                break;

                            case QueuedItemType.Bitmap:
                                {
                                    PrintBitmap pb = request.Bitmap;
                                    BitmapWriteFlags writeFlags = request.Bitmap.writeFlags;
                                    RectangleF adjustedRect = new RectangleF(0, 0, 0, 0);

                                    // Relative positions are in character cells: column 5, row 2
                                    // with a 10-unit cell width and 20-unit line height places the
                                    // image at (50, 40).
                                    if ((writeFlags & BitmapWriteFlags.PD_BITMAPABSOLUTE) != 0)
                                    {
                                        adjustedRect.X = pb.theRectangle.X;
                                        adjustedRect.Y = pb.theRectangle.Y;
                                        adjustedRect.Width = pb.theRectangle.Width;
                                        adjustedRect.Height = pb.theRectangle.Height;
                                    }
                                    else
                                    {
                                        adjustedRect.X = pb.theRectangle.X * fontMaxWidth;
                                        adjustedRect.Y = pb.theRectangle.Y * fontHeight;
                                        adjustedRect.Width = pb.theRectangle.Width * fontMaxWidth;
                                        adjustedRect.Height = pb.theRectangle.Height * fontHeight; ;
                                    }

                                    // Keeps the image's proportions inside the target rectangle.
                                    // Which side to shrink is chosen by comparing the image's
                                    // width-to-height ratio with the ratio of the printable area
                                    // in pcCurrentPageSettings.
                                    if ((writeFlags & BitmapWriteFlags.PD_KEEPASPECT) != 0)
                                    {
                                        int left = (int)adjustedRect.X;
                                        int top = (int)adjustedRect.Y;
                                        int width = (int)adjustedRect.Width;
                                        int height = (int)adjustedRect.Height;

                                        // width of the printable area
                                        float paperWidth = pcCurrentPageSettings.HorzSize;

                                        // height of the printable area
                                        float paperHeight = pcCurrentPageSettings.VertSize;

                                        // aspectratio
                                        float aspectRatio = paperWidth / paperHeight;
                                        float bmpWidth = pb.theBitmap.Width;
                                        float bmpHeight = pb.theBitmap.Height;

                                        // Example: a 400 by 200 image (ratio 2) on an 800 by 1000
                                        // printable area (ratio 0.8) takes this branch. A 300 by
                                        // 300 target becomes 300 by 150, and with centring, top
                                        // moves down by 75.
                                        if (bmpWidth / bmpHeight > aspectRatio)
                                        {
                                            int oldHeight = height;
                                            height = (int)((width / bmpWidth) * bmpHeight);
                                            if ((writeFlags & BitmapWriteFlags.PD_CENTERBITMAP) != 0)
                                            {
                                                int diff = ((oldHeight - height) / 2);
                                                top += diff;
                                            }
                                        }
                                        else
                                        {
                                            // Here the width is recomputed from the height
                                            // instead, and centring shifts left by half of the
                                            // width removed.
                                            int oldWidth = width;
                                            width = (int)((height / bmpHeight) * bmpWidth);
                                            if ((writeFlags & BitmapWriteFlags.PD_CENTERBITMAP) != 0)
                                            {
                                                // need to move the x position along
                                                int diff = ((oldWidth - width) / 2);
                                                left += diff;
                                            }
                                        }
                                        adjustedRect = new RectangleF(left, top, width, height);
                                    }

                                    // Images count toward itemsPrinted, so a later page throw is
                                    // honoured.
                                    ev.Graphics.DrawImage(pb.theBitmap, adjustedRect);
                                    itemsPrinted++;
                                }
                                break;

                            // Text is drawn at the current position and xPos then advances by its
                            // measured width, so consecutive runs on one line follow each other.
                            // Nothing wraps, because formatStyle has NoWrap.
                            case QueuedItemType.PrintString:
                                {
                                    PrintString theString = request.PString;
                                    PointF printHere = new PointF(xPos, yPos);

                                    // Get the height and widh of the text
                                    System.Drawing.SizeF size = ev.Graphics.MeasureString(theString.text, currentFont, new PointF(leftMargin, topMargin), formatStyle);
                                    // Only draw the background when it is opaque or not white
                                    if (backgroundStyle == PCPrinterBackgroundStyle.OPAQUE || backColor != Color.White)
                                    {
                                      ev.Graphics.FillRectangle(new SolidBrush(backColor), xPos, yPos, size.Width, size.Height);
                                    }                            
                                    ev.Graphics.DrawString(theString.text, currentFont, new SolidBrush(foreColor), xPos, yPos, formatStyle);
                                    xPos += size.Width;
                                    itemsPrinted++;
                                }
                                break;

                            // Replaces both the pen and the brush, so later lines use this colour,
                            // style and width, and later filled rectangles use the same colour.
                            case QueuedItemType.SetPenColor:
                                hBrush = new System.Drawing.SolidBrush( request.penColor.penColor);
                                hPen = new System.Drawing.Pen(hBrush);
                                hPen.DashStyle = request.penColor.penStyle;
                                hPen.Width = request.penColor.width;
                                
                                break;

                            case QueuedItemType.DrawLineToFrom:
                                // Without an earlier SetPen, a one-unit black pen is created here
                                // and kept for later drawing.
                                if (hPen == null)
                                {
                                    hPen = new System.Drawing.Pen(new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 0)));
                                    hPen.Width = 1;
                                }                          
                                ev.Graphics.DrawLine(hPen, new Point(request.lineInfo.x, request.lineInfo.y), new Point(request.lineInfo.sx, request.lineInfo.sy));
                                break;

                            // Transparent blends new drawing over what is already on the page;
                            // opaque switches to SourceCopy, which overwrites pixels with the
                            // source.
                            case QueuedItemType.SetBackgroundStyle:
                                backgroundStyle = request.background.style;
                                if (backgroundStyle == PCPrinterBackgroundStyle.TRANSPARENT)
                                {
                                    ev.Graphics.CompositingMode =
                                         System.Drawing.Drawing2D.CompositingMode.SourceOver;
                                }
                                else
                                {
                                    ev.Graphics.CompositingMode =
                                       System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                                }
                                break;

                            case QueuedItemType.DrawRectangle:
                                {
                                    PrinterDrawRectangle rc = request.rectangle;
                                    // Width and height come from the corner differences, and the
                                    // position does not use xPos or yPos.
                                    Rectangle rectangle = new Rectangle(rc.xUpper, rc.yUpper,
                                        rc.xLowerRight - rc.xUpper, rc.yLowerRight - rc.yUpper);

                                    if (hPen == null)
                                    {
                                        hBrush = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 0));
                                        hPen = new System.Drawing.Pen(hBrush);
                                        hPen.Width = 1;                                      
                                    }
                                    if (rc.style == 0)
                                    {
                                        ev.Graphics.DrawRectangle(hPen, rectangle);
                                    }
                                    else
                                    {
                                        ev.Graphics.FillRectangle(hBrush, rectangle);
                                    }
                                }
                                // Drawing a rectangle resets the background to transparent
                                backgroundStyle = PCPrinterBackgroundStyle.TRANSPARENT;
                                ev.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                                break;

                            case QueuedItemType.SetPosition:
                                xPos = request.position.x;
                                yPos = request.position.y;
                                break;

                            case QueuedItemType.SetColor:
                                if (request.color.foreground)
                                {
                                    foreColor = request.color.color;
                                }
                                else
                                {
                                    backColor = request.color.color;
                                }
                                break;

                            // The delegate runs on this worker thread with the live page Graphics.
                            // An exception from it reaches the outer catch and ends the loop for
                            // this page.
                            case QueuedItemType.Callback:
                                if (request.callback != null)
                                {
                                    request.callback.DynamicInvoke(new Object[] { ev.Graphics, ev.PageBounds, ev.PageSettings, request.usercallback_object });
                                }
                                break;
                        }

                        // Updated after every item, including ones that draw nothing, so RowsLeft
                        // in the public snapshot tracks the page; 40 units left with a 16-unit
                        // font gives 2.5, stored as 2.
                        linesLeft = remainingHeight / fontHeight;

                        pcCurrentPageSettings.RowsLeft = (uint)linesLeft;

                        // Avoid further writing if there isn't room on the page for another write of this line
                        if (remainingHeight < fontHeight)
                        {
                            stop = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switches text to anti-aliased rendering, measures the widest sample character of
        /// currentFont as the cell width, and fills formatStyle with one tab stop per cell of page
        /// width, each eight cells apart. An 850-unit page with a 10-unit cell gives 85 stops of 80
        /// units each.
        /// </summary>
        private void updateFontInformation(PrintPageEventArgs ev, float leftMargin, float topMargin, float width)
        {
            // Initial state...
            ev.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            fontMaxWidth = getMaxWidth(ev.Graphics);
            

            // Update tabs
            float[] tabs = new float[(int)(width / fontMaxWidth)];
            float tabWidth = fontMaxWidth * 8;
            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i] = tabWidth;
            }
            formatStyle.SetTabStops(0, tabs);
        }

        /// <summary>
        /// Marks the job finished on the worker thread; if no page ever began, LastException
        /// reports StatusNotStarted. printingStarted is signalled so that callers blocked in
        /// startPrinterQueue or waitUntilEmpty are released, and cancelToken stops any pending
        /// Take.
        /// </summary>
        private void pd_EndPrint(object sender, PrintEventArgs ev)
        {
            endedPrinting = true;
            if (!pd_started)
            {
                lastException = new PrinterException((PCPrinterStatus)StatusNotStarted);             
            }
          

            printingStarted.Set();
            cancelToken.Cancel(); 
        }

        /// <summary>
        /// Maps each COBOL style bit to the matching System.Drawing flag and ignores other bits, so
        /// BOLD with UNDERLINE yields Bold | Underline, and no bits gives Regular.
        /// </summary>
        static private FontStyle GetFontStyleGivenCobolFontStyle(PCPrinterlFontStyle fontStyle)
        {
            FontStyle csStyle = FontStyle.Regular;

            if ((fontStyle & PCPrinterlFontStyle.BOLD) != 0)
            {
                csStyle |= FontStyle.Bold;
            }

            if ((fontStyle & PCPrinterlFontStyle.ITALIC) != 0)
            {
                csStyle |= FontStyle.Italic;
            }

            if ((fontStyle & PCPrinterlFontStyle.STRIKEOUT) != 0)
            {
                csStyle |= FontStyle.Strikeout;
            }

            if ((fontStyle & PCPrinterlFontStyle.UNDERLINE) != 0)
            {
                csStyle |= FontStyle.Underline;
            }
            return csStyle;
        }


        /// <summary>
        /// Reads the spooler's PRINTER_INFO_2 and the driver's DEVMODE for the chosen printer
        /// before the first page. updatePageRelatedSettings takes from them the driver name, port,
        /// location, comment, driver version and, for non-standard resolutions, the print quality.
        /// Failures are written to the console and leave both fields at their previous values.
        /// </summary>
        private void pd_BeginPrint(object sender, PrintEventArgs ev)
        {
            try
            {
                printerInfo = getPrinterInfo(pd.PrinterSettings.PrinterName);
                IntPtr mode = pd.PrinterSettings.GetHdevmode(pd.DefaultPageSettings);
                IntPtr dPtr = NativeMethods.GlobalLock(mode);
                // GlobalLock yields a pointer into the DEVMODE memory from GetHdevmode; the
                // structure is copied out before unlocking.
                devMode = (DEVMODE)Marshal.PtrToStructure(dPtr, typeof(DEVMODE));
                NativeMethods.GlobalUnlock(mode);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine(e.StackTrace);
            }         
        }

        /// <summary>
        /// Clearing the buffer after queueing keeps the same text from being printed twice.
        /// </summary>
        private void writeFlush()
        {
            if (writeBuffer.Length != 0)
            {
                Enqueue(new PrintString(writeBuffer.ToString()));
                writeBuffer.Clear();
            }
        }

        /// <summary>
        /// Flushing first makes buffered text reach the worker before any request that followed it,
        /// for example text before the line feed written after it. A PrintString is not flushed
        /// again, which also keeps writeFlush from recursing into itself.
        /// </summary>
        private void Enqueue(QueuedItem request)
        {
            // Pending text must be printed before any other request
            if (request.ItemType != QueuedItemType.PrintString)
            {
                writeFlush();
            }
            printerQueue.Add(request);
        }

        /// <summary>
        /// Measures each of the 95 sample characters separately with GenericTypographic, which
        /// leaves out GDI+ padding, and keeps the largest width; a proportional font therefore gets
        /// a cell as wide as its widest glyph.
        /// </summary>
        private float getMaxWidth(Graphics g)
        {
            float maxWidth = 0;
            char[] sample = new char[1];

            foreach (char c in sampleChars)
            {
                sample[0] = c;
                SizeF size = g.MeasureString(new string(sample), currentFont, new PointF(0, 0), StringFormat.GenericTypographic);
                if (size.Width >= maxWidth)
                {
                    maxWidth = size.Width;
                }
            }
            return maxWidth;
        }

        /// <summary>
        /// Blocks until the worker has handled every item queued before this call. It first waits
        /// for printingStarted, so it must follow Open or it does not return, and after printing
        /// has ended it returns at once. Otherwise it queues a sync point directly, without
        /// flushing writeBuffer, and waits for it in five-second steps, giving up early once cancel
        /// is set.
        /// </summary>
        private bool waitUntilEmpty()
        {
            try
            {
                printingStarted.WaitOne();

                if (endedPrinting)
                    return true;

                QueuedItem syncPoint = new QueuedItem(QueuedItemType.SyncPoint);
                printerQueue.Add(syncPoint);

                while (!syncPoint.SyncPointer.WaitOne(TimeSpan.FromSeconds(5)))
                {
                    if (cancel)
                        break;
                }
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException while cancelled is stored and thrown as
                // StatusPrintingAborted; with any other cause it is rethrown unchanged.
                if (cancel)
                {
                    lastException = new PrinterException((PCPrinterStatus)StatusPrintingAborted);
                    throw lastException;
                }
                throw;
            }
            return true;
        }

        /// <summary>
        /// Builds the snapshot from a fresh copy of the current page settings.
        /// </summary>
        private void updatePageRelatedSettings()
        {
            CachedPageSettings cps = new CachedPageSettings(currentPageSettings);
            updatePageRelatedSettings(cps);
        }

        /// <summary>
        /// Builds a new PCPrinterlPageSettings from the cached printer settings, printable area,
        /// spooler info and font metrics, swaps it in as the public snapshot, and asks both
        /// PRT-USER-INFO targets to refresh. Rows and Cols are the paper size divided by line
        /// height and cell width: 850 by 1100 paper with a 10-unit cell and a 16-unit line gives 85
        /// columns and 68 rows.
        /// </summary>
        private void updatePageRelatedSettings(CachedPageSettings settings)
        {
            PCPrinterlPageSettings pageSettings = new PCPrinterlPageSettings();
            pageSettings.Landscape = cachedDefaultLandscapeSetting;

            PaperSize paperSize = settings.paperSize;
            pageSettings.Rows = (uint)(paperSize.Height / fontHeight);
            pageSettings.Cols = (uint)(paperSize.Width / fontMaxWidth);
            pageSettings.RowsLeft = (uint)linesLeft;

            RectangleF printableArea = cachedPrintableArea;
            pageSettings.HorzSize = (uint)printableArea.Width;
            pageSettings.VertSize = (uint)printableArea.Height;
            pageSettings.MinHoriz = (uint)printableArea.Left;
            pageSettings.MinVert = (uint)printableArea.Top;

            pageSettings.Copies = cachedPrinterSetttings.copies;
            pageSettings.Colour = settings.color;
            pageSettings.Duplex = cachedPrinterSetttings.canDuplex;
            pageSettings.PrinterName = cachedPrinterSetttings.printerName;
            pageSettings.PaperName = paperSize.PaperName;
            pageSettings.PrinterType = printerInfo.pDriverName;
            pageSettings.PrinterPort = printerInfo.pPortName;
            pageSettings.PrinterLocation = printerInfo.pLocation;
            pageSettings.PrinterComment = printerInfo.pComment;
            pageSettings.PrinterDeviceVersion = devMode.dmDriverVersion;

            // Named resolution kinds map to 3 for High down to 0 for Draft; any other kind reports
            // the DEVMODE print quality value instead.
            switch (settings.printerResolutionKind)
            {
                case PrinterResolutionKind.High:
                    pageSettings.PrinterResolution = 3;
                    break;

                case PrinterResolutionKind.Medium:
                    pageSettings.PrinterResolution = 2;
                    break;

                case PrinterResolutionKind.Low:
                    pageSettings.PrinterResolution = 1;
                    break;

                case PrinterResolutionKind.Draft:
                    pageSettings.PrinterResolution = 0;
                    break;

                default:
                    pageSettings.PrinterResolution = (ushort)devMode.dmPrintQuality;
                    break;
            }

            pcCurrentPageSettings = pageSettings;

            if (this.PRT_USER_INFO_1 != null)
            {
                this.PRT_USER_INFO_1.UpdateRequired();
            }

            if (this.PRT_USER_INFO_2 != null)
            {
                this.PRT_USER_INFO_2.UpdateRequired();
            }
        }
        #endregion printingqueue

        #region printing
        /// <summary>
        /// P/Invoke declarations for the Windows spooler, global memory locking, the foreground
        /// window used as dialog owner, and the GDI background mode.
        /// </summary>
        private static class NativeMethods
        {
            internal const int TRANSPARENT = 1;
            internal const int OPAQUE = 2;

            [DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
            public static extern Int32 OpenPrinter(
                    string pPrinterName,
                    out IntPtr phPrinter,
                    ref PRINTER_DEFAULTS pDefault
                    );
            [DllImport("winspool.drv", SetLastError = true)]
            public static extern bool GetPrinter(
              IntPtr hPrinter, Int32 dwLevel, IntPtr pPrinter, int dwBuf, ref Int32 dwNeeded);
            [System.Runtime.InteropServices.DllImport("winspool.drv", SetLastError = true)]
            public static extern Int32 ClosePrinter(IntPtr hPrinter);

            [DllImport("kernel32.dll")]
            public static extern IntPtr GlobalLock(IntPtr hMem);
            [DllImport("kernel32.dll")]
            public static extern bool GlobalUnlock(IntPtr hMem);

            [DllImport("user32.dll")]
            public static extern IntPtr GetForegroundWindow();

            [DllImport("gdi32.dll")]
            public static extern int SetBkMode(IntPtr hDC, long bkMode);
        }

        /// <summary>
        /// One request for the worker: ItemType says which payload field is set, and the other
        /// fields stay default. The implicit conversions let Enqueue accept payload objects
        /// directly, as in Enqueue(ControlType.PageThrow).
        /// </summary>
        private class QueuedItem
        {
            internal QueuedItemType ItemType;
            internal Font Font;
            internal ControlType ControlTypeRequest;
            internal PrintBitmap Bitmap;
            internal PrintString PString;
            internal System.Threading.ManualResetEvent SyncPointer;
            internal PrinterSetPenColor penColor;
            internal PrinterDrawLineToFrom lineInfo;
            internal PrinterSetBackground background;
            internal PrinteSetPosition position;
            internal PrinterDrawRectangle rectangle;
            internal PrinterSetColor color;
            internal MulticastDelegate callback;
            internal object usercallback_object;
                
            internal QueuedItem(MulticastDelegate callback, object usercallback_object)
            {
                this.callback = callback;
                this.usercallback_object = usercallback_object;
                ItemType = QueuedItemType.Callback;
            }

            /// <summary>
            /// Used for SyncPoint and Abort items. Each gets its own unsignalled event, which
            /// pd_PrintPage sets when it reaches a sync point.
            /// </summary>
            internal QueuedItem(QueuedItemType itemType)
            {
                ItemType = itemType;
                SyncPointer = new System.Threading.ManualResetEvent(false);
            }
            internal QueuedItem(Font font)
            {
                ItemType = QueuedItemType.Font;
                Font = font;
            }
            internal QueuedItem(ControlType request)
            {
                ItemType = QueuedItemType.ControlType;
                ControlTypeRequest = request;
            }
            internal QueuedItem(PrintBitmap bitmap)
            {
                ItemType = QueuedItemType.Bitmap;
                Bitmap = bitmap;
            }
            internal QueuedItem(PrintString printString)
            {
                ItemType = QueuedItemType.PrintString;
                PString = printString;
            }


            public QueuedItem(PrinterSetPenColor color)
            {
                this.ItemType = QueuedItemType.SetPenColor;
                this.penColor = color;
            }

            public QueuedItem(PrinterDrawLineToFrom lineInfo)
            {
                this.ItemType = QueuedItemType.DrawLineToFrom;
                this.lineInfo = lineInfo;
            }

            public QueuedItem(PrinterSetBackground background)
            {
                this.ItemType = QueuedItemType.SetBackgroundStyle;
                this.background = background;
            }

            public QueuedItem(PrinteSetPosition position)
            {
                this.ItemType = QueuedItemType.SetPosition;
                this.position = position;
            }

            public QueuedItem(PrinterDrawRectangle rectangle)
            {
                this.ItemType = QueuedItemType.DrawRectangle;
                this.rectangle = rectangle;
            }

            public QueuedItem(PrinterSetColor color)
            {
                this.ItemType = QueuedItemType.SetColor;
                this.color = color;
            }
            
            public static implicit operator QueuedItem(ControlType type)
            {
                return new QueuedItem(type);
            }

            public static implicit operator QueuedItem(PrintBitmap type)
            {
                return new QueuedItem(type);
            }

            public static implicit operator QueuedItem(PrintString type)
            {
                return new QueuedItem(type);
            }

            public static implicit operator QueuedItem(PrinterSetPenColor color)
            {
                return new QueuedItem(color);
            }

            public static implicit operator QueuedItem(PrinterDrawLineToFrom lineInfo)
            {
                return new QueuedItem(lineInfo);
            }
            
            public static implicit operator QueuedItem(Font type)
            {
                return new QueuedItem(type);
            }

            public static implicit operator QueuedItem(PrinterSetBackground background)
            {
                return new QueuedItem(background);
            }

            public static implicit operator QueuedItem(PrinteSetPosition position)
            {
                return new QueuedItem(position);
            }

            public static implicit operator QueuedItem(PrinterDrawRectangle rectangle)
            {
                return new QueuedItem(rectangle);
            }

            public static implicit operator QueuedItem(PrinterSetColor color)
            {
                return new QueuedItem(color);
            }
        }

        private class PrintString
        {
            internal string text;
            internal PrintString(string theText)
            {
                text = theText;
            }
        }

        /// <summary>
        /// The rectangle keeps the caller's units; pd_PrintPage decides between page units and
        /// character cells from writeFlags.
        /// </summary>
        private class PrintBitmap
        {
            internal RectangleF theRectangle;
            internal Bitmap theBitmap;
            internal BitmapWriteFlags writeFlags;
            internal PrintBitmap(Bitmap bmp, BitmapWriteFlags writeFlags, RectangleF rect)
            {
                theBitmap = bmp;
                this.writeFlags = writeFlags;
                theRectangle = rect;
            }
        }

        private class PrinterSetPenColor
        {
            internal int width;
            internal Color penColor;
            internal DashStyle penStyle;
            internal PrinterSetPenColor(int width, DashStyle penStyle, Color penColor)
            {
                this.width = width;
                this.penStyle = penStyle;
                this.penColor = penColor;
            }
        }

        private class PrinterDrawLineToFrom
        {
            internal int sx;
            internal int sy;
            internal int x;
            internal int y;

            internal PrinterDrawLineToFrom(int sx, int sy, int x, int y)
            {
                this.sx = sx;
                this.sy = sy;
                this.x = x;
                this.y = y;
            }
        }

        private class PrinteSetPosition
        {
            internal int x;
            internal int y;

            internal PrinteSetPosition(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        private class PrinterSetBackground
        {
            internal PCPrinterBackgroundStyle style;

            internal PrinterSetBackground(PCPrinterBackgroundStyle style)
            {
                this.style = style;
            }
        }

        private class PrinterDrawRectangle
        {
            internal int style;
            internal int xUpper;
            internal int yUpper;
            internal int xLowerRight;
            internal int yLowerRight;

            internal PrinterDrawRectangle(int style, int xUpper, int yUpper, int xLowerRight, int yLowerRight)
            {
                this.style = style;
                this.xUpper = xUpper;
                this.yUpper = yUpper;
                this.xLowerRight = xLowerRight;
                this.yLowerRight = yLowerRight;
            }
        }

        private class PrinterSetColor
        {
            internal bool foreground;
            internal Color color;

            internal PrinterSetColor(bool foreground, Color color)
            {
                this.foreground = foreground;
                this.color = color;
            }
        }

        /// <summary>
        /// Copies the printer name, copy count and duplex capability so the snapshot can still be
        /// built after pd has been disposed.
        /// </summary>
        private class CachedPrinterSettings
        {
            internal string printerName;
            internal uint copies;
            internal bool canDuplex;

            internal CachedPrinterSettings(PrinterSettings printerSettings)
            {
                printerName = printerSettings.PrinterName;
                copies = (uint)printerSettings.Copies;
                canDuplex = printerSettings.CanDuplex;
            }
        }

        /// <summary>
        /// Keeps paper size, colour and resolution kind. pd_PrintPage takes one per page so that
        /// font changes during the page rebuild the snapshot from the same values.
        /// </summary>
        private class CachedPageSettings
        {
            internal PaperSize paperSize = null;
            internal bool color;
            internal PrinterResolutionKind printerResolutionKind;

            internal CachedPageSettings(PageSettings settings)
            {
                paperSize = settings.PaperSize;
               color = settings.Color;
               printerResolutionKind = settings.PrinterResolution.Kind;
            }
        }

        /// <summary>
        /// Adapts a raw window handle to IWin32Window so that dialogs are owned by the current
        /// foreground window.
        /// </summary>
        private class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            public WindowWrapper(IntPtr handle)
            {
                _hWnd = handle;
            }

            public IntPtr Handle
            {
                get { return _hWnd; }
            }

            private IntPtr _hWnd;
        }

        private static class StringUtils
        {
            /// <summary>
            /// Joins the characters in order; used to build the control-character set.
            /// </summary>
            public static string MakeString(params char[] characters)
            {
                StringBuilder result = new StringBuilder();
                foreach (char c in characters)
                {
                    result.Append(c);
                }
                return result.ToString();
            }

            /// <summary>
            /// Splits text into runs of ordinary characters and single split characters, keeping
            /// the separators in place: "A\r\nB" gives "A", "\r", "\n", "B". Consecutive separators
            /// give separate items with no empty strings between them, and an empty input gives an
            /// empty array.
            /// </summary>
            public static string[] SmoothSplit(string textMessaqge, string splitCharacters)
            {
                List<string> results = new List<string>();

                StringBuilder textBuffer = new StringBuilder();
                string textMessage = textMessaqge;
                for (int i = 0; i < textMessage.Length; i++)
                {
                    char c = textMessage[i];
                    int split = splitCharacters.IndexOf(c);

                    if (split != -1)
                    {
                        if (textBuffer.Length != 0)
                        {
                            results.Add(textBuffer.ToString());
                            textBuffer.Clear();
                        }
                        results.Add(splitCharacters[split].ToString());
                    }
                    else
                    {
                        textBuffer.Append(c);
                    }
                }

                if (textBuffer.Length != 0)
                {
                    results.Add(textBuffer.ToString());
                    textBuffer.Clear();
                }

                return results.ToArray();
            }
        }

        /// <summary>
        /// Layout requests carried in the queue and interpreted only by pd_PrintPage.
        /// </summary>
        private enum ControlType
        {
            LineFeed,
            CarriageReturn,
            PageThrow,
            EndPrinting
        };

        private PCPrinterlPageSettings pcCurrentPageSettings;

        // Used to infer whether the task has done anything, otherwise can get a blank page 
        // when the program calls only to start the document/query
        private long itemsPrinted;

        /// <summary>
        /// The characters Write treats as layout controls; NUL is included so that it is split out
        /// and dropped.
        /// </summary>
        private static readonly string controlChars;

        private static readonly char[] sampleChars;

        /// <summary>
        /// Fills sampleChars with character codes 33 through 127 in order, one per element.
        /// </summary>
        static PcPrinter()
        {
            controlChars = StringUtils.MakeString('\r', '\n', '\f', '\0');

            // Printable characters used to measure the widest character of a font
            sampleChars = new char[95];
            for (int x = 0; x < sampleChars.Length; x++)
            {
                sampleChars[x] = (char)(33 + x);
            }
        }

        private enum QueuedItemType
        {
            StartPrinting,
            Font,
            ControlType,
            Bitmap,
            PrintString,
            SetColor,
            SetPenColor,
            DrawLineToFrom,
            DrawRectangle,
            SetBackgroundStyle,
            SetPosition,
            SyncPoint,
            Abort,
            Callback
        }

        /// <summary>
        /// The worker thread running PrinterQueuePump; Close joins it, and PrinterQueuePump aborts
        /// it on failure.
        /// </summary>
        private System.Threading.Thread printerThreadQueue;

        /// <summary>
        /// Both are filled by pd_BeginPrint and read when page snapshots are built.
        /// </summary>
        private PRINTER_INFO_2 printerInfo;
        private DEVMODE devMode;


        /// <summary>
        /// Uses the two-call GetPrinter pattern at level 2: the first call, with no buffer, reports
        /// the size needed; the second fills an unmanaged buffer that is marshalled into
        /// PRINTER_INFO_2 and then freed. If the size comes back zero or the second call fails, a
        /// default structure is returned. The printer handle is closed either way.
        /// </summary>
        private static PRINTER_INFO_2 getPrinterInfo(string printerName)
        {
            PRINTER_INFO_2 printerInfo = default(PRINTER_INFO_2);

            // Open Printer Handle
            IntPtr printerHandle;
            PRINTER_DEFAULTS Default = default(PRINTER_DEFAULTS);

            NativeMethods.OpenPrinter(printerName, out printerHandle, ref Default);

            // Get Printer Information
            int buffersize = 0;
            NativeMethods.GetPrinter(printerHandle, 2, IntPtr.Zero, 0, ref buffersize);

            if (buffersize > 0)
            {
                IntPtr gPrinterInfo2 = Marshal.AllocHGlobal(buffersize);
                if (NativeMethods.GetPrinter(printerHandle, 2, gPrinterInfo2, buffersize, ref buffersize))
                {
                    printerInfo = (PRINTER_INFO_2)Marshal.PtrToStructure(gPrinterInfo2, typeof(PRINTER_INFO_2));
                }
                Marshal.FreeHGlobal(gPrinterInfo2);
            }

            // Clean Up
            NativeMethods.ClosePrinter(printerHandle);
            return printerInfo;
        }
        #endregion printing

        /// <summary>
        /// Gives the same mapping as GetFontStyleGivenCobolFontStyle: the bold, italic, strikeout
        /// and underline bits become System.Drawing flags, and any other bits are ignored.
        /// </summary>
        private static System.Drawing.FontStyle GetFontStyle(PCPrinterlFontStyle fontStyle)
        {
            System.Drawing.FontStyle csStyle = System.Drawing.FontStyle.Regular;

            if ((fontStyle & PCPrinterlFontStyle.BOLD) != 0)
            {
                csStyle |= System.Drawing.FontStyle.Bold;
            }

            if ((fontStyle & PCPrinterlFontStyle.ITALIC) != 0)
            {
                csStyle |= System.Drawing.FontStyle.Italic;
            }

            if ((fontStyle & PCPrinterlFontStyle.STRIKEOUT) != 0)
            {
                csStyle |= System.Drawing.FontStyle.Strikeout;
            }

            if ((fontStyle & PCPrinterlFontStyle.UNDERLINE) != 0)
            {
                csStyle |= System.Drawing.FontStyle.Underline;
            }
            return csStyle;
        }

    }
} 
