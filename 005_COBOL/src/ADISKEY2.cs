/*
 * Rewrites a two-byte key code in place, using indicator bytes kept in one shared working-storage
 * block, and exposes this through the callable io entry. io locks the instance, binds the caller's
 * control, key and third buffers into a linkage struct, and passes control to _MF_PERFORM_1106_0.
 * The paragraph methods read and write the same 1800-byte _MF_WSBLOCK at fixed offsets. Nonzero
 * bytes in the four-byte table at 1352–1355 select how key bytes are changed. CK-XTYPE first
 * classifies the control byte to decide whether any remapping happens, while other paragraphs pass
 * single bytes at 1312 and 1316 to runtime routines.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;

[Charset("ASCII")]
[Settings(16387,6404,0)]
[Callable]
public partial class ADISKEY2
 : IObjectControl
{
    #region WorkingStorage
    private byte workByte01;
    private byte workByte02;
    private byte workByte03;
    /// <summary>
    /// Holds the byte exchanged with CBL_XA1 in _MF_PERFORM_1106_11; it persists between calls
    /// because it is a field.
    /// </summary>
    private byte translateChar;
    private byte workByte05;
    private byte workByte06;
    private uint workCount01;
    private uint workCount02;
    private uint workCount03;
    private uint workCount04;
    private uint workCount05;
    private uint workCount06;
    private ushort workShort;
    private byte workByte07;
    private byte workByte08;
    private byte workByte09;
    private byte initialisedFlag;
    private byte flag02;
    private byte flag03;
    private byte workByte10;
    private byte workByte11;
    private byte workByte12;
    private byte workByte13;
    private byte workByte14;
    private byte flag04;
    private byte flag05;
    private byte flag06;
    private byte workByte15;
    private byte workByte16;
    private byte workByte17;
    /// <summary>
    /// Both shift flags are reset to 0 by _MF_PERFORM_1106_19, and also by _MF_PERFORM_1106_14 when
    /// the first key byte is 49.
    /// </summary>
    private byte shiftFlag1;
    private byte shiftFlag2;
    /// <summary>
    /// _MF_PERFORM_1106_14 resets translateFlag and passThroughFlag on every call, so they describe
    /// only the current control byte.
    /// </summary>
    private byte translateFlag;
    private byte flag07;
    private byte workByte18;
    private byte workByte19;
    private byte workByte20;
    private byte flag08;
    private byte passThroughFlag;
    /// <summary>
    /// Set by _MF_PERFORM_1106_10 and returned by io; it is a field, so a value from an earlier
    /// call remains until overwritten.
    /// </summary>
    internal int returnCode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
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
    #endregion
    #region Program Control
    #region ADIS-API
    [SpecialName]
    private void CallFileHandler(int _MF_FHPARAM,ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // The bytes at 1652 and 1653 form the two-byte request passed first to NATIVEFH: 250
        // followed by the parameter cut down to one byte.
        _MF_WSBLOCK[unchecked(1584+68)]=250;
        _MF_WSBLOCK[unchecked(1584+69)]=(byte)_MF_FHPARAM;
        FileHandling.NATIVEFH(new Reference(_MF_WSBLOCK,unchecked(1584+68),2),new Reference(_MF_WSBLOCK,1584,216));
        // Copies the status from the handler block at 1584 to 1384, so callers read the result
        // there and not in the block itself.
        Helper.MoveStatus(_MF_WSBLOCK,1584,_MF_WSBLOCK,1384);
    }
    #endregion
    #region 2106-ADSUPD3
    [SpecialName]
    private void _MF_PERFORM_1106_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        // The byte at 1316 is passed by reference as the first CBL_XAA argument; this paragraph
        // and _MF_PERFORM_1106_2 differ only in writing 0 or 4 there.
        pw[1316]=0;
        ADISAPI.CBL_XAA(ref pw[1316],new Reference(pw,1568,12,-1744830464),new Reference(pw,1314,2,168017921));
    }
    #endregion
    #region 2106-CHK-BAIL
    [SpecialName]
    private void _MF_PERFORM_1106_22(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        {
            byte[] t0=pw;
            int t1=1352;
            // pw[1317] is a 1-based subscript into the four bytes at 1352; for example 2 selects
            // pw[1353]. Values outside 1–4 throw before any byte is read.
            int t2=pw[1317]-1;
            if (t2>=4||t2<0)
                throw new COBOLSubscriptOverflowException();
            if (t0[t1+t2]==0)
            _MF_PERFORM_1106_25(ref _MF_LCDATA);
            else
            _MF_PERFORM_1106_4(ref _MF_LCDATA);
        }
    }
    #endregion
    #region 2106-CHK-SHIFT
    [SpecialName]
    private void _MF_PERFORM_1106_19(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        shiftFlag1=0;
        shiftFlag2=0;
        // Bytes 97–122 are lowercase ASCII letters; subtracting 32 uppercases them, but only when
        // pw[1353], pw[1352] or pw[1525] is set.
        if (_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]>=97&&_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]<=122)
        {
            if (pw[1353]>0||pw[1352]>0||pw[1525]>0)
            _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]-32);
        }
        if (_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]>=65&&_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]<=90)
        {
            // pw[1353] takes priority over pw[1352]. 'A' (65) becomes 51,1 under pw[1353] and
            // 49,101 under pw[1352]; a letter kept only by pw[1525] is uppercased but not
            // remapped.
            if (pw[1353]>0)
            {
                _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex]=51;
                _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]-64);
            }
            else if (pw[1352]>0)
            {
                _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex]=49;
                _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+36);
            }
        }
    }
    #endregion
    #region 2106-CK-XTYPE
    [SpecialName]
    private void _MF_PERFORM_1106_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        translateFlag=0;
        passThroughFlag=0;
        byte t0=_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex];
        // The listed control values mark the key for pass-through. Any other value sets
        // translateFlag, and the key is remapped only when the second control byte is 2.
        if (t0==0||t0==2||t0==3||t0==4||(t0>=16&&t0<=21)||t0==32||t0==33||(t0>=129&&t0<=132)||t0==255)
        passThroughFlag=1;
        else
        {
            translateFlag=1;
            if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex+1]!=2)
            passThroughFlag=1;
        }
        if (!IsPassThrough())
        {
            // t0 is reused here for the first key byte, no longer the control byte.
            t0=_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex];
            if (t0==49)
            {
                shiftFlag1=0;
                shiftFlag2=0;
                byte t1=_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1];
                // Function-key range 1–10: for example 3 becomes 23 under pw[1353] and 33 under
                // pw[1352]. Under pw[1354] or pw[1355], 1 and 2 become 61 and 62 and others gain
                // 10.
                if (t1>=1&&t1<=10)
                {
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+20);
                    else if (pw[1352]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+30);
                    else if (pw[1354]>0||pw[1355]>0)
                    {
                        if (_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]==1||_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]==2)
                        _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+60);
                        else
                        _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+10);
                    }
                }
                else if (t1==65)
                {
                    // A nonzero result means the four bytes at 1352 differ from the literal at
                    // offset 26. The first key byte becomes 53, and only the first set byte in the
                    // order 1353, 1352, 1354, 1355 is cleared.
                    if (Alphanumeric.CompareAlphaToAllAlpha(pw,1352,_MF_LITBLOCK,26,4,1)!=0)
                    {
                        _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex]=53;
                        if (pw[1353]>0)
                        {
                            pw[1353]=0;
                            _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=3;
                        }
                        else if (pw[1352]>0)
                        {
                            pw[1352]=0;
                            _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=1;
                        }
                        else if (pw[1354]>0)
                        {
                            pw[1354]=0;
                            _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=5;
                        }
                        else if (pw[1355]>0)
                        {
                            pw[1355]=0;
                            _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=7;
                        }
                    }
                }
                else if (t1==46)
                {
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=53;
                }
                else if (t1==50)
                {
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=54;
                }
                else if (t1==51||t1==52)
                {
                    // Under pw[1353] alone: 51 and 52 become 55 and 56, 42 and 43 become 57 and
                    // 58, 44 and 45 become 99 and 100.
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+4);
                }
                else if (t1==42||t1==43)
                {
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+15);
                }
                else if (t1==44||t1==45)
                {
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+55);
                }
                else if (t1==91||t1==92)
                {
                    if (pw[1353]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+4);
                    else if (pw[1352]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+6);
                    else if (pw[1354]>0||pw[1355]>0)
                    _MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]=(byte)(_MF_LCDATA.keyBytes[_MF_LCDATA.keyIndex+1]+2);
                }
            }
            else if (t0==51)
            {
                // Each pair is read as a big-endian 16-bit value; for example bytes 0 and 14 give
                // 14, which is below 15 and triggers _MF_PERFORM_1106_18.
                if ((pw[1296]<<8)+pw[1297]<15||(pw[1304]<<8)+pw[1305]<15)
                _MF_PERFORM_1106_18(ref _MF_LCDATA);
            }
        }
    }
    #endregion
    #region 2106-CPY-CHAR
    [SpecialName]
    private void _MF_PERFORM_1106_10(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        // The second control byte picks the routine used for the byte at 1312, and its result
        // becomes io's return value.
        if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex+1]==2)
        returnCode=OldKeyboardAPI.CBL_X81(new Reference(pw,1312,1,167886848));
        else
        returnCode=OldKeyboardAPI.CBL_X83(new Reference(pw,1312,1,167886848));
    }
    #endregion
    #region 2106-CPY-SPACE
    [SpecialName]
    private void _MF_PERFORM_1106_11(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        // A space (32) is replaced with 0 and is not passed to CBL_XA1.
        if (pw[1312]==32)
        pw[1312]=0;
        else
        {
            // A one-byte array holds translateChar because Reference needs an array; copying it
            // back keeps any change CBL_XA1 makes.
            byte[] t0=new byte[1];
            t0[0]=translateChar;
            CharAPI.CBL_XA1(new Reference(t0,0,1,167886848),new Reference(pw,1312,1,167886848));
            translateChar=t0[0];
        }
    }
    #endregion
    #region 2106-ENF
    [SpecialName]
    private void _MF_PERFORM_1106_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] pw=_MF_WSBLOCK;
        pw[1316]=4;
        ADISAPI.CBL_XAA(ref pw[1316],new Reference(pw,1568,12,-1744830464),new Reference(pw,1314,2,168017921));
    }
    #endregion
    #endregion
    #region adiskey2
    [Callable]
    public int io(Reference c,Reference l,Reference a)
    {
        _MF_LCTYPE_1 ls=default;
        RunUnitThread _MF_RunUnit=null;
        bool __b=false;
        // The lock is held for the whole call, so concurrent io calls on one instance run one
        // after another; __b makes sure Exit runs only if Enter succeeded.
        Monitor.Enter(this,ref __b);
        try
        {
            _MF_RunUnit=Control.ProgramEnter(this);
            // The linkage struct is initialised before the three references are copied into it as
            // array and offset pairs.
            _MF_INITDAT_00000452(ref ls);
            Reference t0=c;
            ls.controlBytes=t0.Bytes;
            ls.controlIndex=t0.Index;
            t0=l;
            ls.keyBytes=t0.Bytes;
            ls.keyIndex=t0.Index;
            t0=a;
            ls.adisBytes=t0.Bytes;
            ls.adisIndex=t0.Index;
            // After this call returns, returnCode holds whatever the paragraphs last stored there.
            _MF_PERFORM_1106_0(65537,ref ls);
        }
        finally
        {
            if (__b==true)
            Monitor.Exit(this);
            Control.ProgramExit(_MF_RunUnit);
        }
        return returnCode;
    }
    #endregion
    #region PD
    /// <summary>
    /// Each predicate is true only when its flag byte is exactly 1; any other nonzero value counts
    /// as false.
    /// </summary>
    [SpecialName]
    private bool Initialised_0000C0E7()
    {
        return 1==initialisedFlag;
    }
    [SpecialName]
    private bool IsFlag02()
    {
        return 1==flag02;
    }
    [SpecialName]
    private bool IsFlag03()
    {
        return 1==flag03;
    }
    [SpecialName]
    private bool IsFlag04()
    {
        return 1==flag04;
    }
    [SpecialName]
    private bool IsFlag05()
    {
        return 1==flag05;
    }
    [SpecialName]
    private bool IsFlag06()
    {
        return 1==flag06;
    }
    [SpecialName]
    private bool IsShift1()
    {
        return 1==shiftFlag1;
    }
    [SpecialName]
    private bool IsShift2()
    {
        return 1==shiftFlag2;
    }
    [SpecialName]
    private bool IsTranslate()
    {
        return 1==translateFlag;
    }
    [SpecialName]
    private bool IsFlag07()
    {
        return 1==flag07;
    }
    [SpecialName]
    private bool IsFlag08()
    {
        return 1==flag08;
    }
    [SpecialName]
    private bool IsPassThrough()
    {
        return 1==passThroughFlag;
    }
    #endregion
    #region Cancel
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1!=0)
        {
            // The handler request is issued only when the byte at 1591 is below 128. It uses the
            // same 250-prefixed layout as CallFileHandler, with parameter 128 and no status copy.
            if (unchecked(128)>_MF_WSBLOCK[unchecked(1584+7)])
            {
                _MF_WSBLOCK[unchecked(1584+68)]=250;
                _MF_WSBLOCK[unchecked(1584+69)]=unchecked((byte)128);
                FileHandling.NATIVEFH(new Reference(_MF_WSBLOCK,unchecked(1584+68),2),new Reference(_MF_WSBLOCK,1584,216));
            }
            // Cleared even when no request was sent, so a second cancel does nothing.
            _MF_FIRST_TIME_1=0;
        }
    }
    #endregion
    #region Constructors
    public ADISKEY2()
    {
        _MF_FIRST_TIME_1=0;
        _MF_WSBLOCK=new byte[1800];
    }
    #endregion
    #region Structures
    /// <summary>
    /// Holds the caller's three buffers as array and offset pairs; paragraphs write results into
    /// keyBytes at keyIndex and keyIndex+1.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] controlBytes;
        public int controlIndex;
        public byte[] keyBytes;
        public int keyIndex;
        public byte[] adisBytes;
        public int adisIndex;
    }
#endregion
}
