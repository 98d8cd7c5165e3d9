using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Drawing;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// This class implements the backing service of the
    /// "CBL_" operations. Most of these operations return
    /// 0 on success and a non-zero value on failure.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class ScreenAPI
    {
        /// <summary>
        /// Only the first byte of each reference is read, so the fill character and the attribute
        /// are one byte each; the work is done by the byte overload.
        /// </summary>
        [Callable]
        static public int CBL_CLEAR_SCR(Reference ch, Reference attr)
        {
            return CBL_CLEAR_SCR(ch[0], attr[0]);
        }

        /// <summary>
        /// Fills every cell with ch and every attribute with attr. When ch is a space and the
        /// window reports it can take the short path, only ClearScreen(attr) runs. Otherwise one
        /// buffer the size of the whole screen is built (25 rows by 80 columns gives 2000 bytes),
        /// written as text, refilled with attr and written as attributes. Both paths return 0.
        /// </summary>
        internal static int CBL_CLEAR_SCR(byte ch, byte attr)
        {
            // The window comes from WindowRouter.EnterScreen rather than CurrentWindow, and every
            // later call in this method goes to that window.
            IRuntimeWindow window = WindowRouter.EnterScreen(RunUnit.GetCurrentRunUnit(), true);
            if (ch == ' ' && window.CanOptomizeClearScreen())
            {
                window.ClearScreen(attr);
                return 0;
            }
            GenericSize ss = window.ScreenSize;
            int lscreen = ss.Height * ss.Width;

            Reference r = new Reference(lscreen);
            r.FillBytes(ch, lscreen);
            // The text write passes false and the attribute write passes true as the last
            // argument. Every method here that writes both keeps this false-then-true order.
            window.WriteText(r.Bytes, r.Index, 0, lscreen, 0, false);
            // The same buffer is refilled only after the text write, so the attribute write sees
            // nothing but attr bytes.
            r.FillBytes(attr, lscreen);
            window.WriteAttrs(r.Bytes, r.Index, 0, lscreen, 0, true);
            return 0;
        }

        /// <summary>
        /// The cursor is reported as row then column, one byte each. A hidden cursor is reported as
        /// 255,255, which is the same pair CBL_SET_CSR_POS takes as a hide request.
        /// </summary>
        [Callable]
        static public int CBL_GET_CSR_POS(Reference ppos)
        {
            IRuntimeWindow window = RunUnit.GetCurrentRunUnit().CurrentWindow;
            if (!window.CursorVisible)
            {
                ppos[0] = 255;
                ppos[1] = 255;
            }
            else
            {
                ppos[0] = (byte)window.CursorPosition.Y;
                ppos[1] = (byte)window.CursorPosition.X;
            }
            return 0;
        }

        /// <summary>
        /// Height goes to depth and width goes to width, each as a single byte.
        /// </summary>
        [Callable]
        static public int CBL_GET_SCR_SIZE(Reference depth, Reference width)
        {
            GenericSize ss = RunUnit.GetCurrentRunUnit().CurrentWindow.ScreenSize;
            depth[0] = (byte)ss.Height;
            width[0] = (byte)ss.Width;
            return 0;
        }

        /// <summary>
        /// Reads len characters into buf, starting at row ppos[0] and column ppos[1], both counted
        /// from 0. The cell offset is row*width+column; on an 80-column screen, row 2 and column 5
        /// give 165. Like CBL_CLEAR_SCR, this method obtains its window through EnterScreen, while
        /// the other positioned calls use CurrentWindow directly.
        /// </summary>
        [Callable]
        static public int CBL_READ_SCR_CHARS(Reference ppos, Reference buf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            // The length is taken from plen through Get2CompX, and it bounds both the read and the
            // write that follow.
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];
            IRuntimeWindow window = WindowRouter.EnterScreen(ru, true);
            int pos = r * window.ScreenSize.Width + c;
            window.ReadText(buf.Bytes, buf.Index, 0, len, pos);
            return 0;
        }

        /// <summary>
        /// The offset is worked out the same way as in CBL_READ_SCR_CHARS, but attribute bytes are
        /// read instead of characters.
        /// </summary>
        [Callable]
        static public int CBL_READ_SCR_ATTRS(Reference ppos, Reference buf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            window.ReadAttrs(buf.Bytes, buf.Index, 0, len, pos);
            return 0;
        }

        /// <summary>
        /// Text and attributes are read from the same offset into separate buffers of len bytes
        /// each.
        /// </summary>
        [Callable]
        static public int CBL_READ_SCR_CHATTRS(Reference ppos, Reference chbuf, Reference atbuf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            window.ReadText(chbuf.Bytes, chbuf.Index, 0, len, pos);
            window.ReadAttrs(atbuf.Bytes, atbuf.Index, 0, len, pos);
            return 0;
        }

        /// <summary>
        /// ppos holds the row then the column, so X is taken from ppos[1] and Y from ppos[0]. The
        /// pair 255,255 hides the cursor and leaves the stored position as it was. Any other
        /// position outside the screen returns -1 and changes nothing. On an 80x25 screen, row 24
        /// column 79 is accepted, while row 25 column 0 returns -1.
        /// </summary>
        [Callable]
        static public int CBL_SET_CSR_POS(Reference ppos)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            GenericPoint p = new GenericPoint(ppos[1], ppos[0]);
            IRuntimeWindow window = ru.CurrentWindow;
            GenericSize ss = window.ScreenSize;
            // The cursor is hidden only when both bytes are 0xff. Row 255 with column 3 is treated
            // as an ordinary position and then fails the range check.
            bool hide = p.X == 0xff && p.Y == 0xff;
            if (!hide && (p.X >= ss.Width || p.Y >= ss.Height))
                return -1;
            if (hide)
                window.CursorVisible = false;
            else
            {
                window.CursorVisible = true;
                window.CursorPosition = p;
            }
            return 0;
        }

        /// <summary>
        /// Swaps the caller's buffers with the screen. The current text is read into bTemp, chbuf
        /// is written to the screen, and the old text is copied back into chbuf. The same steps are
        /// then repeated for attributes, reusing bTemp. Reading before writing is what keeps the
        /// old screen content.
        /// </summary>
        [Callable]
        static public int CBL_SWAP_SCR_CHATTRS(Reference ppos, Reference chbuf, Reference atbuf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            byte[] bTemp = new byte[len];
            Reference temp = new Reference(bTemp,0);
            window.ReadText(temp.Bytes, temp.Index, 0, len, pos);
            window.WriteText(chbuf.Bytes, chbuf.Index, 0, len, pos, false);
            // The old text must be copied out before the attribute read on the next lines
            // overwrites bTemp.
            chbuf.PutBytes(bTemp, len);
            window.ReadAttrs(temp.Bytes, temp.Index, 0, len, pos);
            window.WriteAttrs(atbuf.Bytes, atbuf.Index, 0, len, pos, true);
            atbuf.PutBytes(bTemp, len);
            return 0;
        }

        /// <summary>
        /// Only attributes are written; the characters in those cells are left unchanged.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_ATTRS(Reference ppos, Reference buf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            window.WriteAttrs(buf.Bytes, buf.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// Only text is written, so this call passes true itself because no attribute write
        /// follows.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_CHARS(Reference ppos, Reference buf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            window.WriteText(buf.Bytes, buf.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// The text comes from buf, and one attribute byte is repeated over the same len cells.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_CHARS_ATTR(Reference ppos, Reference buf, Reference plen, Reference pattr)
        {
            byte attr = pattr[0];

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            window.WriteText(buf.Bytes, buf.Index, 0, len, pos, false);
            Reference attrs = new Reference(len);
            attrs.FillBytes(attr, len);
            window.WriteAttrs(attrs.Bytes, attrs.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// Characters are written from chbuf, then attributes from atbuf, both at the same offset.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_CHATTRS(Reference ppos, Reference chbuf, Reference atbuf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;
            window.WriteText(chbuf.Bytes, chbuf.Index, 0, len, pos, false);
            window.WriteAttrs(atbuf.Bytes, atbuf.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// A single attribute byte is repeated over len cells; the characters are left unchanged.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_N_ATTR(Reference ppos, Reference pattr, Reference plen)
        {
            byte attr = pattr[0];

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;

            Reference attrs = new Reference(len);
            attrs.FillBytes(attr, len);
            window.WriteAttrs(attrs.Bytes, attrs.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// A single character is repeated over len cells; the attributes are left unchanged.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_N_CHAR(Reference ppos, Reference pch, Reference plen)
        {
            byte ch = pch[0];

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;

            Reference chs = new Reference(len);
            chs.FillBytes(ch, len);
            window.WriteText(chs.Bytes, chs.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// One scratch buffer serves both writes. It is filled with ch and written, then refilled
        /// with attr and written.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_N_CHATTR(Reference ppos, Reference pch, Reference pattr, Reference plen)
        {
            byte ch = pch[0];
            byte attr = pattr[0];

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();
            int r = ppos[0];
            int c = ppos[1];

            IRuntimeWindow window = ru.CurrentWindow;
            int pos = r * window.ScreenSize.Width + c;

            Reference spares = new Reference(len);
            spares.FillBytes(ch, len);
            window.WriteText(spares.Bytes, spares.Index, 0, len, pos, false);
            spares.FillBytes(attr, len);
            window.WriteAttrs(spares.Bytes, spares.Index, 0, len, pos, true);
            return 0;
        }

        /// <summary>
        /// The bytes are handed to Display with no position; where they land is decided by the
        /// window.
        /// </summary>
        [Callable]
        static public int CBL_WRITE_SCR_TTY(Reference buf, Reference plen)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int len = plen.Get2CompX();

            IRuntimeWindow window = ru.CurrentWindow;
            window.Display(buf.Bytes, buf.Index, len);
            return 0;
        }

        /// <summary>
        /// Non-zero flags return 181 and save nothing. Otherwise rows topLow to bottomLine are
        /// saved, and the object gets a handle from X4Handles. The handle is packed into a buffer
        /// of the program's pointer size, 4 bytes when that size is 4 and 8 bytes otherwise, and
        /// Value64 turns the buffer into the value returned. CBL_SCR_RESTORE reverses this by
        /// reading the handle back out of the block at that value.
        /// </summary>
        [Callable]
        static public long CBL_SCR_SAVE(int flags, int topLow, int bottomLine)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            if (flags != 0)
                return 181L;

            SavedScreenArea saved = new SavedScreenArea(ru, topLow, bottomLine);
            int handle = ru.X4Handles.AllocateHandle(saved, false);
            Reference r = new Reference(ru.GetCurrentProgramPointerSize);
            if (ru.GetCurrentProgramPointerSize == 4)
            {
                r.Put4Comp5(0, (uint)handle);
            }
            else
            {
                r.Put8Comp5(0, (ulong)handle);
            }
            return r.Value64(ru);
        }

        /// <summary>
        /// address is the value CBL_SCR_SAVE returned. The block at that address is looked up in
        /// the memory map, the handle is read with the width that matches the pointer size, and the
        /// block is unregistered. Any exception during that lookup is swallowed, leaving handle at
        /// 0. Restoring and freeing happen only when the handle maps to a SavedScreenArea; that
        /// path returns 0, and every other path returns 181.
        /// </summary>
        [Callable]
        static public int CBL_SCR_RESTORE(int flags, long address)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            if (flags != 0)
                return 181;

            int handle = 0;
            try
            {
                if (ru.GetCurrentProgramPointerSize == 4)
                {
                    Byte[] block;
                    int index;
                    ru.MemoryMap.GetDataAddress32((UInt32)address, out block, out index);
                    Reference r = new Reference(block, index);
                    handle = (int)r.Get4Comp5();
                    ru.MemoryMap.UnRegisterBlock((UInt32)address);
                }
                else
                {
                    Byte[] block;
                    int index;
                    ru.MemoryMap.GetDataAddress64((UInt64)address, out block, out index);
                    Reference r = new Reference(block, index);
                    handle = (int)r.Get8Comp5();
                    ru.MemoryMap.UnRegisterBlock((UInt64)address);
                }
            }
            catch
            {
            }
            // The type check stops a handle that belongs to some other object from being restored.
            // Such a handle stays allocated and the call returns 181.
            Object o = null;
            if (ru.X4Handles.TryGetObject(handle, out o))
                if (o is SavedScreenArea)
                {
                    ((SavedScreenArea)o).Restore();
                    ru.X4Handles.FreeHandle(handle);
                    return 0;
                }
            return 181;
        }

        /// <summary>
        /// Holds a band of full-width rows: their text, their attributes and the cursor position.
        /// The public TopLow and BottomLow keep the values as they were passed, zeros included. The
        /// private fields hold the resolved rows that Restore uses.
        /// </summary>
        internal class SavedScreenArea
        {
            public int TopLow;
            public int BottomLow;
            public Byte[] ScreenArea;
            public Byte[] ScreenAreaAttrs;
            /// <summary>
            /// Offset of the first saved cell. It is computed once in the constructor and used
            /// again by Restore.
            /// </summary>
            int lpos;
            int topLow;
            int bottomLow;
            GenericPoint curpos;

            /// <summary>
            /// Saves both the text and the attributes.
            /// </summary>
            public SavedScreenArea(RunUnit runUnit, int topLow, int bottomLow)
                : this(runUnit, topLow, bottomLow, true, true)
            {
            }
            public SavedScreenArea(RunUnit runUnit, int topLow, int bottomLow, bool saveScreen, bool saveAttrs)
            {
                TopLow = topLow;
                BottomLow = bottomLow;
                IRuntimeWindow window = runUnit.CurrentWindow;
                GenericSize ss = window.ScreenSize;
                // A zero top row stands for the first row and a zero bottom row for the last row
                // of the screen. Both zero saves the whole screen.
                if (topLow == 0)
                    topLow = 1;
                if (bottomLow == 0)
                    bottomLow = ss.Height;
                this.topLow = topLow;
                this.bottomLow = bottomLow;
                // Rows are counted from 1 here, so a top row of 0 is first changed to 1.
                // Example: on an 80-column screen, topLow 3 gives lpos (3-1)*80 = 160, the
                // first cell of the third row.
                lpos = (topLow - 1) * ss.Width;
                if (saveScreen)
                {
                    // The buffer covers whole rows. On an 80x25 screen, rows 3 to 5 take
                    // 80*(1+5-3) = 240 bytes, and 0,0 resolves to rows 1 to 25, which takes 2000
                    // bytes.
                    ScreenArea = new Byte[ss.Width * (1 + bottomLow - topLow)];
                    window.ReadText(ScreenArea, 0, 0, ScreenArea.Length, lpos);
                }
                if (saveAttrs)
                {
                    ScreenAreaAttrs = new Byte[ss.Width * (1 + bottomLow - topLow)];
                    window.ReadAttrs(ScreenAreaAttrs, 0, 0, ScreenAreaAttrs.Length, lpos);
                }
                // The cursor position is captured whether or not the cursor is visible.
                curpos = window.CursorPosition;
            }
            /// <summary>
            /// Writes to the current window of the current run unit at restore time; no window is
            /// stored at save time. The cursor is set first, then the text and the attributes are
            /// written at lpos.
            /// </summary>
            public void Restore()
            {
                IRuntimeWindow window = RunUnit.GetCurrentRunUnit().CurrentWindow;
                window.CursorPosition = curpos;
                // When the band ends on the last screen row, one byte fewer is written, so the
                // final cell keeps its current content. A full 80x25 save writes back 1999 bytes.
                // The attribute write uses this same length.
                int lscreen = bottomLow == window.ScreenSize.Height ? ScreenArea.Length - 1 : ScreenArea.Length;
                if (ScreenArea != null)
                    window.WriteText(ScreenArea, 0, 0, lscreen, lpos, false);
                if (ScreenAreaAttrs != null)
                    window.WriteAttrs(ScreenAreaAttrs, 0, 0, lscreen, lpos, true);
            }
        }
    }
}
