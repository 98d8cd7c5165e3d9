/*
 * Draws the runtime's character and attribute buffers on a real console and restores the console
 * on exit. The constructor records the console's colours, size and position, then clears it. On
 * Windows it first sizes the window and buffer to the requested dimensions; other platforms keep
 * the terminal's own size. UpdateScreen copies a span of the full-screen arrays to the console,
 * grouping neighbouring cells that share an attribute into one write. GetBrushes turns each
 * attribute word into a foreground and background ConsoleColor and caches the result, and Shutdown
 * puts back what the constructor recorded.
 */
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    /// <summary>
    /// Console window implementing methods to handle screen and keyboard tasks
    /// </summary>
    [CLSCompliant(false)]
    public class FullConsoleWindow : BaseInputConsoleWindow, IPhysicalScreen
    {
        private GenericSize screenSize;
        /// <summary>
        /// Caret as last set through SetCaret; UpdateScreen moves the console cursor but leaves
        /// this unchanged.
        /// </summary>
        private GenericPoint caret = new GenericPoint(0, 0);
        #region data & windows functions

        private TextReader Int = Console.In;
        private TextWriter Out = Console.Out;
        #endregion

        /// <summary>
        /// Filled by GetBrushes so each attribute word is converted once and later looked up; it is
        /// never cleared, so it grows with the number of distinct attributes drawn.
        /// </summary>
        private Dictionary<UInt32, ColorPair> attributeMap = new Dictionary<UInt32, ColorPair>();

        /// <summary>
        /// p1 holds the foreground and p2 the background colour.
        /// </summary>
        private struct ColorPair
        {
            public ColorPair(ConsoleColor p1, ConsoleColor p2)
            {
                this.p1 = p1;
                this.p2 = p2;
            }

            public ConsoleColor p1;
            public ConsoleColor p2;
        }

        /// <summary>
        /// Indexed by a 4-bit value, blue 1, green 2, red 4, plus 8 for the bright half, which
        /// follows the numeric order of ConsoleColor from Black (0) to White (15).
        /// </summary>
        private ConsoleColor[] brushes = new ConsoleColor[]
	{   
		ConsoleColor.Black,
		ConsoleColor.DarkBlue,
		ConsoleColor.DarkGreen,
		ConsoleColor.DarkCyan,
		ConsoleColor.DarkRed,
		ConsoleColor.DarkMagenta,
		ConsoleColor.DarkYellow,
		ConsoleColor.Gray,
		ConsoleColor.DarkGray,
		ConsoleColor.Blue,
		ConsoleColor.Green,
		ConsoleColor.Cyan,
		ConsoleColor.Red,
		ConsoleColor.Magenta,
		ConsoleColor.Yellow,
		ConsoleColor.White
	};

        /// <summary>
        /// Console geometry and colours as found at construction, put back by Shutdown.
        /// </summary>
        private int startupWindowHeight;
        private int startupWindowWidth;
        private int startupWindowLeft;
        private int startupWindowTop;
        private int startupBufferHeight;
        private int startupBufferWidth;

        private ConsoleColor startupForegroundColor;
        private ConsoleColor startupBackgroundColor;

        private System.Text.Encoding oemEncoding;

        public FullConsoleWindow(
			int width,
			int height)
        {
            
            //Backup current console colours
            startupForegroundColor = Console.ForegroundColor;
            startupBackgroundColor = Console.BackgroundColor;
            oemEncoding = Common.CodePage.OEM;
            
            // Initial size from the current window; both branches below overwrite it.
            this.screenSize = new GenericSize(Console.WindowWidth, Console.WindowHeight);

            this.startupWindowHeight = Console.WindowHeight;
            this.startupWindowWidth = Console.WindowWidth;
            this.startupBufferHeight = Console.BufferHeight;
            this.startupBufferWidth = Console.BufferWidth;
            this.startupWindowLeft = Console.WindowLeft;
            this.startupWindowTop = Console.WindowTop;

            if (IsWindows)
            {
                // The window is shrunk to 1x1 at the top left, then the buffer and the window are
                // sized to the same width and height, so the buffer never ends up smaller than the
                // window.
                Console.SetWindowSize(1, 1);
                Console.SetWindowPosition(0,0);
                Console.SetBufferSize(width, height);
                Console.SetWindowSize(width, height);
                this.screenSize.Height = height;
                this.screenSize.Width = width;
            }
            else
            {   //In non-Windows systems the screen size cannot be changed at all,
                //so we need to get the screen size(given by Terminal application)
                this.screenSize.Height = Console.WindowHeight;
                this.screenSize.Width = Console.WindowWidth;
            }

            Console.SetCursorPosition(0, 0);
            Console.Clear();

            this.caret.X = 0;
            this.caret.Y = 0;
            // Sets capacity only; the builder is shared by every UpdateScreen call and emptied
            // before each use.
            this.tempDisplayBuffer = new System.Text.StringBuilder(height * width);
        }

        #region IPhysicalScreen members

        #region Drawing function

        public void PreClearScreen()
        {
        }

        public void ClearScreen(UInt32 attribute)
        {
            ConsoleColor brushFore, brushBack;

            GetBrushes(attribute, out brushBack, out brushFore);

            Console.BackgroundColor = brushBack;
            Console.ForegroundColor = brushFore;
            Console.Clear();
        }

        /// <summary>
        /// Reports the largest window the console allows, not the current screenSize.
        /// </summary>
        public int GetMaxLines()
        {
            return Console.LargestWindowHeight;
        }

        public int GetMaxCols()
        {
            return Console.LargestWindowWidth;
        }

        public int GetCaretRow()
        {
            return this.caret.Y;
        }

        public int GetCaretCol()
        {
            return this.caret.X;
        }

        public GenericSize GetScreenSize()
        {
            return this.screenSize;
        }

        private StringBuilder tempDisplayBuffer;

        /// <summary>
        /// pos is the first cell to draw and len the number of cells. buffer and adisAttrs cover
        /// the whole screen, indexed as row * width + column, so start is where the span begins in
        /// both arrays.
        /// </summary>
        public void UpdateScreen(GenericPoint pos, byte[] buffer, uint[] adisAttrs, int len)
        {
            

            if (len == 0)
                return;

            // On the last row the span is cut so the bottom-right cell is never written, since
            // writing it would scroll the console. Example: width 80, pos.X 70 and len 10 give
            // delta 80, so len drops by 1 to 9 and columns 70 to 78 are drawn.
            if (pos.Y == this.screenSize.Height - 1)
            {
                //Check if we are at the bottom of the screen.
                int delta = pos.X + len;
                if (delta >= screenSize.Width)
                    len -= delta - screenSize.Width + 1;
            }

            Console.SetCursorPosition(pos.X, pos.Y);
            int start = (pos.Y * screenSize.Width) + pos.X;
            
            if (len == 1)
            {
                //This condition is added because the Console.Write command
                //that could eventually fill the last position of the display(screenSize.Width)
                //would end on a newline, this because writing at the LAST position (29, 39)
                //will automatically move to the next line triggering the scrolling of the screen.
                ConsoleColor backgroundColor, foregroundColor;
                GetBrushes(adisAttrs[start], out backgroundColor, out foregroundColor);
                Console.BackgroundColor = backgroundColor;
                Console.ForegroundColor = foregroundColor;
                Console.Write(oemEncoding.GetString(buffer, start, 1));
                return;
            }

            this.tempDisplayBuffer.Length = 0;

            // For a whole-screen span, each cell is compared with the one before it, and the first
            // difference ends the scan by setting i to len. If every cell has the same attribute
            // and is the byte 0x20, a console clear in that attribute replaces the cell-by-cell
            // write.
            if (len == (screenSize.Width * screenSize.Height))
            {
                //Check if blanking all the text:
                int numAttrsEqual = 1;		//We have at least one attribute to check, that we have
                uint attrCheck = adisAttrs[start];

                byte blankText = buffer[start];

                for (int i = 1; i < len; i++)
                {
                    uint attrTest = adisAttrs[start + i];
                    byte blankTestTemp = buffer[start + i];

                    if ((attrTest == attrCheck) && (blankTestTemp == blankText))
                        numAttrsEqual++;
                    else
                        i = len;

                    attrCheck = attrTest;
                    blankText = blankTestTemp;
                }

                if (numAttrsEqual == (screenSize.Width * screenSize.Height))
                {
                    if (blankText == 0x20)
                    {
                        ConsoleColor brushFore, brushBack;
                        GetBrushes(attrCheck, out brushBack, out brushFore);

                        Console.BackgroundColor = brushBack;
                        Console.ForegroundColor = brushFore;
                        Console.Clear();
                        return;
                    }
                }
            }

            // prevAttr starts at UInt32.MaxValue so the first cell always opens a run. When the
            // attribute changes, the colours of the run just ended (prevAttr) are set before its
            // text is written, so each run shows in its own attribute. The last run is written
            // after the loop.
            uint prevAttr = UInt32.MaxValue;
            uint attr = 0;
            
            for (int i = 0; i < len; i++)
            {
                attr = adisAttrs[i + start];
                if ((0 == i) || (attr != prevAttr))
                {
                    ConsoleColor brushFore, brushBack;
                    GetBrushes(prevAttr, out brushBack, out brushFore);
                    Console.ForegroundColor = brushFore;
                    Console.BackgroundColor = brushBack;
                    if (0 != i)
                    {
                        Console.Write(tempDisplayBuffer.ToString());
                        tempDisplayBuffer.Length = 0;
                    }
                        
                }                

                // increment is the number of bytes the next character uses. It is 1 when the two
                // bytes at i decode to two characters, 2 when they decode to one double-byte
                // character, and 1 on the last byte. The loop then skips the second byte of a
                // pair, which shares the first byte's attribute.
                int increment = i + 1 < len ? 3 - oemEncoding.GetCharCount(buffer, 
                    (i + start), 2) : 1;
                               
                tempDisplayBuffer.Append(oemEncoding.GetString(buffer, i + start, increment));
                prevAttr = attr;
                i += increment - 1;
            }

            if (tempDisplayBuffer.Length != 0)
            {
                ConsoleColor brushFore, brushBack;
                GetBrushes(prevAttr, out brushBack, out brushFore);
                Console.ForegroundColor = brushFore;
                Console.BackgroundColor = brushBack;
                Console.Write(tempDisplayBuffer.ToString());
            }
        }

        public void SetCaret(GenericPoint caret)
        {
            this.caret.X = caret.X;
            this.caret.Y = caret.Y;
            Console.SetCursorPosition(caret.X, caret.Y);
        }

        public GenericPoint GetCaret()
        {
            return this.caret;
        }

        #endregion

        /// <summary>
        /// Arguments arrive as row, col and reach SetWindowSize as width col and height row; only
        /// Windows resizes, and screenSize is left as it was.
        /// </summary>
        public void Resize(int row, int col)
        {
            if(RuntimePlatform.IsWindows)
                Console.SetWindowSize(col, row);
        }
        #region Related to exit

        public void Shutdown(bool hasProcessExistStarted)
        {
            Console.ForegroundColor = this.startupForegroundColor;
            Console.BackgroundColor = this.startupBackgroundColor;

            // The window is shrunk to 1x1 first so the buffer can be restored without being
            // smaller than the current window; the window's position and size are then put back.
            if (IsWindows)
            {
                Console.SetWindowSize(1, 1);
                Console.BufferHeight = this.startupBufferHeight;
                Console.BufferWidth = this.startupBufferWidth;
                Console.WindowLeft = this.startupWindowLeft;
                Console.WindowTop = this.startupWindowTop;
                Console.WindowHeight = this.startupWindowHeight;
                Console.WindowWidth = this.startupWindowWidth;
            }
            else
            {
                //On linux the size of the terminal window is given by the Terminal program being used
                //so we cannot resize it, but we can do something when the program is closing...
                Console.SetCursorPosition(0, Console.WindowHeight - 1);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Attribute 0 always gives white on black and skips the cache. Otherwise the foreground
        /// index comes from the foreground components plus 8 for bold, and the background index
        /// from the background components plus 8 for blink; reverse then swaps the two. Example:
        /// ForeRed and ForeGreen with bold give 2 + 4 + 8 = 14, Yellow, while BackBlue alone gives
        /// 1, DarkBlue. The out parameters come background first.
        /// </summary>
        private void GetBrushes(uint attrValue, out ConsoleColor outbackColour, out ConsoleColor outforeColour)
        {
            if (attrValue == 0)
            {
                outbackColour = ConsoleColor.Black;
                outforeColour = ConsoleColor.White;
                return;
            }

            ConsoleColor foreColor;

            if (attributeMap.ContainsKey(attrValue))
            {
                ColorPair p = attributeMap[attrValue];
                outforeColour = p.p1;
                outbackColour = p.p2;
                return;
            }
            AdisAttribute attrB = new AdisAttribute(attrValue);
            int i = 0;
            if (attrB.ForeBlue != 0)
                i += 1;
            if (attrB.ForeGreen != 0)
                i += 2;
            if (attrB.ForeRed != 0)
                i += 4;

            if (attrB.Bold)
                i += 8;

            foreColor = this.brushes[i];

            i = 0;
            if (attrB.BackBlue != 0)
                i += 1;
            if (attrB.BackGreen != 0)
                i += 2;
            if (attrB.BackRed != 0)
                i += 4;

            if (attrB.Blink)
                i += 8;

            outbackColour = this.brushes[i];

            if (attrB.Reverse)
            {
                ConsoleColor temp = foreColor;
                foreColor = outbackColour;
                outbackColour = temp;
            }
            outforeColour = foreColor;
            // Add cannot meet an existing key, because known values already returned after the
            // ContainsKey check.
            attributeMap.Add(attrValue, new ColorPair(outforeColour, outbackColour));
        }

        #region IUICobolScreen Members

        public bool GetKeyAvailable()
        {
            return Console.KeyAvailable;
        }

        #endregion

        #region IDataBeep Members

        public void BeepConsole()
        {
            //This is a Windows' beep and does not work in Unix-like systems
            if(IsWindows)
            Console.Beep(1800, 50);
        }

        #endregion
    }
}
