/*
 * Checks a date and time given as seven 4-byte signed big-endian integers and reports the first
 * part that is out of range through a 12-byte feedback area FC. _CEEISEC binds the caller's
 * references into a per-call struct and runs _MF_PERFORM_169_4. That method picks the feedback
 * buffer, runs the checks in _MF_PERFORM_169_0, runs _MF_PERFORM_169_1 only when FC matches a fill
 * byte, and ends with _MF_PERFORM_169_2. The checks also ask CGPIINFO for a platform code. A reply
 * of 3 sets parentIsAscii, which makes the last step pass three feedback bytes through CODESET.
 * OutputSeconds is copied into the struct before the steps and back to the caller after them.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;

[Settings(0, 19620, 0)]
[Charset("ASCII")]
[Callable]
public partial class CEEISEC : IObjectControl
{
    /// <summary>
    /// Sent to CGPIINFO as 2 and read back afterwards. Only a reply of 3 changes behaviour.
    /// </summary>
    private ushort platformCode;
    private byte codesetDirection;
    /// <summary>
    /// Zeroed at the start of every validation and set to 1 only when CGPIINFO replies 3. It is
    /// tested by parentisascii_0000363F.
    /// </summary>
    private byte parentIsAscii;
    /// <summary>
    /// Takes the CGPIINFO status. When the CODESET step runs, its status replaces that value.
    /// _CEEISEC returns this field.
    /// </summary>
    internal int returnCode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    /// <summary>
    /// Caches the loaded CODESET instance, so the converter is loaded once per object.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    /// <summary>
    /// Caches the loaded CGPIINFO instance, so every later call reuses it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool on = true;
        byte[] wsBlock = _MF_WSBLOCK;
        // CODESET gets direction 0, the 4-byte argument at wsBlock[40], and FC bytes 5–7. Its
        // status overwrites the CGPIINFO status held in returnCode.
        if (parentisascii_0000363F())
        {
            codesetDirection = 0;
            Alphanumeric.CopyBlock(wsBlock, 40, _MF_LITBLOCK, 0, 4);
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
                _CODESET(ref codesetDirection, new Reference(wsBlock, 40, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }
        // When FC was redirected to wsBlock offset 0, the local reference is dropped so the buffer
        // is not reachable through the per-call struct.
        if (Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == on)
        {
            _MF_LCDATA._MF_LINK_FC = null;
        }
        return true;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        parentIsAscii = 0;
        platformCode = 2;
        CGPIINFO platformInfo = (CGPIINFO)(this._MF_CIPTR_3 ?? (this._MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)));
        byte[] platformBytes = new byte[2];
        // platformCode goes out as a 2-byte COMP-5 value and the same two bytes are read back
        // unsigned after go. This lets CGPIINFO replace the value; for example, a reply of 3 sets
        // parentIsAscii.
        Comp5.Store16bit((short)platformCode, platformBytes, 0);
        returnCode = platformInfo.go(new Reference(platformBytes, 0, 2, 184664065));
        platformCode = (ushort)Comp5.Load32bitU(platformBytes, 0, 2);
        if (platformCode == 3)
        {
            parentIsAscii = 1;
        }
        // All 12 feedback bytes and OutputSeconds are zeroed before the checks. When every field
        // passes, FC is still all zero when this method returns.
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
        _MF_LCDATA.OutputSeconds = 0;
        // Each field is read as a signed big-endian 32-bit integer, with the first byte cast to
        // sbyte so its sign carries through. For example, 00 00 00 18 reads as 24, which is above
        // 23 and fails. FF FF FF FF reads as -1 and fails the lower bound.
        if (((sbyte)_MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours] << 24) + (_MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours + 1] << 16) + (_MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours + 2] << 8) + _MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours + 3] > 23 || ((sbyte)_MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours] << 24) + (_MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours + 1] << 16) + (_MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours + 2] << 8) + _MF_LCDATA._MF_LINK_Hours[_MF_LCDATA._MF_LNKO_Hours + 3] < 0)
        {
            // Every failure writes the same pattern. Bytes 0–1 come from literal offset 4, bytes
            // 2–3 are a field-specific pair (offset 6 here, for hours), bytes 5–7 come from offset
            // 8, and byte 4 is set to 89.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 6, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
        }
        else
        {
            // Days accept 1–31, and the range does not depend on Months. Because of the else
            // chain, days are checked only once hours pass, and only the first failing field is
            // reported.
            if (((sbyte)_MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days] << 24) + (_MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days + 1] << 16) + (_MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days + 2] << 8) + _MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days + 3] > 31 || ((sbyte)_MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days] << 24) + (_MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days + 1] << 16) + (_MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days + 2] << 8) + _MF_LCDATA._MF_LINK_Days[_MF_LCDATA._MF_LNKO_Days + 3] < 1)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 11, 2);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
            }
            else
            {
                // Years accept 1582–9999. For example, 00 00 06 2E reads as 1582 and passes, while
                // 1581 writes the pair from literal offset 13.
                if (((sbyte)_MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years] << 24) + (_MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years + 1] << 16) + (_MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years + 2] << 8) + _MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years + 3] > 9999 || ((sbyte)_MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years] << 24) + (_MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years + 1] << 16) + (_MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years + 2] << 8) + _MF_LCDATA._MF_LINK_Years[_MF_LCDATA._MF_LNKO_Years + 3] < 1582)
                {
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 13, 2);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                    _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                }
                else
                {
                    // Milliseconds accept 0–999. A failure writes the pair from literal offset 15.
                    if (((sbyte)_MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds] << 24) + (_MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds + 1] << 16) + (_MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds + 2] << 8) + _MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds + 3] > 999 || ((sbyte)_MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds] << 24) + (_MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds + 1] << 16) + (_MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds + 2] << 8) + _MF_LCDATA._MF_LINK_Milliseconds[_MF_LCDATA._MF_LNKO_Milliseconds + 3] < 0)
                    {
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                    }
                    else
                    {
                        // Minutes accept 0–59. A failure writes the pair from literal offset 17.
                        if (((sbyte)_MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes] << 24) + (_MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes + 1] << 16) + (_MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes + 2] << 8) + _MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes + 3] > 59 || ((sbyte)_MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes] << 24) + (_MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes + 1] << 16) + (_MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes + 2] << 8) + _MF_LCDATA._MF_LINK_Minutes[_MF_LCDATA._MF_LNKO_Minutes + 3] < 0)
                        {
                            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
                            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 17, 2);
                            System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                        }
                        else
                        {
                            // Months accept 1–12, and a failure writes the pair from offset 19.
                            // The full check order is hours, days, years, milliseconds, minutes,
                            // months, seconds.
                            if (((sbyte)_MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months] << 24) + (_MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months + 1] << 16) + (_MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months + 2] << 8) + _MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months + 3] > 12 || ((sbyte)_MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months] << 24) + (_MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months + 1] << 16) + (_MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months + 2] << 8) + _MF_LCDATA._MF_LINK_Months[_MF_LCDATA._MF_LNKO_Months + 3] < 1)
                            {
                                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
                                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 19, 2);
                                System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                            }
                            else
                            {
                                // Seconds accept 0–59, and a failure writes the pair from offset
                                // 21. When seconds pass, FC stays all zero.
                                if (((sbyte)_MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds] << 24) + (_MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds + 1] << 16) + (_MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds + 2] << 8) + _MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds + 3] > 59 || ((sbyte)_MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds] << 24) + (_MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds + 1] << 16) + (_MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds + 2] << 8) + _MF_LCDATA._MF_LINK_Seconds[_MF_LCDATA._MF_LNKO_Seconds + 3] < 0)
                                {
                                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
                                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 21, 2);
                                    System.Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                                    _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] wsBlock = _MF_WSBLOCK;
        if (_MF_LCDATA._MF_LINK_FC == null)
        {
            _MF_LCDATA._MF_LINK_FC = wsBlock; _MF_LCDATA._MF_LNKO_FC = 0;
        }
        _MF_PERFORM_169_0(ref _MF_LCDATA);
        // Compares all 12 FC bytes with the literal byte at offset 23 repeated. Only a full match
        // runs _MF_PERFORM_169_1.
        if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 23, 12, 1) == 0)
        {
            _MF_PERFORM_169_1(ref _MF_LCDATA);
        }
        if (_MF_PERFORM_169_2(ref _MF_LCDATA))
        {
        }
        return true;
    }
    [Callable]
    public int _CEEISEC(Reference Years, Reference Months, Reference Days, Reference Hours, Reference Minutes, Reference Seconds, Reference Milliseconds, ref double OutputSeconds, Reference FC)
    {
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread _MF_RUN = default(RunUnitThread);
        try
        {
            _MF_RUN = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            _MF_LCDATA._MF_LINK_Years = Years.Bytes;
            _MF_LCDATA._MF_LNKO_Years = Years.Index;
            _MF_LCDATA._MF_LINK_Months = Months.Bytes;
            _MF_LCDATA._MF_LNKO_Months = Months.Index;
            _MF_LCDATA._MF_LINK_Days = Days.Bytes;
            _MF_LCDATA._MF_LNKO_Days = Days.Index;
            _MF_LCDATA._MF_LINK_Hours = Hours.Bytes;
            _MF_LCDATA._MF_LNKO_Hours = Hours.Index;
            _MF_LCDATA._MF_LINK_Minutes = Minutes.Bytes;
            _MF_LCDATA._MF_LNKO_Minutes = Minutes.Index;
            _MF_LCDATA._MF_LINK_Seconds = Seconds.Bytes;
            _MF_LCDATA._MF_LNKO_Seconds = Seconds.Index;
            _MF_LCDATA._MF_LINK_Milliseconds = Milliseconds.Bytes;
            _MF_LCDATA._MF_LNKO_Milliseconds = Milliseconds.Index;
            _MF_LCDATA._MF_LINK_FC = FC.Bytes;
            _MF_LCDATA._MF_LNKO_FC = FC.Index;
            // The caller's value enters the per-call struct here, and _MF_PERFORM_169_0 then sets
            // it to 0.
            _MF_LCDATA.OutputSeconds = OutputSeconds;
            if (_MF_PERFORM_169_4(ref _MF_LCDATA))
            {
            }
        }
        finally
        {
            Control.ProgramExit(_MF_RUN);
        }
        OutputSeconds = _MF_LCDATA.OutputSeconds;
        return returnCode;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool parentisascii_0000363F()
    {
        return 1 == parentIsAscii;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] wsBlock = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            wsBlock[32] = 199;
            platformCode = 0;
            codesetDirection = 0;
            parentIsAscii = 0;
            returnCode = 0;
        }
        Reference external = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._MF_LINK_External = external.Bytes;
        _MF_LCDATA._MF_LNKO_External = external.Index;
    }
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    public CEEISEC()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[48];
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_External;
        public int _MF_LNKO_External;
        public byte[] _MF_LINK_Years;
        public int _MF_LNKO_Years;
        public byte[] _MF_LINK_Months;
        public int _MF_LNKO_Months;
        public byte[] _MF_LINK_Days;
        public int _MF_LNKO_Days;
        public byte[] _MF_LINK_Hours;
        public int _MF_LNKO_Hours;
        public byte[] _MF_LINK_Minutes;
        public int _MF_LNKO_Minutes;
        public byte[] _MF_LINK_Seconds;
        public int _MF_LNKO_Seconds;
        public byte[] _MF_LINK_Milliseconds;
        public int _MF_LNKO_Milliseconds;
        public double OutputSeconds;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
}
