/*
 * Compresses a byte buffer with a run-length scheme, or expands such a buffer back, where the
 * range of each control byte says what follows it: 0–63 is a short literal, 64–95 a run of spaces,
 * 96–127 a run of NUL bytes, 128–191 a run of any byte with a one-, two- or three-byte header,
 * 192–223 a longer literal, and 224–255 a run of '0' characters. jb copies its arguments into a
 * _MF_LCTYPE_1 struct, and _MF_PERFORM_346_6 encodes when function is 0 and decodes otherwise.
 * Encoding repeats a scan step (_MF_PERFORM_346_0, which calls _MF_PERFORM_346_3 and
 * _MF_PERFORM_346_4 to find runs) and an emit step (_MF_PERFORM_346_1). Decoding runs
 * _MF_PERFORM_346_2 once per control byte. All steps share the cursor fields and the out-of-space
 * flag, and that flag becomes the return value.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
	/// <summary>
	/// All working state is kept in instance fields, so calls on one instance share the cursors,
	/// the counts and the 8-byte scratch block.
	/// </summary>
	[Callable]
	[Charset("ASCII")]
	[Settings(16387, 7172, 0)]
	public class USRDC133:
		IObjectControl
	{
		/// <summary>
		/// Count of bytes written to the target so far. Steps usually increment it first and then
		/// write at targetOffset + DST - 1.
		/// </summary>
		uint DST_00000B11;
		/// <summary>
		/// 1-based position of the source byte being examined (index sourceOffset + SRC - 1). After
		/// each step it rests on the last byte consumed, so the next step starts by incrementing
		/// it.
		/// </summary>
		uint SRC_00000B73;
		/// <summary>
		/// Set to 1 when a write would pass targetLength, or when decoded headers run past
		/// sourceLength. It stops the main loop and is returned to the caller.
		/// </summary>
		byte OUTOFSPACE_00000E83;
		/// <summary>
		/// Length of the pending literal minus one; -1 means there is no literal.
		/// </summary>
		int LITERALLENGTH;
		/// <summary>
		/// 1-based source position where the pending literal starts.
		/// </summary>
		ushort LITERALSTART;
		/// <summary>
		/// Length minus one for space, '0' or NUL runs, and length minus three for runs found by
		/// _MF_PERFORM_346_4; -1 means there is no run.
		/// </summary>
		int REPEATCOUNT;
		byte REPEATBYTE;
		/// <summary>
		/// Number of output bytes the current decoded item produces.
		/// </summary>
		int FORNUMBEROFBYTES_0000127C;
		/// <summary>
		/// DST plus the size of the next write, checked against targetLength before anything is
		/// written.
		/// </summary>
		uint NEEDEDBYTES_000012EB;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ObjectControl _MF_control;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
		/// Decodes one item: it advances SRC onto the control byte, tests its ranges from the top
		/// down, and writes the expansion.
		/// </summary>
		private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK;
			_MF_WSBLOCK = this._MF_WSBLOCK;
			SRC_00000B73 = SRC_00000B73 + 1;
			// '0' run: the control byte minus 224 is the length minus one. A value of 0 means the
			// next byte plus 33 is the length, so 227 gives 4 bytes and 224,7 gives 40.
			if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 224)
			{
				_MF_WSBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
				_MF_WSBLOCK[0] = (byte)(_MF_WSBLOCK[0] - 224);
				if (_MF_WSBLOCK[0] == 0)
				{
					SRC_00000B73 = SRC_00000B73 + 1;
					FORNUMBEROFBYTES_0000127C = 31 + _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] + 2;
				}
				else
				{
					FORNUMBEROFBYTES_0000127C = _MF_WSBLOCK[0] + 1;
				}
				NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
				// When there is no room, only the flag is set; the cursors stay put and the loop
				// in _MF_PERFORM_346_6 stops.
				if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
				{
					OUTOFSPACE_00000E83 = 1;
				}
				else
				{
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, (byte)48, FORNUMBEROFBYTES_0000127C);
					DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
				}
			}
			else
			{
				if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 208)
				{
					// 208–223: the 24-bit big-endian header minus 0xD00000, plus one, is the
					// literal length. After SRC += 3 the cursor is on the first literal byte.
					System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_WSBLOCK, 4, 3);
					FORNUMBEROFBYTES_0000127C = ((_MF_WSBLOCK[4] << 8) + _MF_WSBLOCK[5] << 8) + _MF_WSBLOCK[6] - 13631488 + 1;
					SRC_00000B73 = SRC_00000B73 + 3;
					NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
					}
					else
					{
						System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, FORNUMBEROFBYTES_0000127C);
						DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						// Leaves SRC on the last copied byte, matching the increment at the start
						// of the next step.
						SRC_00000B73 = SRC_00000B73 + (uint)FORNUMBEROFBYTES_0000127C - 1;
					}
				}
				else if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 192)
				{
					// 192–207: the two-byte header minus 0xC000, plus one, is the literal length.
					System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_WSBLOCK, 2, 2);
					FORNUMBEROFBYTES_0000127C = (_MF_WSBLOCK[2] << 8) + _MF_WSBLOCK[3] - 49152 + 1;
					SRC_00000B73 = SRC_00000B73 + 2;
					NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
					}
					else
					{
						System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, FORNUMBEROFBYTES_0000127C);
						DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						SRC_00000B73 = SRC_00000B73 + (uint)FORNUMBEROFBYTES_0000127C - 1;
					}
				}
				else
				{
					if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 176)
					{
						// 176–191: the three-byte header minus 0xB00000, plus 3, is the run
						// length. SRC is left on the byte that follows the header, which is the
						// byte to repeat.
						System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_WSBLOCK, 4, 3);
						FORNUMBEROFBYTES_0000127C = ((_MF_WSBLOCK[4] << 8) + _MF_WSBLOCK[5] << 8) + _MF_WSBLOCK[6] - 11534336 + 3;
						SRC_00000B73 = SRC_00000B73 + 3;
						NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1], FORNUMBEROFBYTES_0000127C);
							DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						}
					}
					else if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 160)
					{
						// 160–175: the two-byte header minus 0xA000, plus 3, is the run length of
						// the byte that follows.
						System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_WSBLOCK, 2, 2);
						FORNUMBEROFBYTES_0000127C = (_MF_WSBLOCK[2] << 8) + _MF_WSBLOCK[3] - 40960 + 3;
						SRC_00000B73 = SRC_00000B73 + 2;
						NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1], FORNUMBEROFBYTES_0000127C);
							DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						}
					}
					else if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 128)
					{
						// 128–159: the length is the control byte minus 128, plus 3, so 130,'A'
						// expands to AAAAA.
						_MF_WSBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
						FORNUMBEROFBYTES_0000127C = _MF_WSBLOCK[0] - 128 + 3;
						SRC_00000B73 = SRC_00000B73 + 1;
						NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1], FORNUMBEROFBYTES_0000127C);
							DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						}
					}
					else if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 96)
					{
						// NUL runs use the same length rule as '0' runs, with base 96.
						_MF_WSBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
						_MF_WSBLOCK[0] = (byte)(_MF_WSBLOCK[0] - 96);
						if (_MF_WSBLOCK[0] == 0)
						{
							SRC_00000B73 = SRC_00000B73 + 1;
							FORNUMBEROFBYTES_0000127C = 31 + _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] + 2;
						}
						else
						{
							FORNUMBEROFBYTES_0000127C = _MF_WSBLOCK[0] + 1;
						}
						NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, (byte)0, FORNUMBEROFBYTES_0000127C);
							DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						}
					}
					else if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 64)
					{
						// Space runs use the same length rule, with base 64.
						_MF_WSBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
						_MF_WSBLOCK[0] = (byte)(_MF_WSBLOCK[0] - 64);
						if (_MF_WSBLOCK[0] == 0)
						{
							SRC_00000B73 = SRC_00000B73 + 1;
							FORNUMBEROFBYTES_0000127C = 31 + _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] + 2;
						}
						else
						{
							FORNUMBEROFBYTES_0000127C = _MF_WSBLOCK[0] + 1;
						}
						NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, (byte)32, FORNUMBEROFBYTES_0000127C);
							DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						}
					}
					else if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] >= 0)
					{
						// 0–63: a literal of b + 1 bytes follows. The >= 0 test always holds for a
						// byte, so this is the last branch.
						_MF_WSBLOCK[0] = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
						FORNUMBEROFBYTES_0000127C = 1 + _MF_WSBLOCK[0];
						SRC_00000B73 = SRC_00000B73 + 1;
						NEEDEDBYTES_000012EB = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							System.Buffer.BlockCopy(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 + 1 - 1, FORNUMBEROFBYTES_0000127C);
							DST_00000B11 = DST_00000B11 + (uint)FORNUMBEROFBYTES_0000127C;
							SRC_00000B73 = SRC_00000B73 + (uint)FORNUMBEROFBYTES_0000127C - 1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the pending literal and then the pending run found by _MF_PERFORM_346_0. Either
		/// one is skipped when its field is -1.
		/// </summary>
		private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK;
			_MF_WSBLOCK = this._MF_WSBLOCK;
			int value;
			if (LITERALLENGTH >= 0)
			{
				// One control byte equal to LITERALLENGTH, so the literal "ABC" is written as
				// 2,'A','B','C'.
				if (LITERALLENGTH <= 63)
				{
					_MF_WSBLOCK[0] = 0;
					_MF_WSBLOCK[0] = (byte)(_MF_WSBLOCK[0] + LITERALLENGTH);
					NEEDEDBYTES_000012EB = DST_00000B11 + 1;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
						return;
					}
					DST_00000B11 = DST_00000B11 + 1;
					_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = _MF_WSBLOCK[0];
				}
				else if (LITERALLENGTH <= 4095)
				{
					// Two-byte big-endian header: the prefix from _MF_LITBLOCK[0..1] plus
					// LITERALLENGTH.
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2, _MF_LITBLOCK, 0, 2);
					value = (_MF_WSBLOCK[2] << 8) + _MF_WSBLOCK[3] + LITERALLENGTH;
					_MF_WSBLOCK[3] = (byte)value;
					_MF_WSBLOCK[2] = (byte)(value >> 8);
					NEEDEDBYTES_000012EB = DST_00000B11 + 2;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
						return;
					}
					DST_00000B11 = DST_00000B11 + 1;
					Array.Copy(_MF_WSBLOCK, 2, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 2);
					DST_00000B11 = DST_00000B11 + 1;
				}
				else
				{
					// Three-byte header built the same way from the prefix in _MF_LITBLOCK[2..4].
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4, _MF_LITBLOCK, 2, 3);
					value = ((_MF_WSBLOCK[4] << 8) + _MF_WSBLOCK[5] << 8) + _MF_WSBLOCK[6] + LITERALLENGTH;
					_MF_WSBLOCK[6] = (byte)value;
					_MF_WSBLOCK[5] = (byte)(value >> 8);
					_MF_WSBLOCK[4] = (byte)(value >> 16);
					NEEDEDBYTES_000012EB = DST_00000B11 + 3;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
						return;
					}
					DST_00000B11 = DST_00000B11 + 1;
					Array.Copy(_MF_WSBLOCK, 4, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 3);
					DST_00000B11 = DST_00000B11 + 2;
				}
				// The literal body of LITERALLENGTH + 1 bytes is checked on its own, so the header
				// may already be written when this check fails.
				NEEDEDBYTES_000012EB = DST_00000B11 + (uint)LITERALLENGTH + 1;
				if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
				{
					OUTOFSPACE_00000E83 = 1;
					return;
				}
				DST_00000B11 = DST_00000B11 + 1;
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.source, _MF_LCDATA.sourceOffset + LITERALSTART - 1, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, LITERALLENGTH + 1, LITERALLENGTH + 1);
				DST_00000B11 = DST_00000B11 + (uint)LITERALLENGTH;
			}
			if (REPEATCOUNT >= 0)
			{
				// For space, '0' and NUL, REPEATCOUNT comes from _MF_PERFORM_346_3 and equals
				// length minus one.
				if (KNOWNDUPLICATE_00001134())
				{
					if (REPEATCOUNT <= 287)
					{
						// Exactly one of these tests matches, because KNOWNDUPLICATE_00001134 has
						// already limited REPEATBYTE to these three values.
						if (DUPLICATESPACE_00001194())
						{
							_MF_WSBLOCK[0] = 64;
						}
						else if (DUPLICATENULL_000011E2())
						{
							_MF_WSBLOCK[0] = 96;
						}
						else if (DUPLICATEZERO_0000122F())
						{
							_MF_WSBLOCK[0] = 224;
						}
						// The count goes into the low part of the control byte: 5 spaces give
						// REPEATCOUNT 4, which is written as 68.
						if (REPEATCOUNT <= 31)
						{
							_MF_WSBLOCK[0] = (byte)(_MF_WSBLOCK[0] + REPEATCOUNT);
							NEEDEDBYTES_000012EB = DST_00000B11 + 1;
							if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
							{
								OUTOFSPACE_00000E83 = 1;
							}
							else
							{
								DST_00000B11 = DST_00000B11 + 1;
								_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = _MF_WSBLOCK[0];
							}
						}
						else
						{
							// For counts 32–287, the bare base byte is followed by REPEATCOUNT -
							// 32 (0–255). For example, 40 spaces become 64,7, which decodes as 7 +
							// 33.
							REPEATCOUNT = REPEATCOUNT - 31 - 1;
							_MF_WSBLOCK[1] = (byte)REPEATCOUNT;
							NEEDEDBYTES_000012EB = DST_00000B11 + 2;
							if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
							{
								OUTOFSPACE_00000E83 = 1;
							}
							else
							{
								DST_00000B11 = DST_00000B11 + 1;
								Array.Copy(_MF_WSBLOCK, 0, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 2);
								DST_00000B11 = DST_00000B11 + 1;
							}
						}
					}
					else if (REPEATCOUNT <= 4097)
					{
						// For counts 288–4097 this keeps the top header byte within 160–175. For
						// example, 300 zeros give REPEATCOUNT 299 and a value of 41257; the
						// decoder computes 41257 - 40960 + 3 = 300.
						value = 40960 + REPEATCOUNT - 2;
						_MF_WSBLOCK[3] = (byte)value;
						_MF_WSBLOCK[2] = (byte)(value >> 8);
						NEEDEDBYTES_000012EB = DST_00000B11 + 3;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							DST_00000B11 = DST_00000B11 + 1;
							Array.Copy(_MF_WSBLOCK, 2, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 2);
							DST_00000B11 = DST_00000B11 + 2;
							_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = REPEATBYTE;
						}
					}
					else
					{
						// Larger counts use a three-byte header in the 176–191 range, followed by
						// the byte to repeat.
						value = 11534336 + REPEATCOUNT - 2;
						_MF_WSBLOCK[6] = (byte)value;
						_MF_WSBLOCK[5] = (byte)(value >> 8);
						_MF_WSBLOCK[4] = (byte)(value >> 16);
						NEEDEDBYTES_000012EB = DST_00000B11 + 4;
						if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
						{
							OUTOFSPACE_00000E83 = 1;
						}
						else
						{
							DST_00000B11 = DST_00000B11 + 1;
							Array.Copy(_MF_WSBLOCK, 4, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 3);
							DST_00000B11 = DST_00000B11 + 3;
							_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = REPEATBYTE;
						}
					}
				}
				else if (REPEATCOUNT <= 31)
				{
					_MF_WSBLOCK[0] = 128;
					_MF_WSBLOCK[0] = (byte)(_MF_WSBLOCK[0] + REPEATCOUNT);
					NEEDEDBYTES_000012EB = DST_00000B11 + 2;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
					}
					else
					{
						DST_00000B11 = DST_00000B11 + 1;
						_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = _MF_WSBLOCK[0];
						DST_00000B11 = DST_00000B11 + 1;
						_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = REPEATBYTE;
					}
				}
				else if (REPEATCOUNT <= 4095)
				{
					// Header prefix taken from _MF_LITBLOCK[5..6], plus the count.
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2, _MF_LITBLOCK, 5, 2);
					value = (_MF_WSBLOCK[2] << 8) + _MF_WSBLOCK[3] + REPEATCOUNT;
					_MF_WSBLOCK[3] = (byte)value;
					_MF_WSBLOCK[2] = (byte)(value >> 8);
					NEEDEDBYTES_000012EB = DST_00000B11 + 3;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
					}
					else
					{
						DST_00000B11 = DST_00000B11 + 1;
						Array.Copy(_MF_WSBLOCK, 2, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 2);
						DST_00000B11 = DST_00000B11 + 2;
						_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = REPEATBYTE;
					}
				}
				else
				{
					// Header prefix taken from _MF_LITBLOCK[7..9], plus the count.
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4, _MF_LITBLOCK, 7, 3);
					value = ((_MF_WSBLOCK[4] << 8) + _MF_WSBLOCK[5] << 8) + _MF_WSBLOCK[6] + REPEATCOUNT;
					_MF_WSBLOCK[6] = (byte)value;
					_MF_WSBLOCK[5] = (byte)(value >> 8);
					_MF_WSBLOCK[4] = (byte)(value >> 16);
					NEEDEDBYTES_000012EB = DST_00000B11 + 4;
					if (NEEDEDBYTES_000012EB > _MF_LCDATA.targetLength)
					{
						OUTOFSPACE_00000E83 = 1;
					}
					else
					{
						DST_00000B11 = DST_00000B11 + 1;
						Array.Copy(_MF_WSBLOCK, 4, _MF_LCDATA.target, _MF_LCDATA.targetOffset + (int)DST_00000B11 - 1, 3);
						DST_00000B11 = DST_00000B11 + 3;
						_MF_LCDATA.target[_MF_LCDATA.targetOffset + (int)DST_00000B11 - 1] = REPEATBYTE;
					}
				}
			}
		}
		/// <summary>
		/// Detects a run of at least three equal bytes starting at SRC. Callers make sure two more
		/// bytes exist. It leaves REPEATCOUNT as length minus three and SRC on the last byte of the
		/// run.
		/// </summary>
		private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] == _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 1 - 1] && _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 1 - 1] == _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 2 - 1])
			{
				REPEATCOUNT = 0;
				REPEATBYTE = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
				SRC_00000B73 = SRC_00000B73 + 2;
				// Stops at the end of the source before reading the next byte.
				while (SRC_00000B73 != _MF_LCDATA.sourceLength && REPEATBYTE == _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 1 - 1])
				{
					REPEATCOUNT = REPEATCOUNT + 1;
					SRC_00000B73 = SRC_00000B73 + 1;
				}
			}
		}

		/// <summary>
		/// Always sets REPEATBYTE to the current byte. It starts a run only for space, '0' or NUL
		/// when the next byte matches, leaving REPEATCOUNT as length minus one and SRC on the last
		/// byte of the run. Callers make sure a next byte exists.
		/// </summary>
		private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			REPEATBYTE = _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1];
			if (KNOWNDUPLICATE_00001134() && _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 1 - 1] == REPEATBYTE)
			{
				REPEATCOUNT = 1;
				SRC_00000B73 = SRC_00000B73 + 1;
				while (SRC_00000B73 != _MF_LCDATA.sourceLength && _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 1 - 1] == REPEATBYTE)
				{
					REPEATCOUNT = REPEATCOUNT + 1;
					SRC_00000B73 = SRC_00000B73 + 1;
				}
			}
		}
		/// <summary>
		/// Moves to the next unconsumed byte and looks for a run there. If there is none, it
		/// gathers a literal until a run begins or the source ends.
		/// </summary>
		private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			SRC_00000B73 = SRC_00000B73 + 1;
			// sourceLength - SRC counts the bytes after the current one.
			if ((int)_MF_LCDATA.sourceLength - SRC_00000B73 > 0)
			{
				_MF_PERFORM_346_3(ref _MF_LCDATA);
			}
			if (REPEATCOUNT < 0 && (int)_MF_LCDATA.sourceLength - SRC_00000B73 > 1)
			{
				_MF_PERFORM_346_4(ref _MF_LCDATA);
			}
			if (REPEATCOUNT < 0)
			{
				LITERALLENGTH = 0;
				LITERALSTART = (ushort)SRC_00000B73;
				while (SRC_00000B73 != _MF_LCDATA.sourceLength)
				{
					// A byte that differs from the next one extends the literal. Equal pairs that
					// do not form a run are also added to it.
					if (_MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 - 1] != _MF_LCDATA.source[_MF_LCDATA.sourceOffset + (int)SRC_00000B73 + 1 - 1])
					{
						LITERALLENGTH = LITERALLENGTH + 1;
						SRC_00000B73 = SRC_00000B73 + 1;
					}
					else
					{
						_MF_PERFORM_346_3(ref _MF_LCDATA);
						if (REPEATCOUNT < 0 && (int)_MF_LCDATA.sourceLength - SRC_00000B73 > 1)
						{
							_MF_PERFORM_346_4(ref _MF_LCDATA);
						}
						// A run starts at the current byte, so that byte is taken out of the
						// literal. For "XYAAAA" the result is LITERALLENGTH 1 and REPEATCOUNT 1,
						// which is emitted as 1,'X','Y',129,'A'.
						if (REPEATCOUNT >= 0)
						{
							LITERALLENGTH = LITERALLENGTH - 1;
							break;
						}
						LITERALLENGTH = LITERALLENGTH + 1;
						SRC_00000B73 = SRC_00000B73 + 1;
					}
				}
			}
		}

		/// <summary>
		/// Resets the cursors and the flag for this call, runs the chosen mode, and always returns
		/// true; the result is stored in the struct.
		/// </summary>
		private bool _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			DST_00000B11 = 0;
			SRC_00000B73 = 0;
			OUTOFSPACE_00000E83 = 0;
			if (0 == _MF_LCDATA.function)
			{
				while (SRC_00000B73 != _MF_LCDATA.sourceLength)
				{
					// Resetting to -1 makes _MF_PERFORM_346_1 emit only what this pass found.
					REPEATCOUNT = -1;
					LITERALLENGTH = -1;
					_MF_PERFORM_346_0(ref _MF_LCDATA);
					_MF_PERFORM_346_1(ref _MF_LCDATA);
					if (NOTENOUGHSPACE_00000F37())
					{
						break;
					}
				}
			}
			else
			{
				while (SRC_00000B73 < _MF_LCDATA.sourceLength)
				{
					_MF_PERFORM_346_2(ref _MF_LCDATA);
					if (NOTENOUGHSPACE_00000F37())
					{
						break;
					}
				}
				// A header or literal that claims more bytes than remain leaves SRC past the end,
				// and this is reported with the same flag.
				if (SRC_00000B73 > _MF_LCDATA.sourceLength)
				{
					OUTOFSPACE_00000E83 = 1;
				}
			}
			// Reports the number of bytes actually written, including when the call ended early.
			_MF_LCDATA.targetLength = (ushort)DST_00000B11;
			_MF_LCDATA._MF_RETTEMP = OUTOFSPACE_00000E83;
			return true;
		}
		/// <summary>
		/// Entry point: it unwraps the Reference arguments, runs the encoder or decoder between
		/// ProgramEnter and ProgramExit, and returns 0 on success or 1 on overflow.
		/// </summary>
		[Callable]
		public int jb(Reference source, ref ushort sourceLength, Reference target, ref ushort targetLength, ref byte function)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1(); QuabeVex.COBOL.Program.RunUnitThread _MF_RUTH = default(QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				_MF_RUTH = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// Initialises the working fields only on the first call after construction or
				// _MF_CANCEL.
				this._MF_INITDAT_0000015A(ref _MF_LCDATA);
				Reference _MF_REF = default(Reference);
				_MF_REF = source;
				_MF_LCDATA.source = _MF_REF.Bytes;
				_MF_LCDATA.sourceOffset = _MF_REF.Index;
				_MF_REF = target;
				_MF_LCDATA.target = _MF_REF.Bytes;
				_MF_LCDATA.targetOffset = _MF_REF.Index;
				_MF_LCDATA.sourceLength = sourceLength;
				_MF_LCDATA.targetLength = targetLength;
				_MF_LCDATA.function = function;
				this._MF_PERFORM_346_6(ref _MF_LCDATA);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTH);
			}
			// Copied back after ProgramExit. targetLength now holds the output length; function is
			// returned unchanged.
			sourceLength = _MF_LCDATA.sourceLength;
			targetLength = _MF_LCDATA.targetLength;
			function = _MF_LCDATA.function;
			return _MF_LCDATA._MF_RETTEMP;
		}
		/// <summary>
		/// Second entry name that delegates to jb with the same arguments.
		/// </summary>
		[Callable]
		public int CBLDC004(Reference source, ref ushort sourceLength, Reference target, ref ushort targetLength, ref byte function)
		{
			return this.jb(source, ref sourceLength, target, ref targetLength, ref function);
		}
		bool ENOUGHSPACE_00000EEC()
		{
			return 0 == OUTOFSPACE_00000E83;
		}
		bool NOTENOUGHSPACE_00000F37()
		{
			return 1 == OUTOFSPACE_00000E83;
		}
		/// <summary>
		/// True for space, '0' and NUL, the three bytes that have their own run codes.
		/// </summary>
		bool KNOWNDUPLICATE_00001134()
		{
			byte _subcexpr2511 = REPEATBYTE; bool _subcexpr2512 = _subcexpr2511 == 32; if (! (_subcexpr2511 == 32)) { _subcexpr2512 = _subcexpr2511 == 48; if (! (_subcexpr2511 == 48)) { _subcexpr2512 = _subcexpr2511 == 0; } } return _subcexpr2512;
		}
		bool DUPLICATESPACE_00001194()
		{
			return 32 == REPEATBYTE;
		}
		bool DUPLICATENULL_000011E2()
		{
			return 0 == REPEATBYTE;
		}
		bool DUPLICATEZERO_0000122F()
		{
			return 48 == REPEATBYTE;
		}
		/// <summary>
		/// Runs once per first-time flag: it fills the scratch block with spaces and zeroes the
		/// working fields. _MF_PERFORM_346_6 resets the cursors on every call anyway.
		/// </summary>
		void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK;
			_MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 8);
				DST_00000B11 = 0;
				SRC_00000B73 = 0;
				OUTOFSPACE_00000E83 = 0;
				LITERALLENGTH = 0;
				LITERALSTART = 0;
				REPEATCOUNT = 0;
				REPEATBYTE = 0;
				FORNUMBEROFBYTES_0000127C = 0;
				NEEDEDBYTES_000012EB = 0;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		int _MF_FIRST_TIME_1;
		/// <summary>
		/// 8-byte scratch: [0..1] hold short run codes, [2..3] two-byte headers, and [4..6]
		/// three-byte headers.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		byte[] _MF_WSBLOCK;
		/// <summary>
		/// Clears the first-time flag so the next call initialises the fields again.
		/// </summary>
		public void _MF_CANCEL()
		{
			if (_MF_FIRST_TIME_1 != 0)
			{
				_MF_FIRST_TIME_1 = 0;
			}
		}

		/// <summary>
		/// Header prefix bytes, read at offsets 0–1, 2–4, 5–6 and 7–9.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		static readonly byte[] _MF_LITBLOCK;
		public USRDC133()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[8];
		}
		/// <summary>
		/// Per-call copy of the arguments that the steps pass by ref.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] source;
			public int sourceOffset;
			public byte[] target;
			public int targetOffset;
			public ushort sourceLength;
			/// <summary>
			/// On input this is the target capacity; on output it is the number of bytes written.
			/// </summary>
			public ushort targetLength;
			public byte function;
			/// <summary>
			/// Value returned by jb, copied from the out-of-space flag.
			/// </summary>
			public int _MF_RETTEMP;
		}
	}
}
