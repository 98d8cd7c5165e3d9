/*
 * Runs the callable entry points of BSIO and the setup they depend on, all on one working-storage
 * byte array (_MF_WSBLOCK) that persists between calls on the same instance. Each public method
 * brackets its work with ProgramEnter/ProgramExit, resets the linkage slot pairs, binds its
 * arguments to fixed pairs and performs one method. It then returns the signed 32-bit value stored
 * most significant byte first at 11936-11939. STRIPE_INITIALIZE reaches _MF_PERFORM_346_0, which
 * runs tracing setup, an OS query and the 2048-byte area setup, each guarded by a flag so repeated
 * calls skip finished work.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class BSIO : global::QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Tracing setup, guarded by the word at 10536: it returns at once when that word is
		/// nonzero, and both of its own exits store 288 there before calling _MF_PERFORM_346_105,
		/// so the lookup is done once. After the lookup, 10552 ends up holding either the 4-byte
		/// literal at offset 0 or a computed power of two, depending on the lookup result and the
		/// level read into 10548.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_1(ref BSIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10536, 4) != 0u)
			{
				return;
			}
			global::System.Buffer.BlockCopy(_MF_LITBLOCK, 66, ws, 11176, 12);
			// The return code goes into br, and the call's 4-byte output lands at 10544, which the
			// level query below reads back.
			br = (uint)global::QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_TRACER_GET(1073741824u, new global::QuabeVex.COBOL.Program.Reference(ws, 11176, 16, -1744830464), new global::QuabeVex.COBOL.Program.Reference(ws, 10544, 4, 185122819));
			// On a nonzero return code the setup is still marked done with 288, so it is not
			// retried on later calls, and 10552 gets the literal before 105 runs.
			if (br != 0u)
			{
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(288, ws, 10536);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10552, _MF_LITBLOCK, 0, 4);
				_MF_PERFORM_346_105(ref _MF_LCDATA);
				return;
			}
			// br is overwritten here but not tested; only the level written into 10548 decides the
			// next branch.
			br = (uint)global::QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_TRACER_LEVEL_GET(0u, new global::QuabeVex.COBOL.Program.Reference(ws, 10544, 4, 185122819), new global::QuabeVex.COBOL.Program.Reference(ws, 10548, 4, 185122819));
			// An all-ones level (uint.MaxValue) takes the literal path instead of the computed
			// value.
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10548, 4) == uint.MaxValue)
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10552, _MF_LITBLOCK, 0, 4);
			}
			else
			{
				// The shift count at 11216 is set to 1 and then decremented, leaving 0. The loop
				// doubles 10552 once per count, so a count of n leaves 2 to the n there; with 0 it
				// stays 1.
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, ws, 11216);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 11216, 4) - 1, ws, 11216);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, ws, 10552);
				for (uint shifts = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 11216, 4); shifts != 0; shifts--)
				{
					global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10552, 4) * 2, ws, 10552);
				}
				// 11192 is reused: it first receives the literal, then, after one call to 106 with
				// the 4-byte literal from offset 78 in 11400, it becomes the loop's 1-based index.
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 11192, _MF_LITBLOCK, 0, 4);
				global::System.Buffer.BlockCopy(_MF_LITBLOCK, 78, ws, 11400, 4);
				_MF_PERFORM_346_106(ref _MF_LCDATA);
				global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, ws, 11192);
				// Walks ten 8-byte entries from 10824 (index 1 at 10824, index 10 at 10896),
				// copying each into 11400 before calling 106. The index lives in working storage,
				// so 106 has to leave 11192 untouched for the loop to make exactly ten passes.
				while (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 11192, 4) <= 10)
				{
					global::System.Buffer.BlockCopy(ws, 10824 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 11192, 4) - 1) * 8, ws, 11400, 8);
					_MF_PERFORM_346_106(ref _MF_LCDATA);
					global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 11192, 4) + 1, ws, 11192);
				}
			}
			// Reached after either level branch; it marks setup done and finishes through 105, as
			// the failed-lookup path does.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(288, ws, 10536);
			_MF_PERFORM_346_105(ref _MF_LCDATA);
		}

		/// <summary>
		/// Prepares the handler: runs tracing setup while 10536 is 0 and queries the OS once. Then,
		/// while the 64-bit value at 136 is zero, it sizes and clears a 2048-byte area and fills
		/// the fields at 112-128 through a chain of performs. Each branch compares the status at
		/// 11936 with the literal at offset 0. A mismatch after 41 sends control to 91 and leaves
		/// 136 zero, so the next call repeats this part.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_346_0(ref BSIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 10536, 4) == 0u)
			{
				_MF_PERFORM_346_1(ref _MF_LCDATA);
			}
			// Runs only while bq is 0 and sets it to 1, so later calls skip it while bq stays 1.
			// The four copies into 296 overlap: the 2-byte copies overwrite the start of the
			// 6-byte one, and the 4-byte copy overwrites its end. This leaves 296-297 from literal
			// offset 88 and 298-301 from literal offset 0.
			if (0 == bq)
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 296, _MF_LITBLOCK, 82, 6);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 296, _MF_LITBLOCK, 6, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 296, _MF_LITBLOCK, 88, 2);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 298, _MF_LITBLOCK, 0, 4);
				bq = 1;
				// Clears the 28-byte block passed to CBL_GET_OS_INFO and puts the 2-byte literal
				// from offset 90 at its start before the call.
				global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(ws, 10496, 0, 28);
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 10496, _MF_LITBLOCK, 90, 2);
				int status = global::QuabeVex.COBOL.Runtime.OsInfoAPI.CBL_GET_OS_INFO(new global::QuabeVex.COBOL.Program.Reference(ws, 10496, 28, -1744830464));
				// Stores the int result most significant byte first into 11936-11939, the layout
				// every entry point decodes on return; for example 0x00000102 becomes 00 00 01 02.
				ws[11939] = (byte)status;
				ws[11938] = (byte)(status >>= 8);
				ws[11937] = (byte)(status >>= 8);
				ws[11936] = (byte)(status >> 8);
			}
			// A nonzero 64-bit value at 136 makes the method return here. That value is set
			// further down only after the status check passes, so a completed setup is not redone.
			if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 136, 8) != 0)
			{
				return;
			}
			// 2048 is stored into 144 and 176 before 41 runs. The area later cleared through ct/cu
			// is also 2048 bytes, so these values and that clear have to change together.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(2048, ws, 144);
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(2048, ws, 176);
			_MF_PERFORM_346_41(ref _MF_LCDATA);
			// Any difference from the literal sends control to 91 and returns with 136 still zero.
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
			{
				_MF_PERFORM_346_91(ref _MF_LCDATA);
				return;
			}
			// The 64-bit value at 152 is copied into 136 and turned into a Reference. Its byte
			// array and index fill the ct and cu slots, which every entry point sets to null/0, so
			// this is where they first get a target.
			global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 152, 8), ws, 136);
			global::QuabeVex.COBOL.Program.Reference reference = global::QuabeVex.COBOL.Program.Reference.GetReference((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(ws, 136, 8), 0, this);
			_MF_LCDATA.ct = reference.Bytes;
			_MF_LCDATA.cu = reference.Index;
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(256, ws, 148);
			// Zeroes 2048 bytes starting at index cu of ct, so that array must hold at least cu +
			// 2048 bytes.
			global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.ct, _MF_LCDATA.cu, 0, 2048);
			_MF_PERFORM_346_92(ref _MF_LCDATA);
			// 132 is cleared before 93 runs and then replaced with the low byte of the 32-bit
			// value at 188; larger values are cut to 8 bits, so 300 gives 44.
			ws[132] = 0;
			_MF_PERFORM_346_93(ref _MF_LCDATA);
			ws[132] = (byte)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 188, 4);
			// 112 and 120 serve as inputs. For 94, 112 holds 1073741824. For 95, 112 holds the 8
			// bytes from 216 and 120 holds 16.
			global::QuabeVex.COBOL.Program.Comp5.Store64bit(1073741824L, ws, 112);
			_MF_PERFORM_346_94(ref _MF_LCDATA);
			global::System.Buffer.BlockCopy(ws, 216, ws, 112, 8);
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(16, ws, 120);
			_MF_PERFORM_346_95(ref _MF_LCDATA);
			// Whatever 176 holds after 95 is copied into both 120 and 6316.
			global::System.Buffer.BlockCopy(ws, 176, ws, 120, 4);
			global::System.Buffer.BlockCopy(ws, 176, ws, 6316, 4);
			// 124 defaults to 2 and 128 to the literal at offset 0. Each is replaced by the value
			// at 176 after its perform, but only while the status still matches that literal. If
			// the status no longer matches after 96, then 97 is skipped and 128 keeps the literal.
			global::QuabeVex.COBOL.Program.Comp5.Store32bit(2, ws, 124);
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0)
			{
				_MF_PERFORM_346_96(ref _MF_LCDATA);
				global::System.Buffer.BlockCopy(ws, 176, ws, 124, 4);
			}
			global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 128, _MF_LITBLOCK, 0, 4);
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0)
			{
				_MF_PERFORM_346_97(ref _MF_LCDATA);
				global::System.Buffer.BlockCopy(ws, 176, ws, 128, 4);
			}
			// Treats offset 0 as a table of 2-byte entries, indexed from 1 by the value at 124;
			// with 124 = 2, the entry at offset 2 is read. If that entry is below the value at
			// 120, the status is replaced with the 4-byte literal at offset 44. The value at 124
			// must be at least 1 for the offset to stay non-negative.
			if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 0 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 124, 4) - 1) * 2, 2) < global::QuabeVex.COBOL.Program.Comp5.Load32bitU(ws, 120, 4))
			{
				global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 11936, _MF_LITBLOCK, 44, 4);
			}
			// Runs whenever neither early return fired, whatever the status now holds.
			_MF_PERFORM_346_98(ref _MF_LCDATA);
		}

		/// <summary>
		/// Performed by STRIPE_INITIALIZE; runs _MF_PERFORM_346_0 and reports true in every case.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_145(ref BSIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			_MF_PERFORM_346_0(ref _MF_LCDATA);
			return true;
		}

		/// <summary>
		/// Performed by bs; it does no work and returns true, so bs yields the status already held
		/// at 11936.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_346_146(ref BSIO._MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws = _MF_WSBLOCK;
			return true;
		}

		/// <summary>
		/// Binds no arguments: every slot pair is set to null/0, and the performed method does
		/// nothing. The result is therefore whatever 4-byte status working storage already holds
		/// from earlier calls on this instance.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int bs()
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				// ProgramEnter sits inside the try, so ProgramExit in finally runs even if the
				// perform throws; if ProgramEnter itself throws, ProgramExit receives the default
				// RunUnitThread.
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// _MF_INITDAT_0000015A runs before the slot assignments, so the explicit null/0
				// values below override anything it put in those slots.
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_);
				_MF_LCTYPE_.bt = null;
				_MF_LCTYPE_.bu = 0;
				_MF_LCTYPE_.bv = null;
				_MF_LCTYPE_.bw = 0;
				_MF_LCTYPE_.bx = null;
				_MF_LCTYPE_.bz = 0;
				_MF_LCTYPE_.ca = null;
				_MF_LCTYPE_.cb = 0;
				_MF_LCTYPE_.cc = null;
				_MF_LCTYPE_.cd = 0;
				_MF_LCTYPE_.ce = null;
				_MF_LCTYPE_.cf = 0;
				_MF_LCTYPE_.ch = null;
				_MF_LCTYPE_.ci = 0;
				_MF_LCTYPE_.cj = null;
				_MF_LCTYPE_.ck = 0;
				_MF_LCTYPE_.cl = null;
				_MF_LCTYPE_.cm = 0;
				_MF_LCTYPE_.cn = null;
				_MF_LCTYPE_.co = 0;
				_MF_LCTYPE_.cp = null;
				_MF_LCTYPE_.cq = 0;
				_MF_LCTYPE_.cr = null;
				_MF_LCTYPE_.cs = 0;
				_MF_LCTYPE_.ct = null;
				_MF_LCTYPE_.cu = 0;
				_MF_LCTYPE_.cv = null;
				_MF_LCTYPE_.cw = 0;
				_MF_PERFORM_346_146(ref _MF_LCTYPE_);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			// Decodes 11936-11939 most significant byte first, sign-extending the first byte
			// through sbyte. For example, bytes 00 00 01 02 give 258 and FF FF FF FE give -2. An
			// exception from the perform skips this read.
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds the first Reference to the bt/bu pair and the second to cn/co, clears every other
		/// pair, and performs 145, which runs the setup. The return value is the status that setup
		/// leaves at 11936.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_INITIALIZE(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				// Each Reference is split into its Bytes array and Index offset; the performed
				// methods reach caller storage through these pairs.
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.bt = reference.Bytes;
				_MF_LCTYPE_2.bu = reference.Index;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				_MF_LCTYPE_2.ce = null;
				_MF_LCTYPE_2.cf = 0;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				reference = by;
				_MF_LCTYPE_2.cn = reference.Bytes;
				_MF_LCTYPE_2.co = reference.Index;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_145(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds its six References, in order, to the first six pairs (bt/bu through ce/cf), clears
		/// the rest and performs 144. STRIPE_CREATE_FILE uses the same layout, so both performed
		/// methods find their arguments in the same slots.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_OPEN_FILE(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by, global::QuabeVex.COBOL.Program.Reference @do, global::QuabeVex.COBOL.Program.Reference @if, global::QuabeVex.COBOL.Program.Reference @in, global::QuabeVex.COBOL.Program.Reference @is)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.bt = reference.Bytes;
				_MF_LCTYPE_2.bu = reference.Index;
				reference = by;
				_MF_LCTYPE_2.bv = reference.Bytes;
				_MF_LCTYPE_2.bw = reference.Index;
				reference = @do;
				_MF_LCTYPE_2.bx = reference.Bytes;
				_MF_LCTYPE_2.bz = reference.Index;
				reference = @if;
				_MF_LCTYPE_2.ca = reference.Bytes;
				_MF_LCTYPE_2.cb = reference.Index;
				reference = @in;
				_MF_LCTYPE_2.cc = reference.Bytes;
				_MF_LCTYPE_2.cd = reference.Index;
				reference = @is;
				_MF_LCTYPE_2.ce = reference.Bytes;
				_MF_LCTYPE_2.cf = reference.Index;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_144(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Same binding as STRIPE_OPEN_FILE, with six References in bt/bu through ce/cf, but it
		/// performs 143.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_CREATE_FILE(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by, global::QuabeVex.COBOL.Program.Reference @do, global::QuabeVex.COBOL.Program.Reference @if, global::QuabeVex.COBOL.Program.Reference @in, global::QuabeVex.COBOL.Program.Reference @is)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.bt = reference.Bytes;
				_MF_LCTYPE_2.bu = reference.Index;
				reference = by;
				_MF_LCTYPE_2.bv = reference.Bytes;
				_MF_LCTYPE_2.bw = reference.Index;
				reference = @do;
				_MF_LCTYPE_2.bx = reference.Bytes;
				_MF_LCTYPE_2.bz = reference.Index;
				reference = @if;
				_MF_LCTYPE_2.ca = reference.Bytes;
				_MF_LCTYPE_2.cb = reference.Index;
				reference = @in;
				_MF_LCTYPE_2.cc = reference.Bytes;
				_MF_LCTYPE_2.cd = reference.Index;
				reference = @is;
				_MF_LCTYPE_2.ce = reference.Bytes;
				_MF_LCTYPE_2.cf = reference.Index;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_143(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds its single Reference to bt/bu, the pair that takes the first argument of open,
		/// create, copy and rename, and performs 142.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_DELETE_FILE(global::QuabeVex.COBOL.Program.Reference @as)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.bt = reference.Bytes;
				_MF_LCTYPE_2.bu = reference.Index;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				_MF_LCTYPE_2.ce = null;
				_MF_LCTYPE_2.cf = 0;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_142(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds the first Reference to bt/bu and the second to cr/cs, leaving the pairs between
		/// null, and performs 141. STRIPE_RENAME_FILE uses the same two pairs.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_COPY_FILE(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.bt = reference.Bytes;
				_MF_LCTYPE_2.bu = reference.Index;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				_MF_LCTYPE_2.ce = null;
				_MF_LCTYPE_2.cf = 0;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				reference = by;
				_MF_LCTYPE_2.cr = reference.Bytes;
				_MF_LCTYPE_2.cs = reference.Index;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_141(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Same slot layout as STRIPE_COPY_FILE (bt/bu and cr/cs), performing 140.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_RENAME_FILE(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.bt = reference.Bytes;
				_MF_LCTYPE_2.bu = reference.Index;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				_MF_LCTYPE_2.ce = null;
				_MF_LCTYPE_2.cf = 0;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				reference = by;
				_MF_LCTYPE_2.cr = reference.Bytes;
				_MF_LCTYPE_2.cs = reference.Index;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_140(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds its Reference to ce/cf and performs 139. That pair also takes the sixth argument
		/// of open and create and the first argument of the read, length and seek entries.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_CLOSE_FILE(global::QuabeVex.COBOL.Program.Reference @as)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				_MF_LCTYPE_2.bt = null;
				_MF_LCTYPE_2.bu = 0;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.ce = reference.Bytes;
				_MF_LCTYPE_2.cf = reference.Index;
				_MF_LCTYPE_2.ch = null;
				_MF_LCTYPE_2.ci = 0;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_139(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Value-argument counterpart of STRIPE_READ_FILE that fills the same pairs ce/cf, ch/ci,
		/// cj/ck and cl/cm and performs 138. Fresh buffers are built for the three numeric
		/// arguments, so the performed method reads them at index 0. Anything it writes into those
		/// buffers does not reach the caller.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_FILE_READ(uint @as, ulong by, uint @do, global::QuabeVex.COBOL.Program.Reference @if)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				_MF_LCTYPE_2.bt = null;
				_MF_LCTYPE_2.bu = 0;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				byte[] buffer = (_MF_LCTYPE_2.ce = new byte[4]);
				_MF_LCTYPE_2.cf = 0;
				// Writes the uint most significant byte first, as the status area is laid out:
				// 0x01020304 gives bytes 01 02 03 04.
				int handle = (int)@as;
				buffer[3] = (byte)handle;
				buffer[2] = (byte)(handle >>= 8);
				buffer[1] = (byte)(handle >>= 8);
				buffer[0] = (byte)(handle >> 8);
				buffer = (_MF_LCTYPE_2.ch = new byte[8]);
				_MF_LCTYPE_2.ci = 0;
				// The 64-bit and 32-bit arguments are stored with the Comp5 helpers into 8-byte
				// and 4-byte buffers, not byte by byte like the first argument.
				global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)by, buffer, 0);
				buffer = (_MF_LCTYPE_2.cj = new byte[4]);
				_MF_LCTYPE_2.ck = 0;
				global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)@do, buffer, 0);
				global::QuabeVex.COBOL.Program.Reference reference = @if;
				_MF_LCTYPE_2.cl = reference.Bytes;
				_MF_LCTYPE_2.cm = reference.Index;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_138(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds four References to ce/cf, ch/ci, cj/ck and cl/cm and performs 137, so the
		/// performed method works directly on the caller's storage.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_READ_FILE(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by, global::QuabeVex.COBOL.Program.Reference @do, global::QuabeVex.COBOL.Program.Reference @if)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				_MF_LCTYPE_2.bt = null;
				_MF_LCTYPE_2.bu = 0;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.ce = reference.Bytes;
				_MF_LCTYPE_2.cf = reference.Index;
				reference = by;
				_MF_LCTYPE_2.ch = reference.Bytes;
				_MF_LCTYPE_2.ci = reference.Index;
				reference = @do;
				_MF_LCTYPE_2.cj = reference.Bytes;
				_MF_LCTYPE_2.ck = reference.Index;
				reference = @if;
				_MF_LCTYPE_2.cl = reference.Bytes;
				_MF_LCTYPE_2.cm = reference.Index;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_137(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Copies the uint into a new 4-byte ce buffer, binds the Reference to ch/ci and performs
		/// 136. STRIPE_SEEK_END uses the same two pairs but takes both arguments as References.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_FILE_LENGTH(uint @as, global::QuabeVex.COBOL.Program.Reference by)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				_MF_LCTYPE_2.bt = null;
				_MF_LCTYPE_2.bu = 0;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				byte[] buffer = (_MF_LCTYPE_2.ce = new byte[4]);
				_MF_LCTYPE_2.cf = 0;
				// Same byte order as in STRIPE_FILE_READ: 0x000000FF becomes 00 00 00 FF.
				int handle = (int)@as;
				buffer[3] = (byte)handle;
				buffer[2] = (byte)(handle >>= 8);
				buffer[1] = (byte)(handle >>= 8);
				buffer[0] = (byte)(handle >> 8);
				global::QuabeVex.COBOL.Program.Reference reference = by;
				_MF_LCTYPE_2.ch = reference.Bytes;
				_MF_LCTYPE_2.ci = reference.Index;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_136(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}

		/// <summary>
		/// Binds both References to ce/cf and ch/ci, the pairs STRIPE_FILE_LENGTH uses, and
		/// performs 135.
		/// </summary>
		[global::QuabeVex.COBOL.Info.Callable]
		public int STRIPE_SEEK_END(global::QuabeVex.COBOL.Program.Reference @as, global::QuabeVex.COBOL.Program.Reference by)
		{
			BSIO._MF_LCTYPE_1 _MF_LCTYPE_ = default(BSIO._MF_LCTYPE_1);
			global::QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnitThread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				BSIO._MF_LCTYPE_1 _MF_LCTYPE_2 = _MF_LCTYPE_;
				_MF_INITDAT_0000015A(ref _MF_LCTYPE_2);
				_MF_LCTYPE_2.bt = null;
				_MF_LCTYPE_2.bu = 0;
				_MF_LCTYPE_2.bv = null;
				_MF_LCTYPE_2.bw = 0;
				_MF_LCTYPE_2.bx = null;
				_MF_LCTYPE_2.bz = 0;
				_MF_LCTYPE_2.ca = null;
				_MF_LCTYPE_2.cb = 0;
				_MF_LCTYPE_2.cc = null;
				_MF_LCTYPE_2.cd = 0;
				global::QuabeVex.COBOL.Program.Reference reference = @as;
				_MF_LCTYPE_2.ce = reference.Bytes;
				_MF_LCTYPE_2.cf = reference.Index;
				reference = by;
				_MF_LCTYPE_2.ch = reference.Bytes;
				_MF_LCTYPE_2.ci = reference.Index;
				_MF_LCTYPE_2.cj = null;
				_MF_LCTYPE_2.ck = 0;
				_MF_LCTYPE_2.cl = null;
				_MF_LCTYPE_2.cm = 0;
				_MF_LCTYPE_2.cn = null;
				_MF_LCTYPE_2.co = 0;
				_MF_LCTYPE_2.cp = null;
				_MF_LCTYPE_2.cq = 0;
				_MF_LCTYPE_2.cr = null;
				_MF_LCTYPE_2.cs = 0;
				_MF_LCTYPE_2.ct = null;
				_MF_LCTYPE_2.cu = 0;
				_MF_LCTYPE_2.cv = null;
				_MF_LCTYPE_2.cw = 0;
				_MF_PERFORM_346_135(ref _MF_LCTYPE_2);
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
			}
			byte[] ws = _MF_WSBLOCK;
			return ((((sbyte)ws[11936] << 8) + ws[11937]) << 8) + ws[11938] << 8 | ws[11939];
		}
	}
}
