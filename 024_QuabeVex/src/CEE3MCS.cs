/*
 * Three near-identical callable programs each take a country code, one locale field (a currency
 * symbol, decimal separator or thousands separator) and a feedback area, all passed as Reference
 * values. Each call runs in this order: ProgramEnter, one-time setup plus a per-call bind of the
 * shared external block, copying each Reference's array and index into a fresh local struct, and
 * running _MF_PERFORM_169_0. If the feedback area matches a 12-byte literal pattern,
 * _MF_PERFORM_169_1 runs too. _MF_PERFORM_169_2 then runs the optional CODESET conversions.
 * ProgramExit runs in a finally block. The 112-byte working block and returnCode are instance
 * state, so they persist across calls on the same object.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.FileHandler;


[CharsetAttribute("ASCII")]
[SettingsAttribute(0, 19620, 0)]
[CallableAttribute]
public partial class CEE3MCS : QuabeVex.COBOL.Program.IObjectControl {

    /// <summary>
    /// Holds the array and start index of each linkage item for one call. A new value is built on
    /// every call and passed by ref, so no pointer into caller storage outlives the call.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1 {
        public byte[] externalData;
        public int externalOffset;
        public byte[] countryCode;
        public int countryCodeOffset;
        public byte[] currencySymbol;
        public int currencySymbolOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
    private ushort reservedWord;
    /// <summary>
    /// Passed by ref to every CODESET call and reset to 0 before each one, so each conversion
    /// starts from the same flag value.
    /// </summary>
    private byte codesetFlag;
    /// <summary>
    /// Gates the conversion branch in _MF_PERFORM_169_2, which runs only when this byte equals 1.
    /// </summary>
    private byte parentIsAsciiFlag;
    /// <summary>
    /// Overwritten by each CODESET call and returned by the entry method. It is reset only during
    /// first-time setup, not on every call.
    /// </summary>
    internal int returnCode;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;

    /// <summary>
    /// Caches the CODESET instance for the first conversion call site. It is loaded on first use
    /// through the ?? assignment and then reused. Slots 2 and 3 do the same for the other two call
    /// sites.
    /// </summary>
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
    protected internal IObjectControl _MF_CIPTR_8;

    /// <summary>
    /// Zero means the one-time setup in _MF_INITDAT_000000A9 still has to run. The constructor and
    /// _MF_CANCEL both set it back to 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// This 112-byte array serves several purposes. Offset 0 is the fallback feedback area, byte 18
    /// is set during first-time setup, and bytes 104–107 hold the 4-byte argument staged for each
    /// CODESET call.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    /// <summary>
    /// Read only by offset. Offsets 0, 4 and 8 supply 4-byte CODESET arguments, and offset 20
    /// starts the 12 bytes compared against the feedback area.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return this._MF_control;
        }
        set {
            _MF_control = value;
        }
    }

    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool _Bool = true;
        byte[] _MF_ADDR = this._MF_WSBLOCK;

        // With the flag at any value other than 1, no field is converted and returnCode keeps its
        // earlier value.
        if ( this.parentisascii_000035F5() ) {
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 0, 4 );
            // Converts the 3 bytes starting 5 past the feedback area's index. For example, a
            // LINK_FC Reference with Index 10 has bytes 15–17 converted in place by CODESET.
            this.returnCode = ((CODESET) (this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 0, 4 );
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 4, 4 );
            // Converts the first 2 bytes of the caller's country code.
            this.returnCode = ((CODESET) (this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA.countryCode, _MF_LCDATA.countryCodeOffset, 2, -1207959552));
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 8, 4 );
            // The currency symbol is 4 bytes long, unlike the 2-byte separators in the sibling
            // classes. Its argument comes from literal offset 8, which is not used by the other
            // two classes.
            this.returnCode = ((CODESET) (this._MF_CIPTR_3 ?? (this._MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA.currencySymbol, _MF_LCDATA.currencySymbolOffset, 4, -1207959552));
        }

        // The check is true only when LINK_FC still points at working-block offset 0, which means
        // the caller passed no feedback area. In that case the local reference is cleared before
        // returning.
        if ( Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _Bool ) {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }

    [CallableAttribute]
    public int _CEE3MCS(Reference countryCode, Reference currencySymbol, Reference LINK_FC) {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TH_SAVE = default(RunUnitThread);
        try {
            // Everything after this point depends on ProgramEnter. Its saved result must reach
            // ProgramExit even when a later step throws.
            _MF_TH_SAVE = Control.ProgramEnter(this);
            // Must run before the arguments are captured, because it fills the external-data
            // fields of the same struct.
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference _RefTmp = countryCode;
            _MF_LCDATA.countryCode = _RefTmp.Bytes;
            _MF_LCDATA.countryCodeOffset = _RefTmp.Index;
            _RefTmp = currencySymbol;
            _MF_LCDATA.currencySymbol = _RefTmp.Bytes;
            _MF_LCDATA.currencySymbolOffset = _RefTmp.Index;
            _RefTmp = LINK_FC;
            _MF_LCDATA._MF_LINK_FC = _RefTmp.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _RefTmp.Index;
            byte[] _MF_ADDR = this._MF_WSBLOCK;

            // A null feedback array means the caller supplied none. The working block from offset
            // 0 then stands in for it, so the comparison and conversions below always have a
            // buffer to use.
            if ( _MF_LCDATA._MF_LINK_FC == null ) {
                byte[] _MF_base = _MF_ADDR;
                int _MF_offset = 0;
                _MF_LCDATA._MF_LINK_FC = _MF_base;
                _MF_LCDATA._MF_LNKO_FC = _MF_offset;
            }

            this._MF_PERFORM_169_0(ref _MF_LCDATA);

            // Compares 12 bytes of the feedback area with the literal at offset 20. The extra
            // steps in _MF_PERFORM_169_1 run only on an exact match, that is, when the comparison
            // returns 0.
            if ( Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 20, 12, (int) 1) == 0 ) {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }

            // Runs after the optional step, so any conversion sees the feedback area as the
            // earlier steps left it.
            this._MF_PERFORM_169_2(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_TH_SAVE);
        }
        return returnCode;
    }

    [SpecialName]
    private bool IsConditionSet(byte[] _MF_ADDR, int _MF_ADDO) {
        // Tests the second byte of the field that starts at the given offset against the value
        // 232.
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [SpecialName]
    private bool parentisascii_000035F5() {
        // Only a value of exactly 1 counts. The value 0 set during first-time setup, or any other
        // value, reads as false.
        return 1 == this.parentIsAsciiFlag;
    }

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_ADDR = this._MF_WSBLOCK;

        // Resets the flags and returnCode and writes byte 18 of the working block. The rest of the
        // working block keeps its contents.
        if ( this._MF_FIRST_TIME_1 == 0 ) {
            this._MF_FIRST_TIME_1 = 1;
            _MF_ADDR[18] = (byte) 243;
            this.reservedWord = 0;
            this.codesetFlag = 0;
            this.parentIsAsciiFlag = 0;
            this.returnCode = 0;
        }

        // Binds the shared external block under a fixed name and length, passing this program as
        // the owner.
        Reference _RefTmp = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalData = _RefTmp.Bytes;
        _MF_LCDATA.externalOffset = _RefTmp.Index;
    }

    /// <summary>
    /// Clearing the flag makes the next call repeat first-time setup. The working block array is
    /// not reallocated, so bytes other than 18 keep their contents.
    /// </summary>
    public void _MF_CANCEL() {
        if ( this._MF_FIRST_TIME_1 != 0 ) {
            this._MF_FIRST_TIME_1 = 0;
        }
    }

    /// <summary>
    /// Allocates the working block once per instance. It is large enough for the 4-byte argument at
    /// offset 104.
    /// </summary>
    public CEE3MCS() {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[112];
    }
}

[CharsetAttribute("ASCII")]
[SettingsAttribute(0, 19620, 0)]
[CallableAttribute]
public partial class CEE3MDS : QuabeVex.COBOL.Program.IObjectControl {

    /// <summary>
    /// Per-call linkage pointers. These match CEE3MCS, except that the third item is the decimal
    /// separator.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1 {
        public byte[] externalData;
        public int externalOffset;
        public byte[] countryCode;
        public int countryCodeOffset;
        public byte[] decimalSeparator;
        public int decimalSeparatorOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
    private ushort reservedWord;
    private byte codesetFlag;
    private byte parentIsAsciiFlag;
    internal int returnCode;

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
    protected internal IObjectControl _MF_CIPTR_8;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return this._MF_control;
        }
        set {
            _MF_control = value;
        }
    }

    /// <summary>
    /// Same sequence as in CEE3MCS, but the third field is 2 bytes and its argument comes from
    /// literal offset 4.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool _Bool = true;
        byte[] _MF_ADDR = this._MF_WSBLOCK;

        if ( this.parentisascii_000035F5() ) {
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 0, 4 );
            this.returnCode = ((CODESET) (this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 0, 4 );
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 4, 4 );
            this.returnCode = ((CODESET) (this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA.countryCode, _MF_LCDATA.countryCodeOffset, 2, -1207959552));
            this.codesetFlag = 0;
            // Reuses literal offset 4, the same bytes staged for the country code, as the argument
            // for the decimal separator conversion.
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 4, 4 );
            this.returnCode = ((CODESET) (this._MF_CIPTR_3 ?? (this._MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA.decimalSeparator, _MF_LCDATA.decimalSeparatorOffset, 2, -1207959552));
        }

        // Clears the local feedback reference when it is the working-block fallback at offset 0.
        if ( Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _Bool ) {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }

    [CallableAttribute]
    public int _CEE3MDS(Reference countryCode, Reference decimalSeparator, Reference LINK_FC) {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TH_SAVE = default(RunUnitThread);
        try {
            _MF_TH_SAVE = Control.ProgramEnter(this);
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference _RefTmp = countryCode;
            _MF_LCDATA.countryCode = _RefTmp.Bytes;
            _MF_LCDATA.countryCodeOffset = _RefTmp.Index;
            _RefTmp = decimalSeparator;
            _MF_LCDATA.decimalSeparator = _RefTmp.Bytes;
            _MF_LCDATA.decimalSeparatorOffset = _RefTmp.Index;
            _RefTmp = LINK_FC;
            _MF_LCDATA._MF_LINK_FC = _RefTmp.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _RefTmp.Index;
            byte[] _MF_ADDR = this._MF_WSBLOCK;

            // Falls back to the working block at offset 0 when no feedback array was passed.
            if ( _MF_LCDATA._MF_LINK_FC == null ) {
                byte[] _MF_base = _MF_ADDR;
                int _MF_offset = 0;
                _MF_LCDATA._MF_LINK_FC = _MF_base;
                _MF_LCDATA._MF_LNKO_FC = _MF_offset;
            }

            this._MF_PERFORM_169_0(ref _MF_LCDATA);

            // In this class the 12-byte comparison pattern starts at literal offset 16, not 20 as
            // in CEE3MCS.
            if ( Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 16, 12, (int) 1) == 0 ) {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }

            this._MF_PERFORM_169_2(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_TH_SAVE);
        }
        return returnCode;
    }

    [SpecialName]
    private bool IsConditionSet(byte[] _MF_ADDR, int _MF_ADDO) {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [SpecialName]
    private bool parentisascii_000035F5() {
        return 1 == this.parentIsAsciiFlag;
    }

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_ADDR = this._MF_WSBLOCK;

        if ( this._MF_FIRST_TIME_1 == 0 ) {
            this._MF_FIRST_TIME_1 = 1;
            // Writes 241 to byte 18. Each of the three classes writes its own value to this byte.
            _MF_ADDR[18] = (byte) 241;
            this.reservedWord = 0;
            this.codesetFlag = 0;
            this.parentIsAsciiFlag = 0;
            this.returnCode = 0;
        }

        // Binds the same named external block used by the other two classes.
        Reference _RefTmp = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalData = _RefTmp.Bytes;
        _MF_LCDATA.externalOffset = _RefTmp.Index;
    }

    /// <summary>
    /// Makes the next call repeat first-time setup for this instance.
    /// </summary>
    public void _MF_CANCEL() {
        if ( this._MF_FIRST_TIME_1 != 0 ) {
            this._MF_FIRST_TIME_1 = 0;
        }
    }

    public CEE3MDS() {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[112];
    }
}

[CharsetAttribute("ASCII")]
[CallableAttribute]
[SettingsAttribute(0, 19620, 0)]
public partial class CEE3MTS : QuabeVex.COBOL.Program.IObjectControl {

    /// <summary>
    /// Per-call linkage pointers. The third item is the thousands separator.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1 {
        public byte[] externalData;
        public int externalOffset;
        public byte[] countryCode;
        public int countryCodeOffset;
        public byte[] thousandsSeparator;
        public int thousandsSeparatorOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
    private ushort reservedWord;
    private byte codesetFlag;
    private byte parentIsAsciiFlag;
    internal int returnCode;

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
    protected internal IObjectControl _MF_CIPTR_8;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return this._MF_control;
        }
        set {
            _MF_control = value;
        }
    }

    /// <summary>
    /// Same conversion sequence as in CEE3MDS. The thousands separator is 2 bytes, and its argument
    /// comes from literal offset 4.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        bool _Bool = true;
        byte[] _MF_ADDR = this._MF_WSBLOCK;

        if ( this.parentisascii_000035F5() ) {
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 0, 4 );
            this.returnCode = ((CODESET) (this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 0, 4 );
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 4, 4 );
            this.returnCode = ((CODESET) (this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA.countryCode, _MF_LCDATA.countryCodeOffset, 2, -1207959552));
            this.codesetFlag = 0;
            Alphanumeric.CopyBlock( _MF_ADDR, 104, _MF_LITBLOCK, (int) 4, 4 );
            this.returnCode = ((CODESET) (this._MF_CIPTR_3 ?? (this._MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag, new Reference(_MF_ADDR, 104, 4, 168345603), new Reference(_MF_LCDATA.thousandsSeparator, _MF_LCDATA.thousandsSeparatorOffset, 2, -1207959552));
        }

        // Clears the local feedback reference when it points at working-block offset 0.
        if ( Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _Bool ) {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }

    [CallableAttribute]
    public int _CEE3MTS(Reference countryCode, Reference thousandsSeparator, Reference LINK_FC) {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TH_SAVE = default(RunUnitThread);
        try {
            _MF_TH_SAVE = Control.ProgramEnter(this);
            this._MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference _RefTmp = countryCode;
            _MF_LCDATA.countryCode = _RefTmp.Bytes;
            _MF_LCDATA.countryCodeOffset = _RefTmp.Index;
            _RefTmp = thousandsSeparator;
            _MF_LCDATA.thousandsSeparator = _RefTmp.Bytes;
            _MF_LCDATA.thousandsSeparatorOffset = _RefTmp.Index;
            _RefTmp = LINK_FC;
            _MF_LCDATA._MF_LINK_FC = _RefTmp.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _RefTmp.Index;
            byte[] _MF_ADDR = this._MF_WSBLOCK;

            // Falls back to working-block offset 0 when no feedback array was supplied.
            if ( _MF_LCDATA._MF_LINK_FC == null ) {
                byte[] _MF_base = _MF_ADDR;
                int _MF_offset = 0;
                _MF_LCDATA._MF_LINK_FC = _MF_base;
                _MF_LCDATA._MF_LNKO_FC = _MF_offset;
            }

            this._MF_PERFORM_169_0(ref _MF_LCDATA);

            // Uses the same 12-byte comparison at literal offset 16 as CEE3MDS.
            if ( Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 16, 12, (int) 1) == 0 ) {
                this._MF_PERFORM_169_1(ref _MF_LCDATA);
            }

            this._MF_PERFORM_169_2(ref _MF_LCDATA);
        } finally {
            Control.ProgramExit(_MF_TH_SAVE);
        }
        return returnCode;
    }

    [SpecialName]
    private bool IsConditionSet(byte[] _MF_ADDR, int _MF_ADDO) {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    [SpecialName]
    private bool parentisascii_000035F5() {
        return 1 == this.parentIsAsciiFlag;
    }

    [SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] _MF_ADDR = this._MF_WSBLOCK;

        if ( this._MF_FIRST_TIME_1 == 0 ) {
            this._MF_FIRST_TIME_1 = 1;
            // Writes 242 to byte 18 during first-time setup, a value distinct from the one each
            // sibling class writes.
            _MF_ADDR[18] = (byte) 242;
            this.reservedWord = 0;
            this.codesetFlag = 0;
            this.parentIsAsciiFlag = 0;
            this.returnCode = 0;
        }

        // Rebound on every call, because the struct that holds the external block is created fresh
        // each time.
        Reference _RefTmp = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalData = _RefTmp.Bytes;
        _MF_LCDATA.externalOffset = _RefTmp.Index;
    }

    /// <summary>
    /// Resetting the flag makes the next call redo first-time setup. The working block contents
    /// otherwise persist.
    /// </summary>
    public void _MF_CANCEL() {
        if ( this._MF_FIRST_TIME_1 != 0 ) {
            this._MF_FIRST_TIME_1 = 0;
        }
    }

    /// <summary>
    /// Each instance gets its own 112-byte working block, so separate instances share no working
    /// storage.
    /// </summary>
    public CEE3MTS() {
        this._MF_FIRST_TIME_1 = 0;
        this._MF_WSBLOCK = new byte[112];
    }
}
