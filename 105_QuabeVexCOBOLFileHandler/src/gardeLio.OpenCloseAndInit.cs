/*
 * Small routines keep flag bytes in the shared working-storage array _MF_WSBLOCK: they set them,
 * test them, and choose which other routine runs based on them, and several point the file-buffer
 * fields of the local-data struct at a chosen pair before delegating. Most routines take that
 * struct by ref, so buffer fields set before a call are seen by the callee and stay set for the
 * caller. A one-time initializer, guarded by _MF_FIRST_TIME_3, fills ranges of the array from the
 * literal block or with fill bytes and resets many scalar fields and arrays. _MF_CANCEL3 and
 * _MF_CANCEL4 clear the guards so the initializer runs again. The rest are boolean tests over
 * single bytes, fields or compared byte ranges.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class gardeLio : IObjectControl
	{
		/// <summary>
		/// Stores 2 in byte 37089 and then runs the shared routine _804; _MF_PERFORM_802794_728 is
		/// the same except that it stores 1.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_730(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[37089] = 2;
			this._MF_PERFORM_802794_804(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_799(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		}

		/// <summary>
		/// When byte 64564 equals 1, only _917 runs; any other value, 0 included, goes to _395
		/// instead. _MF_PERFORM_802794_424 makes the same test but does nothing in the other case.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_414(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[64564] == 1)
			{
				this._MF_PERFORM_802794_917(ref _MF_LCDATA);
				return;
			}
			this._MF_PERFORM_802794_395(ref _MF_LCDATA);
		}

		/// <summary>
		/// Shares _821 with _MF_PERFORM_802794_447 and differs only in the value put in byte 37174
		/// first: 3 here, 1 there.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_425(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[37174] = 3;
			this._MF_PERFORM_802794_821(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_789(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// _391 runs first, so every test below sees the bytes as it left them.
			this._MF_PERFORM_802794_391(ref _MF_LCDATA);
			// Byte 35296 is read again in each of the three tests rather than once, so a change
			// made by _790, _791 or _792 affects the tests that follow.
			if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[64558] != 0)
			{
				this._MF_PERFORM_802794_790(ref _MF_LCDATA);
			}
			if (_MF_WSBLOCK[35296] == 48)
			{
				// Either a nonzero byte 64985 or the high bit of byte 37445 selects _791; for
				// example, 37445 = 144 has bit 128 set, so _791 runs even when 64985 is 0.
				if (_MF_WSBLOCK[64985] != 0 || (_MF_WSBLOCK[37445] & 128) != 0)
				{
					this._MF_PERFORM_802794_791(ref _MF_LCDATA);
				}
				else
				{
					this._MF_PERFORM_802794_792(ref _MF_LCDATA);
				}
			}
			if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[37455] == 0 && _MF_WSBLOCK[37454] == 0)
			{
				// Written only when both 37455 and 37454 are zero; otherwise byte 64549 keeps
				// whatever value it had.
				_MF_WSBLOCK[64549] = 8;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_835(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The test against the value held in byte 64961 comes first, so if that byte holds 12
			// and 37090 is 12, _836 runs and not _837. At most one branch runs, and a value
			// matching none of them does nothing.
			if (_MF_WSBLOCK[37090] == _MF_WSBLOCK[64961])
			{
				this._MF_PERFORM_802794_836(ref _MF_LCDATA);
				return;
			}
			if (_MF_WSBLOCK[37090] == 12)
			{
				this._MF_PERFORM_802794_837(ref _MF_LCDATA);
				return;
			}
			if (_MF_WSBLOCK[37090] == 11)
			{
				this._MF_PERFORM_802794_838(ref _MF_LCDATA);
				return;
			}
			if (_MF_WSBLOCK[37090] == 255)
			{
				this._MF_PERFORM_802794_839(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_834(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Both buffer fields are set before the call and not restored afterwards. _855 selects
			// the same apd/ape pair but calls _631, while _361 and _331 use the arn/aro pair with
			// _629 and _631.
			_MF_LCDATA._MF_LINK_filebuffer = _MF_LCDATA.apd;
			_MF_LCDATA._MF_LNKO_filebuffer = _MF_LCDATA.ape;
			this._MF_PERFORM_802794_629(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_543(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Byte 37094 is cleared before _897 runs, so _897 always starts from 0 there.
			_MF_WSBLOCK[37094] = 0;
			this._MF_PERFORM_802794_897(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_447(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[37174] = 1;
			this._MF_PERFORM_802794_821(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_424(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[64564] == 1)
			{
				this._MF_PERFORM_802794_917(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_817(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Same shape as _835, but 255 is tested before 12 and 11, and each case leads to a
			// different target (_823 to _826); only the first match runs.
			if (_MF_WSBLOCK[37090] == _MF_WSBLOCK[64961])
			{
				this._MF_PERFORM_802794_823(ref _MF_LCDATA);
				return;
			}
			if (_MF_WSBLOCK[37090] == 255)
			{
				this._MF_PERFORM_802794_824(ref _MF_LCDATA);
				return;
			}
			if (_MF_WSBLOCK[37090] == 12)
			{
				this._MF_PERFORM_802794_825(ref _MF_LCDATA);
				return;
			}
			if (_MF_WSBLOCK[37090] == 11)
			{
				this._MF_PERFORM_802794_826(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_728(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_WSBLOCK[37089] = 1;
			this._MF_PERFORM_802794_804(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_45(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The order is _871 first, then the arn/aro buffer pair with _631.
			// _MF_PERFORM_802794_77 follows the same order but ends in _629.
			this._MF_PERFORM_802794_871(ref _MF_LCDATA);
			this._MF_PERFORM_802794_331(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_192(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Sets byte 64971 to 1 only when 64544 is zero and 35755 equals 3, and never clears it
			// here, so a 1 from an earlier call stays. _398 and _395 read this byte.
			if (_MF_WSBLOCK[64544] == 0 && _MF_WSBLOCK[35755] == 3)
			{
				_MF_WSBLOCK[64971] = 1;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_77(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_871(ref _MF_LCDATA);
			this._MF_PERFORM_802794_361(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_876(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_361(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_LCDATA._MF_LINK_filebuffer = _MF_LCDATA.arn;
			_MF_LCDATA._MF_LNKO_filebuffer = _MF_LCDATA.aro;
			this._MF_PERFORM_802794_629(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_388(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_875(ref _MF_LCDATA);
			this._MF_PERFORM_802794_877(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_859(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Every argument is a view into _MF_WSBLOCK given as offset and length: a 24-byte area
			// at 39032, then 260-byte areas. The area at 38252 is passed in two positions, and the
			// areas at 38512 and 38772 follow it at 260-byte steps.
			FileNameAPI.CBL_JOIN_FILENAME(new Reference(_MF_WSBLOCK, 39032, 24, -1744830464), new Reference(_MF_WSBLOCK, 38252, 260, -1744830464), new Reference(_MF_WSBLOCK, 38252, 260, -1744830464), new Reference(_MF_WSBLOCK, 38512, 260, -1744830464), new Reference(_MF_WSBLOCK, 38772, 260, -1744830464));
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_776(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_771(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_914(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Runs three steps in a fixed order, _910, _916 and then _870, so each step sees what
			// the previous one changed.
			this._MF_PERFORM_802794_910(ref _MF_LCDATA);
			this._MF_PERFORM_802794_916(ref _MF_LCDATA);
			this._MF_PERFORM_802794_870(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_398(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Chooses _914 only when byte 64971 is 1 and bit 64 of byte 37449 is clear; for
			// example, 37449 = 64 sends control to _915 even if 64971 is 1. _395 makes the same
			// test to choose between _911 and _912.
			if (_MF_WSBLOCK[64971] == 1 && (_MF_WSBLOCK[37449] & 64) == 0)
			{
				this._MF_PERFORM_802794_914(ref _MF_LCDATA);
				return;
			}
			this._MF_PERFORM_802794_915(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_314(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Clearing the byte first means it always ends as 0 or 1 and no earlier value
			// survives. It becomes 1 when bit 16 of byte 37434 is set or byte 64576 is nonzero.
			_MF_WSBLOCK[35298] = 0;
			if ((_MF_WSBLOCK[37434] & 16) != 0 || _MF_WSBLOCK[64576] != 0)
			{
				_MF_WSBLOCK[35298] = 1;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_119(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			RunUnitAPI.CBL_YIELD_RUN_UNIT();
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_147(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Byte 64559 is read again before the second call, so if _995 sets it to zero, _996 is
			// skipped.
			if (_MF_WSBLOCK[64559] != 0)
			{
				this._MF_PERFORM_802794_995(ref _MF_LCDATA);
			}
			if (_MF_WSBLOCK[64559] != 0)
			{
				this._MF_PERFORM_802794_996(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_855(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_LCDATA._MF_LINK_filebuffer = _MF_LCDATA.apd;
			_MF_LCDATA._MF_LNKO_filebuffer = _MF_LCDATA.ape;
			this._MF_PERFORM_802794_631(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_395(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			if (_MF_WSBLOCK[64971] == 1 && (_MF_WSBLOCK[37449] & 64) == 0)
			{
				this._MF_PERFORM_802794_911(ref _MF_LCDATA);
				return;
			}
			this._MF_PERFORM_802794_912(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_906(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// _944 runs only when both hold: byte 65078 is nonzero and bit 2 of byte 37449 is set.
			if (_MF_WSBLOCK[65078] != 0 && (_MF_WSBLOCK[37449] & 2) != 0)
			{
				this._MF_PERFORM_802794_944(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_331(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			_MF_LCDATA._MF_LINK_filebuffer = _MF_LCDATA.arn;
			_MF_LCDATA._MF_LNKO_filebuffer = _MF_LCDATA.aro;
			this._MF_PERFORM_802794_631(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_186(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// _44 runs before byte 37037 is set to 1, so _44 still sees the old value of that
			// byte.
			this._MF_PERFORM_802794_44(ref _MF_LCDATA);
			_MF_WSBLOCK[37037] = 1;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_22(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_25(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_323(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			this._MF_PERFORM_802794_189(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_16(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The modulo keeps the low six decimal digits of the date value, for example 1234567 %
			// 1000000 = 234567, which is stored as six display digits at 39896. The time value
			// keeps its low eight digits in the eight bytes at 39902.
			Display.Store32bitUU((uint)(Date.GetDate() % 1000000), _MF_WSBLOCK, 39896, 6);
			Display.Store32bitUU((uint)(Date.GetTime() % 100000000), _MF_WSBLOCK, 39902, 8);
			// Setting up to 1 is what makes xe() return true afterwards.
			this.up = 1;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_29(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Masking with 6 keeps bits 2 and 4, and the result equals 2 only when bit 2 is set
			// and bit 4 is clear: a byte of 3 gives 2 and stores 1, a byte of 6 gives 6 and stores
			// 0. Byte 37430 therefore always ends as 0 or 1.
			if ((_MF_WSBLOCK[37444] & 6) == 2)
			{
				_MF_WSBLOCK[37430] = 1;
				return;
			}
			_MF_WSBLOCK[37430] = 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_1007(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The call's result is kept in wn for _1006 to test. The arguments are 4-byte areas at
			// 34664 and 65180, a 271-byte area at 65384, and a null reference in the fourth
			// position.
			this.wn = (uint)ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915u, new Reference(_MF_WSBLOCK, 34664, 4, 185122819), new Reference(_MF_WSBLOCK, 65384, 271, -1744830464), Reference.getNull(), new Reference(_MF_WSBLOCK, 65180, 4, 185122819));
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_1006(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// _1008 runs only when the property lookup just made left wn at zero.
			this._MF_PERFORM_802794_1007(ref _MF_LCDATA);
			if (this.wn == 0U)
			{
				this._MF_PERFORM_802794_1008(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_802794_1026(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			return true;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1191114_18(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Byte 66004 serves as a scratch mask. First it holds 15, which clears the high four
			// bits of the byte at 65960. Then it holds 240, which clears the low four bits of the
			// byte at 65960 + asa - 1, and it is left holding 240. With asa = 1 both masks hit the
			// same byte, so that byte becomes 0. With asa = 0 the second mask hits the byte just
			// before 65960.
			int num = 65960;
			_MF_WSBLOCK[66004] = 15;
			_MF_WSBLOCK[num] = (byte)(_MF_WSBLOCK[num] & _MF_WSBLOCK[66004]);
			_MF_WSBLOCK[66004] = 240;
			int num4 = 65960 + ((int)_MF_LCDATA.asa - 1);
			_MF_WSBLOCK[num4] = (byte)(_MF_WSBLOCK[num4] & _MF_WSBLOCK[66004]);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1191114_5(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// wo starts at asb itself before _14 runs; _MF_PERFORM_1191114_3 instead passes the
			// last position of the run.
			this.wo = _MF_LCDATA.asb;
			this._MF_PERFORM_1191114_14(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1191114_4(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// _12 runs before _15, in that order.
			this._MF_PERFORM_1191114_12(ref _MF_LCDATA);
			this._MF_PERFORM_1191114_15(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1191114_3(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// wo becomes asb + asa - 1, the last position of a run of asa units starting at asb;
			// for example, asb = 10 and asa = 5 give 14.
			this.wo = _MF_LCDATA.asb;
			this.wo += _MF_LCDATA.asa;
			this.wo -= 1U;
			this._MF_PERFORM_1191114_14(ref _MF_LCDATA);
		}

		private void _MF_CANCEL4()
		{
			// Clears the second first-time guard. _MF_CANCEL3 calls this only while its own guard
			// is set.
			this._MF_FIRST_TIME_4 = 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xc()
		{
			// xc and xd test uo for 0 and 1; any other value makes both false. xe, xf and xg test
			// up, uq and byte 64977 for 1.
			return 0 == this.uo;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xd()
		{
			return 1 == this.uo;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xe()
		{
			return 1 == this.up;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xf()
		{
			return 1 == this.uq;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xg()
		{
			return this._MF_WSBLOCK[64977] == 1;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_INITDAT_000C3FEA(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// The guard limits this block to one run until _MF_CANCEL3 resets _MF_FIRST_TIME_3 to
			// 0.
			if (this._MF_FIRST_TIME_3 == 0)
			{
				this._MF_FIRST_TIME_3 = 1;
				// This broad fill covers 36992 bytes from 28928 and must come first: every write
				// that follows overwrites part of the range it has just set.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 28928, 32, 36992);
				byte[] lit_BLOCK = this._MF_LITBLOCK;
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 28928, lit_BLOCK, 3573, 4);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 28936, lit_BLOCK, 3577, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 28944, lit_BLOCK, 3579, 16);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 28962, 1, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 28966, lit_BLOCK, 3595, 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 28970, 17, 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 28974, 25, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 28976, lit_BLOCK, 3597, 68);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29050, lit_BLOCK, 3665, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29054, lit_BLOCK, 3667, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29058, lit_BLOCK, 3669, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29062, lit_BLOCK, 3671, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29066, lit_BLOCK, 3673, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29070, lit_BLOCK, 3675, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29074, lit_BLOCK, 3677, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29078, lit_BLOCK, 3679, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29082, lit_BLOCK, 3681, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29086, lit_BLOCK, 3683, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29090, lit_BLOCK, 3685, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29094, lit_BLOCK, 3687, 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 29098, 32, 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 29102, 32, 2);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 29106, 32, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29110, lit_BLOCK, 3689, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29114, lit_BLOCK, 3691, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29120, lit_BLOCK, 3693, 23);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29144, lit_BLOCK, 3716, 6);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29152, lit_BLOCK, 3722, 4);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29160, lit_BLOCK, 747, 2);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29168, lit_BLOCK, 3726, 256);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29424, lit_BLOCK, 3982, 256);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29680, lit_BLOCK, 4238, 15);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29696, lit_BLOCK, 4253, 15);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29712, lit_BLOCK, 4268, 256);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29968, lit_BLOCK, 4524, 24);
				this.px = null;
				this.py = 0;
				this.pz = null;
				this.qa = 0;
				this.qb = null;
				this.qc = 0;
				this.qd = null;
				this.qe = 0;
				this.qf = null;
				this.qg = 0;
				this.qh = null;
				this.qi = 0;
				this.qj = null;
				this.qk = null;
				this.ql = 0U;
				this.qm = null;
				this.qn = null;
				this.qo = 0U;
				this.qp = null;
				this.qq = 0;
				// Literal copies are mixed in with the field resets, but each writes its own array
				// range, so moving them does not change the result.
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 29992, lit_BLOCK, 4548, 20);
				this.qr = 0;
				this.qs = 0;
				this.qt = 0;
				this.qu = 0;
				this.qv = 0;
				this.qw = 0UL;
				this.qx = 0UL;
				this.qy = 0UL;
				this.qz = 0U;
				this.ra = 0U;
				this.rb = 0U;
				this.rc = 0U;
				this.rd = 0U;
				this.re = 0U;
				this.rf = 0U;
				this.rg = 0;
				// Fresh arrays are made on every run of this block, so values left from before a
				// cancel do not carry over.
				this.rh = new ulong[12];
				this.ri = new uint[12];
				Alphanumeric.InitBlock(_MF_WSBLOCK, 30144, 0, 32);
				this.rj = 0U;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 30184, 0, 8);
				this.rk = 0U;
				this.rl = 0U;
				this.rm = 0;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 30200, 0, 8);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 30224, 0, 16);
				this.rn = 0U;
				this.ro = 0U;
				this.rp = 0U;
				this.rq = 0;
				this.rr = 0;
				this.rs = 0UL;
				this.rt = 0UL;
				this.ru = 0;
				this.rv = 0U;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 30240, 0, 8);
				this.rw = 0U;
				this.rx = 0;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 30248, 0, 8);
				this.ry = 0U;
				this.distributed_000D78F7 = 0;
				this.rz = 0;
				this.sa = 0;
				_MF_WSBLOCK[30256] = 42;
				this.sb = 0U;
				this.sc = 0;
				this.sd = 0;
				this.se = 0U;
				this.sf = 0;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 34360, 0, 5);
				_MF_WSBLOCK[34366] = 0;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 34640, 0, 3);
				_MF_WSBLOCK[34648] = 70;
				Alphanumeric.InitBlock(_MF_WSBLOCK, 34656, 0, 288);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 34944, lit_BLOCK, 2863, 80);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35024, lit_BLOCK, 2943, 10);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35040, lit_BLOCK, 2953, 14);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35054, lit_BLOCK, 2967, 17);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35071, lit_BLOCK, 2984, 4);
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35075, lit_BLOCK, 2988, 3);
				// Bytes 35078 to 35295 are written as one contiguous run: 27 bytes of 3, a single
				// 2 at 35105, three literal bytes, then 187 bytes of 3. The same three literal
				// bytes are also copied to 35075.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 35078, 3, 27);
				_MF_WSBLOCK[35105] = 2;
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 35106, lit_BLOCK, 2988, 3);
				Alphanumeric.InitBlock(_MF_WSBLOCK, 35109, 3, 187);
				this.sg = 0U;
				this.sh = 0U;
				this.si = 0U;
				this.sj = 0U;
				this.sk = 0U;
				this.sl = 0U;
				this.sm = 0U;
				this.sn = 0U;
				this.so = 0U;
				this.sp = 0U;
				this.sq = 0U;
				this.sr = 0U;
				this.ss = 0U;
				this.st = 0U;
				this.su = 0U;
				this.sv = 0U;
				this.sw = 0U;
				this.sx = 0U;
				this.sy = 0U;
				this.sz = 0U;
				this.ta = 0U;
				this.tb = 0U;
				this.tc = 0;
				this.td = 0;
				this.te = 0;
				this.tf = 0;
				this.tg = 0;
				this.th = 0;
				this.ti = 0;
				this.tj = 0;
				this.tk = 0;
				this.tl = 0UL;
				this.tm = 0U;
				this.tn = 0U;
				this.to = 0U;
				this.tp = 0U;
				this.tq = 0UL;
				this.tr = 0U;
				this.ts = 0U;
				this.tt = 0UL;
				this.tu = 0UL;
				this.tv = 0U;
				this.tw = 0U;
				this.tx = 0;
				this.ty = 0;
				this.tz = 0;
				this.ua = 0;
				// Zeroes 1164 bytes from 35832 up to 36995, over the values the first fill put
				// there.
				Alphanumeric.InitBlock(_MF_WSBLOCK, 35832, 0, 1164);
				this.ub = 0U;
				this.uc = 0U;
				this.ud = 0U;
				this.ue = 0UL;
				this.uf = 0UL;
				this.ug = 0;
				this.uh = 0;
				this.ui = 0U;
				this.uj = 0U;
				this.uk = 0U;
				this.ul = 0;
				this.um = 0;
				this.un = 0;
				this.uo = 0;
				this.up = 0;
				this.uq = 0;
				this.ur = 0U;
				this.us = 0;
				this.ut = 0U;
				this.uu = 0U;
				this.uv = 0U;
				this.uw = 0U;
				this.ux = 0;
				this.uy = 0U;
				this.uz = 0U;
				this.va = 0U;
				this.vb = 0U;
				this.vc = 0U;
				this.vd = 0U;
				this.ve = 0;
				this.vf = 0;
				this.vg = 0;
				this.vh = 0UL;
				this.vi = 0UL;
				this.vj = 0U;
				this.vk = 0U;
				this.vl = 0UL;
				this.vm = 0U;
				this.vn = 0;
				this.vo = 0;
				this.vp = 0;
				this.vq = 0UL;
				this.vr = new ulong[24];
				this.vs = new ulong[11];
				this.vt = new byte[11];
				this.vu = 0UL;
				this.vv = 0U;
				this.vw = 0U;
				this.vx = 0;
				this.vy = 0U;
				this.vz = 0U;
				this.wa = 0U;
				this.wb = 0;
				this.wc = 0U;
				this.wd = 0U;
				this.we = 0U;
				this.wf = 0U;
				this.wg = 0U;
				this.wh = 0U;
				this.wi = 0U;
				this.wj = 0U;
				this.wk = 0U;
				this.wl = 0U;
				this.wm = 0;
				this.wn = 0U;
			}
		}

		private void _MF_CANCEL3()
		{
			// Cancelling only acts while the guard is set, and it resets the second guard as well.
			// While _MF_FIRST_TIME_3 is 0, _MF_FIRST_TIME_4 is left as it is.
			if (this._MF_FIRST_TIME_3 != 0)
			{
				this._MF_CANCEL4();
				this._MF_FIRST_TIME_3 = 0;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xh()
		{
			// xh and xi test the same byte 694 for 1 and for 0; any other value makes both false.
			return this._MF_WSBLOCK[694] == 1;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xi()
		{
			return this._MF_WSBLOCK[694] == 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xj()
		{
			// xj and xk compare the same 16-byte area at 13136 against different literal offsets
			// (1572 and 4568) with different second lengths (6 and 11). Each is true only when the
			// comparison returns zero.
			return Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 13136, this._MF_LITBLOCK, 1572, 16, 6) == 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xk()
		{
			return Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 13136, this._MF_LITBLOCK, 4568, 16, 11) == 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xl(byte value)
		{
			// xl and xm test a value passed in by the caller, not a stored byte.
			return 0 == value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xm(byte value)
		{
			return 1 == value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xn(byte[] _MF_ADDR, int _MF_ADDO)
		{
			// xn, xp, xo and xq read the byte 83 past the base the caller gives and test it for 0,
			// 1, 2 and 4; a value such as 3 makes all four false.
			return _MF_ADDR[_MF_ADDO + 83] == 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xo(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 83] == 1;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xp(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 83] == 2;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool xq(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 83] == 4;
		}
	}
}
