/*
 * Builds converted records in the shared working block and writes them to a temporary work file.
 * The record is assembled at offset 65893 of the block. Either a step loop does this, dispatching
 * on a code byte to translate, mask, nibble-edit or bit-trim the bytes each step appends, or the
 * field is copied straight from the caller's buffer. The work file is created lazily: a directory
 * comes from a callback or from environment variables, a temporary name is generated, and creation
 * is retried on two specific status values. After that, each record goes out at a running offset.
 * Every external call stores a four-byte big-endian status at 284920, which _MF_PERFORM_346_99
 * checks and passes to _MF_PERFORM_346_14 for error handling.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class EXTSM
	{
		/// <summary>
		/// Builds the record at 65893. When the byte at 5433 is zero it runs a step loop whose
		/// 1-based counter at 692 stops after it equals the count at 5360; otherwise it copies the
		/// field directly. Returns true only when the step-0x3e handler does, so the caller can
		/// stop; every other path returns false.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_63(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			if (_MF_BLOCK[5433] == 0)
			{
				// Resets the record length at 696 from the literal block before the first step.
				Alphanumeric.CopyBlock(_MF_BLOCK, 696, _MF_LITBLOCK, 0, 4);
				Comp5.Store32bit(1, _MF_BLOCK, 692);
				while (true)
				{
					// _MF_PERFORM_346_119 loads the next step into 41021 and related fields; aam
					// keeps the raw code because 41021 is rewritten below for codes of 0x80 and
					// up.
					_MF_PERFORM_346_119(ref _MF_LCDATA);
					aam = _MF_BLOCK[41021];
					// 700 keeps the length before this step, so the first byte a step appends sits
					// at 65893 plus that 0-based value.
					Buffer.BlockCopy(_MF_BLOCK, 696, _MF_BLOCK, 700, 4);
					// 1052 collects the 64 flag some steps raise; it is compared with bit 64 of
					// 41020 at the end of each pass.
					_MF_BLOCK[1052] = 0;
					if (_MF_BLOCK[41021] < 0x80)
					{
						byte code = _MF_BLOCK[41021];
						if (code == 0x1)
						{
							_MF_PERFORM_346_120(ref _MF_LCDATA);
							// Code 1 appends through _MF_PERFORM_346_120 and then replaces each
							// new byte with the entry of the table addressed by the pointer at
							// 5224, using the byte's own value as the index.
							Reference tableReference = Reference.GetReference((long)Comp5.Load64bitU(_MF_BLOCK, 5224, 8), 0, this);
							_MF_LCDATA.acq = tableReference.Bytes;
							_MF_LCDATA.acr = tableReference.Index;

							Buffer.BlockCopy(_MF_BLOCK, 700, _MF_BLOCK, 708, 4);
							while (true)
							{
								// Walks 708 from the saved length up to the current one; a saved
								// length of 10 and a current length of 14 translates positions 10
								// to 13.
								if (Comp5.Load32bitU(_MF_BLOCK, 708, 4) == Comp5.Load32bitU(_MF_BLOCK, 696, 4))
								{
									break;
								}
								_MF_BLOCK[719] = _MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 708, 4)) + 1 - 1)];
								_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 708, 4)) + 1 - 1)] = _MF_LCDATA.acq[_MF_LCDATA.acr + (_MF_BLOCK[719] + 1 - 1)];
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 708, 4) + 1, _MF_BLOCK, 708);
							}
						}
						else if (code == 0x3e)
						{
							if (_MF_PERFORM_346_121(ref _MF_LCDATA))
							{
								return true;
							}
						}
						else if (code == 0x3d)
						{
							_MF_PERFORM_346_122(ref _MF_LCDATA);
						}
						else if (code == 0x3c)
						{
							_MF_PERFORM_346_123(ref _MF_LCDATA);
						}
						else
						{
							// Points 5192 at the current end of the record so the append in
							// _MF_PERFORM_346_120 lands there.
							Comp5.Store64bit(Reference.GetPointer64(_MF_BLOCK, 65893, 0, this), _MF_BLOCK, 5192);
							Reference.ChangePointer64Address(_MF_BLOCK, 5192, (int)Comp5.Load32bitU(_MF_BLOCK, 696, 4), 0, this);
							_MF_PERFORM_346_120(ref _MF_LCDATA);
							// With the flag at 267121 set to 1 and a zero code, the field length
							// from 41012 goes big-endian into 5268..5271 (300 gives 00 00 01 2C),
							// 628 is set and _MF_PERFORM_346_124 runs.
							if (_MF_BLOCK[267121] == 1 && _MF_BLOCK[41021] == 0)
							{
								_MF_BLOCK[628] = 1;
								int fieldLength = (int)Comp5.Load32bitU(_MF_BLOCK, 41012, 4);
								_MF_BLOCK[5268] = (byte)(fieldLength >> 24);
								_MF_BLOCK[5269] = (byte)(fieldLength >> 16);
								_MF_BLOCK[5270] = (byte)(fieldLength >> 8);
								_MF_BLOCK[5271] = (byte)fieldLength;
								_MF_PERFORM_346_124(ref _MF_LCDATA);
							}
						}
					}
					else
					{
						// Codes of 0x80 and up drop bit 128 and, if 64 is also set, bit 64 too;
						// 0xE1 becomes sub-code 0x21 here, while 0xA0 becomes 0x20 in the branch
						// below.
						_MF_BLOCK[41021] = (byte)(_MF_BLOCK[41021] - 128);
						if (_MF_BLOCK[41021] >= 0x40)
						{
							_MF_BLOCK[41021] = (byte)(_MF_BLOCK[41021] - 64);
							// 704 starts at the pre-step length; sub-codes 0 and 1 advance it by
							// the field length, 2 and 3 by one byte, before _MF_PERFORM_346_125 or
							// _MF_PERFORM_346_126 runs.
							Buffer.BlockCopy(_MF_BLOCK, 700, _MF_BLOCK, 704, 4);
							byte subCode = _MF_BLOCK[41021];
							if (subCode == 0x0)
							{
								Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 704, 4) + Comp5.Load32bitU(_MF_BLOCK, 41012, 4)), _MF_BLOCK, 704);
								_MF_PERFORM_346_125(ref _MF_LCDATA);
							}
							else if (subCode == 0x1)
							{
								Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 704, 4) + Comp5.Load32bitU(_MF_BLOCK, 41012, 4)), _MF_BLOCK, 704);
								_MF_PERFORM_346_126(ref _MF_LCDATA);
							}
							else if (subCode == 0x2)
							{
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 704, 4) + 1, _MF_BLOCK, 704);
								_MF_PERFORM_346_125(ref _MF_LCDATA);
							}
							else if (subCode == 0x3)
							{
								Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 704, 4) + 1, _MF_BLOCK, 704);
								_MF_PERFORM_346_126(ref _MF_LCDATA);
							}
							else if (subCode == 0x4)
							{
								_MF_PERFORM_346_127(ref _MF_LCDATA);
							}
							else if (subCode == 0x20)
							{
								_MF_PERFORM_346_120(ref _MF_LCDATA);
								// XORs the first appended byte with the mask byte at 265146.
								_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)] = (byte)(_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)]
								^ _MF_BLOCK[265146]);
							}
							else if (subCode == 0x23)
							{
								_MF_PERFORM_346_120(ref _MF_LCDATA);
								_MF_PERFORM_346_128(ref _MF_LCDATA);
								_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)] = (byte)(_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)]
								^ _MF_BLOCK[265146]);
							}
							else if (subCode == 0x21)
							{
								_MF_PERFORM_346_129(ref _MF_LCDATA);
								// Copies the last record byte shifted left four bits into 1062
								// (0x37 gives 0x70). abo() then sets that byte's low nibble to
								// 0xF; abp() keeps the high nibble, sets the low nibble to 0xD and
								// raises the 64 flag.
								_MF_BLOCK[719] = _MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 696, 4)) - 1)];
								_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x10);
								_MF_BLOCK[1062] = _MF_BLOCK[719];
								if (abo())
								{
									_MF_BLOCK[719] = _MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 696, 4)) - 1)];
									_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] | 0xf);
									_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 696, 4)) - 1)] = _MF_BLOCK[719];
								}
								else if (abp())
								{
									_MF_BLOCK[1052] = 64;
									_MF_BLOCK[719] = _MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 696, 4)) - 1)];
									_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] & 0xf0);
									_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] | 0xd);
									_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 696, 4)) - 1)] = _MF_BLOCK[719];
								}
							}
							else if (subCode == 0x24)
							{
								_MF_PERFORM_346_120(ref _MF_LCDATA);
								_MF_PERFORM_346_128(ref _MF_LCDATA);
								// ORs the mask into the first appended byte only when its top bit
								// is clear; if the bit is already set, the mask is skipped and the
								// 64 flag is raised.
								if (_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)] < 0x80)
								{
									_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)] = (byte)(_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 700, 4)) + 1 - 1)]
									| _MF_BLOCK[265146]);
								}
								else
								{
									_MF_BLOCK[1052] = 64;
								}
							}
							else if (subCode == 0x5
							|| subCode == 0x6)
							{
								_MF_PERFORM_346_130(ref _MF_LCDATA);
							}
						}
						else if (_MF_BLOCK[41021] < 35)
						{
							// 14116 holds the 1-based position of the first byte this step will
							// append.
							Comp5.Store32bit(1 + (int)Comp5.Load32bitU(_MF_BLOCK, 696, 4), _MF_BLOCK, 14116);
							Comp5.Store64bit(Reference.GetPointer64(_MF_BLOCK, 65893, 0, this), _MF_BLOCK, 5192);
							Reference.ChangePointer64Address(_MF_BLOCK, 5192, (int)Comp5.Load32bitU(_MF_BLOCK, 696, 4), 0, this);
							_MF_PERFORM_346_120(ref _MF_LCDATA);
							if (_MF_BLOCK[267121] == 1 && _MF_BLOCK[41021] == 0)
							{
								_MF_BLOCK[628] = 1;
								int fieldLength = (int)Comp5.Load32bitU(_MF_BLOCK, 41012, 4);
								_MF_BLOCK[5268] = (byte)(fieldLength >> 24);
								_MF_BLOCK[5269] = (byte)(fieldLength >> 16);
								_MF_BLOCK[5270] = (byte)(fieldLength >> 8);
								_MF_BLOCK[5271] = (byte)fieldLength;
								_MF_PERFORM_346_124(ref _MF_LCDATA);
							}
							// Only the raw code 0xA0 trims bits. The first appended byte loses its
							// top n bits, n being the value at 41023, because the multiply
							// overflows the byte cast; with n=3, 0xFF becomes 0xF8 and then 0x1F.
							if (0x00a0 == aam)
							{
								_MF_BLOCK[719] = _MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 14116, 4)) - 1)];
								switch (_MF_BLOCK[41023])
								{
									case 0x0:
										break;
									case 0x1:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x2);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x2);
										break;
									case 0x2:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x4);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x4);
										break;
									case 0x3:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x8);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x8);
										break;
									case 0x4:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x10);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x10);
										break;
									case 0x5:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x20);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x20);
										break;
									case 0x6:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x40);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x40);
										break;
									case 0x7:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x80);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x80);
										break;
								}
								_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 14116, 4)) - 1)] = _MF_BLOCK[719];
								// Moves 14116 to the field's last byte, at first position plus
								// length minus 1.
								Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 14116, 4) + Comp5.Load32bitU(_MF_BLOCK, 41012, 4)) - 1, _MF_BLOCK, 14116);
								_MF_BLOCK[719] = _MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 14116, 4)) - 1)];
								// The value at 41023 plus the one at 41024 is split into whole
								// bytes (14112) and leftover bits (14120); 3 plus 10 gives 1 and
								// 5.
								Comp5.Store32bit(_MF_BLOCK[41023] + _MF_BLOCK[41024], _MF_BLOCK, 14120);
								{
									uint bitSum = Comp5.Load32bitU(_MF_BLOCK, 14120, 4);
									Comp5.Store32bit((int)(bitSum / 8), _MF_BLOCK, 14112);
									Comp5.Store32bit((int)(bitSum % 8), _MF_BLOCK, 14120);
								}
								// The last byte keeps only its top r bits for a leftover of r;
								// with r=5, 0xFF becomes 0xF8, and r=0 leaves the byte unchanged.
								switch (Comp5.Load32bitU(_MF_BLOCK, 14120, 4))
								{
									case 0x0:
										break;
									case 0x1:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x80);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x80);
										break;
									case 0x2:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x40);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x40);
										break;
									case 0x3:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x20);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x20);
										break;
									case 0x4:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x10);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x10);
										break;
									case 0x5:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x8);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x8);
										break;
									case 0x6:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x4);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x4);
										break;
									case 0x7:
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] / 0x2);
										_MF_BLOCK[719] = (byte)(_MF_BLOCK[719] * 0x2);
										break;
								}
								_MF_BLOCK[65893 + (((int)Comp5.Load32bitU(_MF_BLOCK, 14116, 4)) - 1)] = _MF_BLOCK[719];
							}
						}
						else
						{
							_MF_PERFORM_346_131(ref _MF_LCDATA);
						}
					}
					// When the 64 flag raised in this pass differs from bit 64 of 41020,
					// _MF_PERFORM_346_132 runs.
					if ((_MF_BLOCK[41020] & 64) != _MF_BLOCK[1052])
					{
						_MF_PERFORM_346_132(ref _MF_LCDATA);
					}
					// The exit test comes after the body, so at least one step always runs.
					if (Comp5.Load32bitU(_MF_BLOCK, 692, 4) == Comp5.Load32bitU(_MF_BLOCK, 5360, 4))
					{
						break;
					}
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 692, 4) + 1, _MF_BLOCK, 692);
				}  // end perform
			}
			else
			{
				{
					// Direct path: copies the field-length bytes found at the caller's ade offset
					// plus the field offset at 41008, then sets the record length to the field
					// length.
					byte[] sourceBytes = _MF_LCDATA.adc;
					int sourceOffset = _MF_LCDATA.ade + ((int)Comp5.Load32bitU(_MF_BLOCK, 41008, 4) + 1 - 1);
					Buffer.BlockCopy(sourceBytes, sourceOffset, _MF_BLOCK, 65893, (int)Comp5.Load32bitU(_MF_BLOCK, 41012, 4));
				}
				Buffer.BlockCopy(_MF_BLOCK, 41012, _MF_BLOCK, 696, 4);
				if (_MF_BLOCK[267121] == 1 && _MF_BLOCK[41021] == 0)
				{
					Comp5.Store64bit(Reference.GetPointer64(_MF_BLOCK, 65893, 0, this), _MF_BLOCK, 5192);
					_MF_BLOCK[628] = 1;
					int fieldLength = (int)Comp5.Load32bitU(_MF_BLOCK, 41012, 4);
					_MF_BLOCK[5268] = (byte)(fieldLength >> 24);
					_MF_BLOCK[5269] = (byte)(fieldLength >> 16);
					_MF_BLOCK[5270] = (byte)(fieldLength >> 8);
					_MF_BLOCK[5271] = (byte)fieldLength;
					_MF_PERFORM_346_124(ref _MF_LCDATA);
				}
			}
			return false;
		}

		/// <summary>
		/// Seeds four bytes at local offset 36 from the literal block, then runs
		/// _MF_PERFORM_346_267.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_96(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36, _MF_LITBLOCK, 0, 4);
			_MF_PERFORM_346_267(ref _MF_LCDATA);
		}

		/// <summary>
		/// Fills the local parameter area with 300 at 32, 1 at 24, 7 at 604, 4 at 548 and a pointer
		/// to the status word at 284920, then hands it on through _MF_PERFORM_346_96.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_102(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			Comp5.Store32bit(300, _MF_LCDATA._MF_LCBLOCK, 32);
			Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 24);
			Comp5.Store32bit(7, _MF_LCDATA._MF_LCBLOCK, 604);
			Comp5.Store64bit(Reference.GetPointer64(_MF_BLOCK, 284920, 0, this), _MF_LCDATA._MF_LCBLOCK, 664);
			Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 548);
			_MF_PERFORM_346_96(ref _MF_LCDATA);
		}

		/// <summary>
		/// When the status differs from the four literal bytes at 0, its low 16 bits go big-endian
		/// to 13476 and _MF_PERFORM_346_14 decides whether to abort, which is the only case that
		/// returns true. Otherwise 13476 is reset from the literal at 6.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_99(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 284920, _MF_LITBLOCK, 0, 4) != 0)
			{
				// Reads the status bytes as a signed big-endian integer; 00 00 01 2C gives 300,
				// stored as 01 2C.
				int status = ((((sbyte)_MF_BLOCK[284920] << 8) + _MF_BLOCK[284921] << 8) + _MF_BLOCK[284922] << 8) + _MF_BLOCK[284923];
				_MF_BLOCK[13476] = (byte)(status >> 8);
				_MF_BLOCK[13477] = (byte)status;
				if (_MF_PERFORM_346_14(ref _MF_LCDATA))
				{
					return true;
				}
			}
			Alphanumeric.CopyBlock(_MF_BLOCK, 13476, _MF_LITBLOCK, 6, 2);
			return false;
		}

		/// <summary>
		/// Creates the file named at 264552 with mode 3 plus the byte at 13961, share byte 0x10 and
		/// device 0. The handle lands at 13468 and the return code at 284920, big-endian.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_104(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			_MF_BLOCK[718] = 3;                           // mode
			_MF_BLOCK[718] = (byte)(_MF_BLOCK[718] + 0);
			_MF_BLOCK[718] = (byte)(_MF_BLOCK[718] + _MF_BLOCK[13961]);
			_MF_BLOCK[719] = 0;                           // SHARE-MODE
			_MF_BLOCK[719] = (byte)(0x10);
			_MF_BLOCK[720] = 0;                         // device
			int result = ByteStreamAPI.CBL_CREATE_FILE(new Reference(_MF_BLOCK, 264552, 260, -1744830464), ref _MF_BLOCK[718], ref _MF_BLOCK[719], ref _MF_BLOCK[720], new Reference(_MF_BLOCK, 13468, 4, 168345603));
			_MF_BLOCK[284920] = (byte)(result >> 24);
			_MF_BLOCK[284921] = (byte)(result >> 16);
			_MF_BLOCK[284922] = (byte)(result >> 8);
			_MF_BLOCK[284923] = (byte)result;
		}

		/// <summary>
		/// Blanks the 260-byte name buffer at 264552, passes it to mF_tmpfilename and records the
		/// result as the status. A true return means _MF_PERFORM_346_99 chose to abort.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_103(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_BLOCK, 264552, (byte)32, 260);
			int result = FileNameAPI.mF_tmpfilename(new Reference(_MF_BLOCK, 264552, 260, -1744830464));
			_MF_BLOCK[284920] = (byte)(result >> 24);
			_MF_BLOCK[284921] = (byte)(result >> 16);
			_MF_BLOCK[284922] = (byte)(result >> 8);
			_MF_BLOCK[284923] = (byte)result;
			if (_MF_PERFORM_346_99(ref _MF_LCDATA))
			{
				return true;  // error-call
			}
			return false;
		}

		/// <summary>
		/// Repeats name generation and creation while the create status equals the literal at 396
		/// or the one at 400. It stops once the three-digit display counter at 265085, seeded from
		/// the literal at 393, reaches the literal at 404. Returns true only on an abort from
		/// _MF_PERFORM_346_103.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_100(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_BLOCK, 265085, _MF_LITBLOCK, 393, 3);
			while (true)
			{
				if (_MF_PERFORM_346_103(ref _MF_LCDATA))
				{
					return true;
				}
				_MF_PERFORM_346_104(ref _MF_LCDATA);
				if ((Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 284920, _MF_LITBLOCK, 396, 4) != 0
				&& Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 284920, _MF_LITBLOCK, 400, 4) != 0)
				|| Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 265085, _MF_LITBLOCK, 404, 3) == 0)
				{
					break;
				}
				// The counter is stored as display digits, so it is decoded, incremented and
				// re-encoded in three bytes.
				Display.Store32bitUU((uint)(Display.Load32bitU(_MF_BLOCK, 265085, 3) + 1), _MF_BLOCK, 265085, 3);
			}
			return false;
		}

		/// <summary>
		/// On success the created name is kept at 13540 and its handle at 13536, where
		/// _MF_PERFORM_346_78 writes.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_98(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			if (!_MF_PERFORM_346_100(ref _MF_LCDATA))
			{
				Buffer.BlockCopy(_MF_BLOCK, 264552, _MF_BLOCK, 13540, 260);
				Buffer.BlockCopy(_MF_BLOCK, 13468, _MF_BLOCK, 13536, 4);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks the candidate path at 264816. If every byte equals the single literal byte at 8,
		/// the status is set from the literal at 60 and no file is created. Otherwise aar becomes
		/// the path length without trailing spaces ("/tmp" followed by 256 spaces gives 4) and
		/// creation proceeds.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_97(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_BLOCK, 264816, _MF_LITBLOCK, 8, 260, 1) == 0)
			{
				Alphanumeric.CopyBlock(_MF_BLOCK, 284920, _MF_LITBLOCK, 60, 4);
			}
			else
			{
				aar = 260u;
				while (_MF_BLOCK[264816 + (int)aar - 1] == 32)
				{
					aar--;
				}
				if (_MF_PERFORM_346_98(ref _MF_LCDATA))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Looks up a value for the 32-byte name at 284552 and leaves it in the 260-byte field at
		/// 284584.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_27(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			// When aau is set it is invoked with no target and the trimmed name, and a null result
			// becomes empty. Otherwise the environment is read; on an exception the field stays
			// all spaces.
			if (aau != null)
			{
				_MF_LCDATA.afd = Encoding.Default.GetString(_MF_BLOCK, 284552, 32).Trim();
				_MF_LCDATA.afe = (String)aau.Invoke(null, new object[] { _MF_LCDATA.afd });
				if (_MF_LCDATA.afe == null)
				{
					_MF_LCDATA.afe = "";
				}
				Helper.MoveStringToAlpha(_MF_BLOCK, 284584, 260, _MF_LCDATA.afe, this);
			}
			else
			{
				EnvVar.SetName(Helper.MoveAlphaToString(_MF_BLOCK, 284552, 32, this), this);
				Alphanumeric.InitBlock(_MF_BLOCK, 284584, (byte)32, 260);
				string envValue = EnvVar.GetEnvVar(this);
				if (EnvVar.IsOnException(this))
				{
					return;
				}
				Helper.MoveStringToAlpha(_MF_BLOCK, 284584, 260, envValue, this);
			}
		}

		/// <summary>
		/// Chooses where the work file goes. When 594 is 128 one name, from the literal at 407, is
		/// tried. Otherwise the literal at 413 is tried, then the one at 416 if the status still
		/// differs from the literal at 0. If it still differs, aar is cleared and creation is
		/// retried. A final status check sets 13820 to 1 on success.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_101(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			if (_MF_BLOCK[594] == 128)
			{
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 407, _MF_BLOCK, 284552, 6, 32);
				_MF_PERFORM_346_27(ref _MF_LCDATA);
				Buffer.BlockCopy(_MF_BLOCK, 284584, _MF_BLOCK, 264816, 260);
				if (_MF_PERFORM_346_97(ref _MF_LCDATA))
				{
					return true;
				}
			}
			else
			{
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 413, _MF_BLOCK, 284552, 3, 32);
				_MF_PERFORM_346_27(ref _MF_LCDATA);
				// this populates environment variable
				Buffer.BlockCopy(_MF_BLOCK, 284584, _MF_BLOCK, 264816, 260);
				if (_MF_PERFORM_346_97(ref _MF_LCDATA))
				{
					return true;
				}
				if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 284920, _MF_LITBLOCK, 0, 4) != 0)
				{
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 416, _MF_BLOCK, 284552, 4, 32);
					_MF_PERFORM_346_27(ref _MF_LCDATA);
					// this populates environment variable
					Buffer.BlockCopy(_MF_BLOCK, 284584, _MF_BLOCK, 264816, 260);
					if (_MF_PERFORM_346_97(ref _MF_LCDATA))
					{
						return true;
					}
				}
			}
			if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 284920, _MF_LITBLOCK, 0, 4) != 0)
			{
				aar = 0u;
				if (_MF_PERFORM_346_98(ref _MF_LCDATA))
				{
					return true;
				}
			}
			if (!_MF_PERFORM_346_99(ref _MF_LCDATA))
			{
				_MF_BLOCK[13820] = 1;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the current record, first creating the work file when 13820 is zero. Returns true
		/// only when creation aborted; write failures show up only in the status word.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_78(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_BLOCK = _MF_WSBLOCK;
			if (_MF_BLOCK[13820] != 0
			|| !_MF_PERFORM_346_101(ref _MF_LCDATA))
			{
				// The running offset at 13528 is laid out big-endian in 984..991, so 0x0102
				// becomes 00 00 00 00 00 00 01 02.
				long writeOffset = (long)Comp5.Load64bitU(_MF_BLOCK, 13528, 8);
				for (int index = 984 + 7; index >= 984; index--)
				{
					_MF_BLOCK[index] = (byte)writeOffset;
					writeOffset >>= 8;
				}
				int result = ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_BLOCK, 13536, 4, 168345603), new Reference(_MF_BLOCK, 984, 8, 169000967), new Reference(_MF_BLOCK, 1008, 4, 168345603), ref _MF_BLOCK[265144], Reference.GetReference((long)Comp5.Load64bitU(_MF_BLOCK, 640, 8), 0, this));
				_MF_BLOCK[284920] = (byte)(result >> 24);
				_MF_BLOCK[284921] = (byte)(result >> 16);
				_MF_BLOCK[284922] = (byte)(result >> 8);
				_MF_BLOCK[284923] = (byte)result;
				// 0u >= x holds only when the value at 48 is zero.
				if (0u >= Comp5.Load32bitU(_MF_BLOCK, 48, 4))
				{
					_MF_PERFORM_346_102(ref _MF_LCDATA);
				}
				// Advances the offset by the big-endian length at 1008, whatever the write status,
				// so the next record follows this one.
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 13528, 8)
				 + (uint)((((_MF_BLOCK[1008] << 8) + _MF_BLOCK[1009] << 8) + _MF_BLOCK[1010] << 8) + _MF_BLOCK[1011]), _MF_BLOCK, 13528);
				return false;
			}
			return true;
		}
	}
}
