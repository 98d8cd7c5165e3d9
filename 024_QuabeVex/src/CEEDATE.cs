/*
 * Rewrites a length-prefixed text from BULAN into an 80-byte ZOUT field, searching it with
 * SeeDateStr.FindMatch and replacing each match with a value taken from working-storage tables or
 * literals, while copying all other text unchanged. Per-call state lives in a _MF_LCTYPE_1 struct
 * passed by ref through the _MF_PERFORM_169_* methods. Cursor and flag fields on the instance
 * persist between calls. _MF_PERFORM_169_2 can build trace lines from the output and the FC bytes,
 * formatting FC's numbers through lookup tables, and hands them to _MF_PERFORM_169_8. When xs is
 * 1, it runs the FC, input and output bytes through CODESET.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.SEE.LE370;
using System;
using System.Diagnostics;

[Callable]
[Settings(0, 19620, 0)]
[Charset("ASCII")]
public partial class CEEDATE : IObjectControl {
    /// <summary>
    /// Passed by ref to every CODESET call. It is set to 1 on first initialisation and reset to 0
    /// before the first CODESET call. EBC2ASC_0000BD7F and ASC2EBC_0000BDC6 test it for 0 and 1.
    /// </summary>
    private byte xg;
    /// <summary>
    /// Scratch count. It holds the output position or the number of bytes copied in
    /// _MF_PERFORM_169_3, and the trimmed entry length in the searching cases of _MF_PERFORM_169_5.
    /// </summary>
    private uint i_00012AEF;
    /// <summary>
    /// Input cursor. It is a 0-based offset into the BULAN text after its 2-byte length prefix, and
    /// it moves past each matched token.
    /// </summary>
    private uint xh;
    /// <summary>
    /// Length of the BULAN text, read from its 2-byte prefix at the start of _MF_PERFORM_169_3.
    /// </summary>
    private uint xi;
    /// <summary>
    /// Output cursor into the 80-byte ZOUT field. Scanning stops once it reaches 80.
    /// </summary>
    private uint xj;
    /// <summary>
    /// Start of the latest match, relative to the first text byte of BULAN. It keeps its old value
    /// when FindMatch reports no match.
    /// </summary>
    private uint xk;
    /// <summary>
    /// Length in input bytes of the latest match. The input cursor skips this many bytes after each
    /// substitution.
    /// </summary>
    private uint xl;
    /// <summary>
    /// Number of bytes a substitution may write: the match length, capped by the room left in ZOUT.
    /// </summary>
    private uint xm;
    /// <summary>
    /// Code returned by FindMatch. Zero ends the scan, and other values select a branch of the
    /// switch in _MF_PERFORM_169_5.
    /// </summary>
    private uint xn;
    /// <summary>
    /// 1-based index into the 7-entry, 20-byte tables at WSBLOCK 1032 and 1172. CheckSubscript
    /// rejects values outside 1..7.
    /// </summary>
    private uint xo;
    /// <summary>
    /// Set to 1 by every non-default branch of the substitution switch. If it is still 0 after the
    /// scan, _MF_PERFORM_169_3 writes a result into FC and blanks ZOUT.
    /// </summary>
    private ushort xp;
    /// <summary>
    /// Chooses which of two literals cases 24 to 27 write: a nonzero value picks the first one.
    /// </summary>
    private ushort xq;
    private ushort xr;
    /// <summary>
    /// When this equals 1 (parentisascii_00013636), _MF_PERFORM_169_2 passes FC, the input text and
    /// ZOUT through CODESET.
    /// </summary>
    private byte xs;
    /// <summary>
    /// _MF_PERFORM_169_11 clears this field. _MF_PERFORM_169_2 saves it before its trace block and
    /// restores it afterwards.
    /// </summary>
    internal int xt;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    /// <summary>
    /// Bytes and base offset of the shared "PICTURE-TERMS" area. They are refetched on every call
    /// by _MF_INITDAT_000000A9.
    /// </summary>
    public byte[] xu;
    public int xv;
    /// <summary>
    /// Bytes and base offset of the shared "DELIMITER-TABLE" area. They are refetched on every
    /// call.
    /// </summary>
    public byte[] xw;
    public int xx;
    /// <summary>
    /// CODESET instances, loaded on first use by _MF_PERFORM_169_2 and cached so that each of its
    /// three call sites loads its instance only once per object.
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
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_9;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_10;
    /// <summary>
    /// Zero until the first call initialises working storage. _MF_CANCEL clears it again so the
    /// next call reinitialises.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 1992-byte working storage that persists across calls. Offsets 1032 to 1839 hold the
    /// substitution tables copied in at first initialisation.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Literal bytes used as copy sources: fill values, trace labels, the lookup table and the FC
    /// result codes.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return _MF_control;
        }
        set {
            _MF_control = value;
        }
    }
    /// <summary>
    /// Accepts only 0 &lt;= index &lt; count and throws COBOLSubscriptOverflowException otherwise.
    /// Callers pass a 1-based subscript minus one.
    /// </summary>
    private static void CheckSubscript(int index, int count) {
        if (index >= count || index < 0) {
            throw new COBOLSubscriptOverflowException();
        }
    }
    /// <summary>
    /// Turns the yq bytes starting at local 1210 into 2*yq characters at local 1110 by mapping each
    /// 4-bit half through the 16-byte table at local 1313. Input bytes are walked from last to
    /// first, and each pair is written right to left. On return, yp is the number of characters
    /// produced.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1110, (byte) 64, 100);
        _MF_LCDATA.yt = (byte) 0;
        _MF_LCDATA.yu = (byte) 0;
        // yp starts 2 past the last pair so that the first decrement points at the final pair. For
        // yq = 1, yp goes from 3 to 1, so the only pair lands at local 1110 and 1111.
        _MF_LCDATA.yp = _MF_LCDATA.yq * 2 + 1;
        _MF_LCDATA.yo = _MF_LCDATA.yq;
        while (true) {
            if (_MF_LCDATA.yo < 1) {
                break;
            }
            _MF_LCDATA.yp = _MF_LCDATA.yp - 2;
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1210 + (int) _MF_LCDATA.yo - 1, _MF_LCDATA._MF_LCBLOCK, 1310, 1);
            byte digits = _MF_LCDATA._MF_LCBLOCK[1310];
            uint ind = 16;
            uint high;
            // Splits the byte into high and low 4-bit values, each 0..15. For a byte of 0x5C, yr =
            // 5 and ys = 12.
            _MF_LCDATA.yr = (byte) (high = digits / ind);
            _MF_LCDATA.ys = (byte) (digits - high * ind);
            // Both subscripts become 1-based (1..16), so the % 100 never changes them and
            // CheckSubscript always passes.
            _MF_LCDATA.yt = (byte) ((1 + _MF_LCDATA.yr) % 100);
            _MF_LCDATA.yu = (byte) ((1 + _MF_LCDATA.ys) % 100);
            CheckSubscript(_MF_LCDATA.yt - 1, 16);
            _MF_LCDATA._MF_LCBLOCK[1311] = _MF_LCDATA._MF_LCBLOCK[1313 + _MF_LCDATA.yt - 1];
            CheckSubscript(_MF_LCDATA.yu - 1, 16);
            _MF_LCDATA._MF_LCBLOCK[1312] = _MF_LCDATA._MF_LCBLOCK[1313 + _MF_LCDATA.yu - 1];
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1311, _MF_LCDATA._MF_LCBLOCK, 1110 + (int) _MF_LCDATA.yp - 1, 2);
            // Adding uint.MaxValue wraps around to yo - 1. The loop exits after yo reaches 0.
            _MF_LCDATA.yo = _MF_LCDATA.yo + uint.MaxValue;
        }
        // yp becomes the output length, 2 * yq, which _MF_PERFORM_169_10 uses as the move length.
        _MF_LCDATA.yp = _MF_LCDATA.yq * 2;
    }
    /// <summary>
    /// Converts the single FC byte copied to local 2372 into two characters at local 1108. It pads
    /// that byte into the 100-byte work field, runs _MF_PERFORM_169_12 with yq = 1, and moves the
    /// yp = 2 result characters into place.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1108, (byte) 64, 2);
        _MF_LCDATA.yq = 1;
        Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA._MF_LCBLOCK, 2372, _MF_LCDATA._MF_LCBLOCK, 1210, 1, 100);
        _MF_LCDATA.yq = 1;
        _MF_PERFORM_169_12(ref _MF_LCDATA);
        Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA._MF_LCBLOCK, 1110, _MF_LCDATA._MF_LCBLOCK, 1108, (int) _MF_LCDATA.yp, 2);
    }
    /// <summary>
    /// Converts the 32-bit value at local 1100 into 8 characters at local 1000 to 1007, one per
    /// 4-bit group, looked up in the 16-byte table at WSBLOCK 680. The lowest group is written
    /// last. The remaining 92 bytes of the 100-byte field keep the fill byte 64.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1000, (byte) 64, 100);
        _MF_LCDATA.yo = (uint) 8;
        while (true) {
            if (_MF_LCDATA.yo == 0) {
                break;
            }
            // Stores 15 and then ANDs it byte by byte with the value. Both fields use the same
            // byte order, so local 1104 ends up holding value & 15, which is 0..15.
            Comp5.Store32bit((int) 15, _MF_LCDATA._MF_LCBLOCK, 1104);
            int temp = 0;
            int input = (int)(4);
            while (true) {
                if (input <= temp) {
                    break;
                }
                _MF_LCDATA._MF_LCBLOCK[1104 + temp] = (byte) (_MF_LCDATA._MF_LCBLOCK[1104 + temp] & _MF_LCDATA._MF_LCBLOCK[1100 + temp]);
                temp = 1 + temp;
            }
            xt = 0;
            CheckSubscript((int) _MF_LCDATA.yo - 1, 100);
            CheckSubscript((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1104, 4) + 1 - 1, 16);
            // Position yo gets the table entry for the current low 4 bits. For 0x1234ABCD, the
            // first pass writes entry 13 to local 1007.
            _MF_LCDATA._MF_LCBLOCK[1000 + (int) _MF_LCDATA.yo - 1] = WSBLOCK[680 + (int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1104, 4) + 1 - 1];
            // An unsigned divide by 16 shifts the next 4-bit group into place. After 8 passes, all
            // 32 bits have been emitted.
            Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 1100, 4) / 16), _MF_LCDATA._MF_LCBLOCK, 1100);
            _MF_LCDATA.yo = _MF_LCDATA.yo + uint.MaxValue;
        }
    }
    /// <summary>
    /// Builds a trace line from the 12 FC bytes copied to local 2368 and passes it to
    /// _MF_PERFORM_169_8. The line holds two 2-byte numbers as edited 4-character fields, byte 4 as
    /// two table characters, bytes 5 to 7 as they are, and bytes 8 to 11 as eight table characters,
    /// separated by literal labels and byte 122.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte) 64, 1000);
        // Reads FC bytes 0 and 1 as a signed big-endian 16-bit value. The % 10000 keeps at most
        // four digits for the 4-byte edited field at WSBLOCK 696.
        Edited.Store32bitNumericEditedE(((((sbyte)_MF_LCDATA._MF_LCBLOCK[2368]) << 8) + _MF_LCDATA._MF_LCBLOCK[2369]) % 10000, WSBLOCK, 696, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
        Edited.Store32bitNumericEditedE(((((sbyte)_MF_LCDATA._MF_LCBLOCK[2370]) << 8) + _MF_LCDATA._MF_LCBLOCK[2371]) % 10000, WSBLOCK, 700, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
        _MF_PERFORM_169_10(ref _MF_LCDATA);
        // Combines FC bytes 8 to 11, big-endian with the first byte sign-extended, into one 32-bit
        // value stored at local 1100 for _MF_PERFORM_169_11.
        Comp5.Store32bit((int) (((((sbyte)_MF_LCDATA._MF_LCBLOCK[2376]) << 8) + _MF_LCDATA._MF_LCBLOCK[2377] << 8) + _MF_LCDATA._MF_LCBLOCK[2378] << 8) + _MF_LCDATA._MF_LCBLOCK[2379], _MF_LCDATA._MF_LCBLOCK, 1100);
        _MF_PERFORM_169_11(ref _MF_LCDATA);
        byte[] CRBLOCK = _MF_LCDATA._MF_LCBLOCK;
        int CROFFSET = 0;
        byte[] DIBLOCK = CRBLOCK;
        // The line is assembled over the start of the cleared local block, in front of the
        // 1000-byte region that _MF_PERFORM_169_8 is given.
        Buffer.BlockCopy(_MF_LITBLOCK, 5, DIBLOCK, CROFFSET, 4);
        Buffer.BlockCopy(WSBLOCK, 696, DIBLOCK, CROFFSET + 4, 4);
        DIBLOCK[CROFFSET + 8] = 122;
        Buffer.BlockCopy(WSBLOCK, 700, DIBLOCK, CROFFSET + 9, 4);
        Buffer.BlockCopy(_MF_LITBLOCK, 9, DIBLOCK, CROFFSET + 13, 3);
        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1108, DIBLOCK, CROFFSET + 16, 2);
        DIBLOCK[CROFFSET + 18] = 122;
        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 2373, DIBLOCK, CROFFSET + 19, 3);
        Buffer.BlockCopy(_MF_LITBLOCK, 9, DIBLOCK, CROFFSET + 22, 3);
        // Copies 16 bytes from local 1000: the 8 converted characters followed by 8 fill bytes.
        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1000, DIBLOCK, CROFFSET + 25, 16);
        _MF_PERFORM_169_8(ref _MF_LCDATA);
    }
    /// <summary>
    /// Runs after the main processing of a call. It has an optional trace section, then an optional
    /// CODESET pass over FC, the input text and ZOUT.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        // Bit 512 of the 4-byte word at WSBLOCK 36 enables this section. First initialisation
        // clears that word.
        if ((512 & Comp5.Load32bitU(WSBLOCK, 36, 4)) != 0) {
            // xt is saved here because the FC trace path goes through _MF_PERFORM_169_11, which
            // sets xt to 0. The value is restored after the trace.
            _MF_LCDATA.yv = (uint) xt;
            // The trace lines are written only when bit 1 is also set and the unsigned word at
            // WSBLOCK 32 is 0. The test 0 >= unsigned is only true at 0.
            if ((1 & Comp5.Load32bitU(WSBLOCK, 36, 4)) != 0 && 0 >= Comp5.Load32bitU(WSBLOCK, 32, 4)) {
                _MF_LCDATA.yl = 0;
                _MF_LCDATA.yk = 99;
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte) 64, 1000);
                // If no ZOUT reference was supplied, 15 literal bytes are traced in place of the
                // 80 output bytes.
                if (_MF_LCDATA.yg != null) {
                    Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA.yg, _MF_LCDATA.yh, _MF_LCDATA._MF_LCBLOCK, 0, 80, 1000);
                } else {
                    Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LCBLOCK, 0, 15, 1000);
                }
                _MF_PERFORM_169_8(ref _MF_LCDATA);
                // The FC line is skipped when no FC reference was passed.
                if (_MF_LCDATA._MF_LINK_FC != null) {
                    Buffer.BlockCopy(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LCDATA._MF_LCBLOCK, 2368, 12);
                    _MF_PERFORM_169_9(ref _MF_LCDATA);
                }
                // The saved xt is reduced modulo 10^9 to fit a 9-digit display field. The next
                // copy takes 10 bytes from WSBLOCK 704.
                Display.Store32bitLSE((int) _MF_LCDATA.yv % 1000000000, WSBLOCK, 704, 9);
                byte[] CRBLOCK = _MF_LCDATA._MF_LCBLOCK;
                int CROFFSET = 0;
                byte[] DIBLOCK = CRBLOCK;
                Buffer.BlockCopy(_MF_LITBLOCK, 27, DIBLOCK, CROFFSET, 3);
                Buffer.BlockCopy(WSBLOCK, 704, DIBLOCK, CROFFSET + 3, 10);
                _MF_PERFORM_169_8(ref _MF_LCDATA);
            }
            xt = (int) _MF_LCDATA.yv;
        }
        // The three CODESET calls share the 4-byte field at WSBLOCK 1976 as their first argument,
        // rewritten before each call. The first call covers FC bytes 5 to 7.
        if (parentisascii_00013636()) {
            Alphanumeric.CopyBlock(WSBLOCK, 1976, _MF_LITBLOCK, 30, 4);
            xg = 0;
            IObjectControl _MF_LINDEP_1 = _MF_CIPTR_1;
            if (_MF_LINDEP_1 == null) {
                // The CODESET instance is loaded once and cached in _MF_CIPTR_1, so later calls
                // reuse it. The same pattern applies to _MF_CIPTR_2 and _MF_CIPTR_3.
                _MF_LINDEP_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_CIPTR_1 = _MF_LINDEP_1;
            }
            ((QuabeVex.COBOL.FileHandler.CODESET) _MF_LINDEP_1)._CODESET(ref xg, new Reference(WSBLOCK, 1976, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            byte[] CRBLOCK = _MF_LCDATA.ye;
            int CROFFSET = _MF_LCDATA.yf;
            byte[] BINEXT = CRBLOCK;
            int TEMP = 0;
            int FACTORY = CROFFSET + 1;
            // Reads the 2-byte signed big-endian length prefix of BULAN, the same way
            // _MF_PERFORM_169_3 does. The loop stops after exactly one more byte.
            int FROM = (sbyte)BINEXT[CROFFSET];
            while (true) {
                FROM = FROM << 8;
                FROM = FROM + BINEXT[++CROFFSET];
                if (CROFFSET == FACTORY) {
                    break;
                }
            }
            byte[] DIBLOCK = WSBLOCK;
            // Writes the length big-endian into WSBLOCK 1976 to 1979. A length of 10 becomes 00 00
            // 00 0A.
            TEMP = FROM;
            DIBLOCK[1979] = (byte) TEMP;
            DIBLOCK[1978] = (byte) (TEMP = TEMP >> 8);
            DIBLOCK[1977] = (byte) (TEMP = TEMP >> 8);
            DIBLOCK[1976] = (byte) (TEMP >> 8);
            IObjectControl _MF_LINDEP_2 = _MF_CIPTR_2;
            if (_MF_LINDEP_2 == null) {
                _MF_LINDEP_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_CIPTR_2 = _MF_LINDEP_2;
            }
            ((QuabeVex.COBOL.FileHandler.CODESET) _MF_LINDEP_2)._CODESET(ref xg, new Reference(WSBLOCK, 1976, 4, 168345603), new Reference(_MF_LCDATA.ye, _MF_LCDATA.yf + 2, 100, -1207959552));
            // The 4-byte field is reset from a literal before the 80-byte ZOUT is processed.
            Alphanumeric.CopyBlock(WSBLOCK, 1976, _MF_LITBLOCK, 34, 4);
            IObjectControl _MF_LINDEP_3 = _MF_CIPTR_3;
            if (_MF_LINDEP_3 == null) {
                _MF_LINDEP_3 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                _MF_CIPTR_3 = _MF_LINDEP_3;
            }
            ((QuabeVex.COBOL.FileHandler.CODESET) _MF_LINDEP_3)._CODESET(ref xg, new Reference(WSBLOCK, 1976, 4, 168345603), new Reference(_MF_LCDATA.yg, _MF_LCDATA.yh, 80, -1207959552));
        }
    }
    /// <summary>
    /// Writes two fixed lines to the console. It is called before the copies in cases 5 and 23 and
    /// has no other effect.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        ConsoleIO.WriteLine("DBCS Support not provided yet");
        ConsoleIO.WriteLine("   Contact Contoso for additional information");
    }
    /// <summary>
    /// Writes the replacement for the match just found at ZOUT position xj, advances xj by the
    /// bytes written, then moves the input cursor past the match. The value of xn chooses the
    /// source.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        // Caps the write at the room left in ZOUT. For xj = 77 and a 4-byte match, only 3 bytes
        // are written.
        xm = 80 - xj;
        if (xl < xm) {
            xm = xl;
        }
        // Each numbered case sets xp to mark that a substitution happened. The default case copies
        // the matched input text as it stands and leaves xp alone.
        switch ((int) xn) {
          default:
            Buffer.BlockCopy(_MF_LCDATA.ye, _MF_LCDATA.yf + 2 + (int) xh + 1 - 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 1:
            xp = (ushort) 1;
            // Takes the rightmost xl bytes of the field ending at WSBLOCK 1843. For xl = 2, it
            // copies from 1842.
            Buffer.BlockCopy(WSBLOCK, 1840 + 5 - (int) xl - 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 2:
            xp = (ushort) 1;
            // When the first byte of the field equals 240, only the next byte is written and xj
            // advances by 1 rather than xm. Cases 3 and 4 follow the same rule.
            if (WSBLOCK[1844] == 240) {
                _MF_LCDATA.yg[_MF_LCDATA.yh + (int) xj + 1 - 1] = WSBLOCK[1844 + 1];
                xj++;
            } else {
                Buffer.BlockCopy(WSBLOCK, 1844, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
                xj += xm;
            }
            break;
          case 3:
            xp = (ushort) 1;
            if (WSBLOCK[1846] == 240) {
                _MF_LCDATA.yg[_MF_LCDATA.yh + (int) xj + 1 - 1] = WSBLOCK[1846 + 1];
                xj++;
            } else {
                Alphanumeric.MoveAlphaToAlphaE(WSBLOCK, 1846, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm, (int) xm);
                xj += xm;
            }
            break;
          case 4:
            xp = (ushort) 1;
            if (WSBLOCK[1856] == 240) {
                _MF_LCDATA.yg[_MF_LCDATA.yh + (int) xj + 1 - 1] = WSBLOCK[1856 + 1];
                xj++;
            } else {
                Buffer.BlockCopy(WSBLOCK, 1856, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
                xj += xm;
            }
            break;
          case 5:
            _MF_PERFORM_169_6(ref _MF_LCDATA);
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1840 + 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 6:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1862, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 7:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1844, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 8:
            xp = (ushort) 1;
            CheckSubscript((int) xo - 1, 7);
            // Entry xo of the 7-entry, 20-byte table at WSBLOCK 1172 is copied at width xm. Case
            // 10 does the same with the table at 1032.
            Buffer.BlockCopy(WSBLOCK, 1172 + ((int) xo - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 9:
            xp = (ushort) 1;
            i_00012AEF = 0;
            CheckSubscript((int) xo - 1, 7);
            int offset00 = (int) xm;
            byte[] toAdd00 = WSBLOCK;
            int offsetTemp00 = 1172 + ((int) xo - 1) * 20;
            int varTemp00 = 0;
            while (true) {
                // Counts bytes up to the first byte 64 or up to xm, whichever comes first, so the
                // entry is written without trailing fill. An entry of three bytes followed by 64s,
                // with xm = 9, writes 3 bytes.
                if (offset00 <= varTemp00 || 64 == toAdd00[offsetTemp00 + varTemp00]) {
                    break;
                }
                varTemp00 = 1 + varTemp00;
            }
            i_00012AEF += (uint) varTemp00;
            Buffer.BlockCopy(WSBLOCK, 1172 + ((int) xo - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
            xj += i_00012AEF;
            break;
          case 10:
            xp = (ushort) 1;
            CheckSubscript((int) xo - 1, 7);
            Buffer.BlockCopy(WSBLOCK, 1032 + ((int) xo - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 11:
            xp = (ushort) 1;
            i_00012AEF = 0;
            CheckSubscript((int) xo - 1, 7);
            int offset01 = (int) xm;
            byte[] toAdd01 = WSBLOCK;
            int offsetTemp01 = 1032 + ((int) xo - 1) * 20;
            int varTemp01 = 0;
            while (true) {
                if (offset01 <= varTemp01 || 64 == toAdd01[offsetTemp01 + varTemp01]) {
                    break;
                }
                varTemp01 = 1 + varTemp01;
            }
            i_00012AEF += (uint) varTemp01;
            Buffer.BlockCopy(WSBLOCK, 1032 + ((int) xo - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
            xj += i_00012AEF;
            break;
          case 12:
            xp = (ushort) 1;
            // The 2-digit display number at WSBLOCK 1844 picks the entry, 1 to 12. Values outside
            // that range throw. Cases 13, 14, 15, 19 and 20 index the same way.
            CheckSubscript(Display.Load32bitU(WSBLOCK, 1844, 2) - 1, 12);
            Buffer.BlockCopy(WSBLOCK, 1552 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 13:
            xp = (ushort) 1;
            i_00012AEF = 0;
            CheckSubscript(Display.Load32bitU(WSBLOCK, 1844, 2) - 1, 12);
            int offset02 = (int) xm;
            byte[] toAdd02 = WSBLOCK;
            int offsetTemp02 = 1552 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 20;
            int varTemp02 = 0;
            while (true) {
                if (offset02 <= varTemp02 || 64 == toAdd02[offsetTemp02 + varTemp02]) {
                    break;
                }
                varTemp02 = 1 + varTemp02;
            }
            i_00012AEF += (uint) varTemp02;
            Buffer.BlockCopy(WSBLOCK, 1552 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
            xj += i_00012AEF;
            break;
          case 14:
            xp = (ushort) 1;
            CheckSubscript(Display.Load32bitU(WSBLOCK, 1844, 2) - 1, 12);
            Buffer.BlockCopy(WSBLOCK, 1312 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 15:
            xp = (ushort) 1;
            i_00012AEF = 0;
            CheckSubscript(Display.Load32bitU(WSBLOCK, 1844, 2) - 1, 12);
            int offset03 = (int) xm;
            byte[] toAdd03 = WSBLOCK;
            int offsetTemp03 = 1312 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 20;
            int varTemp03 = 0;
            while (true) {
                if (offset03 <= varTemp03 || 64 == toAdd03[offsetTemp03 + varTemp03]) {
                    break;
                }
                varTemp03 = 1 + varTemp03;
            }
            i_00012AEF += (uint) varTemp03;
            Buffer.BlockCopy(WSBLOCK, 1312 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 20, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
            xj += i_00012AEF;
            break;
          case 16:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1846, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 17:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1852, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 21:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1856, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 18:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1858, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 22:
            xp = (ushort) 1;
            Buffer.BlockCopy(WSBLOCK, 1860, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 19:
            xp = (ushort) 1;
            CheckSubscript(Display.Load32bitU(WSBLOCK, 1844, 2) - 1, 12);
            Buffer.BlockCopy(WSBLOCK, 1792 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 4, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 20:
            xp = (ushort) 1;
            i_00012AEF = 0;
            CheckSubscript(Display.Load32bitU(WSBLOCK, 1844, 2) - 1, 12);
            int offset04 = (int) xm;
            byte[] toAdd04 = WSBLOCK;
            int offsetTemp04 = 1792 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 4;
            int varTemp04 = 0;
            while (true) {
                if (offset04 <= varTemp04 || 64 == toAdd04[offsetTemp04 + varTemp04]) {
                    break;
                }
                varTemp04 = 1 + varTemp04;
            }
            i_00012AEF += (uint) varTemp04;
            Buffer.BlockCopy(WSBLOCK, 1792 + (Display.Load32bitU(WSBLOCK, 1844, 2) - 1) * 4, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
            xj += i_00012AEF;
            break;
          case 23:
            xp = (ushort) 1;
            _MF_PERFORM_169_6(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCDATA.ye, _MF_LCDATA.yf + 2 + (int) xh + 1 - 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) xm);
            xj += xm;
            break;
          case 24:
            xp = (ushort) 1;
            // Cases 24 to 27 each choose between two literals based on xq, padded or truncated to
            // xm. The output always advances by xm.
            if (xq != 0) {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 38, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 2, (int) xm);
            } else {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 40, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 2, (int) xm);
            }
            xj += xm;
            break;
          case 25:
            xp = (ushort) 1;
            if (xq != 0) {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 42, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 4, (int) xm);
            } else {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 46, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 4, (int) xm);
            }
            xj += xm;
            break;
          case 26:
            xp = (ushort) 1;
            if (xq != 0) {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 50, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 2, (int) xm);
            } else {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 52, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 2, (int) xm);
            }
            xj += xm;
            break;
          case 27:
            xp = (ushort) 1;
            if (xq != 0) {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 54, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 4, (int) xm);
            } else {
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 58, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, 4, (int) xm);
            }
            xj += xm;
            break;
        }
        // The input cursor advances by the full match length, even when fewer bytes fit in ZOUT or
        // the entry was trimmed.
        xh += xl;
    }
    /// <summary>
    /// Searches the unread part of the text, from xh to xi, for the next match. If the search finds
    /// one, it records the match position relative to the text start in xk and the match length in
    /// xl.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        byte[] CHARIN = _MF_LCDATA.ye;
        uint START = (uint)(_MF_LCDATA.yf + 2 + xh);
        uint LENGTH = (uint)(xi - xh);
        // The unsigned subtraction would wrap if the cursor passed the end, so the length is
        // forced to 0 instead.
        if (xh > xi) {
            LENGTH = 0;
        }
        SeeDateStrMatch NDXOUT = null;
        xn = SeeDateStr.FindMatch(CHARIN, START, LENGTH, out NDXOUT);
        if (NDXOUT != null) {
            // Idx is an absolute offset into the BULAN array. Subtracting yf + 2 makes it relative
            // to the first text byte.
            xk = (uint) (NDXOUT.Idx - (_MF_LCDATA.yf + 2));
            xl = NDXOUT.Len;
        }
    }
    /// <summary>
    /// Main scan. It reads the text length, then copies literal text up to each match and lets
    /// _MF_PERFORM_169_5 write the match's replacement. It stops when there is no further match or
    /// when ZOUT's 80 bytes are full.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        CEEDATE parent = this;
        byte[] CRBLOCK = _MF_LCDATA.ye;
        int CROFFSET = _MF_LCDATA.yf;
        byte[] BINEXT = CRBLOCK;
        int TEMP = 0;
        int FACTORY = CROFFSET + 1;
        // Reads the 2-byte signed big-endian prefix. Bytes 00 0A give a length of 10.
        int FROM = (sbyte)BINEXT[CROFFSET];
        while (true) {
            FROM = FROM << 8;
            FROM = FROM + BINEXT[++CROFFSET];
            if (CROFFSET == FACTORY) {
                break;
            }
        }
        parent.xi = (uint) FROM;
        xp = (ushort) 0;
        xh = 0;
        xj = 0;
        while (true) {
            if (xj >= 80) {
                break;
            }
            _MF_PERFORM_169_4(ref _MF_LCDATA);
            // With no match left, the remaining input is moved at ZOUT's remaining width, padded
            // or truncated to fill it, and the scan ends.
            if (xn == 0) {
                if (80 - (int) xj < 0) {
                    throw new COBOLRefModOverflowException();
                }
                Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA.ye, _MF_LCDATA.yf + 2 + (int) xh + 1 - 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) (xi - xh), 80 - (int) xj);
                break;
            } else {
                // Checks whether the literal text before the match would reach column 80. If it
                // would, only the bytes that fit are copied and the match is not processed.
                i_00012AEF = xj + xk - xh;
                if (i_00012AEF >= 80) {
                    i_00012AEF = 80 - xj;
                    Buffer.BlockCopy(_MF_LCDATA.ye, _MF_LCDATA.yf + 2 + (int) xh + 1 - 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
                    break;
                }
                i_00012AEF = xk - xh;
                Buffer.BlockCopy(_MF_LCDATA.ye, _MF_LCDATA.yf + 2 + (int) xh + 1 - 1, _MF_LCDATA.yg, _MF_LCDATA.yh + (int) xj + 1 - 1, (int) i_00012AEF);
                xj += i_00012AEF;
                // The cursor jumps to the match start. _MF_PERFORM_169_5 then skips the match
                // itself.
                xh = xk;
                _MF_PERFORM_169_5(ref _MF_LCDATA);
            }
        }
        // When no substitution was made, FC gets literal values in bytes 0 to 3 and 5 to 7 and
        // byte 89 at offset 4, and ZOUT is filled with byte 64.
        if (xp == 0) {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 62, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 64, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 66, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte) 89;
            Alphanumeric.InitBlock(_MF_LCDATA.yg, _MF_LCDATA.yh, (byte) 64, 80);
        }
    }
    /// <summary>
    /// Entry point. It binds the four references (IZIN, BULAN, ZOUT, FC) into the per-call struct
    /// as array-and-offset pairs, initialises, runs the three top-level steps in order, and returns
    /// 0.
    /// </summary>
    [Callable]
    public int _CEEDATE(Reference IZIN, Reference BULAN, Reference ZOUT, Reference FC) {
        // The struct is local to this call and passed by ref, so every step sees and updates the
        // same per-call storage.
        _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
        RunUnitThread runUnitThread = default(RunUnitThread);
        try {
            runUnitThread = Control.ProgramEnter(this);
            // The 2384-byte local block holds the trace line area, conversion work fields, the
            // lookup table at 1313 and the FC copy at 2368.
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(runUnitThread, 2384);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            Reference TEMPRef = IZIN;
            _MF_LCDATA.yc = TEMPRef.Bytes;
            _MF_LCDATA.yd = TEMPRef.Index;
            TEMPRef = BULAN;
            _MF_LCDATA.ye = TEMPRef.Bytes;
            _MF_LCDATA.yf = TEMPRef.Index;
            TEMPRef = ZOUT;
            _MF_LCDATA.yg = TEMPRef.Bytes;
            _MF_LCDATA.yh = TEMPRef.Index;
            TEMPRef = FC;
            _MF_LCDATA._MF_LINK_FC = TEMPRef.Bytes;
            _MF_LCDATA._MF_LNKO_FC = TEMPRef.Index;
            _MF_LCDATA.yi = null;
            _MF_LCDATA.yj = 0;
            byte[] CRBLOCKP = _MF_WSBLOCK;
            // Moves 7 literal bytes into WSBLOCK offsets 0 to 7 on every call, padding to 8. This
            // overrides the 8-byte first-time copy at the same place.
            Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 221, CRBLOCKP, 0, 7, 8);
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            _MF_PERFORM_169_1(ref _MF_LCDATA);
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = 0;
        } finally {
            // ProgramExit runs even when a subscript or reference-modification exception escapes,
            // so the entry is always paired with an exit.
            Control.ProgramExit(runUnitThread);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }
    /// <summary>
    /// True when xg is 0, the value _MF_PERFORM_169_2 sets before calling CODESET.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool EBC2ASC_0000BD7F() {
        return 0 == xg;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool ASC2EBC_0000BDC6() {
        return 1 == xg;
    }
    /// <summary>
    /// Tests whether the byte after the given offset equals 232.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool xz(byte[] _MF_ADDR, int _MF_ADDO) {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool parentisascii_00013636() {
        return 1 == xs;
    }
    /// <summary>
    /// Sets up working storage once per object until _MF_CANCEL, then binds the named shared areas
    /// and the local lookup table on every call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] WSBLOCK = _MF_WSBLOCK;
        // On the first pass, it fills the 16-byte lookup table at WSBLOCK 680 and the 808 bytes of
        // substitution tables at 1032 to 1839, and resets every cursor and flag field.
        if (_MF_FIRST_TIME_1 == 0) {
            _MF_FIRST_TIME_1 = 1;
            byte[] TEMPARRAY = _MF_LITBLOCK;
            Alphanumeric.CopyBlock(WSBLOCK, 0, TEMPARRAY, 228, 8);
            WSBLOCK[8] = 213;
            xg = (byte) 1;
            Alphanumeric.InitBlock(WSBLOCK, 36, (byte) 0, 4);
            Alphanumeric.CopyBlock(WSBLOCK, 680, TEMPARRAY, 236, 16);
            // The 808 bytes cover the tables at 1032 and 1172 (7 entries of 20 bytes each), at
            // 1312 and 1552 (12 entries of 20 bytes each), and at 1792 (12 entries of 4 bytes
            // each).
            Alphanumeric.CopyBlock(WSBLOCK, 1032, TEMPARRAY, 252, 808);
            i_00012AEF = 0;
            xh = 0;
            xi = 0;
            xj = 0;
            xk = 0;
            xl = 0;
            xm = 0;
            xn = 0;
            xo = 0;
            xp = (ushort) 0;
            xq = (ushort) 0;
            xr = (ushort) 0;
            xs = (byte) 0;
            xt = 0;
        }
        // Shared areas are looked up by name and size on each call, so their array and offset are
        // refreshed every time.
        Reference EXTERNALREF = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.ya = EXTERNALREF.Bytes;
        _MF_LCDATA.yb = EXTERNALREF.Index;
        EXTERNALREF = ExternalData.GetExternalData("PICTURE-TERMS", 66, this);
        xu = EXTERNALREF.Bytes;
        xv = EXTERNALREF.Index;
        EXTERNALREF = ExternalData.GetExternalData("DELIMITER-TABLE", 257, this);
        xw = EXTERNALREF.Bytes;
        xx = EXTERNALREF.Index;
        // The local block is newly allocated on each call, so the 16-byte table used by
        // _MF_PERFORM_169_12 must be copied again here.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1313, _MF_LITBLOCK, 236, 16);
    }
    /// <summary>
    /// After this, the next call runs the first-time setup again. Working storage contents are not
    /// cleared here.
    /// </summary>
    public void _MF_CANCEL() {
        if (_MF_FIRST_TIME_1 != 0) {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    /// <summary>
    /// Creates the 1992-byte working storage and leaves the first-time flag at 0, so the first call
    /// initialises it.
    /// </summary>
    public CEEDATE() {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[1992];
    }
    /// <summary>
    /// Per-call storage. ye/yf, yg/yh and _MF_LINK_FC/_MF_LNKO_FC are the BULAN, ZOUT and FC
    /// array-and-offset pairs. yo to yu are the work fields of the character conversions, and yv
    /// holds the saved xt.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1 {
        public byte[] ya;
        public int yb;
        public byte[] yc;
        public int yd;
        public byte[] ye;
        public int yf;
        public byte[] yg;
        public int yh;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
        public byte[] yi;
        public int yj;
        public uint yk;
        public uint yl;
        public uint ym;
        public uint yn;
        public uint yo;
        public uint yp;
        public uint yq;
        public byte yr;
        public byte ys;
        public byte yt;
        public byte yu;
        public uint yv;
        public byte[] _MF_LCBLOCK;
        public int _MF_RETTEMP;
    }
}
