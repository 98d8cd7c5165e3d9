/*
 * Turns bytes held in fixed-offset byte blocks into text and back, and writes the working area to
 * an external file handler. Nearly every routine reads and writes the per-instance block
 * _MF_WSBLOCK, or the _MF_LCBLOCK carried in the _MF_LCTYPE_1 struct that is passed by ref, at
 * hard-coded offsets. The scalar fields hold loop positions and flags between calls. Several
 * routines turn a byte or a 32-bit value into characters by looking up each 4-bit part in a
 * 16-entry character table. _MF_PERFORM_169_26 builds a 41-byte line at the start of the local
 * block from those results. _MF_PERFORM_169_32 turns two characters back into one byte.
 */
using System;
using ACTIONBAR = a;

[global::QuabeVex.COBOL.Info.Callable]
[global::QuabeVex.COBOL.Info.Charset("ASCII")]
[global::QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
public partial class a : global::QuabeVex.COBOL.Program.IObjectControl
{
    #region DataStructures declaration
    private uint ck;
    private byte cl;
    private ushort cm;
    private byte cn;
    /// <summary>
    /// Holds the 1-based position of the high 4 bits of the byte at WS offset 1184 in the 16-entry
    /// table at WS offset 1200, as computed by _MF_PERFORM_169_39; hex2_000129F8 holds the same for
    /// the low 4 bits.
    /// </summary>
    private byte hex1_00012995;
    private byte hex2_000129F8;
    private ushort co;
    private ushort cp;
    private uint Temp_00013614;
    private ushort cq;
    private ulong cr;
    private ulong cs;
    private byte ct;
    private byte rem_00014383;
    /// <summary>
    /// Scan position used by _MF_PERFORM_169_38, running from 1 up to 19, where 19 means every byte
    /// matched.
    /// </summary>
    private ushort i_000143E5;
    /// <summary>
    /// Scan position advanced by _MF_PERFORM_169_34, which never resets it, so the caller sets the
    /// starting 1-based position first.
    /// </summary>
    private ushort ii_00014445;
    private ushort j_000144A6;
    private byte cu;
    private ushort cv;
    private uint cw;
    private byte cx;
    private int cy;
    private int ISIGNAL_00014CC0;
    private uint nWidth_00014D26;
    private uint uidProject_00014D8B;
    private uint uidRelation_00014DF4;
    private uint nValueOption_00014E5E;
    private byte cz;
    private byte da;
    private byte db;
    private byte dc;
    private byte dd;
    private byte de;
    private byte df;
    private byte dg;
    private byte dh;
    private byte di;
    private byte dj;
    private byte dk;
    private byte dl;
    private byte dm;
    private byte dn;
    private byte dp;
    private byte dq;
    private byte dr;
    private ushort k_00015F21;
    private byte ds;
    private byte dt;
    private byte du;
    private byte dv;
    private ushort dw;
    private ushort dx;
    private byte dy;
    private int dz;
    private int ea;

    /// <summary>
    /// Backing field for _MF_CONTROL; the property reads and writes it with no checks.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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

    /// <summary>
    /// In the code here this holds the file handler, created by the first callFileHandler call and
    /// reused afterwards; it is null until then.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Static, so all instances share it; the routines only copy bytes out of it. Readonly only
    /// stops the reference from being replaced, not its contents from changing.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    #endregion
    /// <summary>
    /// Gets or creates the handler, writes 250 and the function code into the two bytes at WS
    /// 3436–3437, and passes that pair plus the 216-byte area at 3368 to EXTFH. It then copies the
    /// resulting status from 3368 to offset 960. The code is cast to byte, so 260 arrives as 4.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void callFileHandler(int _MF_FHPARAM,
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        global::QuabeVex.COBOL.Program.IObjectControl fileHandlerControl = _MF_CIPTR_1;
        // The cast to object makes this a plain reference test, not an overloaded operator.
        if ((object)fileHandlerControl == null)
        {
            // Passes this instance as the owner of the loaded handler; later calls skip the load
            // because the field is then set.
            _MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, (global::QuabeVex.COBOL.Program.IObjectControl)this);
            fileHandlerControl = _MF_CIPTR_1;
        }
        global::QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (global::QuabeVex.COBOL.FileHandler.GARDELIO)(object)fileHandlerControl;
        _MF_WSBLOCK[unchecked(3368 + 68)] = 250;
        _MF_WSBLOCK[unchecked(3368 + 69)] = (byte)_MF_FHPARAM;
        fileHandler.EXTFH(new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, unchecked(3368 + 68), 2), new global::QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 3368, 216));
        global::QuabeVex.COBOL.Program.Helper.MoveStatusE(_MF_WSBLOCK, 3368, _MF_WSBLOCK, 960, (global::QuabeVex.COBOL.Program.IObjectControl)this);
    }
    /// <summary>
    /// Writes the byte at WS 1184 as two table characters at 1192 and 1193. For 167: 167/16 = 10
    /// and 167 − 160 = 7, which become positions 11 and 8, so the 11th and 8th table entries are
    /// written.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_39(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // This local copy shadows the field, so the reads and writes below go to the same array
        // through either name.
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Both aliases are this same object, so values written through them are the ones read back
        // by the plain field names below.
        ACTIONBAR _generateHexDigit_000126D2_ = this;
        ACTIONBAR thisThread_000126D2 = this;
        byte[] page_000126D2 = _MF_WSBLOCK;
        int offset_000126D2 = 1184;
        byte _MF_VAR_0 = page_000126D2[offset_000126D2];
        uint temp_000126D2 = ((uint)_MF_VAR_0);
        int _MF_VAR_1 = (16);
        uint _MF_VAR_2 = (uint)_MF_VAR_1;
        // The quotient is at most 15, so % 100 never changes it.
        int _MF_VAR_3 = (int)((uint)(_MF_VAR_0) / (uint)(_MF_VAR_1)) % 100;
        uint _MF_VAR_4 = (uint)_MF_VAR_3;
        _generateHexDigit_000126D2_.hex1_00012995 = (byte)_MF_VAR_3;
        thisThread_000126D2.hex2_000129F8 = (byte)((int)(temp_000126D2 - (_MF_VAR_4) * (_MF_VAR_2)) % 100);
        // The +1 makes the position 1-based, because the lookups below subtract 1; a byte of 0
        // uses the first entry.
        hex1_00012995 = (byte)((hex1_00012995 + 1) % 100);
        hex2_000129F8 = (byte)((hex2_000129F8 + 1) % 100);
        page_000126D2[unchecked(1192 + 1 - 1 + 0)] = _MF_WSBLOCK[1200 + (int)(hex1_00012995 - 1)];
        page_000126D2[unchecked(1192 + 2 - 1 + 0)] = _MF_WSBLOCK[1200 + (int)(hex2_000129F8 - 1)];
    }
    /// <summary>
    /// Skips leading bytes equal to 240 in the 18-byte field at WS 984 and moves the rest into the
    /// 18-byte field at 1008. If all 18 match, one literal byte is moved instead.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_38(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        i_000143E5 = 1;
        // The bound is tested first, so the scan never reads past offset 1001.
        while (!(i_000143E5 > 18) && _MF_WSBLOCK[984 + (int)(i_000143E5 - 1)] == 240)
        {
            i_000143E5 = (ushort)((i_000143E5 + 1) % 1000);
        }
        if ((i_000143E5 > 18))
        {
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 0, _MF_WSBLOCK, 1008, 1, 18);
        }
        else
        {
            // Example: three leading matches leave i at 4, so 15 bytes starting at 987 are moved.
            int firstDigit_000143E5 = (int)(i_000143E5 - 1);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 984 + firstDigit_000143E5, _MF_WSBLOCK, 1008, 18 - firstDigit_000143E5, 18);
        }
    }
    /// <summary>
    /// Fills the 121-byte field at WS 0 from one of two adjacent literals: 19 bytes from literal
    /// offset 1 when cz is 1, otherwise 21 bytes from offset 20.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_37(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if ((((byte)1) == cz))
        {
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 1, _MF_WSBLOCK, ((int)(((byte)0))), ((int)(((byte)19))), 121);
        }
        else
        {
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 20, _MF_WSBLOCK, ((int)(((byte)0))), ((int)(((byte)21))), 121);
        }
    }

    /// <summary>
    /// Turns aws bytes starting at LC 1210 into two table characters each at LC 1110, working from
    /// the last byte back. On return, awr holds the output length, aws × 2. With aws of 0 the loop
    /// is skipped and awr ends at 0. The 100 bytes at 1110 hold at most 50 input bytes.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_43(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Fills the output area with byte 64 first, so positions past the written characters keep
        // that value.
        global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1110, (byte)(64), 100);
        _MF_LCDATA.awv = 0;
        _MF_LCDATA.aww = 0;
        // Starts one pair past the end; the decrement at the top of the loop makes awr equal 2 ×
        // awq − 1. For aws = 2, byte 2 goes to offsets 1112–1113 and byte 1 to 1110–1111.
        _MF_LCDATA.awr = (uint)((uint)(_MF_LCDATA.aws) * 2 + 1);
        _MF_LCDATA.awq = (uint)(_MF_LCDATA.aws);
        while (!((uint)(_MF_LCDATA.awq) < ((uint)1)))
        {
            _MF_LCDATA.awr = (uint)((uint)(_MF_LCDATA.awr) - 2);
            byte[] a_00017122 = _MF_LCDATA._MF_LCBLOCK;
            int src_offset_00017122 = 1210;
            int S1_00017122 = (int)((uint)(_MF_LCDATA.awq) - 1);
            // Copies the current byte to scratch offset 1310, where it is split into high and low
            // 4-bit parts.
            System.Buffer.BlockCopy((System.Array)(a_00017122), src_offset_00017122 + S1_00017122, (System.Array)(_MF_LCDATA._MF_LCBLOCK), 1310, 1);
            byte _MF_VAR_4 = _MF_LCDATA._MF_LCBLOCK[1310];
            uint temp_000169BB = (_MF_VAR_4);
            int _MF_VAR_5 = (16);
            uint _MF_VAR_6 = (uint)_MF_VAR_5;
            uint quotient_000169F1 = _MF_VAR_4 / (uint)(_MF_VAR_5);
            _MF_LCDATA.awt = (byte)quotient_000169F1;
            _MF_LCDATA.awu = (byte)(temp_000169BB - quotient_000169F1 * _MF_VAR_6);
            // The +1 turns each 0–15 part into a 1-based position in the 16-entry table at LC
            // 1313.
            _MF_LCDATA.awv = (byte)((1 + _MF_LCDATA.awt) % 100);
            _MF_LCDATA.aww = (byte)((1 + _MF_LCDATA.awu) % 100);
            _MF_LCDATA._MF_LCBLOCK[1311] = _MF_LCDATA._MF_LCBLOCK[1313 + (int)(_MF_LCDATA.awv - 1)];
            _MF_LCDATA._MF_LCBLOCK[1312] = _MF_LCDATA._MF_LCBLOCK[1313 + (int)(_MF_LCDATA.aww - 1)];
            byte[] a_000170ED = _MF_LCDATA._MF_LCBLOCK;
            int dst_offset_000170ED = 1110;
            int S1_000170ED = (int)((uint)(_MF_LCDATA.awr) - 1);
            int _MF_VAR_7 = (2);
            System.Buffer.BlockCopy((System.Array)(a_000170ED), 1311, (System.Array)(_MF_LCDATA._MF_LCBLOCK), dst_offset_000170ED + S1_000170ED, _MF_VAR_7);
            // Adding uint.MaxValue is a decrement by one with wraparound, so the loop stops after
            // awq reaches 0.
            _MF_LCDATA.awq = (uint)((uint)(_MF_LCDATA.awq) + uint.MaxValue);
        }
        _MF_LCDATA.awr = (uint)((uint)(_MF_LCDATA.aws) * 2);
    }
    /// <summary>
    /// Produces the two characters for the single byte at LC 2372 and leaves them at LC 1108–1109.
    /// It copies that byte into the input area and runs _MF_PERFORM_169_43 with a count of 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_41(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1108, (byte)(64), 2);
        _MF_LCDATA.aws = (uint)(1);
        global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA._MF_LCBLOCK, 2372, _MF_LCDATA._MF_LCBLOCK, 1210, 1, 100);
        _MF_LCDATA.aws = (uint)(1);
        _MF_PERFORM_169_43(ref _MF_LCDATA);
        // awr is 2 here, so exactly the two characters fill the 2-byte field.
        global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA._MF_LCBLOCK, 1110, _MF_LCDATA._MF_LCBLOCK, 1108,
                        ((int)(_MF_LCDATA.awr)), 2
        );
    }
    /// <summary>
    /// Writes the 32-bit value at LC 1100 as eight table characters at LC 1000–1007, from the
    /// right. It takes the low 4 bits, then divides by 16. Example: 0x1F puts entry 15 at 1007,
    /// entry 1 at 1006, and entry 0 at 1000–1005. The table at WS 848 is indexed from 0 here.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_42(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Fills 100 bytes from 1000 with 64; only 1000–1007 are overwritten below, so 1008–1099
        // keep that value.
        global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, ((int)(((ushort)1000))), (byte)(64), 100);
        _MF_LCDATA.awq = (uint)(8);
        while (!(_MF_LCDATA.awq == 0))
        {
            // Stores the mask 15 at scratch 1104. The mask and the value use the same 4-byte
            // layout, so the byte-by-byte AND below gives the low 4 bits whatever that layout's
            // byte order is.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(15, _MF_LCDATA._MF_LCBLOCK, 1104 + 0);
            int _MF_VAR_8 = (4);
            for (int cond_000178FD = 0; cond_000178FD < _MF_VAR_8; cond_000178FD++)
            {
                _MF_LCDATA._MF_LCBLOCK[1104 + cond_000178FD] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[1104 + cond_000178FD] & (uint)(_MF_LCDATA._MF_LCBLOCK[1100 + cond_000178FD]));
            }
            ea = 0;
            int _MF_VAR_10 = (int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (1104 + 0), 4));
            _MF_LCDATA._MF_LCBLOCK[1000 + (int)(_MF_LCDATA.awq) - 1] = _MF_WSBLOCK[848 + _MF_VAR_10];
            // Shifts the value right by 4 bits for the next character; it is read unsigned, so a
            // set top bit does not make it negative.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (1100 + 0), 4) / 16u), _MF_LCDATA._MF_LCBLOCK, 1100 + 0);
            _MF_LCDATA.awq = (uint)((uint)(_MF_LCDATA.awq) + uint.MaxValue);
        }
    }
    /// <summary>
    /// Fills LC 0–999 with byte 64 and formats two signed 16-bit big-endian values as 4-character
    /// edited numbers. It produces the characters for the byte at 2372 and for the 32-bit value at
    /// 2376. It then lays out a 41-byte line at LC 0 and hands control to _MF_PERFORM_169_1.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_26(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, ((int)(((ushort)0))), (byte)(64), 1000);
        // The sbyte cast makes the high byte signed: bytes 0x01 0x2C give 300, and 0xFF 0xFE give
        // −2. The C# % keeps that sign.
        global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((sbyte)_MF_LCDATA._MF_LCBLOCK[2368 + 0]) << 8) + _MF_LCDATA._MF_LCBLOCK[2369 + 0]) % 10000, _MF_WSBLOCK, 875, 4, _MF_LITBLOCK, 236, 2, _MF_LITBLOCK, 238
        );
        global::QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(((((sbyte)_MF_LCDATA._MF_LCBLOCK[2370 + 0]) << 8) + _MF_LCDATA._MF_LCBLOCK[2371 + 0]) % 10000, _MF_WSBLOCK, 879, 4, _MF_LITBLOCK, 236, 2, _MF_LITBLOCK, 238
        );
        _MF_PERFORM_169_41(ref _MF_LCDATA);
        // Packs the four bytes at 2376–2379 into one big-endian value at 1100, which
        // _MF_PERFORM_169_42 then reads.
        global::QuabeVex.COBOL.Program.Comp5.Store32bit((((((((sbyte)_MF_LCDATA._MF_LCBLOCK[2376 + 0]) << 8) + _MF_LCDATA._MF_LCBLOCK[2377 + 0]) << 8) + _MF_LCDATA._MF_LCBLOCK[2378 + 0]) << 8) + _MF_LCDATA._MF_LCBLOCK[2379 + 0], _MF_LCDATA._MF_LCBLOCK, 1100 + 0
        );
        _MF_PERFORM_169_42(ref _MF_LCDATA);
        byte[] page_0001566C = _MF_LCDATA._MF_LCBLOCK;
        // The line takes 41 bytes: 4 literal bytes, the first number, byte 122, the second number,
        // 3 literal bytes, two characters, byte 122, 3 raw bytes from 2373, 3 literal bytes, and
        // 16 bytes from 1000. Those 16 are eight characters followed by eight bytes of 64.
        System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 241, (System.Array)(page_0001566C), 0, 4);
        System.Buffer.BlockCopy((System.Array)(_MF_WSBLOCK), 875, (System.Array)(page_0001566C), 4, 4);
        page_0001566C[8] = 122;
        System.Buffer.BlockCopy((System.Array)(_MF_WSBLOCK), 879, (System.Array)(page_0001566C), 9, 4);
        System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 245, (System.Array)(page_0001566C), 13, 3);
        System.Buffer.BlockCopy((System.Array)(_MF_LCDATA._MF_LCBLOCK), 1108, (System.Array)(page_0001566C), 16, 2);
        page_0001566C[18] = 122;
        System.Buffer.BlockCopy((System.Array)(_MF_LCDATA._MF_LCBLOCK), 2373, (System.Array)(page_0001566C), 19, 3);
        System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 245, (System.Array)(page_0001566C), 22, 3);
        System.Buffer.BlockCopy((System.Array)(_MF_LCDATA._MF_LCBLOCK), 1000, (System.Array)(page_0001566C), 25, 16);
        _MF_PERFORM_169_1(ref _MF_LCDATA);
    }
    /// <summary>
    /// Converts the character byte at WS 2824 to its 0–15 value in place. Values 193–198 become
    /// 10–15 (for example 195 − 183 = 12), and values 240–249 become 0–9. Any other byte is left
    /// unchanged and dr is set to 0.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_33(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        if (_MF_WSBLOCK[2824] >= 193 && _MF_WSBLOCK[2824] <= 198)
        {
            _MF_WSBLOCK[2824] = (byte)(_MF_WSBLOCK[2824] - 183u);
        }
        else if (_MF_WSBLOCK[2824] >= 240 && _MF_WSBLOCK[2824] <= 249)
        {
            _MF_WSBLOCK[2824] = (byte)(_MF_WSBLOCK[2824] - 240u);
        }
        else
        {
            dr = 0;
        }
    }
    /// <summary>
    /// Parses the two characters at WS 2808 into one byte at 2816, after upper-casing them in
    /// place. dr starts at 1 and only _MF_PERFORM_169_33 clears it, so dr stays 1 only if both
    /// characters were accepted. Example: 193 then 242 give 10 × 16 + 2 = 162.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_32(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        dr = 1;
        byte[] upper_00002808 = global::QuabeVex.COBOL.Program.Intrinsic.ToUpperE(_MF_WSBLOCK, 2808, 2);
        global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(upper_00002808, 0, _MF_WSBLOCK, 2808, upper_00002808.Length, 2);
        System.Buffer.BlockCopy((System.Array)(_MF_WSBLOCK), 2808, (System.Array)(_MF_WSBLOCK), 2824, 1);
        _MF_PERFORM_169_33(ref _MF_LCDATA);
        // The byte multiply keeps only the low 8 bits; for an accepted value (0–15) that is
        // exactly the high 4 bits of the result.
        _MF_WSBLOCK[2824] = (byte)(_MF_WSBLOCK[2824] * 16u);
        _MF_WSBLOCK[2816] = _MF_WSBLOCK[2824];
        System.Buffer.BlockCopy((System.Array)(_MF_WSBLOCK), unchecked(2808 + 1), (System.Array)(_MF_WSBLOCK), 2824, 1);
        _MF_PERFORM_169_33(ref _MF_LCDATA);
        _MF_WSBLOCK[2816] = (byte)((uint)_MF_WSBLOCK[2816] + (uint)_MF_WSBLOCK[2824]);
    }
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_31(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Puts 8 literal bytes at WS 2872, moves dn bytes from 2544 into the 20-byte field at
        // 3208, then runs _MF_PERFORM_169_29.
        System.Buffer.BlockCopy((System.Array)(_MF_LITBLOCK), 1655, (System.Array)(_MF_WSBLOCK), 2872, 8);
        global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK, 2544, _MF_WSBLOCK, 3208, (int)dn, 20);
        _MF_PERFORM_169_29(ref _MF_LCDATA);
    }
    /// <summary>
    /// Moves ii_00014445 forward past bytes equal to 64 in the text at awe/awf. That text starts
    /// with a 2-byte big-endian length, followed by the data. The scan stops on the first other
    /// byte or at length + 1; for example, length 5 and data 64, 64, 65 starting at 1 stops at 3.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_34(
        ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        while (true)
        {
            byte[] varText_00014445 = _MF_LCDATA.awe;
            int varOffset_00014445 = _MF_LCDATA.awf;
            // The length is re-read on each pass, so the bound always matches the current prefix.
            int varLength_00014445 = (varText_00014445[varOffset_00014445] << 8) + varText_00014445[varOffset_00014445 + 1];
            if (ii_00014445 > varLength_00014445)
            {
                break;
            }
            // The +2 skips the length prefix, and ii is 1-based.
            if (_MF_LCDATA.awe[_MF_LCDATA.awf + 2 + (int)(ii_00014445 - 1)] != 64)
            {
                break;
            }
            ii_00014445 = (ushort)((ii_00014445 + 1) % 1000);
        }
    }
}
