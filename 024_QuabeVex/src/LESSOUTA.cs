/*
 * Implements a four-request print-line service. A 2-byte big-endian code in the first argument
 * selects display (0), open (1), write (2) or close (3); the second argument gives a 2-byte
 * big-endian length and the third the text. Display sends the text to SYSOUT through INOUTDD,
 * while open, write and close drive a line-sequential file through GARDELIO.EXTFH using the
 * 216-byte file control block at WS 280. The file state lives in working storage between calls:
 * FCD open mode at +7, record-area pointer at +160, status at WS 256 and open flag at WS 272.
 * _MF_CANCEL closes a file still open and forces the block to be rebuilt.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[CallableAttribute, SettingsAttribute(0, 2100230, 0), CharsetAttribute("ASCII")]
public class LESSOUTA : IObjectControl
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    /// <summary>
    /// aic to aih hold the argument arrays and offsets between calls; each call loads them into the
    /// linkage struct, overwrites them from its arguments, and writes them back after a normal
    /// return.
    /// </summary>
    public byte[] aic;
    public int aid;
    public byte[] aie;
    public int aif;
    public byte[] aig;
    public int aih;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] _MF_LINK_REC;
        public int _MF_LNKO_REC;
        public byte[] _MF_LINK_SIZE;
        public int _MF_LNKO_SIZE;
        public byte[] _MF_LINK_INT;
        public int _MF_LNKO_INT;
        public byte[] _MF_LINK_CHAR2;
        public int _MF_LNKO_CHAR2;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return this._MF_control;
        }
        set
        {
            this._MF_control = value;
        }
    }

    /// <summary>
    /// Issues one EXTFH request with the FCD bytes +68/+69 set to 250 and the opcode, passing that
    /// pair and the whole 216-byte FCD. Afterwards it copies the FCD status into WS 256, where the
    /// open logic tests it. Example: op 3 gives the pair 250, 3.
    /// </summary>
    [CompilerGenerated]
    private void callFileHandler(int _MF_FHPARAM, ref LESSOUTA._MF_LCTYPE_1 _MF_LCDATA)
    {
        IObjectControl objectControl = this._MF_CIPTR_1;
        if (objectControl == null)
        {
            this._MF_CIPTR_1 = (IObjectControl) Control.Load(typeof (GARDELIO).TypeHandle, this);
            objectControl = this._MF_CIPTR_1;
        }
        GARDELIO gardelio = (GARDELIO) objectControl;
        this._MF_WSBLOCK[unchecked (280 + 68)] = (byte) 250;
        this._MF_WSBLOCK[unchecked (280 + 69)] = (byte) _MF_FHPARAM;
        gardelio.EXTFH(new Reference(this._MF_WSBLOCK, unchecked (280 + 68), 2), new Reference(this._MF_WSBLOCK, 280, 216));
        Helper.MoveStatus(this._MF_WSBLOCK, 280, this._MF_WSBLOCK, 256);
    }

    /// <summary>
    /// Returns 0 on every normal exit; outcomes show only in working storage (status at 256, open
    /// flag at 272) and in the output itself.
    /// </summary>
    [CallableAttribute]
    public short _LESSOUTA(Reference _MF_PARAM_SIZE, Reference _MF_PARAM_INT, Reference _MF_PARAM_CHAR2)
    {
        LESSOUTA._MF_LCTYPE_1 _mF_LCTYPE_1 = new LESSOUTA._MF_LCTYPE_1();
        RunUnitThread runUnitThread = default(RunUnitThread);
        try
        {
            runUnitThread = Control.ProgramEnter(this);
            this._MF_INITDAT_000000A9(ref _mF_LCTYPE_1);
            _mF_LCTYPE_1._MF_LINK_SIZE = this.aic;
            _mF_LCTYPE_1._MF_LNKO_SIZE = this.aid;
            _mF_LCTYPE_1._MF_LINK_INT = this.aie;
            _mF_LCTYPE_1._MF_LNKO_INT = this.aif;
            _mF_LCTYPE_1._MF_LINK_CHAR2 = this.aig;
            _mF_LCTYPE_1._MF_LNKO_CHAR2 = this.aih;
            Reference reference = _MF_PARAM_SIZE;
            _mF_LCTYPE_1._MF_LINK_SIZE = reference.Bytes;
            _mF_LCTYPE_1._MF_LNKO_SIZE = reference.Index;
            reference = _MF_PARAM_INT;
            _mF_LCTYPE_1._MF_LINK_INT = reference.Bytes;
            _mF_LCTYPE_1._MF_LNKO_INT = reference.Index;
            reference = _MF_PARAM_CHAR2;
            _mF_LCTYPE_1._MF_LINK_CHAR2 = reference.Bytes;
            _mF_LCTYPE_1._MF_LNKO_CHAR2 = reference.Index;
            // Open mode 128 means closed. Any other value means a file is open from an earlier
            // call, so the record area is rebound from the pointer at FCD +160, because the
            // linkage struct starts empty on each call.
            if ((int) this._MF_WSBLOCK[unchecked (280 + 7)] != 128)
            {
                Reference reference1 = Reference.GetReference((int) Comp5.Load32bit(this._MF_WSBLOCK, unchecked (280 + 160)), 0, (IObjectControl) this);
                _mF_LCTYPE_1._MF_LINK_REC = reference1.Bytes;
                _mF_LCTYPE_1._MF_LNKO_REC = reference1.Index - 16;
            }
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // Each request test reads the code as a 2-byte big-endian number; codes other than 0-3
            // match no branch and the call does nothing.
            if (this.isDisplayRequest(_mF_LCTYPE_1._MF_LINK_SIZE, _mF_LCTYPE_1._MF_LNKO_SIZE))
            {
                byte[] _MF_MOVE_SRC_BYTES = _mF_LCTYPE_1._MF_LINK_CHAR2;
                int _MF_MOVE_SRC_INDEX = _mF_LCTYPE_1._MF_LNKO_CHAR2;
                byte[] bytes1 = _mF_LCTYPE_1._MF_LINK_INT;
                int index1 = _mF_LCTYPE_1._MF_LNKO_INT;
                byte[] bytes2 = bytes1;
                // The loop body runs once and so reads exactly two bytes as a big-endian length;
                // for example, bytes 0 and 121 give 0*256+121 = 121.
                int num1 = index1 + 1;
                int num2 = (int) bytes2[index1];
                while (true)
                {
                    int num3 = num2 << 8;
                    byte[] bytes3 = bytes2;
                    int num4 = index1 + 1;
                    int num5 = (int) bytes3[num4];
                    num2 = num3 + num5;
                    if (num4 != num1)
                        index1 = num4;
                    else
                        break;
                }
                int _MF_TGT_SIZE = num2;
                // Copies the text into WS 0 through a 255-byte target, the buffer that WriteLast
                // reads from.
                Alphanumeric.MoveAlphaToAlphaB(_MF_MOVE_SRC_BYTES, _MF_MOVE_SRC_INDEX, _MF_ADDR, 0, _MF_TGT_SIZE, (int) byte.MaxValue);
                IObjectControl objectControl = this._MF_CIPTR_2;
                if (objectControl == null)
                {
                    this._MF_CIPTR_2 = (IObjectControl) Control.Load(typeof (INOUTDD).TypeHandle, this);
                    objectControl = this._MF_CIPTR_2;
                }
                INOUTDD inoutdd = (INOUTDD) objectControl;
                Reference reference1 = new Reference(_MF_ADDR, 0);
                byte[] bytes4 = _mF_LCTYPE_1._MF_LINK_INT;
                int index2 = _mF_LCTYPE_1._MF_LNKO_INT;
                byte[] bytes5 = bytes4;
                int num6 = index2 + 1;
                int num7 = (int) bytes5[index2];
                while (true)
                {
                    int num3 = num7 << 8;
                    byte[] bytes3 = bytes5;
                    int num4 = index2 + 1;
                    int num5 = (int) bytes3[num4];
                    num7 = num3 + num5;
                    if (num4 != num6)
                        index2 = num4;
                    else
                        break;
                }
                int num8 = num7;
                // Writes the decoded number of bytes from WS 0 to SYSOUT; the length is decoded
                // again from the same argument.
                inoutdd.WriteLast(reference1, num8, "SYSOUT", 18, 121);
            }
            else if (this.isOpenRequest(_mF_LCTYPE_1._MF_LINK_SIZE, _mF_LCTYPE_1._MF_LNKO_SIZE))
            {
                byte[] _MF_MOVE_SRC_BYTES = _mF_LCTYPE_1._MF_LINK_CHAR2;
                int _MF_MOVE_SRC_INDEX = _mF_LCTYPE_1._MF_LNKO_CHAR2;
                byte[] bytes1 = _mF_LCTYPE_1._MF_LINK_INT;
                int index1 = _mF_LCTYPE_1._MF_LNKO_INT;
                byte[] bytes2 = bytes1;
                int num1 = index1 + 1;
                int num2 = (int) bytes2[index1];
                while (true)
                {
                    int num3 = num2 << 8;
                    byte[] bytes3 = bytes2;
                    int num4 = index1 + 1;
                    int num5 = (int) bytes3[num4];
                    num2 = num3 + num5;
                    if (num4 != num1)
                        index1 = num4;
                    else
                        break;
                }
                int _MF_TGT_SIZE1 = num2;
                // The name goes into the 8-byte field at WS 264, which the FCD name pointer at
                // +168 addresses.
                Alphanumeric.MoveAlphaToAlphaB(_MF_MOVE_SRC_BYTES, _MF_MOVE_SRC_INDEX, _MF_ADDR, 264, _MF_TGT_SIZE1, 8);
                byte[] bytes6 = _MF_ADDR;
                int num6 = unchecked (280 + 21);
                byte[] bytes7 = _MF_ADDR;
                int index2 = unchecked (280 + 21);
                int num7 = (int) bytes7[index2];
                // Clears bit 32 of FCD +21 for the OPEN EXTEND only; num7 keeps the original byte,
                // which is put back right after it, so a later OPEN OUTPUT runs with the original
                // flags.
                int num8 = num7 & (int) byte.MaxValue - 32;
                bytes6[num6] = (byte) num8;
                _MF_ADDR[unchecked (280 + 28)] = (byte) 0;
                // The name pointer is recomputed before each open rather than trusted from the
                // init.
                Comp5.Store32bit(Reference.GetPointer32(_MF_ADDR, 264, 0, (IObjectControl) this), _MF_ADDR, unchecked (280 + 168));
                // First tries OPEN EXTEND (opcode 3).
                this.callFileHandler(3, ref _mF_LCTYPE_1);
                _MF_ADDR[unchecked (280 + 21)] = (byte) num7;
                // A successful open leaves the mode off 128, so the record area is rebound from
                // the new pointer at +160.
                if ((int) _MF_ADDR[unchecked (280 + 7)] != 128)
                {
                    Reference reference1 = Reference.GetReference((int) Comp5.Load32bit(_MF_ADDR, unchecked (280 + 160)), 0, (IObjectControl) this);
                    _mF_LCTYPE_1._MF_LINK_REC = reference1.Bytes;
                    _mF_LCTYPE_1._MF_LNKO_REC = reference1.Index - 16;
                }
                // Trace for status "05": the file is closed (opcode 128), its binding is dropped
                // and the status becomes "95" from literal 2, so the test below reopens it with
                // OPEN OUTPUT.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 256, LESSOUTA._MF_LITBLOCK, 0, 2) == 0)
                {
                    this.callFileHandler(128, ref _mF_LCTYPE_1);
                    _mF_LCTYPE_1._MF_LINK_REC = (byte[]) null;
                    Buffer.BlockCopy(LESSOUTA._MF_LITBLOCK, 2, _MF_ADDR, 256, 1);
                }
                // Any status whose first byte is not '0' (48) retries with OPEN OUTPUT (opcode 1)
                // and the same name pointer.
                if ((int) _MF_ADDR[256] != 48)
                {
                    _MF_ADDR[unchecked (280 + 28)] = (byte) 0;
                    Comp5.Store32bit(Reference.GetPointer32(_MF_ADDR, 264, 0, (IObjectControl) this), _MF_ADDR, unchecked (280 + 168));
                    this.callFileHandler(1, ref _mF_LCTYPE_1);
                    if ((int) _MF_ADDR[unchecked (280 + 7)] != 128)
                    {
                        Reference reference1 = Reference.GetReference((int) Comp5.Load32bit(_MF_ADDR, unchecked (280 + 160)), 0, (IObjectControl) this);
                        _mF_LCTYPE_1._MF_LINK_REC = reference1.Bytes;
                        _mF_LCTYPE_1._MF_LNKO_REC = reference1.Index - 16;
                    }
                }
                // The flag follows the last status: '1' only when it starts with '0'. Traces:
                // extend "00" gives '1'; extend "05" then output "00" gives '1'; a failed output
                // gives '0'.
                if ((int) _MF_ADDR[256] == 48)
                    _MF_ADDR[272] = (byte) 49;
                else
                    _MF_ADDR[272] = (byte) 48;
            }
            else if (this.isWriteRequest(_mF_LCTYPE_1._MF_LINK_SIZE, _mF_LCTYPE_1._MF_LNKO_SIZE))
            {
                // A write while the flag is not '1' does nothing and leaves no status change.
                if (this.fileIsOpen())
                {
                    byte[] _MF_MOVE_SRC_BYTES = _mF_LCTYPE_1._MF_LINK_CHAR2;
                    int _MF_MOVE_SRC_INDEX = _mF_LCTYPE_1._MF_LNKO_CHAR2;
                    byte[] bytes1 = _mF_LCTYPE_1._MF_LINK_INT;
                    int index1 = _mF_LCTYPE_1._MF_LNKO_INT;
                    byte[] bytes2 = bytes1;
                    int num1 = index1 + 1;
                    int num2 = (int) bytes2[index1];
                    while (true)
                    {
                        int num3 = num2 << 8;
                        byte[] bytes3 = bytes2;
                        int num4 = index1 + 1;
                        int num5 = (int) bytes3[num4];
                        num2 = num3 + num5;
                        if (num4 != num1)
                            index1 = num4;
                        else
                            break;
                    }
                    int _MF_TGT_SIZE = num2;
                    // Copies the text into the record area 16 bytes past the bound offset, fitted
                    // to the 121-byte print line.
                    Alphanumeric.MoveAlphaToAlphaB(_MF_MOVE_SRC_BYTES, _MF_MOVE_SRC_INDEX, _mF_LCTYPE_1._MF_LINK_REC, _mF_LCTYPE_1._MF_LNKO_REC + 16, _MF_TGT_SIZE, 121);
                    CompX.Store32bitU(1U, _MF_ADDR, unchecked (280 + 62), 2);
                    // Opcode 243 writes the record.
                    this.callFileHandler(243, ref _mF_LCTYPE_1);
                    // An FCD +0 byte below '1' (49) means the status starts with '0'; only then is
                    // the record area blanked with spaces for the length held at FCD +96.
                    if ((int) _MF_ADDR[280] < 49)
                    {
                        int _MF_ADDO = unchecked (_mF_LCTYPE_1._MF_LNKO_REC + 16);
                        int _MF_LNG = (int) CompX.Load32bitU(_MF_ADDR, unchecked (280 + 96), 4);
                        Alphanumeric.InitBlock(_mF_LCTYPE_1._MF_LINK_REC, _MF_ADDO, (byte) 32, _MF_LNG);
                    }
                }
            }
            else if (this.isCloseRequest(_mF_LCTYPE_1._MF_LINK_SIZE, _mF_LCTYPE_1._MF_LNKO_SIZE) && this.fileIsOpen())
            {
                this.callFileHandler(128, ref _mF_LCTYPE_1);
                _mF_LCTYPE_1._MF_LINK_REC = (byte[]) null;
                _MF_ADDR[272] = (byte) 48;
            }
        }
        finally
        {
            Control.ProgramExit(runUnitThread);
        }
        // Reached only on normal completion, after ProgramExit has run in the finally.
        this.aic = _mF_LCTYPE_1._MF_LINK_SIZE;
        this.aid = _mF_LCTYPE_1._MF_LNKO_SIZE;
        this.aie = _mF_LCTYPE_1._MF_LINK_INT;
        this.aif = _mF_LCTYPE_1._MF_LNKO_INT;
        this.aig = _mF_LCTYPE_1._MF_LINK_CHAR2;
        this.aih = _mF_LCTYPE_1._MF_LNKO_CHAR2;
        return (short) 0;
    }

    [CompilerGenerated]
    private bool fileIsClosed() => Display.Compare32bitUN(0, this._MF_WSBLOCK, 272, 1) == 0;

    /// <summary>
    /// Compares the one-digit display field at WS 272 with 1, so only '1' counts as open.
    /// </summary>
    [CompilerGenerated]
    private bool fileIsOpen() => Display.Compare32bitUN(1, this._MF_WSBLOCK, 272, 1) == 0;

    /// <summary>
    /// Decodes the same 2-byte big-endian code as the three tests below; each test differs only in
    /// the value it matches (0 here).
    /// </summary>
    [CompilerGenerated]
    private bool isDisplayRequest(byte[] _MF_ADDR, int _MF_ADDO)
    {
        byte[] bytes1 = _MF_ADDR;
        int index = _MF_ADDO;
        byte[] bytes2 = bytes1;
        int num1 = index + 1;
        int num2 = (int) bytes2[index];
        while (true)
        {
            int num3 = num2 << 8;
            byte[] bytes3 = bytes2;
            int num4 = index + 1;
            int num5 = (int) bytes3[num4];
            num2 = num3 + num5;
            if (num4 != num1)
                index = num4;
            else
                break;
        }
        return num2 == 0;
    }

    [CompilerGenerated]
    private bool isOpenRequest(byte[] _MF_ADDR, int _MF_ADDO)
    {
        byte[] bytes1 = _MF_ADDR;
        int index = _MF_ADDO;
        byte[] bytes2 = bytes1;
        int num1 = index + 1;
        int num2 = (int) bytes2[index];
        while (true)
        {
            int num3 = num2 << 8;
            byte[] bytes3 = bytes2;
            int num4 = index + 1;
            int num5 = (int) bytes3[num4];
            num2 = num3 + num5;
            if (num4 != num1)
                index = num4;
            else
                break;
        }
        return num2 == 1;
    }

    [CompilerGenerated]
    private bool isWriteRequest(byte[] _MF_ADDR, int _MF_ADDO)
    {
        byte[] bytes1 = _MF_ADDR;
        int index = _MF_ADDO;
        byte[] bytes2 = bytes1;
        int num1 = index + 1;
        int num2 = (int) bytes2[index];
        while (true)
        {
            int num3 = num2 << 8;
            byte[] bytes3 = bytes2;
            int num4 = index + 1;
            int num5 = (int) bytes3[num4];
            num2 = num3 + num5;
            if (num4 != num1)
                index = num4;
            else
                break;
        }
        return num2 == 2;
    }

    [CompilerGenerated]
    private bool isCloseRequest(byte[] _MF_ADDR, int _MF_ADDO)
    {
        byte[] bytes1 = _MF_ADDR;
        int index = _MF_ADDO;
        byte[] bytes2 = bytes1;
        int num1 = index + 1;
        int num2 = (int) bytes2[index];
        while (true)
        {
            int num3 = num2 << 8;
            byte[] bytes3 = bytes2;
            int num4 = index + 1;
            int num5 = (int) bytes3[num4];
            num2 = num3 + num5;
            if (num4 != num1)
                index = num4;
            else
                break;
        }
        return num2 == 3;
    }

    /// <summary>
    /// Runs once per first-time cycle; the name pointer at +168 is computed here at run time,
    /// because the literal FCD image cannot hold an address.
    /// </summary>
    [CompilerGenerated]
    private void _MF_INITDAT_000000A9(ref LESSOUTA._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_ADDR = this._MF_WSBLOCK;
        if (this._MF_FIRST_TIME_1 != 0)
            return;
        this._MF_FIRST_TIME_1 = 1;
        // Blanks all 496 bytes first, so the display line, status and name field start as spaces
        // before the FCD image overwrites 280-495.
        Alphanumeric.InitBlock(_MF_ADDR, 0, (byte) 32, 496);
        byte[] bytes;
        Alphanumeric.CopyBlock(_MF_ADDR, 280, bytes = LESSOUTA._MF_LITBLOCK, 3, 216);
        Comp5.Store32bit(Reference.GetPointer32(_MF_ADDR, 264, 0, (IObjectControl) this), _MF_ADDR, unchecked (280 + 168));
        _MF_ADDR[272] = (byte) 48;
    }

    /// <summary>
    /// When the open mode is below 128, closes the file through its own cached GARDELIO
    /// (_MF_CIPTR_3) without copying the status. Clearing the first-time flag then makes the next
    /// call rebuild the FCD and reset the open flag to '0'.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (this._MF_FIRST_TIME_1 == 0)
            return;
        if ((ulong) 128 > (ulong) this._MF_WSBLOCK[unchecked (280 + 7)])
        {
            IObjectControl objectControl = this._MF_CIPTR_3;
            if (objectControl == null)
            {
                this._MF_CIPTR_3 = (IObjectControl) Control.Load(typeof (GARDELIO).TypeHandle, this);
                objectControl = this._MF_CIPTR_3;
            }
            GARDELIO gardelio1 = (GARDELIO) objectControl;
            this._MF_WSBLOCK[unchecked (280 + 68)] = (byte) 250;
            this._MF_WSBLOCK[unchecked (280 + 69)] = (byte) 128;
            gardelio1.EXTFH(new Reference(this._MF_WSBLOCK, unchecked (280 + 68), 2), new Reference(this._MF_WSBLOCK, 280, 216));
        }
        this._MF_FIRST_TIME_1 = 0;
    }

    static LESSOUTA()
    {
        // Literal layout: bytes 0-2 hold the status values and 3-218 the FCD image copied to WS
        // 280; unset bytes stay 0.
        byte[] lit = new byte[219];
        // 0 the status "05" of an OPEN EXTEND that created the file; 2 the status byte that then
        // sends it to the OPEN OUTPUT
        lit[0] = (byte) '0'; lit[1] = (byte) '5';
        lit[2] = (byte) '9';
        // 3 the FCD: FCD3 (length 216, version 1), line sequential, sequential access, closed
        // (128); the current and largest record length are the 121-byte print line. The
        // record area is the handler's (+26 bit 128): the open puts its address at +160.
        lit[3 + 3] = 216;
        lit[3 + 4] = 1;
        lit[3 + 7] = 128;
        lit[3 + 26] = 128;
        // the name is the 8-byte field at WS 264
        lit[3 + 55] = 8;
        lit[3 + 91] = 121;
        lit[3 + 99] = 121;
        LESSOUTA._MF_LITBLOCK = lit;
    }

    public LESSOUTA()
    {
        this._MF_FIRST_TIME_1 = 0;
        // 280 bytes of fields plus the 216-byte FCD.
        this._MF_WSBLOCK = new byte[496];
    }
}
