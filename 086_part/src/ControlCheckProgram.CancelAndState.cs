/*
 * Keeps the first-use flags, the per-call record layout and the storage blocks; _MF_CANCEL clears
 * the flags so the next call redoes both the shared and the per-thread setup.
 */
using System;

public partial class ControlCheckProgram
{
	/// <summary>
	/// Nonzero once this instance's working storage has been filled; checked and set under the
	/// instance monitor.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1 = 0;

	/// <summary>
	/// Thread-static, so each thread has its own copy, shared by all instances on that thread; it
	/// marks that this thread's storage was cleared.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	[System.ThreadStatic]
	private static int _MF_FIRST_THRD_1 = 0;

	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
			// Clears the flag only for the calling thread; other threads keep theirs.
			_MF_FIRST_THRD_1 = 0;
		}
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public uint Status;
		public byte[] LinkBlock;
		public int LinkOffset;
		public uint FirstValue;
		public uint SecondValue;
		public byte[] _MF_LINK_p2;
		public int Link2Offset;
		public byte[] _MF_LINK_p3;
		public int Link3Offset;
		public byte[] _MF_LINK_p4;
		public int Link4Offset;
		public byte[] _MF_LINK_p5;
		public int Link5Offset;
		public byte[] _MF_LINK_p6;
		public int Link6Offset;
		public byte[] _MF_LINK_p7;
		public int Link7Offset;
		public byte[] _MF_LINK_p8;
		public int Link8Offset;
		public byte[] _MF_LINK_p9;
		public int Link9Offset;
		public byte[] _MF_LINK_p10;
		public int Link10Offset;
		public byte[] _MF_LINK_p11;
		public int Link11Offset;
		public byte[] ExtraBlock;
		public int ExtraOffset;
		public uint Counter1;
		public uint Counter2;
		public uint Counter3;
		public uint Counter4;
		public long ResultCode;
		public byte[] _MF_LCBLOCK;
		public byte[] _MF_TLBLOCK;
	}

	/// <summary>
	/// Shared 1264-byte working storage, allocated in the constructor and filled once by the setup
	/// method.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
}
