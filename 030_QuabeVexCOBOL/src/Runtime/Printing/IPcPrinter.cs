using System;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Common.ByteStream;
using QuabeVex.COBOL.Runtime.ScreenIO;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Per-printer operations, on top of the printer-wide ones inherited from IPcPrinterGlobal.
    /// </summary>
    internal interface IPcPrinter : IPcPrinterGlobal
    {
        #region Properties

        /// <summary>
        /// Character cell size for the current font; WriteBitmap takes its column and row in font
        /// units.
        /// </summary>
        float FontWidth { get; }

        float FontHeight { get; }

        bool UserCancelled { get; }

        /// <summary>
        /// Last PrinterException recorded by this printer, if any.
        /// </summary>
        PrinterException LastException { get; }

        /// <summary>
        /// Gets the installed printers in array.
        /// </summary>
        /// <value>The installed printers.</value>
        /// <date>1/25/2012</date>
        string[] InstalledPrinters { get; }

        /// <summary>
        /// Gets the current page settings.
        /// </summary>
        /// <value>The current page settings.</value>
        /// <date>1/25/2012</date>
        PCPrinterlPageSettings CurrentPageSettings { get; }

        PRT_USER_INFO_1 PRT_USER_INFO_1 { get; set; }

        PRT_USER_INFO_2 PRT_USER_INFO_2 { get; set; }


        /// <summary>
        /// Current position as float; SetPen's summary says drawing shapes moves it.
        /// </summary>
        float CurrentX { get; }

        float CurrentY { get; }

        #endregion

        #region methods

        int Open(uint pFlags, uint pWindow, string title);

        uint Write(string inputString);

        uint Close();

        bool Control(uint control);

        /// <summary>
        /// Takes integer coordinates, while CurrentX and CurrentY report the position as float.
        /// </summary>
        void SetPosition(int x, int y);

        /// <summary>
        /// Sets the transparent/opaque for text only
        /// </summary>
        /// <date>12-20-2012</date>
        void SetBackgroundMode(PCPrinterBackgroundStyle style);

        /// <summary>
        /// Gets the color where 
        /// 0= Background color 
        /// 1= Text color
        /// 2= Prints in black or white depending on the true Background color
        /// </summary>
        /// <date>12-20-2012</date>
        uint GetColor(int where, out int red, out int green, out int blue);

        /// <summary>
        /// Sets the color where
        /// 0= Background color
        /// 1= Text color
        /// 2= Print in black or white, depending on the true background color
        /// </summary>
        /// <date>12-20-2012</date>
        uint SetColor(int where, int red, int green, int blue);

        /// <summary>
        /// Sets the pen to be used for shapes like lines and rectangles
        /// When drawing shapes, the Current Position is updated after drawing
        /// </summary>
        /// <date>12-20-2012</date>
        void SetPen(int width, int penStyle, int red, int green, int blue);

        /// <summary>
        /// Draws a line from the given values to the given values
        /// </summary>
        /// <date>12-20-2012</date>
        void DrawLineFromTo(int sx, int sy, int x, int y);

        /// <summary>
        /// Draws a rectangle from the current Pos to the given values
        /// </summary>
        /// <date>12-20-2012</date>
        void DrawRectangle(int style, int sx, int sy, int x, int y);

        /// <summary>
        /// Gets the Current Font name, size, style (Bold/Underline etc) and character set.
        /// </summary>
        /// <date>12-20-2012</date>
        uint GetFont(out string family, out int fontSize, out int fontStyle, out byte charset);

        /// <summary>
        /// Sets the Current Font and the size. This should be called after the printer is opened
        /// </summary>
        /// <date>12-20-2012</date>
        void SetFont(string family, float fontSize, PCPrinterlFontStyle fontStyle);

        /// <summary>
        /// Sets the Current Font and the size. This should be called after the printer is opened
        /// </summary>
        /// <date>12-20-2012</date>
        void SetFont(string family, float fontSize, PCPrinterlFontStyle fontStyle, byte charset);

        /// <summary>
        /// Returns the id as int, while WriteBitmap, FreeBitmap and GetBitmapInfo take it as uint,
        /// so callers convert when passing it on.
        /// </summary>
        int LoadBitmap(FileInfo bmpFile);

        /// <summary>
        /// Prints the bitmap .Col,.Row will be in fonts. 
        /// If the flags are not used the row/col is patro as size
        /// </summary>
        /// <date>12-20-2012</date>
        void WriteBitmap(uint bitmapId, BitmapWriteFlags flags, float bmpCol, float bmpRow, float bmpWidth, float bmpHeight);

        void FreeBitmap(uint bmpid);

        /// <summary>
        /// Height comes before width in the out parameters, the reverse of WriteBitmap's
        /// width-then-height order.
        /// </summary>
        uint GetBitmapInfo(uint bmpid, out uint bmpHeight, out uint bmpWidth);

        void WaitForEmptyQueue();

        /// <summary>
        /// Any delegate type is accepted, since the parameter is MulticastDelegate.
        /// </summary>
        void InvokeCallback(MulticastDelegate callback, object userObject);

        #endregion
    }
}
