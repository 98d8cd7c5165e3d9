/*
 * Exposes five callable entry points and a set of private byte tests that work on a
 * caller-supplied buffer. Each entry point follows the same order: it enters the run unit,
 * allocates 37952 bytes of local storage, initializes a fresh local segment, loads its arguments
 * into that segment's array/offset fields, and performs one paragraph. ProgramExit then runs in a
 * finally block, and the method returns the segment's _MF_RETTEMP. Each entry point builds its own
 * segment, so no state passes between calls through it. Each test reads one byte at a fixed
 * 1-based position from a base offset and compares it with one or more constants.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
	public partial class quadaro_cmdline : IObjectControl
	{
		/// <summary>
		/// Takes no arguments, so all four array/offset pairs in the segment are cleared before
		/// _MF_PERFORM_1261562_43 runs. Apart from the perform target, the body is identical to
		/// quadaro_initevhandlers.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		public Int64 quadaro_processend()
		{
			// A new segment is built on every call. Nothing left in it by an earlier call to this
			// or any other entry point is visible here.
			_MF_LCTYPE_1 _MF_SEGV = new _MF_LCTYPE_1();
			// Starts as null so the finally block can use it. If ProgramEnter throws, ProgramExit
			// is called with this null value.
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTC = null;

			try
			{
				// Must come first, because AllocateLocalStorage below needs the run-unit handle
				// that ProgramEnter returns.
				_MF_RUTC = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// The size 37952 is the same literal in all five entry points. A change to the
				// local storage size has to be made in each of them.
				_MF_SEGV._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTC, 37952);
				// Runs only after _MF_LCBLOCK has been assigned, so the initializer gets a segment
				// that already holds its storage block.
				_MF_INITDAT_00133FFA(ref _MF_SEGV);
				// These four assignments set bpy, bqb, bqg and bqj to null and their partner
				// fields to 0. No argument data reaches the paragraph through them.
				_MF_SEGV.bpy = null;
				_MF_SEGV.bpz = 0;
				_MF_SEGV.bqb = null;
				_MF_SEGV.bqc = 0;
				_MF_SEGV.bqg = null;
				_MF_SEGV.bqh = 0;
				_MF_SEGV.bqj = null;
				_MF_SEGV.bqk = 0;
				// Whatever the paragraph leaves in _MF_RETTEMP becomes this method's return value.
				_MF_PERFORM_1261562_43(ref _MF_SEGV);
			}
			finally
			{
				// Runs on both normal return and exception, so every successful ProgramEnter is
				// matched by a ProgramExit.
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTC);
			}
			// Read after the finally block. If the paragraph throws, this line is never reached
			// and the exception goes to the caller instead of a return code.
			return _MF_SEGV._MF_RETTEMP;
		}

		/// <summary>
		/// Same sequence as quadaro_processend: no arguments and four cleared pairs. The only
		/// difference is that this method performs _MF_PERFORM_1261562_42.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		public Int64 quadaro_initevhandlers()
		{
			_MF_LCTYPE_1 _MF_SEGV = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTC = null;

			try
			{
				_MF_RUTC = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_SEGV._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTC, 37952);
				_MF_INITDAT_00133FFA(ref _MF_SEGV);
				// All four array/offset pairs are cleared here too, because this entry point
				// receives no buffer.
				_MF_SEGV.bpy = null;
				_MF_SEGV.bpz = 0;
				_MF_SEGV.bqb = null;
				_MF_SEGV.bqc = 0;
				_MF_SEGV.bqg = null;
				_MF_SEGV.bqh = 0;
				_MF_SEGV.bqj = null;
				_MF_SEGV.bqk = 0;
				// The perform target is the only line that distinguishes this method from
				// quadaro_processend.
				_MF_PERFORM_1261562_42(ref _MF_SEGV);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTC);
			}
			return _MF_SEGV._MF_RETTEMP;
		}

		/// <summary>
		/// Entry point for metadata set-up. It differs from quadaro_init_metadata only in the
		/// paragraph it performs. The size is passed in and may be updated on the way out.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		public Int64 quadaro_init_metadata_vars_only(ref UInt64 var_initsplit_args_size, QuabeVex.COBOL.Program.Reference BY_REFBYTE_initsplit_args)
		{
			_MF_LCTYPE_1 _MF_SEGV = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTC = null;

			try
			{
				_MF_RUTC = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_SEGV._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTC, 37952);
				_MF_INITDAT_00133FFA(ref _MF_SEGV);
				// Only the first three pairs are cleared here. The fourth pair, bqj/bqk, is filled
				// from the caller's reference just below.
				_MF_SEGV.bpy = null;
				_MF_SEGV.bpz = 0;
				_MF_SEGV.bqb = null;
				_MF_SEGV.bqc = 0;
				_MF_SEGV.bqg = null;
				_MF_SEGV.bqh = 0;
				// The Reference is split into its Bytes array and Index. The paragraph then
				// addresses the caller's data as array plus offset, not through the Reference
				// object.
				QuabeVex.COBOL.Program.Reference _MF_R = BY_REFBYTE_initsplit_args;
				_MF_SEGV.bqj = _MF_R.Bytes;
				_MF_SEGV.bqk = _MF_R.Index;
				// The caller's size value is loaded into bqf before the paragraph runs, so the
				// paragraph can read it and may replace it.
				_MF_SEGV.bqf = var_initsplit_args_size;
				// Performs _MF_PERFORM_1261562_41. quadaro_init_metadata runs _40 with exactly the
				// same inputs.
				_MF_PERFORM_1261562_41(ref _MF_SEGV);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTC);
			}
			// The copy-back happens after the finally block. If the paragraph throws, the caller's
			// variable keeps its original value. For example, if the caller passes 100 and the
			// paragraph leaves bqf at 120, the caller sees 120.
			var_initsplit_args_size = _MF_SEGV.bqf;
			return _MF_SEGV._MF_RETTEMP;
		}

		/// <summary>
		/// Same set-up as quadaro_init_metadata_vars_only, but it performs a different paragraph.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		public Int64 quadaro_init_metadata(ref UInt64 var_initsplit_args_size, QuabeVex.COBOL.Program.Reference BY_REFBYTE_initsplit_args)
		{
			_MF_LCTYPE_1 _MF_SEGV = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTC = null;

			try
			{
				_MF_RUTC = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_SEGV._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTC, 37952);
				_MF_INITDAT_00133FFA(ref _MF_SEGV);
				_MF_SEGV.bpy = null;
				_MF_SEGV.bpz = 0;
				_MF_SEGV.bqb = null;
				_MF_SEGV.bqc = 0;
				_MF_SEGV.bqg = null;
				_MF_SEGV.bqh = 0;
				// The argument is loaded the same way as in quadaro_init_metadata_vars_only: Bytes
				// goes to bqj and Index to bqk.
				QuabeVex.COBOL.Program.Reference _MF_R = BY_REFBYTE_initsplit_args;
				_MF_SEGV.bqj = _MF_R.Bytes;
				_MF_SEGV.bqk = _MF_R.Index;
				_MF_SEGV.bqf = var_initsplit_args_size;
				// This perform target, _40, is the only difference from the vars-only entry point.
				_MF_PERFORM_1261562_40(ref _MF_SEGV);
			}
			finally
			{
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTC);
			}
			// Written back only on normal completion, as in the vars-only variant.
			var_initsplit_args_size = _MF_SEGV.bqf;
			return _MF_SEGV._MF_RETTEMP;
		}

		/// <summary>
		/// The name reference fills the third pair (bqg/bqh) rather than the fourth, and the count
		/// goes into bqi. Nothing is copied back to the caller, so the return value is the only
		/// output.
		/// </summary>
		[QuabeVex.COBOL.Info.Callable]
		public Int64 quadaro_init_fixture_changed(QuabeVex.COBOL.Program.Reference BY_REFBYTE_fname, int var_initsplit_count)
		{
			_MF_LCTYPE_1 _MF_SEGV = new _MF_LCTYPE_1();
			QuabeVex.COBOL.Program.RunUnitThread _MF_RUTC = null;

			try
			{
				_MF_RUTC = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				_MF_SEGV._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUTC, 37952);
				_MF_INITDAT_00133FFA(ref _MF_SEGV);
				_MF_SEGV.bpy = null;
				_MF_SEGV.bpz = 0;
				_MF_SEGV.bqb = null;
				_MF_SEGV.bqc = 0;
				// Only bqg/bqh come from an argument here. The other three pairs are set to null
				// and 0.
				QuabeVex.COBOL.Program.Reference _MF_R = BY_REFBYTE_fname;
				_MF_SEGV.bqg = _MF_R.Bytes;
				_MF_SEGV.bqh = _MF_R.Index;
				_MF_SEGV.bqj = null;
				_MF_SEGV.bqk = 0;
				// The count is stored as given. This method does no range or sign check on it.
				_MF_SEGV.bqi = var_initsplit_count;
				_MF_PERFORM_1261562_39(ref _MF_SEGV);
			}
			finally
			{
				// Matches the ProgramEnter call above, even if the paragraph throws.
				QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTC);
			}
			return _MF_SEGV._MF_RETTEMP;
		}

		/// <summary>
		/// Each private test below reads one byte at a 1-based position from _MF_ADDO and returns
		/// true when it equals one of the listed constants. Here the position is 1, so the byte
		/// read is _MF_ADDR[_MF_ADDO], which must equal 0x79 or 0x59.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool my(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			// The "+ 0 + (n) - 1" form turns the 1-based position n into a zero-based index. A
			// null array or an index past the end throws the standard .NET exception instead of
			// returning false.
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Position 388 gives index _MF_ADDO + 387. Unlike the two-value tests, only 0x79 is
		/// accepted here.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool mz(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (388) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Reads position 1529, which is index _MF_ADDO + 1528, and accepts 0x79 or 0x59.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool na(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1529) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1529) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Accepts five values at position 1535. Both values tested by nc and nd are in this set,
		/// so whenever either of them is true, this test is true too.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nb(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x59));
			// The second three comparisons extend the accepted set beyond the two-value pattern
			// used by most tests here.
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x64));
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x44));
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x63));
			return COND;
		}

		/// <summary>
		/// Narrows the position-1535 check to 0x64 alone. It is a subset of nb.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nc(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x64);
			return COND;
		}

		/// <summary>
		/// Narrows position 1535 to 0x63 alone. Because this shares a byte with nc, at most one of
		/// nc and nd is true.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nd(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1535) - 1] == 0x63);
			return COND;
		}

		/// <summary>
		/// Reads position 1536, the byte just after nb's position, and accepts the usual pair.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ne(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1536) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1536) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nf(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1537) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1537) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ng(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1538) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1538) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1539. The next test, ni, reads 1541, so position 1540 is not tested by
		/// any method here.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nh(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1539) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1539) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ni(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1541) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1541) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1542. nk reads 1544, so position 1543 is not tested here.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nj(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1542) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1542) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Starts a run of consecutive positions, 1544 through 1566, each tested for the same two
		/// values by its own method.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nk(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1544) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1544) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nl(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1545) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1545) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nm(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1546) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1546) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nn(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1547) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1547) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool no(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1548) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1548) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool np(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1549) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1549) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nq(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1550) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1550) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1551 and follows the same two-value pattern as its neighbours.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nr(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1551) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1551) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ns(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1552) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1552) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nt(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1553) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1553) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nu(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1554) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1554) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nv(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1555) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1555) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nw(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1556) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1556) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nx(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1557) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1557) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ny(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1558) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1558) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1559. With _MF_ADDO = 0, the byte read is _MF_ADDR[1558].
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool nz(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1559) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1559) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oa(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1560) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1560) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ob(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1561) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1561) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oc(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1562) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1562) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool od(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1563) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1563) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oe(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1564) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1564) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1565 and continues the consecutive two-value run.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool of(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1565) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1565) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool og(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1566) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1566) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1567 but accepts only 0x79, with no alternate value.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oh(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1567) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Reads position 1568 for 0x79. oj tests the same byte for 0x6E, so oi and oj are never
		/// both true.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oi(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1568) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Shares position 1568 with oi but tests a different value, which makes the two results
		/// mutually exclusive.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oj(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1568) - 1] == 0x6E);
			return COND;
		}

		/// <summary>
		/// Accepts five values at position 1569. ol, om, op, oq and os each test one value from
		/// this set, so any of them being true implies this test is true. oo and ot test values
		/// outside the set, so when either of them is true this test is false.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ok(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x67);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x63));
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x66));
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x6C));
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x74));
			return COND;
		}

		/// <summary>
		/// One of the position-1569 tests. At most one of ol, om, oo, op, oq, os and ot can be true
		/// for the same buffer.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ol(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x67);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool om(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x63);
			return COND;
		}

		/// <summary>
		/// The value 0x6B is not in ok's set, so a byte that passes this test fails ok.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oo(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x6B);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool op(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x66);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oq(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x6C);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool os(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x74);
			return COND;
		}

		/// <summary>
		/// The value 0x78 is also outside ok's set, so this and ok cannot both be true.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ot(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1569) - 1] == 0x78);
			return COND;
		}

		/// <summary>
		/// Reads position 1570 with a single value. The following tests each read the next
		/// position.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ou(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1570) - 1] == 0x74);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ov(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1571) - 1] == 0x68);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ow(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1572) - 1] == 0x72);
			return COND;
		}

		/// <summary>
		/// Starts six consecutive positions, 1573 through 1578, that are each tested for 0x76 by
		/// their own method.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ox(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1573) - 1] == 0x76);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oy(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1574) - 1] == 0x76);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool oz(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1575) - 1] == 0x76);
			return COND;
		}

		/// <summary>
		/// Reads position 1576, the fourth of the six 0x76 checks.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pa(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1576) - 1] == 0x76);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pb(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1577) - 1] == 0x76);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pc(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1578) - 1] == 0x76);
			return COND;
		}

		/// <summary>
		/// Reads position 1579 and accepts only 0x79.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pd(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1579) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Position 1580 is tested by pe, pf and pg for three different values, so at most one of
		/// them is true.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pe(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1580) - 1] == 0x6A);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pf(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1580) - 1] == 0x61);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pg(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1580) - 1] == 0x33);
			return COND;
		}

		/// <summary>
		/// Reads position 1581, the last position in the run that started at 1529.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ph(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1581) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1581) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Jumps to position 1842. With _MF_ADDO = 10, the byte read is _MF_ADDR[1851].
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pi(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1842) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1842) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pj(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1843) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1843) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 1848 and accepts only 0x6E.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pk(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1848) - 1] == 0x6E);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pl(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1849) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1849) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pm(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (1850) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (1850) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// Reads position 2899 for a single value. No neighbouring position is tested.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pn(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (2899) - 1] == 0x38);
			return COND;
		}

		/// <summary>
		/// Reads position 3155, the start of another block of closely spaced tests running to 3171.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool po(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3155) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (3155) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pp(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3156) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (3156) - 1] == 0x59));
			return COND;
		}

		/// <summary>
		/// pq and pr share position 3157 with different values, so at most one of them is true.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pq(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3157) - 1] == 0x33);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pr(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3157) - 1] == 0x34);
			return COND;
		}

		/// <summary>
		/// ps and pt share position 3158 the same way, so they are mutually exclusive.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ps(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3158) - 1] == 0x32);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pt(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3158) - 1] == 0x33);
			return COND;
		}

		/// <summary>
		/// Reads position 3159 and accepts two values. The single-value tests pv through py cover
		/// positions 3160 to 3163.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pu(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3159) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (3159) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pv(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3160) - 1] == 0x79);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pw(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3161) - 1] == 0x79);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool px(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3162) - 1] == 0x79);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool py(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3163) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Reads position 3165. Position 3164 is not tested by any method here.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool pz(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3165) - 1] == 0x79);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (3165) - 1] == 0x59));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qa(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3166) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Position 3167 is tested by the eight methods qb through qi, each for a different value,
		/// so at most one of them is true for a given buffer.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qb(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x64);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qc(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x61);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qd(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x75);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qe(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x73);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qf(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x69);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qg(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x70);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qh(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x74);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qi(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3167) - 1] == 0x6A);
			return COND;
		}

		/// <summary>
		/// Reads position 3168 and accepts 0x59 alone. It does not take 0x79 the way the two-value
		/// tests do.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qj(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3168) - 1] == 0x59);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qk(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3169) - 1] == 0x65);
			return COND;
		}

		/// <summary>
		/// ql and qm, at positions 3170 and 3171, also accept only 0x59.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool ql(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3170) - 1] == 0x59);
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qm(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (3171) - 1] == 0x59);
			return COND;
		}

		/// <summary>
		/// Reads position 6132, which needs an array with at least _MF_ADDO + 6132 elements.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qn(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (6132) - 1] == 0x79);
			return COND;
		}

		/// <summary>
		/// Position 6410 is tested by qo, qp, qq and qr, each accepting its own pair of values with
		/// no overlap, so at most one is true. With _MF_ADDO = 100, the byte read is
		/// _MF_ADDR[6509], so the array needs at least 6510 elements.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qo(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x6D);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x4D));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qp(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x64);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x44));
			return COND;
		}

		/// <summary>
		/// Another of the four mutually exclusive position-6410 tests, with its own two accepted
		/// values.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qq(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x72);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x52));
			return COND;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private bool qr(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool COND = false;
			COND = (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x6A);
			COND = (COND || (_MF_ADDR[_MF_ADDO + 0 + (6410) - 1] == 0x4A));
			return COND;
		}

	}
}
