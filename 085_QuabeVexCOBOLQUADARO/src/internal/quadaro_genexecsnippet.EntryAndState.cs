/*
 * Serves the callable entry bcq, which works on a caller-supplied byte area and one large shared
 * working block, `_MF_WSBLOCK`, and returns a long result. Each call resets counters and scratch
 * fields, runs a chain of numbered steps, and chooses its result and summary messages from the
 * counters bbl, bbm, bbk and bbn and from single flag bytes in the caller area.
 * `_MF_PERFORM_1261562_40` classifies the record at the start of the working block, bumps those
 * same counters and files up to 128 records into a fixed-slot table. `_MF_INITDAT_00133FFA` fills
 * the working block and its text tables only on the first call after construction or after
 * `_MF_CANCEL`, and `_MF_CANCEL` clears that first-time flag once it has made EXTFH calls on two
 * 216-byte control areas.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

#pragma warning disable 1591
namespace QuabeVex.COBOL.QUADARO.@internal
{
#region COBOL_PROGRAM
public partial class quadaro_genexecsnippet: IObjectControl 
{
	/// <summary>
	/// Holds the per-call state that bcq passes by ref into every step, so the steps share the
	/// caller's buffer, the local scratch block and the pending return value.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		/// <summary>
		/// Caller's buffer; all flag tests and the text copies read it at offsets relative to ccb.
		/// </summary>
		public byte[] cca;
		public int ccb;
		/// <summary>
		/// A 4112-byte block allocated on each entry; message text is built in it with a 4096-byte
		/// cap.
		/// </summary>
		public byte[] _MF_LCBLOCK;
		/// <summary>
		/// Result of bcq; early returns hand back whatever value it holds at that point.
		/// </summary>
		public long _MF_RETTEMP;
	}

	/// <summary>
	/// Clears a 17496-byte record area, then compares the first bytes of the working block with
	/// three literals (19, 23 and 25 bytes long); each match runs its own steps and bumps its own
	/// counter.
	/// </summary>
	void _MF_PERFORM_1261562_40(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		Alphanumeric.InitBlock(ws, 127216, 32, 17496);
		if (Alphanumeric.CompareAlphaToAlpha(ws, 0, _MF_LITBLOCK, 6280, 19, 19) == 0)
		{
			_MF_PERFORM_1261562_41(ref _MF_LCDATA);
			_MF_PERFORM_1261562_42(ref _MF_LCDATA);
			// Saves 128 bytes of the record into the 128-byte field that bcq clears on entry.
			Buffer.BlockCopy(ws, 127218, ws, 2394808, 128);
			// The type byte at 127217 is tested against two values, so at most one of bbm or bbl
			// counts a given record; the paired bbq or bbp counts it as well when the 50-byte
			// fields at 127381 and 135637 match.
			if (ws[127217] == 50)
			{
				bbm++;
				if (Alphanumeric.CompareAlphaToAlpha(ws, 127381, ws, 135637, 50) == 0)
				{
					bbq++;
				}
			}

			if (ws[127217] == 49)
			{
				bbl++;
				if (Alphanumeric.CompareAlphaToAlpha(ws, 127381, ws, 135637, 50) == 0)
				{
					bbp++;
				}
			}

			_MF_PERFORM_1261562_43(ref _MF_LCDATA);
			bbd++;
			// The copy length grows by 361 bytes for each unit of a 3-digit display count, from a
			// base of 8471; for a count of 2 it is 8471 + 722 = 9193.
			int length = Display.Load32bitU(ws, 135596, 3) * 361;
			length = 8471 + length;
			// bbd has already been incremented, so the first record lands in slot 0 and a 129th
			// record throws before anything is written.
			int index = bbd - 1;
			if (index >= 128 || index < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}

			// Slots are 17503 bytes wide, starting at 144712; slot 2 starts at 144712 + 35006 =
			// 179718, and the 128 slots end exactly at 2385096.
			Alphanumeric.MoveAlphaToAlpha(ws, 127216, ws, 144712 + index * 17503, length, 17503);
		}

		if (Alphanumeric.CompareAlphaToAlpha(ws, 0, _MF_LITBLOCK, 6299, 23, 23) == 0)
		{
			_MF_PERFORM_1261562_44(ref _MF_LCDATA);
			// Overwrites the same 128-byte field that the first branch fills, this time from the
			// bytes at 2394676.
			Buffer.BlockCopy(ws, 2394676, ws, 2394808, 128);
			bbk++;
		}

		if (Alphanumeric.CompareAlphaToAlpha(ws, 0, _MF_LITBLOCK, 6322, 25, 25) == 0)
		{
			_MF_PERFORM_1261562_45(ref _MF_LCDATA);
			// Fills the second 128-byte field that bcq clears on entry.
			Buffer.BlockCopy(ws, 2385096, ws, 2394936, 128);
			bbn++;
		}
	}

	/// <summary>
	/// Brackets all work between ProgramEnter and ProgramExit, so the finally block runs on every
	/// early return and on every exception.
	/// </summary>
	[Callable]
	public long bcq(Reference e)
	{
		var t = new _MF_LCTYPE_1();
		RunUnitThread _MF_temploc_0 = default;
		try
		{
			_MF_temploc_0 = Control.ProgramEnter(this);
			// Local storage is allocated before initialisation, and each call gets a fresh block.
			t._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_temploc_0, 4112);
			// Does real work only on the first call; the resets that follow make every call start
			// with zeroed counters and cleared 128-byte fields.
			_MF_INITDAT_00133FFA(ref t);
			var _MF_temploc_1 = e;
			t.cca = _MF_temploc_1.Bytes;
			t.ccb = _MF_temploc_1.Index;
			bby = null;
			bbz = 0;
			bcb = null;
			bcc = 0;
			bce = null;
			bcf = 0;
			bch = null;
			bci = 0;
			bck = null;
			bcl = 0;
			bcn = null;
			bco = 0;
			Alphanumeric.InitBlock(_MF_WSBLOCK, 2394808, 32, 128);
			Alphanumeric.InitBlock(_MF_WSBLOCK, 2394936, 32, 128);
			bbl = 0;
			bbm = 0;
			bbk = 0;
			bbj = 0;
			bbn = 0;
			bbo = 0;
			bbp = 0;
			bbq = 0;
			// Stores -1 as a sentinel; a different value at the end of the call adds one more
			// summary line.
			Comp5.Store32bit(-1, _MF_WSBLOCK, 2394672);
			// Copies caller text from offset 5609 into a 265-byte field, with the length taken
			// from the 4-byte value at offset 5864. The first control area points at this field.
			Alphanumeric.MoveAlphaToAlpha(t.cca, t.ccb+5609, _MF_WSBLOCK, 2485560, (int)Comp5.Load32bitU( t.cca, t.ccb+5864, 4), 265);
			bbe = 0;
			bbd = 0;
			if (!_MF_PERFORM_1261562_0(ref t))
			{
				// The sum is computed in long so that four int counters cannot wrap; when all are
				// zero the result is 1 and no step runs.
				if ((long)bbl + bbm + bbk + bbn == 0)
				{
					t._MF_RETTEMP = 1L;
				}
				else
				{
					// bcs gates every step that follows; when it is false, only the bct branch and
					// the final result are left.
					if (bcs(t.cca, t.ccb))
					{
						if ((long)bbl + bbm > 0)
						{
							// && binds tighter than ||, so step 1 runs only when bcx is true.
							// Steps 2 and 3 run in turn while the earlier parts are false, and any
							// true part returns at once.
							if (bcx(t.cca, t.ccb) && _MF_PERFORM_1261562_1(ref t) || _MF_PERFORM_1261562_2(ref t) || _MF_PERFORM_1261562_3(ref t))
							{
								return t._MF_RETTEMP;
							}

							if (bbl != 0)
							{
								_MF_PERFORM_1261562_4(ref t);
							}

							if (bbm != 0)
							{
								_MF_PERFORM_1261562_5(ref t);
							}

							_MF_PERFORM_1261562_6(ref t);
							if (bbl != 0)
							{
								_MF_PERFORM_1261562_7(ref t);
							}

							// A byte value at 2385373 can force step 8 even when bbm is zero.
							if (bbm != 0 || _MF_WSBLOCK[2385373] == 89)
							{
								_MF_PERFORM_1261562_8(ref t);
							}

							// When one of the two counts is zero, a fixed message goes into the
							// 8157-byte field at 2458600 and step 9 runs. When bcu is true an
							// extra message and step 9 run first.
							if (bbl == 0)
							{
								if (bcu(t.cca, t.ccb))
								{
									Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6398, _MF_WSBLOCK, 2458600, 48, 8157);
									_MF_PERFORM_1261562_9(ref t);
								}

								_MF_PERFORM_1261562_10(ref t);
								Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6446, _MF_WSBLOCK, 2458600, 65, 8157);
								_MF_PERFORM_1261562_9(ref t);
								_MF_PERFORM_1261562_6(ref t);
							}

							if (bbm == 0)
							{
								if (bcu(t.cca, t.ccb))
								{
									Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6511, _MF_WSBLOCK, 2458600, 47, 8157);
									_MF_PERFORM_1261562_9(ref t);
								}

								_MF_PERFORM_1261562_11(ref t);
								Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6558, _MF_WSBLOCK, 2458600, 64, 8157);
								_MF_PERFORM_1261562_9(ref t);
								_MF_PERFORM_1261562_6(ref t);
							}

							_MF_CALLFH_jsnippets_0013431E(128, ref t);
						}

						if (_MF_PERFORM_1261562_12(ref t) || _MF_PERFORM_1261562_13(ref t) || _MF_PERFORM_1261562_14(ref t) || _MF_PERFORM_1261562_15(ref t))
						{
							return t._MF_RETTEMP;
						}

						// Handles the case that the earlier block skipped, when both counts are
						// zero, with step 3 and the same closing call.
						if (bbl == 0 && bbm == 0)
						{
							if (_MF_PERFORM_1261562_3(ref t))
							{
								return t._MF_RETTEMP;
							}

							_MF_PERFORM_1261562_6(ref t);
							_MF_CALLFH_jsnippets_0013431E(128, ref t);
						}
					}

					byte[] _MF_out;
					int _MF_outofs;
					int _MF_outl;
					int _MF_inofs;
					byte[] _MF_in;
					int _MF_outp;
					int _TOTSZ;
					// When bct is true, bbo chooses between step 16 and building a message that
					// returns bbx at once.
					if (bct(t.cca, t.ccb))
					{
						if (bbo == 0)
						{
							if (_MF_PERFORM_1261562_16(ref t))
							{
								return t._MF_RETTEMP;
							}
						}
						else
						{
							// The message is 32 literal bytes, then the caller text clipped to
							// 4064 bytes, then 11 literal bytes. With 100 bytes of text it is 143
							// bytes, and the largest case of 4107 bytes fits the 4112-byte block.
							_MF_out = t._MF_LCBLOCK;
							_MF_outofs = 0;
							_MF_outl = (int)Comp5.Load32bitU( t.cca, t.ccb+5864, 4);
							_MF_inofs = t.ccb+5609;
							_MF_in = t.cca;
							_MF_outp = 0;
							_TOTSZ = 32;
							Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 6622, _TOTSZ);
							_MF_outp = _TOTSZ+_MF_outp;
							_TOTSZ = 4096-_MF_outp;
							if (_MF_outl < _TOTSZ)
							{
								_TOTSZ = _MF_outl;
							}

							Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_in, _MF_inofs, _TOTSZ);
							_MF_outp = _TOTSZ+_MF_outp;
							_TOTSZ = 11;
							Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 6654, _TOTSZ);
							_MF_outp = _TOTSZ+_MF_outp;
							_MF_PERFORM_1261562_17(ref t);
							t._MF_RETTEMP = bbx;
							return t._MF_RETTEMP;
						}
					}

					// When bcs and bcr are both true, the step 17 calls bracket three summary
					// messages and a conditional fourth.
					if (bcs(t.cca, t.ccb) && bcr(t.cca, t.ccb))
					{
						_MF_PERFORM_1261562_17(ref t);
						_MF_out = t._MF_LCBLOCK;
						_MF_outofs = 0;
						// The trimmed copy of the 1024-byte field decides the length, so only its
						// trimmed content is appended after the 30-byte prefix.
						byte[] tmpvar_0 = Intrinsic.TrimIBM(_MF_WSBLOCK, 2477992, 1024, 2);
						_MF_outl = tmpvar_0.Length;
						_MF_inofs = 0;
						_MF_in = tmpvar_0;
						_MF_outp = 0;
						_TOTSZ = 30;
						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 6665, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						_TOTSZ = 4096-_MF_outp;
						if (_MF_outl < _TOTSZ)
						{
							_TOTSZ = _MF_outl;
						}

						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_in, _MF_inofs, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						// The one-byte trailer is appended only while space remains under the
						// 4096-byte cap.
						if (4096 > _MF_outp)
						{
							Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 0, 1);
							_MF_outp = 1+_MF_outp;
						}

						_MF_PERFORM_1261562_17(ref t);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6695, _MF_WSBLOCK, 2482088, 16, 30);
						// The count is reduced modulo 10^7 to fit the 7-byte edited field, so
						// 12345678 is shown as 2345678.
						Edited.Store32bitNumericEdited(bbl%10000000, _MF_WSBLOCK, 2482118, 7, _MF_LITBLOCK, 369, 2, _MF_LITBLOCK, 298);
						_MF_out = t._MF_LCBLOCK;
						_MF_outofs = 0;
						byte[] tmpvar_1 = Intrinsic.TrimIBM(_MF_WSBLOCK, 2482118, 7, 3);
						_MF_outl = tmpvar_1.Length;
						_MF_inofs = 0;
						_MF_in = tmpvar_1;
						_MF_outp = 0;
						_TOTSZ = 30;
						// The 30-byte label field sits directly before the 7-byte number field, at
						// 2482088 + 30 = 2482118.
						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_WSBLOCK, 2482088, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						_TOTSZ = 3;
						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 6711, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						_TOTSZ = 4096-_MF_outp;
						if (_MF_outl < _TOTSZ)
						{
							_TOTSZ = _MF_outl;
						}

						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_in, _MF_inofs, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						if (4096 > _MF_outp)
						{
							Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 0, 1);
							_MF_outp = 1+_MF_outp;
						}

						_MF_PERFORM_1261562_17(ref t);
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6714, _MF_WSBLOCK, 2482088, 15, 30);
						Edited.Store32bitNumericEdited(bbm%10000000, _MF_WSBLOCK, 2482118, 7, _MF_LITBLOCK, 369, 2, _MF_LITBLOCK, 298);
						_MF_out = t._MF_LCBLOCK;
						_MF_outofs = 0;
						byte[] tmpvar_2 = Intrinsic.TrimIBM(_MF_WSBLOCK, 2482118, 7, 3);
						_MF_outl = tmpvar_2.Length;
						_MF_inofs = 0;
						_MF_in = tmpvar_2;
						_MF_outp = 0;
						_TOTSZ = 30;
						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_WSBLOCK, 2482088, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						_TOTSZ = 3;
						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 6711, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						_TOTSZ = 4096-_MF_outp;
						if (_MF_outl < _TOTSZ)
						{
							_TOTSZ = _MF_outl;
						}

						Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_in, _MF_inofs, _TOTSZ);
						_MF_outp = _TOTSZ+_MF_outp;
						if (4096 > _MF_outp)
						{
							Alphanumeric.CopyBlock(_MF_out, _MF_outofs+_MF_outp, _MF_LITBLOCK, 0, 1);
							_MF_outp = 1+_MF_outp;
						}

						_MF_PERFORM_1261562_17(ref t);
						// Runs only when some step has replaced the -1 sentinel stored on entry.
						if (Comp5.Load32bitS(_MF_WSBLOCK, 2394672, 4) != -1)
						{
							Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 6729, _MF_WSBLOCK, 2482088, 28, 30);
							_MF_out = t._MF_LCBLOCK;
							_MF_outofs = 0;
							Buffer.BlockCopy(_MF_WSBLOCK, 2482088, _MF_out, _MF_outofs, 30);
							Buffer.BlockCopy(_MF_LITBLOCK, 6757, _MF_out, _MF_outofs + 30, 7);
							_MF_PERFORM_1261562_17(ref t);
						}
					}

					// bbx is zeroed only in first-time initialisation and is not reset on each
					// call.
					t._MF_RETTEMP = bbx;
				}
			}
		}
		finally
		{
			Control.ProgramExit(_MF_temploc_0);
		}

		return t._MF_RETTEMP;
	}

	/// <summary>
	/// True when the caller byte at 1543 equals either of two values.
	/// </summary>
	private bool bcr(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool result = _MF_ADDR[_MF_ADDO + 1543] == 121;
		if (!result)
		{
			result = _MF_ADDR[_MF_ADDO + 1543] == 89;
		}

		return result;
	}

	/// <summary>
	/// bcs through bda each test one caller byte, at offsets 1569 through 1577, against a fixed
	/// value.
	/// </summary>
	private bool bcs(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1569] == 116;
	}

	private bool bct(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1570] == 104;
	}

	private bool bcu(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1571] == 114;
	}

	private bool bcv(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1572] == 118;
	}

	private bool bcw(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1573] == 118;
	}

	private bool bcx(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1574] == 118;
	}

	private bool bcy(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1575] == 118;
	}

	private bool bcz(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1576] == 118;
	}

	private bool bda(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1577] == 118;
	}

	void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] ws = _MF_WSBLOCK;
		// The first-time flag keeps this block from running again until `_MF_CANCEL` resets the
		// flag.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			// Fills the whole 2486568-byte block, which is the size the constructor allocates.
			Alphanumeric.InitBlock(ws, 0, 32, 2486568);
			byte[] lit = _MF_LITBLOCK;
			// Both 216-byte control areas start from the same literal. At offsets 168 and 160 each
			// then receives pointers into the working block.
			Alphanumeric.CopyBlock(ws, 2486136, lit, 6764, 216);
			Comp5.Store64bit(Reference.GetPointer64(ws, 2485560, 0, this), ws, 2486136 + 168);
			Comp5.Store64bit(Reference.GetPointer64(ws, 0, 0, this), ws, 2486136 + 160);
			Alphanumeric.CopyBlock(ws, 2486352, lit, 6764, 216);
			Comp5.Store64bit(Reference.GetPointer64(ws, 2485832, 0, this), ws, 2486352 + 168);
			Comp5.Store64bit(Reference.GetPointer64(ws, 63496, 0, this), ws, 2486352 + 160);
			bbc = 0;
			bbd = 0;
			bbe = 0;
			bbf = 0;
			bbg = 0;
			bbh = 0;
			bbi = 0;
			bbj = 0;
			bbk = 0;
			bbl = 0;
			bbm = 0;
			bbn = 0;
			bbo = 0;
			bbp = 0;
			bbq = 0;
			bbr = 0;
			// Builds fixed tables of 60-byte text entries: 6 at 2482128, 11 at 2482488, 35 at
			// 2483152 and 5 at 2485256. Some entries are fill-only, and some reuse the same
			// literal.
			Alphanumeric.MoveAlphaToAlpha(lit, 6980, ws, 2482128, 24, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7004, ws, 2482128 + 60, 36, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7040, ws, 2482128 + 120, 28, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7068, ws, 2482128 + 180, 32, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7100, ws, 2482128 + 240, 35, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7135, ws, 2482128 + 300, 34, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7169, ws, 2482488, 27, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7196, ws, 2482488 + 60, 27, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7223, ws, 2482488 + 120, 21, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7244, ws, 2482488 + 180, 48, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7292, ws, 2482488 + 240, 44, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7336, ws, 2482488 + 300, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7382, ws, 2482488 + 360, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7428, ws, 2482488 + 420, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7474, ws, 2482488 + 480, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7520, ws, 2482488 + 540, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7566, ws, 2482488 + 600, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7612, ws, 2483152, 24, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7636, ws, 2483152 + 60, 38, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7674, ws, 2483152 + 120, 36, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7710, ws, 2483152 + 180, 33, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7743, ws, 2483152 + 240, 32, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7775, ws, 2483152 + 300, 41, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7816, ws, 2483152 + 360, 45, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7861, ws, 2483152 + 420, 43, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7904, ws, 2483152 + 480, 40, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7944, ws, 2483152 + 540, 48, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 2258, ws, 2483152 + 600, 12, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7992, ws, 2483152 + 660, 30, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8022, ws, 2483152 + 720, 44, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8066, ws, 2483152 + 780, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8112, ws, 2483152 + 840, 20, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8132, ws, 2483152 + 900, 17, 60);
			Alphanumeric.InitBlock(ws, 2483152 + 960, 32, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8149, ws, 2483152 + 1020, 51, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8200, ws, 2483152 + 1080, 31, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8231, ws, 2483152 + 1140, 48, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8279, ws, 2483152 + 1200, 39, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8318, ws, 2483152 + 1260, 42, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8360, ws, 2483152 + 1320, 39, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8399, ws, 2483152 + 1380, 37, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 2258, ws, 2483152 + 1440, 12, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 7992, ws, 2483152 + 1500, 30, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8436, ws, 2483152 + 1560, 59, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8495, ws, 2483152 + 1620, 47, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8132, ws, 2483152 + 1680, 17, 60);
			Alphanumeric.InitBlock(ws, 2483152 + 1740, 32, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8542, ws, 2483152 + 1800, 31, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8231, ws, 2483152 + 1860, 48, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 2258, ws, 2483152 + 1920, 12, 60);
			Alphanumeric.InitBlock(ws, 2483152 + 1980, 32, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8573, ws, 2483152 + 2040, 23, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8596, ws, 2485256, 47, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8643, ws, 2485256 + 60, 46, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8689, ws, 2485256 + 120, 43, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8732, ws, 2485256 + 180, 40, 60);
			Alphanumeric.MoveAlphaToAlpha(lit, 8772, ws, 2485256 + 240, 46, 60);
			bbs = 0;
			bbt = 0;
			bbu = 0;
			bbv = 0;
			bbw = 0;
			bbx = 0L;
		}
	}

	/// <summary>
	/// Acts only after initialisation. Each control area whose byte at offset 7 is below 128 gets
	/// an EXTFH call.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			if (128 > _MF_WSBLOCK[2486136+7])
			{
				// Each area keeps its own GARDELIO instance cached in `_MF_CIPTR_7` or
				// `_MF_CIPTR_8`, which is loaded on first use.
				IObjectControl _MF_cip = _MF_CIPTR_7;
				if (null == _MF_cip)
				{
					this._MF_CIPTR_7 = Control.Load(typeof(GARDELIO).TypeHandle, this);
					_MF_cip = _MF_CIPTR_7;
				}

				var _MF_CT = (GARDELIO)_MF_cip;
				// Sets the two-byte field at offset 68 that is passed as the first argument,
				// alongside the whole 216-byte area.
				_MF_WSBLOCK[2486136+68] = 250;
				_MF_WSBLOCK[2486136+69] = 128;
				_MF_CT.EXTFH(new Reference(_MF_WSBLOCK, 2486136+68, 2), new Reference(_MF_WSBLOCK, 2486136, 216));
			}

			if (128 > _MF_WSBLOCK[2486352+7])
			{
				IObjectControl _MF_cip0 = _MF_CIPTR_8;
				if (null == _MF_cip0)
				{
					this._MF_CIPTR_8 = Control.Load(typeof(GARDELIO).TypeHandle, this);
					_MF_cip0 = _MF_CIPTR_8;
				}

				var _MF_CT = (GARDELIO)_MF_cip0;
				_MF_WSBLOCK[2486352+68] = 250;
				_MF_WSBLOCK[2486352+69] = 128;
				_MF_CT.EXTFH(new Reference(_MF_WSBLOCK, 2486352+68, 2), new Reference(_MF_WSBLOCK, 2486352, 216));
			}

			// Resetting the flag makes the next bcq call rebuild the whole working block.
			_MF_FIRST_TIME_1 = 0;
		}
	}

	public quadaro_genexecsnippet()
	{
		_MF_FIRST_TIME_1 = 0;
		// The working block is allocated once for each instance and is shared by all calls to it.
		_MF_WSBLOCK = new byte[2486568];
	}
}
#endregion
}
