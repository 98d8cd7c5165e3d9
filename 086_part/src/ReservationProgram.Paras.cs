using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// ReservationProgram's paragraphs: the checker's reserved-word table. The checker that calls these
/// entries is native and not in the repo (nor are the four programs of the CALL slots
/// _MF_CIPTR_1..4, which the code that stands never loads), so the layouts below are read from the
/// entries' parameters and the fields the program holds; where nothing fixes them they are the
/// plainest that serve (numbers COMP-X):
///   a word directory (dirh): a virtual file the checker writes, records of
///     [token 2][second token 2][dialect 4][MF level 1][kind 1][length 1][name], one after another;
///     kind 0 reserved word, 1 system name, 2 function name.
///   the table, built in working storage: 511 hash buckets (4 bytes each, offsets into working
///     storage, 0 = empty; hash i*11+byte as the other mfchk tables) from 0, then the entries from
///     2048: [next 4][token 2][second token 2][dialect 4][level 1][kind 1][length 1][name]; kind 4
///     is added when a word is detached (removed). spareUintOne is the table's end, counterValue the
///     number of words, statusCode 25747 until a table is built (mfchk_rsvinit), then 0.
///   names: in_rsvname is [token 2][second token 2][length 1][name] (the tokens come back in its
///     first four bytes, as the paragraph that stands writes them); the other names [length 1][name].
///     Names are matched without regard to case.
///   lookup data (in_rsvdata, in_sysdata, in_fncdata): [dialect 4][MF level 1]; a word is allowed
///     when it shares a dialect flag with it or its level is no higher (as 079's Dialect decides).
///   lookup result (out_*obj): [entry offset 4][token 2][second token 2]; resultCode 0 found, 1 not.
/// </summary>
public partial class ReservationProgram
{
    private const int Buckets = 511, TableStart = 2048, TableSize = 48728;
    private const byte SystemName = 1, FunctionName = 2, Removed = 4;

    private void _MF_INITDAT_0001DCFF(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, TableSize);
            spareUintOne = TableStart;
            counterValue = 0u;
            statusCode = 25747u;
        }
    }

    private static int Hash(byte[] name, int index, int length)
    {
        int hash = 0;
        for (int i = 0; i < length; i++)
        {
            hash = (hash * 11 + Upper(name[index + i])) & 0x7FFF;
        }
        return hash % Buckets;
    }

    private static byte Upper(byte b)
    {
        return b >= (byte)'a' && b <= (byte)'z' ? (byte)(b - 32) : b;
    }

    // Adds one word (the 11-byte record head at head, the name after it) to the table; false when full.
    private bool AddWord(byte[] head, int index)
    {
        byte[] ws = _MF_WSBLOCK;
        int length = head[index + 10];
        int entry = (int)spareUintOne;
        if (entry + 15 + length > TableSize)
        {
            return false;
        }
        int bucket = Hash(head, index + 11, length) * 4;
        Alphanumeric.CopyBlock(ws, entry, ws, bucket, 4);
        Alphanumeric.CopyBlock(ws, entry + 4, head, index, 11 + length);
        CompX.Store32bit(entry, ws, bucket);
        spareUintOne = (uint)(entry + 15 + length);
        counterValue++;
        return true;
    }

    // The entry of the name (of the kind asked, allowed for the data's dialect unless anyDialect),
    // or 0.
    private int FindWord(byte[] name, int index, int length, byte kind, byte[] data, int dataIndex, bool anyDialect)
    {
        byte[] ws = _MF_WSBLOCK;
        dialect = data == null ? 0u : CompX.Load32bit(data, dataIndex);
        byte level = data == null ? (byte)0 : data[dataIndex + 4];
        for (int entry = (int)CompX.Load32bit(ws, Hash(name, index, length) * 4); entry != 0; entry = (int)CompX.Load32bit(ws, entry))
        {
            if (ws[entry + 13] != kind || ws[entry + 14] != length)
            {
                continue;
            }
            int i = 0;
            while (i < length && Upper(ws[entry + 15 + i]) == Upper(name[index + i]))
            {
                i++;
            }
            if (i == length && (anyDialect || (CompX.Load32bit(ws, entry + 8) & dialect) != 0 || ws[entry + 12] <= level))
            {
                return entry;
            }
        }
        return 0;
    }

    // Looks the name up and fills the result item; firstToken/secondToken and resultCode are set.
    private void Look(byte[] name, int index, byte kind, ref _MF_LCTYPE_1 _MF_LCDATA, bool anyDialect)
    {
        int entry = FindWord(name, index + 1, name[index], kind, _MF_LCDATA.Buffer5, _MF_LCDATA.Offset5, anyDialect);
        firstToken = entry == 0 ? (ushort)0 : CompX.Load16bit(_MF_WSBLOCK, entry + 4);
        secondToken = entry == 0 ? (ushort)0 : CompX.Load16bit(_MF_WSBLOCK, entry + 6);
        resultCode = entry == 0 ? 1L : 0L;
        if (_MF_LCDATA.Buffer6 != null)
        {
            CompX.Store32bit(entry, _MF_LCDATA.Buffer6, _MF_LCDATA.Offset6);
            CompX.Store16bit((short)firstToken, _MF_LCDATA.Buffer6, _MF_LCDATA.Offset6 + 4);
            CompX.Store16bit((short)secondToken, _MF_LCDATA.Buffer6, _MF_LCDATA.Offset6 + 6);
        }
    }

    // mfchk_lookrsv: a reserved word (its name after the four token bytes).
    private bool _MF_PERFORM_122111_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Look(_MF_LCDATA.Buffer2, _MF_LCDATA.Offset2 + 4, 0, ref _MF_LCDATA, false);
        return true;
    }

    // mfchk_looksys: a system name.
    private bool _MF_PERFORM_122111_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Look(_MF_LCDATA.Buffer4, _MF_LCDATA.Offset4, SystemName, ref _MF_LCDATA, false);
        return true;
    }

    // mfchk_lookfnc: a function name.
    private bool _MF_PERFORM_122111_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Look(_MF_LCDATA.Buffer3, _MF_LCDATA.Offset3, FunctionName, ref _MF_LCDATA, false);
        return true;
    }

    // mfchk_detachrsv: the word at the entry offset in rsvoffset is taken out of the table (lookups no
    // longer find it, as the REMOVE directive asks); dirhptr gets the next entry of its chain.
    private bool _MF_PERFORM_122111_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        int entry = (int)CompX.Load32bit(_MF_LCDATA.Buffer6, _MF_LCDATA.Offset6);
        resultCode = 1L;
        if (entry >= TableStart && entry < spareUintOne)
        {
            _MF_WSBLOCK[entry + 13] |= Removed;
            CompX.Store32bit((int)CompX.Load32bit(_MF_WSBLOCK, entry), _MF_LCDATA.Buffer5, _MF_LCDATA.Offset5);
            resultCode = 0L;
        }
        return true;
    }

    // mfchk_findtok: the text of a token: the first word that has it goes into the token table item,
    // its length into out_tokensize (2 bytes; 0 when no word has it).
    private bool _MF_PERFORM_122111_5(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        int length = 0;
        resultCode = 1L;
        for (int entry = TableStart; entry < spareUintOne; entry += 15 + ws[entry + 14])
        {
            if (CompX.Load16bit(ws, entry + 4) == _MF_LCDATA.Count1 && (ws[entry + 13] & Removed) == 0)
            {
                length = ws[entry + 14];
                Alphanumeric.CopyBlock(_MF_LCDATA.Buffer5, _MF_LCDATA.Offset5, ws, entry + 15, length);
                resultCode = 0L;
                break;
            }
        }
        CompX.Store16bit((short)length, _MF_LCDATA.Buffer6, _MF_LCDATA.Offset6);
        return true;
    }

    // mfchk_findsys: a system name for any dialect (the name an interface declares).
    private bool _MF_PERFORM_122111_6(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Look(_MF_LCDATA.Buffer4, _MF_LCDATA.Offset4, SystemName, ref _MF_LCDATA, true);
        return true;
    }

    // Reads the directory's records from offset on into the table; gives the offset reached and the
    // number of words added; the result is the last read's status past the end (0) or 1 when full.
    private long LoadDirectory(uint dirh, ref uint offset, out uint added)
    {
        byte[] record = new byte[11 + 255];
        added = 0;
        while (HeapAPI.CBL_READ_VFILE((ushort)dirh, offset, 11u, new Reference(record, 0, 11)) == 0)
        {
            int length = record[10];
            if (length == 0 || HeapAPI.CBL_READ_VFILE((ushort)dirh, offset + 11, (uint)length, new Reference(record, 11, length)) != 0)
            {
                break;
            }
            if (!AddWord(record, 0))
            {
                return 1L;
            }
            offset += (uint)(11 + length);
            added++;
        }
        return 0L;
    }

    // mfchk_proc_rsv_dir: the directory's words from byte relocpath on are added to the table; rsvobj
    // gets [words added 4][offset reached 4].
    private bool _MF_PERFORM_122111_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        uint offset = _MF_LCDATA.Value2;
        uint added;
        resultCode = LoadDirectory(_MF_LCDATA.Value3, ref offset, out added);
        statusCode = 0u;
        CompX.Store32bit((int)added, _MF_LCDATA.Buffer10, _MF_LCDATA.Offset10);
        CompX.Store32bit((int)offset, _MF_LCDATA.Buffer10, _MF_LCDATA.Offset10 + 4);
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }

    // mfchk_buildrsv: a new table from the whole directory; returns the number of words (-1 when the
    // table is full).
    private bool _MF_PERFORM_122111_21(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, TableSize);
        spareUintOne = TableStart;
        counterValue = 0u;
        uint offset = 0, added;
        resultCode = LoadDirectory(_MF_LCDATA.Value1, ref offset, out added) == 0L ? counterValue : -1L;
        statusCode = 0u;
        _MF_LCDATA._MF_RETTEMP = resultCode;
        return true;
    }
}
