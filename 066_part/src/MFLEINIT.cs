/*
 * Implements a callable program whose one entry point, MFLEINIT_TERM, enters the run unit,
 * allocates 2384 bytes of local storage, initializes working and local data, clears three
 * parameter slots and runs _MF_PERFORM_164_12 before exiting in a finally block. Working storage
 * is a 1744-byte array per instance, filled from the shared literal block only on the first call
 * after construction or after _MF_CANCEL. Every call also binds the external record MF-LE-EXTERNAL
 * into the local data. The return code is whatever _MF_RETTEMP holds when the perform finishes.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System.Diagnostics;
using System.Runtime.InteropServices;
[Settings(16385, 18596, 0)]
[Charset("ASCII")]
[Callable]
public partial class MFLEINIT : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// These scalars sit outside the working-storage array and are reset only in the first-time
    /// branch of _MF_INITDAT_000000A4, so they keep their values from one call to the next.
    /// </summary>
    private uint initValues;
    private ushort errorHandlerAddress;
    private ushort messageHandlerAddress;
    private ushort messageHandler2Address;
    private int iSignal;
    private uint uidProject;
    private uint uidRelation;
    private uint nValueOption;
    /// <summary>
    /// Starts at 1, unlike the other scalars, which all start at zero.
    /// </summary>
    private byte cleanupFlag;
    private ushort index;
    private uint maxUnit;
    private byte signSetting;
    private byte dateSetting;
    private ushort toZeroSetting;
    internal int lineCount;
    [CallableAttribute()]
    public int MFLEINIT_TERM()
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_THREAD_LS = null;
        try
        {
            // Must come first, because the returned thread is needed to allocate local storage.
            _MF_THREAD_LS = Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD_LS, 2384);
            _MF_INITDAT_000000A4(ref _MF_LCDATA);
            // Leaves the three parameter slots unbound, because this entry point takes no
            // arguments.
            _MF_LCDATA.param1Bytes = null;
            _MF_LCDATA.param1Index = 0;
            _MF_LCDATA.param2Bytes = null;
            _MF_LCDATA.param2Index = 0;
            _MF_LCDATA.param3Bytes = null;
            _MF_LCDATA.param3Index = 0;
            _MF_PERFORM_164_12(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_THREAD_LS);
        }
        // Reached only when no exception escapes the try block; ProgramExit has already run by
        // then.
        return _MF_LCDATA._MF_RETTEMP;
    }
    private bool cobfunc_eq_d4(byte[] _MF_ADDR,int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 212;//x'd4'
    }
    private bool cobfunc_eq_e2(byte[] _MF_ADDR,int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 226;//x'e2'
    }
    private bool cobfunc_eq_d5(byte[] _MF_ADDR,int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 213;//x'd5'
    }
    private bool cobfunc_eq_e5(byte[] _MF_ADDR,int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 229;//x'e5'
    }
    private bool cobfunc_eq_e4(byte[] _MF_ADDR,int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 228;//x'e4'
    }
    /// <summary>
    /// Unlike the other byte tests, this checks the byte after the given offset.
    /// </summary>
    private bool cobfunc_eq_next_e8(byte[] _MF_ADDR,int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO+1] == 232;//x'e8'
    }
    /// <summary>
    /// Tests working storage directly at offset 1002, the byte after the two-byte literal copied to
    /// offsets 1000 and 1001.
    /// </summary>
    private bool cobfunc_eq_ws_83()
    {
        return _MF_WSBLOCK[1002] == 131//x'83'
        ;
    }
    /// <summary>
    /// Reads bytes 1704 and 1705 as a big-endian 16-bit value; bits 0x0100 and 0x0010 are ignored
    /// and every other bit must be clear, e.g. bytes 0x01,0x10 give 272, which is true.
    /// </summary>
    private bool condfunc_debug_level_0()
    {
        byte[] _MF_ADDR=_MF_WSBLOCK;
        ushort mfTmpUS;
        return (mfTmpUS=(ushort)((_MF_ADDR[1704]<<8)+_MF_ADDR[1705]))==0//0x0000
        ||mfTmpUS==256//x'0100'
        ||mfTmpUS==16//x'0010'
        ||mfTmpUS==272;//x'0110'
    }
    /// <summary>
    /// Same test as level 0, except bit 0x0001 must be set; any value with another bit set matches
    /// neither level.
    /// </summary>
    private bool condfunc_debug_level_1()
    {
        byte[] _MF_ADDR=_MF_WSBLOCK;
        ushort mfTmpUS;
        return (mfTmpUS=(ushort)((_MF_ADDR[1704]<<8)+_MF_ADDR[1705]))==1//x'0001'
        ||mfTmpUS==257//x'0101'
        ||mfTmpUS==17//x'0011'
        ||mfTmpUS==273;//x'0111'
    }
    /// <summary>
    /// Working storage is filled once per instance; the external binding and the local literal copy
    /// run on every call.
    /// </summary>
    private void _MF_INITDAT_000000A4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_ADDR;
        _MF_ADDR=_MF_WSBLOCK;
        {
            byte[] mf_tmp_ar;
            if (_MF_FIRST_TIME_1==0)
            {
                _MF_FIRST_TIME_1=1;
                // Copies 8 literal bytes into offsets 0 to 7, then byte 8 is set separately.
                Alphanumeric.CopyBlock(_MF_ADDR,0,mf_tmp_ar=_MF_LITBLOCK,614,8);
                _MF_ADDR[8]=0xd5;
                Alphanumeric.InitBlock(_MF_ADDR,36,0x00,4);
                Alphanumeric.CopyBlock(_MF_ADDR,680,mf_tmp_ar,622,16);
                initValues=0;
                Alphanumeric.CopyBlock(_MF_ADDR,1000,mf_tmp_ar,268,2);
                errorHandlerAddress=0;
                Alphanumeric.InitBlock(_MF_ADDR,1040,0x40,3);
                Alphanumeric.InitBlock(_MF_ADDR,1048,0x40,3);
                messageHandlerAddress=0;
                messageHandler2Address=0;
                iSignal=0;
                uidProject=0;
                uidRelation=0;
                nValueOption=0;
                cleanupFlag=1;
                Alphanumeric.CopyBlock(_MF_ADDR,1376,mf_tmp_ar,270,4);
                _MF_ADDR[1384]=0xc1;
                index=0;
                maxUnit=0;
                signSetting=0;
                dateSetting=0;
                toZeroSetting=0;
                lineCount=0;
            }
        }
        // Runs outside the first-time guard, so each call rebinds the external record.
        Reference _MF_LCITEM=ExternalData.GetExternalData("MF-LE-EXTERNAL",24797,this);
        _MF_LCDATA.externalBytes=_MF_LCITEM.Bytes;
        _MF_LCDATA.externalIndex=_MF_LCITEM.Index;
        // Copies the same 16 literal bytes placed at working-storage offset 680 into the fresh
        // local block at 1313, because the local block is newly allocated on each call.
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK,1313,_MF_LITBLOCK,622,16);
    }
    /// <summary>
    /// Only clears the first-time flag, so the next call reinitializes; working-storage bytes that
    /// init never writes keep their old values.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1!=0)
        {
            _MF_FIRST_TIME_1=0;
        }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        set
        {
            _MF_control=value;
        }
    }
    /// <summary>
    /// A new instance is created on each call, so none of these values carry over between calls.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] externalBytes;
        public int externalIndex;
        public byte[] param1Bytes;
        public int param1Index;
        public byte[] param2Bytes;
        public int param2Index;
        public byte[] param3Bytes;
        public int param3Index;
        public uint work1;
        public uint work2;
        public uint work3;
        public uint work4;
        public uint work5;
        public byte flag1;
        public byte flag2;
        public byte flag3;
        public byte flag4;
        public byte[] _MF_LCBLOCK;
        public int _MF_RETTEMP;
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    /// <summary>
    /// Working storage starts as all zeros; the literal values arrive on the first call.
    /// </summary>
    public MFLEINIT()
    {
        _MF_FIRST_TIME_1=0;
        _MF_WSBLOCK=new byte[1744];
    }
}
