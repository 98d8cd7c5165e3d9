public partial class a : QuabeVex.COBOL.Program.IObjectControl
{
	/// <summary>
	/// Builds the shared header in the external block on the first call only, and returns true when
	/// there was nothing to do. The guard ej looks for byte 232 at awb+1, which this method writes
	/// near its end. Later calls that see the same external block therefore take the early exit.
	/// The caller runs _MF_PERFORM_169_3 only when this method returns false, so that follow-up
	/// runs once per header build.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (ej(_MF_LCDATA.awa, _MF_LCDATA.awb))
		{
			return true;
		}
		else
		{
			// Clears the flag fields cz through dj before the header is rebuilt. The tests ff
			// through fo compare these fields with 1, so all of them read false until later code
			// sets them again.
			cz=0;
			da=0;
			db=0;
			dc=0;
			dd=0;
			de=0;
			df=0;
			dg=0;
			dh=0;
			di=0;
			dj=0;
			// awc is null when le_dynamic_close_proc enters, because it binds no parameters. In
			// that case cx keeps its previous value and byte awb+648 is not written in this step.
			if (_MF_LCDATA.awc != null)
			{
				int _MF_ADDO_0;
				byte[] _MF_ADDR_0;
				_MF_ADDO_0 = _MF_LCDATA.awd;
				_MF_ADDR_0 = _MF_LCDATA.awc;
				// Reads the first parameter as a two-byte big-endian number. For example, bytes
				// 0x00,0x03 give 3, so cx becomes 3 and byte 648 gets 243, which em later tests.
				// Bytes 0x01,0x00 give 256 and fall to the default, which writes 240 (the value ek
				// tests) and leaves cx unchanged.
				switch ((_MF_ADDR_0[_MF_ADDO_0] << 8) + _MF_ADDR_0[_MF_ADDO_0 + 1])
				{
				case 2:
					cx = 2;
					_MF_LCDATA.awa[_MF_LCDATA.awb+648] = 242;
					break;
				case 3:
					cx = 3;
					_MF_LCDATA.awa[_MF_LCDATA.awb+648] = 243;
					break;
				default:
					_MF_LCDATA.awa[_MF_LCDATA.awb+648] = 240;
					break;
				}
			}
			// The 21 bytes at offset 2 finally hold the first 21 bytes of CurrentDateE, because
			// the block just below copies over them. Buffer.BlockCopy throws ArgumentException if
			// the returned array is shorter than 21 bytes.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+2, _MF_LITBLOCK, 4444, 21);
			{
				var _MF_BIN2_0 = QuabeVex.COBOL.Program.Intrinsic.CurrentDateE();
				System.Buffer.BlockCopy(_MF_BIN2_0, 0, _MF_LCDATA.awa, _MF_LCDATA.awb+2, 21);
			}
			// Writes the marker that ej checks only after the date, so a throw above leaves the
			// header unmarked and the next call rebuilds it.
			_MF_LCDATA.awa[_MF_LCDATA.awb+1] = 232;
			// Order matters in the steps that follow. The two zero bytes at 136 are later replaced
			// by the literal copy to 136, and bytes 138 through 335 stay filled with 64. Moving
			// these lines would change which value survives.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+136, (byte)0, 2);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+138, (byte)64, 198);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+640, (byte)240, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+642, _MF_LITBLOCK, 3660, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+644, _MF_LITBLOCK, 3660, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+128, _MF_LITBLOCK, 4465, 5);
			// Fills offsets 24 through 123 with byte 64 and zeroes two 32-byte runs, 726 through
			// 757 and 758 through 789.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+24, (byte)64, 100);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+726, (byte)0, 32);
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+758, (byte)0, 32);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+646, _MF_LITBLOCK, 3660, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+136, _MF_LITBLOCK, 432, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+336, _MF_LITBLOCK, 432, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+656, _MF_LITBLOCK, 3656, 4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+660, _MF_LITBLOCK, 3656, 4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+806, _MF_LITBLOCK, 4470, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+790, _MF_LITBLOCK, 1744, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.awa, _MF_LCDATA.awb+794, _MF_LITBLOCK, 3656, 4);
			// Called only after every header field above is written, so _MF_PERFORM_169_4 always
			// sees a fully built header.
			_MF_PERFORM_169_4(ref _MF_LCDATA);
			return false;
		}
	}

	/// <summary>
	/// Main body behind MF_PIPI. It runs _MF_PERFORM_169_0 first. When the flag word allows, it
	/// assembles a message in the first 1000 local bytes and hands it to _MF_PERFORM_169_1. In that
	/// message, ck is the 1-based position of the next free byte. It then ensures the external
	/// header exists and always returns true.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool _MF_PERFORM_169_46(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSCTL_2=_MF_WSBLOCK;
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		// Both words are read unsigned, so 0 >= value holds only when the word at 200 is exactly
		// 0. First-time initialization zeroes bytes 204 through 207, so this branch stays off
		// until other code sets bit 0 of that word.
		if (((1 & QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSCTL_2,204, 4)) != 0
           && 0 >= QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSCTL_2,200, 4)))
        {
			_MF_LCDATA.awp = 0;
			_MF_LCDATA.awo = 1;
			// The message area starts as 1000 bytes of 64, with ck at 1 (the first byte).
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
			ck = 1;
			{
				var _MF_CCL_BLOCK = _MF_LCDATA._MF_LCBLOCK;
				var _MF_CCL_START = 0;
				byte[] _MF_CCL_ADDR = _MF_CCL_BLOCK;
				var _MF_CCL_ADDO = 0;
				var _MF_CCL_LEN = 0;
				// With ck = 1, the offset is 0, so one literal byte lands at position 0 and ck
				// becomes 2.
				_MF_CCL_LEN = ((int)ck - 1);
				_MF_CCL_ADDO = _MF_CCL_LEN;
				if(_MF_CCL_LEN < 1000 && _MF_CCL_ADDO >= 0)
				{
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_LITBLOCK, 4472, 1);
					_MF_CCL_ADDO = 1 + _MF_CCL_ADDO;
					ck = (uint)((_MF_CCL_ADDO + 1));
				}
			}
            if (_MF_LCDATA.awc != null)
            {
				int _MF_ADDO_0 = _MF_LCDATA.awd;
				byte[] _MF_ADDR_2 = _MF_LCDATA.awc;
				// Formats the first parameter modulo 10000 into 4 bytes at working-storage offset
				// 875; for example, 12345 keeps 2345. That field is then appended after a 3-byte
				// literal.
				int _MF_NUM_0 = (_MF_ADDR_2[_MF_ADDO_0] << 8) + _MF_ADDR_2[_MF_ADDO_0 + 1];
				QuabeVex.COBOL.Program.Edited.Store32bitNumericEditedE(_MF_NUM_0 % 10000, _MF_WSCTL_2, 875, 4, _MF_LITBLOCK, 236, 2, _MF_LITBLOCK, 238);
				{
					var _MF_CCL_BLOCK = _MF_LCDATA._MF_LCBLOCK;
					// Each piece is clipped to the room left in the 1000 bytes. ck beyond 1001
					// makes the room negative and throws. With ck = 2: START is 1 and the room is
					// 999. The literal goes to 1 through 3 and the number to 4 through 7, so ck
					// becomes 1 + 7 + 1 = 9.
					var _MF_CCL_START = (int)ck - 1;
					var _MF_CCL_LEN = 1000 - _MF_CCL_START;
					if (_MF_CCL_LEN < 0)
					{
						throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
					}
					byte[] _MF_CCL_ADDR = _MF_CCL_BLOCK;
					var _MF_CCL_ADDO = 0;
					if(_MF_CCL_ADDO < _MF_CCL_LEN && _MF_CCL_LEN >= 0)
					{
						var _MF_CCL_PART = _MF_CCL_LEN - _MF_CCL_ADDO;
						if (3 < _MF_CCL_PART)
						{
							_MF_CCL_PART = 3;
						}
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_LITBLOCK, 4473, _MF_CCL_PART);
						_MF_CCL_ADDO = _MF_CCL_PART + _MF_CCL_ADDO;
						_MF_CCL_PART = _MF_CCL_LEN - _MF_CCL_ADDO;
						if (4 < _MF_CCL_PART)
						{
							_MF_CCL_PART = 4;
						}
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_WSCTL_2, 875, _MF_CCL_PART);
						_MF_CCL_ADDO = _MF_CCL_PART + _MF_CCL_ADDO;
						// Leaves ck one past the last byte written, in 1-based terms, so the next
						// append continues from there.
						ck = (uint)((_MF_CCL_START + _MF_CCL_ADDO + 1));
					}
				}
			}
			// The second parameter is length-prefixed: a two-byte big-endian count, then data
			// starting at awf+2. With ck = 9 and a count of 10, the 5-byte literal fills 8 through
			// 12, the data fills 13 through 22, and ck becomes 24.
			if (_MF_LCDATA.awe != null)
			{
				{
					var _MF_CCL_BLOCK = _MF_LCDATA._MF_LCBLOCK;
					var _MF_CCL_START = (int)ck - 1;
					var _MF_CCL_LEN = 1000 - _MF_CCL_START;
					if (_MF_CCL_LEN < 0)
					{
						throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
					}
					byte[] _MF_CCL_ADDR = _MF_CCL_BLOCK;
					int _MF_ADDO_7 = _MF_LCDATA.awf;
					byte[] _MF_ADDR_3 = _MF_LCDATA.awe;
					var _MF_CCL_LEN_FIXED = (_MF_ADDR_3[_MF_ADDO_7] << 8) + _MF_ADDR_3[_MF_ADDO_7 + 1];
					var _MF_CCL_ADDO = 0;
					if(_MF_CCL_ADDO < _MF_CCL_LEN && _MF_CCL_LEN >= 0)
					{
						var _MF_CCL_PART = _MF_CCL_LEN - _MF_CCL_ADDO;
						if (5 < _MF_CCL_PART)
						{
							_MF_CCL_PART = 5;
						}
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_LITBLOCK, 4476, _MF_CCL_PART);
						_MF_CCL_ADDO = _MF_CCL_PART + _MF_CCL_ADDO;
						_MF_CCL_PART = _MF_CCL_LEN - _MF_CCL_ADDO;
						// The copy takes the smaller of the prefix count and the remaining room,
						// so a long value is cut at byte 1000.
						if (_MF_CCL_LEN_FIXED < _MF_CCL_PART)
						{
							_MF_CCL_PART = _MF_CCL_LEN_FIXED;
						}
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_ADDR_3, _MF_ADDO_7 + 2, _MF_CCL_PART);
						_MF_CCL_ADDO = _MF_CCL_PART + _MF_CCL_ADDO;
						ck = (uint)((_MF_CCL_START + _MF_CCL_ADDO + 1));
					}
				}
			}
			// Same scheme as the second parameter, but for the third parameter with a 6-byte
			// literal before it.
			if (_MF_LCDATA.awg != null)
			{
				{
					var _MF_CCL_BLOCK = _MF_LCDATA._MF_LCBLOCK;
					var _MF_CCL_START = (int)ck - 1;
					var _MF_CCL_LEN = 1000 - _MF_CCL_START;
					if (_MF_CCL_LEN < 0)
					{
						throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
					}
					byte[] _MF_CCL_ADDR = _MF_CCL_BLOCK;
					int _MF_ADDO_10 = _MF_LCDATA.awh;
					byte[] _MF_ADDR_6 = _MF_LCDATA.awg;
					var _MF_CCL_LEN_FIXED = (_MF_ADDR_6[_MF_ADDO_10] << 8) + _MF_ADDR_6[_MF_ADDO_10 + 1];
					var _MF_CCL_ADDO = 0;
					if(_MF_CCL_ADDO < _MF_CCL_LEN && _MF_CCL_LEN >= 0)
					{
						var _MF_CCL_PART = _MF_CCL_LEN - _MF_CCL_ADDO;
						if (6 < _MF_CCL_PART)
						{
							_MF_CCL_PART = 6;
						}
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_LITBLOCK, 4481, _MF_CCL_PART);
						_MF_CCL_ADDO = _MF_CCL_PART + _MF_CCL_ADDO;
						_MF_CCL_PART = _MF_CCL_LEN - _MF_CCL_ADDO;
						if (_MF_CCL_LEN_FIXED < _MF_CCL_PART)
						{
							_MF_CCL_PART = _MF_CCL_LEN_FIXED;
						}
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_CCL_ADDR, _MF_CCL_START + _MF_CCL_ADDO, _MF_ADDR_6, _MF_ADDO_10 + 2, _MF_CCL_PART);
						_MF_CCL_ADDO = _MF_CCL_PART + _MF_CCL_ADDO;
						ck = (uint)((_MF_CCL_START + _MF_CCL_ADDO + 1));
					}
				}
			}
			// Runs only when the message was built in this call.
			_MF_PERFORM_169_1(ref _MF_LCDATA);
		}
		if (!_MF_PERFORM_169_2(ref _MF_LCDATA))
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		return true;
	}

	/// <summary>
	/// Entry point taking four references. Each reference's Bytes and Index are bound to an array
	/// and offset pair in the per-call record, while awi and awk stay null. The method returns ea,
	/// which is reset only on first-time initialization, so a value set in one call carries into
	/// the next unless other code changes it.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public int MF_PIPI(QuabeVex.COBOL.Program.Reference _MF_PARM_0,
 QuabeVex.COBOL.Program.Reference _MF_PARM_1,
 QuabeVex.COBOL.Program.Reference _MF_PARM_2,
 QuabeVex.COBOL.Program.Reference _MF_PARM_3)
	{
		_MF_LCTYPE_1 _MF_LCREC = default(_MF_LCTYPE_1);
		QuabeVex.COBOL.Program.RunUnitThread _MF_LCTHID = null;
		try
		{
			_MF_LCTHID = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			// Local storage must exist before _MF_INITDAT_000000A9 runs, since that method writes
			// 16 bytes at offset 1313 of it.
			_MF_LCREC._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_LCTHID, 2384);
			_MF_INITDAT_000000A9(ref _MF_LCREC);
			{
				var _MF_P_225 = _MF_PARM_0;
				_MF_LCREC.awc = _MF_P_225.Bytes;
				_MF_LCREC.awd = _MF_P_225.Index;
			}
			{
				var _MF_P_226 = _MF_PARM_1;
				_MF_LCREC.awe = _MF_P_226.Bytes;
				_MF_LCREC.awf = _MF_P_226.Index;
			}
			{
				var _MF_P_227 = _MF_PARM_2;
				_MF_LCREC.awg = _MF_P_227.Bytes;
				_MF_LCREC.awh = _MF_P_227.Index;
			}
			_MF_LCREC.awi = null;
			_MF_LCREC.awj = 0;
			_MF_LCREC.awk = null;
			_MF_LCREC.awl = 0;
			{
				var _MF_P_228 = _MF_PARM_3;
				_MF_LCREC.awm = _MF_P_228.Bytes;
				_MF_LCREC.awn = _MF_P_228.Index;
			}
			_MF_PERFORM_169_46(ref _MF_LCREC);
		}
		finally
		{
			// Runs even when the body throws, so ProgramEnter and ProgramExit stay paired.
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCTHID);
		}
		return ea;
	}

	/// <summary>
	/// Second entry point, which binds no parameters and runs _MF_PERFORM_169_45. Any code reached
	/// from here that reads awc, awe, awg or awm must handle null, as _MF_PERFORM_169_2 does for
	/// awc.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public int le_dynamic_close_proc()
	{
		_MF_LCTYPE_1 _MF_LCREC = default(_MF_LCTYPE_1);
		QuabeVex.COBOL.Program.RunUnitThread _MF_LCTHID = null;
		try
		{
			_MF_LCTHID = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCREC._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_LCTHID, 2384);
			_MF_INITDAT_000000A9(ref _MF_LCREC);
			_MF_LCREC.awc = null;
			_MF_LCREC.awd = 0;
			_MF_LCREC.awe = null;
			_MF_LCREC.awf = 0;
			_MF_LCREC.awg = null;
			_MF_LCREC.awh = 0;
			_MF_LCREC.awi = null;
			_MF_LCREC.awj = 0;
			_MF_LCREC.awk = null;
			_MF_LCREC.awl = 0;
			_MF_LCREC.awm = null;
			_MF_LCREC.awn = 0;
			_MF_PERFORM_169_45(ref _MF_LCREC);
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCTHID);
		}
		return ea;
	}

	/// <summary>
	/// ec through ei each test one byte at the given array and offset. ef accepts either the ed or
	/// the ee value, and ei accepts either the eg or the eh value.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool ec(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO]) == (212);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ed(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO]) == (226);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ee(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO]) == (213);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ef(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool _MF_COND_VAL = (_MF_ADDR[_MF_ADDO]) == (226);
		if (_MF_COND_VAL == false)
		{
			_MF_COND_VAL = (_MF_ADDR[_MF_ADDO]) == (213);
		}
		return _MF_COND_VAL;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool eg(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO]) == (229);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool eh(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO]) == (228);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ei(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool _MF_COND_VAL = (_MF_ADDR[_MF_ADDO]) == (229);
		if (_MF_COND_VAL == false)
		{
			_MF_COND_VAL = (_MF_ADDR[_MF_ADDO]) == (228);
		}
		return _MF_COND_VAL;
	}

	/// <summary>
	/// ej through ey test bytes at fixed offsets from a base, matching the header layout written by
	/// _MF_PERFORM_169_2. The values 240, 242 and 243 at offset 648 pair with the switch there.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool ej(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+1]) == (232);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ek(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+648]) == (240);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool el(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+648]) == (242);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool em(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+648]) == (243);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool MVSEXPRESS_00002219(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+664]) == (1);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool MVSIDE_000022A9(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+665]) == (1);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool en(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+686]) == (240);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool eo(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+686]) == (241);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ep(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+687]) == (240);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool eq(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+687]) == (241);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool er(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+710]) == (240);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool es(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+710]) == (241);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool et(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+711]) == (240);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool eu(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+711]) == (241);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ev(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+714]) == (241);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ew(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+714]) == (240);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ex(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+715]) == (241);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ey(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+716]) == (241);
	}

	/// <summary>
	/// ez through gparentisascii_00016825 compare single integer fields with constants. fd and fe
	/// mirror the cx values 2 and 3 set from the first parameter.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool ez()
	{
		return (1) == cl;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fa()
	{
		return (_MF_WSBLOCK[2018]) == (131);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fb()
	{
		return (1) == cu;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fc()
	{
		return (0) == cu;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fd()
	{
		return (2) == cx;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fe()
	{
		return (3) == cx;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ff()
	{
		return (1) == da;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fg()
	{
		return (1) == db;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fh()
	{
		return (1) == dc;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fi()
	{
		return (1) == dd;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fj()
	{
		return (1) == de;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fk()
	{
		return (1) == df;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fl()
	{
		return (1) == dg;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fm()
	{
		return (1) == dh;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fn()
	{
		return (1) == di;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fo()
	{
		return (1) == dj;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fp()
	{
		return (1) == dk;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fq()
	{
		return (1) == dp;
	}

	/// <summary>
	/// Tests one entry in a 6-entry working-storage table whose entries are 40 bytes apart,
	/// starting at 2582. The subscript is 0-based here; for example, 2 reads byte 2582 + 80 = 2662.
	/// Values outside 0 through 5 throw.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool fr(int _MF_SUB_1)
	{
		{
			var _MF_ADDO = 2582;
			int _MF_SUB0 = _MF_SUB_1;
			if (_MF_SUB0 >= 6 || _MF_SUB0 < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			if ((_MF_WSBLOCK[_MF_ADDO+_MF_SUB0*40]) == (241))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same table as fr, but tests the byte 21 positions further into each entry.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool fs(int _MF_SUB_1)
	{
		{
			var _MF_ADDO = 2603;
			int _MF_SUB0 = _MF_SUB_1;
			if (_MF_SUB0 >= 6 || _MF_SUB0 < 0)
			{
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			if ((_MF_WSBLOCK[_MF_ADDO+_MF_SUB0*40]) == (241))
			{
				return true;
			}
		}
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool ft()
	{
		return (1) == dr;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool fu()
	{
		return (1) == ds;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool gparentisascii_00016825()
	{
		return (1) == dy;
	}

	/// <summary>
	/// Sets up state for one entry. Working-storage defaults are written only while
	/// _MF_FIRST_TIME_1 is 0, that is, once per instance until _MF_CANCEL. The external block
	/// binding and the 16 local bytes at 1313 are set on every call.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		var _MF_WSCTL_3=_MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			{
				var _MF_ADDO = 3368;
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, _MF_ADDO+0, _MF_LITBLOCK, 4487+0, 216);
				// Stores a 32-bit pointer to working-storage offset 0 at 3368 + 160 = 3528. That
				// address lies inside the 216 bytes just copied, so this write must follow the
				// copy.
				QuabeVex.COBOL.Program.Comp5.Store32bit((QuabeVex.COBOL.Program.Reference.GetPointer32(_MF_WSCTL_3, 0, 0, this)), _MF_WSCTL_3, (_MF_ADDO+160));
			}
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 168, _MF_LITBLOCK, 4703, 8);
			_MF_WSCTL_3[176] = 213;
			// Zeroing bytes 204 through 207 clears the flag word that _MF_PERFORM_169_46 tests, so
			// message building starts disabled.
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSCTL_3, 204, (byte)0, 4);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 848, _MF_LITBLOCK, 4711, 16);
			ck = 0;
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSCTL_3, 928, (byte)0, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 936, _MF_LITBLOCK, 432, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 944, _MF_LITBLOCK, 4727, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 952, _MF_LITBLOCK, 4729, 2);
			cl = 0;
			cm = 0;
			cn = 0;
			hex1_00012995 = 0;
			hex2_000129F8 = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 1200, _MF_LITBLOCK, 4711, 16);
			co = 0;
			cp = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 1608, _MF_LITBLOCK, 4731, 85);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 1696, _MF_LITBLOCK, 4816, 294);
			Temp_00013614 = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 2016, _MF_LITBLOCK, 3654, 2);
			cq = 0;
			cr = 0;
			cs = 0;
			ct = 0;
			rem_00014383 = 0;
			i_000143E5 = 0;
			ii_00014445 = 0;
			j_000144A6 = 0;
			cu = 0;
			cv = 0;
			cw = 0;
			cx = 0;
			cy = 0;
			ISIGNAL_00014CC0 = 0;
			nWidth_00014D26 = 0;
			uidProject_00014D8B = 0;
			uidRelation_00014DF4 = 0;
			nValueOption_00014E5E = 0;
			cz = 0;
			da = 0;
			db = 0;
			dc = 0;
			dd = 0;
			de = 0;
			df = 0;
			dg = 0;
			dh = 0;
			di = 0;
			dj = 0;
			dk = 0;
			dl = 0;
			// Most numeric fields start at 0. dm, du, dv and dx get nonzero defaults of 1, 11, 1
			// and 83.
			dm = 1;
			dn = 0;
			dp = 0;
			dq = 0;
			dr = 0;
			k_00015F21 = 0;
			ds = 0;
			dt = 0;
			du = 11;
			dv = 1;
			dw = 0;
			dx = 83;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSCTL_3, 3256, _MF_LITBLOCK, 5110, 83);
			dy = 0;
			// ea is the value both entry points return, and it is reset only here.
			ea = 0;
		}
		{
			// The 24797-byte block named MF-LE-EXTERNAL is looked up on every entry. The header
			// written by _MF_PERFORM_169_2 lives in this block, so it outlasts each call, and that
			// persistence is what lets the ej guard skip a rebuild.
			var _MF_LK_EXT_1 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
			_MF_LCDATA.awa = _MF_LK_EXT_1.Bytes;
			_MF_LCDATA.awb = _MF_LK_EXT_1.Index;
		}
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1313, _MF_LITBLOCK, 4711, 16);
	}

	/// <summary>
	/// Clearing the flag makes the next entry rewrite the working-storage defaults. The external
	/// block is not touched, so its header marker stays in place.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	/// <summary>
	/// Creates 3584 bytes of working storage. The flag starts at 0, so the first entry runs the
	/// full initialization.
	/// </summary>
	public a()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK=new byte[3584];
	}

	/// <summary>
	/// Per-call record passed by ref, so changes made by helpers are seen by the caller. Each
	/// byte[] and int pair is an array and base offset: awa/awb for the external block, and
	/// awc/awd, awe/awf, awg/awh and awm/awn for the four MF_PIPI parameters. _MF_LCBLOCK holds
	/// 2384 bytes of local storage per call.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] awa;
		public int awb;
		public byte[] awc;
		public int awd;
		public byte[] awe;
		public int awf;
		public byte[] awg;
		public int awh;
		public byte[] awi;
		public int awj;
		public byte[] awk;
		public int awl;
		public byte[] awm;
		public int awn;
		public uint awo;
		public uint awp;
		public uint awq;
		public uint awr;
		public uint aws;
		public byte awt;
		public byte awu;
		public byte awv;
		public byte aww;
		public byte[] _MF_LCBLOCK;
	}
}
