/*
 * Fills the caller's 12-byte feedback area with a code assembled from a static literal block and
 * returns the RESUME_MSG field as its status. Each call to _CEEMRCR brackets its work between
 * ProgramEnter and ProgramExit. Inside, the first call after construction or _MF_CANCEL zeroes the
 * four RESUME items, and the caller's references become array-and-offset pairs. A missing feedback
 * area is replaced by the start of working storage. _MF_PERFORM_169_2 writes the code, and when
 * RESUME_REF is 1 it runs bytes 5 to 7 through a CODESET instance loaded on first use and kept in
 * _MF_CIPTR_1.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.FileHandler;

[Settings(0, 19620, 0)]
[Charset("ASCII")]
[Callable]
public partial class CEEMRCR : QuabeVex.COBOL.Program.IObjectControl
{
    #region Program Level data items

    private UInt16 RESUME_CB;
    /// <summary>
    /// Severity passed by reference to CODESET, so that call can change it; it is reset to 0 just
    /// before the call.
    /// </summary>
    private Byte RESUME_SV;
    /// <summary>
    /// Only the value 1 makes _MF_PERFORM_169_2 run the CODESET step. The first-time reset sets it
    /// to 0.
    /// </summary>
    private Byte RESUME_REF;
    /// <summary>
    /// Written only by the first-time reset and by the CODESET step, so a call that skips that step
    /// returns whatever an earlier call left here.
    /// </summary>
    internal Int32 RESUME_MSG;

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
        // The 0x40 fill must precede the copies. The copies and the byte-4 store reach only bytes
        // 0 to 7, so without the fill bytes 8 to 11 would keep caller data.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, 0x40, 1 * 12);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 1 * 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 2, 1 * 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 1 * 3);
        // Byte 4 sits between the two copied ranges and is the one byte set directly rather than
        // taken from the literal block.
        _MF_LCDATA._MF_LINK_FC[(_MF_LCDATA._MF_LNKO_FC + 4)] = 0x60;
        if (this.parentisascii_0000356A())
        {
            this.RESUME_SV = (Byte)0;
            // Staged in working storage because CODESET receives these four bytes through a
            // Reference at offset 16 of that block.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 7, 4);
            IObjectControl si = this._MF_CIPTR_1;
            if (si == null)
            {
                this._MF_CIPTR_1 = (IObjectControl)Control.Load(typeof(CODESET).TypeHandle, ((IObjectControl)this));
                si = this._MF_CIPTR_1;
            }
            // Feedback bytes 5 to 7 are converted in place. The result becomes the status that
            // _CEEMRCR returns.
            this.RESUME_MSG = ((CODESET)si)._CODESET(ref this.RESUME_SV, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3, -1207959552));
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
    private Boolean parentisascii_0000356A()
    {
        return 1 == this.RESUME_REF;
    }

    #endregion

    #region Runtime type data

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public Byte[] LE_FORMATTED_CODE_MSG;
        public int LE_FORMATTED_CODE_MSG_PARMO;
        public Byte[] LE_CONDITION_TOKEN_VALUE;
        public int LE_CONDITION_TOKEN_VALUE_PARMO;
        public Byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    };

    #endregion

    #region Callable methods

    [Callable]

    public Int32 _CEEMRCR(Reference Platform_Fault_Id, Reference FC)
    {
        Boolean b2tmp = true;
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread rt = null;
        try
        {
            // The result is kept for the finally block. It stays null if entering throws.
            rt = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference RWTMP1 = Platform_Fault_Id;
            _MF_LCDATA.LE_FORMATTED_CODE_MSG = RWTMP1.Bytes;
            _MF_LCDATA.LE_FORMATTED_CODE_MSG_PARMO = RWTMP1.Index;
            RWTMP1 = FC;
            _MF_LCDATA._MF_LINK_FC = RWTMP1.Bytes;
            _MF_LCDATA._MF_LNKO_FC = RWTMP1.Index;
            Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // With no feedback area supplied, the routine still writes its 12-byte code, but into
            // working-storage bytes 0 to 11.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                Byte[] _lc = _MF_WSBLOCK;
                int _loc = (int)(0);
                _MF_LCDATA._MF_LINK_FC = _lc;
                _MF_LCDATA._MF_LNKO_FC = _loc;
            }
            this._MF_PERFORM_169_0(ref _MF_LCDATA);
            // The 12 feedback bytes are tested against the literal byte at offset 11, repeated
            // once per byte; a result of 0 selects _MF_PERFORM_169_1.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
            {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            // Runs whatever the test above found, so the feedback area ends up holding the code
            // built there.
            this._MF_PERFORM_169_2(ref _MF_LCDATA);
            // True only when the feedback area is still the working-storage substitute chosen for
            // a null caller buffer; the reference is then cleared.
            if (Reference.CompareAddressToAddress(_MF_WSBLOCK, /* Zero offset on new _MF_WSBLOCK */0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == b2tmp)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally
        {
            Control.ProgramExit(rt);
        }
        // Read after ProgramExit; a call that throws never reaches this return.
        return this.RESUME_MSG;
    }
    #endregion

    #region Miscellaneous runtime methods

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // RESUME items are zeroed only on the first call or after _MF_CANCEL; otherwise they carry
        // the values from the previous call.
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            this.RESUME_CB = (UInt16)(0);
            this.RESUME_SV = 0;
            this.RESUME_REF = 0;
            this.RESUME_MSG = (Int32)(0);
        }
        // Fetched on each call, with its array and offset stored in the per-call struct.
        Reference RWTMP = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.LE_CONDITION_TOKEN_VALUE = RWTMP.Bytes;
        _MF_LCDATA.LE_CONDITION_TOKEN_VALUE_PARMO = RWTMP.Index;
    }
    #endregion

    #region _MF_CANCEL
    /// <summary>
    /// Clearing the flag makes the next call re-zero the RESUME items; nothing else is reset.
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
    /// Working storage starts as 24 zero bytes and the flag as 0, so the first call zeroes the data
    /// items.
    /// </summary>
    public CEEMRCR()
    {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new Byte[24];
    }
    #endregion

    #endregion

}
