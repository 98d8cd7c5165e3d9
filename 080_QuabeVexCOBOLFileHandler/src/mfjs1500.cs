/*
 * Formats numbered messages and sends them, word-wrapped, to the console, to a file through
 * GARDELIO.EXTFH, or to MFJXMSG. INIT_MESSAGE records the echo mode and record length that later
 * writes use. It also prepares the 216-byte control block at offset 2536 of the working block,
 * pointing it at the caller's file name and at the 132-byte output line, and issues file-handler
 * operation 1 or 3. Each write entry fetches the message text with CBL_NLS_GET_MSG into the buffer
 * at 1272 and builds a prefix and an optional asterisk marker line. It then splits the text at
 * spaces into lines that _MF_PERFORM_346_3 sends to the target chosen by outputMode. The highest
 * two-digit severity seen is kept across calls and returned; afs resets it, and TERM_MESSAGE
 * issues operation 128.
 */
namespace QuabeVex.COBOL.FileHandler
{
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime;
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;

	[SettingsAttribute(16387, 7172, 0)]
	[CallableAttribute]
	[CharsetAttribute("ASCII")]
	public partial class
 		mfjs1500
		: IObjectControl
	{
		#region Global Linkage Section
		/// <summary>
		/// Per-call linkage: the scalar fields carry the entry's by-ref values and are copied back
		/// after the call. textBytes/textOffset hold the array and index of the caller's Reference
		/// (message text or file name). INIT_MESSAGE points fcdBytes/fcdOffset at the control block
		/// inside _MF_WSBLOCK.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public uint recordLength;

			public uint messageNumber;

			public uint markerLength;

			public byte[] textBytes;

			public int textOffset;

			public byte echoFlag;

			public byte[] fcdBytes;

			public int fcdOffset;
		}
		#endregion

		#region Global Variables
		private ushort lineWidth;

		private ushort indent;

		private ushort copyLength;

		private byte breakPosition;

		/// <summary>
		/// Count of characters still to print; set from the marker length, then from the message
		/// length, and reduced as _MF_PERFORM_346_2 emits lines.
		/// </summary>
		private uint textLength;

		private uint recordLength;

		/// <summary>
		/// Highest severity seen since the last afs call; returned by the write entries, and by
		/// INIT_MESSAGE when the file handler reports an error.
		/// </summary>
		private byte maxSeverity;

		private byte echoToConsole;

		/// <summary>
		/// Target used by _MF_PERFORM_346_3: 1 is the console, 2 the file handler, 3 MFJXMSG; with
		/// the initial 0 nothing is sent.
		/// </summary>
		private byte outputMode;

		/// <summary>
		/// Stays 1 until the first INIT_MESSAGE saves the freshly loaded control block at offset
		/// 144.
		/// </summary>
		private byte firstInit;

		internal int returnCode;

		#endregion

		#region MF Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		#endregion

		#region Linkage Helpers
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
		#endregion

		#region Private Code Section
		/// <summary>
		/// Loads GARDELIO once and caches it in _MF_CIPTR_1. Writes the two-byte opcode (250, then
		/// the low byte of the parameter) at control block offset 68, calls EXTFH with the whole
		/// block, and copies the status to offset 136.
		/// </summary>
		private void CallFileHandler(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl _MF_CIPTR_2 = this._MF_CIPTR_1;
			if (_MF_CIPTR_2 == null)
			{
				_MF_CIPTR_2 = (this._MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this));
			}
			GARDELIO gardeLio = (GARDELIO)_MF_CIPTR_2;
			_MF_WSBLOCK[2536 + (68 + 0)] = (byte)250;
			_MF_WSBLOCK[2536 + (69 + 0)] = (byte)(_MF_FHPARAM & 0xFF);
			gardeLio.EXTFH(new Reference(_MF_WSBLOCK, 2536 + (68 + 0), 2), new Reference(_MF_WSBLOCK, 2536, 216));
			Helper.MoveStatus(this._MF_WSBLOCK, 2536 + (0 + 0), this._MF_WSBLOCK, 136 + (0 + 0));
		}

		/// <summary>
		/// WRITE_MESSAGE_NOSYS body: like _MF_PERFORM_346_6, but every line goes to MFJXMSG at
		/// width 72, with no console echo or file copy.
		/// </summary>
		private bool _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.returnCode = 0;
			this._MF_PERFORM_346_0(ref _MF_LCDATA);
			if (0 == this.returnCode)
			{
				// The two display digits at 1274 hold the message's severity. Keeping the larger
				// gives a running maximum: severities 04, 08, 04 return 4, 8, 8.
				if (Display.Load32bitU(_MF_WSBLOCK, (1274 + (0 + 0)), 2) > (uint)this.maxSeverity)
				{
					this.maxSeverity = (byte)Display.Load32bitU(_MF_WSBLOCK, (1274 + (0 + 0)), 2);
				}
				this._MF_PERFORM_346_1(ref _MF_LCDATA);
				this.lineWidth = (ushort)72;
				this.outputMode = (byte)3;
				this._MF_PERFORM_346_2(ref _MF_LCDATA);
				// Replaces any MFJXMSG result left by _MF_PERFORM_346_3 with the severity.
				this.returnCode = this.maxSeverity ;
			}
			return true;
		}

		/// <summary>
		/// Sends the 132-byte line at offset 0 to the current target. Mode 2 sets the 2-byte field
		/// at control block offset 62 to 1 and issues operation 243. Mode 1 writes the first 72
		/// bytes to the console. Mode 3 passes lineWidth and a 72-byte reference to MFJXMSG, whose
		/// result replaces returnCode.
		/// </summary>
		private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			switch (this.outputMode)
			{
				case 2:
				{
					CompX.Store32bitU(1U, _MF_WSBLOCK, 2536 + (62 + 0), 2);
					this.CallFileHandler(243, ref _MF_LCDATA);
					break;
				}
				case 1:
				{
					ConsoleIO.WriteLine(_MF_WSBLOCK, 0, 72, this);
					break;
				}
				case 3:
				{
					this.returnCode = (int)Control.Call(0U, "MFJXMSG", new object[] { 0U, this.lineWidth, new Reference(_MF_WSBLOCK, 0, 72, -1744830464) }, this);
					break;
				}
			}
		}

		/// <summary>
		/// Word-wraps the text at 1277 into lines of at most lineWidth characters and calls
		/// _MF_PERFORM_346_3 for each one. The text is consumed in place and the whole message
		/// buffer is blanked at the end, so a caller that needs it again must save it first.
		/// </summary>
		private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.indent = (ushort)10;
			// 88 is ASCII 'X'. Such messages print from column 0 at full width; all others start
			// at column 10, so the width shrinks, for example 72 to 62 or 132 to 122.
			if (_MF_WSBLOCK[1272] != 88)
			{
				this.lineWidth = (ushort)((int)this.lineWidth - (int)this.indent);
			}
			while (this.textLength > (int)this.lineWidth)
			{
				this.breakPosition = (byte)this.lineWidth;
				// Scans back for the last space within the width. When no space is found, the scan
				// stops at breakPosition 10 and a long word is cut there.
				while (_MF_WSBLOCK[1277 + ((int)this.breakPosition - 1)] != 32 && this.breakPosition != this.indent)
				{
					this.breakPosition = (byte)((int)this.breakPosition - 1);
				}
				if (this.breakPosition == 0)
				{
					this.breakPosition = (byte)this.lineWidth;
				}
				// Example: width 62, 100 characters left, a space at text index 57. The scan stops
				// at breakPosition 58, so 58 bytes ending in that space are printed, the rest
				// shifts left by 58, and 42 remain for the last line.
				this.copyLength = (ushort)this.breakPosition;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 10 + (0 + 0), 32, 122);
				if (_MF_WSBLOCK[1272] != 88)
				{
					Buffer.BlockCopy(_MF_WSBLOCK, 1277 + (0 + 0), _MF_WSBLOCK, 10 + (0 + 0), (int)this.copyLength);
				}
				else
				{
					Buffer.BlockCopy(_MF_WSBLOCK, 1277 + (0 + 0), _MF_WSBLOCK, 0 + (0 + 0), (int)this.copyLength);
				}
				this._MF_PERFORM_346_3(ref _MF_LCDATA);
				this.indent = (ushort)10;
				// Moves the unprinted text to the front of the 900-byte area and space-pads the
				// tail.
				Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 1277 + ((int)this.breakPosition + 1 - 1), _MF_WSBLOCK, 1277 + (0 + 0), 900 - ((int)this.breakPosition + 1 - 1), 900);
				this.textLength = (uint)((long)this.textLength - (long)((ulong)this.breakPosition));
				// Each following line starts fully blank, so the prefix in columns 0-9 appears on
				// the first line only.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 0 + (0 + 0), 32, 132);
			}
			this.copyLength = (ushort)this.textLength;
			Alphanumeric.InitBlock(_MF_WSBLOCK, 10 + (0 + 0), 32, 122);
			if (_MF_WSBLOCK[1272] != 88)
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 1277 + (0 + 0), _MF_WSBLOCK, 10 + (0 + 0), (int)this.copyLength);
			}
			else
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 1277 + (0 + 0), _MF_WSBLOCK, 0 + (0 + 0), (int)this.copyLength);
			}
			this._MF_PERFORM_346_3(ref _MF_LCDATA);
			Alphanumeric.InitBlock(_MF_WSBLOCK, 0 + (0 + 0), 32, 132);
			Alphanumeric.InitBlock(_MF_WSBLOCK, 1272 + (0 + 0), 32, 905);
		}

		/// <summary>
		/// Builds the line prefix and, when asked, an asterisk marker line, then sets textLength to
		/// the message text length. Does nothing unless returnCode is 0.
		/// </summary>
		private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (0 == this.returnCode)
			{
				Alphanumeric.InitBlock(_MF_WSBLOCK, 0 + (0 + 0), 32, 132);
				// The prefix is built only when the code byte is neither space nor 'X'. It holds 4
				// literal bytes, the message number modulo 1000 in 3 display digits (1500 gives
				// 500), the code byte, and a 1-byte literal padded to 2.
				if (_MF_WSBLOCK[1272] != 32)
				{
					if (_MF_WSBLOCK[1272] != 88)
					{
						Buffer.BlockCopy(mfjs1500._MF_LITBLOCK, 0 + (0 + 0), this._MF_WSBLOCK, 0 + (0 + 0), 4);
						Display.Store32bitUU((uint)((int)_MF_LCDATA.messageNumber % 1000), _MF_WSBLOCK, 4 + (0 + 0), 3);
						_MF_WSBLOCK[7 + (0 + 0)] = (byte)_MF_WSBLOCK[1272];
						Alphanumeric.MoveAlphaToAlpha(mfjs1500._MF_LITBLOCK, 4 + (0 + 0), _MF_WSBLOCK, 8 + (0 + 0), 1, 2);
						Alphanumeric.InitBlock(_MF_WSBLOCK, 10 + (0 + 0), 32, 122);
						// markerLength asks for a line of that many '*' (42), capped at 122 so it
						// fits after the 10-byte prefix. The line is written only when the target
						// is not the console.
						this.textLength = _MF_LCDATA.markerLength;
						if (this.textLength != 0)
						{
							if (this.textLength > 122)
							{
								this.textLength = 122;
							}
							if (1 != this.outputMode)
							{
								Alphanumeric.InitBlock(_MF_WSBLOCK, 10 + (0 + 0), (byte)42, (int)this.textLength);
								CompX.Store32bitU(1U, _MF_WSBLOCK, 2536 + (62 + 0), 2);
								this.CallFileHandler(243, ref _MF_LCDATA);
							}
							// Clears the whole line, prefix included, whenever a marker length was
							// given.
							Alphanumeric.InitBlock(_MF_WSBLOCK, 0 + (0 + 0), 32, 132);
						}
					}
				}
				// Reads the big-endian 16-bit count at 2214 and subtracts 5, the number of bytes
				// from 1272 to 1276 that sit ahead of the text at 1277. Counts below 5 are kept as
				// they are.
				this.textLength = (uint)((int)_MF_WSBLOCK[2214] << 8 | (int)_MF_WSBLOCK[2214 + 1]);
				if (this.textLength >= 5)
				{
					this.textLength = (uint)((long)this.textLength - (long)(0x5U));
				}
			}
		}

		/// <summary>
		/// Fetches message messageNumber through CBL_NLS_GET_MSG into the 905-byte buffer at 1272,
		/// with the caller's trimmed text as insert. Callers treat returnCode 0 as success.
		/// </summary>
		private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.textLength = 80;
			// Trims trailing spaces from the first 80 bytes of the caller's text: 'ABC' plus 77
			// spaces gives 3, and all spaces gives 0.
			while ((this.textLength == 0 ? false : _MF_LCDATA.textBytes[_MF_LCDATA.textOffset + ((int)this.textLength - 1)] == 32))
			{
				this.textLength = (uint)((long)this.textLength - (long)((ulong)0x1U));
			}
			// Writes a zero byte into the caller's storage at index textLength, which is 80 when
			// the text has no trailing space.
			_MF_LCDATA.textBytes[_MF_LCDATA.textOffset + ((int)this.textLength + 1 - 1)] = 0;
			uint messageNumber = _MF_LCDATA.messageNumber;
			// Stores the low 16 bits of the number big-endian: 1500 (0x05DC) puts 0x05 at 2210 and
			// 0xDC at 2211.
			_MF_WSBLOCK[2211] = (byte)(messageNumber >> 0 & 0xFF);
			_MF_WSBLOCK[2210] = (byte)(messageNumber >> 8 & 0xFF);
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 2216, mfjs1500._MF_LITBLOCK, 5 + (0 + 0), 2);
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 2224, mfjs1500._MF_LITBLOCK, 5 + (0 + 0), 2);
			// The 34-byte area at 2224 carries the address of the terminated text at its offset 2.
			Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.textBytes, _MF_LCDATA.textOffset + (0 + 0), 0, this), _MF_WSBLOCK, 2226);
			this.returnCode = NLSMessageAPI.CBL_NLS_GET_MSG(new Reference(_MF_WSBLOCK, 2184 + (0 + 0), 1, -1744830464), new Reference(_MF_WSBLOCK, 2192 + (0 + 0), 8, -1744830464), new Reference(_MF_WSBLOCK, 2200 + (0 + 0), 4, -1744830464), new Reference(_MF_WSBLOCK, 2208 + (0 + 0), 10, -1744830464), new Reference(_MF_WSBLOCK, 1272 + (0 + 0), 905, -1744830464), new Reference(_MF_WSBLOCK, 2224 + (0 + 0), 34, -1744830464));
		}

		/// <summary>
		/// WRITE_MESSAGE body: an optional console echo in mode 1 at width 72, then the file copy
		/// in mode 2 at the record length from INIT_MESSAGE, or 132 when that is 0.
		/// </summary>
		private bool _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.returnCode = 0;
			this.outputMode = (byte)1;
			this._MF_PERFORM_346_0(ref _MF_LCDATA);
			if (0 == this.returnCode)
			{
				if (Display.Load32bitU(_MF_WSBLOCK, (1274 + (0 + 0)), 2) > (uint)this.maxSeverity)
				{
					this.maxSeverity = (byte)Display.Load32bitU(_MF_WSBLOCK, (1274 + (0 + 0)), 2);
				}
				if (0 != this.echoToConsole)
				{
					// Only 'U' (85), 'E' (69) and 'X' (88) messages are echoed.
					if (_MF_WSBLOCK[1272] == 85 || _MF_WSBLOCK[1272] == 69 || _MF_WSBLOCK[1272] == 88)
					{
						// The 905-byte message buffer is saved at 360 because _MF_PERFORM_346_2
						// consumes and blanks it. It is restored afterwards so the file copy sees
						// the full text.
						Buffer.BlockCopy(_MF_WSBLOCK, 1272 + (0 + 0), _MF_WSBLOCK, 360 + (0 + 0), 0x389);
						this.lineWidth = (ushort)72;
						this._MF_PERFORM_346_1(ref _MF_LCDATA);
						this._MF_PERFORM_346_2(ref _MF_LCDATA);
						Buffer.BlockCopy(_MF_WSBLOCK, 360 + (0 + 0), _MF_WSBLOCK, 1272 + (0 + 0), 0x389);
						this._MF_PERFORM_346_1(ref _MF_LCDATA);
					}
				}
				this.outputMode = (byte)2;
				// recordLength is forced to 0 whenever echo is on, so the file line is then 132
				// wide.
				if (this.recordLength == 0)
				{
					this.lineWidth = (ushort)132;
				}
				else
				{
					this.lineWidth = (ushort)this.recordLength;
				}
				this._MF_PERFORM_346_1(ref _MF_LCDATA);
				this._MF_PERFORM_346_2(ref _MF_LCDATA);
				this.returnCode = this.maxSeverity;
			}
			return true;
		}

		/// <summary>
		/// TERM_MESSAGE body: issues file-handler operation 128, the same operation _MF_CANCEL
		/// sends.
		/// </summary>
		private bool _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.CallFileHandler(128, ref _MF_LCDATA);
			return true;
		}

		private bool _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.returnCode = 0;
			this.echoToConsole = (byte)_MF_LCDATA.echoFlag;
			if (0 != this.echoToConsole)
			{
				this.recordLength = 0;
			}
			else
			{
				this.recordLength = _MF_LCDATA.recordLength;
			}
			if (1 == this.firstInit)
			{
				// The first call saves the control block as loaded from the literal, and each
				// later call restores that copy, so every INIT_MESSAGE starts from the same block.
				Buffer.BlockCopy(_MF_WSBLOCK, 2536 + (0 + 0), _MF_WSBLOCK, 144 + (0 + 0), 0xD8);
				this.firstInit = (byte)0;
			}
			else
			{
				Buffer.BlockCopy(_MF_WSBLOCK, 144 + (0 + 0), _MF_WSBLOCK, 2536 + (0 + 0), 0xD8);
			}
			// Points the linkage at the control block, so the offsets below index into _MF_WSBLOCK
			// from 2536.
			_MF_LCDATA.fcdBytes = _MF_WSBLOCK;
			_MF_LCDATA.fcdOffset = 2536 + (0 + 0);
			// Moves 81 bytes of the caller's name into the 265-byte name field at 2264, padding
			// the rest with spaces.
			Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.textBytes, _MF_LCDATA.textOffset + (0 + 0), _MF_WSBLOCK, 2264 + (0 + 0), 81, 265);
			// Exactly one flag is set on the restored block: 128 at offset 17 without echo, or 16
			// at offset 21 with echo.
			if (0 == this.echoToConsole)
			{
				_MF_LCDATA.fcdBytes[_MF_LCDATA.fcdOffset + 17] = 128;
			}
			else
			{
				_MF_LCDATA.fcdBytes[_MF_LCDATA.fcdOffset + 21] = 16;
			}
			// A name equal to the 8-byte literal selects operation 3, and any other name operation
			// 1. Both paths first point offset 168 at the name and offset 160 at the output line.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 2264 + (0 + 0), mfjs1500._MF_LITBLOCK, 7 + (0 + 0), 265, 8) == 0)
			{
				_MF_WSBLOCK[2536 + (28 + 0)] = (byte)0;
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 2264 + (0 + 0), 0, this), _MF_WSBLOCK, 2536 + (168 + 0));
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 0 + (0 + 0), 0, this), _MF_WSBLOCK, 2536 + (160 + 0));
				this.CallFileHandler(3, ref _MF_LCDATA);
			}
			else
			{
				_MF_WSBLOCK[2536 + (28 + 0)] = (byte)0;
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 2264 + (0 + 0), 0, this), _MF_WSBLOCK, 2536 + (168 + 0));
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 0 + (0 + 0), 0, this), _MF_WSBLOCK, 2536 + (160 + 0));
				this.CallFileHandler(1, ref _MF_LCDATA);
			}
			// A status byte other than '0' (48) stores a 2-byte literal severity at 1274 and
			// returns the updated maximum; on success returnCode stays 0.
			if (_MF_LCDATA.fcdBytes[_MF_LCDATA.fcdOffset] != 48)
			{
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 1274 + (0 + 0), mfjs1500._MF_LITBLOCK, 15 + (0 + 0), 2);
				if (Display.Load32bitU(_MF_WSBLOCK, (1274 + (0 + 0)), 2) > (uint)this.maxSeverity)
				{
					this.maxSeverity = (byte)Display.Load32bitU(_MF_WSBLOCK, (1274 + (0 + 0)), 2);
				}
				this.returnCode = this.maxSeverity;
			}
			return true;
		}

		/// <summary>
		/// afs body: resets the running maximum severity.
		/// </summary>
		private bool _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this.maxSeverity = (byte)0;
			return true;
		}
		#endregion

		#region Calling Entries
		[CallableAttribute]
		public int afs()
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				_MF_LCTYPE_1.textBytes = null;
				_MF_LCTYPE_1.textOffset = 0;
				_MF_LCTYPE_1.fcdBytes = null;
				_MF_LCTYPE_1.fcdOffset = 0;
				this._MF_PERFORM_346_9(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			return this.returnCode;
		}

		/// <summary>
		/// echoFlag and recordLength are copied in and written back unchanged.
		/// </summary>
		[CallableAttribute]
		public int INIT_MESSAGE(ref byte echoFlag, Reference fileName, ref uint recordLength)
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				Reference reference = fileName;
				_MF_LCTYPE_1.textBytes = reference.Bytes;
				_MF_LCTYPE_1.textOffset = reference.Index;
				_MF_LCTYPE_1.fcdBytes = null;
				_MF_LCTYPE_1.fcdOffset = 0;
				_MF_LCTYPE_1.recordLength = recordLength;
				_MF_LCTYPE_1.echoFlag = echoFlag;
				this._MF_PERFORM_346_8(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			recordLength = _MF_LCTYPE_1.recordLength;
			echoFlag = _MF_LCTYPE_1.echoFlag;
			return this.returnCode;
		}

		[CallableAttribute]
		public int TERM_MESSAGE(ref byte echoFlag)
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				_MF_LCTYPE_1.textBytes = null;
				_MF_LCTYPE_1.textOffset = 0;
				_MF_LCTYPE_1.fcdBytes = null;
				_MF_LCTYPE_1.fcdOffset = 0;
				_MF_LCTYPE_1.echoFlag = echoFlag;
				this._MF_PERFORM_346_7(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			echoFlag = _MF_LCTYPE_1.echoFlag;
			return this.returnCode;
		}

		[CallableAttribute]
		public int WRITE_MESSAGE(ref uint messageNumber, ref uint markerLength, Reference messageText)
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				Reference reference = messageText;
				_MF_LCTYPE_1.textBytes = reference.Bytes;
				_MF_LCTYPE_1.textOffset = reference.Index;
				_MF_LCTYPE_1.fcdBytes = null;
				_MF_LCTYPE_1.fcdOffset = 0;
				_MF_LCTYPE_1.messageNumber = messageNumber;
				_MF_LCTYPE_1.markerLength = markerLength;
				this._MF_PERFORM_346_6(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			messageNumber = _MF_LCTYPE_1.messageNumber;
			markerLength = _MF_LCTYPE_1.markerLength;
			return this.returnCode;
		}

		[CallableAttribute]
		public int WRITE_MESSAGE_NOSYS(ref uint messageNumber, ref uint markerLength, Reference messageText)
		{
			_MF_LCTYPE_1 _MF_LCTYPE_1 = new _MF_LCTYPE_1();
			RunUnitThread runUnitThread = default(RunUnitThread);
			try
			{
				runUnitThread = Control.ProgramEnter(this);
				this._MF_INITDAT_0000015A(ref _MF_LCTYPE_1);
				Reference reference = messageText;
				_MF_LCTYPE_1.textBytes = reference.Bytes;
				_MF_LCTYPE_1.textOffset = reference.Index;
				_MF_LCTYPE_1.fcdBytes = null;
				_MF_LCTYPE_1.fcdOffset = 0;
				_MF_LCTYPE_1.messageNumber = messageNumber;
				_MF_LCTYPE_1.markerLength = markerLength;
				this._MF_PERFORM_346_5(ref _MF_LCTYPE_1);
			}
			finally
			{
				Control.ProgramExit(runUnitThread);
			}
			messageNumber = _MF_LCTYPE_1.messageNumber;
			markerLength = _MF_LCTYPE_1.markerLength;
			return this.returnCode;
		}
		#endregion

		#region Object Initialization
		/// <summary>
		/// Runs on the first entry after construction or _MF_CANCEL. It space-fills the 2752-byte
		/// block and loads the control block template from the literal. It points the template's
		/// name pointer (168) at 2264 and its record pointer (160) at 0, and fills the
		/// CBL_NLS_GET_MSG parameter fields at 2184-2225.
		/// </summary>
		private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (0 == this._MF_FIRST_TIME_1)
			{
				this._MF_FIRST_TIME_1 = 1;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 0 + (0 + 0), 32, 2752);
				byte[] num; 
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 2536 + (0 + 0), num = mfjs1500._MF_LITBLOCK, 17 + (0 + 0), 216);
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 2264 + (0 + 0), 0, this), _MF_WSBLOCK, 2536 + (168 + 0));
				Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 0 + (0 + 0), 0, this), _MF_WSBLOCK, 2536 + (160 + 0));
				this.lineWidth = (ushort)0;
				this.indent = (ushort)0;
				this.copyLength = (ushort)0;
				this.breakPosition = (byte)0;
				this.textLength = (uint)0;
				this.recordLength = (uint)0;
				this.maxSeverity = (byte)0;
				this.echoToConsole = (byte)0;
				this.outputMode = (byte)0;
				this.firstInit = (byte)1;
				_MF_WSBLOCK[2184 + (0 + 0)] = (byte)32;
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 2192 + (0 + 0), num, 233 + (0 + 0), 8);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 2200 + (0 + 0), num, 241 + (0 + 0), 4);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 2208 + (0 + 0), num, 5 + (0 + 0), 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 2212 + (0 + 0), num, 245 + (0 + 0), 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 2216 + (0 + 0), 0, 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 2224 + (0 + 0), 0, 2);
				this.returnCode = 0;
			}
		}
		#endregion

		#region Object Finalization
		/// <summary>
		/// When initialized, sends operation 128 through a separately cached GARDELIO unless
		/// control block byte 7 is 128 or more, without copying status. It then clears the
		/// first-time flag so the next entry reinitializes everything.
		/// </summary>
		public void _MF_CANCEL()
		{
			if (0 != this._MF_FIRST_TIME_1)
			{
				if (128 > (int)this._MF_WSBLOCK[2536 + (7 + 0)])
				{
					IObjectControl _MF_CIPTR_2 = this._MF_CIPTR_2;
					if (_MF_CIPTR_2 == null)
					{
						_MF_CIPTR_2 = (this._MF_CIPTR_2 = Control.Load(typeof(GARDELIO).TypeHandle, this));
					}
					GARDELIO gardeLio = (GARDELIO)_MF_CIPTR_2;
					this._MF_WSBLOCK[2536 + (68 + 0)] = (byte)250;
					this._MF_WSBLOCK[2536 + (69 + 0)] = (byte)128;
					gardeLio.EXTFH(new Reference(this._MF_WSBLOCK, 2536 + (68 + 0), 2), new Reference(this._MF_WSBLOCK, 2536 + (0 + 0), 216));
				}
				this._MF_FIRST_TIME_1 = 0;
			}
		}
		#endregion

		#region Constructors
		public mfjs1500()
		{
			this._MF_FIRST_TIME_1 = (int)(0);
			this._MF_WSBLOCK = new byte[2752];
		}
		#endregion
	}
}
