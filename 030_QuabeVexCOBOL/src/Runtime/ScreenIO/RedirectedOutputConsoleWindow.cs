/*
 * Renders screen updates as a plain stream of text with no colours or cursor positioning.
 * Clearing, resizing and beeping do nothing. UpdateScreen writes only the characters, and a change
 * of caret row is followed by writing newlines. Keyboard input comes from the base class, while
 * GetKeyAvailable always reports false.
 */
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;
using System;
using System.Text;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{

    [CLSCompliant(false)]
    public class RedirectedOutputConsoleWindow : BaseInputConsoleWindow, IPhysicalScreen
    { 
        private GenericSize screenSize;
        private GenericPoint caret = new GenericPoint(0, 0);

        private System.Text.Encoding oemEncoding;

        public RedirectedOutputConsoleWindow(
            int width,
            int height)
        {
            // Size comes from the arguments, not the console, and GetMaxLines and GetMaxCols
            // report this same size.
            this.screenSize = new GenericSize(width, height);
            oemEncoding = CodePage.OEM;
        }

        #region IPhysicalScreen Members

        public void PreClearScreen()
        {
        }

        public void ClearScreen(uint adisAttr)
        {
        }

        public void UpdateScreen(GenericPoint pos, byte[] buffer, uint[] adisAttrs, int len)
        {
            int positionOfCursor;

            if (len == 0)
                return;

            positionOfCursor = (pos.Y * screenSize.Width) + pos.X;
            // SetCaret runs before any text is written, so a row change becomes newlines ahead of
            // the text; the column is not reproduced.
            SetCaret (pos);

            // A whole-screen span in which every cell has the same attribute and is the byte 0x20
            // writes nothing, so blank screens add no output.
            if (len == (screenSize.Width * screenSize.Height))
            {
                //Check if blanking all the text:
                int numAttrsEqual = 1;		//We have at least one attribute to check, that we have
                uint attrCheck = adisAttrs[positionOfCursor];

                byte blankTextCheck = buffer[positionOfCursor];

                for (int i = 1; i < len; i++)
                {
                    uint attrTest = adisAttrs[positionOfCursor + i];
                    byte blankText = buffer[positionOfCursor + i];

                    if ((attrTest == attrCheck) && (blankText == blankTextCheck))
                        numAttrsEqual++;
                    else
                        i = len;

                    attrCheck = attrTest;
                    blankTextCheck = blankText;
                }

                if (numAttrsEqual == (screenSize.Width * screenSize.Height))
                {
                    if (blankTextCheck == 0x20)
                        return;
                }
            }

            uint prevAttr = UInt32.MaxValue;
            uint attr = 0;
            // Created on the first iteration, which always enters the branch because i is 0, so
            // Append never sees null. Later attribute changes only flush the text gathered so far,
            // with no colour applied.
            System.Text.StringBuilder tempDisplayBuffer = null;
            for (int i = 0; i < len; i++)
            {
                attr = adisAttrs[i + positionOfCursor];

                if ((0 == i) || (attr != prevAttr))
                {
                    //Make available memory space to the temporal StringBuilder
                    if (tempDisplayBuffer == null)
                        tempDisplayBuffer = new System.Text.StringBuilder(len);
                    else
                    {
                        Console.Write(tempDisplayBuffer.ToString());
                        tempDisplayBuffer.Length = 0;
                    }
                }

                // Same byte stepping as the full console window: 1 for a single-byte character or
                // the last byte, 2 when the two bytes at i decode to one character.
                int increment = i + 1 < len ? 3 - oemEncoding.GetCharCount(buffer,
                    (i + positionOfCursor), 2) : 1;

                tempDisplayBuffer.Append(oemEncoding.GetString(buffer, i + positionOfCursor, increment));
                prevAttr = attr;
                i += increment - 1;
            }

            if((tempDisplayBuffer != null) && tempDisplayBuffer.Length != 0)
                Console.Write(tempDisplayBuffer.ToString());
        }

        /// <summary>
        /// Writes one newline per row moved, whether the move is down or up: going from row 2 to
        /// row 5, or from 5 to 2, writes 3 newlines. X is only stored.
        /// </summary>
        public void SetCaret(GenericPoint caret)
        {
            int vertMoveCount = Math.Abs(caret.Y - this.caret.Y);
            if (caret.Y != this.caret.Y)
            {
                for (int i = 0; i < vertMoveCount; ++i)
                {
                    Console.WriteLine();
                }
            }
            this.caret.X = caret.X;
            this.caret.Y = caret.Y;
        }

        public int GetCaretRow()
        {
            return this.caret.Y;
        }

        public int GetCaretCol()
        {
            return this.caret.X;
        }

        public GenericPoint GetCaret()
        {
            return this.caret;
        }

        public void Resize(int row, int col)
        {
        }

        public GenericSize GetScreenSize()
        {
            return this.screenSize;
        }

        public void Shutdown(bool processExitStarted)
        {
        }

        #endregion

        #region IUICobolScreen Members

        public int GetMaxLines()
        {
            return this.screenSize.Height;
        }

        public int GetMaxCols()
        {
            return this.screenSize.Width;
        }

        public bool GetKeyAvailable()
        {
            return false; 
        }

        #endregion

        #region IDataBeep Members

        public void BeepConsole()
        {
        }

        #endregion
    }
}
