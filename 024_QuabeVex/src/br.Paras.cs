using System;
using QuabeVex.COBOL.Program;

/// <summary>
/// br's (MFLE_CFG, the LE configuration file reader) literal pool and its trace paragraphs. As in
/// CGPIINFO: WS 264 the trace name, 272 the set-up flag 'N'/'Y', 296-303 the level and flag words,
/// 304-939 the 636 bytes that MFLETRCE hands back, then the 16 bytes at 944.
/// </summary>
public partial class br
{
    static br()
    {
        byte[] lit = new byte[372];
        Alphanumeric.InitBlock(lit, 0, (byte)64, lit.Length);
        // 0 edit descriptor ZZZ9 of a four-digit status; 2 decimal point and comma
        lit[0] = 0x62; lit[1] = 0x40;
        lit[2] = 0x4B; lit[3] = 0x6B;
        // trace labels (EBCDIC)
        Text(lit, 5, "CLOSE VF = ");
        Text(lit, 16, "READ VF = ");
        // 26 the prefix of a status 9 with its binary error number
        Text(lit, 26, "9/");
        // 28 the environment variable that names the configuration file (my reading: the entry's
        // name)
        Text(lit, 28, "MFLE_CFG");
        Text(lit, 38, "CONFIG FILE = ");
        // 54, 55 a path of all blanks or all low-values means no configuration file
        lit[55] = 0;
        Text(lit, 56, "OPEN VF = ");
        Text(lit, 66, "OPEN FH= ");
        Text(lit, 75, "READ FH= ");
        Text(lit, 84, " => ");
        Text(lit, 88, "WRITE VF= ");
        // 98 edit descriptor ZZZZZZZZ9 of the function code
        lit[98] = 0x67; lit[99] = 0x40;
        Text(lit, 100, "FUNC=");
        Text(lit, 105, " N=");
        Text(lit, 108, "FIND = ");
        Text(lit, 115, " R=");
        Text(lit, 118, "READ = ");
        Text(lit, 125, "EXIT = ");
        // 132 the FCD: FCD3 (length 216, version 1), line sequential, sequential access, closed
        // (128); 256-byte records; the name is the 256-byte path at WS 1528.
        Alphanumeric.InitBlock(lit, 132, (byte)0, 216);
        lit[132 + 3] = 216;
        lit[132 + 4] = 1;
        lit[132 + 7] = 128;
        lit[132 + 54] = 1;
        lit[132 + 90] = 1;
        lit[132 + 98] = 1;
        // 348 the trace name
        Text(lit, 348, "MFLE_CFG");
        // 356 the 16 zero bytes after the tracer's area
        Alphanumeric.InitBlock(lit, 356, (byte)0, 16);
        _MF_LITBLOCK = lit;
    }

    private static void Text(byte[] lit, int at, string text)
    {
        Helper.MoveStringToAlphaE(lit, at, text.Length, text, null);
    }

    /// <summary>
    /// Trace set-up, once per load: MFLETRCE returns the LE trace level and component flags into
    /// WS 296 and 300, which decide every trace line.
    /// </summary>
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        if (workingStorage[272] != 213)
        {
            return;
        }
        workingStorage[272] = 232;
        ((MFLETRCE)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(MFLETRCE).TypeHandle, this))))._MF_PROG(new Reference(workingStorage, 296, 8, -1744830464), new Reference(workingStorage, 304, 636, -1744830464));
    }

    /// <summary>
    /// Writes the 1000-byte trace text at local storage 0 as one LE trace record: name, traced
    /// flag 1, text, then the indent and the level.
    /// </summary>
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] tracm = new byte[1020];
        Buffer.BlockCopy(_MF_WSBLOCK, 264, tracm, 0, 8);
        Comp5.Store32bit(1, tracm, 8);
        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, tracm, 12, 1000);
        Comp5.Store32bit((int)_MF_LCDATA.traceIndent, tracm, 1012);
        Comp5.Store32bit((int)_MF_LCDATA.traceLevel, tracm, 1016);
        ((MFLETRCE)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(MFLETRCE).TypeHandle, this)))).LE_TRACE_EVENT(new Reference(tracm, 0, 1020, -1744830464));
    }
}
