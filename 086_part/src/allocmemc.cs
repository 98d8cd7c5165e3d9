/*
 * Exposes callable entry points that each run one numbered perform routine under a run-unit
 * thread, with a running total that is kept between calls. Every entry point takes the same path.
 * It enters the program to get a thread, attaches local storage, runs the one-time initialisation,
 * clears the buffer fields of a fresh local-data struct, copies in its arguments, and passes the
 * struct by reference to its perform routine. ProgramExit sits in a finally block, so it runs on
 * both normal return and exception. Value-returning entry points read _MF_RETTEMP after exit, and
 * _MF_FIRST_TIME_1 together with _MF_CANCEL decides when TotalAllocated goes back to zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Settings(49155, 6148, 0)]
public partial class allocmem : IObjectControl
{
	/// <summary>
	/// Running total kept across calls on this instance. It is set to zero by _MF_INITDAT_0001B28B
	/// on the first entry after construction or after _MF_CANCEL. Being internal, it can be read or
	/// changed by other code in the same assembly.
	/// </summary>
	internal long TotalAllocated;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;
	/// <summary>
	/// Fourteen interface-typed slots, numbered 1 to 14, all hidden from the debugger and reachable
	/// from subclasses and from the same assembly.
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
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_11;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_12;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_13;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_14;
	/// <summary>
	/// First-entry flag: 0 means the next entry must run initialisation, and 1 means it has already
	/// run. The constructor and _MF_CANCEL set it to 0.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
  /// <summary>
  /// Plain get and set over _MF_control with no extra logic; it is virtual, so a subclass may
  /// replace the accessors.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public virtual ObjectControl _MF_CONTROL
  {
    get { return _MF_control; }
    set
    {
      _MF_control = value;
    }
  }
	/// <summary>
	/// Copies size into RequestedSize and runs _MF_PERFORM_111243_15. Its result is whatever
	/// _MF_RETTEMP holds when that call returns.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long AllocateBlock(uint size)
	{
		// A new struct starts with every field null or zero, including _MF_RETTEMP. If the perform
		// routine never sets that field, the method returns 0.
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		// Starts as default so the finally block has a value to pass on even if ProgramEnter
		// throws.
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			// Must come first, because AllocateLocalStorage needs the thread that this call
			// returns.
			_MF_THREAD = Control.ProgramEnter(this);
			// Attaches a block of size 0x28, obtained for the current thread, to the struct before
			// the perform routine runs.
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			// Runs after the thread exists, so on the first entry TotalAllocated is zeroed before
			// any perform routine sees it.
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			// Each buffer is set to null and each offset to zero, so the perform routine sees only
			// the buffers this entry point fills in, which here is none.
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			_MF_LCDATA.SourceBytes = null;
			_MF_LCDATA.SourceIndex = (int) ((long) 0x0L);
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			_MF_LCDATA.KeyBytes = null;
			_MF_LCDATA.KeyIndex = (int) ((long) 0x0L);
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.RequestedSize = size;
			// The struct is passed by ref, so the routine's writes, including _MF_RETTEMP, land in
			// this local and stay readable after the finally block.
			_MF_PERFORM_111243_15(ref _MF_LCDATA);
		}
		finally
		{
			// Runs whether the perform routine returns or throws, so every ProgramEnter is paired
			// with an exit.
			Control.ProgramExit(_MF_THREAD);
		}
		// Read after exit; the value comes from the struct local, not from the released
		// local-storage block.
		return _MF_LCDATA._MF_RETTEMP; 
	}

	/// <summary>
	/// Same set-up as AllocateBlock, with size in RequestedSize, but it runs _MF_PERFORM_111243_14
	/// instead of _15, so the two can return different results for the same size.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long allocmems(uint size)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			_MF_LCDATA.SourceBytes = null;
			_MF_LCDATA.SourceIndex = (int) ((long) 0x0L);
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			_MF_LCDATA.KeyBytes = null;
			_MF_LCDATA.KeyIndex = (int) ((long) 0x0L);
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.RequestedSize = size;
			_MF_PERFORM_111243_14(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
		return _MF_LCDATA._MF_RETTEMP; 
	}

	/// <summary>
	/// Passes the caller's block as SourceBytes and SourceIndex and the target size as NewSize,
	/// then runs _MF_PERFORM_111243_11. It returns nothing, so any outcome is visible only through
	/// the buffer or shared state.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void expandmem(Reference block, uint newSize)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			{
        // Only the array and index of the Reference are copied into the struct, not the Reference
        // itself. The perform routine works on the same byte array the caller holds, starting at
        // Index.
        Reference _MF_TMP_1 = block;
				_MF_LCDATA.SourceBytes = _MF_TMP_1.Bytes;
				_MF_LCDATA.SourceIndex = _MF_TMP_1.Index;
			}
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			_MF_LCDATA.KeyBytes = null;
			_MF_LCDATA.KeyIndex = (int) ((long) 0x0L);
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.NewSize = newSize;
			_MF_PERFORM_111243_11(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
	}


	/// <summary>
	/// Passes the block as SourceBytes and SourceIndex with no size, then runs
	/// _MF_PERFORM_111243_10. Its argument set-up matches expandmem except that NewSize stays 0.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void freeblock(Reference block)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			{
        Reference _MF_TMP_1 = block;
				_MF_LCDATA.SourceBytes = _MF_TMP_1.Bytes;
				_MF_LCDATA.SourceIndex = _MF_TMP_1.Index;
			}
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			_MF_LCDATA.KeyBytes = null;
			_MF_LCDATA.KeyIndex = (int) ((long) 0x0L);
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_PERFORM_111243_10(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
	}

	/// <summary>
	/// Takes no arguments, so every buffer in the struct is null when _MF_PERFORM_111243_8 runs.
	/// The value returned is _MF_RETTEMP afterwards.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_getkey()
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			_MF_LCDATA.SourceBytes = null;
			_MF_LCDATA.SourceIndex = (int) ((long) 0x0L);
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			_MF_LCDATA.KeyBytes = null;
			_MF_LCDATA.KeyIndex = (int) ((long) 0x0L);
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_PERFORM_111243_8(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
		return _MF_LCDATA._MF_RETTEMP; 
	}

	/// <summary>
	/// Fills KeyBytes and KeyIndex rather than the Source fields, and also sets RequestedSize, then
	/// runs _MF_PERFORM_111243_7.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_allockey(Reference key, uint size)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			_MF_LCDATA.SourceBytes = null;
			_MF_LCDATA.SourceIndex = (int) ((long) 0x0L);
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
      {
        // The key's byte array and index are placed in the Key fields, so the perform routine
        // reads the caller's array directly.
        Reference _MF_TMP_1 = key;
				_MF_LCDATA.KeyBytes = _MF_TMP_1.Bytes;
				_MF_LCDATA.KeyIndex = _MF_TMP_1.Index;
			}
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.RequestedSize = size;
			_MF_PERFORM_111243_7(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
		return _MF_LCDATA._MF_RETTEMP; 
	}

	/// <summary>
	/// Supplies only the key through KeyBytes and KeyIndex, the same fields mfchk_allockey fills,
	/// and runs _MF_PERFORM_111243_4.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public void mfchk_freekey(Reference key)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			_MF_LCDATA.SourceBytes = null;
			_MF_LCDATA.SourceIndex = (int) ((long) 0x0L);
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			{
        Reference _MF_TMP_1 = key;
				_MF_LCDATA.KeyBytes = _MF_TMP_1.Bytes;
				_MF_LCDATA.KeyIndex = _MF_TMP_1.Index;
			}
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_PERFORM_111243_4(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
	}

	/// <summary>
	/// Takes no arguments and returns _MF_RETTEMP after _MF_PERFORM_111243_3 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public long mfchk_checkmem()
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD = default(RunUnitThread);
		try
		{
			_MF_THREAD = Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 0x28);
			_MF_INITDAT_0001B28B(ref _MF_LCDATA);
			_MF_LCDATA.PrimaryBuffer = null;
			_MF_LCDATA.PrimaryOffset = (int) ((long) 0x0L);
			_MF_LCDATA.SourceBytes = null;
			_MF_LCDATA.SourceIndex = (int) ((long) 0x0L);
			_MF_LCDATA.SecondBuffer = null;
			_MF_LCDATA.SecondOffset = (int) ((long) 0x0L);
			_MF_LCDATA.ThirdBuffer = null;
			_MF_LCDATA.ThirdOffset = (int) ((long) 0x0L);
			_MF_LCDATA.KeyBytes = null;
			_MF_LCDATA.KeyIndex = (int) ((long) 0x0L);
			_MF_LCDATA.FourthBuffer = null;
			_MF_LCDATA.FourthOffset = (int) ((long) 0x0L);
			_MF_LCDATA.FifthBuffer = null;
			_MF_LCDATA.FifthOffset = (int) ((long) 0x0L);
			_MF_PERFORM_111243_3(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD);
		}
		return _MF_LCDATA._MF_RETTEMP; 
	}

	/// <summary>
	/// Runs on every entry but acts only while the flag is 0. For example, the first call after
	/// construction sets the flag to 1 and TotalAllocated to 0, and later calls leave both alone
	/// until _MF_CANCEL sets the flag back to 0.
	/// </summary>
	private void _MF_INITDAT_0001B28B(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_FIRST_TIME_1 == (int) ((long) 0x0L))
		{
			_MF_FIRST_TIME_1 = (int) ((long) 0x1L);
			TotalAllocated = (long) 0x0L;
		}
	}
  /// <summary>
  /// Does not zero TotalAllocated itself. The reset waits until the next entry point runs
  /// initialisation, so the old total can still be read between the cancel and that call.
  /// </summary>
  public void _MF_CANCEL()
  {
    _MF_FIRST_TIME_1 = (int) ((long) 0x0L);
  }
  /// <summary>
  /// Leaves the flag at 0, so the first entry point called on a new instance performs
  /// initialisation.
  /// </summary>
  public allocmem()
  {
    _MF_FIRST_TIME_1 = (int) ((long) 0x0L);
  }

	/// <summary>
	/// With LayoutKind.Auto the runtime may reorder these fields, so no code may depend on their
	/// order or offsets. Each entry point creates its own copy, so calls do not share local data.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public uint RequestedSize;
		public byte[] PrimaryBuffer;
		public int PrimaryOffset;
		public uint ReservedA;
		public byte[] SourceBytes;
		public int SourceIndex;
		public uint NewSize;
		public byte[] SecondBuffer;
		public int SecondOffset;
		public byte[] ThirdBuffer;
		public int ThirdOffset;
		public byte[] KeyBytes;
		public int KeyIndex;
		public byte[] FourthBuffer;
		public int FourthOffset;
		public byte[] FifthBuffer;
		public int FifthOffset;
		public uint ReservedB;
		public uint ReservedC;
		public uint ReservedD;
		/// <summary>
		/// Holds the local-storage block returned by AllocateLocalStorage for this call.
		/// </summary>
		public byte[] _MF_LCBLOCK;
		/// <summary>
		/// Return slot; value-returning entry points read it after ProgramExit.
		/// </summary>
		public long _MF_RETTEMP;
	}
}
