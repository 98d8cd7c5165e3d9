/*
 * Serves one line-sequential print file and SYSOUT through a single entry point, _LESSOUTE. Its
 * first argument is a big-endian halfword: 0 writes to SYSOUT, 1 opens, 2 writes a record, and 3
 * closes. Any other value does nothing. The file is driven by one 216-byte FCD kept in working
 * storage at offset 280, which the first-time initialisation copies from a literal template.
 * CallFileHandler passes this FCD to GARDELIO.EXTFH and copies the resulting status to offset 256.
 * The open flag at offset 272 and the record binding resolved from the FCD persist between calls.
 * _MF_CANCEL closes a file left open and forces the template to be reloaded.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Charset("ASCII")]
[Callable]
[Settings(0, 2116774, 0)]
public class LESSOUTE : IObjectControl
{
	/// <summary>
	/// Holds a byte array and offset for the handler's record area and for each argument of the
	/// current call.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] recordBytes;

		public int recordOffset;

		public byte[] operationBytes;

		public int operationOffset;

		public byte[] lengthBytes;

		public int lengthOffset;

		public byte[] dataBytes;

		public int dataOffset;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;

	/// <summary>
	/// These fields keep the previous call's argument bindings. Each call loads them and then
	/// replaces them with its own arguments, and they are stored back after the run-unit exit.
	/// </summary>
	public byte[] savedOperationBytes;

	public int savedOperationOffset;

	public byte[] savedLengthBytes;

	public int savedLengthOffset;

	public byte[] savedDataBytes;

	public int savedDataOffset;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// 512 bytes. Offset 0 holds the SYSOUT line (up to 255 bytes), 256–257 the file status,
	/// 264–271 the 8-byte file name, and 272 the open flag. The FCD sits at 280–495, and the ASCII
	/// name copies used by the two opens sit at 496 and 504.
	/// </summary>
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
			_MF_control = value;
		}
	}

	/// <summary>
	/// Loads GARDELIO once and caches it in _MF_CIPTR_1. It writes the opcode pair 250 and
	/// _MF_FHPARAM at FCD+68, calls EXTFH with that pair and the whole FCD, and then copies the FCD
	/// status into the status field at 256.
	/// </summary>
	[SpecialName]
	private void CallFileHandler(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		IObjectControl iObjectControl = _MF_CIPTR_1;
		if ((object)iObjectControl == null)
		{
			_MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)this);
			iObjectControl = _MF_CIPTR_1;
		}
		GARDELIO fileHandler = (GARDELIO)(object)iObjectControl;
		_MF_WSBLOCK[280 + 68] = 250;
		_MF_WSBLOCK[280 + 69] = (byte)_MF_FHPARAM;
		fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 280 + 68, 2), new Reference(_MF_WSBLOCK, 280, 216));
		Helper.MoveStatusE(_MF_WSBLOCK, 280, _MF_WSBLOCK, 256, (IObjectControl)this);
	}

	[Callable]
	public short _LESSOUTE(Reference operation, Reference length, Reference data)
	{
		_MF_LCTYPE_1 value = default(_MF_LCTYPE_1);
		RunUnitThread runUnitThread = default(RunUnitThread);
		try
		{
			runUnitThread = Control.ProgramEnter((IObjectControl)this);
			_MF_INITDAT_000000A9(ref value);
			value.operationBytes = savedOperationBytes;
			value.operationOffset = savedOperationOffset;
			value.lengthBytes = savedLengthBytes;
			value.lengthOffset = savedLengthOffset;
			value.dataBytes = savedDataBytes;
			value.dataOffset = savedDataOffset;
			value.operationBytes = operation.Bytes;
			value.operationOffset = operation.Index;
			value.lengthBytes = length.Bytes;
			value.lengthOffset = length.Index;
			value.dataBytes = data.Bytes;
			value.dataOffset = data.Index;
			Reference record;
			// FCD+7 is 128 while the file is closed. Otherwise the record pointer at FCD+160 is
			// resolved again on each call, because the binding is not kept between calls.
			if (_MF_WSBLOCK[280 + 7] != 128)
			{
				record = Reference.GetReference((int)Comp5.Load32bit(_MF_WSBLOCK, 280 + 160), 0, (IObjectControl)this);
				value.recordBytes = record.Bytes;
				// The binding is moved back 16 bytes, so every access adds 16 to reach the record
				// start.
				value.recordOffset = record.Index - 16;
			}
			byte[] union2 = _MF_WSBLOCK;
			int count;
			if (IsSysoutWrite(value.operationBytes, value.operationOffset))
			{
				// The length is read as a halfword, for example 0x00 0x50 gives 80. The data is
				// moved into a 255-byte field and converted to ASCII before the write. The length
				// is read again before the second use.
				count = ReadBinaryHalfword(value.lengthBytes, value.lengthOffset);
				Alphanumeric.MoveAlphaToAlphaBE(value.dataBytes, value.dataOffset, union2, 0, count, 255);
				IObjectControl control = _MF_CIPTR_2;
				if ((object)control == null)
				{
					_MF_CIPTR_2 = Control.Load(typeof(INOUTDD).TypeHandle, (IObjectControl)this);
					control = _MF_CIPTR_2;
				}
				INOUTDD writer = (INOUTDD)(object)control;
				count = ReadBinaryHalfword(value.lengthBytes, value.lengthOffset);
				writer.WriteLast(new Reference(Helper.AsAscii(union2, 0, count, (IObjectControl)this), 0), count, "SYSOUT", 26, 121);
			}
			else if (IsOpenRequest(value.operationBytes, value.operationOffset))
			{
				count = ReadBinaryHalfword(value.lengthBytes, value.lengthOffset);
				// The name is moved into the 8-byte field at 264.
				Alphanumeric.MoveAlphaToAlphaBE(value.dataBytes, value.dataOffset, union2, 264, count, 8);
				// Bit 0x20 of FCD+21 is cleared only for this open, and the saved byte is restored
				// right after the call.
				byte savedFlags = union2[280 + 21];
				union2[280 + 21] = (byte)(savedFlags & 0xDF);
				union2[280 + 28] = 0;
				Alphanumeric.CopyBlock(union2, 496, union2, 264, 8);
				Helper.ToAscii(union2, 496, 8, (IObjectControl)this);
				// FCD+168 receives a pointer to an ASCII copy of the name, so the name field at
				// 264 itself stays unconverted.
				Comp5.Store32bit(Reference.GetPointer32(union2, 496, 0, (IObjectControl)this), union2, 280 + 168);
				CallFileHandler(3, ref value);
				union2[280 + 21] = savedFlags;
				if (union2[280 + 7] != 128)
				{
					record = Reference.GetReference((int)Comp5.Load32bit(union2, 280 + 160), 0, (IObjectControl)this);
					value.recordBytes = record.Bytes;
					value.recordOffset = record.Index - 16;
				}
				// After the open described by the template comment returns status "05", the file
				// is closed again, the record binding is dropped, and the status is set to 0xF9 so
				// that the test below runs the OPEN OUTPUT (code 1).
				if (Alphanumeric.CompareAlphaToAlpha(union2, 256, _MF_LITBLOCK, 0, 2) == 0)
				{
					CallFileHandler(128, ref value);
					value.recordBytes = null;
					System.Buffer.BlockCopy(_MF_LITBLOCK, 2, union2, 256, 1);
				}
				// Any status whose first byte isn't 240, including a failed first open, leads to
				// the second open, with the name converted again at 504.
				if (union2[256] != 240)
				{
					union2[280 + 28] = 0;
					Alphanumeric.CopyBlock(union2, 504, union2, 264, 8);
					Helper.ToAscii(union2, 504, 8, (IObjectControl)this);
					Comp5.Store32bit(Reference.GetPointer32(union2, 504, 0, (IObjectControl)this), union2, 280 + 168);
					CallFileHandler(1, ref value);
					if (union2[280 + 7] != 128)
					{
						record = Reference.GetReference((int)Comp5.Load32bit(union2, 280 + 160), 0, (IObjectControl)this);
						value.recordBytes = record.Bytes;
						value.recordOffset = record.Index - 16;
					}
				}
				// The flag becomes 241 only when the last open's status starts with 240. Otherwise
				// the file counts as closed.
				if (union2[256] == 240)
				{
					union2[272] = 241;
				}
				else
				{
					union2[272] = 240;
				}
			}
			else if (IsWriteRequest(value.operationBytes, value.operationOffset))
			{
				// A write is silently skipped when no file is open.
				if (IsFileOpen())
				{
					count = ReadBinaryHalfword(value.lengthBytes, value.lengthOffset);
					// The caller's line goes into the record area, into a field of up to 121
					// bytes.
					Alphanumeric.MoveAlphaToAlphaBE(value.dataBytes, value.dataOffset, value.recordBytes, value.recordOffset + 16, count, 121);
					// Stores 1 as a 2-byte unsigned value at FCD+62 before the write call (243).
					CompX.Store32bitU(1u, union2, 280 + 62, 2);
					CallFileHandler(243, ref value);
					// When the first FCD status byte is below 49, the record area is zeroed for
					// the length held at FCD+96.
					if (49 > union2[280])
					{
						Alphanumeric.InitBlock(value.recordBytes, value.recordOffset + 16, (byte)0, (int)CompX.Load32bitU(union2, 280 + 96, 4));
					}
				}
			}
			else if (IsCloseRequest(value.operationBytes, value.operationOffset) && IsFileOpen())
			{
				// A close on an already closed file does nothing. Otherwise the binding is dropped
				// and the flag is reset to 240.
				CallFileHandler(128, ref value);
				value.recordBytes = null;
				union2[272] = 240;
			}
		}
		finally
		{
			Control.ProgramExit(runUnitThread);
		}
		// These assignments run after ProgramExit and only when no exception was thrown.
		savedOperationBytes = value.operationBytes;
		savedOperationOffset = value.operationOffset;
		savedLengthBytes = value.lengthBytes;
		savedLengthOffset = value.lengthOffset;
		savedDataBytes = value.dataBytes;
		savedDataOffset = value.dataOffset;
		// Always returns 0, whatever the file status. The only outcome a caller can see is the
		// status field and the open flag in working storage.
		return 0;
	}

	[SpecialName]
	private bool IsFileOpen()
	{
		// Reads the one-byte display field at 272 as a digit and compares it with 1. The values
		// 241 and 240 written elsewhere stand for open and closed.
		return Display.Compare32bitUNE(1, _MF_WSBLOCK, 272, 1) == 0;
	}

	private static int ReadBinaryHalfword(byte[] bytes, int offset)
	{
		// Reads a big-endian unsigned 16-bit value, for example 0x01 0x02 gives 258. The operation
		// codes and lengths all use this form.
		return (bytes[offset] << 8) + bytes[offset + 1];
	}

	[SpecialName]
	private bool IsSysoutWrite(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return ReadBinaryHalfword(_MF_ADDR, _MF_ADDO) == 0;
	}

	[SpecialName]
	private bool IsOpenRequest(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return ReadBinaryHalfword(_MF_ADDR, _MF_ADDO) == 1;
	}

	[SpecialName]
	private bool IsWriteRequest(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return ReadBinaryHalfword(_MF_ADDR, _MF_ADDO) == 2;
	}

	[SpecialName]
	private bool IsCloseRequest(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return ReadBinaryHalfword(_MF_ADDR, _MF_ADDO) == 3;
	}

	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] aj = _MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			// On the first call, or the first after _MF_CANCEL, the 216-byte FCD is copied from
			// literal offset 3 and the flag is set to closed.
			Alphanumeric.CopyBlock(aj, 280, _MF_LITBLOCK, 3, 216);
			aj[272] = 240;
		}
	}

	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 == 0)
		{
			return;
		}
		// An FCD+7 value below 128 means a file is still open, so it is closed through a
		// separately cached handler (_MF_CIPTR_3). No status is copied back. Clearing the
		// first-time flag makes the next call reload the template.
		if (128 > _MF_WSBLOCK[280 + 7])
		{
			IObjectControl iObjectControl = _MF_CIPTR_3;
			if ((object)iObjectControl == null)
			{
				_MF_CIPTR_3 = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)this);
				iObjectControl = _MF_CIPTR_3;
			}
			GARDELIO fileHandler = (GARDELIO)(object)iObjectControl;
			_MF_WSBLOCK[280 + 68] = 250;
			_MF_WSBLOCK[280 + 69] = 128;
			fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 280 + 68, 2), new Reference(_MF_WSBLOCK, 280, 216));
		}
		_MF_FIRST_TIME_1 = 0;
	}

	static LESSOUTE()
	{
		// The 219 bytes are the 3 status bytes followed by the 216-byte FCD template.
		byte[] lit = new byte[219];
		// 0 the status "05" (EBCDIC) of an OPEN EXTEND that created the file; 2 the status byte
		// that then sends it to the OPEN OUTPUT
		lit[0] = 0xF0; lit[1] = 0xF5;
		lit[2] = 0xF9;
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
		_MF_LITBLOCK = lit;
	}

	public LESSOUTE()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[512];
	}
}
