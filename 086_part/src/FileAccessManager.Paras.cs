using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// FileAccessManager's paragraphs: the checker's source-file access (the main source and the copy
/// files it brings in). The checker that calls these entries is native and not in the repo, so the
/// layouts below are read from the entries' parameters and names; where nothing fixes them they are
/// the plainest that serve (numbers COMP-X, as the other mfchk modules keep them):
///   the ACP block (the "file" argument, the caller's): 0 entry count, 4 current entry, 8 copy depth,
///     12 program number (AcpNewProgram), 16 lines read in all, each [4]; entries from 32, 320 bytes
///     each, numbered from 1 (the number is the "handle" item, 4 bytes):
///     +0 [4] byte-stream handle, +4 [1] open flag, +6 [2] module (the program number it was added
///     in), +8 [8] read position, +16 [4] lines read, +20 [4] parent entry, +24 [4] flags, +28 [4]
///     options, +32 [16] file details (CBL_CHECK_FILE_EXIST's), +48 [4] start offset, +52 [2] name
///     length, +56 [264] name.
///   working storage: 0 the block's size set by mfchk_acpstart (0: the caller's item bounds it).
///   local storage: 0 handle item, 4 offset item, 12 count item, 16 details, 32 name (256 bytes),
///     300 the two bytes after a line that fills the caller's buffer (its line end is skipped).
///   Status: 0 done, 10 at the end of the file (or of the lines asked for), 1 no such entry, else
///   the byte-stream routine's status.
/// The ten CALL slots (_MF_CIPTR_1..10) are never loaded by the code that stands; the paragraphs
/// call the runtime's byte-stream routines directly.
/// </summary>
public partial class FileAccessManager
{
    private const int Header = 32, EntrySize = 320, NameMax = 264;
    private const int EntryCount = 0, CurrentEntry = 4, CopyDepth = 8, ProgramNumber = 12, LinesRead = 16;
    private const int EHandle = 0, EOpen = 4, EModule = 6, EPosition = 8, ELines = 16, EParent = 20, EFlags = 24,
        EOptions = 28, EDetails = 32, EStart = 48, ENameLength = 52, EName = 56;
    // flag acpflagslast sets on an entry: the last file of its program
    private const uint LastFlag = 0x80000000u;
    private const int ShortRead = 14592 + 18;

    private void _MF_INITDAT_0002011C(ref _MF_LCTYPE_1 data)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, 8);
        }
        Alphanumeric.InitBlock(data._MF_LCBLOCK, 0, (byte)0, LocalStorageSize);
    }

    private uint Field(ref _MF_LCTYPE_1 data, int offset)
    {
        return CompX.Load32bit(data.FileBytes, data.FileIndex + offset);
    }

    private void SetField(ref _MF_LCTYPE_1 data, int offset, uint value)
    {
        CompX.Store32bit((int)value, data.FileBytes, data.FileIndex + offset);
    }

    private static int EntryAt(uint entry)
    {
        return Header + (int)(entry - 1) * EntrySize;
    }

    // The entry the handle item names, or 0 when it names none.
    private uint HandleEntry(ref _MF_LCTYPE_1 data)
    {
        if (data.HandleBytes == null)
        {
            return 0;
        }
        uint entry = CompX.Load32bit(data.HandleBytes, data.HandleIndex);
        return entry >= 1 && entry <= Field(ref data, EntryCount) ? entry : 0;
    }

    // Length of a name in a caller's item: up to its first space or NUL.
    private static int NameLength(byte[] bytes, int index, int max)
    {
        int length = 0;
        while (length < max && index + length < bytes.Length && bytes[index + length] != 32 && bytes[index + length] != 0)
        {
            length++;
        }
        return length;
    }

    private void SetName(ref _MF_LCTYPE_1 data, uint entry, byte[] text, int index, int length)
    {
        int e = data.FileIndex + EntryAt(entry);
        length = Math.Min(length, NameMax);
        Alphanumeric.InitBlock(data.FileBytes, e + EName, (byte)32, NameMax);
        Alphanumeric.CopyBlock(data.FileBytes, e + EName, text, index, length);
        CompX.Store16bit((short)length, data.FileBytes, e + ENameLength);
    }

    // The entry's name, space-ended, in local storage at 32 (for the byte-stream routines).
    private Reference LocalName(ref _MF_LCTYPE_1 data, uint entry)
    {
        int e = data.FileIndex + EntryAt(entry);
        int length = Math.Min((int)CompX.Load16bit(data.FileBytes, e + ENameLength), 255);
        Alphanumeric.InitBlock(data._MF_LCBLOCK, 32, (byte)32, 256);
        Alphanumeric.CopyBlock(data._MF_LCBLOCK, 32, data.FileBytes, e + EName, length);
        return new Reference(data._MF_LCBLOCK, 32, 256);
    }

    // Opens the entry for reading (once); Status gets the open's result.
    private bool OpenEntry(ref _MF_LCTYPE_1 data, uint entry)
    {
        int e = data.FileIndex + EntryAt(entry);
        if (data.FileBytes[e + EOpen] != 0)
        {
            return true;
        }
        byte access = 1, deny = 0, device = 0;
        Reference handle = new Reference(data._MF_LCBLOCK, 0, 4);
        Status = ByteStreamAPI.CBL_OPEN_FILE(LocalName(ref data, entry), ref access, ref deny, ref device, handle);
        if (Status != 0)
        {
            return false;
        }
        Alphanumeric.CopyBlock(data.FileBytes, e + EHandle, data._MF_LCBLOCK, 0, 4);
        data.FileBytes[e + EOpen] = 1;
        CompX.Store64bit((long)CompX.Load32bit(data.FileBytes, e + EStart), data.FileBytes, e + EPosition);
        return true;
    }

    private void CloseEntry(ref _MF_LCTYPE_1 data, uint entry)
    {
        int e = data.FileIndex + EntryAt(entry);
        if (data.FileBytes[e + EOpen] != 0)
        {
            ByteStreamAPI.CBL_CLOSE_FILE(new Reference(data.FileBytes, e + EHandle, 4));
            data.FileBytes[e + EOpen] = 0;
        }
    }

    // Reads up to count bytes of the entry at its position into buffer; gives the bytes read.
    private uint ReadEntry(ref _MF_LCTYPE_1 data, uint entry, uint count, byte[] buffer, int index)
    {
        if (!OpenEntry(ref data, entry))
        {
            return 0;
        }
        int e = data.FileIndex + EntryAt(entry);
        count = (uint)Math.Min((long)count, buffer.Length - index);
        Alphanumeric.CopyBlock(data._MF_LCBLOCK, 4, data.FileBytes, e + EPosition, 8);
        CompX.Store32bit((int)count, data._MF_LCBLOCK, 12);
        // 0x40: a 64-bit offset, and the count is written back at the end of the file
        byte flags = 0x40;
        Reference countItem = new Reference(data._MF_LCBLOCK, 12, 4);
        Status = ByteStreamAPI.CBL_READ_FILE(new Reference(data.FileBytes, e + EHandle, 4), new Reference(data._MF_LCBLOCK, 4, 8),
            countItem, ref flags, new Reference(buffer, index, (int)count));
        if (Status == 0)
        {
            return count;
        }
        if (Status == 12592 || count == 0)
        {
            Status = 10;
            return 0;
        }
        if (Status == ShortRead)
        {
            // A short read (the runtime's error status 9/018: 14592 + 18): the routine wrote the real count back.
            Status = 0;
            uint got = countItem.Get4CompX();
            return got < count ? got : 0;
        }
        return 0;
    }

    // mfchk_acpreadline: one line of the entry (without its CR LF) into the buffer, at most ByteCount
    // bytes; ByteCount gets its length and LineCount its number. No line is read past LineLimit (when
    // it is not 0): Status 10, as at the end of the file.
    private bool _MF_PERFORM_131356_2(ref _MF_LCTYPE_1 data)
    {
        uint entry = HandleEntry(ref data);
        if (entry == 0)
        {
            Status = 1;
            return true;
        }
        int e = data.FileIndex + EntryAt(entry);
        uint line = CompX.Load32bit(data.FileBytes, e + ELines);
        if (data.LineLimit != 0 && line >= data.LineLimit)
        {
            Status = 10;
            data.ByteCount = 0;
            return true;
        }
        uint room = data.ByteCount;
        uint got = ReadEntry(ref data, entry, room, data.ThirdBytes, data.ThirdIndex);
        if (got == 0)
        {
            data.ByteCount = 0;
            return true;
        }
        uint length = 0;
        while (length < got && data.ThirdBytes[data.ThirdIndex + (int)length] != 10)
        {
            length++;
        }
        // the line's bytes and its LF are taken from the file; a line longer than the buffer goes on
        // next time, unless only its line end is left
        uint used = length < got ? length + 1 : got;
        bool noEnd = length == got;
        Alphanumeric.InitBlock(data.ThirdBytes, data.ThirdIndex + (int)length, (byte)32, (int)(got - length));
        if (length > 0 && data.ThirdBytes[data.ThirdIndex + (int)length - 1] == 13)
        {
            data.ThirdBytes[data.ThirdIndex + (int)--length] = 32;
        }
        int position = e + EPosition;
        CompX.Store64bit((long)CompX.Load64bitU(data.FileBytes, position, 8) + used, data.FileBytes, position);
        if (noEnd && ReadEntry(ref data, entry, 2, data._MF_LCBLOCK, 300) > 0)
        {
            // a CR already in the buffer leaves only the LF
            byte first = data._MF_LCBLOCK[300];
            uint end = first == 10 ? 1u : first == 13 && data._MF_LCBLOCK[301] == 10 ? 2u : 0u;
            CompX.Store64bit((long)CompX.Load64bitU(data.FileBytes, position, 8) + end, data.FileBytes, position);
        }
        CompX.Store32bit((int)line + 1, data.FileBytes, e + ELines);
        SetField(ref data, LinesRead, Field(ref data, LinesRead) + 1);
        data.ByteCount = length;
        data.LineCount = line + 1;
        Status = 0;
        return true;
    }

    // mfchk_acpson: the entry becomes the current file, a son of the one read so far (a copy file).
    private bool _MF_PERFORM_131356_9(ref _MF_LCTYPE_1 data)
    {
        uint entry = HandleEntry(ref data);
        if (entry == 0)
        {
            Status = 1;
            return true;
        }
        uint current = Field(ref data, CurrentEntry);
        CompX.Store32bit((int)current, data.FileBytes, data.FileIndex + EntryAt(entry) + EParent);
        SetField(ref data, CurrentEntry, entry);
        if (current != 0)
        {
            SetField(ref data, CopyDepth, Field(ref data, CopyDepth) + 1);
        }
        Status = 0;
        return true;
    }

    // mfchk_acptidy: the entry is done with: closed, and when it is the current file its parent
    // becomes current again.
    private bool _MF_PERFORM_131356_10(ref _MF_LCTYPE_1 data)
    {
        uint entry = HandleEntry(ref data);
        if (entry == 0)
        {
            Status = 1;
            return true;
        }
        CloseEntry(ref data, entry);
        if (Field(ref data, CurrentEntry) == entry)
        {
            uint parent = CompX.Load32bit(data.FileBytes, data.FileIndex + EntryAt(entry) + EParent);
            SetField(ref data, CurrentEntry, parent);
            if (parent != 0 && Field(ref data, CopyDepth) > 0)
            {
                SetField(ref data, CopyDepth, Field(ref data, CopyDepth) - 1);
            }
        }
        Status = 0;
        return true;
    }

    // mfchk_acpgetfilestats: the current file's details (size, date, time) from the file system, kept
    // in its entry and given to the caller; returns the routine's status (1: no current file).
    private bool _MF_PERFORM_131356_17(ref _MF_LCTYPE_1 data)
    {
        uint entry = Field(ref data, CurrentEntry);
        if (entry == 0)
        {
            data._MF_RETTEMP = 1;
            return true;
        }
        int e = data.FileIndex + EntryAt(entry);
        Reference details = new Reference(data._MF_LCBLOCK, 16, 16);
        data._MF_RETTEMP = FileAPI.CBL_CHECK_FILE_EXIST(LocalName(ref data, entry), details);
        if (data._MF_RETTEMP == 0)
        {
            Alphanumeric.CopyBlock(data.FileBytes, e + EDetails, data._MF_LCBLOCK, 16, 16);
            Alphanumeric.CopyBlock(data.StatsBytes, data.StatsIndex, data._MF_LCBLOCK, 16, 16);
        }
        return true;
    }

    // mfchk_acpsetfilestats: the caller's details are kept for the current file; returns 0 (1: no
    // current file).
    private bool _MF_PERFORM_131356_18(ref _MF_LCTYPE_1 data)
    {
        uint entry = Field(ref data, CurrentEntry);
        data._MF_RETTEMP = entry == 0 ? 1 : 0;
        if (entry != 0)
        {
            Alphanumeric.CopyBlock(data.FileBytes, data.FileIndex + EntryAt(entry) + EDetails, data.StatsBytes, data.StatsIndex, 16);
        }
        return true;
    }

    // mfchk_acpcopy: the copy-file depth (0 in the main source).
    private bool _MF_PERFORM_131356_19(ref _MF_LCTYPE_1 data)
    {
        data._MF_RETTEMP = Field(ref data, CopyDepth);
        return true;
    }

    // AcpNewProgram: the next program in the source; the files added from now on are its own.
    private bool _MF_PERFORM_131356_20(ref _MF_LCTYPE_1 data)
    {
        SetField(ref data, ProgramNumber, Field(ref data, ProgramNumber) + 1);
        return true;
    }

    // mfchk_acpsetidysrcpath: the name entry Offset keeps (and the .idy records) becomes the path; an
    // entry not yet open opens under it.
    private bool _MF_PERFORM_131356_21(ref _MF_LCTYPE_1 data)
    {
        if (data.Offset >= 1 && data.Offset <= Field(ref data, EntryCount))
        {
            SetName(ref data, data.Offset, data.PathBytes, data.PathIndex, NameLength(data.PathBytes, data.PathIndex, NameMax));
        }
        return true;
    }

    // mfchk_flushmod: closes the files of program ModuleId (those with a flag in FlushFlags, or all when
    // it is 0); FlushMode not 0 also drops them from the end of the table.
    private bool _MF_PERFORM_131356_22(ref _MF_LCTYPE_1 data)
    {
        uint count = Field(ref data, EntryCount);
        for (uint entry = 1; entry <= count; entry++)
        {
            int e = data.FileIndex + EntryAt(entry);
            if (CompX.Load16bit(data.FileBytes, e + EModule) == data.ModuleId
                && (data.FlushFlags == 0 || (CompX.Load32bit(data.FileBytes, e + EFlags) & data.FlushFlags) != 0))
            {
                CloseEntry(ref data, entry);
            }
        }
        if (data.FlushMode != 0)
        {
            while (count > 0 && CompX.Load16bit(data.FileBytes, data.FileIndex + EntryAt(count) + EModule) == data.ModuleId
                && data.FileBytes[data.FileIndex + EntryAt(count) + EOpen] == 0)
            {
                count--;
            }
            SetField(ref data, EntryCount, count);
            if (Field(ref data, CurrentEntry) > count)
            {
                SetField(ref data, CurrentEntry, 0);
                SetField(ref data, CopyDepth, 0);
            }
        }
        return true;
    }

    // mfchk_acpspy: SpyValue gets the value SpyCode asks for: 1 entries, 2 current entry, 3 copy depth,
    // 4 lines read, 5 program number, 6/7/8 the current file's flags, options and lines read. Any
    // other code (or no current file for 6-8) gives SpyCode 0.
    private bool _MF_PERFORM_131356_23(ref _MF_LCTYPE_1 data)
    {
        uint current = Field(ref data, CurrentEntry);
        switch (data.SpyCode)
        {
            case 1: data.SpyValue = Field(ref data, EntryCount); break;
            case 2: data.SpyValue = current; break;
            case 3: data.SpyValue = Field(ref data, CopyDepth); break;
            case 4: data.SpyValue = Field(ref data, LinesRead); break;
            case 5: data.SpyValue = Field(ref data, ProgramNumber); break;
            case 6:
            case 7:
            case 8:
                if (current == 0)
                {
                    goto default;
                }
                int[] at = { EFlags, EOptions, ELines };
                data.SpyValue = CompX.Load32bit(data.FileBytes, data.FileIndex + EntryAt(current) + at[data.SpyCode - 6]);
                break;
            default:
                data.SpyCode = 0;
                data.SpyValue = 0;
                break;
        }
        return true;
    }

    // mfchk_acpclose: every open file is closed and the block emptied.
    private bool _MF_PERFORM_131356_24(ref _MF_LCTYPE_1 data)
    {
        uint count = Field(ref data, EntryCount);
        for (uint entry = 1; entry <= count; entry++)
        {
            CloseEntry(ref data, entry);
        }
        Alphanumeric.InitBlock(data.FileBytes, data.FileIndex, (byte)0, Header);
        return true;
    }

    // mfchk_acpflagslast: the entry is marked the last file of its program.
    private bool _MF_PERFORM_131356_27(ref _MF_LCTYPE_1 data)
    {
        uint entry = HandleEntry(ref data);
        if (entry != 0)
        {
            int e = data.FileIndex + EntryAt(entry) + EFlags;
            CompX.Store32bit((int)(CompX.Load32bit(data.FileBytes, e) | LastFlag), data.FileBytes, e);
        }
        return true;
    }

    // mfchk_acpadd: a new entry for the file named in the fourth item (its library, Length bytes of the
    // fifth, goes before it with a '/'), to be read from byte Offset, with its flags and options; the
    // handle item gets its number (0 when the block has no room).
    private bool _MF_PERFORM_131356_28(ref _MF_LCTYPE_1 data)
    {
        uint entry = Field(ref data, EntryCount) + 1;
        uint size = CompX.Load32bit(_MF_WSBLOCK, 0);
        int end = EntryAt(entry) + EntrySize;
        if ((size != 0 && end > size) || data.FileIndex + end > data.FileBytes.Length)
        {
            CompX.Store32bit(0, data.HandleBytes, data.HandleIndex);
            return true;
        }
        int e = data.FileIndex + EntryAt(entry);
        Alphanumeric.InitBlock(data.FileBytes, e, (byte)0, EntrySize);
        SetField(ref data, EntryCount, entry);
        byte[] name = new byte[NameMax];
        int length = 0;
        if (data.FifthBytes != null && data.Length > 0)
        {
            length = (int)Math.Min(data.Length, NameMax - 1);
            Alphanumeric.CopyBlock(name, 0, data.FifthBytes, data.FifthIndex, length);
            if (name[length - 1] != '/' && name[length - 1] != '\\')
            {
                name[length++] = (byte)'/';
            }
        }
        int nameLength = Math.Min(NameLength(data.FourthBytes, data.FourthIndex, NameMax), NameMax - length);
        Alphanumeric.CopyBlock(name, length, data.FourthBytes, data.FourthIndex, nameLength);
        SetName(ref data, entry, name, 0, length + nameLength);
        CompX.Store16bit((short)Field(ref data, ProgramNumber), data.FileBytes, e + EModule);
        CompX.Store32bit((int)data.AddFlags, data.FileBytes, e + EFlags);
        CompX.Store32bit((int)data.AddOptions, data.FileBytes, e + EOptions);
        CompX.Store32bit((int)data.Offset, data.FileBytes, e + EStart);
        CompX.Store32bit((int)entry, data.HandleBytes, data.HandleIndex);
        return true;
    }

    // mfchk_acpreadcur: the bytes at the entry's position again (the position stays); the path item
    // gets the name the file was opened by.
    private bool _MF_PERFORM_131356_30(ref _MF_LCTYPE_1 data)
    {
        uint entry = HandleEntry(ref data);
        if (entry == 0)
        {
            Status = 1;
            data.ByteCount = 0;
            return true;
        }
        data.ByteCount = ReadEntry(ref data, entry, data.ByteCount, data.ThirdBytes, data.ThirdIndex);
        if (data.PathBytes != null)
        {
            int e = data.FileIndex + EntryAt(entry);
            int length = Math.Min((int)CompX.Load16bit(data.FileBytes, e + ENameLength), data.PathBytes.Length - data.PathIndex);
            Alphanumeric.CopyBlock(data.PathBytes, data.PathIndex, data.FileBytes, e + EName, length);
            if (data.PathIndex + length < data.PathBytes.Length)
            {
                data.PathBytes[data.PathIndex + length] = 32;
            }
        }
        return true;
    }

    // mfchk_acpread: as mfchk_acpreadcur, and the position moves past what was read.
    private bool _MF_PERFORM_131356_31(ref _MF_LCTYPE_1 data)
    {
        _MF_PERFORM_131356_30(ref data);
        uint entry = HandleEntry(ref data);
        if (entry != 0)
        {
            int e = data.FileIndex + EntryAt(entry) + EPosition;
            CompX.Store64bit((long)CompX.Load64bitU(data.FileBytes, e, 8) + data.ByteCount, data.FileBytes, e);
        }
        return true;
    }

    // mfchk_acpstart: the size of the caller's ACP block (0: its item bounds it); returns how many
    // entries it holds.
    private bool _MF_PERFORM_131356_32(ref _MF_LCTYPE_1 data)
    {
        CompX.Store32bit((int)data.Offset, _MF_WSBLOCK, 0);
        data._MF_RETTEMP = data.Offset < Header ? 0 : (data.Offset - Header) / EntrySize;
        return true;
    }
}
