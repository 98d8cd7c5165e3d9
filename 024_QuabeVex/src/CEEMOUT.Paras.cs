using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

/// <summary>
/// CEEMOUT's literal pool and the paragraphs that were missing: the set-up and destination check
/// (169_0), the opening of the message file (169_3), the write (169_4) and the status check (169_5).
/// The message goes to the MSGFILE destination that MF_PIPI keeps in MF-LE-EXTERNAL +718: SYSOUT
/// (its default, and the destination before any set-up) is the console; any other ddname is a
/// line-sequential file of that name, opened once per run unit.
/// </summary>
public partial class CEEMOUT
{
    static CEEMOUT()
    {
        byte[] lit = new byte[251];
        // 0 CODESET length of the facility ID
        lit[3] = 3;
        // 4 severity 3; 6 the case/severity byte; 7 facility 'CEE' in EBCDIC
        lit[5] = 3;
        lit[6] = 0x59;
        lit[7] = 0xC3; lit[8] = 0xC5; lit[9] = 0xC5;
        // 13 the all-zero feedback code (x'00')
        // 14 the default message file, SYSOUT, as an 8-byte ddname in EBCDIC
        Helper.MoveStringToAlphaE(lit, 14, 8, "SYSOUT", null);
        // 24 the only valid destination code, 2 (the message file), moved to WS 184
        lit[25] = 2;
        // 31 the FCD template: FCD3 (length 216, version 1), line sequential, sequential access,
        // closed (128); the current and largest record length are the 121-byte output line.
        lit[31 + 3] = 216;
        lit[31 + 4] = 1;
        lit[31 + 7] = 128;
        lit[31 + 91] = 121;
        lit[31 + 99] = 121;
        // 247 message 450 (CEE0E2, the destination code is not valid), moved to WS 168
        lit[247] = 0x01; lit[248] = 0xC2;
        // 249 message 451 (CEE0E3, the message could not be written), moved to WS 176
        lit[249] = 0x01; lit[250] = 0xC3;
        _MF_LITBLOCK = lit;
    }

    /// <summary>
    /// Asks CGPIINFO whether the caller is an ASCII program (answer 3) and clears the feedback code.
    /// A destination other than 2 gives CEE0E2, so nothing is written.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        parentIsAsciiFlag = 0;
        halfwordWork = 2;
        byte[] query = new byte[2];
        Comp5.Store16bit((short)halfwordWork, query, 0);
        returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
        halfwordWork = (ushort)Comp5.Load32bitU(query, 0, 2);
        if (halfwordWork == 3)
        {
            parentIsAsciiFlag = 1;
        }
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        if (CompX.Load32bitS(_MF_LCDATA.destination, _MF_LCDATA.destinationOffset) != CompX.Load16bit(_MF_WSBLOCK, 184))
        {
            SetFeedback(ref _MF_LCDATA, 168);
        }
    }

    /// <summary>
    /// Opens the message file the first time it is needed. Before MF_PIPI's set-up (marker +1 not
    /// 'Y') and for SYSOUT the console is used, and nothing is opened. The ddname's trailing blanks
    /// are dropped; the name (WS 216, its length at WS 152) is the file the FCD opens for output.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (outputFlagOn())
        {
            return;
        }
        // status "00" (EBCDIC) until a file operation reports otherwise
        _MF_WSBLOCK[144] = 240;
        _MF_WSBLOCK[145] = 240;
        if (!secondByteIsMarker(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset)
            || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 718, _MF_LITBLOCK, 14, 8) == 0)
        {
            return;
        }
        string name = Helper.MoveAlphaEToString(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 718, 8, this).TrimEnd(' ', '\0');
        CompX.Store16bit((short)name.Length, _MF_WSBLOCK, 152);
        Helper.MoveStringToAlpha(_MF_WSBLOCK, 216, 256, name, this);
        CompX.Store16bit((short)name.Length, _MF_WSBLOCK, 472 + 54);
        Comp5.Store32bit(Reference.GetPointer32(_MF_WSBLOCK, 216, 0, this), _MF_WSBLOCK, 472 + 168);
        callFileHandler(1, ref _MF_LCDATA);
        if (_MF_WSBLOCK[144] == 240)
        {
            outputFlag = 1;
        }
    }

    /// <summary>
    /// Writes the 121-byte output line, in ASCII: an EBCDIC caller's line is converted first. It
    /// goes to the open message file, else to the console. Nothing is written when the open failed.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_WSBLOCK[144] != 240)
        {
            return;
        }
        string line = parentisascii_00003AB0() ? Helper.MoveAlphaToString(_MF_WSBLOCK, 0, 121, this) : Helper.MoveAlphaEToString(_MF_WSBLOCK, 0, 121, this);
        if (outputFlagOn())
        {
            Helper.MoveStringToAlpha(_MF_WSBLOCK, 0, 121, line, this);
            callFileHandler(243, ref _MF_LCDATA);
        }
        else
        {
            ConsoleIO.WriteLine(line);
        }
    }

    /// <summary>A status other than "00" from the open or the write gives CEE0E3.</summary>
    [SpecialName]
    private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_WSBLOCK[144] != 240)
        {
            SetFeedback(ref _MF_LCDATA, 176);
        }
    }

    /// <summary>Severity 3, the message number held at the WS offset, facility CEE.</summary>
    private void SetFeedback(ref _MF_LCTYPE_1 _MF_LCDATA, int messageAt)
    {
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_WSBLOCK, messageAt, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 4, _MF_LITBLOCK, 6, 4);
    }
}
