/*
 * Splits a condition token passed by reference into separate output fields and writes a 12-byte
 * feedback code; token bytes 0 to 11 are read. _CEEDCOD stores each argument's byte array and
 * offset in a local struct. It then runs three steps in a fixed order. _MF_PERFORM_169_0 asks
 * CGPIINFO about the caller, converts token and facility bytes through CODESET for an ASCII
 * caller, and fills the feedback code. _MF_PERFORM_169_1 copies the token fields out, only when
 * the feedback matches a fill literal. _MF_PERFORM_169_2 converts the bytes back for ASCII
 * callers. parentAscii carries the caller check from the first step to the last, and the 40-byte
 * working block holds the feedback when none is passed.
 */
using System;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
public partial class CEEDCOD : QuabeVex.COBOL.Program.IObjectControl
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {get{ return _MF_control;} set{ _MF_control = value;}}

    /// <summary>
    /// Request and reply word for CGPIINFO: 2 is sent in, and a reply of 3 marks the caller as
    /// ASCII.
    /// </summary>
    private ushort callerInfo;

    /// <summary>
    /// Mode value passed by reference to CODESET: 1 for the inbound conversion in
    /// _MF_PERFORM_169_0, 0 for the outbound conversion in _MF_PERFORM_169_2.
    /// </summary>
    private byte codesetMode;

    /// <summary>
    /// Set to 1 by _MF_PERFORM_169_0 when CGPIINFO replies 3 and read through
    /// parentisascii_0000361B, so conversion back happens only on a call that also converted
    /// inbound.
    /// </summary>
    private byte parentAscii;

    /// <summary>
    /// Overwritten by every external call, so _CEEDCOD returns the last result: CGPIINFO's for a
    /// non-ASCII caller, otherwise the final CODESET call in _MF_PERFORM_169_2.
    /// </summary>
    internal int returnCode;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   private QuabeVex.COBOL.Program.ObjectControl _MF_control;
   /// <summary>
   /// Each CODESET or CGPIINFO call site caches its own loaded instance in one of these six slots;
   /// the slot is filled on first use and reused by later calls on this object.
   /// </summary>
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
   /// <summary>
   /// Zero means _MF_INITDAT_000000A9 still has to reset the scalar fields; _MF_CANCEL sets it back
   /// to zero.
   /// </summary>
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   private int _MF_FIRST_TIME_1;
   /// <summary>
   /// Bytes 0 to 11 hold FC when the caller passes none, bytes 16 and 24 hold the parity scratch
   /// for _MF_PERFORM_169_1, and bytes 32 to 35 hold the literal handed to CODESET.
   /// </summary>
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   private byte[] _MF_WSBLOCK;
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   private static readonly byte[] _MF_LITBLOCK;

    /// <summary>
    /// For the external block and for each argument, holds the backing byte array and the start
    /// offset within it; every field is addressed as array[offset + n].
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_EXT_LeExternal;
        public int _MF_EXTO_LeExternal;
        public byte[] _MF_LINK_Token;
        public int _MF_LNKO_Token;
        public byte[] _MF_LINK_C1;
        public int _MF_LNKO_C1;
        public byte[] _MF_LINK_C2;
        public int _MF_LNKO_C2;
        public byte[] _MF_LINK_Case;
        public int _MF_LNKO_Case;
        public byte[] _MF_LINK_Severity;
        public int _MF_LNKO_Severity;
        public byte[] _MF_LINK_Control;
        public int _MF_LNKO_Control;
        public byte[] _MF_LINK_FacilityId;
        public int _MF_LNKO_FacilityId;
        public byte[] _MF_LINK_ISInfo;
        public int _MF_LNKO_ISInfo;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }

    /// <summary>
    /// Calls CODESET with mode 0 on FC bytes 5 to 7, token bytes 5 to 7 and the three facility
    /// bytes for an ASCII caller, then drops the FC link if it points at working storage. Always
    /// returns true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_COND = true;
        byte[] _MF_WS = _MF_WSBLOCK;
        if(parentisascii_0000361B())
        {
            // The mode and the four literal bytes at working storage 32 are reset before each call
            // because both are passed by reference and the previous call may have changed them.
            codesetMode = (byte)0;
            Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 0, 4);
            {
                IObjectControl _MF_L1_UniqueID_160_1_w = _MF_CIPTR_1;
                if (_MF_L1_UniqueID_160_1_w == null) _MF_L1_UniqueID_160_1_w = _MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl) this);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_L1_UniqueID_160_1_w)._CODESET(ref codesetMode, new Reference(_MF_WS, 32, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            }
            codesetMode = (byte)0;
            Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 0, 4);
            {
                IObjectControl _MF_L1_UniqueID_161_1_w = _MF_CIPTR_2;
                if (_MF_L1_UniqueID_161_1_w == null) _MF_L1_UniqueID_161_1_w = _MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl) this);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_L1_UniqueID_161_1_w)._CODESET(ref codesetMode, new Reference(_MF_WS, 32, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 5, 3, -1207959552));
            }
            codesetMode = (byte)0;
            Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 0, 4);
            {
                IObjectControl _MF_L1_UniqueID_162_1_w = _MF_CIPTR_3;
                if (_MF_L1_UniqueID_162_1_w == null) _MF_L1_UniqueID_162_1_w = _MF_CIPTR_3 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl) this);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_L1_UniqueID_162_1_w)._CODESET(ref codesetMode, new Reference(_MF_WS, 32, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FacilityId, _MF_LCDATA._MF_LNKO_FacilityId, 3, -1207959552));
            }
        }
        // True only when _CEEDCOD bound FC to working storage offset 0, which happens when the
        // caller passed no feedback array.
        if(Reference.CompareAddressToAddress(_MF_WS, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_COND)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
    }

    /// <summary>
    /// Copies token bytes 0-1 to both Severity and C1, bytes 2-3 to C2, bytes 5-7 to FacilityId and
    /// bytes 8-11 to ISInfo, and sets Case and Control from literal pairs.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WS = _MF_WSBLOCK;
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_Case, _MF_LCDATA._MF_LNKO_Case, _MF_LITBLOCK, 4, 2);
        _MF_WS[16] = _MF_LCDATA._MF_LINK_Token[_MF_LCDATA._MF_LNKO_Token + 4];
        _MF_WS[24] = _MF_LCDATA._MF_LINK_Token[_MF_LCDATA._MF_LNKO_Token + 4];
        // Halving and doubling drops the low bit, so the comparison below tests whether token byte
        // 4 is even. With 6, 6/2*2 = 6 matches the copy and Control gets the pair at offset 6.
        // With 5, 5/2*2 = 4 differs and Control gets the pair at offset 4.
        _MF_WS[16] = unchecked((byte)(_MF_WS[16] / (byte)2));
        _MF_WS[16] = unchecked((byte)(_MF_WS[16] * (byte)2));
        if(_MF_WS[16] == _MF_WS[24])
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_Control, _MF_LCDATA._MF_LNKO_Control, _MF_LITBLOCK, 6, 2);
        }
        else
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_Control, _MF_LCDATA._MF_LNKO_Control, _MF_LITBLOCK, 4, 2);
        }
        Buffer.BlockCopy(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token, _MF_LCDATA._MF_LINK_Severity, _MF_LCDATA._MF_LNKO_Severity, 2);
        Buffer.BlockCopy(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token, _MF_LCDATA._MF_LINK_C1, _MF_LCDATA._MF_LNKO_C1, 2);
        Buffer.BlockCopy(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 2, _MF_LCDATA._MF_LINK_C2, _MF_LCDATA._MF_LNKO_C2, 2);
        Buffer.BlockCopy(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 5, _MF_LCDATA._MF_LINK_FacilityId, _MF_LCDATA._MF_LNKO_FacilityId, 3);
        Buffer.BlockCopy(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 8, _MF_LCDATA._MF_LINK_ISInfo, _MF_LCDATA._MF_LNKO_ISInfo, 4);
    }

    /// <summary>
    /// Runs first on every call. It detects an ASCII caller and runs the inbound CODESET
    /// conversions for one. It then zeroes FC and writes feedback for a high severity or a rejected
    /// facility.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WS = _MF_WSBLOCK;
        // Cleared on every call so an earlier ASCII caller's flag can't trigger the outbound
        // conversion for this one.
        parentAscii = (byte)0;
        callerInfo = (ushort)2;
        IObjectControl _MF_L1_UniqueID_159_1_w = _MF_CIPTR_4;
        if (_MF_L1_UniqueID_159_1_w == null) _MF_L1_UniqueID_159_1_w = _MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl) this);
        // CGPIINFO takes a two-byte binary field, so callerInfo is stored into a scratch buffer,
        // passed, and read back as the reply.
        byte[] callerInfoBuffer = new byte[2];
        Comp5.Store16bit((short)callerInfo, callerInfoBuffer, 0);
        returnCode = ((CGPIINFO)_MF_L1_UniqueID_159_1_w).go(new Reference(callerInfoBuffer, 0, (int)2, 184664065));
        callerInfo = (ushort)Comp5.Load32bitU(callerInfoBuffer, 0, 2);
        if(callerInfo == 3)
        {
            parentAscii = (byte)1;
            codesetMode = (byte)1;
            Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 0, 4);
            {
                IObjectControl _MF_L1_UniqueID_163_1_w = _MF_CIPTR_5;
                if (_MF_L1_UniqueID_163_1_w == null) _MF_L1_UniqueID_163_1_w = _MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl) this);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_L1_UniqueID_163_1_w)._CODESET(ref codesetMode, new Reference(_MF_WS, 32, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 5, 3, -1207959552));
            }
            codesetMode = (byte)1;
            Alphanumeric.CopyBlock(_MF_WS, 32, _MF_LITBLOCK, 0, 4);
            {
                IObjectControl _MF_L1_UniqueID_164_1_w = _MF_CIPTR_6;
                if (_MF_L1_UniqueID_164_1_w == null) _MF_L1_UniqueID_164_1_w = _MF_CIPTR_6 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl) this);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_L1_UniqueID_164_1_w)._CODESET(ref codesetMode, new Reference(_MF_WS, 32, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FacilityId, _MF_LCDATA._MF_LNKO_FacilityId, 3, -1207959552));
            }
        }
        // All 12 FC bytes are zeroed before either check, so a call that passes both checks leaves
        // FC all zero.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        // Token bytes 0 and 1 are read as a signed big-endian 16-bit value. 0x00 0x05 gives 5,
        // which takes the else branch. 0xFF 0xFF gives -256 + 255 = -1, which leaves FC unchanged.
        int tokenSeverity = ((sbyte)_MF_LCDATA._MF_LINK_Token[_MF_LCDATA._MF_LNKO_Token] << 8) + _MF_LCDATA._MF_LINK_Token[_MF_LCDATA._MF_LNKO_Token + 1];
        if(tokenSeverity < 4)
        {
        }
        else
        {
            // For severity 4 or more, FC gets literal pairs from offsets 8 and 10, byte 4 set to
            // 89, and bytes 5 to 7 from the literal at offset 12.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 10, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89;
        }
        // Token bytes 5 to 7 pass when the library's alphabetic check accepts them or when all
        // three equal the one-byte literal at offset 15. For ASCII callers this test sees the
        // converted bytes. On failure FC is rewritten, replacing any severity feedback written
        // above.
        if(Alphanumeric.IsAlphaUpperOrLowerE(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 5, 3) || Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_Token, _MF_LCDATA._MF_LNKO_Token + 5, _MF_LITBLOCK, 15, 3, 1) == 0)
        {
        }
        else
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 16, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)73;
        }
    }

   /// <summary>
   /// ProgramEnter and ProgramExit bracket the body in try/finally, so the exit runs even when a
   /// step throws. The returned value is whatever the last external call left in returnCode.
   /// </summary>
   [QuabeVex.COBOL.Info.Callable]
   public int _CEEDCOD(QuabeVex.COBOL.Program.Reference conditionToken, QuabeVex.COBOL.Program.Reference c1, QuabeVex.COBOL.Program.Reference c2, QuabeVex.COBOL.Program.Reference Case, QuabeVex.COBOL.Program.Reference Severity, QuabeVex.COBOL.Program.Reference control, QuabeVex.COBOL.Program.Reference facilityId, QuabeVex.COBOL.Program.Reference isInfo, QuabeVex.COBOL.Program.Reference FC)
   {
      _MF_LCTYPE_1 _MF_LC160;
      RunUnitThread _MF_FMWENTRY159;
      _MF_LC160 = default(_MF_LCTYPE_1);
      _MF_FMWENTRY159 = null;
      try
      {
         _MF_FMWENTRY159 = Control.ProgramEnter(this);
         // Runs the first-call reset and binds the external data block before the arguments are
         // unpacked.
         _MF_INITDAT_000000A9(ref _MF_LC160);
         {
            // Each Reference is split into its byte array and offset so the later steps can index
            // the argument storage directly.
            Reference @ref;
            @ref = conditionToken;
            _MF_LC160._MF_LINK_Token = @ref.Bytes;
            _MF_LC160._MF_LNKO_Token = @ref.Index;
            @ref = c1;
            _MF_LC160._MF_LINK_C1 = @ref.Bytes;
            _MF_LC160._MF_LNKO_C1 = @ref.Index;
            @ref = c2;
            _MF_LC160._MF_LINK_C2 = @ref.Bytes;
            _MF_LC160._MF_LNKO_C2 = @ref.Index;
            @ref = Case;
            _MF_LC160._MF_LINK_Case = @ref.Bytes;
            _MF_LC160._MF_LNKO_Case = @ref.Index;
            @ref = Severity;
            _MF_LC160._MF_LINK_Severity = @ref.Bytes;
            _MF_LC160._MF_LNKO_Severity = @ref.Index;
            @ref = control;
            _MF_LC160._MF_LINK_Control = @ref.Bytes;
            _MF_LC160._MF_LNKO_Control = @ref.Index;
            @ref = facilityId;
            _MF_LC160._MF_LINK_FacilityId = @ref.Bytes;
            _MF_LC160._MF_LNKO_FacilityId = @ref.Index;
            @ref = isInfo;
            _MF_LC160._MF_LINK_ISInfo = @ref.Bytes;
            _MF_LC160._MF_LNKO_ISInfo = @ref.Index;
            @ref = FC;
            _MF_LC160._MF_LINK_FC = @ref.Bytes;
            _MF_LC160._MF_LNKO_FC = @ref.Index;
         }
         byte[] _MF_WS = _MF_WSBLOCK;
         // A null FC array means no feedback argument was supplied. FC then uses working storage
         // from offset 0, and _MF_PERFORM_169_2 detects this by comparing addresses.
         if(_MF_LC160._MF_LINK_FC == null)
         {
            byte[] _MF_REF158_1 = _MF_WS;
            int _MF_REF158_2 = 0;
            _MF_LC160._MF_LINK_FC = _MF_REF158_1;
            _MF_LC160._MF_LNKO_FC = _MF_REF158_2;
         }
         _MF_PERFORM_169_0(ref _MF_LC160);
         // Field decoding runs only when all 12 FC bytes compare equal to the one-byte literal at
         // offset 15, the same literal the facility check accepts as a fill.
         if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LC160._MF_LINK_FC, _MF_LC160._MF_LNKO_FC, _MF_LITBLOCK, 15, 12, 1) == 0)
         {
            _MF_PERFORM_169_1(ref _MF_LC160);
         }
         if(!_MF_PERFORM_169_2(ref _MF_LC160))
         {
         }
      }
      finally
      {
         Control.ProgramExit(_MF_FMWENTRY159);
      }
      return returnCode;
   }

    /// <summary>
    /// Reports whether _MF_PERFORM_169_0 found an ASCII caller on the current call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool parentisascii_0000361B()
    {
        return 1 == parentAscii;
    }

    /// <summary>
    /// Resets the scalar fields only on the first call after construction or _MF_CANCEL, but binds
    /// the MF-LE-EXTERNAL external data block on every call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WS = _MF_WSBLOCK;
        if(_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            callerInfo = (ushort)0;
            codesetMode = (byte)0;
            parentAscii = (byte)0;
            returnCode = 0;
        }
        QuabeVex.COBOL.Program.Reference _MF_EXTROOT;
        _MF_EXTROOT = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._MF_EXT_LeExternal = _MF_EXTROOT.Bytes;
        _MF_LCDATA._MF_EXTO_LeExternal = _MF_EXTROOT.Index;
    }

    /// <summary>
    /// Clears the first-time flag so the next _CEEDCOD call repeats the field reset; working
    /// storage and the cached program instances are kept.
    /// </summary>
    public void _MF_CANCEL()
    {
        if(_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    /// <summary>
    /// Allocates the 40 bytes of working storage once per instance; they persist across calls.
    /// </summary>
    public CEEDCOD()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[40];
    }

}
