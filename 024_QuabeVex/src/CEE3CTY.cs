/*
 * Given a function number, this code reads or removes two-byte country codes kept as a stack in a
 * shared external block, and writes results to the caller's country-code and 12-byte feedback
 * areas. _CEE3CTY binds the three caller references into a per-call struct, runs first-time setup
 * and fetches the external block. It then runs a preparatory step and dispatches on the function
 * number only while the feedback area still matches a repeated literal byte. Finally it runs a
 * conversion step. Working storage and the first-time flag persist on the instance across calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Settings(0, 19620, 0)]
[Callable]
[Charset("ASCII")]
public partial class CEE3CTY : IObjectControl
{
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] externalBytes;
        public int externalOffset;
        public byte[] _MF_LINK_Func;
        public int _MF_LNKO_Func;
        public byte[] _MF_LINK_CountryCode;
        public int _MF_LNKO_CountryCode;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    };
    private ushort auxiliaryCode = 0;
    private byte codesetFlag = 0;
    private byte parentCharset = 0;
    /// <summary>
    /// Value returned by _CEE3CTY; only the CODESET calls change it after first-time setup, so a
    /// call that skips them returns the previous value.
    /// </summary>
    internal int returnCode = 0;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_4;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_5;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_6;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_7;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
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

    private static int ReadInt16BigEndian(byte[] bytes, int offset)
    {
        // Casting the high byte to sbyte makes the result signed: bytes 0x00 0x03 give 3, while
        // bytes 0xFF 0xFE give -256 + 254 = -2.
        return ((sbyte)bytes[offset] << 8) + bytes[offset + 1];
    }

    private static int ReadInt32BigEndian(byte[] bytes, int offset)
    {
        // Only the first byte carries the sign; each loop step shifts left eight bits and adds the
        // next byte unsigned.
        int value = (sbyte)bytes[offset];
        for (int i = 1; i < 4; i++)
        {
            value = (value << 8) + bytes[offset + i];
        }
        return value;
    }

    private static void WriteInt16BigEndian(byte[] bytes, int offset, int value)
    {
        // The casts keep only the low 16 bits, so -1 is stored as 0xFF 0xFF and 65536 as 0x00
        // 0x00.
        bytes[offset + 1] = (byte)value;
        bytes[offset] = (byte)(value >> 8);
    }

    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_TrueValue = true;
        byte[] ws = _MF_WSBLOCK;

        if (this.parentisascii_000035EB())
        {
            // codesetFlag is passed by ref, so it is reset to 0 before each CODESET call.
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock(ws, 104, _MF_LITBLOCK, 0, 4);
            this.returnCode = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(ws, 104, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock(ws, 104, _MF_LITBLOCK, 4, 4);
            this.returnCode = ((CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(ws, 104, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_CountryCode, _MF_LCDATA._MF_LNKO_CountryCode, 2, -1207959552));
        }

        // When _CEE3CTY substituted working storage for an omitted feedback area, this restores
        // the null reference the caller passed.
        if (Reference.CompareAddressToAddress(ws, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_TrueValue)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }

    }
    [SpecialName]
    private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        byte[] table = _MF_LCDATA.externalBytes;
        int tableOffset = _MF_LCDATA.externalOffset + 138;
        // The count at external offset 136 is one-based, and entries are two bytes each from
        // offset 138. Example: count 3 gives index 2, so the entry is at offsets 142–143.
        int count1_MF = ReadInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136) - 1;

        // A count of zero, a negative count or a count above 99 throws before anything is copied.
        if (count1_MF >= 99 || count1_MF < 0)
        {
            throw new COBOLSubscriptOverflowException();
        }
        System.Buffer.BlockCopy(table, tableOffset + count1_MF * 2, ws, 16, 2);
        System.Buffer.BlockCopy(table, tableOffset + count1_MF * 2, _MF_LCDATA._MF_LINK_CountryCode, _MF_LCDATA._MF_LNKO_CountryCode, 2);

        // With one entry left, the count stays at 1 and the feedback area is filled from literals
        // with byte 4 set to 0x51. Otherwise the count drops by one, for example from 3 to 2, so
        // the next call reads the entry below.
        if (ReadInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136) <= 1)
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 10, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x51;
        }
        else
        {
            int count138 = ReadInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136) - 1;
            WriteInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136, count138);
        }

    }
    [SpecialName]
    private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        byte[] table = _MF_LCDATA.externalBytes;
        int tableOffset = _MF_LCDATA.externalOffset + 138;
        int count3_MF = ReadInt16BigEndian(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 136) - 1;

        if (count3_MF >= 99 || count3_MF < 0)
        {
            throw new COBOLSubscriptOverflowException();
        }

        // Reads the top entry in upper case without changing the count; the moves write exactly
        // two bytes into working storage and the caller's country code.
        byte[] value5_MF = Intrinsic.ToUpperE(table, tableOffset + count3_MF * 2, 2);
        int count6_MF = value5_MF.Length;
        int count7_MF = 0;
        Alphanumeric.MoveAlphaToAlphaE(value5_MF, count7_MF, ws, 16, count6_MF, 2);
        Alphanumeric.MoveAlphaToAlphaE(value5_MF, count7_MF, _MF_LCDATA._MF_LINK_CountryCode, _MF_LCDATA._MF_LNKO_CountryCode, count6_MF, 2);
    }
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;

        // Func is read as a signed four-byte big-endian integer; any value other than 1 to 4
        // selects no action.
        switch (ReadInt32BigEndian(_MF_LCDATA._MF_LINK_Func, _MF_LCDATA._MF_LNKO_Func))
        {
            case 1:
                this._MF_PERFORM_169_3(ref _MF_LCDATA);
                break;
            case 2:
                this._MF_PERFORM_169_4(ref _MF_LCDATA);
                break;
            case 3:
                this._MF_PERFORM_169_5(ref _MF_LCDATA);
                break;
            case 4:
                this._MF_PERFORM_169_6(ref _MF_LCDATA);
                break;
        }

    }
    [Callable]
    public int _CEE3CTY(Reference Func, Reference CountryCode, Reference FC)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_OCthread = default(RunUnitThread);

        try
        {
            _MF_OCthread = Control.ProgramEnter(this);
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_Func = Func.Bytes;
            _MF_LCDATA._MF_LNKO_Func = Func.Index;
            _MF_LCDATA._MF_LINK_CountryCode = CountryCode.Bytes;
            _MF_LCDATA._MF_LNKO_CountryCode = CountryCode.Index;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            byte[] ws = this._MF_WSBLOCK;
            // An omitted feedback area is redirected to working storage offset 0, so the later
            // steps can always write to it.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = ws;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }

            this._MF_PERFORM_169_0(ref _MF_LCDATA);

            // Dispatch happens only while all 12 feedback bytes equal the single literal byte at
            // offset 22; if the preparatory step changed them, no function runs.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 22, 12, 1) == 0)
            {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }

            this._MF_PERFORM_169_2(ref _MF_LCDATA);
        }
        finally
        {
            // ProgramExit runs even when a subscript exception leaves the method.
            Control.ProgramExit(_MF_OCthread);
        }

        return this.returnCode;
    }

    [SpecialName]
    private bool isConditionSet(byte[] _MF_ADDR, int _MF_ADDO)
    {
        // Tests only the byte one past the given offset against 232.
        return ((_MF_ADDR[_MF_ADDO + 1] == 232));
    }
    [SpecialName]
    private bool parentisascii_000035EB()
    {
        return 1 == this.parentCharset;

    }
    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Runs on the first call and after _MF_CANCEL; it resets the scalar fields and byte 18 but
        // leaves the rest of working storage as it is.
        if (this._MF_FIRST_TIME_1 == 0)
        {
            this._MF_FIRST_TIME_1 = 1;
            this._MF_WSBLOCK[18] = 247;
            this.auxiliaryCode = 0;
            this.codesetFlag = 0;
            this.parentCharset = 0;
            this.returnCode = 0;
        }
        // The external block is looked up on every call, not only the first, so each call sees its
        // current count and entries.
        Reference data_mfin = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalBytes = data_mfin.Bytes;
        _MF_LCDATA.externalOffset = data_mfin.Index;
    }
    /// <summary>
    /// Implements interface QuabeVex.COBOL.Program.IObjectControl._MF_CANCEL
    /// </summary>
    public void _MF_CANCEL()
    {
        // Clearing the flag makes the next call repeat the first-time setup; the working-storage
        // array is not reallocated.
        if (this._MF_FIRST_TIME_1 != 0)
        {
            this._MF_FIRST_TIME_1 = 0;
        }
    }

    public CEE3CTY()
    {
        this._MF_FIRST_TIME_1 = 0;
        // A new array is zero-filled, so every byte except 18 starts at zero until a call writes
        // it.
        this._MF_WSBLOCK = new byte[112];
    }
}
