/*
 * Fills a caller's 12-byte feedback-code area with a fixed condition value. When parentAsciiFlag
 * is 1, it also passes three bytes of that area, and three bytes of the token argument, through
 * CODESET. _CEEGQDT runs the first-time init, binds its three arguments into a per-call
 * _MF_LCTYPE_1, and then runs the perform routines in order. If no feedback area is passed,
 * working storage offset 0 is used in its place. The flags, returnValue and the lazily loaded
 * CODESET instances persist across calls, and the method returns whatever returnValue holds at
 * exit.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[CallableAttribute, SettingsAttribute(0, 19620, 0), CharsetAttribute("ASCII")]
public partial class CEEGQDT : IObjectControl
{
    private ushort wsHalfword;
    /// <summary>
    /// Passed by reference to each CODESET call and reset to 0 before each one, so both conversions
    /// start from the same value whatever the first call left in it.
    /// </summary>
    private byte codesetDirection;
    /// <summary>
    /// Selects the conversion branch in _MF_PERFORM_169_2; only the value 1 enables it, and the
    /// first-time init sets it to 0.
    /// </summary>
    private byte parentAsciiFlag;
    /// <summary>
    /// Result handed back by _CEEGQDT; set to 0 by the first-time init and overwritten by each
    /// CODESET call below, so it holds the second call's result when both run.
    /// </summary>
    internal int returnValue;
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
    private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_EXT;
        public int _MF_LNKO_EXT;
        public byte[] _MF_LINK_LE;
        public int _MF_LNKO_LE;
        public byte[] _MF_LINK_TOK;
        public int _MF_LNKO_TOK;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return this._MF_control;
        }
        set
        {
            this._MF_control = value;
        }
    }
    /// <summary>
    /// Builds the feedback code, then optionally converts parts of it. Trace with offset 0: bytes
    /// 0-11 are zeroed, literal 0-3 fill bytes 0-3, byte 4 becomes 96 and literal 4-6 fill bytes
    /// 5-7, while bytes 8-11 stay zero.
    /// </summary>
    [CompilerGenerated]
    private void _MF_PERFORM_169_2(ref CEEGQDT._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_ADDR = this._MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte) 0, 12);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, CEEGQDT._MF_LITBLOCK, 0, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, CEEGQDT._MF_LITBLOCK, 2, 2);
        Buffer.BlockCopy(CEEGQDT._MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte) 96;
        // Without the flag set to 1, the feedback code is left exactly as built above.
        if (this.parentisascii_0000356A())
        {
            this.codesetDirection = (byte) 0;
            // WS 16-19 is loaded from literal 7-10 here and from literal 11-14 before the second
            // call, so the two conversions get different 4-byte arguments.
            Alphanumeric.CopyBlock(_MF_ADDR, 16, CEEGQDT._MF_LITBLOCK, 7, 4);
            CEEGQDT ceegqd = this;
            IObjectControl _MF_TMP18 = this._MF_CIPTR_1;
            if (_MF_TMP18 == null)
            {
                this._MF_CIPTR_1 = (IObjectControl) Control.Load(typeof(CODESET).TypeHandle, this);
                _MF_TMP18 = this._MF_CIPTR_1;
            }
            // Works on the three feedback bytes at offset 5 that were just filled from literal
            // 4-6.
            ceegqd.returnValue = ((CODESET) _MF_TMP18)._CODESET(ref this.codesetDirection, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            this.codesetDirection = (byte) 0;
            Alphanumeric.CopyBlock(_MF_ADDR, 16, CEEGQDT._MF_LITBLOCK, 11, 4);
            CEEGQDT ceegqdt2 = this;
            IObjectControl _MF_TMP20 = this._MF_CIPTR_2;
            if (_MF_TMP20 == null)
            {
                this._MF_CIPTR_2 = (IObjectControl) Control.Load(typeof(CODESET).TypeHandle, this);
                _MF_TMP20 = this._MF_CIPTR_2;
            }
            // Same call on the three bytes at offset 5 of the LE token argument; its result
            // replaces the first one in returnValue.
            ceegqdt2.returnValue = ((CODESET) _MF_TMP20)._CODESET(ref this.codesetDirection, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_LE, _MF_LCDATA._MF_LNKO_LE + 5, 3, -1207959552));
        }
    }

    [CompilerGenerated]
    private void _MF_PERFORM_169_1(ref CEEGQDT._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_ADDR = this._MF_WSBLOCK;
    }

    /// <summary>
    /// ProgramEnter and ProgramExit bracket the body, with the exit in finally so it runs even when
    /// a step throws.
    /// </summary>
    [CallableAttribute]
    public int _CEEGQDT(Reference _MF_PARAM_LE_TOKEN, Reference _MF_PARAM_TOKEN_FC, Reference _MF_PARAM_FEEDBACK_CODE)
    {
        bool flag = true;
        CEEGQDT._MF_LCTYPE_1 _mF_LCTYPE_1 = new CEEGQDT._MF_LCTYPE_1();
        RunUnitThread runUnitThread = default(RunUnitThread);
        try
        {
            runUnitThread = Control.ProgramEnter(this);
            // Init runs before the arguments are bound; besides the first-time resets, it binds
            // the external block on every call.
            this._MF_INITDAT_000000A9(ref _mF_LCTYPE_1);
            Reference reference = _MF_PARAM_LE_TOKEN;
            _mF_LCTYPE_1._MF_LINK_LE = reference.Bytes;
            _mF_LCTYPE_1._MF_LNKO_LE = reference.Index;
            reference = _MF_PARAM_TOKEN_FC;
            _mF_LCTYPE_1._MF_LINK_TOK = reference.Bytes;
            _mF_LCTYPE_1._MF_LNKO_TOK = reference.Index;
            reference = _MF_PARAM_FEEDBACK_CODE;
            _mF_LCTYPE_1._MF_LINK_FC = reference.Bytes;
            _mF_LCTYPE_1._MF_LNKO_FC = reference.Index;
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // An omitted feedback argument arrives with null bytes; the feedback is then written
            // into WS 0-11 instead, so the later steps never index a null array.
            if (_mF_LCTYPE_1._MF_LINK_FC == null)
            {
                byte[] bytes1 = _MF_ADDR;
                int index1 = 0;
                _mF_LCTYPE_1._MF_LINK_FC = bytes1;
                int num1 = index1;
                _mF_LCTYPE_1._MF_LNKO_FC = num1;
            }
            this._MF_PERFORM_169_0(ref _mF_LCTYPE_1);
            if (Alphanumeric.CompareAlphaToAllAlpha(_mF_LCTYPE_1._MF_LINK_FC, _mF_LCTYPE_1._MF_LNKO_FC, CEEGQDT._MF_LITBLOCK, 15, 12, (byte) 1) == 0)
                this._MF_PERFORM_169_1(ref _mF_LCTYPE_1);
            // Runs on every call, so the feedback area is rebuilt whatever the earlier steps left
            // in it.
            this._MF_PERFORM_169_2(ref _mF_LCTYPE_1);
            // True only when the binding is WS offset 0, that is, when the fallback above was
            // used.
            if (Reference.CompareAddressToAddress(_MF_ADDR, 0, _mF_LCTYPE_1._MF_LINK_FC, _mF_LCTYPE_1._MF_LNKO_FC) == flag)
                _mF_LCTYPE_1._MF_LINK_FC = (byte[]) null;
        }
        finally
        {
            Control.ProgramExit(runUnitThread);
        }
        return this.returnValue;
    }

    private bool secondByteIs232(byte[] _MF_ADDR, int _MF_ADDO) => (int) _MF_ADDR[_MF_ADDO + 1] == 232;

    /// <summary>
    /// Only the exact byte value 1 counts; 0 from the init or any other value reads as false.
    /// </summary>
    private bool parentisascii_0000356A() => 1 == (int) this.parentAsciiFlag;

    [CompilerGenerated]
    private void _MF_INITDAT_000000A9(ref CEEGQDT._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_ADDR = this._MF_WSBLOCK;
        // Field resets happen only on the first call after construction or _MF_CANCEL; later calls
        // keep the flags and returnValue from before.
        if (this._MF_FIRST_TIME_1 == 0)
        {
            this._MF_FIRST_TIME_1 = 1;
            this.wsHalfword = (ushort) 0;
            this.codesetDirection = (byte) 0;
            this.parentAsciiFlag = (byte) 0;
            this.returnValue = 0;
        }
        // Fetched by name on every call, not only the first.
        Reference externalData = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, (IObjectControl) this);
        _MF_LCDATA._MF_LINK_EXT = externalData.Bytes;
        _MF_LCDATA._MF_LNKO_EXT = externalData.Index;
    }

    /// <summary>
    /// Only clears the first-time flag; the cached CODESET instances and the WS contents are kept.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (this._MF_FIRST_TIME_1 == 0)
            return;
        this._MF_FIRST_TIME_1 = 0;
    }

    public CEEGQDT()
    {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[24];
    }
}
