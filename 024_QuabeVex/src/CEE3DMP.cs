/*
 * Fills a caller's 12-byte FC area from literal bytes and can hand three of those bytes to a
 * CODESET program, whose integer result becomes the return value. _CEE3DMP enters the runtime and
 * runs _MF_INITDAT_000000A9. It then binds lrc, Options and FC into a per-call _MF_LCTYPE_1 and
 * runs the perform steps in a fixed order. An omitted FC is pointed at the start of the 24-byte
 * working block so the writes still have a target. Working fields live on the instance and keep
 * their values between calls until _MF_CANCEL clears the first-time flag.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[
	Callable
]

[
	Charset("ASCII")
]

[
	Settings(0, 19620, 0)
]


public partial class CEE3DMP
  : IObjectControl
{
  /// <summary>
  /// Per-call linkage table: each argument or external item is kept as a backing array (_MF_LINK_)
  /// plus the offset (_MF_LNKO_) where its data starts, rebuilt on every entry and passed by ref to
  /// each step.
  /// </summary>
  [
	StructLayout(LayoutKind.Auto)
  ]

  private struct _MF_LCTYPE_1
  {

    public byte[] _MF_LINK_LE_EXTERNAL;

    public int _MF_LNKO_LE_EXTERNAL;

    public byte[] _MF_LINK_lrc;

    public int _MF_LNKO_lrc;

    public byte[] _MF_LINK_Options;

    public int _MF_LNKO_Options;

    public byte[] _MF_LINK_FC;

    public int _MF_LNKO_FC;

	}

  private ushort WS_RETURN2 = (ushort)0;

  private byte WS_FIRST_CALL = (byte)0;

  /// <summary>
  /// Only the value 1 selects the CODESET branch; it is reset only on a first call, so a value
  /// written through the _CODESET ref argument can carry into later calls.
  /// </summary>
  private byte WS_CALL_PARENT_ASCII = (byte)0;

  /// <summary>
  /// Receives the _CODESET result and is returned by _CEE3DMP; after the first call it is not
  /// cleared, so a call that skips the CODESET branch returns whatever it already holds.
  /// </summary>
  internal int WS_TMP = 0;

  /// <summary>
  /// 24 bytes: offset 0 receives an omitted FC (12 bytes, 0 to 11) and offsets 16 to 19 hold the
  /// _CODESET argument, so the two never overlap.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private byte[] _MF_WSBLOCK;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private ObjectControl _MF_control;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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

  /// <summary>
  /// CODESET instance, loaded through Control.Load on first use and reused after that.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_1;

  /// <summary>
  /// 0 means the next entry must reset the working fields; _MF_INITDAT_000000A9 sets it to 1 and
  /// _MF_CANCEL sets it back to 0.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private int _MF_FIRST_TIME_1;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static readonly byte[] _MF_LITBLOCK;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_2;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_3;

  /// <summary>
  /// The reset depends on the first-time flag, but the MF-LE-EXTERNAL lookup runs on every call
  /// because the linkage struct is new each time.
  /// </summary>
  [SpecialName]
  private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	  byte[] _MF_ADDR = _MF_WSBLOCK;
	  if (_MF_FIRST_TIME_1 == 0)
	  {
		_MF_FIRST_TIME_1 = 1;
		WS_RETURN2 = (ushort)0;
		WS_FIRST_CALL = (byte)0;
		WS_CALL_PARENT_ASCII = (byte)0;
		WS_TMP = 0;
	  }

	  Reference _MF_data = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
	  _MF_LCDATA._MF_LINK_LE_EXTERNAL = _MF_data.Bytes;
	  _MF_LCDATA._MF_LNKO_LE_EXTERNAL = _MF_data.Index;
	}

  [SpecialName]
  private bool parentisascii_0000356A()
	{
	  return (int)1 == (int)WS_CALL_PARENT_ASCII;
	}

  [SpecialName]
  private bool secondbyteis232(byte[] _MF_ADDR, int _MF_ADDO)
	{
	  return (int)_MF_ADDR[_MF_ADDO + 1] == (int)(byte)232;
	}

  [SpecialName]
  private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	  byte[] _MF_ADDR = _MF_WSBLOCK;
    }

  /// <summary>
  /// Result layout: spaces, then literal bytes 0-1 at FC[0..1], 2-3 at FC[2..3], a backquote at
  /// FC[4], literal bytes 4-6 at FC[5..7]; FC[8..11] stay spaces.
  /// </summary>
  [SpecialName]
  private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	  byte[] _MF_ADDR = _MF_WSBLOCK;
	  Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)(' '), 12);
	  Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
	  Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
	  Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
	  _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)'`';
	  if (parentisascii_0000356A())
	  {
		// Cleared before the call, so it ends at 0 unless _CODESET writes it through its ref
		// parameter.
		WS_CALL_PARENT_ASCII = (byte)0;
		// The 4 literal bytes from offset 7 go to working offsets 16-19, the area the first
		// Reference below covers.
		Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 7, 4);
		// _CODESET gets the flag by ref, working bytes 16-19 and FC[5..7]; its integer result
		// replaces WS_TMP.
		WS_TMP = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref WS_CALL_PARENT_ASCII, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
	  }
	}

  ///<summary>
  ///Entry point.
  /// </summary>
  [
	Callable
  ]

  public int _CEE3DMP(Reference lrc, Reference Options, Reference FC)
	{
	  bool _MF_CMP = true;
	  _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	  RunUnitThread _MF_RT_ProgEntry = default(RunUnitThread);
	  try
	  {
		// Paired with ProgramExit in the finally block, so the runtime is left even when a step
		// throws.
		_MF_RT_ProgEntry = Control.ProgramEnter(this);
		_MF_INITDAT_000000A9(ref _MF_LCDATA);
		Reference _MF_REFA = lrc;
		_MF_LCDATA._MF_LINK_lrc = _MF_REFA.Bytes;
		_MF_LCDATA._MF_LNKO_lrc = _MF_REFA.Index;
		_MF_REFA = Options;
		_MF_LCDATA._MF_LINK_Options = _MF_REFA.Bytes;
		_MF_LCDATA._MF_LNKO_Options = _MF_REFA.Index;
		_MF_REFA = FC;
		_MF_LCDATA._MF_LINK_FC = _MF_REFA.Bytes;
		_MF_LCDATA._MF_LNKO_FC = _MF_REFA.Index;
		byte[] MF_LOCAL_ADDRESS_AREA = _MF_WSBLOCK;
		// A null Bytes array means FC was omitted; redirecting it to working offset 0 lets the
		// 12-byte writes land in the instance's own block.
		if (_MF_LCDATA._MF_LINK_FC == null)
		{
		  byte[] interim3_ = MF_LOCAL_ADDRESS_AREA;
		  int interim4_ = 0;
		  _MF_LCDATA._MF_LINK_FC = interim3_;
		  _MF_LCDATA._MF_LNKO_FC = interim4_;
		}

		_MF_PERFORM_169_0(ref _MF_LCDATA);
		// Compares the 12 FC bytes with the literal byte at offset 11 repeated; 0 means every byte
		// matches, and only then does the extra step run before FC is rebuilt.
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
		  _MF_PERFORM_169_1(ref _MF_LCDATA);
		_MF_PERFORM_169_2(ref _MF_LCDATA);
		// True when FC still addresses working offset 0, as set for an omitted FC, so the local
		// entry reads as omitted again.
		if (Reference.CompareAddressToAddress(MF_LOCAL_ADDRESS_AREA, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_CMP)
		{
		  _MF_LCDATA._MF_LINK_FC = null;
		}

	  }
	  finally
	  {
		Control.ProgramExit(_MF_RT_ProgEntry);
	  }

	  return WS_TMP;
	}

  /// <summary>
  /// Only clears the first-time flag; the cached CODESET instance and the working block are kept.
  /// </summary>
  public void _MF_CANCEL()
	{
	  if (_MF_FIRST_TIME_1 != 0)
	  {
		_MF_FIRST_TIME_1 = 0;
	  }
	}

  ///<summary>
  ///COBOL class constructor.
  /// </summary>
  public CEE3DMP()
	{
	  // A clear flag and a zeroed 24-byte block make the first entry run the reset.
	  _MF_FIRST_TIME_1 = 0;
	  _MF_WSBLOCK = new byte[24];
	}

}
