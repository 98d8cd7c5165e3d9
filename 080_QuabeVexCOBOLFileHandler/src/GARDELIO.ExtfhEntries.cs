/*
 * Exposes seven callable entry points of GARDELIO and the first stage of the wt entry. Each entry
 * takes the instance monitor, enters the run unit, allocates a fresh 15016-byte local block, binds
 * its arguments into a per-call _MF_LCTYPE_1 record and runs one perform routine, then releases
 * the monitor and run unit in a finally block and returns _MF_RETTEMP. The local block and record
 * belong to one call, while _MF_WSBLOCK and instance fields such as lf, mf, nb and nv persist and
 * are shared across calls, which is why the monitor is held. For wt, the result is the signed
 * big-endian word at working-storage offsets 15464–15467 as it stands when the main step ends.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Main step of wt; the first argument's 2-byte code sits at ahm/ahn and the second
		/// argument's block at ahx/ahy. Returns true when it has already set _MF_RETTEMP and the
		/// caller must stop. Returns false when it ran to the end, leaving the caller to read the
		/// result.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private global::System.Boolean _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The local alias points at the same array as the field, so every write through it
			// lands in the instance's shared working storage.
			global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// This check runs on every call: while the 4-byte unsigned value at working-storage
			// offset 8 is zero, _MF_PERFORM_346_2 runs first.
			if (0 == global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 8, 4))
			{
				_MF_PERFORM_346_2(ref _MF_LCDATA);
			}
			// Gate on lf: the block runs only while lf is 0. Because lf is set to 1 before
			// _MF_PERFORM_346_3 runs, the block is skipped on later calls even if that routine
			// throws.
			if (0 == this.lf)
			{
				this.lf = 1;
				_MF_PERFORM_346_3(ref _MF_LCDATA);
				if (1 == this.lx)
				{
					// Local 14048 is set from the 2-byte literal at 324 before _MF_PERFORM_346_16
					// runs, so the comparison after it detects whether that routine changed the
					// value.
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
					// An mf value of 0x80 moves the 11-byte literal at 2561 into the 16-byte field
					// at working-storage 13136; any other value moves the 6-byte literal at 1473
					// there.
					if (0x80 == this.mf)
					{
						global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 2561, _MF_WSBLOCK, 13136, 11, 16);
					}
					else
					{
						global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1473, _MF_WSBLOCK, 13136, 6, 16);
					}
					_MF_PERFORM_346_16(ref _MF_LCDATA);
					// If _MF_PERFORM_346_16 changed local 14048, those 2 bytes are written into
					// the first two bytes of the caller's second argument. The call then ends with
					// the current result and skips everything below.
					if (0 != global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2))
					{
						global::System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LCDATA.ahx, _MF_LCDATA.ahy, 2);
						// Bytes 15464..15467 are combined big-endian, and only the first is
						// sign-extended. For example, FF FF FF FE gives -1, then -1, then -2, and
						// 00 00 01 02 gives 258.
						_MF_LCDATA._MF_RETTEMP = (((((
							unchecked((global::System.SByte)_MF_WSBLOCK[15464]) << 8)
							+ _MF_WSBLOCK[15465]) << 8)
							+ _MF_WSBLOCK[15466]) << 8)
							+ _MF_WSBLOCK[15467];
						return true;
					}
				}
			}
			// When the caller's 2-byte code equals the literal at 696, the call ends here. The
			// resets and copies below do not run.
			if (0 == global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahm, _MF_LCDATA.ahn, _MF_LITBLOCK, 696, 2))
			{
				_MF_LCDATA._MF_RETTEMP = (((((
					unchecked((global::System.SByte)_MF_WSBLOCK[15464]) << 8)
					+ _MF_WSBLOCK[15465]) << 8)
					+ _MF_WSBLOCK[15466]) << 8)
					+ _MF_WSBLOCK[15467];
				return true;
			}
			
			// Sets up the local block for this request: 255 goes to 14412, the caller's code to
			// 368 (tested at the next branch and copied to working-storage 4042), 14048 is reset
			// from the literal at 324, and amg is cleared.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(255, _MF_LCDATA._MF_LCBLOCK, 14412);
			global::System.Buffer.BlockCopy(_MF_LCDATA.ahm, _MF_LCDATA.ahn, _MF_LCDATA._MF_LCBLOCK, 368, 2);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
			_MF_LCDATA.amg = 0;
			
			// Fills 260 bytes from working-storage 4046 with byte 32, the ASCII space, and copies
			// the literal at 696 into 4040 and 4038 before _MF_PERFORM_346_17 runs. Offset 4038
			// may be overwritten in the branch below.
			global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 4046, 32, 260);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4040, _MF_LITBLOCK, 696, 2);
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4038, _MF_LITBLOCK, 696, 2);
			_MF_PERFORM_346_17(ref _MF_LCDATA);
			// Runs only when byte 4 of the caller's block is 1 and the code at local 368 differs
			// from the literal at 590. The same byte-4 test later picks the offset for the 4-byte
			// value at 14296.
			if (1 == _MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] && 0 != global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 590, 2))
			{
				// These copies fill the contiguous span 4032..4045 of working storage. Offset 4032
				// gets 4 bytes from +70, 4036 gets 2 bytes from +54, 4038 gets 2 bytes from +0,
				// and 4042 gets the code. Offset 4044 gets byte +7 and 4045 gets byte +5.
				global::System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_WSBLOCK, 4042, 2);
				global::System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 54, _MF_WSBLOCK, 4036, 2);
				global::System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 70, _MF_WSBLOCK, 4032, 4);
				global::System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_WSBLOCK, 4038, 2);
				_MF_WSBLOCK[4044] = _MF_LCDATA.ahx[_MF_LCDATA.ahy + 7];
				_MF_WSBLOCK[4045] = _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5];
				// nb changes only when mf is 0x80; otherwise it keeps whatever an earlier call
				// left in it.
				if (0x80 == this.mf)
				{
					// A value of 2 in the 4-byte field at local 384 forces nb to 0. Any other
					// value loads nb from the caller's block.
					if (2 != global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4))
					{
						GARDELIO gardelio = this;
						global::System.Byte[] _MF_LINK_JSEB = _MF_LCDATA.ahx;
						int _MF_LNKO_JSEB = _MF_LCDATA.ahy + 100;
						int _MF_LNKE_JSEB = _MF_LNKO_JSEB + 3;
						// Reads the 4 bytes at +100 big-endian: it starts with the first byte, and
						// the loop runs three times until the index reaches start+3. For example,
						// 00 00 10 00 gives 4096. A leading byte of 0x80 or more shifts into the
						// sign bit, and the unchecked cast keeps the bit pattern, so 80 00 00 01
						// becomes 0x80000001.
						int _MF_SLACK5 = _MF_LINK_JSEB[_MF_LNKO_JSEB];
						do
						{
							_MF_LNKO_JSEB = 1 + _MF_LNKO_JSEB;
							_MF_SLACK5 = (_MF_SLACK5 << 8) + _MF_LINK_JSEB[_MF_LNKO_JSEB];
						} while (_MF_LNKO_JSEB != _MF_LNKE_JSEB);
						gardelio.nb = unchecked((uint)_MF_SLACK5);

					}
					else
					{
						this.nb = 0;
					}
				}
			}
			// An all-ones value (uint.MaxValue) at working-storage 44 skips this whole block,
			// including _MF_PERFORM_346_18.
			if (uint.MaxValue != global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 44, 4))
			{
				// When xn(aly) holds, the caller's first two bytes go to local 14422 and a 4-byte
				// big-endian value from the caller's block goes to 14296. When it fails, both
				// fields are reset from literals.
				if (xn(_MF_LCDATA.aly))
				{
					global::System.Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LCDATA._MF_LCBLOCK, 14422, 2);
					// Byte 4 set to 1 selects the value at +152; any other byte-4 value uses +31.
					// Both use the same 4-byte big-endian read as the nb load.
					if (1 == _MF_LCDATA.ahx[_MF_LCDATA.ahy + 4])
					{
						global::System.Byte[] _MF_LINK_JSEB = _MF_LCDATA.ahx;
						int _MF_LNKO_JSEB = _MF_LCDATA.ahy + 152;
						int _MF_LNKE_JSEB = _MF_LNKO_JSEB + 3;
						int _MF_SLACK5 = _MF_LINK_JSEB[_MF_LNKO_JSEB];
						do
						{
							_MF_LNKO_JSEB = 1 + _MF_LNKO_JSEB;
							_MF_SLACK5 = (_MF_SLACK5 << 8) + _MF_LINK_JSEB[_MF_LNKO_JSEB];
						} while (_MF_LNKO_JSEB != _MF_LNKE_JSEB);
						global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_SLACK5, _MF_LCDATA._MF_LCBLOCK, 14296);

					}
					else
					{
						global::System.Byte[] _MF_LINK_JSEB = _MF_LCDATA.ahx;
						int _MF_LNKO_JSEB = _MF_LCDATA.ahy + 31;
						int _MF_LNKE_JSEB = _MF_LNKO_JSEB + 3;
						int _MF_SLACK5 = _MF_LINK_JSEB[_MF_LNKO_JSEB];
						do
						{
							_MF_LNKO_JSEB = 1 + _MF_LNKO_JSEB;
							_MF_SLACK5 = (_MF_SLACK5 << 8) + _MF_LINK_JSEB[_MF_LNKO_JSEB];
						} while (_MF_LNKO_JSEB != _MF_LNKE_JSEB);
						global::QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_SLACK5, _MF_LCDATA._MF_LCBLOCK, 14296);
					}
				}
				else
				{
					// Resets local 14422 from the 2-byte literal at 324 and local 14296 from the
					// 4-byte literal at 0.
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14422, _MF_LITBLOCK, 324, 2);
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14296, _MF_LITBLOCK, 0, 4);
				}
				// Runs after either branch, so _MF_PERFORM_346_18 always sees 14422 and 14296
				// freshly set.
				_MF_PERFORM_346_18(ref _MF_LCDATA);
			}
			// false tells the caller that _MF_RETTEMP has not been set on this path.
			return false;
		}

		/// <summary>
		/// Wrapper for wt. It zeroes local byte 84, runs the main step, and sets the result itself
		/// when the main step fell through. Both outcomes return true.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private global::System.Boolean _MF_PERFORM_346_356(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			global::System.Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			// Forced to zero after _MF_INITDAT_0000015A has run, so whatever value that routine
			// gives byte 84 is overridden before the main step.
			_MF_LCDATA._MF_LCBLOCK[84] = 0x00;
			if (!_MF_PERFORM_346_0(ref _MF_LCDATA))
			{
				// Read after _MF_PERFORM_346_17 and _MF_PERFORM_346_18 have run, so this result
				// reflects any change they made to 15464..15467.
				_MF_LCDATA._MF_RETTEMP = (((((
					unchecked((global::System.SByte)_MF_WSBLOCK[15464]) << 8)
					+ _MF_WSBLOCK[15465]) << 8)
					+ _MF_WSBLOCK[15466]) << 8)
					+ _MF_WSBLOCK[15467];
				return true;
			}
			return true;
		}

		/// <summary>
		/// The first argument is bound to ahm/ahn and the second to ahx/ahy. A Reference carries
		/// the caller's array and index, so writes such as the 2-byte store in the main step go
		/// straight into the caller's buffer.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 wt(global::QuabeVex.COBOL.Program.Reference _MF_BYREF_1, global::QuabeVex.COBOL.Program.Reference _MF_BYREF_2)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			// __lock1 records whether the monitor was actually taken, so finally exits only a
			// monitor that was entered. ProgramExit runs even if ProgramEnter never returned, in
			// which case it gets the default thread value.
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// Local storage is allocated anew on each call, and offsets up to 14423 are used
				// by the main step. Nothing in it survives between calls; only working storage
				// does.
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Reference _MF_TMPREFH = _MF_BYREF_1;
				_MF_LCDATA.ahm= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahn= _MF_TMPREFH.Index;
				// Linkage pairs for arguments wt does not receive are set to null and 0.
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				_MF_TMPREFH = _MF_BYREF_2;
				_MF_LCDATA.ahx= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahy= _MF_TMPREFH.Index;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				// The Boolean result is ignored; the call's outcome travels in _MF_RETTEMP.
				_MF_PERFORM_346_356(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			// Read after finally. If an exception escapes, no value is returned and the exception
			// propagates.
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// Binds its arguments exactly as wt does, to ahm/ahn and ahx/ahy, but runs
		/// _MF_PERFORM_346_355. The return value is whatever that routine leaves in _MF_RETTEMP.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 EXTFH(global::QuabeVex.COBOL.Program.Reference _MF_BYREF_1, global::QuabeVex.COBOL.Program.Reference _MF_BYREF_2)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Reference _MF_TMPREFH = _MF_BYREF_1;
				_MF_LCDATA.ahm= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahn= _MF_TMPREFH.Index;
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				_MF_TMPREFH = _MF_BYREF_2;
				_MF_LCDATA.ahx= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahy= _MF_TMPREFH.Index;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				_MF_PERFORM_346_355(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// The byte array and int are copied into ajv and ajw for _MF_PERFORM_346_354. They are
		/// written back only after finally completes normally, so the caller sees a replaced array
		/// or new int only when no exception escaped.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 MFFHDN(ref global::System.Byte[] _MF_BYREF_1, ref global::System.Int32 _MF_BYREF_2)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				// Every Reference pair is nulled, because this entry receives no Reference
				// arguments.
				_MF_LCDATA.ahm= null;
				_MF_LCDATA.ahn= 0;
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				_MF_LCDATA.ahx= null;
				_MF_LCDATA.ahy= 0;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				// Assigned after the clearing above, so the by-ref values are what
				// _MF_PERFORM_346_354 sees.
				_MF_LCDATA.ajv = _MF_BYREF_1;
				_MF_LCDATA.ajw = _MF_BYREF_2;
				_MF_PERFORM_346_354(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			_MF_BYREF_1 = _MF_LCDATA.ajv;
			_MF_BYREF_2 = _MF_LCDATA.ajw;
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// Its single Reference is bound to the ahx/ahy pair, the slot wt and EXTFH use for their
		/// second argument, while ahm/ahn stay null. INODD is assigned into the record and assigned
		/// back after finally.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 EXTFH_SETLINK(global::QuabeVex.COBOL.Program.Reference _MF_BYREF_1, ref INOUTDD INODD)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				_MF_LCDATA.ahm= null;
				_MF_LCDATA.ahn= 0;
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				global::QuabeVex.COBOL.Program.Reference _MF_TMPREFH = _MF_BYREF_1;
				_MF_LCDATA.ahx= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahy= _MF_TMPREFH.Index;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				// Set after the linkage clearing so _MF_PERFORM_346_353 works on the caller's
				// INODD value.
				_MF_LCDATA.INODD = INODD;
				_MF_PERFORM_346_353(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			// Skipped if an exception escapes, in which case the caller's INODD keeps its prior
			// value.
			INODD = _MF_LCDATA.INODD;
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// The uint is carried in and out through aip around _MF_PERFORM_346_352 and written back
		/// only after normal completion.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 MF_AR_LOCKINFO(ref System.UInt32 _MF_BYREF_1)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				_MF_LCDATA.ahm= null;
				_MF_LCDATA.ahn= 0;
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				_MF_LCDATA.ahx= null;
				_MF_LCDATA.ahy= 0;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				_MF_LCDATA.aip = _MF_BYREF_1;
				_MF_PERFORM_346_352(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			_MF_BYREF_1 = _MF_LCDATA.aip;
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// The first argument is stored in the instance field nv before any linkage is set up, so
		/// it persists beyond this call. The argument itself is only read and never assigned back.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 SRVCALLBACK(ref System.UInt32 _MF_BYREF_1, global::QuabeVex.COBOL.Program.Reference _MF_BYREF_2)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				this.nv = _MF_BYREF_1;
				global::QuabeVex.COBOL.Program.Reference _MF_TMPREFH = _MF_BYREF_2;
				// Copies 8 bytes from the caller's reference into working-storage 12504. When the
				// reference has no array, those 8 bytes keep the value from earlier calls.
				if (null != _MF_TMPREFH.Bytes)
				{
					global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(this._MF_WSBLOCK, 12504, _MF_TMPREFH.Bytes, _MF_TMPREFH.Index, 8);
				}
				_MF_LCDATA.ahm= null;
				_MF_LCDATA.ahn= 0;
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				_MF_LCDATA.ahx= null;
				_MF_LCDATA.ahy= 0;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				// Runs with every linkage pair null, so _MF_PERFORM_346_351 works only from nv,
				// working storage and the local block.
				_MF_PERFORM_346_351(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// Binds its arguments as wt and EXTFH do, to ahm/ahn and ahx/ahy, and runs
		/// _MF_PERFORM_346_350, returning whatever that routine leaves in _MF_RETTEMP.
		/// </summary>
		[global::QuabeVex.COBOL.Info.CallableAttribute()]
		public global::System.Int32 ESDSFH(global::QuabeVex.COBOL.Program.Reference _MF_BYREF_1, global::QuabeVex.COBOL.Program.Reference _MF_BYREF_2)
		{
			_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread _MF_MAIN_THREAD = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			bool __lock1 = false;
			global::QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref __lock1);
			try
			{
				_MF_MAIN_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_LCDATA._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_MAIN_THREAD, 15016);
				_MF_INITDAT_0000015A(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Reference _MF_TMPREFH = _MF_BYREF_1;
				_MF_LCDATA.ahm= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahn= _MF_TMPREFH.Index;
				_MF_LCDATA.ahp= null;
				_MF_LCDATA.ahq= 0;
				_MF_LCDATA.ahr= null;
				_MF_LCDATA.ahs= 0;
				_MF_LCDATA.ahu= null;
				_MF_LCDATA.ahv= 0;
				_MF_TMPREFH = _MF_BYREF_2;
				_MF_LCDATA.ahx= _MF_TMPREFH.Bytes;
				_MF_LCDATA.ahy= _MF_TMPREFH.Index;
				_MF_LCDATA.ahz= null;
				_MF_LCDATA.aia= 0;
				_MF_LCDATA.aib= null;
				_MF_LCDATA.aic= 0;
				_MF_LCDATA.aid= null;
				_MF_LCDATA.aie= 0;
				_MF_LCDATA.aif= null;
				_MF_LCDATA.aig= 0;
				_MF_LCDATA.aih= null;
				_MF_LCDATA.aii= 0;
				_MF_LCDATA.aij= null;
				_MF_LCDATA.aik= 0;
				_MF_LCDATA.ail= null;
				_MF_LCDATA.aim= 0;
				_MF_LCDATA.ain= null;
				_MF_LCDATA.aio= 0;
				_MF_LCDATA.air= null;
				_MF_LCDATA.ais= 0;
				_MF_LCDATA.ait= null;
				_MF_LCDATA.aiu= 0;
				_MF_LCDATA.aiv= null;
				_MF_LCDATA.aiw= 0;
				_MF_LCDATA.aix= null;
				_MF_LCDATA.aiy= 0;
				_MF_LCDATA.aiz= null;
				_MF_LCDATA.aja= 0;
				_MF_LCDATA.ajb= null;
				_MF_LCDATA.ajc= 0;
				_MF_LCDATA.ajd= null;
				_MF_LCDATA.aje= 0;
				_MF_LCDATA.ajf= null;
				_MF_LCDATA.ajg= 0;
				_MF_LCDATA.ajh= null;
				_MF_LCDATA.aji= 0;
				_MF_LCDATA.ajm= null;
				_MF_LCDATA.ajn= 0;
				_MF_LCDATA.ajo= null;
				_MF_LCDATA.ajp= 0;
				_MF_LCDATA.ajq= null;
				_MF_LCDATA.ajr= 0;
				_MF_LCDATA.ajt= null;
				_MF_LCDATA.aju= 0;
				_MF_LCDATA.ajx= null;
				_MF_LCDATA.ajy= 0;
				_MF_LCDATA.ajz= null;
				_MF_LCDATA.aka= 0;
				_MF_LCDATA.akb= null;
				_MF_LCDATA.akc= 0;
				_MF_LCDATA.ake= null;
				_MF_LCDATA.akf= 0;
				_MF_LCDATA.akg= null;
				_MF_LCDATA.akh= 0;
				_MF_LCDATA._MF_LINK_JSEB = null;
				_MF_LCDATA._MF_LNKO_JSEB = 0;
				_MF_LCDATA.aki = null;
				_MF_LCDATA.akj = 0;
				_MF_LCDATA.akk = null;
				_MF_LCDATA.akl = 0;
				_MF_LCDATA.akm = null;
				_MF_LCDATA.akn = 0;
				_MF_LCDATA.ako = null;
				_MF_LCDATA.akp = 0;
				_MF_PERFORM_346_350(ref _MF_LCDATA);
			}
			finally
			{
				if (__lock1)
				{
					global::QuabeVex.COBOL.Program.Threading.MonitorExit(this);
				}
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_MAIN_THREAD);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}
	}
}
