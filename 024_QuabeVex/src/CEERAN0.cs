/*
 * Produces a number between 0 and 1 from a seed the caller passes in, and reports any error
 * through a 12-byte feedback area. _CEERAN0 copies the caller's references into a per-call struct
 * and runs _MF_PERFORM_169_4. That method calls 169_0 to detect an ASCII parent, clear the
 * feedback and choose a seed. It then calls 169_1, but only while the feedback is still all zero,
 * to advance the seed and derive the number. Last, 169_2 converts the facility bytes and drops any
 * fallback feedback reference. The seed, limits, flags and return code are instance fields that
 * persist across calls until _MF_CANCEL forces reinitialization.
 */
using System;

[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.SettingsAttribute(0, 19620, 0)]
[QuabeVex.COBOL.Info.CallableAttribute]
public class CEERAN0 : QuabeVex.COBOL.Program.IObjectControl
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    /// <summary>
    /// Cached CODESET instance, loaded the first time 169_2 needs it and reused on later calls.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

    /// <summary>
    /// Cached CGPIINFO instance, loaded on the first run of 169_0 and reused afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

    /// <summary>
    /// Zero until _MF_INITDAT has applied the field defaults; _MF_CANCEL sets it back to zero.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// Seed consumed by 169_1: the caller's value when it is in range, or one taken from the
    /// current date and time when the caller passes 0.
    /// </summary>
    private long _seed;
    /// <summary>
    /// Sent to CGPIINFO as 2 and read back from the same buffer; an answer of 3 marks the parent as
    /// ASCII.
    /// </summary>
    private ushort _platformQuery;
    /// <summary>
    /// Direction argument passed by reference to CODESET; set to 0 before each conversion.
    /// </summary>
    private byte _codesetDirection;
    private byte _parentIsAscii;
    /// <summary>
    /// The bounds 1.0 and 0.0 are set on first initialization; a result outside them triggers the
    /// console report in 169_1.
    /// </summary>
    private double _upperLimit;
    private double _lowerLimit;
    /// <summary>
    /// Holds the last value returned by CGPIINFO or CODESET and becomes the return value of
    /// _CEERAN0.
    /// </summary>
    internal int _returnCode;
    /// <summary>
    /// 64-byte working storage: bytes 0–11 are the feedback area when the caller passes none, 16–35
    /// the edited number, 36–54 the 19-digit product and 56–59 the CODESET argument.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    /// <summary>
    /// The methods below use fixed offsets into this block, so moving any byte changes what they
    /// read.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK = new byte[] {
        0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
        0x10, 0x40, 0xE0, 0x4F, // 4 the picture -9.9(16) of the out-of-range message
        0x4B, 0x6B, 0x40,       // 8 decimal point and comma (EBCDIC)
        0x00, 0x03,             // 11 severity 3
        0x09, 0xDB,             // 13 2523 CEE2ER, seed not in 0 to 2147483646
        0xC3, 0xC5, 0xC5,       // 15 facility 'CEE' in EBCDIC
        0x00                    // 18 the all-zero feedback code
    };

    /// <summary>
    /// RandomNo is copied into the struct and written back only after 169_4 returns normally.
    /// ProgramExit runs in finally even on an exception, which then skips the write-back and the
    /// return.
    /// </summary>
    [QuabeVex.COBOL.Info.CallableAttribute]
    public int _CEERAN0(QuabeVex.COBOL.Program.Reference Seed, ref double RandomNo, QuabeVex.COBOL.Program.Reference FC)
    {
        CEERAN0._MF_LCTYPE_1 data = default(CEERAN0._MF_LCTYPE_1);
        QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
        int returnValue;
        try
        {
            thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref data);
            QuabeVex.COBOL.Program.Reference reference = Seed;
            data._MF_LINK_Seed = reference.Bytes;
            data._MF_LNKO_Seed = reference.Index;
            reference = FC;
            data._MF_LINK_FC = reference.Bytes;
            data._MF_LNKO_FC = reference.Index;
            data.RandomNo = RandomNo;
            _MF_PERFORM_169_4(ref data);
        }
        finally
        {
            QuabeVex.COBOL.Program.Control.ProgramExit(thread);
        }
        RandomNo = data.RandomNo;
        returnValue = _returnCode;
        return returnValue;
    }

    /// <summary>
    /// Runs after every call whether or not a number was produced. When the parent is ASCII, the
    /// three facility bytes at feedback offset 5 go to CODESET with direction 0, and the first four
    /// literal bytes are staged at working storage 56; CODESET's result replaces _returnCode.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_2(ref CEERAN0._MF_LCTYPE_1 _MF_LCDATA)
    {
        bool addressMatches = true;
        byte[] workingStorage = _MF_WSBLOCK;
        if (parentisascii_000035F9())
        {
            _codesetDirection = (byte)0;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 56, _MF_LITBLOCK, 0, 4);
            CEERAN0 program = this;
            QuabeVex.COBOL.Program.IObjectControl codeset = _MF_CIPTR_1;
            if (codeset == null)
            {
                _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                codeset = _MF_CIPTR_1;
            }
            program._returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codeset)._CODESET(ref _codesetDirection, new QuabeVex.COBOL.Program.Reference(workingStorage, 56, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }
        // When the feedback reference is the working-storage fallback set in 169_4, it is cleared
        // so the struct no longer points into instance storage.
        if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(workingStorage, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == addressMatches)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }

    /// <summary>
    /// Advances the sequence: it computes seed × 950706376, reduces it mod 2147483647 and writes
    /// the result back into the caller's Seed as a signed 4-byte big-endian value. The number
    /// returned is that new seed divided by 2147483647. Example: seed 1 gives 950706376 and
    /// RandomNo ≈ 0.4427.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_1(ref CEERAN0._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        // The largest accepted seed, 2147483646, gives a product near 2.04 × 10^18, which still
        // fits the 19 unsigned digits at working storage 36.
        QuabeVex.COBOL.Program.BigDecimal.StoreDisplayUE(QuabeVex.COBOL.Program.BigDecimal.Multiply(QuabeVex.COBOL.Program.BigDecimal.LoadUInt(950706376U), QuabeVex.COBOL.Program.BigDecimal.LoadLong(this._seed)), workingStorage, 36, 19, 0);
        QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Mod(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(workingStorage, 36, 19, 0), QuabeVex.COBOL.Program.BigDecimal.LoadUInt(2147483647U)), _MF_LCDATA._MF_LINK_Seed, _MF_LCDATA._MF_LNKO_Seed, 4, 0, 0);
        _MF_LCDATA.RandomNo = LoadBigEndianInt32(_MF_LCDATA._MF_LINK_Seed, _MF_LCDATA._MF_LNKO_Seed) / 2147483647.0;
        // A value outside _lowerLimit.._upperLimit is only reported on the console; RandomNo is
        // still returned as computed.
        if (_MF_LCDATA.RandomNo < _lowerLimit || _MF_LCDATA.RandomNo > _upperLimit)
        {
            QuabeVex.COBOL.Program.ConsoleIO.Write("COBOL intrinsic Function returning value");
            QuabeVex.COBOL.Program.ConsoleIO.WriteLine(" out of LE range");
            // ConvertToLong's result, kept below 10^18, is edited into the 20 bytes at working
            // storage 16 using the picture at literal offset 4 and the punctuation at offset 8.
            QuabeVex.COBOL.Program.Edited.Store64bitNumericEditedE(QuabeVex.COBOL.Program.BigDecimal.ConvertToLong(_MF_LCDATA.RandomNo, -16, 18) % 1000000000000000000L, workingStorage, 16, 20, _MF_LITBLOCK, 4, 4, _MF_LITBLOCK, 8);
            QuabeVex.COBOL.Program.ConsoleIO.Write("Random-No:");
            QuabeVex.COBOL.Program.ConsoleIO.WriteLine(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(workingStorage, 16, 20, this));
        }
    }

    /// <summary>
    /// Prepares each call: it re-derives the ASCII flag from CGPIINFO, zeroes all 12 feedback bytes
    /// and validates the seed. As a result, the feedback is non-zero on return only when the seed
    /// was rejected.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_0(ref CEERAN0._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        _parentIsAscii = 0;
        _platformQuery = 2;
        CEERAN0 program = this;
        QuabeVex.COBOL.Program.IObjectControl platformInfo = _MF_CIPTR_2;
        if (platformInfo == null)
        {
            _MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(CGPIINFO).TypeHandle, this);
            platformInfo = _MF_CIPTR_2;
        }
        CGPIINFO info = (CGPIINFO)platformInfo;
        byte[] queryBuffer = new byte[2];
        // The query goes out in a 2-byte native binary buffer, and CGPIINFO's answer is read back
        // from that same buffer.
        QuabeVex.COBOL.Program.Comp5.Store16bit((short)_platformQuery, queryBuffer, 0);
        program._returnCode = info.go(new QuabeVex.COBOL.Program.Reference(queryBuffer, 0, 2, 184664065));
        _platformQuery = (ushort)QuabeVex.COBOL.Program.Comp5.Load32bitU(queryBuffer, 0, 2);
        if (_platformQuery == 3)
        {
            _parentIsAscii = (byte)1;
        }
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        int seedValue = LoadBigEndianInt32(_MF_LCDATA._MF_LINK_Seed, _MF_LCDATA._MF_LNKO_Seed);
        // Seeds from 1 to 2147483646 are used as given, 0 asks for a time-based seed, and negative
        // values and 2147483647 are errors.
        if (seedValue >= 1 && seedValue <= 2147483646)
        {
            this._seed = seedValue;
        }
        else if (seedValue == 0)
        {
            // Takes the eight characters starting at offset 7 of the current date and time string
            // as a number, so calls made at different times get different seeds.
            QuabeVex.COBOL.Program.BigDecimal currentTime = QuabeVex.COBOL.Program.BigDecimal.NumValE(QuabeVex.COBOL.Program.Intrinsic.CurrentDateE(), 7, 8, _MF_LITBLOCK, 8);
            this._seed = QuabeVex.COBOL.Program.BigDecimal.GetLong(currentTime, 10, 0);
        }
        else
        {
            // Error path: the literals fill feedback bytes 0–3, byte 4 is set to 89, the facility
            // fills bytes 5–7 and RandomNo becomes -1. The non-zero feedback then makes 169_4 skip
            // generation, which leaves the caller's Seed unchanged.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 13, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 15, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
            _MF_LCDATA.RandomNo = -1.0;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169_4(ref CEERAN0._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        // Without a caller FC area, the first 12 bytes of working storage take its place, so 169_0
        // can still zero it and write errors.
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = workingStorage;
            _MF_LCDATA._MF_LNKO_FC = 0;
        }
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        // Generation runs only when all 12 feedback bytes equal the zero literal at offset 18,
        // that is, when 169_0 accepted the seed.
        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 18, 12, 1) == 0)
        {
            _MF_PERFORM_169_1(ref _MF_LCDATA);
        }
        _MF_PERFORM_169_2(ref _MF_LCDATA);
        return true;
    }

    /// <summary>
    /// True only when the flag is exactly 1, which 169_0 sets on a platform answer of 3.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool parentisascii_000035F9()
    {
        return 1 == _parentIsAscii;
    }

    /// <summary>
    /// The field defaults apply only on the first call after construction or after _MF_CANCEL. The
    /// MF-LE-EXTERNAL block is looked up on every call, and its location is stored in the per-call
    /// struct.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref CEERAN0._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] workingStorage = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            this._seed = 0L;
            _platformQuery = (ushort)0;
            _codesetDirection = (byte)0;
            _parentIsAscii = (byte)0;
            this._upperLimit = 1.0;
            this._lowerLimit = 0.0;
            this._returnCode = 0;
        }
        QuabeVex.COBOL.Program.Reference external = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.ExternalBytes = external.Bytes;
        _MF_LCDATA.ExternalOffset = external.Index;
    }

    /// <summary>
    /// Reads four bytes most significant first and sign-extends the first through sbyte: FF FF FF
    /// FE gives -2, and 00 00 01 00 gives 256.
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
    /// Per-call view of the caller's storage: each linkage item is a byte array plus an offset, and
    /// RandomNo is held by value until _CEERAN0 writes it back.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] ExternalBytes;
        public int ExternalOffset;
        public byte[] _MF_LINK_Seed;
        public int _MF_LNKO_Seed;
        public double RandomNo;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }

    public CEERAN0()
    {
        this._MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[64];
    }

    /// <summary>
    /// Only clears the first-time flag. The fields and cached program instances keep their values
    /// until the next call reinitializes the fields.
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
