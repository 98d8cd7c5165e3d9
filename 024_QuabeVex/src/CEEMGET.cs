/*
 * Implements the CEEMGET entry. It builds a 12-byte feedback code from fixed literals and, when
 * parentIsAsciiFlag is 1, passes that code, part of the caller's condition token and 80 bytes of
 * its message area through CODESET. _CEEMGET binds the caller's addresses into a local struct and
 * uses working storage when no feedback area is given. It then runs _MF_PERFORM_169_0, an empty
 * step when the code matches a repeated literal, and finally _MF_PERFORM_169_2. CODESET instances
 * are loaded on first use and cached in the instance.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

[CallableAttribute()]
[SettingsAttribute(0, 19620, 0)]
[CharsetAttribute("ASCII")]
public partial class CEEMGET : IObjectControl
{
    private UInt16 halfwordWork;
    private byte codesetDirection;
    private byte parentIsAsciiFlag;
    /// <summary>
    /// This is the value returned by _CEEMGET. _MF_INITDAT_000000A9 zeroes it only on the first
    /// call after construction or cancel.
    /// </summary>
    internal int returnCode;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_4;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_5;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_6;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_7;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Int32 _MF_FIRST_TIME_1;

    /// <summary>
    /// The 24 bytes hold two things. Offsets 0 to 11 hold the feedback code when the caller passes
    /// none, and offsets 16 to 19 hold the 4-byte selector passed to CODESET.
    /// </summary>
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [CallableAttribute()]
    public int _CEEMGET(Reference cobolAddress1,
         Reference cobolAddress2,
         Reference cobolAddress3,
         Reference FC)
    {
        bool _MF_TEST_1 = true;
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_RUTHREAD = default(RunUnitThread);
        byte[] _MF_COBOL_LITERALS = _MF_LITBLOCK;
        try
        {
            _MF_RUTHREAD = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference _MF_REFADDR_1 = cobolAddress1;
            _MF_LCDATA.conditionToken = _MF_REFADDR_1.Bytes;
            _MF_LCDATA.conditionTokenOffset = _MF_REFADDR_1.Index;
            _MF_REFADDR_1 = cobolAddress2;
            _MF_LCDATA.messageArea = _MF_REFADDR_1.Bytes;
            _MF_LCDATA.messageAreaOffset = _MF_REFADDR_1.Index;
            _MF_REFADDR_1 = cobolAddress3;
            _MF_LCDATA.messageIndex = _MF_REFADDR_1.Bytes;
            _MF_LCDATA.messageIndexOffset = _MF_REFADDR_1.Index;
            Reference _MF_REFADDR_3 = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_REFADDR_3.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_REFADDR_3.Index;
            byte[] _MF_LINKADDR_1 = _MF_WSBLOCK;
            // With no FC array, the feedback code is built in working storage at offset 0, so the
            // later steps always have 12 writable bytes.
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                byte[] _MF_ADDRV_1 = _MF_LINKADDR_1;
                int _MF_ADDRO_2 = 0;
                _MF_LCDATA._MF_LINK_FC = _MF_ADDRV_1;
                _MF_LCDATA._MF_LNKO_FC = _MF_ADDRO_2;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // CompareAlphaToAllAlpha returns 0 when FC's 12 bytes all equal the one-byte literal
            // at offset 15 of the literal block. Only then does _MF_PERFORM_169_1 run.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_COBOL_LITERALS, 15, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            // When FC still points at the working-storage fallback, the local link is cleared.
            if (Reference.CompareAddressToAddress(_MF_LINKADDR_1, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_TEST_1)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        finally
        {
            Control.ProgramExit(_MF_RUTHREAD);
        }
        return returnCode;
    }

    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        byte[] _MF_COBOL_LITERALS = _MF_LITBLOCK;
        // Builds the feedback code. All 12 bytes are zeroed, bytes 0-1 and 2-3 come from literals
        // at 0 and 2, byte 4 is set to 96, bytes 5-7 come from the literal at 4, and bytes 8-11
        // stay zero.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_COBOL_LITERALS, 0, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_COBOL_LITERALS, 2, 2);
        Buffer.BlockCopy(_MF_COBOL_LITERALS, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)96;
        // Before each of the three CODESET calls, a fresh 4-byte selector is written at
        // working-storage offset 16 and codesetDirection is reset to 0. Both are passed by
        // reference, so an earlier call may have changed them.
        if (parentisascii_0000356A())
        {
            codesetDirection = 0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_COBOL_LITERALS, 7, 4);
            IObjectControl _MF_IREF_SUB_COB_3 = this._MF_CIPTR_1;
            if (_MF_IREF_SUB_COB_3 == null)
            {
                _MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this);
                _MF_IREF_SUB_COB_3 = this._MF_CIPTR_1;
            }
            // Converts bytes 5-7 of the feedback code just built. Each call overwrites returnCode,
            // so after the third call only its result remains.
            returnCode = ((CODESET)_MF_IREF_SUB_COB_3)._CODESET(ref codesetDirection, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3, (int)-1207959552));
            codesetDirection = 0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_COBOL_LITERALS, 7, 4);
            IObjectControl _MF_IREF_SUB_COB_5 = this._MF_CIPTR_2;
            if (_MF_IREF_SUB_COB_5 == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this);
                _MF_IREF_SUB_COB_5 = this._MF_CIPTR_2;
            }
            // This uses the same span, offsets 5-7, but in the caller's condition token.
            returnCode = ((CODESET)_MF_IREF_SUB_COB_5)._CODESET(ref codesetDirection, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA.conditionToken, (_MF_LCDATA.conditionTokenOffset + 5), 3, (int)-1207959552));
            codesetDirection = 0;
            // The message area gets the selector from literal offset 11 instead of 7, and the call
            // covers 80 bytes from the area's offset.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_COBOL_LITERALS, 11, 4);
            IObjectControl _MF_IREF_SUB_COB_7 = this._MF_CIPTR_3;
            if (_MF_IREF_SUB_COB_7 == null)
            {
                _MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this);
                _MF_IREF_SUB_COB_7 = this._MF_CIPTR_3;
            }
            returnCode = ((CODESET)_MF_IREF_SUB_COB_7)._CODESET(ref codesetDirection, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA.messageArea, (_MF_LCDATA.messageAreaOffset), 80, (int)-1207959552));
        }
    }

    /// <summary>
    /// This method has no statements, so the matching-literal branch in _CEEMGET changes nothing.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
    }

    /// <summary>
    /// Returns true when the byte just after the given offset is 232. The array must extend to
    /// offset + 1, or indexing throws.
    /// </summary>
    [SpecialName]
    private Boolean secondByteIsMarker(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return (((_MF_ADDR[_MF_ADDO + 1] == 232)));
    }

    [SpecialName]
    private Boolean parentisascii_0000356A()
    {
        return (((1 == parentIsAsciiFlag)));
    }

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            halfwordWork = 0;
            codesetDirection = 0;
            parentIsAsciiFlag = 0;
            returnCode = 0;
        }
        // This runs on every call because the local struct starts empty each time.
        Reference _MF_REFADDR_1 = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, (IObjectControl)this);
        _MF_LCDATA.leExternal = _MF_REFADDR_1.Bytes;
        _MF_LCDATA.leExternalOffset = _MF_REFADDR_1.Index;
    }

    public void _MF_CANCEL()
    {
        // Only the first-call flag is cleared. Working storage and the cached CODESET instances
        // are kept, and the next call runs first-call setup again.
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    public CEEMGET()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] leExternal;
        public int leExternalOffset;
        public byte[] conditionToken;
        public int conditionTokenOffset;
        public byte[] messageArea;
        public int messageAreaOffset;
        public byte[] messageIndex;
        public int messageIndexOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;

}
