/*
 * Runs a set of PERFORM steps over one shared record, `_MF_LCTYPE_1`, which is passed by ref.
 * Fields the steps set on that record (`brb`, `bqn`, `bqo`, `bqp`, `_MF_RETTEMP`) are therefore
 * seen by the caller and by any step called next. The instance also holds state that every step
 * shares: a 6912-byte working block, a 33-byte static literal block, the scalar `mw`, and 120
 * object-control slots. Steps `_39` and `_41` do a fixed sequence of copies and calls and end by
 * placing `mw` in `_MF_RETTEMP`. Steps `_42` and `_43` run other steps only while the earlier ones
 * return false. Step `_8` scans a 255-byte area position by position and can stop early.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.QUADARO.@internal
{
[Charset(@"ASCII")]
[Settings(49155,7172,0)]
[Callable()]
public partial class quadaro_cmdline: QuabeVex.COBOL.Program.IObjectControl
{
/// <summary>
/// Each of these scalars starts at zero. Of them, the methods below write only `mo` and `mw`.
/// </summary>
private System.Int32 mf= 0;
private System.Int32 mg= 0;
private System.Int32 mh= 0;
private System.Int32 mi= 0;
private System.Int32 mj= 0;
private System.Int32 mk= 0;
private System.Int32 ml= 0;
private System.Int32 mm= 0;
/// <summary>
/// Step `_39` sets this from `bqi` just before it calls `_9`, so `_9` and anything it calls see the
/// new value.
/// </summary>
private System.Int32 mo= 0;
private System.Int32 mp= 0;
private System.Int32 mq= 0;

private System.UInt32 mr= 0;
private System.UInt32 ms= 0;
private System.UInt32 mt= 0;
private System.UInt32 mu= 0;
private System.Int32 mv= 0;
/// <summary>
/// Step `_39` stores its `CBL_TOLOWER` result here. Steps `_39` and `_41` always copy this into
/// `_MF_RETTEMP`; `_42` and `_43` copy it only on their fall-through paths. It is an internal
/// `Int64`, unlike the private 32-bit fields above.
/// </summary>
internal System.Int64 mw;

/// <summary>
/// The backing field and virtual property expose the `ObjectControl` instance with no checks, so
/// null can be stored and read back.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private QuabeVex.COBOL.Program.ObjectControl _MF_control;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
{
    get { return _MF_control; }
    set { _MF_control = value; }
}

/// <summary>
/// `_MF_CIPTR_1` through `_MF_CIPTR_120` form a run of 120 `IObjectControl` references. Each stays
/// null until assigned, and each is hidden from the debugger's variable view.
/// </summary>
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
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_30;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_31;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_32;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_33;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_34;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_35;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_36;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_37;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_38;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_39;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_40;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_41;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_42;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_43;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_44;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_45;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_46;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_47;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_48;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_49;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_50;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_51;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_52;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_53;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_54;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_55;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_56;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_57;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_58;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_59;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_60;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_61;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_62;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_63;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_64;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_65;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_66;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_67;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_68;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_69;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_70;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_71;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_72;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_73;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_74;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_75;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_76;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_77;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_78;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_79;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_80;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_81;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_82;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_83;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_84;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_85;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_86;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_87;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_88;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_89;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_90;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_91;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_92;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_93;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_94;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_95;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_96;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_97;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_98;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_99;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_100;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_101;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_102;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_103;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_104;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_105;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_106;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_107;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_108;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_109;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_110;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_111;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_112;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_113;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_114;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_115;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_116;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_117;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_118;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_119;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_120;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private System.Int32 _MF_FIRST_TIME_1= 1;
/// <summary>
/// The per-instance working block that the steps share. The offsets used below are 0–254 (input
/// copy), 256–510 (copy passed to `CBL_TOLOWER`) and 6344 (one result byte). All lie inside the
/// 6912 bytes.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private byte[] _MF_WSBLOCK= new byte[6912];
/// <summary>
/// Holds 33 read-only bytes shared by all instances. Step `_39` copies only the first 4 of them.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private static readonly byte[] _MF_LITBLOCK= new byte[]
    {  48, 49, 48, 51, 48, 48, 49, 48, 49, 48, 50, 48, 49, 48, 51, 48, 50, 48, 50, 48
      ,48, 51, 48, 51, 49, 49, 51, 49, 50, 49, 51, 49, 52};

/// <summary>
/// Loads 255 input bytes into the working block and runs `_9`. It then passes a second copy of the
/// block's head to `CBL_TOLOWER`, resets two areas of `bpu`, runs `_26`, and returns `mw` through
/// `_MF_RETTEMP`. It always returns true, so a caller never continues past it.
/// </summary>
private bool _MF_PERFORM_1261562_39(ref _MF_LCTYPE_1 _MF_LCDATA) 
    {
        // This local has the same name as the field and refers to the same array. Writes through
        // it therefore change instance state that later steps read.
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Requires `bqh` + 255 to be within `bqg`'s length; otherwise `Buffer.BlockCopy` throws
        // `ArgumentException` before anything else in this step runs.
        Buffer.BlockCopy(_MF_LCDATA.bqg, _MF_LCDATA.bqh, _MF_WSBLOCK, 0, 255);
        mo= _MF_LCDATA. bqi;
        // `_9` runs after the input copy and the `mo` assignment, so both are in place when it
        // reads them.
        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
        // Taken after `_9`, so the copy holds whatever `_9` left in bytes 0–254. The target starts
        // at 256, which leaves byte 255 untouched and keeps the two ranges apart within the one
        // array.
        Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_WSBLOCK, 256, 255);
        // The reference covers bytes 256–510, and its length matches the 255u passed in. The
        // original bytes at 0–254 are not part of the reference. The call's return value replaces
        // `mw`.
        mw= QuabeVex.COBOL.Runtime.CharAPI.CBL_TOLOWER(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 256, 255, -1744830464), 255u);
        // Fills 255 bytes with byte 32, from `bpv` + 5609 up to `bpv` + 5863. For example, 5609 +
        // 255 = 5864, so the area ends exactly where the next four-byte copy begins.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5609, (byte)32, 255);
        
        // Writes literal bytes 0–3 to `bpv` + 5864 through `bpv` + 5867, directly after the area
        // just filled.
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, _MF_LITBLOCK, 0, 4);
        // `_26` runs only after both writes above, so it sees the refilled area and the four
        // copied bytes.
        _MF_PERFORM_1261562_26(ref _MF_LCDATA);
        // Returns whatever `mw` holds once `_26` has finished.
        _MF_LCDATA._MF_RETTEMP = mw;
        return true; /*No more PERFORM logic needed*/
    }
/// <summary>
/// Copies `bqf` into `brb`, records the outcome of `tx` as a byte in the working block, runs `_17`,
/// then returns `mw` through `_MF_RETTEMP`. It always returns true.
/// </summary>
private bool _MF_PERFORM_1261562_41(ref _MF_LCTYPE_1 _MF_LCDATA) 
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        _MF_LCDATA.brb= _MF_LCDATA. bqf;
        // Offset 6344 gets 121 when `tx` returns true and 110 otherwise. The branch always writes
        // exactly one of the two values, so a value left from an earlier call is overwritten.
        if (tx(_MF_LCDATA.bqj, _MF_LCDATA.bqk))
        {
            _MF_WSBLOCK[6344]= (byte)121;
        }
        else
        {
            _MF_WSBLOCK[6344]= (byte)110;
        }
        // `_17` runs after both `brb` and the byte at 6344 are set, so it can read either.
        _MF_PERFORM_1261562_17(ref _MF_LCDATA);
        _MF_LCDATA._MF_RETTEMP = mw;
        return true; /*No more PERFORM logic needed*/
    }
/// <summary>
/// Runs `_7` and, only if that returns false, `_20`. `_MF_RETTEMP` gets `mw` only when both return
/// false. The method itself always returns true.
/// </summary>
private bool _MF_PERFORM_1261562_42(ref _MF_LCTYPE_1 _MF_LCDATA) 
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // `&&` short-circuits. If `_7` returns true, `_20` never runs and `_MF_RETTEMP` keeps its
        // earlier value. If `_7` and `_20` both return false, the assignment below runs.
        if (!_MF_PERFORM_1261562_7(ref _MF_LCDATA) && !_MF_PERFORM_1261562_20(ref _MF_LCDATA))
        {
                _MF_LCDATA._MF_RETTEMP = mw;
        }
        return true; /*No more PERFORM logic needed*/
    }
/// <summary>
/// Gates a fixed chain of five steps on `_15`, and always returns true whichever path is taken.
/// </summary>
private bool _MF_PERFORM_1261562_43(ref _MF_LCTYPE_1 _MF_LCDATA) 
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // When `_15` returns true, none of `_16`, `_27`, `_3`, `_28` or `_29` runs, and
        // `_MF_RETTEMP` is left as it was.
        if (!_MF_PERFORM_1261562_15(ref _MF_LCDATA))
        {
            // The five calls run in this order, and their results are ignored. Each one sees
            // whatever the steps before it left in the record and the working block.
            _MF_PERFORM_1261562_16(ref _MF_LCDATA);
            _MF_PERFORM_1261562_27(ref _MF_LCDATA);
            _MF_PERFORM_1261562_3(ref _MF_LCDATA);
            _MF_PERFORM_1261562_28(ref _MF_LCDATA);
            _MF_PERFORM_1261562_29(ref _MF_LCDATA);
                _MF_LCDATA._MF_RETTEMP = mw;
        }
        return true; /*No more PERFORM logic needed*/
    }
/// <summary>
/// Scans positions 1 to 255 of `bpu` from `bpv` + 4716. It replaces any byte 44 with byte 32 along
/// the way. On each byte 32 it asks `_12` whether to stop, and it counts other bytes in `bqp`. It
/// returns true only when `_12` ends the scan.
/// </summary>
private bool _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA) 
    {
        byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
        // Both 255-byte areas in `_MF_LCBLOCK` (8472–8726 and 8216–8470) start as byte 32 before
        // the scan. Byte 8471, between them, is not touched.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8472, (byte)32, 255);
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8216, (byte)32, 255);
        // Resetting `bqo` and `bqp` on each call keeps counts from an earlier scan out of this
        // one.
        _MF_LCDATA.bqo= 1u;
        _MF_LCDATA.bqp= 0u;
        // The counter is 1-based and lives in the ref record, so the caller can read it
        // afterwards. After a full scan it is 256. After an early return it is the position at
        // which `_12` returned true.
        for (_MF_LCDATA.bqn= 1u; _MF_LCDATA.bqn <= 255u; _MF_LCDATA.bqn= _MF_LCDATA. bqn+1u)
        {
            // Position `bqn` maps to index `bpv` + 4716 + `bqn` - 1. For example, `bqn` = 1 reads
            // `bpv` + 4716 and `bqn` = 255 reads `bpv` + 4970.
            if (_MF_LCDATA.bpu[_MF_LCDATA.bpv + 4716 + ((int)_MF_LCDATA.bqn - 1)] == 44)
            {
                // The overwrite goes into `bpu` itself, so the caller's data keeps byte 32 at that
                // position after the scan.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 4716 + ((int)_MF_LCDATA.bqn - 1), (byte)32, 1);
            }
            // The byte is read again after the possible overwrite, so a byte that was 44 takes the
            // byte-32 branch just like an original 32.
            if (_MF_LCDATA. bpu[_MF_LCDATA. bpv+4716+((int)_MF_LCDATA. bqn-1)] == 32)
            {
                // A true result from `_12` ends the scan immediately and leaves `bqn` at the
                // current position.
                if (_MF_PERFORM_1261562_12(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else
            {
                // Counts bytes other than 32 unless `_12` changes `bqp`. For example, for input
                // starting with three such bytes and then byte 32, `bqp` is 3 when `_12` is first
                // called at position 4.
                _MF_LCDATA.bqp= _MF_LCDATA. bqp+1u;
            }
        }
        // Reached only after all 255 positions are checked without `_12` returning true. `bqn` is
        // then 256.
        return false; /*No PERFORM logic needed*/
    }
}
}
