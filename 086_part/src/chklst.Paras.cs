using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// chklst's paragraphs: the checker's listing. The checker that calls these entries is native and not
/// in the repo, so the layouts below are read from the entries' parameters, the four file blocks and
/// status bytes the program holds and the paragraphs that were there; where nothing fixes them they are
/// the plainest that serve:
///   files: four line-sequential files, each an FCD3 (216 bytes) handed to GARDELIO.EXTFH: the listing
///     (7104, status 1093), the error file (7320, status 1091, open flag 1090), the preprocessed-source
///     listing (7536, status 1095) and the generated-code file (7752, status 1097). Each has a name area
///     (2048 + 256 * n) and a record area of 255 bytes (the listing's is the line at 1568 that _13 shows;
///     the others at 3072 + 256 * (n - 1)). The entries' status argument gets the first status byte
///     ('0' when the request worked).
///   names and lines: a file name ends at its first space or NUL (at most 255 bytes); a line passed
///     without a length is the 255 bytes from its start (or fewer at the end of the caller's item), ends
///     at its first NUL, and loses its trailing spaces.
///   the list buffer: a virtual file (its 8-byte handle item at 256, the handle in the last two bytes as
///     chkerr's mfchk_setlh reads it, status at 264) that chkerr's mfchk_pointpages fills with message
///     lines, each ending in LF. mfchk_getlsthandle hands the item out; the flush entries copy the lines
///     from the caller's position (ListHandle, a byte offset) to the listing and move the position on.
///   a source line (mfchk_writelstsrc): its number in 6 digits, a space, 'C' inside a copy file (else a
///     space), a space, then SourceLength bytes of source; while SkipCount is above zero a line is
///     skipped instead and the count goes down.
///   counters: 268 page number, 272 lines on the page, 276 header length (header text at 3840), 280
///     copy-file depth, 281 the listing's open mode (kept for mfchk_resumelst; 128 closed), all COMP-X.
/// </summary>
public partial class chklst
{
    private const int ListBuffer = 256, PageNumber = 268, PageLines = 272, HeaderLength = 276, CopyDepth = 280, ListingMode = 281;
    private const int ListingLine = 1568, HeaderText = 3840;

    // Working storage once per instance: zeros, blank line areas and the four FCDs (FCD3, line
    // sequential, closed, 255-byte records, their name and record areas). The options area is looked up
    // on every call, as chkerr does.
    private void _MF_INITDAT_00021633(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Byte[] storage = _MF_WSBLOCK;
            Alphanumeric.InitBlock(storage, 0, (Byte)0, 7968);
            Alphanumeric.InitBlock(storage, 0, (Byte)32, 255);
            Alphanumeric.InitBlock(storage, ListingLine, (Byte)32, 255);
            storage[ListingMode] = 128;
            for (int n = 0; n < 4; n++)
            {
                int fcd = 7104 + 216 * n;
                storage[fcd + 3] = 216;
                storage[fcd + 4] = 1;
                storage[fcd + 7] = 128;
                storage[fcd + 99] = 255;
                Comp5.Store64bit(Reference.GetPointer64(storage, RecordArea(n), 0, this), storage, fcd + 160);
                Comp5.Store64bit(Reference.GetPointer64(storage, 2048 + 256 * n, 0, this), storage, fcd + 168);
            }
        }
        Reference options = ExternalData.GetExternalData("OPTION-SETTINGS", 20761, this);
        _MF_LCDATA.Indicators = options.Bytes;
        _MF_LCDATA.IndicatorOffset = options.Index;
    }

    private static int RecordArea(int n)
    {
        return n == 0 ? ListingLine : 3072 + 256 * (n - 1);
    }

    // One request on file n through its own handler call.
    private void CallFile(int n, int function, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        switch (n)
        {
            case 0: _MF_CALLFH_F3_00021890(function, ref _MF_LCDATA); break;
            case 1: _MF_CALLFH_STDERR_000219FF(function, ref _MF_LCDATA); break;
            case 2: _MF_CALLFH_F4_00021B72(function, ref _MF_LCDATA); break;
            default: _MF_CALLFH_F5_00021CE1(function, ref _MF_LCDATA); break;
        }
    }

    private static readonly int[] StatusByte = { 1093, 1091, 1095, 1097 };

    // Opens file n by the caller's name: output, or extend (FA 03) when mode is 1. Gives the status byte.
    private Byte OpenFile(int n, Byte[] name, int nameIndex, Byte mode, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] storage = _MF_WSBLOCK;
        int fcd = 7104 + 216 * n;
        int length = 0;
        while (length < 255 && nameIndex + length < name.Length && name[nameIndex + length] != 32 && name[nameIndex + length] != 0)
        {
            length++;
        }
        Alphanumeric.InitBlock(storage, 2048 + 256 * n, (Byte)32, 256);
        Alphanumeric.CopyBlock(storage, 2048 + 256 * n, name, nameIndex, length);
        CompX.Store16bit((short)length, storage, fcd + 54);
        CallFile(n, mode == 1 ? 3 : 1, ref _MF_LCDATA);
        return storage[StatusByte[n]];
    }

    // Writes the line in file n's record area (length bytes) when the file is open.
    private void WriteFile(int n, int length, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] storage = _MF_WSBLOCK;
        int fcd = 7104 + 216 * n;
        if (storage[fcd + 7] >= 128)
        {
            return;
        }
        while (length > 0 && storage[RecordArea(n) + length - 1] == 32)
        {
            length--;
        }
        CompX.Store32bit(length, storage, fcd + 88);
        CallFile(n, 0xF3, ref _MF_LCDATA);
        if (n == 0)
        {
            CompX.Store32bit((int)CompX.Load32bit(storage, PageLines) + 1, storage, PageLines);
        }
    }

    // The length of a line passed without one (see the summary).
    private static int LineLength(Byte[] line, int lineIndex)
    {
        int length = Math.Min(255, line.Length - lineIndex);
        int end = Array.IndexOf(line, (Byte)0, lineIndex, length);
        return end >= 0 ? end - lineIndex : length;
    }

    // Copies such a line into file n's record area; gives its length.
    private int TakeLine(int n, Byte[] line, int lineIndex)
    {
        Byte[] storage = _MF_WSBLOCK;
        int length = LineLength(line, lineIndex);
        Alphanumeric.InitBlock(storage, RecordArea(n), (Byte)32, 255);
        Alphanumeric.CopyBlock(storage, RecordArea(n), line, lineIndex, length);
        return length;
    }

    // Puts text into the listing line, writes it and shows it where the options say (_7).
    private void ListLine(Byte[] text, int index, int length, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.InitBlock(_MF_WSBLOCK, ListingLine, (Byte)32, 255);
        Alphanumeric.CopyBlock(_MF_WSBLOCK, ListingLine, text, index, Math.Min(255, length));
        WriteFile(0, Math.Min(255, length), ref _MF_LCDATA);
        _MF_PERFORM_136755_7(ref _MF_LCDATA);
    }

    // Copies the list buffer's lines from the caller's position to the listing; gives how many.
    private uint FlushErrors(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] storage = _MF_WSBLOCK;
        ushort buffer = CompX.Load16bit(storage, ListBuffer + 6);
        uint lines = 0;
        if (buffer == 0)
        {
            return 0;
        }
        Byte[] chunk = new Byte[256];
        while (true)
        {
            HeapAPI.CBL_READ_VFILE(buffer, _MF_LCDATA.ListHandle, 256, new Reference(chunk, 0, 256));
            if (chunk[0] == 0)
            {
                return lines;
            }
            int end = Array.IndexOf(chunk, (Byte)10);
            if (end < 0)
            {
                end = 255;
            }
            ListLine(chunk, 0, end, ref _MF_LCDATA);
            _MF_LCDATA.ListHandle += (uint)end + 1;
            lines++;
        }
    }

    // mfchk_initlst / mfchk_restartlst: page, line and copy counts afresh, and an open list buffer.
    private void _MF_PERFORM_136755_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] storage = _MF_WSBLOCK;
        Alphanumeric.InitBlock(storage, PageNumber, (Byte)0, 8);
        storage[CopyDepth] = 0;
        if (CompX.Load16bit(storage, ListBuffer + 6) == 0)
        {
            ushort handle = 0;
            HeapAPI.CBL_OPEN_VFILE(ref handle, new Reference(storage, 264, 2));
            CompX.Store16bit((short)handle, storage, ListBuffer + 6);
        }
    }

    // Writes the listing line at 1568 to the error stream.
    private void _MF_PERFORM_136755_17(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        ConsoleIO.WriteErrorLine(Helper.MoveAlphaToString(_MF_WSBLOCK, ListingLine, 255, this));
    }

    // Clears the console message line for MessageLength bytes.
    private void _MF_PERFORM_136755_26(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)32, MessageLength);
    }

    // mfchk_exitcopy: one copy file less.
    private bool _MF_PERFORM_136755_34(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_WSBLOCK[CopyDepth] > 0)
        {
            _MF_WSBLOCK[CopyDepth]--;
        }
        return true;
    }

    // mfchk_entercopy: one copy file more; gives the depth.
    private bool _MF_PERFORM_136755_35(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_WSBLOCK[CopyDepth]++;
        _MF_LCDATA.EnterCopyStatus = _MF_WSBLOCK[CopyDepth];
        return true;
    }

    // mfchk_writepgc / mfchk_openpgc.
    private bool _MF_PERFORM_136755_37(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        WriteFile(3, TakeLine(3, _MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex), ref _MF_LCDATA);
        return true;
    }

    private bool _MF_PERFORM_136755_38(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.ReturnCode = OpenFile(3, _MF_LCDATA.FirstBytes, _MF_LCDATA.FirstIndex, 0, ref _MF_LCDATA);
        return true;
    }

    // mfchk_echoerr: the caller's line (see the summary) to the console or error stream (_15).
    private bool _MF_PERFORM_136755_41(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        int length = LineLength(_MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex);
        while (length > 0 && _MF_LCDATA.DataBytes[_MF_LCDATA.DataIndex + length - 1] == 32)
        {
            length--;
        }
        _MF_LCDATA.DataLength = (UInt32)length;
        _MF_PERFORM_136755_15(ref _MF_LCDATA);
        return true;
    }

    // mfchk_writeerr: the caller's line to the error file while it is open (1090).
    private bool _MF_PERFORM_136755_42(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_WSBLOCK[1090] != 0)
        {
            WriteFile(1, TakeLine(1, _MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex), ref _MF_LCDATA);
        }
        return true;
    }

    // mfchk_openerr: opens the error file; 1090 is set while it is open.
    private bool _MF_PERFORM_136755_43(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.ReturnCode = OpenFile(1, _MF_LCDATA.FirstBytes, _MF_LCDATA.FirstIndex, 0, ref _MF_LCDATA);
        _MF_WSBLOCK[1090] = (Byte)(_MF_LCDATA.ReturnCode == 48 ? 1 : 0);
        return true;
    }

    // mfchk_writecon: the caller's line shown where a listing line would be (_14), not written to the listing.
    private bool _MF_PERFORM_136755_44(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        TakeLine(0, _MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex);
        _MF_PERFORM_136755_14(ref _MF_LCDATA);
        return true;
    }

    // mfchk_writeprplst / mfchk_openprplst.
    private bool _MF_PERFORM_136755_46(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        WriteFile(2, TakeLine(2, _MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex), ref _MF_LCDATA);
        return true;
    }

    private bool _MF_PERFORM_136755_47(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.ReturnCode = OpenFile(2, _MF_LCDATA.FirstBytes, _MF_LCDATA.FirstIndex, _MF_LCDATA.OpenMode, ref _MF_LCDATA);
        return true;
    }

    // mfchk_closelistbuffer: closes the list buffer.
    private bool _MF_PERFORM_136755_48(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        ushort buffer = CompX.Load16bit(_MF_WSBLOCK, ListBuffer + 6);
        if (buffer != 0)
        {
            HeapAPI.CBL_CLOSE_VFILE(buffer);
            Alphanumeric.InitBlock(_MF_WSBLOCK, ListBuffer, (Byte)0, 8);
        }
        return true;
    }

    // mfchk_getpage: the current page number.
    private bool _MF_PERFORM_136755_50(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.PageNumber = CompX.Load32bit(_MF_WSBLOCK, PageNumber);
        return true;
    }

    // mfchk_setheader: the page header (HeaderLength bytes, at most 255) that each page starts with.
    private bool _MF_PERFORM_136755_51(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        int length = (int)Math.Min(255u, _MF_LCDATA.HeaderLength);
        Alphanumeric.CopyBlock(_MF_WSBLOCK, HeaderText, _MF_LCDATA.HeaderBytes, _MF_LCDATA.HeaderIndex, length);
        CompX.Store32bit(length, _MF_WSBLOCK, HeaderLength);
        return true;
    }

    // mfchk_flushpage: a new page: the page count goes up and the header follows a form feed.
    private bool _MF_PERFORM_136755_52(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] storage = _MF_WSBLOCK;
        CompX.Store32bit((int)CompX.Load32bit(storage, PageNumber) + 1, storage, PageNumber);
        CompX.Store32bit(0, storage, PageLines);
        int length = (int)CompX.Load32bit(storage, HeaderLength);
        Byte[] line = new Byte[length + 1];
        line[0] = 12;
        Alphanumeric.CopyBlock(line, 1, storage, HeaderText, length);
        ListLine(line, 0, length + 1, ref _MF_LCDATA);
        return true;
    }

    // mfchk_flushcopy: lists the copy file's name (lh1) and library (lh2), each [length 1][text].
    private bool _MF_PERFORM_136755_53(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] name = _MF_LCDATA._MF_LINK_lh1;
        Byte[] library = _MF_LCDATA._MF_LINK_lh2;
        string text = "COPY " + Helper.MoveAlphaToString(name, _MF_LCDATA.LinkOneOffset + 1, name[_MF_LCDATA.LinkOneOffset], this);
        int libraryLength = library[_MF_LCDATA.LinkTwoOffset];
        if (libraryLength > 0)
        {
            text += " OF " + Helper.MoveAlphaToString(library, _MF_LCDATA.LinkTwoOffset + 1, libraryLength, this);
        }
        Byte[] line = System.Text.Encoding.ASCII.GetBytes(text);
        ListLine(line, 0, line.Length, ref _MF_LCDATA);
        return true;
    }

    // mfchk_flushlst_retskip: the pending message lines to the listing; SkipCount gets how many.
    private bool _MF_PERFORM_136755_54(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.SkipCount = FlushErrors(ref _MF_LCDATA);
        return true;
    }

    // mfchk_flushlstdate: the pending message lines, then the date line (DateValue bytes).
    private bool _MF_PERFORM_136755_55(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        FlushErrors(ref _MF_LCDATA);
        ListLine(_MF_LCDATA.DateBytes, _MF_LCDATA.DateIndex, (int)Math.Min(255u, _MF_LCDATA.DateValue), ref _MF_LCDATA);
        return true;
    }

    // mfchk_flushlsterr / mfchk_flushlstsrc / mfchk_flushlstsrccomment: the pending message lines.
    private bool _MF_PERFORM_136755_56(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        FlushErrors(ref _MF_LCDATA);
        return true;
    }

    private bool _MF_PERFORM_136755_57(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        FlushErrors(ref _MF_LCDATA);
        return true;
    }

    private bool _MF_PERFORM_136755_58(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        FlushErrors(ref _MF_LCDATA);
        return true;
    }

    // mfchk_writelstsrc: one source line (see the summary), then its pending message lines.
    private bool _MF_PERFORM_136755_59(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_LCDATA.SkipCount > 0)
        {
            _MF_LCDATA.SkipCount--;
            return true;
        }
        int length = (int)Math.Min(245u, _MF_LCDATA.SourceLength);
        Byte[] line = new Byte[10 + length];
        System.Text.Encoding.ASCII.GetBytes((_MF_LCDATA.SourceCount % 1000000).ToString("D6")).CopyTo(line, 0);
        line[6] = 32;
        line[7] = (Byte)(_MF_WSBLOCK[CopyDepth] > 0 ? 'C' : ' ');
        line[8] = 32;
        line[9] = 32;
        Alphanumeric.CopyBlock(line, 10, _MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex, length);
        ListLine(line, 0, line.Length, ref _MF_LCDATA);
        FlushErrors(ref _MF_LCDATA);
        return true;
    }

    // mfchk_writelst: the caller's line (see the summary) as a listing line.
    private bool _MF_PERFORM_136755_60(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        int length = TakeLine(0, _MF_LCDATA.DataBytes, _MF_LCDATA.DataIndex);
        WriteFile(0, length, ref _MF_LCDATA);
        _MF_PERFORM_136755_7(ref _MF_LCDATA);
        return true;
    }

    // mfchk_resumelst: the list buffer item comes back and the listing is open again in its mode.
    private bool _MF_PERFORM_136755_61(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.CopyBlock(_MF_WSBLOCK, ListBuffer, _MF_LCDATA.SourceListBytes, _MF_LCDATA.SourceListIndex, 8);
        _MF_WSBLOCK[7111] = _MF_WSBLOCK[ListingMode];
        return true;
    }

    // mfchk_getlsthandle: the list buffer item, for chkerr's mfchk_setlh.
    private bool _MF_PERFORM_136755_63(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.CopyBlock(_MF_LCDATA.SourceListBytes, _MF_LCDATA.SourceListIndex, _MF_WSBLOCK, ListBuffer, 8);
        return true;
    }

    // mfchk_openlst: opens the listing (OpenMode 1 extends it); its open mode is kept for resume.
    private bool _MF_PERFORM_136755_64(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.ReturnCode = OpenFile(0, _MF_LCDATA.FirstBytes, _MF_LCDATA.FirstIndex, _MF_LCDATA.OpenMode, ref _MF_LCDATA);
        _MF_WSBLOCK[ListingMode] = _MF_WSBLOCK[7111];
        return true;
    }
}
