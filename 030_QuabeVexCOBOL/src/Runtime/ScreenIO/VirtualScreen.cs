/*
 * Keeps an in-memory image of a character-cell screen and pushes every change to an
 * IPhysicalScreen. Each cell has a text byte and a uint attribute, stored row by row with
 * ScreenSize.Width as the row stride. Output flows from Write into PutBuffer for runs of plain
 * bytes and into PutByte for single or control bytes. Both store at the caret and advance it, and
 * PutByte wraps and scrolls the scroll region when the caret passes the right edge or the region's
 * last row. Read builds a line of input from GetByte, which splits each key value into one or two
 * bytes, and echoes it through the same output path. WriteAttrs, ReadText and ReadAttrs address
 * cells by linear index and translate attributes through the palette, while AdisAttribute unpacks
 * a 32-bit attribute into flag bits and colour fields.
 */
using System;
using System.Collections.Specialized;

using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    [CLSCompliant(false)]
    public class VirtualScreen
    {
        private readonly Common.RunUnit runUnit;

        /// <summary>
        /// Cell characters, allocated once for the physical maximum of lines times columns; cell
        /// (row, col) is read and written at row * ScreenSize.Width + col.
        /// </summary>
        private byte[] text;
        /// <summary>
        /// One attribute per cell, parallel to text; it holds palette values, not the attribute
        /// bytes callers pass in.
        /// </summary>
        private uint[] attrs;
        /// <summary>
        /// The code treats Bottom - 1 as the last row that scrolls, and newline, tab, wrap and
        /// Write compare the caret against it.
        /// </summary>
        GenericRectangle scrollRegion;
        /// <summary>
        /// X is the column and Y the row of the next cell to be written.
        /// </summary>
        GenericPoint caret;
        GenericSize screenSize;
        /// <summary>
        /// Stored with each written cell while UserAttributeFlags is zero, and used for rows
        /// blanked by scrolling while bit 0 of the flags is clear.
        /// </summary>
        private uint userAttribute;
        /// <summary>
        /// Any nonzero value stops PutBuffer and PutByte from touching attributes; bit 0 also makes
        /// scrolling blank new rows with attribute 0.
        /// </summary>
        private byte userAttributeFlags;
        /// <summary>
        /// Written by the UserAttributeByte setter; the getter derives its result from
        /// UserAttribute instead of reading this field.
        /// </summary>
        private byte userAttributeByte = 0x06;
        IPhysicalScreen physicalScreen;
        AttributePalette Palette;
        public byte[] SystemAttributes;
        /// <summary>
        /// When set, the next Read clears it and returns -1 without reading a key.
        /// </summary>
        bool eofflag;
        public ushort[] SystemCursors = new ushort[] { 65280, 43176, 51400, 63736, 172, 47276, 50348, 239 };
        /// <summary>
        /// Takes the caret from the physical screen and uses palette entry 7 both as the user
        /// attribute and for every cell. It fills the cells with spaces and sets the scroll region
        /// to the full screen size.
        /// </summary>
        public VirtualScreen(IPhysicalScreen physicalScreen, Common.RunUnit runUnit)
        {
            this.runUnit = runUnit;
            caret = new GenericPoint(physicalScreen.GetCaretCol(), physicalScreen.GetCaretRow());

            // Initialize reasonable starting values that should work on a blank system after video card
            // initialization is done
            this.physicalScreen = physicalScreen;


            Palette = AttributePalette.PCAttributes;
            SystemAttributes = new byte[16];
            // Colour 15 is unused; we set it to default to avoid breaking anything.
            SystemAttributes[15] = 7;
            UserAttribute = Palette[7];
            // GetMaxLines and GetMaxCols read the physicalScreen field, so that field has to be
            // assigned above before these calls.
            int maxLines = GetMaxLines();
            int maxCols = GetMaxCols();
            // Sized for the physical maximum rather than ScreenSize, so a later smaller ScreenSize
            // reuses these arrays.
            text = new byte[maxLines * maxCols];
            attrs = new uint[maxLines * maxCols];
            for (int i = 0; i < maxLines * maxCols; i++)
            {
                text[i] = (byte)' ';
                attrs[i] = Palette[7];
            }
            screenSize = this.physicalScreen.GetScreenSize();
            scrollRegion = new GenericRectangle(0, 0, screenSize.Width, screenSize.Height);
        }

        public GenericRectangle ScrollRegion
        {
            set
            {
                scrollRegion = value;
            }
            get
            {
                return scrollRegion;
            }
        }

        public int GetMaxLines()
        {
            return physicalScreen.GetMaxLines();
        }

        public int GetMaxCols()
        {
            return physicalScreen.GetMaxCols();
        }

        private const int TT_ERASE = 8;
        private const int TT_VKILL = 255;
        private const int TT_EOL = 255;

        /// <summary>
        /// Resets every cell of both buffers, including rows past the current ScreenSize, to spaces
        /// in the palette colour selected by attributeCharacter. The physical screen gets
        /// PreClearScreen before the reset and ClearScreen with the same value after it.
        /// </summary>
        internal void ClearScreen(byte attributeCharacter)
        {
            physicalScreen.PreClearScreen();

            uint clearAttribute = Palette[attributeCharacter];

            int count = text.Length;
            for (int i = 0; i < count; i++)
            {
                text[i] = (byte)' ';
                attrs[i] = clearAttribute;
            }
            physicalScreen.ClearScreen(clearAttribute);
        }

        /// <summary>
        /// Bytes still owed from the last key: 2 means the next GetByte looks at the high byte, 1
        /// the low byte, and 0 that a new key must be fetched.
        /// </summary>
        int typeahead = 0;
        /// <summary>
        /// Last key value from the physical screen, kept so that its bytes can be handed out across
        /// calls.
        /// </summary>
        int key;

        /// <summary>
        /// Reads one line into buffer[offset .. offset + len) and echoes each byte at the caret. It
        /// returns the count stored after offset when Enter ends the line, and -1 when no key comes
        /// back or the end-of-file flag is set. Bytes typed past len are still echoed and counted
        /// but not stored.
        /// </summary>
        public int Read(byte[] buffer, int offset, int len, bool rawMode)
        {
            int ch; int len1, dbcslen, ch2;
            int rtnValue = -1, auxlen;
            bool dbcspartial = false;
            byte[] dbcsbuf = new byte[2];

            if (eofflag)
            {
                eofflag = false;
                return -1;
            }
            int readState = 0;
            // len1 is the next store index and dbcslen the exclusive end of the caller's space.
            len1 = offset;
            dbcslen = len1 + len;
            while (readState == 0)
            {
                ch = GetByte(-1);
                // readState 1 leaves the loop without setting the result, so Read returns -1.
                if (ch == -1)
                {
                    ch = -2;
                    readState = 1; // Exit from while loop
                    continue;
                }

                switch ((char)ch)
                {

                    // A zero byte from GetByte starts a two-byte key; its second byte is fetched
                    // and dropped, so such keys put nothing in the buffer.
                    case (char)0:
                        ch2 = GetByte(-1);

                        continue;

                    case '\n': //NL
                    case '\r': //CR Enter
                        // In raw mode the terminator itself is stored and counted. In either mode
                        // CR LF is echoed, and readState 2 marks a completed line.
                        if (rawMode)
                        {
                            if (len1 < dbcslen)
                                buffer[len1++] = (byte)ch;
                        }
                        PutByte((byte)'\r');
                        PutByte((byte)'\n');
                        readState = 2;
                        continue;
                }

                // We deal with a terminal char
                if (dbcspartial)
                {
                    // The previous byte was a DBCS lead byte that was stored but not echoed. This
                    // trail byte completes the pair, which is echoed as one two-byte write so both
                    // halves appear together.
                    dbcspartial = false;

                    if (len1 < dbcslen)
                        buffer[len1] = (byte)ch;
                    dbcsbuf[1] = (byte)ch;
                    PutBuffer(dbcsbuf, 0, 2);
                    len1++;
                    continue;
                }

                if (DBCSChar.DbcsEnabled)
                {
                    // The byte is paired with a space only to give the lead-byte test a two-byte
                    // window. A lead byte jumps ahead to be stored without echo until its trail
                    // byte arrives.
                    dbcsbuf[0] = (byte)ch;
                    dbcsbuf[1] = (byte)' ';
                    if (DBCSChar.IsFirstDBCS(dbcsbuf, 0, Common.RunUnit.GetCurrentRunUnit())) // Note: this assumes MSB first
                    {
                        dbcspartial = true;
                        goto PutCharAndContinue;
                    }
                }

                // Backspace at the start of the field does nothing. Otherwise the last stored byte
                // becomes a space and the caret steps left, and a DBCS lead byte left of the new
                // caret is removed too. Example: with a pair in columns 8-9 and the caret at 10,
                // the caret moves to 9, the lead is found at 8, and the caret moves to 8. Two
                // spaces are written, and because PutBuffer advances the caret it steps back to 8.
                if (ch == (char)8)  // Respond to backspace
                {
                    if (len1 <= offset) continue;
                    len1--;
                    if (len1 < dbcslen)
                        buffer[len1] = (byte)' ';
                    auxlen = 1;
                    if (caret.X != 0)
                    {
                        caret.X--;
                        MoveCaret();
                    }

                    int TextIndex = (caret.Y * ScreenSize.Width) + caret.X;
                    if ((caret.X != 0) && (len1 > offset) && DBCSChar.DbcsEnabled
                        && DBCSChar.IsFirstDBCS(Text, TextIndex - 1, Common.RunUnit.GetCurrentRunUnit()))
                    {
                        len1--;
                        if (len1 < dbcslen)
                            buffer[len1] = (byte)' ';
                        caret.X--;
                        auxlen++;
                    }
                    byte[] spaceString = { (byte)' ', (byte)' ' };
                    PutBuffer(spaceString, 0, auxlen);
                    caret.X -= auxlen;
                    MoveCaret();
                    continue;

                }

                // Ctrl U erases the echo of each stored byte with backspace, space, backspace,
                // then empties the field. TT_EOL has the same value 255 and is tested after this,
                // so a 255 byte takes this branch.
                if (ch == TT_VKILL) //Ctrl U
                {
                    for (; len1 != offset; len1--)
                    {
                        PutByte((byte)'\b');
                        PutByte((byte)' ');
                        PutByte((byte)'\b');
                    }
                    len1 = offset;
                    continue;

                }

                if (ch == TT_EOL) //Ctrl D or EOL
                {
                    readState = 2;
                    continue;
                }

            // Reached by ordinary bytes and by DBCS lead bytes; only lead bytes skip the echo, and
            // len1 grows even when the buffer is full.
            PutCharAndContinue:
                if (!dbcspartial)
                {
                    PutByte((byte)ch);
                }
                if (len1 < dbcslen) 
                    buffer[len1] = (byte)ch;
                len1++;
            }


            if (readState == 2)
            {
                // The clamp drops bytes that were counted but had no room; with offset 0 and len
                // 5, typing seven bytes returns 5.
                if (len1 > dbcslen) len1 = dbcslen;
                rtnValue = len1 - offset;
            }

            return rtnValue;
        }

        /// <summary>
        /// Hands out a key one byte at a time. A key whose high byte is neither 0 nor 0xE0 yields
        /// just that high byte. A high byte of 0, or 0xE0 with a nonzero low byte, yields 0 and
        /// then the low byte on the next call. Traced: 0x4100 gives 0x41; 0x003B gives 0 then 0x3B;
        /// 0xE048 gives 0 then 0x48.
        /// </summary>
        public int GetByte(Common.SaveArea svp, int timeout)
        {
            int keydata = 0;
            if (typeahead == 0)
            {
                try
                {
                    key = physicalScreen.GetKey(svp, timeout);
                    // typeahead becomes 2 only after GetKey returns. An ArgumentException leaves
                    // it at 0, so the case 0 branch returns -1.
                    typeahead = 2;
                }
                catch (ArgumentException ae)
                {
                    String message = ae.Message;
                }
            }
            switch (typeahead)
            {
                case 2:
                    keydata = (key >> 8) & 0xff;
                    if (keydata != 0)
                    {
                        // This branch leaves typeahead alone, so the decrement below sets it to 1
                        // and the low byte comes next. In the else branch the extra decrement
                        // takes it to 0, and the low byte is dropped.
                        if (keydata == 0xe0 && (key & 0xff) != 0)
                        {
                            keydata = 0;
                        }
                        else
                        {
                            typeahead--;
                        }
                    }
                    break;

                case 1:
                    keydata = key & 0xff;
                    break;

                case 0:
                    return -1;

            }

            typeahead--;
            return keydata;
        }

        public int GetByte(int timeout)
        {
            return GetByte(null, timeout);
        }

        // Output a buf string to screen, handling \n and wrapping to the next line
        public int Write(byte[] bufptr, int offset, int len)
        {
            // The slice is copied so index runs from 0 while the caller's array and offset stay
            // untouched.
            byte[] buf = new byte[len];
            Array.Copy(bufptr, offset, buf, 0, len);
            int index = 0;
            // A caret below the region's last row is first brought back by scrolling the overshoot
            // away. Example: with a last row of 24 and caret.Y at 26, the region scrolls up 2
            // lines and the caret moves to row 24.
            if (caret.Y > scrollRegion.Bottom - 1)
            {
                ScrollUp(scrollRegion.Top, scrollRegion.Bottom - 1, (caret.Y - scrollRegion.Bottom + 1));
                caret.Y = scrollRegion.Bottom - 1;
            }

            // The scroll adjustment above still happens for an empty write.
            if (len == 0)
            {
                return 0;
            }

            int start = index;
            int column = caret.X;
            int l;
            for (l = len; l > 0; l--)
            {
                // column counts the cells the pending run will use. When it reaches the width, or
                // the byte is an ASCII control code, the run before it is flushed and the byte
                // goes alone through PutByte. Example: with width 80 and caret.X 78, one byte is
                // flushed at 78. The second byte is then written at 79 by PutByte, which wraps to
                // the next row.
                if ((++column >= ScreenSize.Width) || ((buf[index] < 128) && Char.IsControl((char)buf[index])))
                {
                    PutBuffer(buf, start, index - start);
                    // A line feed gets a carriage return first so the new line starts in column 0.
                    if (buf[index] == (byte)'\n')
                    {
                        PutByte((byte)'\r');
                    }
                    PutByte(buf[index++]);
                    start = index;
                    // Resynchronizes column with where PutByte left the caret.
                    column = caret.X;
                }
                else
                {
                    // if DBCS print/display character and continue!
                    if (DBCSChar.DbcsEnabled && DBCSChar.IsFirstDBCS(buf, index, Common.RunUnit.GetCurrentRunUnit()) && l > 1)
                    {
                        // A DBCS lead byte with at least one byte after it takes its trail byte
                        // into the same run, using two cells and two bytes of len.
                        index++;
                        column++;
                        l--;
                    }
                    index++;
                }
            }
            // Flushes the last run; Write reports len whatever happened above.
            PutBuffer(buf, start, index - start);

            return len;
        }

        /// <summary>
        /// Writes len bytes at the caret within one row. It sets their attributes to UserAttribute
        /// only when the flags are zero, sends the changed cells to the physical screen and
        /// advances the caret by len. It does not wrap, so callers keep each run inside the current
        /// row, and a len of zero or less does nothing.
        /// </summary>
        private void PutBuffer(byte[] s, int offset, int len)
        {
            if (len > 0)
            {
                int writepos = caret.Y * ScreenSize.Width + caret.X;
                System.Buffer.BlockCopy(s, offset, text, writepos, len);
                switch (UserAttributeFlags)
                {
                    case 0: // No attribute byte to change
                        for (int s1 = writepos; s1 < writepos + len; s1++)
                        {
                            attrs[s1] = UserAttribute;
                        }
                        break;
                }
                UpdateScreen(caret, len);
                caret.X += len;
                MoveCaret();
            }
        }

        private void UpdateScreen(GenericPoint position, int len)
        {
            physicalScreen.UpdateScreen(position, text, attrs, len);
        }


        /// <summary>
        /// Stores one byte at the caret or acts on a control code. Backspace stops at column 0, and
        /// tab moves to the next multiple of 8 (column 3 goes to 8, column 8 to 16). Form feed
        /// blanks the ScreenSize area with attribute 0 and homes the caret, and carriage return
        /// goes to column 0. Vertical tab and control codes without a case are stored as ordinary
        /// bytes.
        /// </summary>
        private void PutByte(byte c)
        {
            if (Char.IsControl((char)c))
            {
                switch ((char)c)
                {
                    case '\v':
                        break;

                    case '\0':		 
                        return;			 

                    case '\a':		 //bell
                        physicalScreen.BeepConsole();
                        return;

                    case '\b':		 // backspace
                        if (caret.X != 0)
                        {
                            caret.X--;
                            MoveCaret();
                        }
                        return;

                    case '\t':		 // tab
                        caret.X |= 7;
                        if (++caret.X >= ScreenSize.Width)
                        {
                            caret.X = 0;
                            if (caret.Y == scrollRegion.Bottom - 1)
                            {
                                ScrollUp(scrollRegion.Top, scrollRegion.Bottom - 1, 1);
                            }
                            else
                            {
                                caret.Y++;
                            }
                        }
                        MoveCaret();
                        return;

                    case '\f':
                        for (int i = 0; i < ScreenSize.Height * ScreenSize.Width; i++)
                        {
                            text[i] = (byte)' ';
                            attrs[i] = 0;
                        }
                        caret.Y = caret.X = 0;
                        MoveCaret();
                        UpdateScreen(GenericPoint.Empty, ScreenSize.Height * ScreenSize.Width);
                        return;

                    case '\n':		 // newline
                        // On the region's last row the region scrolls and the caret stays put, so
                        // the early return skips MoveCaret.
                        if (caret.Y == scrollRegion.Bottom - 1)
                        {
                            ScrollUp(scrollRegion.Top, scrollRegion.Bottom - 1, 1);
                            return;
                        }
                        else
                        {
                            caret.Y++;
                        }
                        MoveCaret();
                        return;

                    case '\r':		 //cr
                        caret.X = 0;
                        MoveCaret();
                        return;

                    default:
                        break;
                }
            }

            /* Otherwise, put the character and proceed: */
            text[caret.Y * ScreenSize.Width + caret.X] = c;
            // With nonzero flags the cell keeps whatever attribute it had.
            if (UserAttributeFlags == 0)
            {
                attrs[caret.Y * ScreenSize.Width + caret.X] = UserAttribute;
            }

            UpdateScreen(caret, 1);


            // Passing the last column wraps to column 0 of the next row, or scrolls the region
            // when the caret is on its last row.
            if (++caret.X >= ScreenSize.Width)
            {
                caret.X = 0;
                if (caret.Y == scrollRegion.Bottom - 1)
                {
                    ScrollUp(scrollRegion.Top, scrollRegion.Bottom - 1, 1);
                }
                else
                {
                    caret.Y++;
                }
            }
            MoveCaret();
        }

        private void PutByte(char c)
        {
            PutByte((byte)c);
        }

        /// <summary>
        /// Moves rows top + lineCount through bottom up by lineCount, where bottom is an inclusive
        /// row index. Example: top 0, bottom 24, lineCount 2 copies rows 2-24 to 0-22 and blanks
        /// rows 23 and 24. Rows are copied from the top down so each source is read before it is
        /// overwritten. New rows get UserAttribute unless bit 0 of the flags is set, which gives
        /// them 0, and the caret is not moved.
        /// </summary>
        public int ScrollUp(int top, int bottom, int lineCount)
        {
            int i, j;
            int maxColumn = ScreenSize.Width;

            for (i = top; i <= (bottom - lineCount); i++)
            {
                System.Buffer.BlockCopy(
                    text,
                    ((i + lineCount) * maxColumn),
                    text,
                    (i * maxColumn),
                    maxColumn);

                System.Array.Copy(
                    attrs,
                    ((i + lineCount) * maxColumn),
                    attrs,
                    (i * maxColumn),
                    maxColumn);
            }

            int l = bottom + 1 - lineCount;
            for (i = 0; i < lineCount; i++)
            {
                for (j = 0; j < maxColumn; j++)
                {
                    text[(l + i) * maxColumn + j] = (byte)' ';
                    if ((UserAttributeFlags & 0x01) == 0)
                    {
                        attrs[(l + i) * maxColumn + j] = UserAttribute;
                    }
                    else
                    {
                        attrs[(l + i) * maxColumn + j] = 0;
                    }
                }
            }

            // Simply refresh by updating whole screen
            physicalScreen.UpdateScreen(new GenericPoint(0, top), text, attrs, (bottom + 1 - top) * maxColumn);
            return 0;
        }

        /// <summary>
        /// Rows are copied from the bottom up so each source is read before it is overwritten, and
        /// the blank rows follow ScrollUp's attribute rule. Example: top 0, bottom 24, lineCount 1
        /// copies row 23 to 24 and so on down to row 0 to 1, then blanks row 0.
        /// </summary>
        public int ScrollDown(int top, int bottom, int lineCount)
        {
            int i, j;
            int maxColumn = 0;
            maxColumn = ScreenSize.Width;
            // Each row i - lineCount is copied to row i, and the freed rows are taken as
            // top..top+lineCount-1.
            for (i = bottom; i > (top + lineCount - 1); i--)
            {
                System.Buffer.BlockCopy(
                    text,
                    ((i - lineCount) * maxColumn),
                    text,
                    (i * maxColumn),
                    maxColumn);

                System.Array.Copy(
                    attrs,
                    ((i - lineCount) * maxColumn),
                    attrs,
                    (i * maxColumn),
                    maxColumn);
            }

            for (i = 0; i < lineCount; i++)
            {
                for (j = 0; j < maxColumn; j++)
                {
                    text[(top + i) * maxColumn + j] = (byte)' ';
                    if ((UserAttributeFlags & 0x01) == 0)
                    {
                        attrs[(top + i) * maxColumn + j] = UserAttribute;
                    }
                    else
                    {
                        attrs[(top + i) * maxColumn + j] = 0;
                    }
                }
            }
            //  Simply refresh by updating whole screen
            physicalScreen.UpdateScreen(new GenericPoint(0, top), text, attrs, (bottom + 1 - top) * maxColumn);

            return 0;
        }


        /// <summary>
        /// The physical caret follows the stored one only through this call.
        /// </summary>
        private void MoveCaret()
        {
            physicalScreen.SetCaret(caret);
        }


        /// <summary>
        /// Translates buf[bufOffset + offset + k] through the palette into attribute cell writepos
        /// + k. Writes starting past the ScreenSize area are ignored, and longer ones are cut at
        /// its end. Example: 80 by 25 gives 2000 cells, so writepos 1990 with len 20 writes 10
        /// cells from column 70 of row 24. The physical screen is refreshed only when update is
        /// true, and the method returns 0 in every case.
        /// </summary>
        public int WriteAttrs(byte[] buf, int bufOffset, int offset, int len, int writepos, bool update)
        {
            int ttlen = ScreenSize.Width * ScreenSize.Height;

            if (writepos >= ttlen)
            {
                return 0;
            }

            if ((writepos + len) > ttlen)
            {
                len = ttlen - writepos;
            }

            GenericPoint position =
                new GenericPoint(writepos % ScreenSize.Width, writepos / ScreenSize.Width);

            int totalChanges = len;

            while (len-- > 0)
            {
                attrs[writepos++] = Palette[buf[bufOffset + offset++]];
            }

            if (update)
            {
                physicalScreen.UpdateScreen(position, text, attrs, totalChanges);
            }

            return 0;
        }

        /// <summary>
        /// Copies raw text bytes from cell readpos into buf at bufOffset + offset, using the same
        /// bounds rule as WriteAttrs; returns 0.
        /// </summary>
        public int ReadText(byte[] buf, int bufOffset, int offset, int len, int readpos)
        {
            int ttlen = ScreenSize.Width * ScreenSize.Height;

            if (readpos >= ttlen)
            {
                return 0;
            }

            if ((readpos + len) > ttlen)
            {
                len = ttlen - readpos;
            }

            Array.Copy(text, readpos, buf, bufOffset + offset, len);
            return 0;
        }

        /// <summary>
        /// Converts stored attributes back to palette bytes. Consecutive cells with the same stored
        /// value share one LocateAttribute lookup, so a row in one colour costs a single lookup.
        /// </summary>
        public int ReadAttrs(byte[] buf, int bufOffset, int offset, int len, int readpos)
        {
            int ttlen = ScreenSize.Width * ScreenSize.Height;
            if (readpos >= ttlen)
            {
                return 0;
            }

            if ((readpos + len) > ttlen)
            {
                len = ttlen - readpos;
            }

            while (len > 0)
            {
                uint attr = attrs[readpos];
                byte cobolAttribute = Palette.LocateAttribute(attr);
                do
                {
                    buf[bufOffset + offset++] = cobolAttribute;
                    readpos++;
                    len--;
                } while (len > 0 && attrs[readpos] == attr);
            }

            return 0;
        }

        public void Shutdown(bool processExitHasStarted)
        {
            physicalScreen.Shutdown(processExitHasStarted); 
        }
              
        public uint UserAttribute
        {
            get { return userAttribute; }
            set { userAttribute = value; }
        }

        public byte UserAttributeFlags
        {
            get { return userAttributeFlags; }
            set { userAttributeFlags = value; }
        }
        
        public GenericSize ScreenSize
        {
            get
            {
                return screenSize;
            }
            set
            {
                //	convert co-ordinates to the console physical co-ordinates
                int maxColumn = GetMaxCols();
                int maxRow = GetMaxLines();
                screenSize = value;
                // The clamp keeps the size within the physical maximum the buffers were allocated
                // for; the arrays are not resized here.
                if (screenSize.Width > maxColumn)
                {
                    screenSize.Width = maxColumn;
                }
                if (screenSize.Height > maxRow)
                {
                    screenSize.Height = maxRow;
                }
                physicalScreen.Resize(screenSize.Height, screenSize.Width);
            }
        }

        public byte[] Text
        {
            get { return text; }
        }
        public uint[] Attrs
        {
            get { return attrs; }
        }

        /// <summary>
        /// The getter maps the current UserAttribute back through the palette, so it reflects
        /// direct UserAttribute sets; the setter updates both the attribute and the stored byte.
        /// </summary>
        public byte UserAttributeByte
        {
            get
            {
                return Palette.LocateAttribute(UserAttribute);
            }
            set
            {
                UserAttribute = Palette[value];
                userAttributeByte = value;
            }
        }
        /// <summary>
        /// Changes only the stored caret; the physical caret stays where it was until output calls
        /// MoveCaret.
        /// </summary>
        internal void SetCaret(GenericPoint caret)
        {
            this.caret.X = caret.X;
            this.caret.Y = caret.Y;
        }

        internal UInt16 ShiftState
        {
            get { return physicalScreen.GetShiftState(); }
        }

        /// <summary>
        /// Refreshes len cells from linear index writepos; with width 80, writepos 165 starts at
        /// column 5 of row 2.
        /// </summary>
        public void Update(int writepos, int len)
        {
            GenericPoint position =
                new GenericPoint(writepos % ScreenSize.Width, writepos / ScreenSize.Width);
            physicalScreen.UpdateScreen(position, text, attrs, len);
        }
    }

    /// <summary>
    /// Reads a 32-bit attribute through BitVector32. Bits 0-7 hold the mono flags, from bold in bit
    /// 0 to dim in bit 6. Bits 8-16 hold background blue, green and red in three bits each, and bit
    /// 19 is BackSpec. Bits 20-28 hold the foreground colours and bit 31 is ForeSpec, while bits
    /// 17-18 and 29-30 are reserved.
    /// </summary>
    [CLSCompliant(false)]
    public struct AdisAttribute
    {
        private BitVector32 attr;

        private static readonly int bold        = BitVector32.CreateMask();
        private static readonly int underline   = BitVector32.CreateMask(bold);
        private static readonly int reverse     = BitVector32.CreateMask(underline);
        private static readonly int blink       = BitVector32.CreateMask(reverse);
        private static readonly int overline    = BitVector32.CreateMask(blink);
        private static readonly int leftline    = BitVector32.CreateMask(overline);
        private static readonly int dim         = BitVector32.CreateMask(leftline);
        private static readonly int reserved    = BitVector32.CreateMask(dim);

        private static readonly BitVector32.Section monoAttrs = BitVector32.CreateSection(0xff);

        private static readonly BitVector32.Section backBlue = BitVector32.CreateSection(0x7, monoAttrs);
        private static readonly BitVector32.Section backGreen = BitVector32.CreateSection(0x7, backBlue);
        private static readonly BitVector32.Section backRed = BitVector32.CreateSection(0x7, backGreen);
        // Unused if back_set = 0
        private static readonly BitVector32.Section reserved_17_18 = BitVector32.CreateSection(0x3, backRed);
        private static readonly BitVector32.Section backSet = BitVector32.CreateSection(0x1, reserved_17_18);

        private static readonly BitVector32.Section foreBlue = BitVector32.CreateSection(0x7, backSet);
        private static readonly BitVector32.Section foreGreen = BitVector32.CreateSection(0x7, foreBlue);
        private static readonly BitVector32.Section foreRed = BitVector32.CreateSection(0x7, foreGreen);
        // Unused if fore_set = 0
        private static readonly BitVector32.Section reserved29_30 = BitVector32.CreateSection(0x3, foreRed);
        private static readonly BitVector32.Section foreSet = BitVector32.CreateSection(0x1, reserved29_30);

        /// <summary>
        /// The uint is cast to int for BitVector32, so a value with bit 31 set is stored as a
        /// negative number with the same bits, and Value casts it back.
        /// </summary>
        public AdisAttribute(uint attrValue)
        {
            attr = new BitVector32((int)attrValue);
        }

        public int BackRed
        {
            get { return attr[backRed]; }
            set { attr[backRed] = value; }
        }

        public int BackGreen
        {
            get { return attr[backGreen]; }
            set { attr[backGreen] = value; }
        }

        public int BackBlue
        {
            get { return attr[backBlue]; }
            set { attr[backBlue] = value; }
        }

        public int BackSpec
        {
            get { return attr[backSet]; }
            set { attr[backSet] = value; }
        }

        public int ForeRed
        {
            get { return attr[foreRed]; }
            set { attr[foreRed] = value; }
        }

        public int ForeGreen
        {
            get { return attr[foreGreen]; }
            set { attr[foreGreen] = value; }
        }

        public int ForeBlue
        {
            get { return attr[foreBlue]; }
            set { attr[foreBlue] = value; }
        }

        public int ForeSpec
        {
            get { return attr[foreSet]; }
            set { attr[foreSet] = value; }
        }

        public bool Bold
        {
            get { return attr[bold]; }
            set { attr[bold] = value; }
        }

        public bool Blink
        {
            get { return attr[blink]; }
            set { attr[blink] = value; }
        }

        public bool Reverse
        {
            get { return attr[reverse]; }
            set { attr[reverse] = value; }
        }

        public bool Underline
        {
            get { return attr[underline]; }
            set { attr[underline] = value; }
        }

        public bool Overline
        {
            get { return attr[overline]; }
            set { attr[overline] = value; }
        }

        public bool Leftline
        {
            get { return attr[leftline]; }
        }

        public uint Value
        {
            get { return (uint)attr.Data; }
        }
    }
}
