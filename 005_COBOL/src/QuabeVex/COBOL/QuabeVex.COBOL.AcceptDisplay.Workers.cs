namespace QuabeVex.COBOL.AcceptDisplay;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// The façade's workers. Every entry has taken the lock and entered the program before it comes
/// here. The field is written at the position that SetPosition or SetLineCol set (1-based line
/// and column, as in DISPLAY ... AT LLCC); line 0 means "where the cursor stands". The request
/// is 5 for DISPLAY and 6 for ACCEPT: AcceptDisplaySS takes it as its first argument, and t reads
/// it from the mode, as DisplayAt and AcceptAt call t in the same form. The first byte of the
/// field reference is the screen attribute; 0 keeps the attributes already on the screen.
/// </summary>
public partial class AcceptDisplay
{
    private const int DisplayRequest = 5;
    private const int AcceptRequest = 6;
    // The screen-section forms carry a 32-byte front area ahead of the data (the padded copies
    // in DisplaySS and AcceptSS are built that way); it is left at its defaults here.
    private const int ScreenSectionHeader = 32;

    private static void t(Reference field, Reference data, int mode, int length, int size)
    {
        Transfer(mode, field, data.Bytes, data.Index, length, size, true);
    }

    private static void AcceptDisplaySS(int request, Reference field, Reference data, int mode, int length, int size)
    {
        Transfer(request, field, data.Bytes, data.Index + ScreenSectionHeader, length - ScreenSectionHeader, size, true);
    }

    /// <summary>
    /// Function 0 (the Inc entries) goes on from where the cursor stands instead of the set
    /// position, so successive fields follow each other.
    /// </summary>
    private static void AcceptDisplaySSFn0(int request, Reference field, Reference data, int mode, int length, int size)
    {
        Transfer(request, field, data.Bytes, data.Index + ScreenSectionHeader, length - ScreenSectionHeader, size, false);
    }

    private static void Transfer(int request, Reference field, byte[] bytes, int index, int length, int size, bool atPosition)
    {
        // The field is as wide as the data, cut to the size when one is given.
        int width = (size > 0 && size < length) ? size : length;
        if (width <= 0)
            return;
        byte[] screen = new byte[2];
        ScreenAPI.CBL_GET_SCR_SIZE(new Reference(screen, 0, 1), new Reference(screen, 1, 1));
        byte[] pos = new byte[2];
        if (atPosition && line > 0)
        {
            pos[0] = (byte)(line - 1);
            pos[1] = (byte)(column > 0 ? column - 1 : 0);
        }
        else
        {
            ScreenAPI.CBL_GET_CSR_POS(new Reference(pos, 0, 2));
            if (pos[0] == 255)
                pos[0] = pos[1] = 0;
        }
        // A field never runs past the end of the screen.
        int cells = screen[0] * screen[1] - (pos[0] * screen[1] + pos[1]);
        if (width > cells)
            width = cells;
        if (width <= 0)
            return;
        byte attribute = field.Bytes[field.Index];
        if (request == AcceptRequest)
            AcceptField(pos, bytes, index, width, attribute, screen[1]);
        else
            WriteField(pos, bytes, index, width, attribute);
        // The cursor is left just after the field, where the next Inc field starts.
        int end = pos[0] * screen[1] + pos[1] + width;
        if (end >= screen[0] * screen[1])
            end = screen[0] * screen[1] - 1;
        byte[] next = new byte[] { (byte)(end / screen[1]), (byte)(end % screen[1]) };
        ScreenAPI.CBL_SET_CSR_POS(new Reference(next, 0, 2));
    }

    private static void WriteField(byte[] pos, byte[] bytes, int index, int width, byte attribute)
    {
        Reference len = new Reference(new byte[2], 0, 2);
        len.Put2CompX((ushort)width);
        ScreenAPI.CBL_WRITE_SCR_CHARS(new Reference(pos, 0, 2), new Reference(bytes, index, width), len);
        if (attribute != 0)
        {
            byte[] attrs = new byte[width];
            for (int i = 0; i < width; i++)
                attrs[i] = attribute;
            ScreenAPI.CBL_WRITE_SCR_ATTRS(new Reference(pos, 0, 2), new Reference(attrs, 0, width), len);
        }
    }

    /// <summary>
    /// Shows the field's current contents and edits them in place: a printable key is typed at the
    /// cursor and moves it on, backspace steps back, Enter or Escape ends the ACCEPT. A key that
    /// comes as 0 and a code (the function and cursor keys) moves left or right for the cursor
    /// keys and is passed over otherwise. The data is written only when the ACCEPT ends.
    /// </summary>
    private static void AcceptField(byte[] pos, byte[] bytes, int index, int width, byte attribute, int screenWidth)
    {
        byte[] contents = new byte[width];
        System.Array.Copy(bytes, index, contents, 0, width);
        WriteField(pos, contents, 0, width, attribute);
        int cursor = 0;
        byte[] key = new byte[1];
        byte[] at = new byte[2];
        while (true)
        {
            int cell = pos[0] * screenWidth + pos[1] + cursor;
            at[0] = (byte)(cell / screenWidth);
            at[1] = (byte)(cell % screenWidth);
            ScreenAPI.CBL_SET_CSR_POS(new Reference(at, 0, 2));
            KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(key, 0, 1));
            byte k = key[0];
            if (k == 13 || k == 10 || k == 27)
                break;
            if (k == 0)
            {
                KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(key, 0, 1));
                if (key[0] == 75 && cursor > 0)
                    cursor--;
                else if (key[0] == 77 && cursor < width - 1)
                    cursor++;
                continue;
            }
            if (k == 8)
            {
                if (cursor > 0)
                {
                    cursor--;
                    contents[cursor] = 32;
                }
            }
            else if (k >= 32)
            {
                contents[cursor] = k;
                if (cursor < width - 1)
                    cursor++;
            }
            WriteField(pos, contents, 0, width, attribute);
        }
        System.Array.Copy(contents, 0, bytes, index, width);
    }
}
