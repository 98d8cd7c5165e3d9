/*
 * Records a window in the MF-LE-EXTERNAL block from a start value the caller passes in, using a
 * 12-byte feedback area for errors. _CEESCEN copies the caller's references into a per-call struct
 * and falls back to working storage when no feedback area is given. It then runs 169_0, runs 169_1
 * only while the feedback still matches the literal at offset 14, and finishes with 169_2. 169_1
 * writes three two-digit fields at external offsets 642, 644 and 646. 169_2 converts the facility
 * bytes for an ASCII parent and drops the fallback reference.
 */
using System;

[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.SettingsAttribute(0, 19620, 0)]
[QuabeVex.COBOL.Info.CallableAttribute]
public partial class CEESCEN : QuabeVex.COBOL.Program.IObjectControl
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    /// <summary>
    /// Cached CODESET instance, loaded the first time 169_2 needs it and reused afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

    /// <summary>
    /// Zero until _MF_INITDAT has applied the field defaults; _MF_CANCEL sets it back to zero.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// First four digits of the current date, refreshed on each run of 169_1.
    /// </summary>
    private ushort _currentYear;
    private ushort _platformQuery;
    private byte _codesetDirection;
    /// <summary>
    /// Only the value 1 makes 169_2 call CODESET; first initialization sets it to 0.
    /// </summary>
    private byte _parentIsAscii;
    /// <summary>
    /// Replaced by CODESET's result when 169_2 calls it, and returned from _CEESCEN.
    /// </summary>
    internal int _returnCode;
    /// <summary>
    /// 32-byte working storage: bytes 0–11 are the fallback feedback area, 16–19 the four-digit
    /// start year and 24–27 the CODESET argument.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    /// <summary>
    /// Nothing is copied back after ProgramExit; results go only to the external block and the
    /// caller's feedback area.
    /// </summary>
    [QuabeVex.COBOL.Info.CallableAttribute]
    public int _CEESCEN(QuabeVex.COBOL.Program.Reference CenturyStart, QuabeVex.COBOL.Program.Reference FC)
    {
        CEESCEN._MF_LCTYPE_1 data = default(CEESCEN._MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
        int returnValue;
        try
        {
            thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref data);
            QuabeVex.COBOL.Program.Reference reference = CenturyStart;
            data._MF_LINK_CenturyStart = reference.Bytes;
            data._MF_LNKO_CenturyStart = reference.Index;
            reference = FC;
            data._MF_LINK_FC = reference.Bytes;
            data._MF_LNKO_FC = reference.Index;
            byte[] workingStorage = _MF_WSBLOCK;
            // Without a caller FC area, the first 12 bytes of working storage take its place, so
            // later steps can still write feedback.
            if (data._MF_LINK_FC == null)
            {
                data._MF_LINK_FC = workingStorage;
                data._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref data);
            // 169_1 runs only when all 12 feedback bytes match the literal at offset 14, so any
            // feedback set by 169_0 skips the calculation.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(data._MF_LINK_FC, data._MF_LNKO_FC, _MF_LITBLOCK, 14, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref data);
            }
            _MF_PERFORM_169_2(ref data);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(thread);
        }
        returnValue = _returnCode;
        return returnValue;
    }

    /// <summary>
    /// Runs on every call. For an ASCII parent, the facility bytes at feedback offset 5 go to
    /// CODESET with direction 0, the first four literal bytes are staged at working storage 24, and
    /// CODESET's result becomes _returnCode.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_2(ref CEESCEN._MF_LCTYPE_1 _MF_LCDATA)
    {
        bool addressMatches = true;
        byte[] workingStorage = _MF_WSBLOCK;
        if (parentisascii_000035AE())
        {
            _codesetDirection = (byte)0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 24, _MF_LITBLOCK, 0, 4);
            CEESCEN program = this;
            QuabeVex.COBOL.Program.IObjectControl codeset = _MF_CIPTR_1;
            if (codeset == null)
            {
                _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                codeset = _MF_CIPTR_1;
            }
            program._returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codeset)._CODESET(ref _codesetDirection, new QuabeVex.COBOL.Program.Reference(workingStorage, 24, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }
        // When the feedback reference is the working-storage fallback, it is cleared so the struct
        // no longer points into instance storage.
        if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(workingStorage, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == addressMatches)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }

    /// <summary>
    /// Stores the start value's last two digits, subtracts them from the current four-digit year
    /// and splits the difference into two halves. Example: start 80 and year 2030 give 80 at 642,
    /// then 1950, so 50 goes to 644 and 19 to 646.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_1(ref CEESCEN._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        int centuryStart = LoadBigEndianInt32(_MF_LCDATA._MF_LINK_CenturyStart, _MF_LCDATA._MF_LNKO_CenturyStart);
        // Only the last two digits are kept, so 1980 and 80 both store 80.
        QuabeVex.COBOL.Program.Display.Store32bitUE(centuryStart % 100, _MF_LCDATA.ExternalBytes, _MF_LCDATA.ExternalOffset + 642, 2);
        QuabeVex.COBOL.Program.BigDecimal currentYear = QuabeVex.COBOL.Program.BigDecimal.NumValE(QuabeVex.COBOL.Program.Intrinsic.CurrentDateE(), 0, 4, _MF_LITBLOCK, 4);
        _currentYear = QuabeVex.COBOL.Program.BigDecimal.GetTruncUShort(currentYear, 4, 0);
        // The subtraction reads the stored two digits back, so it always uses the reduced start
        // value; the difference lands at working storage 16 as four unsigned digits.
        QuabeVex.COBOL.Program.Display.Store32bitUE((int)_currentYear - (int)QuabeVex.COBOL.Program.Display.Load32bitU(_MF_LCDATA.ExternalBytes, _MF_LCDATA.ExternalOffset + 642, 2), workingStorage, 16, 4);
        // Offset 644 receives the low two digits of the difference, and the next line puts the
        // high two into 646.
        QuabeVex.COBOL.Program.BigDecimal.StoreDisplayUE(QuabeVex.COBOL.Program.BigDecimal.NumValE(workingStorage, 16 + 2, 2, _MF_LITBLOCK, 4), _MF_LCDATA.ExternalBytes, _MF_LCDATA.ExternalOffset + 644, 2, 0);
        QuabeVex.COBOL.Program.BigDecimal.StoreDisplayUE(QuabeVex.COBOL.Program.BigDecimal.NumValE(workingStorage, 16, 2, _MF_LITBLOCK, 4), _MF_LCDATA.ExternalBytes, _MF_LCDATA.ExternalOffset + 646, 2, 0);
    }

    /// <summary>
    /// True when the byte after the given offset equals 232; it only reads that one byte.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool IsFeedbackFlagSet(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private bool parentisascii_000035AE()
    {
        return 1 == _parentIsAscii;
    }

    /// <summary>
    /// The field defaults apply only on the first call after construction or after _MF_CANCEL,
    /// while the MF-LE-EXTERNAL block is located again on every call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref CEESCEN._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            _currentYear = (ushort)0;
            _platformQuery = (ushort)0;
            _codesetDirection = (byte)0;
            _parentIsAscii = (byte)0;
            _returnCode = 0;
        }
        QuabeVex.COBOL.Program.Reference external = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.ExternalBytes = external.Bytes;
        _MF_LCDATA.ExternalOffset = external.Index;
    }

    /// <summary>
    /// Signed big-endian read with the first byte sign-extended: 00 00 00 50 gives 80, and FF FF FF
    /// FF gives -1.
    /// </summary>
    private static int LoadBigEndianInt32(byte[] bytes, int offset)
    {
        int value = (sbyte)bytes[offset];
        for (int i = 1; i < 4; i++)
        {
            value = (value << 8) + bytes[offset + i];
        }
        return value;
    }

    /// <summary>
    /// Per-call view of the caller's storage: each linkage item is a byte array plus an offset,
    /// next to the external block's location.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] ExternalBytes;
        public int ExternalOffset;
        public byte[] _MF_LINK_CenturyStart;
        public int _MF_LNKO_CenturyStart;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }

    public CEESCEN()
    {
        this._MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[32];
    }

    /// <summary>
    /// Only clears the first-time flag, so the next call re-applies the field defaults; cached
    /// program instances are kept.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (this._MF_FIRST_TIME_1 != 0)
        {
            this._MF_FIRST_TIME_1 = 0;
        }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        set
        {
            _MF_control = value;
        }
    }
}
