/*
 * Two callable program classes share one pattern: each call enters the run unit, runs first-time
 * setup, works in a byte block, and exits the run unit in a finally block. DSNTIAC formats an SQL
 * message. It copies the caller's SQLCA into local storage and uses the session id and GUID to get
 * an SQL runtime. It then writes the message text back as a length-prefixed, zero-terminated
 * buffer and reports an error through that runtime when an SQLCA byte is high. mfsqlsmf builds a
 * trace record and calls mFdfh_srv_rec_trace only when OS info shows two flag bits set. TempTable
 * and Savepoint are plain data holders.
 */
using System;
namespace WeldeTix {
/// <summary>
/// Keeps only the first-time flag, returnCode and the control object between calls; everything else
/// lives in a per-call local-storage struct.
/// </summary>
[QuabeVex.COBOL.Info.SettingsAttribute(16387, 3076, 0), QuabeVex.COBOL.Info.CallableAttribute(), QuabeVex.COBOL.Info.CharsetAttribute("ASCII")] public class DSNTIAC: QuabeVex.COBOL.Program.IObjectControl
{
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	// LOCAL-STORAGE REFERENCES
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)] private struct _MF_LCTYPE_1
	{
		/// <summary>
		/// Each Reference argument is kept as an array plus index, so reads and writes go straight
		/// into the caller's buffers.
		/// </summary>
		public byte[] sqlcaBytes;public int sqlcaIndex;public byte[] messageBytes;public int messageIndex;public byte[] lineLengthBytes;public int lineLengthIndex;public long sessionId;public WeldeTix sqlRuntime;
		public int textLength;public string messageText;public short messageLength;public short lineLength;public int result;public byte guidByte;public int guidPosition;public System.Text.StringBuilder guidText;
		public byte errorModule;public uint errorLength;
		/// <summary>
		/// Holds 168 bytes of local storage. Byte 0 is the GUID call's first argument and bytes 1
		/// to 16 its buffer. Byte 24 copies SQLCA byte 131, and bytes 32 to 167 hold the SQLCA
		/// copy.
		/// </summary>
		public byte[] _MF_LCBLOCK;
	}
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
	internal int returnCode;
	/// <summary>
	/// Passes errorModule (set to 1 by init), the messageLength value and a reference to the text
	/// area after the 2-byte length prefix to oesqlebc.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName] private void _MF_PERFORM_4_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.errorLength = (uint)_MF_LCDATA.messageLength;
		_MF_LCDATA.sqlRuntime.oesqlebc((ushort)_MF_LCDATA.errorModule, _MF_LCDATA.errorLength, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.messageBytes, _MF_LCDATA.messageIndex + 2, 2000, -1744830464));
	}
	/// <summary>
	/// Returns local.result, which is set to 0 and not changed afterwards; exceptions propagate
	/// after ProgramExit runs.
	/// </summary>
	[QuabeVex.COBOL.Info.CallableAttribute()] public int al(QuabeVex.COBOL.Program.Reference sqlca, QuabeVex.COBOL.Program.Reference message, QuabeVex.COBOL.Program.Reference lineLength)
	{
		QuabeVex.COBOL.Program.RunUnitThread runUnit = default(QuabeVex.COBOL.Program.RunUnitThread);
		_MF_LCTYPE_1 local = default(_MF_LCTYPE_1);
		// Program Entry
		try
		{
			// ProgramEnter is paired with ProgramExit in the finally block, so the run unit is
			// left even when a step throws.
			runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			// The size is 168 = 32 bytes of scratch plus the 136-byte SQLCA at offset 32.
			local._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(runUnit, 168);
			// Must follow the allocation, because init writes into the new block.
			_MF_INITDAT_00000004(ref local);
			// Localized linkage definitions
			QuabeVex.COBOL.Program.Reference reference = sqlca;
			local.sqlcaBytes = reference.Bytes;local.sqlcaIndex = reference.Index;
			reference = message;
			local.messageBytes = reference.Bytes;local.messageIndex = reference.Index;
			reference = lineLength;
			local.lineLengthBytes = reference.Bytes;local.lineLengthIndex = reference.Index;
			local.result = 0;
			// Copy the SQL communication area into local storage
			System.Buffer.BlockCopy(local.sqlcaBytes, local.sqlcaIndex, local._MF_LCBLOCK, 32, 136);
			// Copies byte 131 of the SQLCA (163 - 32) to byte 24, which the final test compares
			// against 191.
			System.Buffer.BlockCopy(local._MF_LCBLOCK, 163, local._MF_LCBLOCK, 24, 1);
			// Get Session Id
			local.sessionId = QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
			// Prepare inputs to CBL_DOTNET_SESSION_GUID
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(local._MF_LCBLOCK, 1, (byte)42, 16);
			// Call C# session code
			returnCode = QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_GUID(ref local._MF_LCBLOCK[0], new QuabeVex.COBOL.Program.Reference(local._MF_LCBLOCK, 1, 16, -1744830464));
			// Each GUID byte read from the block becomes two uppercase hex digits, for example
			// 0x0A becomes "0A".
			local.guidText = new System.Text.StringBuilder();
			for (local.guidPosition = 1; local.guidPosition != 16; local.guidPosition = (local.guidPosition + 1))
			{
				local.guidByte = local._MF_LCBLOCK[1 + local.guidPosition - 1];
				local.guidText.Append(local.guidByte.ToString("X2"));
			}
			// The hex GUID string and the session id select the runtime object used for both the
			// message text and the error report.
			local.sqlRuntime = GetRts.GetSqlRts(local.guidText.ToString(), local.sessionId);
			// The line width is read as 4 big-endian bytes and narrowed to short; for example, 00
			// 00 00 50 gives 80.
			local.lineLength = (short)LoadBigEndian(local.lineLengthBytes, local.lineLengthIndex, 4);
			// The message buffer starts with a 2-byte big-endian capacity; the text area follows
			// at index + 2.
			local.messageLength = (short)LoadBigEndian(local.messageBytes, local.messageIndex, 2);
			local.messageText = local.sqlRuntime.sqlgintp(local.messageLength, local.lineLength);
			local.textLength = local.messageText.Length;
			// Writes the actual text length back into the prefix, keeping only the value modulo
			// 10000; for example, 12345 is stored as 2345.
			StoreBigEndian(local.textLength % 10000, local.messageBytes, local.messageIndex, 2);
			// An empty text gets one zero byte. Shorter text is copied whole with a zero after it.
			// Otherwise 100-byte capacity and 150 characters give 99 characters plus a zero in the
			// last byte.
			if (local.textLength == 0)
				System.Buffer.BlockCopy(_MF_LITBLOCK, 0, local.messageBytes, local.messageIndex + 2, 1);
			else if (local.textLength < local.messageLength)
			{
				QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(local.messageBytes, local.messageIndex + 2, local.textLength, local.messageText, this);
				local.messageBytes[local.messageIndex + 2 + local.textLength] = 0;
			}
			else
			{
				QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(local.messageBytes, local.messageIndex + 2, local.messageLength - 1, local.messageText, this);
				local.messageBytes[local.messageIndex + 2 + local.messageLength - 1] = 0;
			}
			// Returns the SQLCA copy to the caller, so the caller's area ends up holding it.
			System.Buffer.BlockCopy(local._MF_LCBLOCK, 32, local.sqlcaBytes, local.sqlcaIndex, 136);
			// Byte 24 above 191 triggers the error report.
			if (local._MF_LCBLOCK[24] > 191)
				_MF_PERFORM_4_0(ref local);
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
		return local.result;
	}
	/// <summary>
	/// The first byte is sign-extended, so the result is two's complement; for example, FF FE gives
	/// -2.
	/// </summary>
	private static int LoadBigEndian(byte[] bytes, int index, int length)
	{
		int value = (sbyte)bytes[index];
		for (int position = 1; position < length; position++)
			value = (value << 8) + bytes[index + position];
		return value;
	}
	/// <summary>
	/// Fills from the last byte backwards and drops bits beyond length bytes; for example, 300 with
	/// length 2 gives 01 2C.
	/// </summary>
	private static void StoreBigEndian(int value, byte[] bytes, int index, int length)
	{
		for (int position = length - 1; position >= 0; position--)
		{
			bytes[index + position] = (byte)value;
			value >>= 8;
		}
	}
	// LITERAL BLOCK: X"00" (empty message terminator), then the SQLCA eye-catcher "SQLCA   "
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK = { 0, 83, 81, 76, 67, 65, 32, 32, 32 };
	/// <summary>
	/// Only the first call resets returnCode. Every call zeroes byte 0 and writes the SQLCA
	/// eye-catcher at 32 and 136 at 40, then zeroes bytes 44 to 71 and sets errorModule to 1.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName] private void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			returnCode = 0;
		}
		_MF_LCDATA._MF_LCBLOCK[0] = 0;
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 32, _MF_LITBLOCK, 1, 8);
		QuabeVex.COBOL.Program.Comp5.Store32bit(136, _MF_LCDATA._MF_LCBLOCK, 40);
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 44, (byte)0, 28);
		_MF_LCDATA.errorModule = 1;
	}
	public void _MF_CANCEL()
	{
		_MF_FIRST_TIME_1 = 0;
	}
	public DSNTIAC()
	{
		_MF_FIRST_TIME_1 = 0;
	}
}

}
namespace WeldeTix {
/// <summary>
/// Keeps working storage in one 120-byte block across calls: OS info at 0 to 27, the trace record
/// at 32 to 99 and payloads at 104 and 112.
/// </summary>
[QuabeVex.COBOL.Info.SettingsAttribute(16387, 3076, 0), QuabeVex.COBOL.Info.CallableAttribute(), QuabeVex.COBOL.Info.CharsetAttribute("ASCII")] public class mfsqlsmf: QuabeVex.COBOL.Program.IObjectControl
{
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	/// <summary>
	/// Caches the detection result once per instance; cancelling clears the first-time flag, and
	/// the next init sets this back to 0 so detection runs again.
	/// </summary>
	private byte inited;
	private bool usingEnterpriseServer;
	internal int returnCode;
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
	/// <summary>
	/// Returns returnCode as last set, so a call that makes no trace call returns the value from an
	/// earlier call or from the OS info query.
	/// </summary>
	[QuabeVex.COBOL.Info.CallableAttribute()] public int an(ushort SMFTraceEntry, ushort SQLProvider, ushort SQLStmtCount, uint SQLStatus, QuabeVex.COBOL.Program.Reference SQLInformation)
	{
		QuabeVex.COBOL.Program.RunUnitThread runUnit = default(QuabeVex.COBOL.Program.RunUnitThread);
		// Program Entry
		try
		{
			runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_00000004();
			byte[] stmtCount = new byte[2];
			int stmtCountIndex = 0;
			// Big-endian statement count; for example, 258 becomes 01 02.
			stmtCount[1] = (byte)SQLStmtCount;stmtCount[0] = (byte)(SQLStmtCount >> 8);
			byte[] status = new byte[4];
			int statusIndex = 0;
			int statusValue = (int)SQLStatus;
			// Big-endian status built by repeated shifts; for example, 0x01020304 becomes 01 02 03
			// 04.
			status[3] = (byte)statusValue;status[2] = (byte)(statusValue >>= 8);status[1] = (byte)(statusValue >>= 8);status[0] = (byte)(statusValue >> 8);
			byte[] work = _MF_WSBLOCK;
			if (0 == inited)
			{
				// Fills the 28-byte OS info block whose length prefix init placed at offset 0.
				returnCode = QuabeVex.COBOL.Runtime.OsInfoAPI.CBL_GET_OS_INFO(new QuabeVex.COBOL.Program.Reference(work, 0, 28, -1744830464));
				// Bytes 14 to 17 are read as a big-endian 32-bit value, and both bits of mask 24
				// must be set.
				if ((((((work[14] << 8) + work[15] << 8) + work[16] << 8) + work[17]) & 24) != 24)
				{
					usingEnterpriseServer = false;
				}
				else
				{
					usingEnterpriseServer = true;
				}
				inited = 1;
			}
			if (usingEnterpriseServer)
			{
				// Clears the whole 68-byte record on each call, so fields from an earlier entry
				// type do not carry over.
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(work, 32, (byte)0, 68);
				QuabeVex.COBOL.Program.Comp5.Store32bit(2, work, 32);
				work[40] = 160;
				QuabeVex.COBOL.Program.Comp5.Store32bit(0, work, 72);
				QuabeVex.COBOL.Program.Comp5.Store32bit(32768, work, 52);
				QuabeVex.COBOL.Program.Comp5.Store32bit(1073741824, work, 36);
				ushort entryType = SMFTraceEntry;
				// Type 3 sends a 4-byte payload of the count at 104 and adds 2 to the value at 36.
				// Type 4 sends 8 bytes of count at 112 and status at 116 and adds 3. Other types
				// send only the header, with a zero pointer.
				if (entryType == 3)
				{
					work[42] = 3;
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(work, 36, 4)) + 2, work, 36);
					System.Buffer.BlockCopy(stmtCount, stmtCountIndex, work, 104, 2);
					QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Reference.GetPointer32(work, 104, 0, this), work, 72);
					QuabeVex.COBOL.Program.Comp5.Store32bit(4, work, 44);
				}
				else if (entryType == 4)
				{
					work[42] = 4;
					QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(work, 36, 4)) + 3, work, 36);
					System.Buffer.BlockCopy(stmtCount, stmtCountIndex, work, 112, 2);
					System.Buffer.BlockCopy(status, statusIndex, work, 116, 4);
					QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Program.Reference.GetPointer32(work, 112, 0, this), work, 72);
					QuabeVex.COBOL.Program.Comp5.Store32bit(8, work, 44);
				}
				// Set for every entry type, after the branch.
				work[41] = 2;
				object[] arguments = new object[1];
				arguments[0] = new QuabeVex.COBOL.Program.Reference(work, 32, 68, -1744830464);
				// Passes the 68-byte record at offset 32 by reference to the routine named by
				// string.
				returnCode = (int)QuabeVex.COBOL.Program.Control.Call(0u, "mFdfh_srv_rec_trace", arguments, this);
			}
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
		return returnCode;
	}
	// LITERAL BLOCK: X"001C", the CBL_GET_OS_INFO parameter block length (28)
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK = { 0, 28 };
	/// <summary>
	/// On first use, fills the block with spaces, puts the 28 prefix at 0, zeroes bytes 106 to 107
	/// and 114 to 115, and clears the detection state.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName] private void _MF_INITDAT_00000004()
	{
		var block = _MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(block, 0, (byte)32, 120);
			inited = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(block, 0, _MF_LITBLOCK, 0, 2);
			usingEnterpriseServer = false;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(block, 106, (byte)0, 2);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(block, 114, (byte)0, 2);
			returnCode = 0;
		}
	}
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}
	/// <summary>
	/// Allocates the 120-byte block before any call can run init on it.
	/// </summary>
	public mfsqlsmf()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[120];
	}
}

}
/// <summary>
/// The static constructor passes the type handle to Control.Init once, before the class is first
/// used.
/// </summary>
[QuabeVex.COBOL.Info.CharsetAttribute("ASCII"), QuabeVex.COBOL.Info.SettingsAttribute(16387, 1028, 0)] public class xxx
{
	public xxx()
	{
	}
	static xxx()
	{
		QuabeVex.COBOL.Program.Control.Init(typeof(xxx).TypeHandle);
	}
}
//------------------------------------------------------------------
namespace WeldeTix
{
	/// <summary>
	/// Holds four fields set only by the constructor; no behaviour is defined here.
	/// </summary>
	internal class TempTable {

		internal string ttName;
		internal string commitAction;
		internal bool doNotDropOnRollback;
		internal long stamp;

		internal TempTable(string ttName, string commitAction, bool doNotDropOnRollback, long stamp)
		{
			this.ttName = ttName;
			this.commitAction = commitAction;
			this.doNotDropOnRollback = doNotDropOnRollback;
			this.stamp = stamp;
		}
	}

	/// <summary>
	/// Like TempTable, only stores the constructor's three values.
	/// </summary>
	internal class Savepoint {

		internal long stamp;
		internal string spName;
		internal bool isUnique;

		internal Savepoint(long stamp, string spName, bool isUnique)
		{
			this.stamp = stamp;
			this.spName = spName;
			this.isUnique = isUnique;
		}
	}
}
//------------------------------------------------------------------
