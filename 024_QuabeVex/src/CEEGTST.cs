[QuabeVex.COBOL.Info.SettingsAttribute(0, 19620, 0)]
[QuabeVex.COBOL.Info.CallableAttribute]
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
public partial class CEEGTST : QuabeVex.COBOL.Program.IObjectControl
{
    private uint vm;
    private uint sub_00011C7C;
    private ushort amode_00011D43;
    private byte vn;
    private uint vo;
    private uint flags_0001200D;
    private uint vp;
    private ushort rem_00012223;
    private uint vq;
    private uint vr;
    private uint vs;
    private uint vt;
    private uint vu;
    private uint vv;
    private uint vw;
    private uint vx;
    private uint vy;
    private uint vz;
    private uint wa;
    private uint wb;
    private uint wc;
    private ushort wd;
    private ushort we;
    private uint wf;
    private uint wg;
    private byte wh;
    private ushort wi;
    private byte wj;
    private byte wk;
    private uint wl;
    private uint wm;
    private uint wn;
    private uint wo;
    private uint wp;
    private byte wq;
    private byte wr;
    private byte ws;
    private byte wt;
    private uint wu;
    internal int wv;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    /// <summary>
    /// Setting handed to CodesetConvert by _MF_IMPLICIT_1 and _MF_IMPLICIT_2. Callers write it just
    /// before each call, as the print fallback does with 0 before the file write and 1 after it.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIELD_1;

    /// <summary>
    /// Handler instance for the dumpfile block at 4600. It is created on the first call to
    /// _MF_CALLFH_dumpfile_00000286 and reused after that, so every dumpfile write goes through one
    /// instance.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

    /// <summary>
    /// Same lazy cache, but for the secondfile block at 4816, filled by _MF_CALLFH_secondfile.
    /// </summary>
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

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// Working storage as one byte array; each field is a fixed offset into it. Examples are the
    /// report line built from 0, the route byte at 1152, the status area at 1536 and the two
    /// 216-byte control blocks at 4600 and 4816.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    /// <summary>
    /// Shared literal bytes. The report code copies text pieces from fixed offsets in it (470, 478,
    /// 491 and so on) into the line, so those offsets and lengths must stay matched to its layout.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    /// <summary>
    /// Exposes _MF_control through the IObjectControl interface. Both accessors pass the value
    /// straight through with no checks, so null can be stored and read back.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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
    private void _MF_IMPLICIT_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Converts the working-storage bytes named by 0 and 110, a span that takes in the report
        // line at 0. It passes the current _MF_FIELD_1, so the caller chooses the setting by
        // writing that field first.
        QuabeVex.COBOL.Program.Helper.CodesetConvert(_MF_WSBLOCK, 0, 110, _MF_FIELD_1, this);
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_CALLFH_dumpfile_00000286(uint _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // The handler is loaded on first use and kept in _MF_CIPTR_1, so later calls skip the load
        // and share that instance.
        QuabeVex.COBOL.Program.IObjectControl _MF_THISFH = _MF_CIPTR_1;
        if (_MF_THISFH == null)
        {
            _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            _MF_THISFH = _MF_CIPTR_1;
        }

        // The cast throws InvalidCastException if Load returned another type. The body writes 250
        // at block offset 68 and the low byte of _MF_FHPARAM at 69; 243 stays 243, while a value
        // over 255 keeps only its low 8 bits. It then passes those 2 bytes and the whole 216-byte
        // block to EXTFH, and MoveStatusE copies status from the block at 4600 into the area at
        // 1536.
        QuabeVex.COBOL.FileHandler.GARDELIO _MF_FH1 = ((QuabeVex.COBOL.FileHandler.GARDELIO)_MF_THISFH);

        // MOVE
        _MF_WSBLOCK[4600 + 68] = (byte)250;

        // MOVE
        _MF_WSBLOCK[4600 + 69] = (byte)_MF_FHPARAM;

        // CALL
        _MF_FH1.EXTFH(new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 4600 + 68, 2), new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 4600 + 0, 216));

        // CALL
        QuabeVex.COBOL.Program.Helper.MoveStatusE(this._MF_WSBLOCK, 4600, this._MF_WSBLOCK, 1536, this);
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_CALLFH_secondfile(uint _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Mirrors the dumpfile routine but uses the block at 4816 and the _MF_CIPTR_2 cache. Its
        // status also goes to 1536, so that area holds the status of whichever of the two handlers
        // ran last.
        QuabeVex.COBOL.Program.IObjectControl _MF_THISFH = _MF_CIPTR_2;
        if (_MF_THISFH == null)
        {
            _MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            _MF_THISFH = _MF_CIPTR_2;
        }

        QuabeVex.COBOL.FileHandler.GARDELIO _MF_FH2 = ((QuabeVex.COBOL.FileHandler.GARDELIO)_MF_THISFH);

        // MOVE
        _MF_WSBLOCK[4816 + 68] = (byte)250;

        // MOVE
        _MF_WSBLOCK[4816 + 69] = (byte)_MF_FHPARAM;

        // CALL
        _MF_FH2.EXTFH(new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 4816 + 68, 2), new QuabeVex.COBOL.Program.Reference(this._MF_WSBLOCK, 4816 + 0, 216));

        // CALL
        QuabeVex.COBOL.Program.Helper.MoveStatusE(this._MF_WSBLOCK, 4816, this._MF_WSBLOCK, 1536, this);
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_IMPLICIT_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Same conversion as _MF_IMPLICIT_1, but over the region named by 112 and 121, still keyed
        // by _MF_FIELD_1.
        QuabeVex.COBOL.Program.Helper.CodesetConvert(_MF_WSBLOCK, 112, 121, _MF_FIELD_1, this);
    }

    /// <summary>
    /// Builds and emits eight report lines in the bytes from 0. Before each emit it tests
    /// compat[1152] against 64 again rather than once: above 64 the line goes to MFJZLOG, otherwise
    /// it is written through the dumpfile handler. Between lines the bytes are refilled with 64,
    /// and most lines then get literal text at 12 and a nine-digit number at 40.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_19(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // compat is the same array as _MF_WSBLOCK, not a copy, so every write through it is seen
        // by the handler calls and the log call. The first fill spans 95 bytes and the later
        // refills 89; the log route copies only the first 80 of them.
        byte[] compat = this._MF_WSBLOCK;

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 95);

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK0 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // The log path copies the 80-byte line to 1576 and passes that copy. The fields at
            // 1664 and 1656 travel with it. wv is overwritten by every log call, and
            // nothing here reads it.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK0, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            // In this route the line is converted with setting 0, a 2-byte value 1 is stored at
            // block offset 62, and dumpfile is called with 243. The line is then converted again
            // with setting 1. Every later else branch repeats these four steps in the same order.
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // MOVE
        System.Buffer.BlockCopy(_MF_LITBLOCK, 470, compat, 8, 8);

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)this.we, compat, 20, 3);

        // MOVE
        compat[27] = (byte)77;

        // MOVE
        compat[37] = (byte)93;

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)((int)this.vz % 1000000000), compat, 28, 9);

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK1 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // This line sends we as 3 digits at 20 and vz as 9 digits at 28,
            // between the fixed bytes at 27 and 37.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK1, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 89);

        // MOVE
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 478, compat, 12, 13, 24);

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(compat, 1488, 4) % 1000000000), compat, 40, 9);

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK2 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // The third line carries 13 literal bytes moved into the 24-byte field at 12. It also
            // carries the four-byte value at 1488 reduced modulo 1,000,000,000 to fit nine digits
            // at 40; for example 1,234,567,890 prints as 234567890.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK2, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 89);

        // MOVE
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 491, compat, 12, 13, 24);

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)compat[1492], compat, 40, 9);

        // MOVE
        {
            // The byte at 1492 is read once and used twice: its value, 0 to 255, already went into
            // the nine digits at 40, and here it picks one of three literals for the 11-byte field
            // at 62.
            byte _MF_FD1 = (byte)compat[1492];
            if ((_MF_FD1 == 1))
            {
                // A value of 1 moves 9 literal bytes from 504 into the 11-byte field.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 504, compat, 62, 9, 11);
            }
            else
            {
                if ((_MF_FD1 == (byte)0))
                {
                    // A value of 0 copies 11 literal bytes from 513 byte for byte, filling the
                    // field exactly.
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 513, compat, 62, 11);
                }
                else
                {
                    // Any other value, 2 to 255, moves a single literal byte from 524. So a byte
                    // of 7 gives the digits for 7 at 40 and this one-byte literal at 62.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 524, compat, 62, 1, 11);
                }
            }
        }

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK3 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // The fourth line holds the 13-byte literal at 12, the number at 40 and the literal
            // picked by the three-way choice above.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK3, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 89);

        // MOVE
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 525, compat, 12, 13, 24);

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)(((((compat[1493] << 8) + compat[1494] << 8) + compat[1495] << 8) + compat[1496]) % (int)1000000000L), compat, 40, 9);

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK4 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // This line holds the value joined from bytes 1493 to 1496 with the first byte
            // highest, because + binds tighter than <<. Bytes 0, 1, 2, 3 trace as 1<<8 = 256, +2 =
            // 258, <<8 = 66048, +3 = 66051, which fits the nine digits unchanged.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK4, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 89);

        // MOVE
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 538, compat, 12, 20, 24);

        // MOVE
        QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(compat, 1497, 4), compat, 2772);

        // CALL
        this._MF_PERFORM_169_3(ref _MF_LCDATA);

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 40, (byte)64, 18);

        // STRING
        byte[] target = compat;
        // The 18-byte field at 40 is assembled by hand, and pointer counts the bytes already
        // placed. The text taken from 2672 is whatever sits there once _MF_PERFORM_169_3 has
        // returned.
        int targetOffset = 40;
        int pointer = 0;
        // The one literal byte at 558 takes the first position, leaving 17 bytes for the scanned
        // text.
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, targetOffset + pointer, _MF_LITBLOCK, 558, 1);
        pointer += 1;

        int sourceOffset = 2672;
        int scanLength = 0;
        do
        {
            // A byte of 64 ends the text. The do-while tests the first byte before counting, so a
            // 64 at 2672 gives scanLength 0; with no 64 in the first 100 bytes, scanLength stops
            // at 100.
            if (64 == compat[sourceOffset + scanLength])
                break;
            scanLength += 1;
        }
        while (scanLength < 100);

        // The copy takes the shorter of the text and the room left. Text of 5 bytes fills 41 to
        // 45, while any text of 17 or more, including the 100 case, is cut to 17 bytes ending at
        // 57.
        int copyLength = 18 - pointer;
        if (scanLength < copyLength)
            copyLength = scanLength;
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, targetOffset + pointer, compat, sourceOffset, copyLength);
        pointer += copyLength;

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK5 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // The sixth line has 20 literal bytes moved into the field at 12 and the assembled
            // field at 40.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK5, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 89);

        // MOVE
        System.Buffer.BlockCopy(_MF_LITBLOCK, 559, compat, 12, 24);

        // MOVE
        this.wc = (uint)((((compat[1501] << 8) + compat[1502] << 8) + compat[1503] << 8) + compat[1504]);

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)((int)this.wc % (int)1000000000L), compat, 40, 9);

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK6 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // The seventh line has 24 literal bytes copied whole from 559 at 12 and the value
            // joined from bytes 1501 to 1504, first byte highest. That value stays in wc after the
            // method returns.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK6, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }

        // INITIALIZE
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(compat, 0, (byte)64, 89);

        // MOVE
        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 583, compat, 12, 15, 24);

        // MOVE
        QuabeVex.COBOL.Program.Display.Store32bitUUE((uint)((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(compat, 1505, 4) % 1000000000), compat, 40, 9);

        // IF
        if (compat[1152] > 64)
        {
            // MOVE
            System.Buffer.BlockCopy(compat, 0, compat, 1576, 80);

            // CALL
            object[] _MF_WSBLOCK7 = new object[]{new QuabeVex.COBOL.Program.Reference(compat, 1664, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1656, 4, 34062339), new QuabeVex.COBOL.Program.Reference(compat, 1576, 80, -1207959552)};
            // The eighth line has 15 literal bytes at 12 and the four-byte value read at 1505, an
            // offset that is not a multiple of 4. That value is reduced modulo 1,000,000,000 for
            // the nine digits at 40.
            this.wv = (int)QuabeVex.COBOL.Program.Control.Call(0U, "MFJZLOG", _MF_WSBLOCK7, this);
        }
        else
        {
            // MOVE
            this._MF_FIELD_1 = 0;

            // CALL
            this._MF_IMPLICIT_1(ref _MF_LCDATA);

            // MOVE
            QuabeVex.COBOL.Program.CompX.Store32bitU(1U, compat, 4600 + 62, 2);

            // CALL
            this._MF_CALLFH_dumpfile_00000286(243, ref _MF_LCDATA);

            // CALL
            this._MF_FIELD_1 = 1;
            // This conversion is the method's last step. The final line stays at 0 in working
            // storage afterward, and nothing here clears it.
            this._MF_IMPLICIT_1(ref _MF_LCDATA);
        }
    }
}
