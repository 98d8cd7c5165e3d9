/*
 * Builds a 12-byte feedback code from a static literal block in the caller's feedback area and
 * returns the MESSAGE_VAL field. _CEEMSG takes three references (condition token value, severity
 * area and feedback area) and stores each as array and offset in a per-call struct. When the
 * feedback area is null, working storage is used instead. After the first-time reset and
 * _MF_PERFORM_169_0, _MF_PERFORM_169_2 writes the code. When MESSAGE_REF is 1 it then makes two
 * CODESET calls on separately cached instances, first on bytes 5 to 7 of the feedback area and
 * then on bytes 5 to 7 of the condition token value; only the second call's result is returned.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.FileHandler;

[Callable]
[Charset("ASCII")]
[Settings(0, 19620, 0)]
public partial class CEEMSG : QuabeVex.COBOL.Program.IObjectControl
{
    #region Program Level data items

    private UInt16 MESSAGE_CB;
    /// <summary>
    /// Severity byte passed by reference to both CODESET calls. It is zeroed before each one, so
    /// the second call does not start from what the first left.
    /// </summary>
    private Byte MESSAGE_SEV;
    /// <summary>
    /// Only the value 1 lets _MF_PERFORM_169_2 make the two CODESET calls. The first-time reset
    /// sets it to 0.
    /// </summary>
    private Byte MESSAGE_REF;
    /// <summary>
    /// Return value of _CEEMSG. The second CODESET call overwrites the first call's result, and a
    /// call that skips the conversions returns the value already held.
    /// </summary>
    internal Int32 MESSAGE_VAL;

    #endregion

    #region Program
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
    private Int32 _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly Byte[] _MF_LITBLOCK = new Byte[]       {0x00, 0x04, // 0 severity 4 (169_2 sets byte 4 to x'60', severity 4)
      0x0C, 0xDF, // 2 message 3295 (CEE36V): the service is not available here
      0xC3, 0xC5, 0xC5, // 4 facility ID 'CEE' (EBCDIC)
      0x00, 0x00, 0x00, 0x03, // 7 CODESET length of the facility ID
      0x00 // 11 the all-zero feedback code
    };


    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        set
        {
            this._MF_control = value;
        }
    }

    #region Runtime methods

    [SpecialName]

    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // The fill runs first so that feedback bytes 8 to 11, untouched by the copies below, never
        // keep old data. Traced result: bytes 0 to 3 from literal bytes 0 to 3, byte 4 = 0x60,
        // bytes 5 to 7 from literal bytes 4 to 6, bytes 8 to 11 = 0x40.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, 0x40, 1 * 12);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 1 * 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 2, 1 * 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 1 * 3);
        _MF_LCDATA._MF_LINK_FC[(_MF_LCDATA._MF_LNKO_FC + 4)] = 0x60;
        // Otherwise the feedback code stays as written above and MESSAGE_VAL keeps its earlier
        // value.
        if (this.parentisascii_00003569())
        {
            this.MESSAGE_SEV = (Byte)0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 7, 4);
            IObjectControl si = this._MF_CIPTR_1;
            if (si == null)
            {
                this._MF_CIPTR_1 = (IObjectControl)Control.Load(typeof(CODESET).TypeHandle, ((IObjectControl)this));
                si = this._MF_CIPTR_1;
            }
            this.MESSAGE_VAL = ((CODESET)si)._CODESET(ref this.MESSAGE_SEV, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3, -1207959552));
            // Severity and the four staged bytes are set again so the second conversion gets the
            // same inputs as the first.
            this.MESSAGE_SEV = (Byte)0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 7, 4);
            // A second instance, cached separately in _MF_CIPTR_2, serves this call instead of
            // reusing _MF_CIPTR_1.
            IObjectControl si_0 = this._MF_CIPTR_2;
            if (si_0 == null)
            {
                this._MF_CIPTR_2 = (IObjectControl)Control.Load(typeof(CODESET).TypeHandle, ((IObjectControl)this));
                si_0 = this._MF_CIPTR_2;
            }
            // The target is bytes 5 to 7 of the buffer in LE_FORMATTED_CODE_MSG, which _CEEMSG
            // fills from Condition_Token_Value rather than from the feedback area.
            this.MESSAGE_VAL = ((CODESET)si_0)._CODESET(ref this.MESSAGE_SEV, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA.LE_FORMATTED_CODE_MSG, (_MF_LCDATA.LE_FORMATTED_CODE_MSG_PARMO + 5), 3, -1207959552));
        }
    }

    [SpecialName]

    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
    }

    #endregion

    #region Miscellaneous runtime methods

    [SpecialName]
    private Boolean bit17_bitp(Byte[] _MF_ADDR, Int32 _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [SpecialName]
    private Boolean parentisascii_00003569()
    {
        return 1 == this.MESSAGE_REF;
    }

    #endregion

    #region Runtime type data

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public Byte[] LE_CONDITION_TOKEN_VALUE;
        public int LE_CONDITION_TOKEN_VALUE_PARMO;
        public Byte[] LE_FORMATTED_CODE_MSG;
        public int LE_FORMATTED_CODE_MSG_PARMO;
        public Byte[] LE_SEVERITY_CODE_MSG;
        public int LE_SEVERITY_CODE_MSG_PARMO;
        public Byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    };

    #endregion

    #region Callable methods

    [Callable]
    public Int32 _CEEMSG(Reference Condition_Token_Value, Reference SEVERITY, Reference FC)
    {
        Boolean b2tmp = true;
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread rt = null;
        try
        {
            rt = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            // Condition_Token_Value is kept in the LE_FORMATTED_CODE_MSG pair, where the second
            // CODESET call reads it.
            Reference RWTMP1 = Condition_Token_Value;
            _MF_LCDATA.LE_FORMATTED_CODE_MSG = RWTMP1.Bytes;
            _MF_LCDATA.LE_FORMATTED_CODE_MSG_PARMO = RWTMP1.Index;
            RWTMP1 = SEVERITY;
            _MF_LCDATA.LE_SEVERITY_CODE_MSG = RWTMP1.Bytes;
            _MF_LCDATA.LE_SEVERITY_CODE_MSG_PARMO = RWTMP1.Index;
            RWTMP1 = FC;
            _MF_LCDATA._MF_LINK_FC = RWTMP1.Bytes;
            _MF_LCDATA._MF_LNKO_FC = RWTMP1.Index;
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // A null feedback buffer is redirected to working-storage offset 0, so the later
            // 12-byte write still has somewhere to go.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                Byte[] _lc = _MF_WSBLOCK;
                int _loc = (int)(0);
                _MF_LCDATA._MF_LINK_FC = _lc;
                _MF_LCDATA._MF_LNKO_FC = _loc;
            }
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            // Compares all 12 feedback bytes with the literal byte at offset 11, repeated; 0 means
            // every byte matches.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
            {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            this._MF_PERFORM_169_2(ref _MF_LCDATA);
            // True only when the feedback area is the working-storage substitute set above; the
            // reference is then cleared.
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, /* Zero offset on new _MF_WSBLOCK */0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == b2tmp)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally
        {
            // Runs even if a step throws; rt is null when ProgramEnter failed.
            Control.ProgramExit(rt);
        }
        return this.MESSAGE_VAL;
    }
    #endregion

    #region Miscellaneous runtime methods

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Zeroes the MESSAGE items only on the first call after construction or _MF_CANCEL.
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            this.MESSAGE_CB = (UInt16)(0);
            this.MESSAGE_SEV = 0;
            this.MESSAGE_REF = 0;
            this.MESSAGE_VAL = (Int32)(0);
        }
        // Looked up on every call; its array and offset go into the per-call struct.
        Reference RWTMP = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.LE_CONDITION_TOKEN_VALUE = RWTMP.Bytes;
        _MF_LCDATA.LE_CONDITION_TOKEN_VALUE_PARMO = RWTMP.Index;
    }
    #endregion

    #region _MF_CANCEL
    /// <summary>
    /// Resets only the first-time flag; working storage and both cached CODESET instances survive.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    #endregion

    #region Constructor

    /// <summary>
    /// The flag starts at 0, so the first call runs the first-time reset.
    /// </summary>
    public CEEMSG()
    {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new Byte[24];
    }
    #endregion

    #endregion

}
