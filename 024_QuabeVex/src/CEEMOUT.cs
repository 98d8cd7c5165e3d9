/*
 * Implements the CEEMOUT entry, which copies a length-prefixed message into a 121-byte
 * blank-filled buffer and drives a file handler through a 216-byte control block in working
 * storage. _CEEMOUT binds the caller's message, destination and feedback addresses, and uses
 * working storage at offset 128 when no feedback area is given. It runs _MF_PERFORM_169_0, then
 * _MF_PERFORM_169_1 only when the feedback code matches a repeated literal, then
 * _MF_PERFORM_169_2. First-call setup fills the control block from a literal template, and
 * _MF_CANCEL may call the handler before resetting that setup.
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
public partial class CEEMOUT : IObjectControl
{
    private byte outputFlag;
    private UInt16 halfwordWork;
    private byte codesetDirection;
    private byte parentIsAsciiFlag;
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
    protected internal IObjectControl _MF_CIPTR_8;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_9;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_10;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_11;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_12;
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_13;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Int32 _MF_FIRST_TIME_1;

    /// <summary>
    /// The 688 bytes are laid out as follows. The message buffer is at 0-120, the feedback fallback
    /// at 128-139 and the file status at 144. Two-byte fields sit at 152, 168, 176 and 184, and the
    /// CODESET selector at 192-195. The 216-byte handler block is at 472-687, since 472 + 216 =
    /// 688.
    /// </summary>
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    /// <summary>
    /// Loads GARDELIO once into _MF_CIPTR_1 and writes 250 and the low byte of _MF_FHPARAM at block
    /// offsets 68-69. It passes that pair and the whole block to EXTFH, then moves the block's
    /// status to offset 144. The byte cast keeps only the low 8 bits, so 128 stays 128 but 256
    /// would become 0.
    /// </summary>
    [SpecialName]
    private void callFileHandler(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        IObjectControl _MF_IREF_FH_INTERNAL_1 = this._MF_CIPTR_1;
        if (_MF_IREF_FH_INTERNAL_1 == null)
        {
            _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            _MF_IREF_FH_INTERNAL_1 = this._MF_CIPTR_1;
        }
        GARDELIO _MF_REF_3 = (GARDELIO)_MF_IREF_FH_INTERNAL_1;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        _MF_WSBLOCK[472 + 68] = 250;
        _MF_WSBLOCK[472 + 69] = (byte)_MF_FHPARAM;
        _MF_REF_3.EXTFH(new Reference(_MF_WSBLOCK, (472 + 68), 2), new Reference(_MF_WSBLOCK, 472, 216));
        Helper.MoveStatusE(_MF_WSBLOCK, 472, _MF_WSBLOCK, 144, this);
    }

    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Boolean _MF_TEST_1 = true;
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        byte[] _MF_COBOL_LITERALS = _MF_LITBLOCK;
        // This runs at the end of every call. When parentIsAsciiFlag is 1, bytes 5-7 of the
        // feedback code go through CODESET with the selector from literal offset 0, and the result
        // overwrites returnCode.
        if (parentisascii_00003AB0())
        {
            codesetDirection = 0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 192, _MF_COBOL_LITERALS, 0, 4);
            IObjectControl _MF_IREF_SUB_COB_9 = this._MF_CIPTR_2;
            if (_MF_IREF_SUB_COB_9 == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this);
                _MF_IREF_SUB_COB_9 = this._MF_CIPTR_2;
            }
            returnCode = ((CODESET)_MF_IREF_SUB_COB_9)._CODESET(ref codesetDirection, new Reference(_MF_WSBLOCK, 192, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3, (int)-1207959552));
        }
        // The local feedback link is cleared when it refers to the working-storage fallback at
        // 128, after the CODESET step has used it.
        if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 128, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_TEST_1)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }

    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        _MF_PERFORM_169_3(ref _MF_LCDATA);
        if (parentisascii_00003AB0())
        {
            // Fills the 121-byte buffer with 32, the ASCII space, for an ASCII parent and with 64
            // otherwise. Bytes past the copied message keep that fill.
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 121);
        }
        else
        {
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)64, 121);
        }
        // The first two bytes are a big-endian signed length, with the high byte sign-extended
        // through sbyte. Bytes 0x01 0x2C give 300, clamped to 121. Bytes 0xFF 0xFE give -256 + 254
        // = -2, clamped to 0, so nothing is copied.
        int messageLength = ((sbyte)_MF_LCDATA.messageString[_MF_LCDATA.messageStringOffset] << 8) + _MF_LCDATA.messageString[_MF_LCDATA.messageStringOffset + 1];
        messageLength = Math.Max(0, Math.Min(messageLength, 121));
        // Copies the text after the length prefix. The caller's array must hold offset + 2 +
        // length bytes, or BlockCopy throws.
        Buffer.BlockCopy(_MF_LCDATA.messageString, (_MF_LCDATA.messageStringOffset + 2), _MF_WSBLOCK, (0), messageLength);
        _MF_PERFORM_169_4(ref _MF_LCDATA);
        _MF_PERFORM_169_5(ref _MF_LCDATA);
    }

    [CallableAttribute()]
    public int _CEEMOUT(Reference cobolAddress1,
         Reference cobolAddress2,
         Reference FC)
    {
        byte[] _MF_COBOL_LITERALS = _MF_LITBLOCK;
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_RUTHREAD = default(RunUnitThread);
        try
        {
            _MF_RUTHREAD = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference _MF_REFADDR_1 = cobolAddress1;
            _MF_LCDATA.messageString = _MF_REFADDR_1.Bytes;
            _MF_LCDATA.messageStringOffset = _MF_REFADDR_1.Index;
            _MF_REFADDR_1 = cobolAddress2;
            _MF_LCDATA.destination = _MF_REFADDR_1.Bytes;
            _MF_LCDATA.destinationOffset = _MF_REFADDR_1.Index;
            Reference _MF_REFADDR_3 = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_REFADDR_3.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_REFADDR_3.Index;
            // With no caller feedback area, the code is built at working-storage offset 128, clear
            // of the message buffer and the handler block.
            byte[] _MF_LINKADDR_1 = _MF_WSBLOCK;
            if (_MF_LCDATA._MF_LINK_FC == null)
            {
                byte[] _MF_ADDRV_1 = _MF_LINKADDR_1;
                int _MF_ADDRO_2 = 128;
                _MF_LCDATA._MF_LINK_FC = _MF_ADDRV_1;
                _MF_LCDATA._MF_LNKO_FC = _MF_ADDRO_2;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // Compares FC's 12 bytes with the one-byte literal at offset 13, repeated. A result of
            // 0 means every byte matches, and only then is the message buffer built.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_COBOL_LITERALS, 13, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            _MF_PERFORM_169_2(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_RUTHREAD);
        }
        return returnCode;
    }

    [SpecialName]
    private Boolean secondByteIsMarker(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return (((_MF_ADDR[_MF_ADDO + 1] == 232)));
    }

    [SpecialName]
    private Boolean outputFlagOn()
    {
        return (((1 == outputFlag)));
    }

    [SpecialName]
    private Boolean parentisascii_00003AB0()
    {
        return (((1 == parentIsAsciiFlag)));
    }

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            // Copies the 216-byte block template from literal offset 31. It then stores a 32-bit
            // pointer to working-storage offset 0, the message buffer, at block offset 160.
            _MF_FIRST_TIME_1 = 1;
            byte[] _MF_COBOL_LITERALS = _MF_LITBLOCK;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 472, _MF_COBOL_LITERALS, 31, 216);
            Comp5.Store32bit(Reference.GetPointer32(_MF_WSBLOCK, (0), 0, this), _MF_WSBLOCK, (472 + 160));
            outputFlag = 0;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 152, (byte)0, 2);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 168, _MF_COBOL_LITERALS, 247, 2);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 176, _MF_COBOL_LITERALS, 249, 2);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 184, _MF_COBOL_LITERALS, 24, 2);
            halfwordWork = 0;
            codesetDirection = 0;
            parentIsAsciiFlag = 0;
            returnCode = 0;
        }
        Reference _MF_REFADDR_1 = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, (IObjectControl)this);
        _MF_LCDATA.leExternal = _MF_REFADDR_1.Bytes;
        _MF_LCDATA.leExternalOffset = _MF_REFADDR_1.Index;
    }

    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            // An open message file (FCD +7 below 128) is closed, so its records reach the file.
            if (128U > _MF_WSBLOCK[472 + 7])
            {
                _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
                // A default local struct is enough here because callFileHandler works only on
                // working storage. The 128 becomes the operation byte that follows 250.
                callFileHandler(128, ref _MF_LCDATA);
            }
            _MF_FIRST_TIME_1 = 0;
        }
    }

    public CEEMOUT()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[688];
    }

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] leExternal;
        public int leExternalOffset;
        public byte[] messageString;
        public int messageStringOffset;
        public byte[] destination;
        public int destinationOffset;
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
